// STAND-IN for the web services BridgeScorer calls, which cannot be had here: the national body's (EBU)
// members API (settings EBUAPIURL, EBUGetSIMsURL), its USEBIO results parser (EBUParseURL) and the club
// website's upload service (BridgewebsURL). One HttpListener on 127.0.0.1 serves them all, choosing by the
// last parts of the path, so the settings keep their paths and only change scheme, host and port:
//   GET    .../members/<number>           one member   {"Surname":..,"Forenames":..,"EBU":..,"Town":..}
//   GET    .../members?surname=<name>     the members of that surname, as a "members" list of such objects
//   GET    .../sims                       forthcoming SIM events, with whether the club is registered
//   DELETE .../sessions/<id>              withdraws a session of results the club submitted
//   POST   .../parse...                   multipart part "myfile": a USEBIO file, checked and kept as a session
//   POST   .../api.cgi                    form pid, club, password, event_id, event_date, file (results or deals)
// EBU calls authenticate with HTTP Basic club number:password and get JSON; a refusal is a 200 reply
// {"failure":"..","process_time":..} as the program reads it. The club website answers in text, "Error: .."
// on a refusal. Members, clubs and SIM events come from a data file (WebServices.txt beside the program);
// what is received is kept in the store folder: ebu/<session>.xml (a withdrawn one becomes
// <session>.deleted.xml) and bridgewebs/<club>/<date>-<event>.xml / .pbn.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

if (args.Length < 2)
{
    Console.WriteLine("Usage: WebServices <port> <store folder> [data file (default WebServices.txt beside the program)]");
    return 1;
}
string Store = Directory.CreateDirectory(args[1]).FullName;
string DataFile = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebServices.txt");
List<string[]> Data = File.ReadAllLines(DataFile).Where(x => x.Trim() != "" && !x.StartsWith("#")).Select(x => x.Split('\t')).ToList();
Dictionary<string, string> EbuClubs = Data.Where(x => x[0] == "club").ToDictionary(x => x[1], x => x[2]);
Dictionary<string, string> WebClubs = Data.Where(x => x[0] == "bridgewebs").ToDictionary(x => x[1], x => x[2], StringComparer.OrdinalIgnoreCase);
List<string[]> Members = Data.Where(x => x[0] == "member").ToList();      // member, number, surname, forenames, town
List<string[]> Sims = Data.Where(x => x[0] == "sim").ToList();            // sim, id, date, description, clubs
object Lock = new();

HttpListener Listener = new();
Listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
Listener.Start();
Console.WriteLine($"Listening on 127.0.0.1:{args[0]}, storing in {Store}");
while (true)
{
    HttpListenerContext Context = Listener.GetContext();
    lock (Lock) Serve(Context);
}

void Serve(HttpListenerContext Context)
{
    Stopwatch Time = Stopwatch.StartNew();
    HttpListenerRequest Request = Context.Request;
    string[] Parts = Request.Url.AbsolutePath.Trim('/').Split('/');
    string Last = Parts[Parts.Length - 1], Parent = Parts.Length > 1 ? Parts[Parts.Length - 2] : "";
    byte[] Body;
    using (MemoryStream Copy = new()) { Request.InputStream.CopyTo(Copy); Body = Copy.ToArray(); }
    Console.WriteLine($"{Request.HttpMethod} {Request.Url.PathAndQuery} ({Body.Length} bytes)");

    string Reply, Type = "application/json";
    int Status = 200;
    if (Request.HttpMethod == "POST" && Last == "api.cgi")
    {
        Reply = Bridgewebs(System.Web.HttpUtility.ParseQueryString(Encoding.UTF8.GetString(Body)));
        Type = "text/plain";
    }
    else if (!(Request.HttpMethod is "GET" or "DELETE" or "POST") || !(Last is "sims" or "members" || Parent is "members" or "sessions" || Last.StartsWith("parse")))
    {
        (Reply, Status, Type) = ("Not found", 404, "text/plain");
    }
    else
    {
        string Club = Account(Request.Headers["Authorization"]);
        Reply = Club == null ? Failure("Invalid club number or password")
              : Request.HttpMethod == "GET" && Last == "sims" ? SimList(Club)
              : Request.HttpMethod == "GET" && Last == "members" ? "{\"members\":[" + string.Join(",", Members.Where(x => string.Equals(x[2], Request.QueryString["surname"], StringComparison.OrdinalIgnoreCase)).Select(MemberJson)) + "]"
              : Request.HttpMethod == "GET" && Parent == "members" ? Member(Last)
              : Request.HttpMethod == "DELETE" && Parent == "sessions" ? DeleteSession(Club, Last)
              : Request.HttpMethod == "POST" && Last.StartsWith("parse") ? ParseUsebio(Club, Part(Request.ContentType, Body, "myfile"))
              : Failure($"{Request.HttpMethod} is not served at {Request.Url.AbsolutePath}");
        Reply += $",\"process_time\":{Time.Elapsed.TotalSeconds:0.000}}}";
    }
    Console.WriteLine("  -> " + Reply);
    byte[] Out = Encoding.UTF8.GetBytes(Reply);
    Context.Response.StatusCode = Status;
    Context.Response.ContentType = Type + "; charset=utf-8";
    Context.Response.ContentLength64 = Out.Length;
    Context.Response.OutputStream.Write(Out, 0, Out.Length);
    Context.Response.Close();
}

