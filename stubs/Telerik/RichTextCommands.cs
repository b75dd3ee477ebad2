// Stands in for Telerik UI for WinForms: the rich-text editor's commands, acting on the RichTextBox selection.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinForms.Documents.Layout;
using Telerik.WinForms.RichTextEditor;
using UIColor = Telerik.WinControls.RichTextEditor.UI.Color;

namespace Telerik.WinForms.Documents.RichTextBoxCommands
{
    public abstract class RichTextBoxCommandBase
    {
        readonly Action<object> accion;
        protected RichTextBoxCommandBase(Action<object> accion) { this.accion = accion; }
        public void Execute(object parameter = null) => accion(parameter);

        protected static void Estilo(RadRichTextEditor e, FontStyle s)
        {
            Font f = e.SelectionFont ?? e.Font;
            e.SelectionFont = new Font(f, f.Style ^ s);
        }

        // Applies cambio(text, index) = (chars to remove, text to insert) at the start of each selected paragraph.
        protected static void Parrafos(RadRichTextEditor e, Func<string, int, Tuple<int, string>> cambio)
        {
            int ini = e.SelectionStart, fin = ini + e.SelectionLength, delta = 0;
            var ps = e.Parrafos(ini, fin);
            string t = e.Text;
            var cs = ps.Select((p, i) => { int f = t.IndexOf('\n', p); return cambio(t.Substring(p, (f < 0 ? t.Length : f) - p), i); }).ToList();
            for (int i = ps.Count - 1; i >= 0; i--)
            {
                e.Select(ps[i], cs[i].Item1);
                e.SelectedText = cs[i].Item2;
                delta += cs[i].Item2.Length - cs[i].Item1;
            }
            e.Select(ps[0], Math.Max(0, fin + delta - ps[0]));
        }

        /// <summary>
        /// Bullets and numbers are literal "• " and "N. " text at the start of each paragraph, not
        /// list formatting as in Telerik. Numbering counts the selected paragraphs from 1, so a
        /// selection starting mid-list restarts at "1. ".
        /// </summary>
        protected static void Lista(RadRichTextEditor e, string patron, Func<int, string> marca)
        {
            var t = e.Text;
            bool todos = e.Parrafos(e.SelectionStart, e.SelectionStart + e.SelectionLength)
                .All(p => Regex.IsMatch(t.Substring(p), @"^\t*" + patron));
            // A paragraph's earlier mark (bullet or number) gives way to the new one; its indent stays.
            Parrafos(e, (l, i) => { var m = Regex.Match(l, @"^(\t*)(• |\d+\. )?"); return Tuple.Create(m.Length, m.Groups[1].Value + (todos ? "" : marca(i))); });
        }
    }

    public class ToggleBoldCommand : RichTextBoxCommandBase { public ToggleBoldCommand(RadRichTextEditor e) : base(p => Estilo(e, FontStyle.Bold)) { } }
    public class ToggleItalicCommand : RichTextBoxCommandBase { public ToggleItalicCommand(RadRichTextEditor e) : base(p => Estilo(e, FontStyle.Italic)) { } }
    public class ToggleUnderlineCommand : RichTextBoxCommandBase { public ToggleUnderlineCommand(RadRichTextEditor e) : base(p => Estilo(e, FontStyle.Underline)) { } }
    public class ToggleStrikethroughCommand : RichTextBoxCommandBase { public ToggleStrikethroughCommand(RadRichTextEditor e) : base(p => Estilo(e, FontStyle.Strikeout)) { } }

    // RichTextBox has no justified alignment; Justified keeps the text flush left.
    public class ChangeTextAlignmentCommand : RichTextBoxCommandBase
    {
        public ChangeTextAlignmentCommand(RadRichTextEditor e) : base(p => e.SelectionAlignment =
            (RadTextAlignment)p == RadTextAlignment.Center ? HorizontalAlignment.Center :
            (RadTextAlignment)p == RadTextAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left) { }
    }

