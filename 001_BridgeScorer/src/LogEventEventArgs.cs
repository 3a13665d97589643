/*
 * Event arguments that carry one settable integer event number to handlers.
 */
using System;

namespace Bridge_Scorer {
    public class LogEventEventArgs : EventArgs {
        public int EventNbr { get; set; }
    }
}
