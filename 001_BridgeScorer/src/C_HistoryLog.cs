/*
 * Keeps an in-memory, process-wide list of log entries, each stamped with the current time and
 * carrying a show-time flag, a bold flag, a colour and the text. Every Log overload ends in the
 * four-argument one, which appends the entry and passes its 1-based position to
 * E_HistoryLog.OnHistoryLogEvent. The overloads that take a LogLevel first drop the message unless
 * C_Settings.HistoryLogLevel enables that level.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Web;

namespace Bridge_Scorer
{
    public static class C_HistoryLog
    {
        [Flags]
        public enum LogLevel
        {
            Default = 0,
            HtmlMsg = 1,
            EventProcs = 2,
            Scores = 4,
            Movements = 16,
            Miscellaneous = 32,
            MPs_XIMPs = 64,
            NotAssigned1 = 128
        }

        public class LogItem
        {
            public DateTime Time;
            public bool ShowTime;
            public bool Bold;
            public Color Colour;
            public string? Description;
        }

        /// <summary>
        /// Shared by every caller. The 1000 is only an initial capacity: the list grows past it and
        /// is emptied only by Clear.
        /// </summary>
        public  static List<LogItem> EventLog = new List<LogItem>(1000);

        public static void Clear()
        {
            EventLog.Clear();
        }

        public static int Log(string EventDescription)
        {
            return Log(EventDescription, true, false, Color.Empty);
        }
        public static void Log(string EventDescription, bool TimeStamp)
        {
            Log(EventDescription, TimeStamp, false, Color.Empty);
        }
        public static void Log(string EventDescription, bool TimeStamp, bool Bold)
        {
            Log(EventDescription, TimeStamp, Bold, Color.Empty);
        }
        public static void Log(LogLevel Level, string EventDescription, bool TimeStamp = true, bool Bold = false, Color Colour = default)
        {
            // Logs only when every bit of Level is also set in the settings. For example, Scores
            // (4) against HtmlMsg|Scores (5) gives 4 & 5 = 4, so it passes. Default (0) always
            // passes, and a combined Level needs all of its bits enabled.
            if ((Level & C_Settings.HistoryLogLevel) == Level)
            {
                Log (EventDescription, TimeStamp, Bold, Colour);
            }
        }
        public static void Log(LogLevel Level, string EventDescription)
        {
            if ((Level & C_Settings.HistoryLogLevel) == Level)
            {
                Log(EventDescription, true, false, Color.Empty);
            }
        }

        /// <summary>
        /// The historyLevel argument becomes ShowTime and newBlock becomes Bold. The return value
        /// is EventLog.Count after the add, so the first entry after a Clear returns 1.
        /// </summary>
        public static int Log(string EventDescription, bool historyLevel, bool newBlock, Color color)
        {
            LogEventEventArgs HistoryLog = new LogEventEventArgs();
            LogItem Event = new LogItem();

            Event.Time = DateTime.Now;
            Event.ShowTime = historyLevel;
            Event.Bold = newBlock;
            Event.Colour = color;
            Event.Description = EventDescription;
            EventLog.Add(Event);

            HistoryLog.EventNbr = EventLog.Count;

            E_HistoryLog.OnHistoryLogEvent(HistoryLog.EventNbr);
            return HistoryLog.EventNbr;
        }
    }
}
