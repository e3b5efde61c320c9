// Stand-in for the phone engine that the add-in talks to (the engine itself is not rebuilt):
// serves the XML-over-TCP link and plays the phone from commands typed on standard input.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
XNamespace Ns = "http://www.galdevia.com/schemas/UISchema.xsd";
string[] Levels = { "NONE", "ERROR", "NOTICE", "DEBUG", "DEBUGH" };
object Gate = new();
List<Client> Clients = new();
Dictionary<string, string> Settings = new(StringComparer.OrdinalIgnoreCase);
SortedDictionary<string, Logger> Loggers = new();
SortedDictionary<int, Session> Sessions = new();
int nextClient = 0, nextSession = 0, nextRequest = 0;

int port = 6225;
if (args.Length > 0 && !int.TryParse(args[0], out port))
{ Console.Error.WriteLine("usage: onexcengine [port]"); return 2; }
foreach (var (k, v) in new[] { ("UserEnableOutlookIntegrator", "1"), ("EnablePopupAlerts", "1"),
    ("DialPlanCountryCode", "1"), ("DialPlanInternationalAccessCode", "011"), ("DialPlanLongDistanceAccessCode", "1"),
    ("DialPlanOutsideLineAccessCode", "9"), ("DialPlanInternalExtensNumbLength", "5") }) Settings[k] = v;
Loggers["onexcengine"] = new Logger { Component = "onexcengine", Level = "NOTICE",
    Available = { "GENERAL", "NETWORK", "SESSION", "SETTINGS" }, Selected = { "GENERAL", "SESSION" } };
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"engine stand-in on 127.0.0.1:{port}, {Settings.Count} settings");
new Thread(() =>
{
    while (true)
    {
        var tcp = listener.AcceptTcpClient();
        var c = new Client { Id = Interlocked.Increment(ref nextClient), Tcp = tcp, Stream = tcp.GetStream() };
        lock (Gate) Clients.Add(c);
        Console.WriteLine($"client {c.Id} connected");
        new Thread(() => Read(c)) { IsBackground = true }.Start();
    }
}) { IsBackground = true }.Start();
Help();
string line;
while ((line = Console.ReadLine()) != null)
    if (!Command(line.Trim())) return 0;
Console.WriteLine("standard input closed; serving until killed");
Thread.Sleep(Timeout.Infinite);
return 0;

void Help() => Console.WriteLine("commands: call <number> [name...] | update <id> <number> [name...] | answer|hold|hangup <id> | " +
    "set <Name> <value> | logger <component> <" + string.Join("|", Levels) + "> [category...] | calls | help | quit");

// Splits the byte stream on NUL: one UTF-8 XML document per message.
void Read(Client c)
{
    var buf = new byte[8192]; var pending = new MemoryStream();
    try
    {
        int n;
        while ((n = c.Stream.Read(buf, 0, buf.Length)) > 0)
            for (int i = 0; i < n; i++)
            {
                if (buf[i] != 0) { pending.WriteByte(buf[i]); continue; }
                string text = Encoding.UTF8.GetString(pending.ToArray()); pending.SetLength(0);
                if (text.Trim().Length > 0) Handle(c, text);
            }
    }
    catch { }
    lock (Gate) Clients.Remove(c);
    c.Tcp.Close();
    Console.WriteLine($"client {c.Id} disconnected");
}

string V(XElement e, string n) => e.Elements().FirstOrDefault(x => x.Name.LocalName == n)?.Value;
IEnumerable<XElement> All(XElement e, string n) => e.Elements().Where(x => x.Name.LocalName == n);
XElement E(string n, params object[] content) => new(Ns + n, content);
string Fields(XElement e) => string.Join(", ", e.Elements().Select(x =>
    x.HasElements ? $"{x.Name.LocalName}{{{Fields(x)}}}" : $"{x.Name.LocalName}={x.Value}"));

XElement Reply(XElement req, string name, int status, string reason, params object[] fields) =>
    E(name, V(req, "clientId") is string cid ? E("clientId", cid) : null, E("requestId", V(req, "requestId") ?? "-1"),
      E("statusCode", status), E("reason", reason), fields);

