// Stand-in for DevExpress built on Windows Forms: shared enums, appearance holders and helpers.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Holds look settings; Font/ForeColor/BackColor are passed to an owner control when it asks.</summary>
    public class AppearanceObject
    {
        Font font; Color fore, back;
        internal Action<AppearanceObject> Changed;
        public Font Font { get => font; set { font = value; Options.UseFont = true; Changed?.Invoke(this); } }
        public Color ForeColor { get => fore; set { fore = value; Options.UseForeColor = true; Changed?.Invoke(this); } }
        public Color BackColor { get => back; set { back = value; Options.UseBackColor = true; Changed?.Invoke(this); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        /// <summary>
        /// TextOptions are only stored: no control here reads HAlignment, VAlignment or WordWrap,
        /// whereas DevExpress aligns and wraps the text by them.
        /// </summary>
        public TextOptions TextOptions { get; } = new TextOptions();

        internal static AppearanceObject For(System.Windows.Forms.Control c)
        {
            var a = new AppearanceObject();
            a.Changed = x =>
            {
                if (x.font != null) c.Font = x.font;
                if (!x.fore.IsEmpty) c.ForeColor = x.fore;
                if (!x.back.IsEmpty) c.BackColor = x.back;
            };
            return a;
        }
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>A list that tells its owner when it changes (not a DevExpress type).</summary>
    public class NotifyList<T> : Collection<T>
    {
        internal Action Changed;
        public void AddRange(T[] items) { foreach (var i in items) Items.Add(i); Changed?.Invoke(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}
