// STAND-IN for the SMTP server that BridgeScorer emails results through (F_Event's Email Results;
// settings SmtpHost, SmtpPort, SmtpUser, SmtpPassword), which cannot be had here. It listens on 127.0.0.1,
// speaks TLS from the start as the real server does on port 465, takes AUTH PLAIN or LOGIN for one account
// and refuses any other, and stores each message as it came: <n>.eml with the DATA, <n>.env with the
// envelope's MAIL FROM and RCPT TO lines (which is where Bcc recipients show).
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

if (args.Length != 5)
{
    Console.WriteLine("Usage: SmtpStandIn <port (0 = any free)> <store folder> <certificate .pfx> <user> <password>");
    return 1;
}
string Store = Directory.CreateDirectory(args[1]).FullName;
X509Certificate2 Certificate = new(args[2], "");
string User = args[3], Password = args[4];
int Count = 0;

TcpListener Listener = new(IPAddress.Loopback, int.Parse(args[0]));
Listener.Start();
Console.WriteLine($"Listening on 127.0.0.1:{((IPEndPoint)Listener.LocalEndpoint).Port}, storing in {Store}");
while (true)
{
    TcpClient Client = Listener.AcceptTcpClient();
    _ = Task.Run(() => Serve(Client));
}

void Serve(TcpClient Client)
{
    try
    {
        using SslStream Ssl = new(Client.GetStream());
        Ssl.AuthenticateAsServer(Certificate, false, SslProtocols.Tls12, false);
        StreamReader In = new(Ssl, new UTF8Encoding(false));
        StreamWriter Out = new(Ssl, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
        bool LoggedIn = false;
        StringBuilder Envelope = new();
        Out.WriteLine("220 localhost SMTP stand-in ready");
        for (string Line; (Line = In.ReadLine()) != null;)
        {
            string Verb = Line.Split(' ')[0].ToUpperInvariant();
            string Arg = Line.Length > Verb.Length ? Line.Substring(Verb.Length + 1) : "";
            switch (Verb)
            {
                case "EHLO":
                    Out.WriteLine("250-localhost");
                    Out.WriteLine("250 AUTH PLAIN LOGIN");
                    break;
                case "HELO":
                case "NOOP":
                    Out.WriteLine("250 OK");
                    break;
                case "AUTH":
                    string[] Parts = Arg.Split(' ');
                    string Given;
                    if (Parts[0].ToUpperInvariant() == "PLAIN")
                    {
                        // authzid NUL authcid NUL password
                        string[] Plain = Decode(Parts.Length > 1 ? Parts[1] : Ask(In, Out, "")).Split('\0');
                        Given = Plain.Length == 3 ? Plain[1] + "\0" + Plain[2] : "";
                    }
                    else if (Parts[0].ToUpperInvariant() == "LOGIN")
                    {
                        string Name = Decode(Parts.Length > 1 ? Parts[1] : Ask(In, Out, "VXNlcm5hbWU6"));
                        Given = Name + "\0" + Decode(Ask(In, Out, "UGFzc3dvcmQ6"));
                    }
                    else
                    {
                        Out.WriteLine("504 5.5.4 Unrecognized authentication type");
                        break;
                    }
                    LoggedIn = Given == User + "\0" + Password;
                    Out.WriteLine(LoggedIn ? "235 2.7.0 Authentication successful" : "535 5.7.8 Authentication credentials invalid");
                    break;
                case "MAIL":
                    if (!LoggedIn)
                    {
                        Out.WriteLine("530 5.7.0 Authentication required");
                        break;
                    }
                    Envelope.Clear().AppendLine(Line);
                    Out.WriteLine("250 OK");
                    break;
                case "RCPT":
                    Envelope.AppendLine(Line);
                    Out.WriteLine("250 OK");
                    break;
                case "RSET":
                    Envelope.Clear();
                    Out.WriteLine("250 OK");
                    break;
                // DATA is accepted here even with no MAIL or RCPT before it, and the envelope is
                // stored as it stands, even if empty; under the SMTP standard a real server may
                // answer 503 (out of sequence) or 554 (no valid recipients) instead.
                case "DATA":
                    Out.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    StringBuilder Data = new();
                    // A leading dot on a line of the message was doubled by the client
                    for (string DataLine; (DataLine = In.ReadLine()) != "." && DataLine != null;)
                        Data.Append(DataLine.StartsWith(".") ? DataLine.Substring(1) : DataLine).Append("\r\n");
                    int n = Interlocked.Increment(ref Count);
                    File.WriteAllText(Path.Combine(Store, $"{n}.env"), Envelope.ToString());
                    File.WriteAllText(Path.Combine(Store, $"{n}.eml"), Data.ToString());
                    Console.WriteLine($"Message {n} stored: {Envelope.ToString().Replace(Environment.NewLine, " ")}");
                    Out.WriteLine($"250 OK message {n} stored");
                    break;
                case "QUIT":
                    Out.WriteLine("221 Bye");
                    return;
                default:
                    Out.WriteLine("502 5.5.2 Command not implemented");
                    break;
            }
        }
    }
    catch (Exception ex)
    {
        Console.WriteLine("Connection ended: " + ex.Message);
    }
    finally
    {
        Client.Close();
    }
}

static string Ask(StreamReader In, StreamWriter Out, string Challenge)
{
    Out.WriteLine("334 " + Challenge);
    return In.ReadLine();
}

static string Decode(string Base64)
{
    try { return Encoding.UTF8.GetString(Convert.FromBase64String(Base64 ?? "")); }
    catch (FormatException) { return ""; }
}
