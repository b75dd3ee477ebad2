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
        /// <summary>
        /// ThemeName is only stored in this stub: every Show overload builds a plain Windows Forms
        /// dialog with system icons and buttons, while Telerik draws the message box as a themed
        /// RadForm.
        /// </summary>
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
            // The box is an ordinary fixed dialog sized to the text wrapped within 500 pixels,
            // with one 80-pixel button per result; Telerik's own message box layout and styling
            // are not reproduced.
            using (var f = new Form { Text = caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, RightToLeft = rtl })
            {
                Image img = icon == RadMessageIcon.Error ? SystemIcons.Error.ToBitmap() : icon == RadMessageIcon.Question ? SystemIcons.Question.ToBitmap()
                    : icon == RadMessageIcon.Exclamation ? SystemIcons.Warning.ToBitmap() : icon == RadMessageIcon.Info ? SystemIcons.Information.ToBitmap() : null;
                int left = 12;
                if (img != null) { f.Controls.Add(new PictureBox { Image = img, SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(12, 12) }); left = 56; }
                // Text starting with <html> is Telerik's markup: shown here as plain text, <br> as a new line.
                text = RadLabel.SinMarcas(text);
                var label = new Label { Text = text ?? "", Location = new Point(left, 14), UseMnemonic = false };
                f.Controls.Add(label);
                // Wrapped within 500 pixels; under Mono a label's preferred size is one line high.
                var size = label.Size = TextRenderer.MeasureText(label.Text, label.Font, new Size(500, 0), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                int top = Math.Max(size.Height + 14, img != null ? 44 : 0) + 16, width = Math.Max(left + size.Width + 16, results.Length * 88 + 16);
                int def = Math.Min((int)defaultButton / 256, results.Length - 1);
                for (int i = 0; i < results.Length; i++)
                {
                    var b = new Button { Text = p.GetLocalizedString(results[i] + "Button"), DialogResult = results[i], Name = results[i].ToString(), Size = new Size(80, 28), Location = new Point(width - (results.Length - i) * 88, top) };
                    f.Controls.Add(b);
                    if (i == def) f.AcceptButton = b;
                    if (results[i] == DialogResult.Cancel || results.Length == 1) f.CancelButton = b;
                }
                f.ClientSize = new Size(width, top + 40);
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
            // Shows the standard Windows color dialog rather than Telerik's own color picker. Only
            // SelectedColor goes in, and it is read back only on OK.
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
            // No RadForm in this stub subscribes to these events, so clicking these buttons does
            // not close, minimize or maximize the window the way Telerik's form title bar does.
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
        /// <summary>
        /// AllowResize and AllowTheming are only stored here. In Telerik, AllowResize decides
        /// whether the user can resize the form by its border.
        /// </summary>
        public bool AllowResize { get; set; } = true;
        public bool AllowTheming { get; set; } = true;
        public FormControlBehavior FormBehavior { get; }
        protected virtual FormControlBehavior InitializeFormBehavior() => new RadFormBehavior(this, true);
        public RadElement GetChildAt(int i) => RootElement.GetChildAt(i);
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        // A built-in title bar shrunk to a line leaves the window to the form's own title bar: no native caption.
        protected override void OnLoad(EventArgs e) { if (FormElement.TitleBar.MaxSize.Height == 1) FormBorderStyle = FormBorderStyle.None; base.OnLoad(e); }
    }
}
