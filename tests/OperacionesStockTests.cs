/*
 * Exercises the stock operations page. Each test creates its own depot or point of sale, product
 * variant and inventory rows, opens the page for one operation type with an origin and an optional
 * destination, adds lines by barcode and confirms. It then reads the inventory and the operation
 * rows back. Responder answers the chain of modal windows that confirming opens, recording their
 * texts in vistos and the viewer's document in pdf. Abrir clears both first, so each test reads
 * only its own windows. Locations travel as a type letter followed by an id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using Zaltelin.Formularios;
using Zaltelin.Models;
using Zaltelin.Pages;
using static Zaltelin.Tests.Ui;

namespace Zaltelin.Tests
{
    public class OperacionesStockTests
    {
        /// <summary>
        /// Added to the tick-based barcode, so two variants made within the same tick still get
        /// different codes.
        /// </summary>
        private static int n;
        /// <summary>
        /// Filled by the Responder callbacks in the order the windows appear, and read by index or
        /// with Last.
        /// </summary>
        private static readonly List<string> vistos = new List<string>();
        private static string pdf;

        // Stock of a variant at "D<id>" or "P<id>"; -1 when the location has no row for it.
        private static int Stock(string lugar, int variante) => Convert.ToInt32(Sql(lugar[0] == 'D'
            ? "SELECT ISNULL(MAX(Stock), -1) FROM InventarioDeposito WHERE IdDeposito = @p0 AND IdProductoVariante = @p1"
            : "SELECT ISNULL(MAX(Stock), -1) FROM InventarioPuntoVenta WHERE IdPuntoVenta = @p0 AND IdProductoVariante = @p1", int.Parse(lugar.Substring(1)), variante));

        /// <summary>
        /// Inserts a depot for 'D', otherwise a point of sale, and returns the letter followed by
        /// the new id. A depot with id 42 gives "D42", which Stock and Fijar split back into 'D'
        /// and 42.
        /// </summary>
        private static string Lugar(char tipo, string u) => tipo + (tipo == 'D'
            ? Nuevo("INSERT INTO Depositos (Deposito) VALUES (@p0)", "Dep OS " + u)
            : Nuevo("INSERT INTO PuntosVenta (PuntoVenta) VALUES (@p0)", "PV OS " + u)).ToString();

        /// <summary>
        /// Only inserts, so it assumes the location has no row yet for the variant.
        /// </summary>
        private static void Fijar(string lugar, int variante, int stock) => Sql(lugar[0] == 'D'
            ? "INSERT INTO InventarioDeposito (IdDeposito, IdProductoVariante, Stock) VALUES (@p0, @p1, @p2)"
            : "INSERT INTO InventarioPuntoVenta (IdPuntoVenta, IdProductoVariante, Stock) VALUES (@p0, @p1, @p2)", int.Parse(lugar.Substring(1)), variante, stock);

        /// <summary>
        /// Builds a product, a colour, a size and one variant from them, and returns the variant id
        /// with its barcode.
        /// </summary>
        private static (int Id, string Codigo) Variante(string u)
        {
            int p = Producto("Jean OS " + u, 100, 80);
            int c = Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Gris " + u);
            int t = Nuevo("INSERT INTO Talles (Talle) VALUES (@p0)", "S" + u);
            // "8" plus the tick count over 10, plus n, modulo 10^11, padded to 11 digits, is
            // always 12 characters, the length the page requires. A remainder of 123 gives
            // "800000000123".
            string codigo = "8" + ((DateTime.Now.Ticks / 10 + n++) % 100000000000L).ToString("D11");
            return (Nuevo("INSERT INTO ProductosVariantes (IdProducto, IdColor, IdTalle, CodigoVariante) VALUES (@p0, @p1, @p2, @p3)", p, c, t, codigo), codigo);
        }

        // Answers the next modal windows in turn, keeping their texts and the viewer's PDF.
        private static void Responder(string cliente, params string[] botones) => Responder(cliente, botones, 0);
        private static void Responder(string cliente, string[] botones, int i)
        {
            // Stops after the last button. Each callback registers the next answer, so windows
            // opened one after another each get the following button.
            if (i == botones.Length) return;
            Ui.Answer(botones[i], f =>
            {
                vistos.Add(string.Join(" ", Textos(f)));
                // Only the PDF viewer sets pdf. Any earlier value was cleared in Abrir.
                if (f is frmPDFViewer v) pdf = v.Documento;
                // In the client picker, the filter is set to the client's surname and the first
                // remaining row is taken as the choice.
                if (f is frmSeleccionarCliente s)
                {
                    Ui.Campo<RadTextBox>(s, "txtBuscar").Text = cliente;
                    var g = Ui.Campo<RadGridView>(s, "gridClientes");
                    g.CurrentRow = g.Rows[0];
                }
                // The next answer is registered while this window is still open, so it is in place
                // for whichever window follows.
                Responder(cliente, botones, i + 1);
            });
        }

        // Mono's MessageBox draws its text itself: it is read from the form's field.
        private static IEnumerable<string> Textos(Control c) =>
            new[] { c is Label || c is TextBoxBase ? c.Text : c.GetType().Name == "MessageBoxForm" ? Ui.Campo<string>(c, "msgbox_text") : "" }.Concat(c.Controls.Cast<Control>().SelectMany(Textos)).Where(s => s != "");

        // Attached before PrepararControl, as frmPrincipal does; then the header is chosen and accepted.
        private static usrOperacionesStock Abrir(Form f, int tipo, string origen, string destino, string comentarios = "")
        {
            // Every operation and inventory change is recorded under the admin user.
            Configuration.IdUsuario = Convert.ToInt32(Sql("SELECT IdUsuario FROM Usuarios WHERE Usuario = 'admin'"));
            // Clears the windows and document kept from a previous test, since vistos and pdf are
            // static.
            vistos.Clear(); pdf = null;
            var u = new usrOperacionesStock { Dock = DockStyle.Fill };
            f.Controls.Add(u);
            f.Show();
            // PrepararControl runs after the page is attached and its form is shown.
            u.PrepararControl();
            // Choosing the type fills the description label, which the next line checks before the
            // locations are set.
            Ui.Campo<RadDropDownList>(u, "cboTipoOperacion").SelectedValue = tipo;
            Assert.StartsWith("<html><b>Descripción:</b> ", Ui.Campo<RadLabel>(u, "lblDescripcion").Text);
            Ui.Campo<RadDropDownList>(u, "cboOrigen").SelectedValue = origen;
            // A destination is chosen only for operations that have one.
            if (destino != null) Ui.Campo<RadDropDownList>(u, "cboDestino").SelectedValue = destino;
            Ui.Campo<RadTextBox>(u, "txtComentarios").Text = comentarios;
            // Operation type 8 shows a message when the header is accepted, so an OK answer is
            // registered before the click.
            if (tipo == 8) Ui.Answer("OK");
            Ui.Campo<RadButton>(u, "bntOkOperacion").PerformClick();
            // The loading panel is enabled only once the header has been accepted.
            Assert.True(Ui.Campo<RadPanel>(u, "panelCarga").Enabled);
            return u;
        }

        /// <summary>
        /// Enters the barcode and the quantity, then adds the line to the grid.
        /// </summary>
        private static void Linea(usrOperacionesStock u, string codigo, int cantidad)
        {
            Ui.Campo<RadTextBox>(u, "txtBarcode").Text = codigo;
            Ui.Campo<RadMaskedEditBox>(u, "txtCantidad").Text = cantidad.ToString();
            Ui.Campo<RadButton>(u, "btnNuevaOperacion").PerformClick();
        }

        /// <summary>
        /// The columns are: type, origin letter, destination letter (a space for none), initial
        /// stock, quantity, final origin stock and final destination stock. In the transfer row, 5
        /// in a depot minus 3 leaves 2, and the point of sale, which had no row, ends with 3.
        /// </summary>
        [Theory]
        [InlineData(1, 'D', ' ', 0, 4, 4, 0)]   // ingreso: suma en la ubicación
        [InlineData(2, 'P', ' ', 5, 3, 2, 0)]   // salida: descuenta
        [InlineData(3, 'D', ' ', 5, -2, 3, 0)]  // ajuste negativo
        [InlineData(4, 'D', 'P', 5, 3, 2, 3)]   // traslado: origen a destino
        [InlineData(5, 'P', ' ', 5, 1, 4, 0)]   // consignación
        [InlineData(6, 'D', ' ', 1, 2, 3, 0)]   // devolución: suma
        [InlineData(7, 'P', ' ', 5, 5, 0, 0)]   // pérdida
        [InlineData(8, 'D', ' ', 5, 2, 3, 0)]   // pedido: descuenta, con su cliente
        public void CadaOperacionMueveElInventario(int tipo, char origen, char destino, int inicial, int cantidad, int finalOrigen, int finalDestino) => Ui.Run(() =>
        {
            // An eight-character GUID prefix names every row this case creates.
            string u = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The destination gets a suffix of its own, so its name differs from the origin's.
            string o = Lugar(origen, u), d = destino == ' ' ? null : Lugar(destino, u + "d");
            var a = Variante(u);
            // An initial stock of 0 leaves no inventory row, so the intake case checks that
            // confirming creates one.
            if (inicial > 0) Fijar(o, a.Id, inicial);
            // A client is always created, but only operation 8 uses it.
            int cli = Nuevo("INSERT INTO Clientes (Nombre, Apellido) VALUES ('Luis', @p0)", "Cli" + u);
            using (var f = new Form())
            {
                var pag = Abrir(f, tipo, o, d, "os " + u);
                Linea(pag, a.Codigo, cantidad);
                Assert.Equal(1, Ui.Campo<RadGridView>(pag, "radGridView1").Rows.Count);
                // The answers go in order: Yes to the confirmation, then Aceptar in the client
                // picker for type 8, OK to the success message, and Cerrar on the PDF viewer.
                if (tipo == 8) Responder("Cli" + u, "Yes", "Aceptar", "OK", "Cerrar");
                else Responder(null, "Yes", "OK", "Cerrar");
                Ui.Campo<RadButton>(pag, "btnConfirmar").PerformClick();
                // The success text is the second window, or the third for type 8, where the client
                // picker comes in between.
                Assert.Contains("Operación registrada con éxito", vistos[tipo == 8 ? 2 : 1]);
                // The viewer received a base64 PDF data URL.
                Assert.StartsWith("data:application/pdf;base64,JVBERi", pdf);
                // A confirmed operation empties the line grid.
                Assert.Equal(0, Ui.Campo<RadGridView>(pag, "radGridView1").Rows.Count);
            }
            Assert.Equal(finalOrigen, Stock(o, a.Id));
            if (d != null) Assert.Equal(finalDestino, Stock(d, a.Id));
            // The unique comment identifies this run's operation header.
            Assert.Equal(tipo, Convert.ToInt32(Sql("SELECT IdTipoOperacion FROM OperacionesStock WHERE Comentarios = @p0", "os " + u)));
            // Quantities are compared as absolute values, so the -2 adjustment is checked against
            // 2.
            Assert.Equal(Math.Abs(cantidad), Convert.ToInt32(Sql("SELECT SUM(ABS(Cantidad)) FROM OperacionesStockDetalle t JOIN OperacionesStock c ON t.IdOperacionStock = c.IdOperacionStock WHERE c.Comentarios = @p0", "os " + u)));
            if (tipo == 8) Assert.Equal(cli, Convert.ToInt32(Sql("SELECT IdCliente FROM OperacionesStock WHERE Comentarios = @p0", "os " + u)));
        });

        [Fact]
        public void SinStockSuficienteNoSeAgregaLaLinea() => Ui.Run(() =>
        {
            string u = Guid.NewGuid().ToString("N").Substring(0, 8);
            // A fresh depot holds 1 unit of a fresh variant.
            string o = Lugar('D', u);
            var a = Variante(u);
            Fijar(o, a.Id, 1);
            using (var f = new Form())
            {
                var pag = Abrir(f, 2, o, null);
                var g = Ui.Campo<RadGridView>(pag, "radGridView1");
                // An unknown barcode shows exactly one message, answered OK.
                Responder(null, "OK");
                Ui.Campo<RadTextBox>(pag, "txtBarcode").Text = "999999999999";
                Assert.Contains("Producto no encontrado.", vistos.Single());
                // The unknown code is cleared: Agregar asks for a code instead of reading empty ids.
                Responder(null, "OK");
                // The quantity is set, but the code field was emptied by the failed lookup.
                Ui.Campo<RadMaskedEditBox>(pag, "txtCantidad").Text = "3";
                Ui.Campo<RadButton>(pag, "btnNuevaOperacion").PerformClick();
                // The empty code fails the 12-character rule before any stock check runs.
                Assert.Contains("¡El código de barras debe tener 12 caracteres!", vistos.Last());
                // The search dialog is filtered by the product name in lower case, which must
                // leave exactly one variant, and is then answered Aceptar.
                Ui.Answer("Aceptar", b =>
                {
                    Ui.Campo<RadTextBox>(b, "txtBuscar").Text = "jean os " + u;
                    var gv = Ui.Campo<RadGridView>(b, "gridVariantes");
                    gv.CurrentRow = gv.Rows.Single();
                });
                // The link handler is invoked directly, with a LinkClicked argument that carries
                // no link.
                Ui.Evento(pag, "lnkBuscar_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
                // Picking the variant fills the barcode and the product name.
                Assert.Equal(a.Codigo, Ui.Campo<RadTextBox>(pag, "txtBarcode").Text);
                Assert.Equal("Jean OS " + u, Ui.Campo<RadTextBox>(pag, "txtProducto").Text);
                Responder(null, "OK");
                Ui.Campo<RadMaskedEditBox>(pag, "txtCantidad").Text = "3";
                Ui.Campo<RadButton>(pag, "btnNuevaOperacion").PerformClick();
                // A quantity of 3 against a stock of 1 is refused, the message reports the current
                // stock, and no line is added.
                Assert.Contains("¡No hay stock suficiente para realizar esta operación! Stock actual en la ubicación es 1", vistos.Last());
                Assert.Equal(0, g.Rows.Count);
                // One unit fits the stock, so the line is added.
                Linea(pag, a.Codigo, 1);
                Assert.Equal(1, g.Rows.Count);
                // The stock is drained after the line was added, so only a check made at
                // confirmation can catch it.
                Sql("UPDATE InventarioDeposito SET Stock = 0 WHERE IdDeposito = @p0", int.Parse(o.Substring(1)));
                // Yes confirms, and OK answers the shortage message.
                Responder(null, "Yes", "OK");
                Ui.Campo<RadButton>(pag, "btnConfirmar").PerformClick();
                Assert.Contains("No hay stock suficiente para [Jean OS " + u, vistos.Last());
                // No operation header was written for the depot, so the shortage rejects the whole
                // confirmation.
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM OperacionesStock WHERE IdDepositoOrigen = @p0", int.Parse(o.Substring(1)))));
                g.CurrentRow = g.Rows[0];
                // The line delete asks for confirmation, answered Yes.
                Ui.Answer("Yes");
                Ui.Evento(pag, "btnBorrarLineaProducto_Click");
                Assert.Equal(0, g.Rows.Count);
            }
            // A negative adjustment takes from the stock: 3 where there are 0 is refused.
            using (var f = new Form())
            {
                // The same depot now holds 0 units.
                var pag = Abrir(f, 3, o, null);
                Responder(null, "OK");
                // An adjustment of -3 would take 3 units from an empty stock.
                Linea(pag, a.Codigo, -3);
                Assert.Contains("¡No hay stock suficiente para realizar esta operación!", vistos.Last());
                Assert.Equal(0, Ui.Campo<RadGridView>(pag, "radGridView1").Rows.Count);
            }
        });
    }
}
