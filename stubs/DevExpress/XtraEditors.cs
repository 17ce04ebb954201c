// Stand-in for DevExpress built on Windows Forms: the editors (DevExpress.XtraEditors*), each a plain
// Windows Forms control with the DevExpress member names the program uses.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        LabelAutoSizeMode mode;
        public LabelControl() { AutoSize = true; Appearance = AppearanceObject.For(this); }
        public AppearanceObject Appearance { get; }
        /// <summary>
        /// Vertical gives plain AutoSize here, so the label grows in width, whereas DevExpress
        /// keeps the width and wraps the text, growing the height.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get => mode; set { mode = value; AutoSize = value != LabelAutoSizeMode.None; } }
        /// <summary>
        /// StyleController is only stored by every editor here; DevExpress applies the controller's
        /// look to the control.
        /// </summary>
        public object StyleController { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance = AppearanceObject.For(this); TextImageRelation = TextImageRelation.ImageBeforeText; }
        public AppearanceObject Appearance { get; }
        public object StyleController { get; set; }
        /// <summary>Raises Click while the button is enabled, shown or not.</summary>
        public new void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit p)
        {
            Properties = p;
            p.Changed = () => { base.ReadOnly = p.ReadOnly; PasswordChar = p.PasswordChar; };
            TextChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }
        public RepositoryItemTextEdit Properties { get; }
        public new bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        /// <summary>
        /// Reading EditValue returns the text as a string, and null comes back as empty text,
        /// whereas DevExpress TextEdit returns the object that was assigned.
        /// </summary>
        public object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
        public event EventHandler EditValueChanged;
        public object StyleController { get; set; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit()) { Multiline = true; AcceptsReturn = true; ScrollBars = ScrollBars.Vertical; }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties.Items.Changed = () => { Items.Clear(); foreach (var o in Properties.Items) Items.Add(o); };
            Properties.Changed = () =>
            {
                DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                // ReadOnly disables the control here, as it also does in LookUpEdit, DateEdit and
                // CheckEdit, whereas DevExpress keeps a read-only editor enabled and only blocks
                // changes.
                Enabled = !Properties.ReadOnly;
            };
            SelectedIndexChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }
        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        /// <summary>Setting Text selects the item with that text, when there is one.</summary>
        public override string Text
        {
            get => base.Text;
            set { int i = FindStringExact(value ?? ""); if (i >= 0) SelectedIndex = i; else if (DropDownStyle == ComboBoxStyle.DropDownList) SelectedIndex = -1; else base.Text = value; }
        }
        public object EditValue { get => SelectedItem ?? (Text == "" ? null : Text); set => Text = value?.ToString(); }
        public event EventHandler EditValueChanged;
        public object StyleController { get; set; }
    }

    /// <summary>A drop-down (ComboBox inside) listing Properties.DataSource rows by DisplayMember;
    /// EditValue is the chosen row's ValueMember value.</summary>
    public class LookUpEdit : Control
    {
        readonly ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        DataView rows;
        object value;
        bool sync;

        public LookUpEdit()
        {
            Properties.Changed = Rebind;
            box.SelectedIndexChanged += (s, e) => { if (!sync && box.SelectedIndex >= 0) EditValue = RowValue(rows[box.SelectedIndex]); };
            Controls.Add(box);
        }
        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { var r = Find(value); return r != null ? RowValue(r) : value; }
            set
            {
                var old = EditValue;
                this.value = value;
                ShowChoice();
                if (!Equals(old, EditValue)) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The DisplayMember text of the chosen row ("" when none).</summary>
        public override string Text
        {
            get { var r = Find(value); return r == null ? "" : Display(r); }
            set { if (rows != null) foreach (DataRowView r in rows) if (Display(r) == value) { EditValue = RowValue(r); return; } }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            => base.SetBoundsCore(x, y, width, box.Height, specified);

        bool Has(string col) => rows != null && !string.IsNullOrEmpty(col) && rows.Table.Columns.Contains(col);
        object RowValue(DataRowView r) => Has(Properties.ValueMember) ? r[Properties.ValueMember] : Has(Properties.DisplayMember) ? r[Properties.DisplayMember] : r;
        string Display(DataRowView r) => Convert.ToString(Has(Properties.DisplayMember) ? r[Properties.DisplayMember] : r.Row.Table.Columns.Count > 0 ? r[0] : "");

        DataRowView Find(object v)
        {
            if (v == null || rows == null) return null;
            string s = Convert.ToString(v);
            foreach (DataRowView r in rows) if (Convert.ToString(RowValue(r)) == s) return r;
            return null;
        }

        void ShowChoice()
        {
            sync = true;
            try { var r = Find(value); box.SelectedIndex = -1; if (r != null) for (int i = 0; i < rows.Count; i++) if (rows[i] == r || rows[i].Row == r.Row) { box.SelectedIndex = i; break; } }
            finally { sync = false; }
        }

        void Rebind()
        {
            box.Enabled = !Properties.ReadOnly;
            var ds = Properties.DataSource;
            rows = ds is DataView dv ? dv : ds is DataTable dt ? new DataView(dt) : ds is DataSet set && set.Tables.Count > 0 ? new DataView(set.Tables[0]) : null;
            sync = true;
            try { box.Items.Clear(); if (rows != null) foreach (DataRowView r in rows) box.Items.Add(Display(r)); }
            finally { sync = false; }
            ShowChoice();
        }
    }

    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
            Properties.Changed = () => Enabled = !Properties.ReadOnly;
            ValueChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public DateTime DateTime { get => Value; set => Value = value; }
        public object EditValue
        {
            get => Value;
            // Null, or text that does not parse, leaves Value unchanged here, and EditValue never
            // returns null, whereas a DevExpress DateEdit accepts null and shows an empty box.
            set { if (value is DateTime d || (value != null && DateTime.TryParse(value.ToString(), out d))) Value = d; }
        }
        public event EventHandler EditValueChanged;
        public object StyleController { get; set; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties.Changed = () => { if (Properties.Caption != null) Text = Properties.Caption; Enabled = !Properties.ReadOnly; }; }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public object StyleController { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Plus, Minus, Redo, Undo, Combo, OK, Delete, DropDown, Search, Clear }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton { public EditorButton() { } public EditorButton(ButtonPredefines kind) { Kind = kind; } public ButtonPredefines Kind { get; set; } }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption) { Width = width; FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings; an owning editor is told of each change through Changed.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal Action Changed;
        protected void Notify() => Changed?.Invoke();
        public string Name { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Notify(); } }
        /// <summary>
        /// NullText is never shown here, whereas DevExpress shows it when EditValue is null.
        /// </summary>
        public string NullText { get; set; }
        /// <summary>
        /// This Appearance has no owning control, so its settings change nothing on screen, whereas
        /// DevExpress editors draw with it.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char pw;
        public char PasswordChar { get => pw; set { pw = value; Notify(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        /// <summary>
        /// Buttons are not drawn here, whereas DevExpress shows them inside the editor.
        /// </summary>
        public NotifyList<EditorButton> Buttons { get; } = new NotifyList<EditorButton>();
        public TextEditStyles TextEditStyle { get => style; set { style = value; Notify(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public NotifyList<object> Items { get; } = new NotifyList<object>();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource; string display, valueMember;
        public object DataSource { get => dataSource; set { dataSource = value; Notify(); } }
        public string DisplayMember { get => display; set { display = value; Notify(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; Notify(); } }
        /// <summary>
        /// Columns are ignored here, so the drop-down lists only DisplayMember text, whereas
        /// DevExpress shows these columns in its popup.
        /// </summary>
        public NotifyList<LookUpColumnInfo> Columns { get; } = new NotifyList<LookUpColumnInfo>();
        public bool PopupSizeable { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public bool UseReadOnlyAppearance { get; set; } = true;
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set { caption = value; Notify(); } }
    }
}
