// Stand-in for the Office command bars (Microsoft.Office.Core), in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Core;

public enum MsoControlType { msoControlButton = 1, msoControlPopup = 10 }
public enum MsoButtonStyle { msoButtonIconAndCaption = 3 }
public enum MsoBarPosition { msoBarTop = 1, msoBarMenuBar = 6 }
public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

public class CommandBars : IEnumerable
{
    internal readonly List<CommandBars> Family;
    readonly List<CommandBar> bars = new();
    // family: the command bars of every open window; a click reaches all buttons sharing its Tag.
    internal CommandBars(List<CommandBars> family)
    {
        Family = family; family.Add(this);
        // Only these two bars are made in this stub, while Outlook's windows hold many more
        // built-in bars, so asking for another built-in name here throws.
        ActiveMenuBar = Add("Menu Bar", MsoBarPosition.msoBarMenuBar, true); ActiveMenuBar.Visible = true;
        Add("Standard", MsoBarPosition.msoBarTop).Visible = true;
    }
    internal static object Opt(object o) => o is System.Reflection.Missing ? null : o;
    internal static T Pick<T>(List<T> l, object index, Func<T, string> name) where T : class =>
        (Opt(index) is string s ? l.FirstOrDefault(x => name(x) == s) : l.ElementAtOrDefault(Convert.ToInt32(Opt(index)) - 1))
        ?? throw new ArgumentException("Value does not fall within the expected range.");
    internal IEnumerable<CommandBarControl> All => bars.ToArray().SelectMany(b => b.Controls.Walk(true));
    internal void Remove(CommandBar b) => bars.Remove(b);
    public int Count => bars.Count;
    public CommandBar ActiveMenuBar { get; }
    public CommandBar this[object Index] => Pick(bars, Index, b => b.Name);
    public IEnumerator GetEnumerator() => bars.ToArray().GetEnumerator();
    /// <summary>
    /// Position, MenuBar and Temporary are ignored here, while Office places the bar by Position
    /// and removes a Temporary bar when the application closes.
    /// </summary>
    public CommandBar Add(object Name = null, object Position = null, object MenuBar = null, object Temporary = null)
    {
        var n = Opt(Name) as string ?? "Custom " + (bars.Count + 1);
        if (bars.Any(x => x.Name == n)) throw new ArgumentException("A command bar named " + n + " already exists.");
        var b = new CommandBar(this, n); bars.Add(b); return b;
    }
    public CommandBarControl FindControl(object Type = null, object Id = null, object Tag = null, object Visible = null) =>
        All.FirstOrDefault(c => c.Is(Type, Id, Tag, Visible));
}

public class CommandBar
{
    internal readonly CommandBars Owner;
    internal CommandBar(CommandBars owner, string name) { Owner = owner; Name = name; Controls = new CommandBarControls(this); }
    public string Name { get; set; }
    public bool Visible { get; set; }
    public CommandBarControls Controls { get; }
    public CommandBarControl FindControl(object Type = null, object Id = null, object Tag = null, object Visible = null, object Recursive = null) =>
        Controls.Walk(CommandBars.Opt(Recursive) is bool r && r).FirstOrDefault(c => c.Is(Type, Id, Tag, Visible));
    public void Delete() => Owner.Remove(this);
}

public class CommandBarControls : IEnumerable
{
    readonly CommandBar bar;
    internal readonly List<CommandBarControl> List = new();
    internal CommandBarControls(CommandBar b) { bar = b; }
    internal IEnumerable<CommandBarControl> Walk(bool deep) =>
        List.ToArray().SelectMany(c => deep && c is CommandBarPopup p ? new[] { c }.Concat(p.Controls.Walk(true)) : new[] { c });
    public int Count => List.Count;
    public CommandBarControl this[object Index] => CommandBars.Pick(List, Index, c => c.Caption);
    public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();
    /// <summary>
    /// Only buttons and popups can be added in this stub, while Office also adds edit boxes,
    /// drop-downs and combo boxes; Parameter and Temporary are ignored here.
    /// </summary>
    public CommandBarControl Add(object Type = null, object Id = null, object Parameter = null, object Before = null, object Temporary = null)
    {
        var t = CommandBars.Opt(Type) == null ? MsoControlType.msoControlButton : (MsoControlType)Convert.ToInt32(Type);
        CommandBarControl c = t == MsoControlType.msoControlButton ? new CommandBarButton()
            : t == MsoControlType.msoControlPopup ? (CommandBarControl)new CommandBarPopup(bar.Owner)
            : throw new NotSupportedException("The stand-in adds only buttons and popups, not " + t);
        c.Parent = bar; c.Id = CommandBars.Opt(Id) == null ? 1 : Convert.ToInt32(Id);
        var b = CommandBars.Opt(Before);
        List.Insert(b == null ? List.Count : Math.Max(0, Math.Min(List.Count, Convert.ToInt32(b) - 1)), c);
        return c;
    }
}

public abstract class CommandBarControl
{
    internal CommandBarControl(MsoControlType t) { Type = t; }
    public MsoControlType Type { get; }
    public int Id { get; internal set; }
    public string Caption { get; set; } = "";
    public string Tag { get; set; } = "";
    public bool Enabled { get; set; } = true;
    public bool Visible { get; set; } = true;
    public CommandBar Parent { get; internal set; }
    public void Delete(object Temporary = null) { Parent?.Controls.List.Remove(this); Parent = null; }
    public virtual void Execute() { }
    internal bool Is(object type, object id, object tag, object visible)
    {
        type = CommandBars.Opt(type); id = CommandBars.Opt(id); tag = CommandBars.Opt(tag);
        return (type == null || Convert.ToInt32(type) == (int)Type) && (id == null || Convert.ToInt32(id) == Id)
            && (tag == null || (string)tag == Tag) && !(CommandBars.Opt(visible) is bool v && v && !Visible);
    }
}

public class CommandBarButton : CommandBarControl
{
    internal CommandBarButton() : base(MsoControlType.msoControlButton) { }
    public MsoButtonStyle Style { get; set; }
    public stdole.IPictureDisp Picture { get; set; }
    public event _CommandBarButtonEvents_ClickEventHandler Click;
    // Delivered only when enabled; like Office, every button in any open window with the same Tag gets the click.
    public override void Execute()
    {
        if (!Enabled || Parent == null) return;
        bool cancel = false;
        var all = new List<CommandBarButton> { this };
        if (!string.IsNullOrEmpty(Tag))
            all.AddRange(Parent.Owner.Family.ToArray().SelectMany(f => f.All).OfType<CommandBarButton>().Where(x => x != this && x.Tag == Tag));
        foreach (var x in all) x.Click?.Invoke(this, ref cancel);
    }
}

public class CommandBarPopup : CommandBarControl
{
    internal CommandBarPopup(CommandBars owner) : base(MsoControlType.msoControlPopup) { CommandBar = new CommandBar(owner, ""); }
    public CommandBar CommandBar { get; }
    public CommandBarControls Controls => CommandBar.Controls;
}