// The club number of HTTP Basic credentials that match a club's, else null
string Account(string Authorization)
{
    if (Authorization == null || !Authorization.StartsWith("Basic ")) return null;
    string[] Pair = Encoding.UTF8.GetString(Convert.FromBase64String(Authorization.Substring(6))).Split(new[] { ':' }, 2);
    return Pair.Length == 2 && EbuClubs.TryGetValue(Pair[0], out string Password) && Password == Pair[1] ? Pair[0] : null;
}

string Failure(string Text) => "{\"failure\":\"" + Json(Text) + "\"";

string Json(string Text) => Text.Replace("\\", "\\\\").Replace("\"", "\\\"");

string MemberJson(string[] M) => $"{{\"Surname\":\"{Json(M[2])}\",\"Forenames\":\"{Json(M[3])}\",\"EBU\":\"{int.Parse(M[1]):D8}\",\"Town\":\"{Json(M[4])}\"}}";

string[] FindMember(string Number) => int.TryParse(Number, out int Nbr) ? Members.Find(x => int.Parse(x[1]) == Nbr) : null;

string Member(string Number)
{
    string[] M = FindMember(Number);
    return M == null ? Failure($"No EBU member with number {Number}") : MemberJson(M).TrimEnd('}');
}

// The SIM events from today on, each saying whether the asking club is registered for it
string SimList(string Club) =>
    "{\"sims\":[" + string.Join(",", Sims.Where(x => DateTime.Parse(x[2]) >= DateTime.Today).Select(x =>
        $"{{\"id\":\"{Json(x[1])}\",\"date\":\"{x[2]}\",\"description\":\"{Json(x[3])}\",\"registered\":{(Registered(x, Club) ? "true" : "false")}}}")) + "]";

bool Registered(string[] Sim, string Club) => Sim.Length > 4 && Sim[4].Split(',').Contains(Club);

// The contents of the named part of a multipart/form-data body
byte[] Part(string ContentType, byte[] Body, string Name)
{
    string Boundary = "--" + ContentType?.Split(new[] { "boundary=" }, StringSplitOptions.None).ElementAtOrDefault(1)?.Trim('"');
    Encoding Bytes = Encoding.GetEncoding("ISO-8859-1");    // one char a byte, so the bytes come back unchanged
    foreach (string Section in Bytes.GetString(Body).Split(new[] { Boundary }, StringSplitOptions.None))
    {
        int Head = Section.IndexOf("\r\n\r\n");
        if (Head > 0 && Section.Substring(0, Head).Contains($"name={Name};") || Head > 0 && Section.Substring(0, Head).Contains($"name=\"{Name}\""))
            return Bytes.GetBytes(Section.Substring(Head + 4, Section.Length - Head - 6));
    }
    return null;
}

