// Stand-in for Telerik UI for WinForms: drop-down list, checked list, autocomplete (token) box, menus.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
    public class PositionChangedEventArgs : EventArgs
    {
        public int Position { get; }
        public PositionChangedEventArgs(int position) { Position = position; }
    }
}

namespace Telerik.WinControls.UI
{
    public class RadListDataItem : RadItem
    {
        internal RadDropDownList Owner;
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public RadListDataItem(string text, object value) { Text = text; Value = value; }
        public object Value { get; set; }
        public object DataBoundItem { get; internal set; }
        public bool Selected { get => Owner != null && Owner.SelectedItem == this; set { if (Owner != null && value) Owner.SelectedItem = this; } }
        /// <summary>
        /// The image is only stored; the plain ComboBox underneath draws text alone, unlike
        /// Telerik's drop-down list, which shows an item's image beside its text.
        /// </summary>
        public Image Image { get; set; }
        public override string ToString() => Text;
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        readonly RadDropDownList owner;
        internal RadListDataItemCollection(RadDropDownList owner) { this.owner = owner; }
        public void Add(string text) => Add(new RadListDataItem(text));
        public void AddRange(IEnumerable<RadListDataItem> items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, RadListDataItem item) { base.InsertItem(index, item); item.Owner = owner; owner.BaseItems.Insert(index, item); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.BaseItems.RemoveAt(index); }
        protected override void SetItem(int index, RadListDataItem item) { base.SetItem(index, item); item.Owner = owner; owner.BaseItems[index] = item; }
        protected override void ClearItems() { foreach (var i in this) i.Owner = null; base.ClearItems(); owner.BaseItems.Clear(); }
    }

    public class RadDropDownListElement : LightVisualElement { }

    // A ComboBox whose entries are RadListDataItems, filled by hand or from DataSource with DisplayMember/ValueMember.
    public class RadDropDownList : ComboBox, ISupportInitialize, IComponentTreeHandler
    {
        public RadDropDownList() { Items = new RadListDataItemCollection(this); RootElement.Children.Add(DropDownListElement); }
        public RootRadElement RootElement { get; } = new RootRadElement();
        /// <summary>
        /// ThemeName is only stored and never applied, here and in the other controls of this stub,
        /// unlike Telerik, where setting it restyles the control with the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public RadDropDownListElement DropDownListElement { get; } = new RadDropDownListElement();
        internal ObjectCollection BaseItems => base.Items;
        public new RadListDataItemCollection Items { get; }
        public bool ShowBorder { get; set; } = true;
        public string NullText { get; set; }
        public new RadDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
            set => base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
        object dataSource; string displayMember = "", valueMember = "";
        public new object DataSource { get => dataSource; set { dataSource = value; Bind(); } }
        public new string DisplayMember { get => displayMember; set { displayMember = value ?? ""; if (dataSource != null) Bind(); } }
        public new string ValueMember { get => valueMember; set { valueMember = value ?? ""; if (dataSource != null) Bind(); } }
        static object Field(object o, string name)
        {
            if (string.IsNullOrEmpty(name)) return o;
            return TypeDescriptor.GetProperties(o).Find(name, true)?.GetValue(o);
        }
        void Bind()
        {
            Items.Clear();
            IEnumerable list = dataSource is IListSource ls ? ls.GetList() : dataSource as IEnumerable;
            if (list == null) return;
            foreach (var o in list)
                Items.Add(new RadListDataItem(Convert.ToString(Field(o, displayMember)), Field(o, valueMember)) { DataBoundItem = o });
            if (Items.Count > 0) SelectedIndex = 0;
        }
        public new int SelectedIndex { get => base.SelectedIndex; set { if (value < Items.Count) base.SelectedIndex = value; } }
        public new RadListDataItem SelectedItem { get => SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : null; set => SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        public new object SelectedValue
        {
            get => SelectedItem?.Value;
            set
            {
                for (int i = 0; i < Items.Count; i++)
                    if (Equals(Items[i].Value, value) || (value != null && Convert.ToString(Items[i].Value) == Convert.ToString(value))) { SelectedIndex = i; return; }
                SelectedIndex = -1;
            }
        }
        public new event PositionChangedEventHandler SelectedIndexChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
        }
    }

