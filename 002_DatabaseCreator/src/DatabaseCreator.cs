/*
 * Runs as a one-shot server. It waits for a single client on the named pipe, reads one
 * comma-separated line of file name, database version and event class, and builds the database. It
 * then writes back the error code, description and stage, joined by commas.
 */
using System;
using System.Linq;
using System.IO.Pipes;
using System.IO;

namespace Database_Creator
{
    class DatabaseCreator
    {
        static void Main(string[] args)
        {
            string[] Parameters;

            NamedPipeServerStream np = new NamedPipeServerStream("Construct Database Pipe");
            np.WaitForConnection();

            //Read from the pipe
            StreamReader r = new StreamReader(np);
            StreamWriter w = new StreamWriter(np);
            // Every comma splits a field, so the file name must not contain one.
            Parameters = r.ReadLine().Split(',');
            
            
            C_Bridgemate.CreateScoreDatabase(Parameters[0] /*FileName*/, int.Parse(Parameters[1]) /*DBVersion*/, int.Parse(Parameters[2]) /*EventClass*/);
            w.WriteLine(C_Bridgemate.ErrorCode.ToString() + ',' + C_Bridgemate.ErrorDescription + ',' + C_Bridgemate.ErrorSource);
            
            w.Flush();
        }
    }
}
