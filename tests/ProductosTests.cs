/*
 * UI tests for the product page: each test seeds its own rows through Sql and Nuevo, using names
 * that carry a random six-character suffix. It hosts usrProductos in a plain Form and raises the
 * page's handlers by name through Ui.Evento, then checks both the controls and the database. Every
 * modal message the page shows is answered by Aceptando. Aceptando appends each message's label
 * text to the shared static vistos list, so a test clears that list, or relies on Abrir having
 * cleared it, before asserting on the messages. Aceptando can also hand the one button-image
 * dialog an action opens to a callback that fills it in.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using Zaltelin.Models;
using Zaltelin.Pages;
using static Zaltelin.Tests.Ui;

namespace Zaltelin.Tests
{
    public class ProductosTests
    {
        /// <summary>
        /// Shared by every test in the class and only emptied by Abrir or an explicit Clear, so
        /// assertions read either the whole list after a Clear or just its Last entry.
        /// </summary>
        private static readonly List<string> vistos = new List<string>();

        /// <summary>
        /// Converts the query's returned value to int; serves both for COUNT(*) checks and for
        /// reading back a single id by name.
        /// </summary>
        private static int Contar(string sql, params object[] v) => Convert.ToInt32(Sql(sql, v));

        // Runs the action pressing OK on every message it shows (keeping their texts), and works the
        // one dialog it opens whose buttons carry only an image with `dialogo`.
        private static void Aceptando(Action accion, Action<Form> dialogo = null)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing
            // while a modal dialog runs its own loop inside accion, and that is what lets it close
            // the dialog.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The forms are copied with ToList first, because pressing OK closes a form and
                // changes OpenForms while the loop is still walking it.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    var b = Ui.Buscar(f, "OK");
                    // A modal form with an OK button counts as a message: its labels' texts,
                    // joined with spaces, are recorded before it is closed.
                    if (b != null) { vistos.Add(string.Join(" ", Textos(f))); b.PerformClick(); }
                    else if (f is RadForm && dialogo != null) { f.BeginInvoke(dialogo, f); dialogo = null; }
                }
            };
            t.Start();
            // Disposing in finally stops the timer even when the action throws, so no tick
            // outlives this call.
            try { accion(); } finally { t.Dispose(); }
        }

        /// <summary>
        /// Walks the controls depth first, parents before children, keeping only non-empty Label
        /// texts; a form with label "A" and a panel holding label "B" yields "A", "B".
        /// </summary>
        private static IEnumerable<string> Textos(Control c) =>
            new[] { c is Label ? c.Text : "" }.Concat(c.Controls.Cast<Control>().SelectMany(Textos)).Where(s => s != "");

        /// <summary>
        /// A blank bitmap of the given size, encoded as a PNG data URI, the same text form the
        /// photo columns hold.
        /// </summary>
        private static string Png(int ancho, int alto)
        {
            using (var b = new System.Drawing.Bitmap(ancho, alto))
            using (var m = new MemoryStream())
            {
                b.Save(m, System.Drawing.Imaging.ImageFormat.Png);
                return "data:image/png;base64," + Convert.ToBase64String(m.ToArray());
            }
        }

        private static T C<T>(object o, string campo) => Ui.Campo<T>(o, campo);

        private static usrProductos Abrir(Form f)
        {
            // The page runs as the Usuarios row named admin; the id is set before the control is
            // prepared.
            Configuration.IdUsuario = Convert.ToInt32(Sql("SELECT TOP 1 IdUsuario FROM Usuarios WHERE Usuario = 'admin'"));
            var u = new usrProductos { Dock = DockStyle.Fill };
            f.Controls.Add(u);
            f.Show();
            // The list's first product is shown, with no message.
            vistos.Clear();
            // Preparing the page inside Aceptando means any message it raised would be answered
            // rather than block the test; the assertion then requires that none appeared.
            Aceptando(u.PrepararControl);
            Assert.Empty(vistos);
            return u;
        }

        // Makes the product's row the grid's current one, as a click on it does.
        private static void Elegir(usrProductos u, int idProducto)
        {
            var g = C<RadGridView>(u, "gridDatos");
            // The first cell holds the product id; First throws if the product is not in the list.
            g.CurrentRow = g.Rows.First(r => Convert.ToInt32(r.Cells[0].Value) == idProducto);
        }

        /// <summary>
        /// Fills every field the save needs: fixed description and prices, with colours and sizes
        /// given as ";"-terminated token text such as "Rojo1a2b3c;".
        /// </summary>
        private static void Llenar(usrProductos u, string nombre, int categoria, string colores, string talles)
        {
            C<RadTextBox>(u, "txtProducto").Text = nombre;
            C<RadTextBox>(u, "txtDescripcion").Text = "Algodón peinado";
            C<RadDropDownList>(u, "cboCategorias").SelectedValue = categoria;
            C<RadMaskedEditBox>(u, "txtPrecio").Value = 1234.5m;
            C<RadMaskedEditBox>(u, "txtMayorista").Value = 900m;
            C<RadAutoCompleteBox>(u, "txtColores").Text = colores;
            C<RadAutoCompleteBox>(u, "txtTalles").Text = talles;
        }

        private static void Guardar(usrProductos u)
        {
            // The save button's field is named bntAceptar; its confirmation and result messages
            // are answered and recorded in vistos.
            Aceptando(() => C<RadButton>(u, "bntAceptar").PerformClick());
        }

        [Fact]
        public void NuevoYEditarGuardanElProductoConSusVariantes() => Ui.Run(() =>
        {
            // Six hex characters from a new GUID keep this run's names apart from rows left by
            // earlier runs, so the page's duplicate-name check does not trip.
            string s = Guid.NewGuid().ToString("N").Substring(0, 6);
            int cat = Nuevo("INSERT INTO Categorias (Categoria) VALUES (@p0)", "Remeras " + s);
            int rojo = Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Rojo" + s);
            int azul = Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Azul" + s);
            int talleS = Nuevo("INSERT INTO Talles (Talle) VALUES (@p0)", "S" + s);
            using (var f = new Form())
            {
                var u = Abrir(f);
                // Puts the page into new-product mode before the fields are filled.
                Ui.Evento(u, "mnuNuevo_Click");
                // A colour that is not in the list is dropped from the box.
                Llenar(u, "Remera " + s, cat, $"Rojo{s};Azul{s};Inexistente;", $"S{s};");
                Assert.Equal($"Rojo{s};Azul{s};", C<RadAutoCompleteBox>(u, "txtColores").Text);
                // Showing and clearing the page again and again leaves one handler on the box's tokens.
                var tokens = typeof(RadTokenizedTextItemCollection).GetField("CollectionChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Assert.Single(((Delegate)tokens.GetValue(C<RadAutoCompleteBox>(u, "txtColores").Items)).GetInvocationList());
                // A new size through its dialog: confirm, type it, accept and confirm again.
                Aceptando(() => Ui.Evento(u, "lnkMasTalle_LinkClicked", new LinkLabelLinkClickedEventArgs(null)), d =>
                {
                    C<RadTextBox>(d, "txtInput").Text = "XL" + s;
                    C<RadButton>(d, "bntAceptar").PerformClick();
                });
                int talleXL = Contar("SELECT IdTalle FROM Talles WHERE Talle = @p0", "XL" + s);
                // The new size is added to the box after the size typed by Llenar.
                Assert.Equal($"S{s};XL{s};", C<RadAutoCompleteBox>(u, "txtTalles").Text);
                // Salvar stays at the bottom of the edit panel, whatever the page's height.
                Assert.Equal(C<Control>(u, "panelEdicion").ClientSize.Height, C<Panel>(u, "panel2").Bottom);
                // With no product in the list (no current row) only the success message shows.
                C<RadGridView>(u, "gridDatos").CurrentRow = null;
                vistos.Clear();
                Guardar(u);
                // Exactly two messages, in this order: the confirmation and then the success text.
                Assert.Equal(new[] { "¿Confirma agregar un nuevo producto?", "El producto se actualizó exitosamente." }, vistos);

                int id = Contar("SELECT IdProducto FROM Productos WHERE Producto = @p0", "Remera " + s);
                Assert.Equal(1234.5m, Convert.ToDecimal(Sql("SELECT Precio FROM Productos WHERE IdProducto = @p0", id)));
                Assert.Equal(cat, Contar("SELECT IdCategoria FROM Productos WHERE IdProducto = @p0", id));
                // Two colours times two sizes (S and XL) give four variants, and each gets a
                // twelve-character CodigoVariante.
                Assert.Equal(4, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0", id));
                Assert.Equal(4, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0 AND LEN(CodigoVariante) = 12", id));
                Assert.Equal(1, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0 AND IdColor = @p1 AND IdTalle = @p2", id, azul, talleXL));
                // The red-S variant's id is kept so the later edit can be shown to update rather
                // than recreate the rows that survive.
                int rojoS = Contar("SELECT IdProductoVariante FROM ProductosVariantes WHERE IdProducto = @p0 AND IdColor = @p1 AND IdTalle = @p2", id, rojo, talleS);

                // Edit: the product comes back with its two stored photos; the second is cleared,
                // the first is stored again as a JPEG within 640×480; dropping blue deletes its
                // variants and the rest keep their ids.
                Sql("UPDATE Productos SET Foto1 = @p1, Foto2 = @p1 WHERE IdProducto = @p0", id, Png(1280, 720));
                Elegir(u, id);
                Ui.Evento(u, "mnuEditar_Click");
                Assert.Equal("Remera " + s, C<RadTextBox>(u, "txtProducto").Text);
                Assert.Equal($"S{s};XL{s};", C<RadAutoCompleteBox>(u, "txtTalles").Text);
                // The stored picture is loaded at its full width before the page saves it again.
                Assert.Equal(1280, C<PictureBox>(u, "picFoto2").Image.Width);
                Ui.Evento(u, "lnkLimpiarFoto2_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
                C<RadAutoCompleteBox>(u, "txtColores").Text = $"Rojo{s};";
                Guardar(u);
                string foto = Sql("SELECT Foto1 FROM Productos WHERE IdProducto = @p0", id).ToString();
                Assert.StartsWith("data:image/jpeg;base64,", foto);
                // Substring(23) drops the 23-character "data:image/jpeg;base64," prefix. The image
                // is scaled by the smaller of 640/1280 = 0.5 and 480/720 ≈ 0.67, so 1280×720
                // becomes 640×360 with its aspect ratio kept.
                using (var img = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(foto.Substring(23)))))
                    Assert.Equal(new System.Drawing.Size(640, 360), img.Size);
                // A cleared photo is stored as an empty string, not NULL.
                Assert.Equal("", Sql("SELECT Foto2 FROM Productos WHERE IdProducto = @p0", id));
                // With only red left, one colour times two sizes leaves two variants; the blue
                // ones are gone.
                Assert.Equal(2, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0", id));
                Assert.Equal(0, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0 AND IdColor = @p1", id, azul));
                Assert.Equal(rojoS, Contar("SELECT IdProductoVariante FROM ProductosVariantes WHERE IdProducto = @p0 AND IdColor = @p1 AND IdTalle = @p2", id, rojo, talleS));
            }
        });

        [Fact]
        public void GuardarRechazaFaltantesNombreRepetidoYDuplicados() => Ui.Run(() =>
        {
            string s = Guid.NewGuid().ToString("N").Substring(0, 6);
            int cat = Nuevo("INSERT INTO Categorias (Categoria) VALUES (@p0)", "Buzos " + s);
            Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Gris" + s);
            Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Verde" + s);
            Nuevo("INSERT INTO Talles (Talle) VALUES (@p0)", "U" + s);
            // Creates the existing product that the repeated-name case collides with.
            Ui.Producto("Buzo " + s);
            string colores = $"Gris{s};Verde{s};", talles = $"U{s};";
            using (var f = new Form())
            {
                var u = Abrir(f);
                Ui.Evento(u, "mnuNuevo_Click");
                // The colours as typed last: retyping them with one twice keeps both tokens.
                var casos = new[]
                {
                    ("", colores, "Todos los campos son obligatorios"),
                    (" Buzo " + s + " ", colores, "Ya existe un producto con ese nombre"),
                    ("Campera " + s, $"Gris{s};Gris{s};", "Existen talles y/o colores duplicados"),
                };
                foreach (var (nombre, cols, mensaje) in casos)
                {
                    // Each case refills the whole form first, so only the name or colours under
                    // test differ from a valid entry.
                    Llenar(u, nombre, cat, colores, talles);
                    C<RadAutoCompleteBox>(u, "txtColores").Text = cols;
                    Guardar(u);
                    // vistos.Last() is the message that ended this save; earlier entries from
                    // previous cases are ignored.
                    Assert.Contains(mensaje, vistos.Last());
                }
                // No colour: the colours cleared by their link (the sizes, all of them, by theirs).
                var links = new LinkLabelLinkClickedEventArgs(null);
                Ui.Evento(u, "lnkLimpiarColores_LinkClicked", links);
                Ui.Evento(u, "lnkAgregarTalles_LinkClicked", links);
                Assert.Equal("", C<RadAutoCompleteBox>(u, "txtColores").Text);
                // The text is prefixed with ";" so the check matches a whole token even when U is
                // the first one.
                Assert.Contains($";U{s};", ";" + C<RadAutoCompleteBox>(u, "txtTalles").Text);
                Guardar(u);
                Assert.Contains("Todos los campos son obligatorios", vistos.Last());
            }
            Assert.Equal(0, Contar("SELECT COUNT(*) FROM Productos WHERE Producto = @p0", "Campera " + s));
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM Productos WHERE Producto = @p0", "Buzo " + s));
        });

        // A product with one variant (its own colour and size); returns the product's id.
        private static int Producto(string nombre, string s, out int variante)
        {
            int p = Ui.Producto(nombre, 100, 80);
            int c = Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Negro" + s);
            int t = Nuevo("INSERT INTO Talles (Talle) VALUES (@p0)", "M" + s);
            variante = Contar("EXEC spSalvarProductoVariante @p0, @p1, @p2", p, c, t);
            return p;
        }

        [Fact]
        public void EliminarBorraElProductoSalvoConOperaciones() => Ui.Run(() =>
        {
            string s = Guid.NewGuid().ToString("N").Substring(0, 6);
            int libre = Producto("Gorra " + s, s, out int vLibre);
            int usado = Producto("Gorro " + s, s + "b", out int vUsado);
            // Recording a detail line against the second product's variant gives that product
            // stock operations, which the page must refuse to delete.
            int op = Nuevo("INSERT INTO OperacionesStock (IdTipoOperacion) VALUES (1)");
            Sql("INSERT INTO OperacionesStockDetalle (IdOperacionStock, IdProductoVariante, Cantidad) VALUES (@p0, @p1, 3)", op, vUsado);
            using (var f = new Form())
            {
                var u = Abrir(f);
                // Nothing selected: only VeoPk's message, nothing deleted, and Editar stays in the list.
                C<RadGridView>(u, "gridDatos").CurrentRow = null;
                Aceptando(() => Ui.Evento(u, "mnuEliminar_Click"));
                Aceptando(() => Ui.Evento(u, "mnuEditar_Click"));
                // Both the delete and the edit attempt without a current row end in the same
                // selection message and nothing else.
                Assert.Equal(2, vistos.Count);
                Assert.All(vistos, v => Assert.Contains("Debe seleccionar un item.", v));
                Assert.False(C<Control>(u, "panelEdicion").Enabled);
                // Choosing a product in the list shows it.
                Elegir(u, usado);
                Assert.Equal("Gorro " + s, C<RadTextBox>(u, "txtProducto").Text);
                Elegir(u, libre);
                Assert.Equal("Gorra " + s, C<RadTextBox>(u, "txtProducto").Text);
                Aceptando(() => Ui.Evento(u, "mnuEliminar_Click"));
                Assert.Contains("El producto se eliminó exitosamente.", vistos.Last());
                Assert.Equal(0, Contar("SELECT COUNT(*) FROM Productos WHERE IdProducto = @p0", libre));
                Assert.Equal(0, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0", libre));

                // Cleared so the next assertion sees the refusal as the only message.
                vistos.Clear();
                Elegir(u, usado);
                Aceptando(() => Ui.Evento(u, "mnuEliminar_Click"));
                Assert.Equal(new[] { "No se puede borrar el producto porque tiene operaciones registradas." }, vistos);
                // The refused delete leaves the used variant in place.
                Assert.Equal(1, Contar("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProductoVariante = @p0", vUsado));
            }
        });

        [Fact]
        public void ImprimirEscribeUnTrabajoZplPorCopia() => Ui.Run(() =>
        {
            string s = Guid.NewGuid().ToString("N").Substring(0, 6);
            // The backslash and caret in the name are ZPL control characters. The label expects
            // each one written as a backslash plus its hex code, under ^FH.
            int p = Producto("Remera \\Lisa^ " + s, s, out int v);
            int talleL = Nuevo("INSERT INTO Talles (Talle) VALUES (@p0)", "L" + s);
            int color = Contar("SELECT IdColor FROM ProductosVariantes WHERE IdProductoVariante = @p0", v);
            // A second variant with the same colour and size L, so the dialog has two sizes to
            // offer.
            Contar("EXEC spSalvarProductoVariante @p0, @p1, @p2", p, color, talleL);
            string codigo = Sql("SELECT CodigoVariante FROM ProductosVariantes WHERE IdProductoVariante = @p0", v).ToString();
            // The program runs from its own folder, where printer.txt names the label printer.
            string dir = Path.Combine(Path.GetTempPath(), "zetiquetas-" + s), cwd = Environment.CurrentDirectory;
            string antes = Environment.GetEnvironmentVariable("ZALTELIN_PRINTER_DIR");
            List<string> listados = null;
            Environment.SetEnvironmentVariable("ZALTELIN_PRINTER_DIR", dir);
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(usrProductos).Assembly.Location);
            try
            {
                using (var f = new Form())
                {
                    var u = Abrir(f);
                    Elegir(u, p);
                    // The dialog lists the colour and both sizes; size L is unchecked, two copies.
                    Aceptando(() => Ui.Evento(u, "mnuImprimir_Click"), d =>
                    {
                        var talles = C<RadCheckedListBox>(d, "chkTalles");
                        listados = talles.Items.Concat(C<RadCheckedListBox>(d, "chkColores").Items).Select(i => i.Text).ToList();
                        // Unchecking L leaves only the M variant, and index 1 of the copies list
                        // gives two copies. Aceptar prints, and Cancelar then closes the dialog.
                        talles.Items.First(i => i.Text == "L" + s).CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        C<RadDropDownList>(d, "cboCantidadEtiquetas").SelectedIndex = 1;
                        C<RadButton>(d, "bntAceptar").PerformClick();
                        C<RadButton>(d, "bntCancelar").PerformClick();
                    });
                    Assert.Empty(vistos);
                    // The dialog lists the sizes and colour of the whole product, including L,
                    // even though L is not printed.
                    Assert.Equal(new[] { "L" + s, "M" + s, "Negro" + s }, listados.OrderBy(t => t));
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Environment.SetEnvironmentVariable("ZALTELIN_PRINTER_DIR", antes);
            }
            var trabajos = Directory.GetFiles(dir).OrderBy(x => x).ToArray();
            // One .prn file per copy, numbered from 1.
            Assert.Equal(new[] { "Etiquetas-1.prn", "Etiquetas-2.prn" }, trabajos.Select(Path.GetFileName));
            string zpl = File.ReadAllText(trabajos[0], System.Text.Encoding.GetEncoding(1252));
            Assert.Equal(zpl, File.ReadAllText(trabajos[1], System.Text.Encoding.GetEncoding(1252)));
            // The folder is removed before the content checks, once both files have been read.
            Directory.Delete(dir, true);
            Assert.StartsWith("^XA", zpl);
            Assert.EndsWith("^XZ", zpl);
            // The product name is printed at origin 20,20 with its special characters hex-escaped.
            Assert.Contains("^FO20,20^A0N,30,30^FH\\^FDRemera \\5CLisa\\5E " + s + "^FS", zpl);
            Assert.Contains("^FDNegro" + s + "^FS", zpl);
            Assert.Contains("^FDM" + s + "^FS", zpl);
            // Code 39 without asterisks: the printer adds its own.
            Assert.Contains("^FO40,115^B3N,N,60,N,N,2^FD" + codigo + "^FS", zpl);
        });
    }
}
