// Stands in for Telerik UI for WinForms: RadRichTextEditor over a RichTextBox, its document, RTF provider and texts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinForms.Documents.Model;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Imitates Telerik's rich text editor on a WinForms RichTextBox. Reading Document packs the
    /// box's RTF (mended when Mono wrote it) into a new RadDocument. Assigning Document loads RTF,
    /// or plain text when the string does not start with the RTF header. The element, providers,
    /// localization provider and colour type carry only a few members.
    /// </summary>
    public class RadRichTextEditor : RichTextBox, ISupportInitialize
    {
        public RadRichTextEditor() { RichTextBoxElement = new RichTextBoxElement(this); }
        public RichTextBoxElement RichTextBoxElement { get; }
        public void BeginInit() { }
        public void EndInit() { }

        public RadDocument Document
        {
            get => new RadDocument { Rtf = ExportarRtf(), IsEmpty = TextLength == 0 };
            set { string r = value?.Rtf ?? ""; if (r.StartsWith(@"{\rtf")) Rtf = r; else Text = r; }
        }

        // Mono's RichTextBox writes no paragraph alignment, writes characters above 255 as \'XXXX and ends with a \par
        // that its reader turns into one more empty line: mended here so that the RTF reads back as it was.
        string ExportarRtf()
        {
            string rtf = Rtf;
            if (!rtf.Contains("Mono RichTextBox")) return rtf;
            var altos = Text.Where(c => c > 127).ToList();
            int k = 0, s = SelectionStart, l = SelectionLength;
            rtf = Regex.Replace(rtf, @"\\'([0-9A-F]+)", m =>
            {
                char c = k < altos.Count ? altos[k++] : ' ';
                string h = ((int)c).ToString("X"), v = m.Groups[1].Value;
                return c > 255 && v.StartsWith(h) ? @"\u" + (short)c + "?" + v.Substring(h.Length) : m.Value;
            });
            rtf = Regex.Replace(rtf, @"\\par\s*}\s*$", "}");
            var al = Parrafos(0, TextLength).Select(p => { Select(p, 0); return SelectionAlignment; }).ToList();
            Select(s, l);
            if (al.All(a => a == HorizontalAlignment.Left)) return rtf;
            string Q(int i) => @"\pard" + (i >= al.Count ? "" : al[i] == HorizontalAlignment.Center ? @"\qc" : al[i] == HorizontalAlignment.Right ? @"\qr" : "") + " ";
            int n = 0, d = rtf.IndexOf(@"\pard");
            rtf = d < 0 ? rtf : rtf.Substring(0, d) + Q(0) + rtf.Substring(d + 5);
            return Regex.Replace(rtf, @"(?<=(?:^|[^\\])(?:\\\\)*)\\par\b", m => m.Value + Q(++n));
        }

        internal List<int> Parrafos(int desde, int hasta)
        {
            string t = Text;
            var r = new List<int> { desde == 0 ? 0 : t.LastIndexOf('\n', Math.Min(desde, t.Length) - 1) + 1 };
            for (int i = r[0]; i < Math.Min(hasta, t.Length) - 1; i++) if (t[i] == '\n') r.Add(i + 1);
            return r;
        }
    }

    public class RichTextBoxElement
    {
        readonly RadRichTextEditor editor;
        internal RichTextBoxElement(RadRichTextEditor e) { editor = e; }
        public RadRichTextEditor ActiveEditor => editor;
        public Padding Padding { get => editor.Padding; set => editor.Padding = value; }
        public ContextMenuStrip ContextMenu { get => editor.ContextMenuStrip; set => editor.ContextMenuStrip = value; }
    }
}

namespace Telerik.WinForms.Documents.Model
{
    public class RadDocument { internal string Rtf; public bool IsEmpty { get; internal set; } = true; }
}

namespace Telerik.WinForms.Documents.FormatProviders.Rtf
{
    public class RtfFormatProvider
    {
        public RadDocument Import(string input) => new RadDocument { Rtf = input, IsEmpty = string.IsNullOrEmpty(input) };
        public string Export(RadDocument document) => string.IsNullOrEmpty(document.Rtf) ? @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\pard\par}" : document.Rtf;
    }
}

namespace Telerik.WinForms.Documents.FormatProviders.Pdf
{
    /// <summary>
    /// Has no members in this stub, whereas Telerik's PDF format provider exports documents to PDF.
    /// </summary>
    public class PdfFormatProvider { }
}

namespace Telerik.WinForms.Documents.Layout
{
    public enum RadTextAlignment { Left, Center, Right, Justified }
}

namespace Telerik.WinForms.RichTextEditor
{
    public class RichTextBoxLocalizationProvider
    {
        public static RichTextBoxLocalizationProvider CurrentProvider { get; set; } = new RichTextBoxLocalizationProvider();
        public virtual string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "Documents_InsertHyperlinkDialog_Header": return "Insert Hyperlink";
                case "Documents_InsertHyperlinkDialog_Address": return "Address:";
                case "Ok": return "OK";
                case "Cancel": return "Cancel";
                default: return id;
            }
        }
    }
}

namespace Telerik.WinControls.RichTextEditor.UI
{
    public struct Color
    {
        internal System.Drawing.Color Valor;
        public static explicit operator Color(System.Drawing.Color c) => new Color { Valor = c };
    }
}
