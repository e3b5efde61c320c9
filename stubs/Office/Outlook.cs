// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook;

public enum OlItemType { olMailItem = 0, olContactItem = 2, olJournalItem = 4 }
public enum OlDefaultFolders { olFolderDeletedItems = 3, olFolderContacts = 10, olFolderJournal = 11 }
public enum OlInspectorClose { olDiscard = 1 }
public enum OlFolderDisplayMode { olFolderDisplayNormal = 0 }

public delegate void ItemsEvents_ItemAddEventHandler(object Item);
public delegate void ItemsEvents_ItemChangeEventHandler(object Item);
public delegate void ItemsEvents_ItemRemoveEventHandler();
public delegate void ExplorerEvents_10_ActivateEventHandler();
public delegate void ExplorerEvents_10_DeactivateEventHandler();
public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
public delegate void ExplorerEvents_10_FolderSwitchEventHandler();
public delegate void ExplorerEvents_10_CloseEventHandler();
public delegate void ExplorersEvents_NewExplorerEventHandler(Explorer Explorer);
public delegate void InspectorEvents_10_ActivateEventHandler();
public delegate void InspectorEvents_10_DeactivateEventHandler();
public delegate void InspectorEvents_10_CloseEventHandler();
public delegate void InspectorsEvents_NewInspectorEventHandler(Inspector Inspector);

public interface Application
{
    NameSpace Session { get; } Explorers Explorers { get; } Inspectors Inspectors { get; }
    NameSpace GetNamespace(string Type); object CreateItem(OlItemType ItemType);
    Explorer ActiveExplorer();
}
public interface NameSpace
{
    Folders Folders { get; }
    MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
    object GetItemFromID(string EntryIDItem, object EntryIDStore = null);
}
public interface MAPIFolder
{
    string Name { get; set; } string EntryID { get; } string StoreID { get; } OlItemType DefaultItemType { get; }
    Items Items { get; } Folders Folders { get; } object Parent { get; }
}
public interface Folders : IEnumerable { int Count { get; } MAPIFolder this[object Index] { get; } MAPIFolder Add(string Name, object Type = null); }
public interface _Items : IEnumerable { int Count { get; } object this[object Index] { get; } object Add(object Type = null); }
public interface ItemsEvents_Event
{
    event ItemsEvents_ItemAddEventHandler ItemAdd; event ItemsEvents_ItemChangeEventHandler ItemChange; event ItemsEvents_ItemRemoveEventHandler ItemRemove;
}
public interface Items : _Items, ItemsEvents_Event { }
public interface ContactItem
{
    string EntryID { get; } object Parent { get; } Inspector GetInspector { get; }
    void Save(); void Delete(); void Display(object Modal = null); void Close(OlInspectorClose SaveMode);
    string FullName { get; set; } string FirstName { get; set; } string LastName { get; set; } string LastNameAndFirstName { get; }
    string CompanyName { get; set; } string PrimaryTelephoneNumber { get; set; } string BusinessTelephoneNumber { get; set; }
    string Business2TelephoneNumber { get; set; } string HomeTelephoneNumber { get; set; } string MobileTelephoneNumber { get; set; }
    string AssistantTelephoneNumber { get; set; } string CompanyMainTelephoneNumber { get; set; } string CarTelephoneNumber { get; set; }
    string OtherTelephoneNumber { get; set; } string Email1Address { get; set; } string Email2Address { get; set; } string Email3Address { get; set; }
    string Profession { get; set; } string Department { get; set; } string JobTitle { get; set; } string Manager { get; set; }
    string AssistantName { get; set; } string NickName { get; set; } string BusinessFaxNumber { get; set; } string PagerNumber { get; set; }
    string HomeFaxNumber { get; set; } string PersonalHomePage { get; set; } string BusinessHomePage { get; set; } string Body { get; set; }
    string BusinessAddressStreet { get; set; } string BusinessAddressCity { get; set; } string BusinessAddressState { get; set; }
    string BusinessAddressCountry { get; set; } string BusinessAddressPostalCode { get; set; }
    string HomeAddressStreet { get; set; } string HomeAddressCity { get; set; } string HomeAddressState { get; set; }
    string HomeAddressCountry { get; set; } string HomeAddressPostalCode { get; set; }
    string OtherAddressStreet { get; set; } string OtherAddressCity { get; set; } string OtherAddressState { get; set; }
    string OtherAddressCountry { get; set; } string OtherAddressPostalCode { get; set; } string IMAddress { get; set; }
}
public interface JournalItem
{
    string EntryID { get; } object Parent { get; } Inspector GetInspector { get; }
    void Save(); void Delete(); void Display(object Modal = null); void Close(OlInspectorClose SaveMode);
    string Subject { get; set; } string Companies { get; set; } string Type { get; set; } string Body { get; set; }
    int Duration { get; set; } DateTime Start { get; set; } Links Links { get; }
}
public interface Links : IEnumerable { int Count { get; } Link this[object Index] { get; } Link Add(object Item); }
public interface Link { object Item { get; } string Name { get; } }
public interface Selection : IEnumerable { int Count { get; } object this[object Index] { get; } }
public interface _Explorer
{
    MAPIFolder CurrentFolder { get; set; } Selection Selection { get; } CommandBars CommandBars { get; }
    void Activate(); void Close(); void Display();
}
public interface ExplorerEvents_10_Event
{
    event ExplorerEvents_10_ActivateEventHandler Activate; event ExplorerEvents_10_DeactivateEventHandler Deactivate;
    event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange; event ExplorerEvents_10_FolderSwitchEventHandler FolderSwitch;
    event ExplorerEvents_10_CloseEventHandler Close;
}
public interface Explorer : _Explorer, ExplorerEvents_10_Event { }
public interface _Explorers : IEnumerable
{
    int Count { get; } Explorer this[object Index] { get; }
    Explorer Add(object Folder, OlFolderDisplayMode DisplayMode = OlFolderDisplayMode.olFolderDisplayNormal);
}
public interface ExplorersEvents_Event { event ExplorersEvents_NewExplorerEventHandler NewExplorer; }
public interface Explorers : _Explorers, ExplorersEvents_Event { }
public interface _Inspector
{
    object CurrentItem { get; } CommandBars CommandBars { get; }
    void Activate(); void Close(OlInspectorClose SaveMode); void Display(object Modal = null);
}
public interface InspectorEvents_10_Event
{
    event InspectorEvents_10_ActivateEventHandler Activate; event InspectorEvents_10_DeactivateEventHandler Deactivate;
    event InspectorEvents_10_CloseEventHandler Close;
}
public interface Inspector : _Inspector, InspectorEvents_10_Event { }
public interface _Inspectors : IEnumerable { int Count { get; } Inspector this[object Index] { get; } }
public interface InspectorsEvents_Event { event InspectorsEvents_NewInspectorEventHandler NewInspector; }
public interface Inspectors : _Inspectors, InspectorsEvents_Event { }