void Send(Client c, XElement m)
{
    byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + m.ToString(SaveOptions.DisableFormatting) + "\0");
    try { lock (c) c.Stream.Write(body, 0, body.Length); Console.WriteLine($"client {c.Id} -> {m.Name.LocalName}: {Fields(m)}"); }
    catch (Exception ex) { Console.WriteLine($"client {c.Id}: {ex.Message}"); }
}

void Broadcast(XElement m, Client first = null)
{
    if (first != null) Send(first, m);
    foreach (var c in Clients.ToArray()) if (c != first) Send(c, m);
}

void Handle(Client c, string text)
{
    XElement m;
    string t = text.TrimStart('\uFEFF', ' ', '\t', '\r', '\n');   // the declaration may name another encoding: drop it
    try { m = XElement.Parse(t.StartsWith("<?") ? t[(t.IndexOf("?>") + 2)..] : t); }
    catch (Exception ex) { Console.WriteLine($"client {c.Id}: bad XML ({ex.Message}): {text}"); return; }
    Console.WriteLine($"client {c.Id} <- {m.Name.LocalName}: {Fields(m)}");
    lock (Gate)
        switch (m.Name.LocalName)
        {
            case "RegisterApplicationRequest":
                bool named = !string.IsNullOrWhiteSpace(V(m, "applicationName"));
                Send(c, Reply(m, "RegisterApplicationResponse", named ? 0 : 1, named ? "" : "no application name given"));
                break;
            case "GetSettingsRequest":
                var names = All(m, "data").Select(d => d.Value.Trim()).ToLookup(Settings.ContainsKey);
                Send(c, Reply(m, "GetSettingsResponse", 0, string.Join(" ", names[false]), names[true].Select(n => Param(n, Settings[n]))));
                break;
            case "SetSettingsRequest":
                var changed = All(m, "data").Select(d => Store(V(d, "name")?.Trim(), V(d, "value") ?? "")).Where(x => x != null).ToList();
                if (changed.Count > 0) Broadcast(E("SettingsChangedEvent", changed));
                break;
            case "ApplyDialingRulesRequest":
                string dialed = Dial(V(m, "number") ?? "");
                Send(c, Reply(m, "ApplyDialingRulesResponse", dialed.Length > 0 ? 0 : 1, dialed.Length > 0 ? "" : "no digits in number", E("number", dialed)));
                break;
            case "MakeCallRequest":
                string number = V(m, "number")?.Trim();
                if (string.IsNullOrEmpty(number)) break;
                Broadcast(Event(NewSession(false, number, ""), "OUTGOING"), c);
                break;
            case "GetLoggerSettingsRequest":
                Send(c, Reply(m, "GetLoggerSettingsResponse", 0, "", Loggers.Values.Select(LoggerXml)));
                break;
            case "RegisterLoggerRequest": case "SetLoggerSettingsRequest":
                foreach (var ls in All(m, "loggerSettings")) StoreLogger(ls);
                break;
        }
}

XElement Param(string n, string v) => E("data", E("name", n), E("value", v));

// Stores a setting; gives the Parameter to announce (even if the value was already so), or null for no name.
XElement Store(string name, string value)
{
    if (string.IsNullOrEmpty(name)) return null;
    Settings[name] = value; return Param(name, value);
}

// '+' numbers become national or international dialing; anything longer than an extension needs an outside line.
string Dial(string raw)
{
    string t = raw.Trim(), d = new(t.Where(char.IsAsciiDigit).ToArray());
    if (d.Length == 0) return "";
    string S(string n) => Settings.TryGetValue(n, out var v) ? v.Trim() : "";
    if (t.StartsWith('+'))
    {
        string cc = S("DialPlanCountryCode");
        d = cc.Length > 0 && d.StartsWith(cc) ? S("DialPlanLongDistanceAccessCode") + d[cc.Length..] : S("DialPlanInternationalAccessCode") + d;
    }
    return int.TryParse(S("DialPlanInternalExtensNumbLength"), out int ext) && d.Length > ext ? S("DialPlanOutsideLineAccessCode") + d : d;
}

Session NewSession(bool incoming, string number, string name)
{
    var s = new Session { Id = ++nextSession, Incoming = incoming, Number = number, Name = name, State = incoming ? "INCOMING" : "OUTGOING" };
    Sessions[s.Id] = s; return s;
}