XDocument ReadXml(byte[] Contents)
{
    // The file names the USEBIO DTD by an outside address: it is not fetched
    using XmlReader Reader = XmlReader.Create(new MemoryStream(Contents), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
    return XDocument.Load(Reader);
}

// Checks a USEBIO results file against the members and SIM events and keeps it as a new session
string ParseUsebio(string Club, byte[] Contents)
{
    if (Contents == null) return Failure("No results file (part myfile) received");
    XDocument Usebio;
    try { Usebio = ReadXml(Contents); }
    catch (Exception ex) { return Failure("The results file is not valid XML: " + ex.Message); }
    if (Usebio.Root.Name != "USEBIO") return Failure("The results file is not a USEBIO file");
    string FileClub = (string)Usebio.Root.Element("CLUB")?.Element("CLUB_ID_NUMBER");
    if (FileClub != Club) return Failure($"The results file is for club {FileClub}, not {Club}");

    List<string> Problems = [];
    List<XElement> Players = Usebio.Descendants("NATIONAL_ID_NUMBER").Select(x => x.Parent).ToList();
    foreach (XElement Player in Players)
    {
        string Number = (string)Player.Element("NATIONAL_ID_NUMBER");
        string Surname = ((string)Player.Element("PLAYER_NAME") ?? "").Trim().Split(' ').Last();
        string[] M = FindMember(Number);
        if (M == null) Problems.Add($"{Number} is not an EBU member");
        else if (!string.Equals(M[2], Surname, StringComparison.OrdinalIgnoreCase)) Problems.Add($"{Number} is {M[3]} {M[2]}, not {Surname}");
    }
    XElement Sim = Usebio.Descendants("SIM_EVENT").FirstOrDefault();
    if (Sim != null && !Sims.Any(x => x[1] == (string)Sim.Element("SIM_ID") && Registered(x, Club)))
        Problems.Add($"Club {Club} is not registered for SIM event {(string)Sim.Element("SIM_ID")}");
    if (Problems.Count > 0) return Failure(string.Join("; ", Problems));

    string Folder = Directory.CreateDirectory(Path.Combine(Store, "ebu")).FullName;
    int Session = Directory.GetFiles(Folder).Select(x => int.Parse(Path.GetFileName(x).Split('.')[0])).DefaultIfEmpty(1000).Max() + 1;
    File.WriteAllBytes(Path.Combine(Folder, $"{Session}.xml"), Contents);
    return $"{{\"success\":\"Results received\",\"session_id\":\"{Session}\",\"players\":{Players.Count}";
}

// Withdraws a session the club submitted, keeping its file under another name
string DeleteSession(string Club, string Id)
{
    string Saved = Path.Combine(Store, "ebu", $"{(int.TryParse(Id, out int Nbr) ? Nbr : -1)}.xml");
    if (!File.Exists(Saved) || (string)ReadXml(File.ReadAllBytes(Saved)).Root.Element("CLUB")?.Element("CLUB_ID_NUMBER") != Club)
        return Failure($"Club {Club} has no session {Id}");
    File.Move(Saved, Path.ChangeExtension(Saved, ".deleted.xml"));
    return $"{{\"success\":\"Session {Nbr} deleted\"";
}

// The club website's upload: a USEBIO results file or a PBN deal file for one of the club's events
string Bridgewebs(System.Collections.Specialized.NameValueCollection Form)
{
    string Club = Form["club"] ?? "";
    if (!WebClubs.TryGetValue(Club, out string Password) || Password != Form["password"]) return "Error: invalid club or password";
    if (!int.TryParse(Form["event_id"], out int Event) || !DateTime.TryParseExact(Form["event_date"], "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out _))
        return "Error: event_id and event_date (yyyymmdd) are needed";
    string Contents = Form["file"] ?? "", Name;
    string Reply;
    if (Form["pid"] == "upload_results")
    {
        try
        {
            XDocument Usebio = ReadXml(Encoding.UTF8.GetBytes(Contents));
            if (Usebio.Root.Name != "USEBIO") return "Error: the results file is not a USEBIO file";
            Reply = $"OK: results of event {Event} received, {Usebio.Descendants("PARTICIPANTS").Elements().Count()} participants";
        }
        catch (XmlException ex) { return "Error: the results file is not valid XML: " + ex.Message; }
        Name = $"{Form["event_date"]}-{Event}.xml";
    }
    else if (Form["pid"] == "upload_deals")
    {
        int Deals = Contents.Split(new[] { "[Deal \"" }, StringSplitOptions.None).Length - 1;
        if (Deals == 0) return "Error: no deals in the deal file";
        Reply = $"OK: {Deals} deals of event {Event} received";
        Name = $"{Form["event_date"]}-{Event}.pbn";
    }
    else return $"Error: unknown pid '{Form["pid"]}'";
    File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(Store, "bridgewebs", Club)).FullName, Name), Contents);
    return Reply;
}