static class Col
{
    public static object Opt(object o) => o is System.Reflection.Missing ? null : o;
    public static COMException NotFound() => new COMException("The operation failed. An object could not be found.", unchecked((int)0x8004010F));
    public static string Key(object x) => x switch
    {
        ItemBase b => b.Title, MAPIFolder f => f.Name, Link k => k.Name, Explorer e => e.CurrentFolder?.Name, Inspector i => Key(i.CurrentItem), _ => null
    };
}
// Outlook's collections: 1-based index, or a name matched against the default property.
abstract class Coll<T> : IEnumerable where T : class
{
    public readonly List<T> List = new();
    public int Count => List.Count;
    public IEnumerator GetEnumerator() { lock (List) return List.ToArray().GetEnumerator(); }
    protected T At(object index)
    {
        lock (List) return (Col.Opt(index) is string s ? List.FirstOrDefault(x => Col.Key(x) == s) : List.ElementAtOrDefault(Convert.ToInt32(Col.Opt(index)) - 1))
            ?? throw new COMException("Array index out of bounds.", unchecked((int)0x8002000B));
    }
}
interface IWin { void Act(); void Deact(); }

public class ApplicationClass : Application
{
    internal readonly List<CommandBars> Bars = new();
    readonly List<IWin> windows = new(); // shown windows, the active one last
    internal readonly string StoreID = NewId();
    internal readonly NameSpaceClass Ns = new();
    internal readonly ExplorersClass Exps = new();
    internal readonly InspectorsClass Insps = new();
    internal FolderClass Default(OlDefaultFolders f) => Ns.Defaults[f];
    /// <summary>
    /// The store here holds only Personal Folders with Deleted Items, Contacts and Journal, so
    /// GetDefaultFolder for any other folder, such as the Inbox or Calendar that Outlook always
    /// has, throws the not-found error.
    /// </summary>
    public ApplicationClass()
    {
        Ns.App = Exps.App = this;
        var root = new FolderClass(this, Ns, "Personal Folders", OlItemType.olMailItem);
        Ns.Roots.List.Add(root);
        Ns.Defaults[OlDefaultFolders.olFolderDeletedItems] = root.Sub.Make("Deleted Items", OlItemType.olMailItem);
        Ns.Defaults[OlDefaultFolders.olFolderContacts] = root.Sub.Make("Contacts", OlItemType.olContactItem);
        Ns.Defaults[OlDefaultFolders.olFolderJournal] = root.Sub.Make("Journal", OlItemType.olJournalItem);
    }
    // Numbered in the order things are made: a store filled the same way has the same ids at each start, as Outlook's store keeps them.
    static int lastId;
    internal static string NewId() => "00000000" + System.Threading.Interlocked.Increment(ref lastId).ToString("X24");
    public NameSpace Session => Ns;
    public NameSpace GetNamespace(string Type) => Type?.ToUpperInvariant() == "MAPI" ? Ns : throw new COMException("Unknown namespace type: " + Type);
    public object CreateItem(OlItemType ItemType) => FolderClass.New(this, ItemType, null);
    public Explorers Explorers => Exps;
    public Inspectors Inspectors => Insps;
    public Explorer ActiveExplorer() => windows.OfType<Explorer>().LastOrDefault();
    internal ExplorerClass Open(MAPIFolder f) { var e = new ExplorerClass(this, f); Exps.List.Add(e); return e; }
    internal void Front(IWin w)
    {
        var prev = windows.LastOrDefault(); if (prev == w) return;
        windows.Remove(w); windows.Add(w); prev?.Deact(); w.Act();
    }
    internal void Gone(IWin w, CommandBars b)
    {
        bool was = windows.LastOrDefault() == w; windows.Remove(w); Bars.Remove(b);
        if (was && windows.Count > 0) windows[windows.Count - 1].Act();
    }
}

