// Stand-in for Telerik UI for WinForms: RadForm, its behaviour and title bar, RadMessageBox, RadColorDialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    public interface IComponentTreeHandler
    {
        RootRadElement RootElement { get; }
    }

    public static class RadMessageBox
    {
        public static string ThemeName { get; private set; }
        public static void SetThemeName(string themeName) { ThemeName = themeName; }

        public static DialogResult Show(string text) => Show(null, text, "", MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1, RightToLeft.No);
        public static DialogResult Show(string text, string caption) => Show(null, text, caption, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1, RightToLeft.No);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(null, text, caption, buttons, RadMessageIcon.None, MessageBoxDefaultButton.Button1, RightToLeft.No);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) => Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, RightToLeft.No);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) => Show(null, text, caption, buttons, icon, defaultButton, RightToLeft.No);
        public static DialogResult Show(IWin32Window parent, string text) => Show(parent, text, "", MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1, RightToLeft.No);
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons) => Show(parent, text, caption, buttons, RadMessageIcon.None, MessageBoxDefaultButton.Button1, RightToLeft.No);
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) => Show(parent, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, RightToLeft.No);
        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) => Show(parent, text, caption, buttons, icon, defaultButton, RightToLeft.No);

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton, RightToLeft rtl)
        {
            var p = Localization.LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider;
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                default: results = new[] { DialogResult.OK }; break;
            }
            using (var f = new Form { Text = caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12), RightToLeft = rtl })
            {
                var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
                Image img = icon == RadMessageIcon.Error ? SystemIcons.Error.ToBitmap() : icon == RadMessageIcon.Question ? SystemIcons.Question.ToBitmap()
                    : icon == RadMessageIcon.Exclamation ? SystemIcons.Warning.ToBitmap() : icon == RadMessageIcon.Info ? SystemIcons.Information.ToBitmap() : null;
                if (img != null) layout.Controls.Add(new PictureBox { Image = img, SizeMode = PictureBoxSizeMode.AutoSize }, 0, 0);
                layout.Controls.Add(new Label { Text = text ?? "", AutoSize = true, MaximumSize = new Size(500, 0), Margin = new Padding(8) }, 1, 0);
                var bar = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
                layout.Controls.Add(bar, 0, 1);
                layout.SetColumnSpan(bar, 2);
                int def = Math.Min((int)defaultButton / 256, results.Length - 1);
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    var b = new Button { Text = p.GetLocalizedString(results[i] + "Button"), DialogResult = results[i], Name = results[i].ToString() };
                    bar.Controls.Add(b);
                    if (i == def) f.AcceptButton = b;
                    if (results[i] == DialogResult.Cancel || results.Length == 1) f.CancelButton = b;
                }
                f.Controls.Add(layout);
                f.Shown += (s, e) => (f.AcceptButton as Control)?.Focus();
                var owner = (parent as Control)?.FindForm() ?? Form.ActiveForm;
                var r = owner != null && owner.Visible ? f.ShowDialog(owner) : f.ShowDialog();
                return r == DialogResult.None ? results[results.Length - 1] : r;
            }
        }
    }

    public class RadColorDialog : Component
    {
        public Color SelectedColor { get; set; } = Color.Black;
        public DialogResult ShowDialog() => ShowDialog(null);
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var d = new ColorDialog { Color = SelectedColor, FullOpen = true })
            {
                var r = owner != null ? d.ShowDialog(owner) : d.ShowDialog();
                if (r == DialogResult.OK) SelectedColor = d.Color;
                return r;
            }
        }
    }
}

namespace Telerik.WinControls.UI
{
    public delegate void TitleBarSystemEventHandler(object sender, EventArgs args);

    public class RadImageButtonElement : RadButtonElement { }

    public class RadTitleBarElement : LightVisualElement
    {
        public RadTitleBarElement()
        {
            var system = new StackLayoutElement();
            Children.Add(FillPrimitive);
            Children.Add(new LightVisualElement());
            Children.Add(system);
            system.Children.Add(MinimizeButton);
            system.Children.Add(MaximizeButton);
            system.Children.Add(CloseButton);
            MinimizeButton.Text = "_"; MaximizeButton.Text = "□"; CloseButton.Text = "X";
            MinimizeButton.Name = "Minimize"; MaximizeButton.Name = "Maximize"; CloseButton.Name = "Close";
            CloseButton.Click += (s, e) => Close?.Invoke(this, e);
            MinimizeButton.Click += (s, e) => Minimize?.Invoke(this, e);
            MaximizeButton.Click += (s, e) => MaximizeRestore?.Invoke(this, e);
        }
        public RadImageButtonElement CloseButton { get; } = new RadImageButtonElement();
        public RadImageButtonElement MinimizeButton { get; } = new RadImageButtonElement();
        public RadImageButtonElement MaximizeButton { get; } = new RadImageButtonElement();
        public event TitleBarSystemEventHandler Close, Minimize, MaximizeRestore;
    }

    public class RadFormTitleBarElement : RadTitleBarElement { }

    public class RadFormElement : LightVisualElement
    {
        public static readonly RadProperty IsFormActiveProperty = new RadProperty("IsFormActive");
        public RadTitleBarElement TitleBar { get; } = new RadFormTitleBarElement();
        public BorderPrimitive Border => BorderPrimitive;
    }

    public abstract class FormControlBehavior
    {
        protected FormControlBehavior(IComponentTreeHandler treeHandler, bool shouldCreateChildren) { TreeHandler = treeHandler; }
        public IComponentTreeHandler TreeHandler { get; }
    }

    public class RadFormBehavior : FormControlBehavior
    {
        public RadFormBehavior(IComponentTreeHandler treeHandler, bool shouldCreateChildren) : base(treeHandler, shouldCreateChildren) { }
    }

    public class RadForm : Form, ISupportInitialize, IComponentTreeHandler
    {
        public RadForm() { ElementTree = new RadElementTree(this, RootElement); RootElement.Children.Add(FormElement); FormBehavior = InitializeFormBehavior(); }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadElementTree ElementTree { get; }
        public RadFormElement FormElement { get; } = new RadFormElement();
        public string ThemeName { get; set; }
        public bool AllowResize { get; set; } = true;
        public bool AllowTheming { get; set; } = true;
        public FormControlBehavior FormBehavior { get; }
        protected virtual FormControlBehavior InitializeFormBehavior() => new RadFormBehavior(this, true);
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