    public class ListViewDataItem : RadItem
    {
        internal RadCheckedListBox Owner;
        public ListViewDataItem() { }
        public ListViewDataItem(string text) { Text = text; }
        public object Value { get; set; }
        internal ToggleState checkState;
        public ToggleState CheckState
        {
            get => checkState;
            set { checkState = value; int i = Owner?.Items.IndexOf(this) ?? -1; if (i >= 0) Owner.SetItemCheckState(i, (CheckState)(int)value); }
        }
        public bool Checked { get => CheckState == ToggleState.On; set => CheckState = value ? ToggleState.On : ToggleState.Off; }
        public bool Selected { get; set; }
        public override string ToString() => Text;
    }

    public class ListViewDataItemCollection : Collection<ListViewDataItem>
    {
        readonly RadCheckedListBox owner;
        internal ListViewDataItemCollection(RadCheckedListBox owner) { this.owner = owner; }
        public ListViewDataItem Add(string text) { var i = new ListViewDataItem(text); Add(i); return i; }
        protected override void InsertItem(int index, ListViewDataItem item) { base.InsertItem(index, item); item.Owner = owner; owner.BaseItems.Insert(index, item); owner.SetItemCheckState(index, (CheckState)(int)item.CheckState); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.BaseItems.RemoveAt(index); }
        protected override void SetItem(int index, ListViewDataItem item) { base.SetItem(index, item); item.Owner = owner; owner.BaseItems[index] = item; }
        protected override void ClearItems() { foreach (var i in this) i.Owner = null; base.ClearItems(); owner.BaseItems.Clear(); }
    }

    public class RadCheckedListBox : CheckedListBox, ISupportInitialize, IComponentTreeHandler
    {
        public RadCheckedListBox() { Items = new ListViewDataItemCollection(this); CheckOnClick = true; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        internal ObjectCollection BaseItems => base.Items;
        public new ListViewDataItemCollection Items { get; }
        public new List<ListViewDataItem> CheckedItems => Items.Where(i => i.CheckState == ToggleState.On).ToList();
        public Size ItemSize { get; set; }
        public Size GroupItemSize { get; set; }
        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            if (e.Index >= 0 && e.Index < Items.Count) Items[e.Index].checkState = (ToggleState)(int)e.NewValue;
        }
    }