class NameSpaceClass : NameSpace
{
    public ApplicationClass App;
    public readonly FoldersClass Roots = new();
    public readonly Dictionary<OlDefaultFolders, FolderClass> Defaults = new();
    public Folders Folders => Roots;
    public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) => Defaults.TryGetValue(FolderType, out var f) ? f : throw Col.NotFound();
    // Searches every folder of the store, as Outlook does; unknown IDs throw like MAPI_E_NOT_FOUND.
    public object GetItemFromID(string EntryIDItem, object EntryIDStore = null) =>
        Col.Opt(EntryIDStore) is string s && s != "" && s != App.StoreID ? throw Col.NotFound()
        : Roots.List.SelectMany(r => r.Tree()).SelectMany(f => f.It.Cast<ItemBase>()).FirstOrDefault(i => i.EntryID == EntryIDItem && EntryIDItem != "") ?? throw Col.NotFound();
}

class FolderClass : MAPIFolder
{
    public readonly ApplicationClass App;
    public readonly ItemsClass It = new(); // one Items object per folder, so handlers stay attached
    public readonly FoldersClass Sub = new();
    public FolderClass(ApplicationClass app, object parent, string name, OlItemType type)
    {
        App = app; Parent = parent; Name = name; DefaultItemType = type; It.F = Sub.Owner = this;
    }
    public string Name { get; set; }
    public string EntryID { get; } = ApplicationClass.NewId();
    public string StoreID => App.StoreID;
    public OlItemType DefaultItemType { get; }
    public Items Items => It;
    public Folders Folders => Sub;
    public object Parent { get; }
    public IEnumerable<FolderClass> Tree() => new[] { this }.Concat(Sub.List.ToArray().SelectMany(f => f.Tree()));
    /// <summary>
    /// Only contact and journal items are made, so CreateItem or Items.Add for a mail item throws
    /// here, while Outlook makes mail, appointment, task and other items.
    /// </summary>
    public static ItemBase New(ApplicationClass a, OlItemType t, FolderClass f) => t switch
    {
        OlItemType.olContactItem => new ContactItemClass(a, f ?? a.Default(OlDefaultFolders.olFolderContacts)),
        OlItemType.olJournalItem => new JournalItemClass(a, f ?? a.Default(OlDefaultFolders.olFolderJournal)),
        _ => throw new NotSupportedException("The stand-in makes only contact and journal items, not " + t)
    };
}

