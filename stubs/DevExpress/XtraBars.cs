// Stand-in for DevExpress built on Windows Forms: bar items, BarManager, PopupMenu (a ContextMenuStrip),
// the ribbon (a TabControl of pages holding buttons), the ribbon status bar (labels) and DocumentManager
// (the form's own MDI does the work).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs { public ItemClickEventArgs(BarItem item) { Item = item; } public BarItem Item { get; } }

    public class BarItem : Component
    {
        string caption; Image glyph, largeGlyph; bool enabled = true;
        BarItemVisibility visibility;
        /// <summary>Raised when anything shown changes (caption, glyphs, visibility, enabled).</summary>
        internal event EventHandler Changed;
        void Notify() => Changed?.Invoke(this, EventArgs.Empty);

        public string Name { get; set; }
        public int Id { get; set; }
        public string Caption { get => caption; set { caption = value; Notify(); } }
        public Image Glyph { get => glyph; set { glyph = value; Notify(); } }
        public Image LargeGlyph { get => largeGlyph; set { largeGlyph = value; Notify(); } }
        public bool Enabled { get => enabled; set { enabled = value; Notify(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Notify(); } }
        public BarItemLinkAlignment Alignment { get; set; }
        internal bool Shown => visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;

        public event ItemClickEventHandler ItemClick;
        /// <summary>Raises ItemClick with e.Item = this.</summary>
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        /// <summary>A button that shows this item and follows its changes.</summary>
        internal Button MakeButton(bool large)
        {
            var b = new Button { TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText, Tag = this };
            void Sync() { b.Text = Caption; b.Image = large ? LargeGlyph ?? Glyph : Glyph; b.Enabled = Enabled; b.Visible = Shown; b.Name = Name; }
            Sync();
            EventHandler h = (s, e) => Sync();
            Changed += h;
            b.Disposed += (s, e) => Changed -= h;
            b.Click += (s, e) => PerformClick();
            return b;
        }
    }

    public class BarButtonItem : BarItem { }
    /// <summary>
    /// BarListItem here is a plain item shown as a single button, with no list of strings, while
    /// the DevExpress BarListItem shows its Strings as a list of choices.
    /// </summary>
    public class BarListItem : BarItem { }
    public class BarStaticItem : BarItem { public StringAlignment TextAlignment { get; set; } }

    public class BarDockControl : Control { }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        /// <summary>
        /// Form is only stored here, and the manager puts no bars or dock controls on it, whereas
        /// DevExpress attaches its bars to this form.
        /// </summary>
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LinkPersistInfo { public LinkPersistInfo(BarItem item) { Item = item; } public BarItem Item { get; } }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container) { container?.Add(this); }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        /// <summary>The menu last shown (for tests).</summary>
        public ContextMenuStrip Menu { get; private set; }

        /// <summary>Shows the items as a context menu at a screen point; choosing one raises its ItemClick.</summary>
        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            // The manager argument is not used here, while DevExpress shows the menu through the
            // given BarManager.
            Menu?.Dispose();
            Menu = new ContextMenuStrip();
            foreach (var item in LinksPersistInfo.Select(l => l.Item).Where(i => i != null && i.Shown))
            {
                var it = item;
                Menu.Items.Add(new ToolStripMenuItem(it.Caption, it.Glyph, (s, e) => it.PerformClick()) { Enabled = it.Enabled, Name = it.Name });
            }
            Menu.Show(screenPoint);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013 }

    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Ribbon and StatusBar are only stored here, and the form draws no ribbon in its title
        /// area, whereas a DevExpress RibbonForm merges the assigned ribbon into its caption.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        internal Action Changed;
        public RibbonPageGroup() { ItemLinks.Changed = () => Changed?.Invoke(); }
        string text;
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Changed?.Invoke(); } }
        public NotifyList<BarItem> ItemLinks { get; } = new NotifyList<BarItem>();
        public bool AllowTextClipping { get; set; } = true;
        /// <summary>
        /// AllowTextClipping and ShowCaptionButton change nothing here, whereas DevExpress shows a
        /// caption button at the corner of the group when ShowCaptionButton is true.
        /// </summary>
        public bool ShowCaptionButton { get; set; } = true;
    }

    public class RibbonPage : Component
    {
        bool visible = true;
        internal Action Changed;
        public RibbonPage() { Groups.Changed = () => { foreach (var g in Groups) g.Changed = () => Changed?.Invoke(); Changed?.Invoke(); }; }
        string text;
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Changed?.Invoke(); } }
        /// <summary>A page that is not Visible has no tab.</summary>
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(); } }
        public NotifyList<RibbonPageGroup> Groups { get; } = new NotifyList<RibbonPageGroup>();
    }

    /// <summary>Shows its Visible pages as tabs (in Pages order); each group is a box of buttons, one per
    /// shown item; PageHeaderItemLinks are buttons at the top right. The tabs: the TabControl in Controls.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabs" };
        readonly FlowLayoutPanel header = new FlowLayoutPanel { Height = 28, FlowDirection = FlowDirection.RightToLeft, Anchor = AnchorStyles.Top | AnchorStyles.Right, WrapContents = false, Name = "header" };
        readonly HashSet<BarItem> watched = new HashSet<BarItem>();
        bool initializing;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 144;
            Controls.Add(header);
            Controls.Add(tabs);
            Pages.Changed = () => { foreach (var p in Pages) p.Changed = Rebuild; Rebuild(); };
            PageHeaderItemLinks.Changed = Rebuild;
            Resize += (s, e) => header.Location = new Point(Width - header.Width - 4, 0);
        }

        public NotifyList<RibbonPage> Pages { get; } = new NotifyList<RibbonPage>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public NotifyList<BarItem> PageHeaderItemLinks { get; } = new NotifyList<BarItem>();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem { Visibility = BarItemVisibility.Never };
        /// <summary>
        /// ApplicationIcon, RibbonStyle and ShowQatLocationSelector are only stored here;
        /// DevExpress uses them to draw the application button, to choose the ribbon's look and to
        /// show the Quick Access Toolbar location selector.
        /// </summary>
        public Image ApplicationIcon { get; set; }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public bool ShowQatLocationSelector { get; set; } = true;
        public RibbonStatusBar StatusBar { get; set; }
        public RibbonPage SelectedPage { get => tabs.SelectedTab?.Tag as RibbonPage; set { var t = tabs.TabPages.Cast<TabPage>().FirstOrDefault(x => x.Tag == value); if (t != null) tabs.SelectedTab = t; } }

        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; Rebuild(); }

        void Watch(BarItem item)
        {
            if (watched.Add(item)) item.Changed += (s, e) => { if (!initializing) Relayout(); };
        }

        /// <summary>Builds the tabs, group boxes and buttons anew from Pages and PageHeaderItemLinks.</summary>
        void Rebuild()
        {
            if (initializing) return;
            var selected = SelectedPage;
            SuspendLayout();
            foreach (Control c in header.Controls.Cast<Control>().ToList()) c.Dispose();
            foreach (var item in PageHeaderItemLinks) { Watch(item); var b = item.MakeButton(false); b.Size = b.GetPreferredSize(Size.Empty); header.Controls.Add(b); }
            header.Width = header.Controls.Cast<Control>().Sum(c => c.Width + c.Margin.Horizontal) + 2;
            foreach (TabPage t in tabs.TabPages.Cast<TabPage>().ToList()) t.Dispose();
            tabs.TabPages.Clear();
            foreach (var page in Pages.Where(p => p.Visible))
            {
                var tab = new TabPage(page.Text ?? "") { Name = page.Name, Tag = page };
                int x = 3;
                foreach (var group in page.Groups)
                {
                    var box = new GroupBox { Text = group.Text, Name = group.Name, Location = new Point(x, 2), Height = 96, Tag = group };
                    foreach (var item in group.ItemLinks) { Watch(item); var b = item.MakeButton(true); b.Size = new Size(90, 70); box.Controls.Add(b); }
                    tab.Controls.Add(box);
                    x += 4;
                }
                tabs.TabPages.Add(tab);
            }
            SelectedPage = selected;
            header.Location = new Point(Width - header.Width - 4, 0);
            header.BringToFront();
            ResumeLayout();
            Relayout();
        }

        /// <summary>Places the shown buttons of each group side by side and the groups after each other.</summary>
        void Relayout()
        {
            foreach (TabPage tab in tabs.TabPages)
            {
                int x = 3;
                foreach (GroupBox box in tab.Controls.OfType<GroupBox>())
                {
                    int bx = 6;
                    foreach (Button b in box.Controls.OfType<Button>().Where(b => ((BarItem)b.Tag).Shown)) { b.Location = new Point(bx, 18); bx += 94; }
                    box.Width = Math.Max(bx + 2, 100);
                    box.Left = x;
                    box.Visible = bx > 6; // a group with no shown item is hidden
                    if (bx > 6) x += box.Width + 4;
                }
            }
        }
    }

    /// <summary>A bottom bar showing each linked item's Caption as a label (Alignment Right ones at the right).</summary>
    public class RibbonStatusBar : Control
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 31;
            ItemLinks.Changed = Rebuild;
        }
        public NotifyList<BarItem> ItemLinks { get; } = new NotifyList<BarItem>();
        public RibbonControl Ribbon { get; set; }

        void Rebuild()
        {
            foreach (Control c in Controls.Cast<Control>().ToList()) c.Dispose();
            foreach (var item in ItemLinks)
            {
                var it = item;
                var l = new Label { AutoSize = true, Tag = it, Name = it.Name, Text = it.Caption, Visible = it.Shown };
                EventHandler h = (s, e) => { l.Text = it.Caption; l.Visible = it.Shown; PerformLayout(); };
                it.Changed += h;
                l.Disposed += (s, e) => it.Changed -= h;
                Controls.Add(l);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int left = 6, right = Width - 6;
            foreach (Label l in Controls.OfType<Label>())
            {
                int y = (Height - l.Height) / 2;
                if (((BarItem)l.Tag).Alignment == BarItemLinkAlignment.Right) { right -= l.Width; l.Location = new Point(right, y); right -= 12; }
                else { l.Location = new Point(left, y); left += l.Width + 12; }
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseView : Component, ISupportInitialize
    {
        public BaseView(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    /// <summary>
    /// TabbedView does nothing here, so MDI children open as ordinary child windows, whereas in
    /// DevExpress this view shows each child as a document tab.
    /// </summary>
    public class TabbedView : DevExpress.XtraBars.Docking2010.Views.BaseView
    {
        public TabbedView(IContainer container) : base(container) { }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>Holds its settings; the MDI children open inside the parent through Form.IsMdiContainer.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        public DocumentManager(IContainer container) { container?.Add(this); }
        public Form MdiParent { get; set; }
        public object MenuManager { get; set; }
        /// <summary>
        /// View and ViewCollection are only stored; no view takes part in showing the children
        /// here.
        /// </summary>
        public Views.BaseView View { get; set; }
        public List<Views.BaseView> ViewCollection { get; } = new List<Views.BaseView>();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