    public class ToggleBulletsCommand : RichTextBoxCommandBase { public ToggleBulletsCommand(RadRichTextEditor e) : base(p => Lista(e, "• ", i => "• ")) { } }
    public class ToggleNumberedCommand : RichTextBoxCommandBase { public ToggleNumberedCommand(RadRichTextEditor e) : base(p => Lista(e, @"\d+\. ", i => (i + 1) + ". ")) { } }
    /// <summary>
    /// Indenting inserts a tab character at each paragraph start instead of changing a paragraph
    /// indent as Telerik does. Decrement removes one leading tab and leaves a paragraph without one
    /// unchanged.
    /// </summary>
    public class IncrementParagraphLeftIndentCommand : RichTextBoxCommandBase { public IncrementParagraphLeftIndentCommand(RadRichTextEditor e) : base(p => Parrafos(e, (l, i) => Tuple.Create(0, "\t"))) { } }
    public class DecrementParagraphLeftIndentCommand : RichTextBoxCommandBase { public DecrementParagraphLeftIndentCommand(RadRichTextEditor e) : base(p => Parrafos(e, (l, i) => Tuple.Create(l.StartsWith("\t") ? 1 : 0, ""))) { } }
    public class ChangeFontForeColorCommand : RichTextBoxCommandBase { public ChangeFontForeColorCommand(RadRichTextEditor e) : base(p => e.SelectionColor = ((UIColor)p).Valor) { } }
    public class ChangeFontHighlightColorCommand : RichTextBoxCommandBase { public ChangeFontHighlightColorCommand(RadRichTextEditor e) : base(p => e.SelectionBackColor = ((UIColor)p).Valor) { } }

    public class ClearFormattingCommand : RichTextBoxCommandBase
    {
        public ClearFormattingCommand(RadRichTextEditor e) : base(p => { e.SelectionFont = e.Font; e.SelectionColor = e.ForeColor; e.SelectionBackColor = e.BackColor; }) { }
    }

    // The picture goes in as an RTF \pict with its PNG bytes.
    public class InsertPictureCommand : RichTextBoxCommandBase
    {
        public InsertPictureCommand(RadRichTextEditor e) : base(p =>
        {
            using (var d = new OpenFileDialog { Filter = "Imágenes|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                if (d.ShowDialog(e.FindForm()) != DialogResult.OK) return;
                using (var img = Image.FromFile(d.FileName))
                using (var ms = new MemoryStream())
                {
                    img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    e.SelectedRtf = $@"{{\rtf1{{\pict\pngblip\picw{img.Width}\pich{img.Height}\picwgoal{img.Width * 15}\pichgoal{img.Height * 15} {BitConverter.ToString(ms.ToArray()).Replace("-", "")}}}}}";
                }
            }
        }) { }
    }

    // Asks for the address and inserts it as a link (underlined, blue) after the selection.
    public class ShowInsertHyperlinkDialogCommand : RichTextBoxCommandBase
    {
        /// <summary>
        /// The result is only blue underlined text with no hyperlink behind it, unlike Telerik,
        /// which inserts a real hyperlink.
        /// </summary>
        public ShowInsertHyperlinkDialogCommand(RadRichTextEditor e) : base(p =>
        {
            var L = RichTextBoxLocalizationProvider.CurrentProvider;
            using (var f = new Form { Text = L.GetLocalizedString("Documents_InsertHyperlinkDialog_Header"), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 90), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var txt = new TextBox { Name = "txtDireccion", Location = new Point(10, 28), Width = 340, Text = "http://" };
                var ok = new Button { Text = L.GetLocalizedString("Ok"), DialogResult = DialogResult.OK, Location = new Point(194, 58) };
                var no = new Button { Text = L.GetLocalizedString("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(275, 58) };
                f.Controls.AddRange(new Control[] { new Label { Text = L.GetLocalizedString("Documents_InsertHyperlinkDialog_Address"), Location = new Point(10, 8), AutoSize = true }, txt, ok, no });
                f.AcceptButton = ok; f.CancelButton = no;
                if (f.ShowDialog(e.FindForm()) != DialogResult.OK || txt.Text.Trim() == "") return;
                e.Select(e.SelectionStart + e.SelectionLength, 0);
                int ini = e.SelectionStart;
                e.SelectedText = txt.Text.Trim();
                e.Select(ini, txt.Text.Trim().Length);
                e.SelectionColor = Color.Blue;
                e.SelectionFont = new Font(e.SelectionFont ?? e.Font, FontStyle.Underline);
            }
        }) { }
    }
}
