using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using Bridge_Scorer;
using MimeKit;

namespace BridgeScorer.Tests;

// F_Event's Email Results through the SMTP stand-in (stubs/SmtpStandIn), which speaks TLS from the start
// with a certificate made here and trusted in Mono's user store (cert-sync --user) for the test's length.
[Collection("Player Database")]
public class EmailResultsTests : IDisposable
{
    private readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"email{Guid.NewGuid():N}")).FullName;
    private readonly List<string> TrustFiles = [];
    private Process StandIn;
    private C_Event Event;

    [Fact]
    public void EmailResultsSendsOneMessageWithThePlayersInBccAndAPictureASection()
    {
        (List<string> Preview, List<string> Boxes) = EmailResults(TwoSectionEvent(), StartStandIn("secret"), "secret");

        Assert.Equal(["Results have been emailed to Players"], Boxes);
        // Section A's picture is red, B's blue: each shows on its own tab and goes in its own attachment
        Assert.Equal(["Message Text", "Results - Section 1: 3,0,0", "Results - Section 2: 0,0,3"], Preview);
        Assert.Single(Directory.GetFiles(Path.Combine(Dir, "store"), "*.eml"));
        Assert.Equal(Enumerable.Range(1, 8).Select(x => $"RCPT TO:<p{x}@club.example>").Prepend("MAIL FROM:<results@scorer.example>"), File.ReadAllLines(Path.Combine(Dir, "store", "1.env")));
        MimeMessage Message = MimeMessage.Load(Path.Combine(Dir, "store", "1.eml"));
        Assert.Empty(Message.To.Concat(Message.Cc).Concat(Message.Bcc));
        List<MimePart> Pictures = Message.Attachments.OfType<MimePart>().ToList();
        Assert.Equal([$"Club Pairs Section A {Event.EventDate:dd-MMM-yyyy} Results.jpeg", $"Club Pairs Section B {Event.EventDate:dd-MMM-yyyy} Results.jpeg"], Pictures.Select(x => x.FileName));
        Assert.Equal(["1000x700 3,0,0", "1000x700 0,0,3"], Pictures.Select(x =>
        {
            using MemoryStream Jpeg = new();
            x.Content.DecodeTo(Jpeg);
            using Bitmap Picture = new(Jpeg);
            return $"{Picture.Width}x{Picture.Height} {Colour(Picture.GetPixel(500, 350))}";
        }));
    }

    [Fact]
    public void EmailResultsReportsARefusedLoginAndSendsNothing()
    {
        (_, List<string> Boxes) = EmailResults(TwoSectionEvent(), StartStandIn("secret"), "wrong");

        Assert.StartsWith("Failed to authenticate Bridge Gem with the Email Server", Assert.Single(Boxes));
        Assert.Empty(Directory.GetFiles(Path.Combine(Dir, "store")));
    }

    [Fact]
    public void EmailResultsReportsARefusedConnection()
    {
        System.Net.Sockets.TcpListener Free = new(System.Net.IPAddress.Loopback, 0);
        Free.Start();
        int Port = ((System.Net.IPEndPoint)Free.LocalEndpoint).Port;
        Free.Stop();

        (_, List<string> Boxes) = EmailResults(TwoSectionEvent(), Port, "secret");

        Assert.StartsWith("Failed to establish a connection with the Email Server", Assert.Single(Boxes));
    }

    // A saved event of two sections, each with its results picture and two pairs whose players are in the
    // player database with an email address
    private C_Event TwoSectionEvent()
    {
        C_PlayerDatabase.pDatabase = [];
        Event = new() { Status = C_Event.State.Historic, EventName = "Club Pairs", AcrossTheField = false, MultiSection = new C_Section(out _) { ID = 1000, Letter = "Across the Field" } };
        int Player = 0;
        foreach (string Letter in new[] { "A", "B" })
        {
            C_Section Section = new(out _) { Letter = Letter, Event = Event, ResultsBitmap = new Bitmap(1000, 700) };   // a window's size
            using (Graphics Picture = Graphics.FromImage(Section.ResultsBitmap)) Picture.Clear(Letter == "A" ? Color.Red : Color.Blue);
            for (int Pair = 1; Pair <= 2; Pair++)
            {
                C_Team Team = new(Pair, S_Globals.MovementClass.Pairs);
                foreach (C_TeamMember Member in Team.TeamMembers)
                {
                    Player++;
                    Member.Name = $"Player {Player}";
                    Member.EBUNbr = 1000 + Player;
                    C_PlayerDatabase.pDatabase.Add(new() { FirstName = "Player", Surname = $"{Player}", ebu = 1000 + Player, email = $"p{Player}@club.example" });
                }
                Section.Teams.Add(Team);
            }
            Event.Sections.Add(Section);
        }
        return Event;
    }

    // Clicks Email Results on the event's window, as F_Main builds one, then Send in the preview; returns the
    // preview's tab titles and the text of each message box shown (each is closed)
    private (List<string>, List<string>) EmailResults(C_Event Event, int Port, string Password)
    {
        C_Settings.ProgramBaseFolder = C_Settings.UserBaseFolder = Dir + "/";
        C_Settings.PlayerIdMethod = "EBU Number";
        C_Settings.URLTimeout = 20000;
        C_Settings.SmtpHost = "localhost";
        C_Settings.SmtpPort = Port;
        C_Settings.SmtpUser = "results@scorer.example";
        C_Settings.SmtpPassword = Password;
        List<string> Preview = [], Boxes = [];
        Exception Failure = null;
        // Its own UI thread, pumped with DoEvents, to which Mono's WindowsFormsSynchronizationContext (one window
        // for the process, made on the first UI thread) is pointed for the while, so the handler's awaits resume on it
        FieldInfo Posts = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        bool Done = false;
        int Tab = -1;
        Thread Ui = new(() =>
        {
            try
            {
                F_Event Form = new(Event);
                _ = Form.Handle;
                Form.Location = new Point(100, 100);   // the preview is centred on it, on the screen
                object Before = Posts.GetValue(null);
                Posts.SetValue(null, Form);
                Form.ConfigureEventControls();
                using System.Windows.Forms.Timer Timer = new() { Interval = 200 };
                Timer.Tick += (_, _) =>
                {
                    foreach (Form Open in Application.OpenForms.Cast<Form>().Where(x => !x.InvokeRequired).ToList())
                    {
                        if (Open.Name == "F_DisplayEmail")
                        {
                            // A tab a tick, each taken (its title and the colour its picture shows on the screen)
                            // once drawn, then Send
                            TabControl Tabs = (TabControl)Open.Controls.Find("Tc_Email", true)[0];
                            if (Tab >= 0) Preview.Add(Shown(Tabs.TabPages[Tab]));
                            if (++Tab < Tabs.TabCount) Tabs.SelectedIndex = Tab;
                            else ((Button)Open.Controls.Find("B_Send", true)[0]).PerformClick();
                        }
                        else if (Open.GetType().Name == "MessageBoxForm")
                        {
                            // A message box ends Email Results: once it is closed the handler runs to its end
                            Boxes.Add((string)Open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Open));
                            Open.Close();
                            Done = true;
                        }
                    }
                };
                Timer.Start();
                ThreadExceptionEventHandler Thrown = (_, e) => (Failure, Done) = (e.Exception, true);
                Application.ThreadException += Thrown;
                ((ToolStripMenuItem)typeof(F_Event).GetField("emailResultsToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).PerformClick();
                while (!Done)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Application.DoEvents();
                Application.ThreadException -= Thrown;
                Posts.SetValue(null, Before);
                Form.Dispose();
            }
            catch (Exception ex)
            {
                Failure = ex;
                Done = true;
            }
        })
        { IsBackground = true };
        Ui.SetApartmentState(ApartmentState.STA);
        Ui.Start();
        Assert.True(Ui.Join(90000), "Email Results did not finish: " + string.Join(", ", Boxes));
        Assert.Null(Failure);
        return (Preview, Boxes);
    }

    private static string Shown(TabPage Page)
    {
        using Bitmap Pixel = new(1, 1);
        using (Graphics Screen = Graphics.FromImage(Pixel))
            foreach (PictureBox Picture in Page.Controls.OfType<PictureBox>()) Screen.CopyFromScreen(Picture.PointToScreen(new Point(20, 20)), Point.Empty, Pixel.Size);
        return Page.Text + (Page.Controls.OfType<PictureBox>().Any() ? ": " + Colour(Pixel.GetPixel(0, 0)) : "");
    }

    private static string Colour(Color Pixel) => $"{Pixel.R / 64},{Pixel.G / 64},{Pixel.B / 64}";

    // Makes a certificate for localhost, trusts it and starts the stand-in with it on a free port
    private int StartStandIn(string Password)
    {
        Run("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 2 -subj \"/CN=SMTP stand-in {Guid.NewGuid():N}\" -addext subjectAltName=DNS:localhost -keyout \"{Dir}/key.pem\" -out \"{Dir}/cert.pem\"");
        Run("openssl", $"pkcs12 -export -in \"{Dir}/cert.pem\" -inkey \"{Dir}/key.pem\" -out \"{Dir}/cert.pfx\" -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
        string Stores = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono");
        HashSet<string> Before = Directory.Exists(Stores) ? [.. Directory.GetFiles(Stores, "*", SearchOption.AllDirectories)] : [];
        Run("cert-sync", $"--user \"{Dir}/cert.pem\"");
        TrustFiles.AddRange(Directory.GetFiles(Stores, "*", SearchOption.AllDirectories).Where(x => !Before.Contains(x)));

        string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace("tests/BridgeScorer.Tests", "stubs/SmtpStandIn"), "SmtpStandIn.exe");
        StandIn = Process.Start(new ProcessStartInfo("mono", $"\"{Exe}\" 0 \"{Dir}/store\" \"{Dir}/cert.pfx\" results@scorer.example {Password}") { UseShellExecute = false, RedirectStandardOutput = true });
        string Listening = StandIn.StandardOutput.ReadLine();
        return int.Parse(Listening.Split(':')[1].Split(',')[0]);
    }

    private static void Run(string Program, string Arguments)
    {
        using Process P = Process.Start(new ProcessStartInfo(Program, Arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        P.StandardOutput.ReadToEnd();
        P.StandardError.ReadToEnd();
        P.WaitForExit();
        Assert.Equal(0, P.ExitCode);
    }

    public void Dispose()
    {
        if (StandIn != null && !StandIn.HasExited) StandIn.Kill();
        C_PlayerDatabase.pDatabase = [];
        foreach (C_Section Section in Event.Sections.Append(Event.MultiSection)) C_BridgeScorer.Sections.Remove(Section);
        foreach (string File in TrustFiles) System.IO.File.Delete(File);
        Directory.Delete(Dir, true);
    }
}
