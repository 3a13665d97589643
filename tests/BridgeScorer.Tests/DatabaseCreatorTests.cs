/*
 * Starts DatabaseCreator.exe under mono as a separate process and asks it over a named pipe to
 * build a new database file. The test then opens that file with SQLite and checks the tables made,
 * the Clients row and a column default on Tables.
 */
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using Mono.Data.Sqlite;

namespace BridgeScorer.Tests;

[Collection("Construct Database Pipe")]   // one Database Creator at a time: the pipe name is fixed
public class DatabaseCreatorTests
{
    [Fact]
    public void CreatorMakesTheInterfaceTablesAsAskedOverThePipe()
    {
        string file = Path.Combine(Path.GetTempPath(), $"creator{Guid.NewGuid():N}.bws");
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseCreator.exe");
        using Process creator = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\"") { UseShellExecute = false });
        using NamedPipeClientStream pipe = new(".", "Construct Database Pipe", PipeDirection.InOut);
        // Waits up to 20 seconds for the creator to open its end of the pipe, and Connect throws
        // TimeoutException if it never does.
        pipe.Connect(20000);
        StreamWriter w = new(pipe) { AutoFlush = true };
        w.WriteLine($"{file},64,0");
        // The reply comes back on the same pipe, and only the exact line "0,," counts as success.
        Assert.Equal("0,,", new StreamReader(pipe).ReadLine());
        Assert.True(creator.WaitForExit(20000));

        using SqliteConnection db = new("Data Source=" + file);
        db.Open();
        List<string> tables = [];
        // Names starting with "sqlite" (SQLite's own tables) are left out, and ORDER BY puts the
        // rest in the order of the expected array.
        using (SqliteDataReader r = new SqliteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%' ORDER BY name", db).ExecuteReader())
            while (r.Read()) tables.Add(r.GetString(0));
        Assert.Equal(new[] { "BiddingData", "Clients", "HandEvaluation", "HandRecord", "IntermediateData", "PlayData", "PlayerNames", "PlayerNumbers", "ReceivedData", "RoundData", "Section", "Session", "Settings", "Tables" }, tables);
        Assert.Equal(Environment.MachineName, new SqliteCommand("SELECT Computer FROM Clients", db).ExecuteScalar());
        // Defaults set after a table was appended still apply to new rows.
        new SqliteCommand("INSERT INTO Tables (Section, [Table]) VALUES (1, 1)", db).ExecuteNonQuery();
        Assert.Equal(2L, Convert.ToInt64(new SqliteCommand("SELECT LogOnOff FROM Tables", db).ExecuteScalar()));
    }
}
