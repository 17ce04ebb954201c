// Stand-in for DevExpress built on Windows Forms, and a plain stand-in for the report engine: an
// XtraReport renders as text lines (report header labels, page header labels, one line per data row from
// the detail band's labels, report footer labels) shown in a read-only multiline TextBox.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraReports.UI
{
    public class XRBindingCollection : List<(string Property, string Member)>
    {
        /// <summary>
        /// The dataSource argument is dropped. Every binding reads from the row the report passes
        /// in, and that row comes from the report's own DataSource; in DevExpress, a binding given
        /// its own data source reads from that source.
        /// </summary>
        public void Add(string propertyName, object dataSource, string dataMember) => Add((propertyName, dataMember));
    }

    public class XRControl : Component
    {
        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public Font Font { get; set; }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();

        /// <summary>The text for one data row: the bound field's value, else Text.</summary>
        internal string TextFor(DataRowView row)
        {
            // Only a binding for the Text property has any effect in this stub; DevExpress applies
            // bindings to other properties as well.
            var m = DataBindings.FirstOrDefault(x => x.Property == "Text").Member;
            if (row == null || string.IsNullOrEmpty(m)) return Text;
            var cols = row.Row.Table.Columns;
            string field = cols.Contains(m) ? m : m.Substring(m.LastIndexOf('.') + 1);
            return cols.Contains(field) ? Convert.ToString(row[field]) : Text;
        }
    }

    public class XRLabel : XRControl { }

    public class XRControlCollection : List<XRControl>
    {
        public void AddRange(XRControl[] controls) => base.AddRange(controls);
    }

    public class Band : Component
    {
        public string Name { get; set; }
        public float HeightF { get; set; }
        public XRControlCollection Controls { get; } = new XRControlCollection();
        internal string[] Line(DataRowView row, bool eachOwnLine)
        {
            var texts = Controls.OrderBy(c => c.LocationFloat.Y).ThenBy(c => c.LocationFloat.X).Select(c => c.TextFor(row)).ToArray();
            return eachOwnLine ? texts : texts.Length == 0 ? texts : new[] { string.Join(" | ", texts) };
        }
    }

    public class DetailBand : Band { }
    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }

    public class XtraReport : Component, ISupportInitialize
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string Name { get; set; }
        public List<Band> Bands { get; } = new List<Band>();
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The rendered report as lines (what the preview shows).</summary>
        public string[] RenderLines()
        {
            var ds = DataSource;
            var table = ds is DataTable t ? t : ds is DataView v ? v.Table
                : ds is DataSet set ? (!string.IsNullOrEmpty(DataMember) && set.Tables.Contains(DataMember) ? set.Tables[DataMember] : set.Tables.Count > 0 ? set.Tables[0] : null) : null;
            var rows = ds is DataView dv ? dv.Cast<DataRowView>() : table?.DefaultView.Cast<DataRowView>() ?? Enumerable.Empty<DataRowView>();
            var first = rows.FirstOrDefault();
            var lines = new List<string>();
            foreach (var b in Bands.OfType<ReportHeaderBand>()) lines.AddRange(b.Line(first, true));
            foreach (var b in Bands.OfType<PageHeaderBand>()) lines.AddRange(b.Line(first, false));
            foreach (var r in rows) foreach (var b in Bands.OfType<DetailBand>()) lines.AddRange(b.Line(r, false));
            return lines.ToArray();
        }

        /// <summary>A window named "ReportPreview" holding a read-only TextBox named "txtPreview".</summary>
        public Form CreatePreviewForm()
        {
            var f = new Form { Name = "ReportPreview", Text = "Print Preview", Size = new Size(800, 600), StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false };
            var box = new TextBox
            {
                Name = "txtPreview", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill,
                BackColor = SystemColors.Window, Font = new Font(FontFamily.GenericMonospace, 10f), Text = string.Join(Environment.NewLine, RenderLines())
            };
            f.Controls.Add(box);
            f.Shown += (s, e) => box.Select(0, 0);
            return f;
        }

        public void ShowPreviewDialog() { using (var f = CreatePreviewForm()) f.ShowDialog(); }
    }
}
