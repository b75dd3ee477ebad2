/*
 * Drives the notes page end to end against the database. Each test opens the page in a shown form
 * as the admin user, acts through its controls and named event handlers, and checks both the grid
 * and the NotasUsuario rows. The first test creates a formatted note, reloads it, edits it and
 * deletes it with confirmation. The second checks the refusals: a blank title, an empty body, a
 * delete answered No and a group header chosen as the current row. Titles and contents carry a
 * random suffix, so every SQL lookup matches only rows made by this run.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using Zaltelin.Models;
using Zaltelin.Pages;
using static Zaltelin.Tests.Ui;

namespace Zaltelin.Tests
{
    // Notas: the user's rich-text notes, saved as RTF, read back, edited and deleted.
    public class NotasTests
    {
        /// <summary>
        /// Six hex characters of a new GUID, shared by both tests, keep titles and contents unique
        /// across runs, so lookups by title or by LIKE see only this run's notes.
        /// </summary>
        static readonly string sfx = Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// Shorthand for Ui.Campo, which reaches a control or field by its field name.
        /// </summary>
        static T C<T>(object o, string n) => Ui.Campo<T>(o, n);

        static usrNotas Abrir()
        {
            // Configuration.IdUsuario is static. It is set before the page is built, so the notes
            // loaded, inserted and looked up afterwards all belong to the admin row.
            Configuration.IdUsuario = Convert.ToInt32(Sql("SELECT IdUsuario FROM Usuarios WHERE Usuario = 'admin'"));
            // The page is docked in a form that is shown before PrepararControl runs, the same
            // order both tests rely on.
            var page = new usrNotas { Dock = DockStyle.Fill };
            var f = new Form { Size = new Size(1100, 800) };
            f.Controls.Add(page);
            f.Show();
            page.PrepararControl();
            return page;
        }

        /// <summary>
        /// Returns the first grid row whose Titulo equals the title exactly, or null. The delete
        /// checks depend on that null.
        /// </summary>
        static GridViewRowInfo Fila(usrNotas p, string titulo) =>
            C<RadGridView>(p, "RadGridView1").Rows.FirstOrDefault(r => (string)r.Cells["Titulo"].Value == titulo);

        /// <summary>
        /// Collects the control's text and every descendant's text depth-first, joined by spaces,
        /// so a message can be searched with Contains whichever child label holds it.
        /// </summary>
        static string Textos(Control c) => string.Join(" ", new[] { c.Text }.Concat(c.Controls.Cast<Control>().Select(Textos)));

        // Runs the action and returns the texts of the message it shows, answered with boton.
        static string Aviso(Action accion, string boton = "OK")
        {
            // t stays null if no window appears. The answer is registered before the action runs,
            // because the action itself opens the window.
            string t = null;
            Ui.Answer(boton, f => t = Textos(f));
            accion();
            return t;
        }

        static void Linea(RadRichTextEditor ed, int n) => ed.Select(ed.GetFirstCharIndexFromLine(n), ed.Lines[n].Length);

        [Fact]
        public void NotaSeGuardaConFormatoSeLeeSeEditaYSeElimina() => Ui.Run(() =>
        {
            var p = Abrir();
            var ed = C<RadRichTextEditor>(p, "radRichTextEditor1");
            var split = C<SplitContainer>(p, "splitContainer1");
            // The apostrophe and the ñ must survive the parameterised insert and the exact string
            // comparison in Fila.
            string titulo = "Nota d'Ana ñ " + sfx;

            Ui.Evento(p, "mnuNuevaNota_Click");
            // A new note enables the editor panel and locks the list panel.
            Assert.True(split.Panel2.Enabled && !split.Panel1.Enabled);
            C<RadTextBox>(p, "txtTitulo").Text = titulo;
            ed.Text = "Hola negrita\ncentro\n• uno\n";
            // Characters 5 to 11 are "negrita", the run expected later as \b negrita\b0.
            ed.Select(5, 7);
            C<CommandBarToggleButton>(p, "toggleButtonBold").PerformClick();
            Linea(ed, 1);
            C<CommandBarToggleButton>(p, "toggleButtonAlignCenter").PerformClick();
            Linea(ed, 2);
            C<CommandBarToggleButton>(p, "toggleButtonNumberedList").PerformClick();
            // Moving the caret to the end makes the hyperlink land after the list line.
            ed.Select(ed.TextLength, 0);
            string dialogo = null;
            // The callback records the dialog's caption and fills its address box before the
            // dialog is answered with Aceptar.
            Ui.Answer("Aceptar", f => { dialogo = f.Text; f.Controls["txtDireccion"].Text = "http://ejemplo.com"; });
            C<CommandBarButton>(p, "buttonInsertHyperlink").PerformClick();
            Assert.Equal("Insertar hipervínculo", dialogo);
            // Accepting saves the note and swaps the panels back.
            C<RadButton>(p, "bntAceptar").PerformClick();

            Assert.True(split.Panel1.Enabled && !split.Panel2.Enabled);
            // The new note's id is found by title and owner, so the later edit can be checked on
            // the same row.
            int id = Convert.ToInt32(Sql("SELECT IdNota FROM NotasUsuario WHERE Titulo = @p0 AND IdUsuario = @p1", titulo, Configuration.IdUsuario));
            var rtf = (string)Sql("SELECT Contenido FROM NotasUsuario WHERE IdNota = @p0", id);
            Assert.StartsWith(@"{\rtf", rtf);
            Assert.Contains(@"\b negrita\b0", rtf);
            Assert.Contains(@"\qc", rtf);

            // The note sits in the group of today's date, and selecting it shows it again with its formatting.
            var fila = Fila(p, titulo);
            var grupos = C<List<GridViewGroupRowInfo>>(C<RadGridView>(p, "RadGridView1"), "Groups");
            // The group header is "Fecha: " followed by today's date as dd/MM/yyyy, and the group
            // must hold this very row.
            Assert.Contains(grupos, g => g.HeaderText == "Fecha: " + DateTime.Today.ToString("dd/MM/yyyy") && g.ChildRows.Contains(fila));
            // Starting a new note clears the editor, so the text checked after reselecting really
            // comes from the saved RTF.
            Ui.Evento(p, "mnuNuevaNota_Click");
            Assert.Equal("", ed.Text);
            // Clearing the current row first makes the next assignment a real change, even if the
            // row was already current.
            C<RadGridView>(p, "RadGridView1").CurrentRow = null;
            C<RadGridView>(p, "RadGridView1").CurrentRow = fila;
            Assert.Equal(titulo, C<RadTextBox>(p, "txtTitulo").Text);
            // The bullet line comes back numbered as "1. uno", and the link sits on a line of its
            // own.
            Assert.Equal("Hola negrita\ncentro\n1. uno\nhttp://ejemplo.com", ed.Text);
            ed.Select(5, 7);
            Assert.True(ed.SelectionFont.Bold);
            ed.Select(0, 4);
            Assert.False(ed.SelectionFont.Bold);
            Linea(ed, 1);
            Assert.Equal(HorizontalAlignment.Center, ed.SelectionAlignment);
            Linea(ed, 3);
            // Colours are compared through ToArgb because Color equality also compares whether a
            // colour is named, and a colour read back from RTF is not a named one.
            Assert.True(ed.SelectionFont.Underline && ed.SelectionColor.ToArgb() == Color.Blue.ToArgb());

            // Edit: same row, new title and italic text.
            Ui.Evento(p, "mnuEditarNota_Click");
            C<RadTextBox>(p, "txtTitulo").Text = titulo + " editada";
            ed.Select(0, 4);
            C<CommandBarToggleButton>(p, "toggleButtonItalic").PerformClick();
            C<RadButton>(p, "bntAceptar").PerformClick();
            Assert.Equal(titulo + " editada", Sql("SELECT Titulo FROM NotasUsuario WHERE IdNota = @p0", id));
            Assert.Contains(@"\i Hola\i0", (string)Sql("SELECT Contenido FROM NotasUsuario WHERE IdNota = @p0", id));
            Assert.NotNull(Sql("SELECT FechaEdicion FROM NotasUsuario WHERE IdNota = @p0", id) as DateTime?);
            // No row keeps the old title, so the edit updated the note rather than adding a second
            // one.
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM NotasUsuario WHERE Titulo = @p0", titulo)));

            // Delete, confirmed.
            C<RadGridView>(p, "RadGridView1").CurrentRow = Fila(p, titulo + " editada");
            // The confirmation is answered Yes, and its texts are returned for the check below.
            var aviso = Aviso(() => Ui.Evento(p, "mnuEliminarNota_Click"), "Yes");
            Assert.Contains("¿Estás seguro de que querés eliminar esta nota?", aviso);
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM NotasUsuario WHERE IdNota = @p0", id)));
            // The grid is refreshed after the delete, so the row is gone from it too.
            Assert.Null(Fila(p, titulo + " editada"));
        });

        [Fact]
        public void NotaSinTituloOVaciaYBorradoNoConfirmadoSeRechazan() => Ui.Run(() =>
        {
            var p = Abrir();
            var ed = C<RadRichTextEditor>(p, "radRichTextEditor1");
            var titulo = C<RadTextBox>(p, "txtTitulo");

            Ui.Evento(p, "mnuNuevaNota_Click");
            // A title of spaces counts as empty.
            titulo.Text = "   ";
            ed.Text = "texto " + sfx;
            Assert.Contains("El título no puede estar vacío.", Aviso(() => C<RadButton>(p, "bntAceptar").PerformClick()));
            titulo.Text = "Vacía " + sfx;
            ed.Text = "";
            Assert.Contains("La nota no puede estar vacía.", Aviso(() => C<RadButton>(p, "bntAceptar").PerformClick()));
            // After both refusals the editor panel stays enabled, so the user can correct the
            // note.
            Assert.True(C<SplitContainer>(p, "splitContainer1").Panel2.Enabled);
            // Neither refused attempt wrote a row, whether matched by title or by the suffix
            // inside the content.
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM NotasUsuario WHERE Titulo = @p0 OR Contenido LIKE @p1", titulo.Text, "%" + sfx + "%")));

            // A note answered No stays; a date header is not a note.
            Sql("INSERT INTO NotasUsuario (IdUsuario, Titulo, Contenido, FechaCreacion) VALUES (@p0, @p1, @p2, GETDATE())", Configuration.IdUsuario, "Queda " + sfx, @"{\rtf1 queda}");
            // The two dates are chosen so that the later one has the smaller day. Sorting the
            // header texts in descending order would therefore put the later date after the
            // earlier one.
            foreach (var dia in new[] { new DateTime(2026, 1, 15), new DateTime(2026, 3, 2) })
                Sql("INSERT INTO NotasUsuario (IdUsuario, Titulo, Contenido, FechaCreacion) VALUES (@p0, @p1, @p2, @p3)", Configuration.IdUsuario, "Vieja " + sfx, @"{\rtf1 vieja}", dia);
            // Cancelling reloads the grid, which picks up the rows inserted directly above.
            Ui.Evento(p, "bntCancelar_Click");
            var grid = C<RadGridView>(p, "RadGridView1");
            // Date groups run newest first by the date itself, not by its dd/mm/yyyy text.
            var fechas = C<List<GridViewGroupRowInfo>>(grid, "Groups").Select(g => g.HeaderText).ToList();
            // InRange from 0 to the older group's index means the newer group is present and comes
            // first.
            Assert.InRange(fechas.IndexOf("Fecha: 02/03/2026"), 0, fechas.IndexOf("Fecha: 15/01/2026"));
            grid.CurrentRow = Fila(p, "Queda " + sfx);
            Aviso(() => Ui.Evento(p, "mnuEliminarNota_Click"), "No");
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM NotasUsuario WHERE Titulo = @p0", "Queda " + sfx)));
            // A group header row is made current in place of a note.
            grid.CurrentRow = C<List<GridViewGroupRowInfo>>(grid, "Groups")[0];
            // The delete is refused with a message, and the note kept by the No answer is still
            // there.
            Assert.Contains("Por favor, seleccioná una nota válida para eliminar.", Aviso(() => Ui.Evento(p, "mnuEliminarNota_Click")));
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM NotasUsuario WHERE Titulo = @p0", "Queda " + sfx)));
        });
    }
}