    public class RadTokenizedTextItem
    {
        public RadTokenizedTextItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; }
        public object Value { get; }
        public override string ToString() => Text;
    }

    public class RadTokenizedTextItemCollection : IEnumerable<RadTokenizedTextItem>
    {
        internal List<RadTokenizedTextItem> List = new List<RadTokenizedTextItem>();
        public int Count => List.Count;
        public RadTokenizedTextItem this[int i] => List[i];
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        internal void Raise(NotifyCollectionChangedEventArgs e) => CollectionChanged?.Invoke(this, e);
        public IEnumerator<RadTokenizedTextItem> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    public class RadListVisualItem : LightVisualElement { public RadListDataItem Data { get; internal set; } }
    public delegate void VisualListItemFormattingEventHandler(object sender, VisualItemFormattingEventArgs e);
    public class VisualItemFormattingEventArgs : EventArgs
    {
        public VisualItemFormattingEventArgs(RadListVisualItem item) { VisualItem = item; }
        public RadListVisualItem VisualItem { get; }
    }
    public class RadListElement : LightVisualElement
    {
        public int ItemHeight { get; set; } = 18;
        public event VisualListItemFormattingEventHandler VisualItemFormatting;
        internal void Format(RadListVisualItem item) => VisualItemFormatting?.Invoke(this, new VisualItemFormattingEventArgs(item));
    }

    public class TemplatedAutoCompleteBoxElement : LightVisualElement { }
    public class RadAutoCompleteBoxElement : LightVisualElement { }

    // A text box of ';'-ended tokens: each finished token is an item whose Value comes from the row of
    // AutoCompleteDataSource whose display member matches its text; typing offers matching rows.
    public class RadAutoCompleteBox : TextBox, ISupportInitialize, IComponentTreeHandler
    {
        public RadAutoCompleteBox()
        {
            RootElement.Children.Add(TextBoxElement);
            var templated = new TemplatedAutoCompleteBoxElement();
            TextBoxElement.Children.Add(templated);
            templated.Children.Add(new RadTextBoxControlTextBoxElement());
            list.Click += (s, e) => Pick();
        }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public RadAutoCompleteBoxElement TextBoxElement { get; } = new RadAutoCompleteBoxElement();
        public RadTokenizedTextItemCollection Items { get; } = new RadTokenizedTextItemCollection();
        public object AutoCompleteDataSource { get; set; }
        public string AutoCompleteDisplayMember { get; set; } = "";
        public string AutoCompleteValueMember { get; set; } = "";
        public new AutoCompleteMode AutoCompleteMode { get; set; }
        public bool AllowDuplicates { get; set; } = true;
        public char Delimiter { get; set; } = ';';
        public Size DropDownMaxSize { get; set; }
        public Size DropDownMinSize { get; set; }
        public RadListElement ListElement { get; } = new RadListElement();
        public RadGridView EditorControl { get; } = new RadGridView();
        public ElementFillMode ElementFillMode { get; set; }
        /// <summary>
        /// The flag is only stored; tokens here are plain text with no close button, unlike
        /// Telerik's autocomplete box, which can draw a button on each token that removes it.
        /// </summary>
        public bool ShowCloseButton { get; set; }
        public bool ShowItemToolTips { get; set; }
        public string NullText { get; set; }

        // The suggestions: a list laid over the box's form that never takes the focus, so typing goes on in the box;
        // a click outside it closes it.
        class Sugerencias : ListBox, IMessageFilter
        {
            public Sugerencias() { SetStyle(ControlStyles.Selectable, false); }
            protected override void OnVisibleChanged(EventArgs e) { Application.RemoveMessageFilter(this); if (Visible) Application.AddMessageFilter(this); base.OnVisibleChanged(e); }
            public bool PreFilterMessage(ref Message m)
            {
                if ((m.Msg == 0x201 || m.Msg == 0x204) && Visible && !RectangleToScreen(ClientRectangle).Contains(MousePosition)) Visible = false;
                return false;
            }
        }
        readonly ListBox list = new Sugerencias { IntegralHeight = false, Visible = false };

        IEnumerable<object> Rows()
        {
            IEnumerable src = AutoCompleteDataSource is IListSource ls ? ls.GetList() : AutoCompleteDataSource as IEnumerable;
            return src == null ? Enumerable.Empty<object>() : src.Cast<object>();
        }
        static object Field(object o, string name) => string.IsNullOrEmpty(name) ? o : TypeDescriptor.GetProperties(o).Find(name, true)?.GetValue(o);
        string Display(object o) => Convert.ToString(Field(o, AutoCompleteDisplayMember))?.Trim() ?? "";

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            var parts = Text.Split(Delimiter);
            var tokens = new List<RadTokenizedTextItem>();
            for (int i = 0; i < parts.Length - 1; i++)
            {
                var t = parts[i].Trim();
                if (t.Length == 0) continue;
                var row = Rows().FirstOrDefault(o => string.Equals(Display(o), t, StringComparison.OrdinalIgnoreCase));
                tokens.Add(new RadTokenizedTextItem(t, row == null ? null : Field(row, AutoCompleteValueMember)));
            }
            var old = Items.List;
            if (!old.Select(x => x.Text).SequenceEqual(tokens.Select(x => x.Text)))
            {
                Items.List = tokens;
                var added = tokens.Where(t => !old.Any(o => o.Text == t.Text)).ToList();
                var removed = old.Where(o => !tokens.Any(t => t.Text == o.Text)).ToList();
                Items.Raise(added.Count > 0 ? new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added)
                    : removed.Count > 0 ? new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removed)
                    : new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset, tokens));
            }
            if (Focused) Suggest(parts[parts.Length - 1].Trim());
        }

        void Suggest(string partial)
        {
            var matches = partial.Length == 0 ? new List<string>() : Rows().Select(Display)
                .Where(d => d.StartsWith(partial, StringComparison.OrdinalIgnoreCase) && (AllowDuplicates || !Items.Any(i => string.Equals(i.Text, d, StringComparison.OrdinalIgnoreCase))))
                .Distinct().ToList();
            var form = FindForm();
            if (matches.Count == 0 || form == null) { list.Visible = false; return; }
            list.Items.Clear();
            foreach (var m in matches) { var v = new RadListVisualItem { Text = m }; ListElement.Format(v); list.Items.Add(m); }
            int w = Math.Max(Width, DropDownMinSize.Width), h = Math.Min(Math.Max(list.ItemHeight * matches.Count + 4, DropDownMinSize.Height), DropDownMaxSize.Height > 0 ? DropDownMaxSize.Height : 200);
            list.Bounds = new Rectangle(form.PointToClient(PointToScreen(new Point(0, Height))), new Size(w, h));
            if (list.Parent != form) form.Controls.Add(list);
            list.BringToFront(); list.Visible = true;
        }

        void Pick()
        {
            if (list.SelectedItem == null) return;
            int cut = Text.LastIndexOf(Delimiter);
            string head = cut >= 0 ? Text.Substring(0, cut + 1) : "";
            list.Visible = false;
            Text = head + list.SelectedItem + Delimiter;
            SelectionStart = Text.Length;
            Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (list.Visible && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape))
            {
                if (e.KeyCode == Keys.Enter) Pick();
                else if (e.KeyCode == Keys.Escape) list.Visible = false;
                else list.SelectedIndex = Math.Max(0, Math.Min(list.Items.Count - 1, list.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1)));
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
        protected override bool IsInputKey(Keys keyData) => (keyData == Keys.Enter && list.Visible) || base.IsInputKey(keyData);
        protected override void OnLeave(EventArgs e) { list.Visible = false; base.OnLeave(e); }
    }

    public class RadMenuItem : RadButtonItem
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        public bool IsChecked { get; set; }
        public bool CheckOnClick { get; set; }
    }
    public class RadMenuSeparatorItem : RadItem { }
    public class RadItemOwnerCollection : RadItemCollection { }

    // A menu of RadMenuItems shown as a ContextMenuStrip.
    public class RadDropDownMenu : LightVisualElement
    {
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        internal static ToolStripItem[] Build(IEnumerable<RadItem> items) => items.Where(i => i.Visibility == ElementVisibility.Visible).Select(i =>
        {
            if (i is RadMenuSeparatorItem) return (ToolStripItem)new ToolStripSeparator();
            // Build copies neither IsChecked nor CheckOnClick, so menu items show no check mark
            // and a click never toggles IsChecked, unlike Telerik's RadMenuItem, which toggles
            // IsChecked on click when CheckOnClick is set and draws the check state.
            var t = new ToolStripMenuItem(i.Text) { Enabled = i.Enabled, Image = (i as LightVisualElement)?.Image };
            if (i is RadMenuItem m && m.Items.Count > 0) t.DropDownItems.AddRange(Build(m.Items));
            else t.Click += (s, e) => i.PerformClick();
            return t;
        }).ToArray();
        public void Show(Control control, Point location)
        {
            var strip = new ContextMenuStrip();
            strip.Items.AddRange(Build(Items));
            strip.Closed += (s, e) => control.BeginInvoke((Action)strip.Dispose);
            strip.Show(control, location);
        }
        public void Show(Point screenLocation) { var strip = new ContextMenuStrip(); strip.Items.AddRange(Build(Items)); strip.Show(screenLocation); }
    }

    public class RadContextMenu : Component
    {
        public RadContextMenu() { }
        public RadContextMenu(IContainer container) { container?.Add(this); }
        public RadDropDownMenu DropDown { get; } = new RadDropDownMenu();
        public RadItemOwnerCollection Items => DropDown.Items;
        public string ThemeName { get; set; }
        public void Show(Control control, Point location) => DropDown.Show(control, location);
        public void Show(Point screenLocation) => DropDown.Show(screenLocation);
    }
}
