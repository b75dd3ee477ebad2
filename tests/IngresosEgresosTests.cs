/*
 * Drives the stock entry and exit page usrIngresosEgresos as a user would, then checks the
 * inventory tables through SQL. Correr logs in as the admin row of Usuarios by copying its id and
 * CompraMinima into Configuration. It also starts a timer that answers each new modal window with
 * the next button queued by Responder, records every window's texts in vistos and keeps a PDF
 * viewer's document in pdf. Abrir chooses entry or exit, deposit or point of sale and the
 * location, and Leer scans a barcode by typing it. The answers must be queued before the click
 * that opens the dialogs, and Correr asserts that all of them were used.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using Zaltelin.Formularios;
using Zaltelin.Models;
using Zaltelin.Pages;
using Zaltelin.Services;
using static Zaltelin.Tests.Ui;

namespace Zaltelin.Tests
{
    public class IngresosEgresosTests
    {
        /// <summary>
        /// Added to the clock ticks so that two variants made in the same tick still get different
        /// codes.
        /// </summary>
        private static int n;
        /// <summary>
        /// One entry per modal window in the order it appeared; an entry that starts with "!"
        /// belongs to a window that had no queued button.
        /// </summary>
        private static readonly List<string> vistos = new List<string>();
        /// <summary>
        /// Reset to null at the start of each Correr, so a test reads only the document shown in
        /// its own run.
        /// </summary>
        private static string pdf;
        /// <summary>
        /// Folder for the xdg-open script and for the "abierto" file that the script writes.
        /// </summary>
        private static readonly string dir = Path.Combine(Path.GetTempPath(), "zvisor-ie");

        /// <summary>
        /// ISNULL turns "no inventory row" into 0. The table and column are pasted into the SQL
        /// text, while the location and variant go in as parameters.
        /// </summary>
        private static int Stock(string tabla, string col, int ubic, int variante) =>
            Convert.ToInt32(Sql($"SELECT ISNULL(SUM(Stock), 0) FROM {tabla} WHERE {col} = @p0 AND IdProductoVariante = @p1", ubic, variante));

        // A variant with its own product, colour and size; returns its id and 12-character code.
        private static (int Id, string Codigo, string Producto) Variante(string u)
        {
            string producto = "Remera IE " + u;
            // The first test expects a line price of 100 below CompraMinima units and 80 once
            // CompraMinima is reached.
            int p = Producto(producto, 100, 80);
            int c = Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Azul " + u);
            int t = Nuevo("INSERT INTO Talles (Talle) VALUES (@p0)", "T" + u);
            // "7" followed by 11 digits: the ticks divided by 10, plus n, modulo 10^11,
            // zero-padded by D11. For example, 12345678901234 gives 45678901234 and the code
            // 745678901234.
            string codigo = "7" + ((DateTime.Now.Ticks / 10 + n++) % 100000000000L).ToString("D11");
            return (Nuevo("INSERT INTO ProductosVariantes (IdProducto, IdColor, IdTalle, CodigoVariante) VALUES (@p0, @p1, @p2, @p3)", p, c, t, codigo), codigo, producto);
        }

        // Runs the body with a viewer stand-in first on PATH (an xdg-open that records the file it
        // gets) and a clock that answers each modal window: the next expected button, or else it
        // closes the window and keeps its text with a "!" so that the test fails instead of hanging.
        private static void Correr(Action cuerpo) => Ui.Run(() =>
        {
            // Saved so that the finally block can put PATH back, even when the body throws.
            string path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(dir);
            // The script writes to $0.txt and then moves it to "abierto". The file therefore
            // appears only when it is complete, so the polling in the receipt test never reads
            // half a path.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > $0.txt && mv $0.txt " + dir + "/abierto\n");
            // Without the execute bit the PATH lookup would skip the script and fall through to
            // the system's xdg-open.
            Process.Start("chmod", "+x " + dir + "/xdg-open").WaitForExit();
            // Removes the path left by an earlier run, so the wait in the receipt test sees only
            // this run's opening.
            File.Delete(dir + "/abierto");
            // Prepending the folder makes this script win over any xdg-open further along PATH.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            // One query returns "id,CompraMinima" as a single string, and the Split separates the
            // two numbers.
            var t = Sql("SELECT TOP 1 CAST(IdUsuario AS NVARCHAR(10)) + ',' + CAST(CompraMinima AS NVARCHAR(10)) FROM Usuarios WHERE Usuario = 'admin'").ToString().Split(',');
            Configuration.IdUsuario = int.Parse(t[0]);
            Configuration.CompraMinima = int.Parse(t[1]);
            // These fields are static and shared by every test, so leftovers from the previous
            // test are cleared.
            vistos.Clear(); pdf = null;
            // A form stays open and visible for several ticks while its click is handled; this set
            // makes sure each window is answered only once.
            var hechos = new HashSet<Form>();
            var reloj = new Timer { Interval = 100 };
            reloj.Tick += (s, e) =>
            {
                // Takes the last visible modal form, so the innermost dialog is handled when
                // dialogs are stacked.
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                if (f == null || !hechos.Add(f)) return;
                // Peek instead of Dequeue: an answer is consumed only once a window actually has
                // that button, so it stays queued for a later window.
                var b = botones.Count > 0 ? Ui.Buscar(f, botones.Peek()) : null;
                vistos.Add((b == null ? "!" : "") + string.Join(" ", Textos(f)));
                if (f is frmPDFViewer v) pdf = v.Documento;
                // The client picker gets the search text from cliente, and the first matching row
                // is made current; with no rows, no row is current.
                if (f is frmSeleccionarCliente c)
                {
                    Ui.Campo<RadTextBox>(c, "txtBuscar").Text = cliente;
                    var g = Ui.Campo<RadGridView>(c, "gridClientes");
                    g.CurrentRow = g.Rows.Count > 0 ? g.Rows[0] : null;
                }
                if (b != null) botones.Dequeue();
                (b ?? Ui.Buscar(f, "No") ?? Ui.Buscar(f, "Cancelar") ?? Ui.Buscar(f, "Cerrar") ?? Ui.Buscar(f, "OK"))?.PerformClick();
            };
            reloj.Start();
            // Assert.Empty runs only when the body returned. The finally block still clears the
            // queue and restores PATH, so a failed test leaves no answers for the next one.
            try { cuerpo(); Assert.Empty(botones); }
            finally { reloj.Dispose(); botones.Clear(); Environment.SetEnvironmentVariable("PATH", path); }
        });

        /// <summary>
        /// Button texts consumed first in, first out, in the order the modal windows appear.
        /// </summary>
        private static readonly Queue<string> botones = new Queue<string>();
        private static string cliente;
        /// <summary>
        /// Only appends to the queue. A second call in the same test adds its answers after any
        /// that are still unused.
        /// </summary>
        private static void Responder(params string[] b) { foreach (var x in b) botones.Enqueue(x); }

        /// <summary>
        /// Walks the control tree depth first and keeps only label and text box texts, so buttons'
        /// captions stay out of vistos.
        /// </summary>
        private static IEnumerable<string> Textos(Control c) =>
            new[] { c is Label || c is TextBoxBase ? c.Text : "" }.Concat(c.Controls.Cast<Control>().SelectMany(Textos)).Where(s => s != "");

        /// <summary>
        /// Shows the form before PrepararControl, picks operation, location kind and location, then
        /// presses OK. The detail panel must then be visible, which proves the page accepted the
        /// choice.
        /// </summary>
        private static usrIngresosEgresos Abrir(Form f, bool ingreso, bool deposito, int ubicacion)
        {
            var u = new usrIngresosEgresos { Dock = DockStyle.Fill };
            f.Controls.Add(u);
            f.Show();
            u.PrepararControl();
            Ui.Campo<RadRadioButton>(u, ingreso ? "optIngresos" : "optEgresos").CheckState = CheckState.Checked;
            Ui.Campo<RadRadioButton>(u, deposito ? "optDeposito" : "optPuntoVenta").CheckState = CheckState.Checked;
            Ui.Campo<RadDropDownList>(u, "cboUbicacion").SelectedValue = ubicacion;
            Ui.Campo<RadButton>(u, "bntOkOperacion").PerformClick();
            Assert.True(Ui.Campo<Panel>(u, "panDetalle").Visible);
            return u;
        }

        private static void Leer(usrIngresosEgresos u, string codigo, int veces = 1)
        {
            // Each assignment counts as one scan, so veces = 0 scans nothing.
            for (int i = 0; i < veces; i++) Ui.Campo<TextBox>(u, "txtBarcode").Text = codigo;
        }

        private static RadGridView Grilla(usrIngresosEgresos u) => Ui.Campo<RadGridView>(u, "radGridView1");

        [Fact]
        public void IngresoYEgresoConClienteMuevenElInventario() => Correr(() =>
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 8);
            int dep = Nuevo("INSERT INTO Depositos (Deposito) VALUES (@p0)", "Dep IE " + u);
            var a = Variante(u); var b = Variante(u + "b");
            // b's product row is gone (the scan reads it with LEFT JOINs): its line has no price.
            Sql("DELETE FROM Productos WHERE Producto = @p0", b.Producto);
            int cli = Nuevo("INSERT INTO Clientes (Nombre, Apellido) VALUES ('Ana', @p0)", "Cli" + u);
            using (var f = new Form())
            {
                var pag = Abrir(f, true, true, dep);
                // With CompraMinima at 6, for example, five scans give one line of 5 at 100, and
                // the sixth gives 6 at 80. The test needs k of at least 2, so that a's row exists
                // before b's.
                int k = Configuration.CompraMinima;
                Leer(pag, a.Codigo, k - 1);
                Leer(pag, b.Codigo);
                var g = Grilla(pag);
                // Rows follow scan order: a first, then b, whose missing product gives price 0.
                Assert.Equal(2, g.Rows.Count);
                Assert.Equal(100m, Convert.ToDecimal(g.Rows[0].Cells["Precio"].Value));
                Assert.Equal(0m, Convert.ToDecimal(g.Rows[1].Cells["Precio"].Value));
                Leer(pag, a.Codigo);
                Assert.Equal(k.ToString(), g.Rows[0].Cells["Cantidad"].Value.ToString());
                Assert.Equal(80m, Convert.ToDecimal(g.Rows[0].Cells["Precio"].Value));
                // Selects b's row and answers Yes to the confirmation before the delete item is
                // clicked.
                g.CurrentRow = g.Rows[1];
                Responder("Yes");
                Ui.Campo<ToolStripMenuItem>(pag, "btnBorrarLineaProducto").PerformClick();
                Assert.Equal(1, g.Rows.Count);
                // With the PDF box cleared the entry opens no viewer, so only Yes and OK are
                // needed.
                Ui.Campo<RadCheckBox>(pag, "chkPDF").CheckState = CheckState.Unchecked;
                Responder("Yes", "OK");
                Ui.Campo<RadButton>(pag, "btnConfirmar").PerformClick();
                Assert.Contains("Operación guardada correctamente.", vistos.Last());
                // The entry put exactly k units of a in the deposit, and b's removed line added
                // none.
                Assert.Equal(k, Stock("InventarioDeposito", "IdDeposito", dep, a.Id));
                Assert.Equal(0, Stock("InventarioDeposito", "IdDeposito", dep, b.Id));
                Assert.True(Ui.Campo<Panel>(pag, "panOperacion").Visible);

                pag = Abrir(f, false, true, dep);
                Leer(pag, a.Codigo, 2);
                cliente = "Cli" + u;
                // The picker's Aceptar comes after two Yes answers, OK closes the success message
                // and Cerrar closes the PDF viewer.
                Responder("Yes", "Yes", "Aceptar", "OK", "Cerrar");
                Ui.Campo<RadButton>(pag, "btnConfirmar").PerformClick();
                Assert.Equal(k - 2, Stock("InventarioDeposito", "IdDeposito", dep, a.Id));
                // The saved exit row carries the client that the picker selected for the search
                // text in cliente.
                Assert.Equal(cli, Convert.ToInt32(Sql("SELECT IdCliente FROM OperacionesStock WHERE IdDepositoOrigen = @p0 AND IdTipoOperacion = 2", dep)));
                // pdf holds the viewer's document as a base64 data URI and is checked by its
                // prefix.
                Assert.StartsWith("data:application/pdf;base64,JVBERi", pdf);
            }
        });

        [Fact]
        public void EgresoSinStockSuficienteSeRechaza() => Correr(() =>
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 8);
            int pv = Nuevo("INSERT INTO PuntosVenta (PuntoVenta) VALUES (@p0)", "PV IE " + u);
            var a = Variante(u);
            Nuevo("INSERT INTO InventarioPuntoVenta (IdPuntoVenta, IdProductoVariante, Stock) VALUES (@p0, @p1, 2)", pv, a.Id);
            using (var f = new Form())
            {
                // Exit from a point of sale holding 2 units of a.
                var pag = Abrir(f, false, false, pv);
                Leer(pag, a.Codigo, 2);
                Responder("OK");
                Leer(pag, a.Codigo);
                // Single proves that the third scan, beyond the 2 in stock, raised the only
                // message so far, and the line stayed at 2.
                Assert.Contains("stock máximo disponible", vistos.Single());
                Assert.Equal("2", Grilla(pag).Rows[0].Cells["Cantidad"].Value.ToString());

                // Stock is lowered after scanning, so only the check made when confirming can
                // catch it.
                Sql("UPDATE InventarioPuntoVenta SET Stock = 1 WHERE IdPuntoVenta = @p0", pv);
                Responder("Yes", "OK");
                Ui.Campo<RadButton>(pag, "btnConfirmar").PerformClick();
                Assert.Contains("No hay suficiente stock para los siguientes productos:", vistos.Last());
                // The case of the colour is ignored, so the product / colour / size line matches
                // however the message writes it.
                Assert.Contains(a.Producto + " / AZUL " + u.ToUpper() + " / T" + u, vistos.Last(), StringComparison.OrdinalIgnoreCase);
                Assert.Equal(1, Stock("InventarioPuntoVenta", "IdPuntoVenta", pv, a.Id));
                // A refused exit moves no stock and writes no operation row.
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM OperacionesStock WHERE IdPuntoVentaOrigen = @p0", pv)));

                // Cancelling the client picker saves the exit once, without a client, and resets the page.
                Sql("UPDATE InventarioPuntoVenta SET Stock = 2 WHERE IdPuntoVenta = @p0", pv);
                cliente = null;
                Responder("Yes", "Yes", "Cancelar", "OK", "Cerrar");
                Ui.Campo<RadButton>(pag, "btnConfirmar").PerformClick();
                // The success message is second to last because the viewer closed by Cerrar comes
                // after it.
                Assert.Contains("Operación guardada correctamente.", vistos[vistos.Count - 2]);
                Assert.Equal(0, Stock("InventarioPuntoVenta", "IdPuntoVenta", pv, a.Id));
                // IdCliente is NULL because the picker was cancelled.
                Assert.Equal(DBNull.Value, Sql("SELECT IdCliente FROM OperacionesStock WHERE IdPuntoVentaOrigen = @p0", pv));
                Assert.True(Ui.Campo<Panel>(pag, "panOperacion").Visible);
            }
        });

        [Fact]
        public void ComprobanteDelIngresoEsUnPdfConSusProductos() => Correr(() =>
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 8);
            int pv = Nuevo("INSERT INTO PuntosVenta (PuntoVenta) VALUES (@p0)", "PV IE " + u);
            var a = Variante(u);
            using (var f = new Form())
            {
                // chkPDF is left as the page sets it, and the viewer opens, which Cerrar answers.
                var pag = Abrir(f, true, false, pv);
                Leer(pag, a.Codigo, 2);
                Responder("Yes", "OK", "Cerrar");
                Ui.Campo<RadButton>(pag, "btnConfirmar").PerformClick();
            }
            // The entry added the two scanned units to the point of sale.
            Assert.Equal(2, Stock("InventarioPuntoVenta", "IdPuntoVenta", pv, a.Id));
            // Drops the data URI header up to the comma and decodes the base64 body.
            byte[] bytes = Convert.FromBase64String(pdf.Substring(pdf.IndexOf(',') + 1));
            Assert.Equal("%PDF", Encoding.ASCII.GetString(bytes, 0, 4));
            // Waits up to 50 × 100 ms for the script to write "abierto", because the viewer
            // process runs on its own.
            for (int i = 0; i < 50 && !File.Exists(dir + "/abierto"); i++) System.Threading.Thread.Sleep(100);
            string visor = File.ReadAllText(dir + "/abierto").Trim();
            // The file handed to xdg-open holds exactly the document's bytes.
            Assert.Equal(bytes, File.ReadAllBytes(visor));
            string texto = Encoding.GetEncoding(1252).GetString(new iTextSharp.text.pdf.PdfReader(bytes).GetPageContent(1));
            Assert.Contains(a.Producto, texto);
            // Two units at price 100 give 200,00, written with a decimal comma; Tj is the PDF
            // operator that shows the string.
            Assert.Contains("(TOTAL: 200,00)Tj", texto);
        });

        [Fact]
        public void StockManagerCompruebaExistencias() => Ui.Run(() =>
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 8);
            int dep = Nuevo("INSERT INTO Depositos (Deposito) VALUES (@p0)", "Dep SM " + u);
            int pv = Nuevo("INSERT INTO PuntosVenta (PuntoVenta) VALUES (@p0)", "PV SM " + u);
            var a = Variante(u);
            // With no inventory row, ValidarExistencias fails even for 0 units, while ValidarStock
            // accepts 0.
            Assert.False(StockManager.ValidarExistencias(true, dep, a.Id, 0));
            Assert.True(StockManager.ValidarStock(dep, "Deposito", a.Id, 0));
            Assert.False(StockManager.ValidarStock(dep, "Deposito", a.Id, 1));
            Nuevo("INSERT INTO InventarioDeposito (IdDeposito, IdProductoVariante, Stock) VALUES (@p0, @p1, 5)", dep, a.Id);
            Nuevo("INSERT INTO InventarioPuntoVenta (IdPuntoVenta, IdProductoVariante, Stock) VALUES (@p0, @p1, 2)", pv, a.Id);
            // Once rows exist, quantities up to the stored 5, or 2 at the point of sale, pass, and
            // one more fails.
            Assert.True(StockManager.ValidarExistencias(true, dep, a.Id, 5));
            Assert.False(StockManager.ValidarExistencias(true, dep, a.Id, 6));
            Assert.True(StockManager.ValidarStock(dep, "Deposito", a.Id, 5));
            Assert.False(StockManager.ValidarStock(dep, "Deposito", a.Id, 6));
            Assert.True(StockManager.ValidarExistencias(false, pv, a.Id, 2));
            Assert.False(StockManager.ValidarStock(pv, "PuntoVenta", a.Id, 3));
        });
    }
}
