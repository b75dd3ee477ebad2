using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using Zaltelin.Models;
using Zaltelin.Pages;

namespace Zaltelin.Tests
{
    // Notas: the user's rich-text notes, saved as RTF and read back.
    public class NotasTests
    {
        static readonly string sfx = Guid.NewGuid().ToString("N").Substring(0, 6);
        static T C<T>(object o, string n) => Ui.Campo<T>(o, n);

        static usrNotas Abrir()
        {
            Configuration.IdUsuario = Convert.ToInt32(new Reglas.SQL().GenericQuery(Configuration.strConn, "SELECT IdUsuario FROM Usuarios WHERE Usuario = 'admin'").Rows[0][0]);
            var page = new usrNotas { Dock = DockStyle.Fill };
            var f = new Form { Size = new Size(1100, 800) };
            f.Controls.Add(page);
            f.Show();
            page.PrepararControl();
            return page;
        }

        static void Arbol(Control c, string ind) { Console.WriteLine(ind + c.GetType().Name + " '" + c.Text + "' " + c.Name); foreach (Control h in c.Controls) Arbol(h, ind + "  "); }
        [Fact]
        public void Explora() => Ui.Run(() =>
        {
            var p = Abrir();
            var ed = C<RadRichTextEditor>(p, "radRichTextEditor1");
            Ui.Evento(p, "mnuNuevaNota_Click");
            ed.Text = "uno\ndos\ntres";
            ed.Select(0, 7);
            Ui.Evento(p, "toggleButtonBulletList_Click");
            Console.WriteLine(ed.Text);
            ed.SelectAll();
            Ui.Evento(p, "toggleButtonBulletList_Click");
            Ui.Evento(p, "toggleButtonNumberedList_Click");
            Ui.Evento(p, "buttonIndent_Click");
            Console.WriteLine(ed.Text.Replace("\t", "<T>"));
            ed.Select(ed.TextLength, 0);
            Ui.Answer("Aceptar", f => { Console.WriteLine("dlg " + f.Text); f.Controls["txtDireccion"].Text = "http://ejemplo.com"; });
            Ui.Evento(p, "buttonInsertHyperlink_Click");
            ed.Select(2, 0);
            Ui.Answer("Open", f => { Arbol(f, ""); });
            Ui.Evento(p, "buttonInsertImage_Click");
            Console.WriteLine(ed.Text.Replace("\t", "<T>"));
            var rtf = new Telerik.WinForms.Documents.FormatProviders.Rtf.RtfFormatProvider().Export(ed.Document);
            Console.WriteLine(rtf);
        });
    }
}
