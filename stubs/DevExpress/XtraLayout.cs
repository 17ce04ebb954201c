// Stand-in for DevExpress built on Windows Forms: LayoutControl places each item's control at the item's
// Location/Size (offset by its groups), with the item's Text as a label beside or above it and each
// bordered group's Text as a caption label. No run-time resizing of items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string text;
        internal Action Changed;
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Changed?.Invoke(); } }
        public bool TextVisible { get; set; } = true;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public NotifyList<BaseLayoutItem> Items { get; } = new NotifyList<BaseLayoutItem>();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
    }

    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }

    /// <summary>Items keep their designer places; the control scrolls when they don't fit.</summary>
    public class LayoutControl : ScrollableControl, ISupportInitialize
    {
        public LayoutControl() { AutoScroll = true; }
        LayoutControlGroup root;
        readonly List<Control> labels = new List<Control>();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutControlGroup Root { get => root; set { root = value; Arrange(); } }
        public void BeginInit() { }
        public void EndInit() => Arrange();
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Arrange(); }

        /// <summary>Places every item's control and makes the caption labels.</summary>
        public void Arrange()
        {
            foreach (var l in labels) l.Dispose();
            labels.Clear();
            if (root != null) Place(root, Point.Empty, true);
        }

        void Place(LayoutControlGroup g, Point at, bool isRoot)
        {
            Point origin;
            if (g.GroupBordersVisible)
            {
                bool caption = g.TextVisible && (!isRoot || g.Text != null);
                if (caption)
                {
                    var cap = AddLabel(g.Text, new Rectangle(at.X + 2, at.Y + 2, g.Size.Width - 4, 24), g);
                    cap.Font = g.AppearanceGroup.Font ?? new Font(Font, FontStyle.Bold);
                    cap.BackColor = SystemColors.ControlLight;
                    cap.TextAlign = ContentAlignment.MiddleLeft;
                }
                origin = new Point(at.X + 12, at.Y + (caption ? 36 : 12));
            }
            else
            {
                int pad = g.EnableIndentsWithoutBorders == DefaultBoolean.True ? 10 : 0;
                origin = new Point(at.X + pad, at.Y + pad);
            }
            foreach (var item in g.Items)
            {
                var p = new Point(origin.X + item.Location.X, origin.Y + item.Location.Y);
                if (item is LayoutControlGroup sub) Place(sub, p, false);
                else if (item is LayoutControlItem li && li.Control != null) PlaceItem(li, p);
            }
        }

        void PlaceItem(LayoutControlItem li, Point p)
        {
            var area = new Rectangle(p.X + 2, p.Y + 2, li.Size.Width - 4, li.Size.Height - 4);
            if (li.TextVisible && !string.IsNullOrEmpty(li.Text))
            {
                // When TextSize has no width, this stub gives the label a fixed size instead of
                // measuring it from the caption, as DevExpress does by default.
                var ts = li.TextSize.Width > 0 ? li.TextSize : new Size(74, 16);
                // Only Top is handled separately here: Default, Left, Right and Bottom all put the
                // label to the left of the control, while DevExpress puts it to the right of or
                // below the control for Right and Bottom.
                if (li.TextLocation == Locations.Top)
                {
                    AddLabel(li.Text, new Rectangle(area.X, area.Y, area.Width, ts.Height + 2), li);
                    area = new Rectangle(area.X, area.Y + ts.Height + 5, area.Width, Math.Max(area.Height - ts.Height - 5, 20));
                }
                else
                {
                    AddLabel(li.Text, new Rectangle(area.X, area.Y, ts.Width + 2, area.Height), li);
                    area = new Rectangle(area.X + ts.Width + 3, area.Y, Math.Max(area.Width - ts.Width - 3, 20), area.Height);
                }
            }
            li.Control.Bounds = area;
            if (li.Control.Parent != this) Controls.Add(li.Control);
        }

        Label AddLabel(string text, Rectangle r, BaseLayoutItem owner)
        {
            var l = new Label { Text = text, Bounds = r, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Tag = owner };
            owner.Changed = () => l.Text = owner.Text;
            labels.Add(l);
            Controls.Add(l);
            return l;
        }
    }
}
