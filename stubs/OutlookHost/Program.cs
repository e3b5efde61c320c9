// Host example: plays Outlook's part for the add-in on the in-memory stand-in, driven by typed commands.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;

static class Program
{
    static ApplicationClass app;
    static ExplorerClass explorer;
    static MAPIFolder contacts, journal;
    static Inspector inspector; // the most recently opened one

    const string HelpText = @"Commands:
  help | contacts | journal | quit
  select N                  select item N of the explorer's current folder
  folder contacts|journal   switch the explorer's folder
  click call|callMenu|options|help|about   click the add-in's toolbar or menu button
  open N | openjournal N    open contact N / journal item N in an inspector
  inspect click|close       click the call button on / close the last inspector
  add First|Last|Company|BusinessPhone|MobilePhone|HomePhone
  change N Field value      set a property of contact N, then save it
  delete N                  delete contact N";

    [STAThread]
    static int Main(string[] args)
    {
        var file = args.Length > 0 ? args[0] : "stubs/OutlookHost/contacts.txt";
        if (args.Length == 0 && !File.Exists(file)) file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "contacts.txt");
        app = new ApplicationClass();
        contacts = app.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
        journal = app.Session.GetDefaultFolder(OlDefaultFolders.olFolderJournal);
        foreach (var line in File.ReadAllLines(file))
            if (line.Trim() != "" && !line.TrimStart().StartsWith("#")) AddContact(line);
        Say($"Outlook stand-in: {contacts.Items.Count} contact(s) from {file}; explorer open on {contacts.Name}.");
        explorer = (ExplorerClass)app.Explorers.Add(contacts, OlFolderDisplayMode.olFolderDisplayNormal);
        explorer.Display();
        journal.Items.ItemAdd += item => Say($"Outlook: journal entry saved: {Describe(item)}");

        // Registers the add-in as its setup does for Outlook: Config.ApplicationPath finds its folder here.
        using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Office\Outlook\Addins\calraLin"))
            key.SetValue("Manifest", Path.GetDirectoryName(typeof(calraLin.ThisAddIn).Assembly.Location) + @"\calraLin.vsto|vstolocal");
        var addIn = new calraLin.ThisAddIn();
        // Outlook itself loads an add-in listed under its Addins registry key and starts it,
        // whereas this host builds ThisAddIn directly and calls its startup method with the
        // application object, whatever the key holds.
        Run(() => addIn.ThisAddIn_Startup(app));
        Say(HelpText);
        string cmd;
        while ((cmd = Prompt()) != null && cmd != "quit") Run(() => Do(cmd));
        // Outlook runs an add-in's shutdown when Outlook closes, whereas this host runs it once
        // the quit command is typed or console input ends.
        Run(addIn.ThisAddIn_Shutdown);
        Say("Outlook stand-in closed.");
        Environment.Exit(0);
        return 0;
    }

    static string Prompt() { Console.Write("> "); return Console.ReadLine()?.Trim(); }
    static void Say(string s) => Console.WriteLine(s);
    static void Run(System.Action a)
    {
        try { a(); }
        catch (System.Exception e) { Say("error: " + (e is TargetInvocationException t ? t.InnerException : e).Message); }
    }
    static int N(string s) => int.TryParse(s, out var n) ? n : throw new ArgumentException($"a number was expected, not '{s}'");

    static void Do(string line)
    {
        var w = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        string arg = w.Length > 1 ? w[1].Trim() : "";
        switch (w[0])
        {
            case "help": Say(HelpText); break;
            case "contacts": List(contacts); break;
            case "journal": List(journal); break;
            case "select":
                var item = explorer.CurrentFolder.Items[N(arg)];
                explorer.SelectItems(item); Say($"selected in {explorer.CurrentFolder.Name}: {Describe(item)}"); break;
            case "folder":
                explorer.CurrentFolder = arg == "contacts" ? contacts : arg == "journal" ? journal : throw new ArgumentException("folder contacts|journal");
                Say($"explorer shows {arg}"); break;
            case "click": Click(explorer.CommandBars, explorer.Activate, arg); break;
            case "open":
                var c = (ContactItem)contacts.Items[N(arg)];
                c.Display(false); inspector = c.GetInspector; Say($"opened contact {c.FullName}"); break;
            case "openjournal":
                var j = (JournalItem)journal.Items[N(arg)];
                j.Display(false); inspector = j.GetInspector; Say($"opened journal item {j.Subject}"); break;
            case "inspect":
                if (inspector == null || !app.Inspectors.Cast<Inspector>().Contains(inspector)) Say("no open inspector");
                else if (arg == "click") Click(inspector.CommandBars, ((_Inspector)inspector).Activate, "call");
                else if (arg == "close") { ((_Inspector)inspector).Close(OlInspectorClose.olDiscard); Say("inspector closed"); }
                else Say("inspect click|close");
                break;
            case "add": Say($"added {AddContact(arg).FullName}"); break;
            case "change": Change(arg); break;
            case "delete":
                var d = (ContactItem)contacts.Items[N(arg)];
                var name = d.FullName; d.Delete(); Say($"deleted {name} (moved to Deleted Items)"); break;
            default: Say("unknown command; type help"); break;
        }
    }

    static ContactItem AddContact(string line)
    {
        var p = line.Split('|').Select(s => s.Trim()).ToArray();
        string F(int i) => i < p.Length && p[i] != "" ? p[i] : null;
        var c = (ContactItem)app.CreateItem(OlItemType.olContactItem);
        c.FirstName = F(0); c.LastName = F(1); c.CompanyName = F(2);
        c.BusinessTelephoneNumber = F(3); c.MobileTelephoneNumber = F(4); c.HomeTelephoneNumber = F(5);
        c.Save();
        return c;
    }

    static void Change(string arg)
    {
        var w = arg.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length < 2) { Say("change N Field value"); return; }
        var c = (ContactItem)contacts.Items[N(w[0])];
        var prop = c.GetType().GetProperty(w[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (prop == null || !prop.CanWrite || prop.PropertyType != typeof(string)) { Say($"no settable text field '{w[1]}'"); return; }
        prop.SetValue(c, w.Length > 2 ? w[2] : null);
        c.Save();
        Say($"{c.FullName}: {prop.Name} = {prop.GetValue(c) ?? "(unset)"}");
    }

    static void Click(CommandBars bars, System.Action activate, string which)
    {
        var tags = new[] { "call", "callMenu", "options", "help", "about" };
        if (!tags.Contains(which)) { Say("click call|callMenu|options|help|about"); return; }
        var tag = "Galdevia" + char.ToUpper(which[0]) + which.Substring(1);
        activate(); // the user's click brings that window to the front
        var ctl = bars.FindControl(Tag: tag);
        if (ctl == null) Say($"no button tagged {tag}");
        else if (!ctl.Enabled) Say($"button {tag} is disabled");
        else { Say($"clicking {tag}"); ctl.Execute(); }
    }

    static void List(MAPIFolder f)
    {
        Say($"{f.Name}: {f.Items.Count} item(s)");
        int n = 0;
        foreach (object o in f.Items) Say($"  {++n}. {Describe(o)}");
    }

    static string Describe(object o) => o switch
    {
        ContactItem c => $"{c.FullName} | {c.CompanyName} | business {c.BusinessTelephoneNumber} | mobile {c.MobileTelephoneNumber} | home {c.HomeTelephoneNumber}",
        JournalItem j => $"\"{j.Subject}\" | {j.Duration} min | links: {string.Join(", ", j.Links.Cast<Link>().Select(k => k.Name))}",
        _ => o?.ToString()
    };
}
