// Stand-in for Telerik UI for WinForms: buttons, labels, text and masked boxes, check and radio buttons, date picker, panels, page view, split container.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    [Flags] public enum RadAutoSizeMode { Auto = 0, FitToAvailableSize = 1, WrapAroundChildren = 2, Vertical = 4, Horizontal = 8 }
    public enum MaskType { None, Standard, Numeric, DateTime, IP, Email, Regex, TimeSpan, FreeFormatDateTime }
    public enum PageViewItemSizeMode { Individual, EqualWidth, EqualHeight, EqualSize }
    public enum SplitPanelSizeMode { Auto, Absolute, Relative, Percentage, Fill }
    public enum TitlePosition { Top, Bottom, Left, Right }

    public class RadButton : Button, ISupportInitialize, IComponentTreeHandler
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public RadButtonElement ButtonElement { get; } = new RadButtonElement();
        /// <summary>
        /// DisplayStyle is only stored in this stub; Telerik uses it to choose between showing the
        /// image, the text or both.
        /// </summary>
        public DisplayStyle DisplayStyle { get; set; }
        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
    }

    public class RadLabel : Label, ISupportInitialize, IComponentTreeHandler
    {
        public RadLabel() { AutoSize = true; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        /// <summary>
        /// Only stored here; the label does not use it to place an image relative to its text as
        /// Telerik does.
        /// </summary>
        public TextImageRelation TextImageRelation { get; set; }

        // Text that starts with "<html>" is Telerik's markup: drawn as plain text, <br> as a new line.
        internal static string SinMarcas(string t) => t == null || !t.StartsWith("<html>", StringComparison.OrdinalIgnoreCase) ? t
            : System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(t, @"<br\s*/?>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase), "<[^>]*>", "");
        protected override void OnPaint(PaintEventArgs e)
        {
            if (SinMarcas(Text) == Text) { base.OnPaint(e); return; }
            int a = (int)TextAlign;
            TextRenderer.DrawText(e.Graphics, SinMarcas(Text), Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak
                | ((a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : (a & 0x444) != 0 ? TextFormatFlags.Right : 0)
                | ((a & 0x70) != 0 ? TextFormatFlags.VerticalCenter : (a & 0x700) != 0 ? TextFormatFlags.Bottom : 0));
        }
    }

    public class RadTextBoxControlTextBoxElement : LightVisualElement
    {
        public bool ShouldDrawFocusRectangle { get; set; }
        public string NullText { get; set; }
    }
    public class RadTextBoxElement : LightVisualElement { public string NullText { get; set; } public bool ShowBorder { get; set; } = true; }
    public class TemplatedMaskedEditBoxElement : LightVisualElement { public ContentAlignment Alignment { get; set; } }
    public class RadMaskedEditBoxElement : RadTextBoxElement { }

    public class RadTextBox : TextBox, ISupportInitialize, IComponentTreeHandler
    {
        public RadTextBox() { RootElement.Children.Add(TextBoxElement); }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public RadTextBoxElement TextBoxElement { get; } = new RadTextBoxElement();
        /// <summary>
        /// NullText is only stored, here and on the elements; an empty box shows no hint text,
        /// while Telerik draws it as a watermark.
        /// </summary>
        public string NullText { get; set; }
        public HorizontalAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
    }

    // Numeric masks show Value formatted with Mask in Culture and read it back when the box is left.
    public class RadMaskedEditBox : TextBox, ISupportInitialize, IComponentTreeHandler
    {
        public RadMaskedEditBox()
        {
            RootElement.Children.Add(MaskedEditBoxElement);
            MaskedEditBoxElement.Children.Add(new LightVisualElement());
            MaskedEditBoxElement.Children.Add(new TemplatedMaskedEditBoxElement());
        }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public RadMaskedEditBoxElement MaskedEditBoxElement { get; } = new RadMaskedEditBoxElement();
        /// <summary>
        /// Only Numeric changes behaviour here. Standard, DateTime and the other mask types neither
        /// restrict typing nor format the text as Telerik's masked box does, and Value returns Text
        /// as entered.
        /// </summary>
        public MaskType MaskType { get; set; }
        public string Mask { get; set; } = "";
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public string NullText { get; set; }
        object value;
        public object Value
        {
            get { if (MaskType != MaskType.Numeric) return Text; Parse(); return value; }
            set
            {
                if (MaskType == MaskType.Numeric)
                {
                    this.value = value == null || value is DBNull ? 0m : Convert.ToDecimal(value, Culture);
                    Text = ((decimal)this.value).ToString(string.IsNullOrEmpty(Mask) ? "G" : Mask, Culture);
                }
                else Text = value?.ToString() ?? "";
            }
        }
        void Parse()
        {
            var nf = Culture.NumberFormat;
            var t = Text.Replace(nf.CurrencySymbol, "").Replace(nf.PercentSymbol, "").Trim();
            if (decimal.TryParse(t, NumberStyles.Number, Culture, out var d)) value = Mask.StartsWith("p", StringComparison.OrdinalIgnoreCase) ? d / 100 : d;
            else value ??= 0m;
        }
        protected override void OnLeave(EventArgs e)
        {
            if (MaskType == MaskType.Numeric) { Parse(); Value = value; }
            base.OnLeave(e);
        }
    }

    public class RadCheckBoxElement : RadButtonElement { public bool EnableHighlight { get; set; } }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);
    public class StateChangedEventArgs : EventArgs
    {
        public ToggleState ToggleState { get; }
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
    }

    public class RadCheckBox : CheckBox, ISupportInitialize, IComponentTreeHandler
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public RadCheckBoxElement ButtonElement { get; } = new RadCheckBoxElement();
        public ToggleState ToggleState { get => (ToggleState)(int)CheckState; set => CheckState = (CheckState)(int)value; }
        public bool IsChecked { get => Checked; set => Checked = value; }
        public event StateChangedEventHandler ToggleStateChanged;
        protected override void OnCheckStateChanged(EventArgs e) { base.OnCheckStateChanged(e); ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState)); }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize, IComponentTreeHandler
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public RadCheckBoxElement ButtonElement { get; } = new RadCheckBoxElement();
        public CheckState CheckState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value != CheckState.Unchecked; }
        public ToggleState ToggleState { get => Checked ? ToggleState.On : ToggleState.Off; set => Checked = value == ToggleState.On; }
        public bool IsChecked { get => Checked; set => Checked = value; }
        public event EventHandler CheckStateChanged;
        public event StateChangedEventHandler ToggleStateChanged;
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckStateChanged?.Invoke(this, e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
    }

    public class RadDateTimePicker : DateTimePicker, ISupportInitialize, IComponentTreeHandler
    {
        public override string Text { get => base.Text; set { if (DateTime.TryParse(value, out var d)) Value = d; } }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public string NullText { get; set; }
        /// <summary>
        /// Culture is only stored in this stub; Telerik's picker uses it for the date format and
        /// month names it shows.
        /// </summary>
        public CultureInfo Culture { get; set; }
    }

    public class RadPanel : Panel, ISupportInitialize, IComponentTreeHandler
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public LightVisualElement PanelElement { get; } = new LightVisualElement();
        public ContentAlignment TextAlignment { get; set; }
    }

    public class RadScrollablePanel : Panel, ISupportInitialize, IComponentTreeHandler
    {
        public RadScrollablePanel() { PanelContainer = new Panel { Dock = DockStyle.Fill, AutoScroll = true }; Controls.Add(PanelContainer); }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public Panel PanelContainer { get; }
        public LightVisualElement PanelElement { get; } = new LightVisualElement();
    }

    public class RadPageViewStripElement : LightVisualElement
    {
        public bool EnableKineticScrolling { get; set; }
        public PageViewItemSizeMode ItemSizeMode { get; set; }
    }

    public class RadPageViewPage : TabPage
    {
        /// <summary>
        /// ItemSize and Image are only stored; the tab is not resized and shows no image, unlike
        /// Telerik's page view strip.
        /// </summary>
        public SizeF ItemSize { get; set; }
        public Image Image { get; set; }
    }

    public class RadPageView : TabControl, ISupportInitialize, IComponentTreeHandler
    {
        public RadPageView() { RootElement.Children.Add(ViewElement); }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public RadPageViewStripElement ViewElement { get; } = new RadPageViewStripElement();
        /// <summary>
        /// ItemSizeMode, here and on ViewElement, is only stored; the tabs keep the TabControl's
        /// own sizing.
        /// </summary>
        public PageViewItemSizeMode ItemSizeMode { get; set; }
        public RadPageViewPage SelectedPage { get => SelectedTab as RadPageViewPage; set => SelectedTab = value; }
        public RadPageViewPage[] Pages => TabPages.OfType<RadPageViewPage>().ToArray();
        public event EventHandler SelectedPageChanged;
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); SelectedPageChanged?.Invoke(this, e); }
    }

    public class SplitPanelSizeInfo
    {
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public SplitPanelSizeMode SizeMode { get; set; }
        public Size SplitterCorrection { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size AbsoluteSize { get; set; }
    }

    public class SplitPanel : Panel, ISupportInitialize, IComponentTreeHandler
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { }
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        /// <summary>
        /// A collapsed panel is only left out of RadSplitContainer's layout. It is not hidden, so
        /// it stays visible at its last bounds, whereas Telerik hides a collapsed panel.
        /// </summary>
        public bool Collapsed { get; set; }
    }

    // Lays its SplitPanels side by side (or stacked): Absolute ones keep their size, the rest share what is left.
    public class RadSplitContainer : Panel, ISupportInitialize, IComponentTreeHandler
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }
        public AutoScaleMode AutoScaleMode { get; set; }
        public bool ShowText { get; set; }
        public int SplitterWidth { get; set; } = 4;
        public Orientation Orientation { get; set; } = Orientation.Vertical;
        public SplitPanel[] SplitPanels => Controls.OfType<SplitPanel>().Where(p => !p.Collapsed).ToArray();
        /// <summary>
        /// The layout leaves a SplitterWidth gap between panels but draws no splitter the user can
        /// drag, unlike Telerik. Relative and Percentage panels are sized like Auto ones, and
        /// SizeInfo MinSize and MaxSize are not used; only the control's MaximumSize is. Example:
        /// width 400, SplitterWidth 4, three panels, one of them Absolute at 100 wide: total 392,
        /// rest 292, and the other two get 146 each.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var panels = SplitPanels;
            if (panels.Length == 0) return;
            bool horiz = Orientation == Orientation.Vertical;
            int total = (horiz ? ClientSize.Width : ClientSize.Height) - SplitterWidth * (panels.Length - 1);
            Func<SplitPanel, int> fixedSize = p => Math.Min(horiz ? p.Width : p.Height, (horiz ? p.MaximumSize.Width : p.MaximumSize.Height) is int m && m > 0 ? m : int.MaxValue);
            var fixedOnes = panels.Where(p => p.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute).ToList();
            int rest = total - fixedOnes.Sum(fixedSize);
            int autos = panels.Length - fixedOnes.Count, pos = 0;
            foreach (var p in panels)
            {
                int s = fixedOnes.Contains(p) ? fixedSize(p) : Math.Max(autos > 0 ? rest / autos : 0, 0);
                p.Bounds = horiz ? new Rectangle(pos, 0, s, ClientSize.Height) : new Rectangle(0, pos, ClientSize.Width, s);
                pos += s + SplitterWidth;
            }
        }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); PerformLayout(); }
    }
}