class FoldersClass : Coll<FolderClass>, Folders
{
    public FolderClass Owner;
    public MAPIFolder this[object Index] => At(Index);
    /// <summary>
    /// A Type other than contacts or journal makes a mail folder here, while Outlook also makes
    /// calendar, task and note folders by that argument.
    /// </summary>
    public MAPIFolder Add(string Name, object Type = null) => Make(Name, Col.Opt(Type) == null ? Owner?.DefaultItemType ?? OlItemType.olMailItem
        : (OlDefaultFolders)Convert.ToInt32(Type) switch { OlDefaultFolders.olFolderContacts => OlItemType.olContactItem, OlDefaultFolders.olFolderJournal => OlItemType.olJournalItem, _ => OlItemType.olMailItem });
    public FolderClass Make(string name, OlItemType t)
    {
        if (Owner == null || string.IsNullOrEmpty(name) || List.Any(f => f.Name == name)) throw new COMException("Cannot create the folder.");
        var f = new FolderClass(Owner.App, Owner, name, t);
        lock (List) List.Add(f);
        return f;
    }
}

class ItemsClass : Coll<ItemBase>, Items
{
    public FolderClass F;
    public object this[object Index] => At(Index);
    public object Add(object Type = null) => FolderClass.New(F.App, Col.Opt(Type) == null ? F.DefaultItemType : (OlItemType)Convert.ToInt32(Type), F);
    public event ItemsEvents_ItemAddEventHandler ItemAdd;
    public event ItemsEvents_ItemChangeEventHandler ItemChange;
    public event ItemsEvents_ItemRemoveEventHandler ItemRemove;
    public void Added(object i) => ItemAdd?.Invoke(i);
    public void Changed(object i) => ItemChange?.Invoke(i);
    public void Removed() => ItemRemove?.Invoke();
}

abstract class ItemBase
{
    public readonly ApplicationClass App;
    public FolderClass Folder; // where Save puts it; null once deleted for good
    string id; InspectorClass insp;
    protected ItemBase(ApplicationClass a, FolderClass f) { App = a; Folder = f; }
    public abstract string Title { get; }
    public string EntryID => id ?? "";
    public object Parent => Folder;
    public Inspector GetInspector => insp ??= new InspectorClass(App, this);
    public void Detach() => insp = null;
    // Save files a new item (ItemAdd) or updates a filed one (ItemChange); the EntryID is made on first Save.
    public void Save()
    {
        var l = (Folder ?? throw new COMException("The item has been moved or deleted.")).It;
        bool added;
        lock (l.List) { id ??= ApplicationClass.NewId(); added = !l.List.Contains(this); if (added) l.List.Add(this); }
        if (added) l.Added(this); else l.Changed(this);
    }
    // Moves the item to Deleted Items (or deletes it for good from there), raising ItemRemove and ItemAdd.
    public void Delete()
    {
        var f = Folder; var d = App.Default(OlDefaultFolders.olFolderDeletedItems);
        bool had; lock (f?.It.List ?? new()) had = f != null && f.It.List.Remove(this);
        Folder = had && f != d ? d : null;
        if (!had) return;
        if (Folder != null) lock (d.It.List) d.It.List.Add(this);
        try { f.It.Removed(); } finally { if (Folder != null) d.It.Added(this); }
        foreach (ExplorerClass e in App.Exps) e.Drop(this);
    }
    public void Display(object Modal = null) => ((InspectorClass)GetInspector).Display();
    public void Close(OlInspectorClose SaveMode) => ((InspectorClass)GetInspector).Close(SaveMode);
}