XElement Event(Session s, string state) => E("SessionEvent", E("connectionId", s.Id), E("state", state),
    E("remoteAddress", s.Number), E("remoteName", s.Name));

XElement LoggerXml(Logger l) => E("loggerSettings", E("componentName", l.Component),
    l.Available.Select(a => E("availableLogCategories", a)), l.Selected.Select(a => E("selectedLogCategories", a)),
    E("selectedLogLevel", l.Level));

Logger StoreLogger(XElement ls)
{
    string comp = V(ls, "componentName")?.Trim();
    if (string.IsNullOrEmpty(comp)) return null;
    if (!Loggers.TryGetValue(comp, out var l)) Loggers[comp] = l = new Logger { Component = comp };
    var avail = All(ls, "availableLogCategories").Select(x => x.Value.Trim()).ToList();
    if (avail.Count > 0) l.Available = avail;
    l.Selected = All(ls, "selectedLogCategories").Select(x => x.Value.Trim()).ToList();
    string level = V(ls, "selectedLogLevel")?.Trim().ToUpperInvariant();
    if (Levels.Contains(level)) l.Level = level;
    return l;
}

int Secs(Session s) => s.ConnectedAt is DateTime t ? (int)Math.Round((DateTime.UtcNow - t).TotalSeconds) : 0;

bool Command(string line)
{
    var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 0) return true;
    string Rest(int i) => string.Join(" ", w.Skip(i));
    lock (Gate)
    {
        Session s = null;
        if (w.Length > 1 && int.TryParse(w[1], out int id)) Sessions.TryGetValue(id, out s);
        switch (w[0].ToLowerInvariant())
        {
            case "quit": return false;
            case "help": Help(); return true;
            case "call" when w.Length > 1:
                Broadcast(Event(NewSession(true, w[1], Rest(2)), "INCOMING")); return true;
            case "update" when s != null && w.Length > 2:
                s.Number = w[2]; s.Name = Rest(3); Broadcast(Event(s, "UPDATED")); return true;
            case "answer" when s != null:
                s.ConnectedAt ??= DateTime.UtcNow; s.State = "CONNECTED"; Broadcast(Event(s, "CONNECTED")); return true;
            case "hold" when s != null && s.ConnectedAt != null:
                s.State = "HELD"; Broadcast(Event(s, "HELD")); return true;
            case "hangup" when s != null:
                Sessions.Remove(s.Id); s.State = "DISCONNECTED"; Broadcast(Event(s, "DISCONNECTED"));
                Broadcast(E("CallHistoryEntryEvent", E("entry", E("remoteUsers", E("name", s.Name), E("farEndAddress", s.Number)),
                    E("incoming", s.Incoming), E("missed", s.Incoming && s.ConnectedAt == null), E("duration", Secs(s)))));
                return true;
            case "set" when w.Length > 2:
                Broadcast(E("SettingsChangedEvent", Store(w[1], Rest(2))));
                return true;
            case "logger" when w.Length > 2 && Levels.Contains(w[2].ToUpperInvariant()):
                var ls = E("loggerSettings", E("componentName", w[1]), w.Skip(3).Select(x => E("selectedLogCategories", x)),
                    E("selectedLogLevel", w[2].ToUpperInvariant()));
                var l = StoreLogger(ls);
                foreach (var x in w.Skip(3)) if (!l.Available.Contains(x)) l.Available.Add(x);
                Broadcast(E("SetLoggerComponentSettingsRequest", E("requestId", ++nextRequest), LoggerXml(l)));
                return true;
            case "calls":
                foreach (var x in Sessions.Values)
                    Console.WriteLine($"{x.Id} {(x.Incoming ? "in" : "out")} {x.State} {x.Number} \"{x.Name}\" {Secs(x)}s");
                Console.WriteLine($"{Sessions.Count} session(s)");
                return true;
        }
    }
    Console.WriteLine($"not understood (see help): {line}");
    return true;
}

class Client { public int Id; public TcpClient Tcp; public NetworkStream Stream; }
class Session { public int Id; public bool Incoming; public string Number, Name, State; public DateTime? ConnectedAt; }
class Logger { public string Component, Level = "NONE"; public List<string> Available = new(), Selected = new(); }