class ContactItemClass : ItemBase, ContactItem
{
    public ContactItemClass(ApplicationClass a, FolderClass f) : base(a, f) { }
    public override string Title => FullName;
    static string Join(string sep, params string[] s) { var r = string.Join(sep, s.Where(x => !string.IsNullOrEmpty(x))); return r == "" ? null : r; }
    public string FullName
    {
        get => Join(" ", FirstName, LastName);
        // The setter only splits on spaces, so the last word becomes LastName and the rest
        // FirstName: "Ann Marie Smith" gives FirstName "Ann Marie" and LastName "Smith", where
        // Outlook would parse out a middle name, titles and suffixes; the getter rebuilds the name
        // from the two parts, so repeated spaces collapse.
        set
        {
            var w = (value ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            LastName = w.Length > 1 ? w[w.Length - 1] : null;
            FirstName = w.Length == 0 ? null : string.Join(" ", w.Take(Math.Max(1, w.Length - 1)));
        }
    }
    public string LastNameAndFirstName => Join(", ", LastName, FirstName);
    // Fields never set stay null, as the add-in expects of Outlook.
    public string FirstName { get; set; } public string LastName { get; set; } public string CompanyName { get; set; }
    public string PrimaryTelephoneNumber { get; set; } public string BusinessTelephoneNumber { get; set; }
    public string Business2TelephoneNumber { get; set; } public string HomeTelephoneNumber { get; set; }
    public string MobileTelephoneNumber { get; set; } public string AssistantTelephoneNumber { get; set; }
    public string CompanyMainTelephoneNumber { get; set; } public string CarTelephoneNumber { get; set; }
    public string OtherTelephoneNumber { get; set; } public string Email1Address { get; set; } public string Email2Address { get; set; }
    public string Email3Address { get; set; } public string Profession { get; set; } public string Department { get; set; }
    public string JobTitle { get; set; } public string Manager { get; set; } public string AssistantName { get; set; }
    public string NickName { get; set; } public string BusinessFaxNumber { get; set; } public string PagerNumber { get; set; }
    public string HomeFaxNumber { get; set; } public string PersonalHomePage { get; set; } public string BusinessHomePage { get; set; }
    public string Body { get; set; } public string IMAddress { get; set; } public string BusinessAddressStreet { get; set; }
    public string BusinessAddressCity { get; set; } public string BusinessAddressState { get; set; }
    public string BusinessAddressCountry { get; set; } public string BusinessAddressPostalCode { get; set; }
    public string HomeAddressStreet { get; set; } public string HomeAddressCity { get; set; } public string HomeAddressState { get; set; }
    public string HomeAddressCountry { get; set; } public string HomeAddressPostalCode { get; set; } public string OtherAddressStreet { get; set; }
    public string OtherAddressCity { get; set; } public string OtherAddressState { get; set; } public string OtherAddressCountry { get; set; }
    public string OtherAddressPostalCode { get; set; }
}

class JournalItemClass : ItemBase, JournalItem
{
    public JournalItemClass(ApplicationClass a, FolderClass f) : base(a, f) { }
    public override string Title => Subject;
    public string Subject { get; set; } public string Companies { get; set; } public string Type { get; set; } = "Phone call";
    public string Body { get; set; } public int Duration { get; set; } public DateTime Start { get; set; } = DateTime.Now;
    public Links Links { get; } = new LinksClass();
}

class LinksClass : Coll<Link>, Links
{
    class L : Link { public object Item { get; set; } public string Name { get; set; } }
    public Link this[object Index] => At(Index);
    public Link Add(object Item)
    {
        var k = new L { Item = Item ?? throw new ArgumentNullException(nameof(Item)), Name = Col.Key(Item) ?? Item.ToString() };
        List.Add(k); return k;
    }
}

class SelectionClass : Coll<object>, Selection { public object this[object Index] => At(Index); }

public class ExplorerClass : Explorer, IWin
{
    readonly ApplicationClass app; MAPIFolder folder; bool shown, closed;
    readonly SelectionClass sel = new();
    ExplorerEvents_10_ActivateEventHandler act; ExplorerEvents_10_CloseEventHandler close;
    internal ExplorerClass(ApplicationClass a, MAPIFolder f) { app = a; folder = f; CommandBars = new CommandBars(a.Bars); }
    public MAPIFolder CurrentFolder
    {
        get => folder;
        set { folder = value ?? throw new ArgumentNullException(nameof(value)); FolderSwitch?.Invoke(); SelectItems(); }
    }
    public Selection Selection => sel;
    public CommandBars CommandBars { get; }
    // Like Outlook, a new explorer shows (raising NewExplorer) on its first Display or Activate.
    public void Display() { if (closed) return; if (!shown) { shown = true; app.Exps.Raise(this); } app.Front(this); }
    public void Activate() => Display();
    public void Close()
    {
        if (closed) return;
        closed = true;
        try { close?.Invoke(); } finally { app.Exps.List.Remove(this); app.Gone(this, CommandBars); }
    }
    // Stand-in helper playing the user: selects items of the current folder, raising SelectionChange.
    public void SelectItems(params object[] items)
    {
        if (items.Any(i => (i as ItemBase)?.Folder != folder)) throw new ArgumentException("Only items of the current folder can be selected.");
        sel.List.Clear(); sel.List.AddRange(items); SelectionChange?.Invoke();
    }
    internal void Drop(object item) { if (sel.List.Remove(item)) SelectionChange?.Invoke(); }
    public event ExplorerEvents_10_DeactivateEventHandler Deactivate;
    public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
    public event ExplorerEvents_10_FolderSwitchEventHandler FolderSwitch;
    event ExplorerEvents_10_ActivateEventHandler ExplorerEvents_10_Event.Activate { add => act += value; remove => act -= value; }
    event ExplorerEvents_10_CloseEventHandler ExplorerEvents_10_Event.Close { add => close += value; remove => close -= value; }
    void IWin.Act() => act?.Invoke();
    void IWin.Deact() => Deactivate?.Invoke();
}

class ExplorersClass : Coll<ExplorerClass>, Explorers
{
    public ApplicationClass App;
    public Explorer this[object Index] => At(Index);
    /// <summary>
    /// DisplayMode is ignored here, while Outlook uses it to set how the new window is shown.
    /// </summary>
    public Explorer Add(object Folder, OlFolderDisplayMode DisplayMode = OlFolderDisplayMode.olFolderDisplayNormal) =>
        App.Open(Folder as MAPIFolder ?? throw new ArgumentException("Folder must be a MAPIFolder."));
    public event ExplorersEvents_NewExplorerEventHandler NewExplorer;
    public void Raise(Explorer e) => NewExplorer?.Invoke(e);
}

class InspectorClass : Inspector, IWin
{
    readonly ApplicationClass app; readonly ItemBase item; bool shown;
    InspectorEvents_10_ActivateEventHandler act; InspectorEvents_10_CloseEventHandler close;
    public InspectorClass(ApplicationClass a, ItemBase i) { app = a; item = i; CommandBars = new CommandBars(a.Bars); }
    public object CurrentItem => item;
    public CommandBars CommandBars { get; }
    /// <summary>
    /// Modal is ignored, so Display never blocks, while Outlook with Modal true waits until the
    /// window closes.
    /// </summary>
    public void Display(object Modal = null) { if (!shown) { shown = true; app.Insps.List.Add(this); app.Insps.Raise(this); } app.Front(this); }
    public void Activate() => Display();
    /// <summary>
    /// SaveMode is ignored: Outlook saves, prompts or discards edits by it, but here nothing is
    /// saved, and property values changed since the last Save stay on the item even after an
    /// olDiscard close.
    /// </summary>
    public void Close(OlInspectorClose SaveMode)
    {
        item.Detach();
        bool was = shown; shown = false;
        try { if (was) close?.Invoke(); } finally { app.Insps.List.Remove(this); app.Gone(this, CommandBars); }
    }
    public event InspectorEvents_10_DeactivateEventHandler Deactivate;
    event InspectorEvents_10_ActivateEventHandler InspectorEvents_10_Event.Activate { add => act += value; remove => act -= value; }
    event InspectorEvents_10_CloseEventHandler InspectorEvents_10_Event.Close { add => close += value; remove => close -= value; }
    void IWin.Act() => act?.Invoke();
    void IWin.Deact() => Deactivate?.Invoke();
}

class InspectorsClass : Coll<InspectorClass>, Inspectors
{
    public Inspector this[object Index] => At(Index);
    public event InspectorsEvents_NewInspectorEventHandler NewInspector;
    public void Raise(Inspector i) => NewInspector?.Invoke(i);
}
