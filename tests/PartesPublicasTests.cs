/*
 * Covers list pages and public handlers through their own entry points, on rows each test inserts
 * and tags with an eight-character GUID prefix. One test opens every list page and checks its
 * Spanish headers and one known row; others show a web reservation's PDF and run OrdenHandler's
 * order round trip and StockHandler.UpdateStock. Further tests check how SqlQueryProcessor
 * rewrites a generated query, drive the size and colour dialog and the stock-restore destination
 * dialog, and check the grid's Spanish texts. Pages are opened in shown forms and closed by the
 * test itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using Xunit;
using Zaltelin.Formularios;
using Zaltelin.Handlers;
using Zaltelin.Models;
using Zaltelin.Pages;
using static Zaltelin.Tests.Ui;

namespace Zaltelin.Tests
{
    // The list sections without a page of their own in the first commit, and the public parts no screen calls.
    public class PartesPublicasTests
    {
        /// <summary>
        /// Eight hex characters, used as a suffix that keeps each test's rows apart.
        /// </summary>
        private static string Unico() => Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Docks the page in a shown 900x600 form, prepares it through IPreparable and returns its
        /// radGridView1. The cast throws if the page does not implement that interface, and the
        /// caller closes the form through FindForm.
        /// </summary>
        private static RadGridView Abrir(UserControl pagina)
        {
            var f = new Form { Size = new System.Drawing.Size(900, 600) };
            pagina.Dock = DockStyle.Fill;
            f.Controls.Add(pagina);
            f.Show();
            ((IPreparable)pagina).PrepararControl();
            return Ui.Campo<RadGridView>(pagina, "radGridView1");
        }

        /// <summary>
        /// Cells are compared through Convert.ToString, so numeric cells can be matched too and a
        /// null cell reads as an empty string. Returns null when no row matches.
        /// </summary>
        private static GridViewRowInfo Fila(RadGridView g, string columna, string valor) =>
            g.Rows.FirstOrDefault(r => Convert.ToString(r.Cells[columna].Value) == valor);

        // Rows of one product with variants (colour x size) and 5 + 2 units in a depot and a point of sale.
        private static (int prod, int var, int dep, int cli) Producto(string u)
        {
            int col = Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "C-" + u), talle = Nuevo("INSERT INTO Talles (Talle) VALUES (@p0)", "T-" + u);
            int prod = Ui.Producto("Prod-" + u);
            // The first eight characters of u plus "0000" make a 12-character variant code.
            int var = Nuevo("INSERT INTO ProductosVariantes (IdProducto, IdColor, IdTalle, CodigoVariante) VALUES (@p0, @p1, @p2, @p3)", prod, col, talle, u.Substring(0, 8) + "0000");
            int dep = Nuevo("INSERT INTO Depositos (Deposito, Direccion) VALUES (@p0, 'Calle 1')", "Dep-" + u);
            int pv = Nuevo("INSERT INTO PuntosVenta (PuntoVenta, Direccion) VALUES (@p0, 'Calle 2')", "PV-" + u);
            // 5 units in the depot plus 2 in the point of sale give the total of 7 checked in the
            // stock page.
            Sql("INSERT INTO InventarioDeposito (IdDeposito, IdProductoVariante, Stock) VALUES (@p0, @p1, 5)", dep, var);
            Sql("INSERT INTO InventarioPuntoVenta (IdPuntoVenta, IdProductoVariante, Stock) VALUES (@p0, @p1, 2)", pv, var);
            int cli = Nuevo("INSERT INTO Clientes (Nombre, Apellido, Email) VALUES ('Ana', @p0, 'ana@tienda.example')", "Ape-" + u);
            return (prod, var, dep, cli);
        }

        [Fact]
        public void SeccionesDeListaMuestranSusFilasConEncabezadosEnCastellano() => Ui.Run(() =>
        {
            string u = Unico();
            var p = Producto(u);
            // The type id is the current maximum plus one, because the insert gives TiposOperacion
            // its id explicitly.
            Sql("INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion) SELECT MAX(IdTipoOperacion) + 1, @p0 FROM TiposOperacion", "Tipo-" + u);
            // An operation of type 2 from the depot for the client, shown later as "Egreso" with
            // that origin and client.
            int op = Nuevo("INSERT INTO OperacionesStock (Fecha, IdTipoOperacion, IdDepositoOrigen, IdCliente, Comentarios) VALUES (GETDATE(), 2, @p0, @p1, @p2)", p.dep, p.cli, "Egr-" + u);
            Nuevo("INSERT INTO PedidosMayoristas (IdCliente, Observaciones) VALUES (@p0, @p1)", p.cli, "Ped-" + u);
            Nuevo("INSERT INTO ReservasWeb (IdOperacionStock, NroPedidoWeb, IdProductoVariante, Cantidad) VALUES (@p0, @p1, @p2, 1)", op, "W-" + u, p.var);

            // Each page, its headers, and in the first of them the row written above.
            const string Ops = "Comentarios|Operación|Tipo de operación|Origen|Destino|Cliente";
            // Each page, its expected headers and the start of one row value, gathered into a
            // dictionary keyed by the page's Name. Building each entry opens that page, so every
            // form is still open until the final loop closes it.
            var g = new (UserControl pagina, string encabezados, string valor)[]
            {
                (new usrTalles(), "Talle|Código", "T-"), (new usrColores(), "Color|Código", "C-"), (new usrCategorias(), "Categoría|Código", "Cat Prod-"),
                (new usrDepositos(), "Depósito|Código|Dirección", "Dep-"), (new usrPuntoVenta(), "Punto de venta|Código|Dirección", "PV-"),
                (new usrTipoOperaciones(), "Tipo de operación|Código|Descripción", "Tipo-"), (new usrClientes(), "Apellido|Código|Nombre|Teléfono|Fecha de alta", "Ape-"),
                (new usrStock(), "Producto|Código de variante|Color|Talle|Stock total", "Prod-"), (new usrMovimientosDiarios(), Ops, "Egr-"),
                (new usrOperacionesUnificado(), Ops, "Egr-"), (new usrEgresosStock(), Ops, "Egr-"), (new usrPedidosPendientes(), "Observaciones|Pedido|Cliente", "Ped-"),
                (new usrReservasWeb(), "Pedido web|Operación|Cliente|Producto|Talle", "W-"),
            }.ToDictionary(c => c.pagina.Name, c =>
            {
                var grilla = Abrir(c.pagina);
                var h = c.encabezados.Split('|');
                // Every expected header is present; extra columns are allowed.
                Assert.Empty(h.Except(grilla.Columns.Select(x => x.HeaderText)));
                // The column headed by the first expected header must hold the marker plus u in
                // some row. On failure the message names the page.
                Assert.True(Fila(grilla, grilla.Columns.First(x => x.HeaderText == h[0]).Name, c.valor + u) != null, c.pagina.Name);
                return grilla;
            });
            Assert.Equal(7, Convert.ToInt32(Fila(g["usrStock"], "Producto", "Prod-" + u).Cells["StockTotal"].Value));
            var egr = Fila(g["usrEgresosStock"], "Comentarios", "Egr-" + u);
            // The client cell reads as the surname, a comma, then the first name.
            Assert.Equal(new object[] { "Egreso", "Dep-" + u, "Ape-" + u + ", Ana" }, new[] { "TipoOperacion", "Origen", "Cliente" }.Select(c => egr.Cells[c].Value));
            // Closes every form opened while the dictionary was built.
            foreach (var grilla in g.Values) grilla.FindForm().Close();
        });

        [Fact]
        public void ReservasWebMuestraElPdfDelPedidoDeLaFilaActual() => Ui.Run(() =>
        {
            string u = Unico();
            var p = Producto(u);
            // An operation of type 9 for the client, with no origin set, which the web reservation
            // points to.
            int op = Nuevo("INSERT INTO OperacionesStock (Fecha, IdTipoOperacion, IdCliente, Comentarios) VALUES (GETDATE(), 9, @p0, 'web')", p.cli);
            Nuevo("INSERT INTO ReservasWeb (IdOperacionStock, NroPedidoWeb, IdCliente, IdProductoVariante, Cantidad, Precio, IdDepositoOrigen, Estado) VALUES (@p0, @p1, @p2, @p3, 3, 10, @p4, 'Pendiente')", op, "W-" + u, p.cli, p.var, p.dep);
            var pagina = new usrReservasWeb();
            var g = Abrir(pagina);
            // The menu item acts on the current row, so this reservation is made current first.
            g.CurrentRow = Fila(g, "NroPedidoWeb", "W-" + u);
            string documento = null;
            // The viewer is answered Cerrar, after its document has been captured.
            Ui.Answer("Cerrar", f => documento = ((frmPDFViewer)f).Documento);
            Ui.Campo<ToolStripMenuItem>(pagina, "mnuVerPedido").PerformClick();
            pagina.FindForm().Close();
            Assert.StartsWith("data:application/pdf;base64,", documento);
            // Everything after the data URL's comma is decoded, and its first four bytes must be
            // the PDF signature.
            var bytes = Convert.FromBase64String(documento.Substring(documento.IndexOf(',') + 1));
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
        });

        [Fact]
        public void OrdenHandlerGuardaLeeYBorraUnaOrden() => Ui.Run(() =>
        {
            // Dates are passed as dd/MM/yyyy strings, the form the handler's date arguments take
            // here.
            string u = Unico(), hoy = DateTime.Today.ToString("dd/MM/yyyy"), remito = "R-" + u;
            int cli = Nuevo("INSERT INTO tblClientes (Cliente, Email) VALUES (@p0, 'cli@orden.example')", "Cli-" + u);
            int chofer = Nuevo("INSERT INTO tblChoferes (Chofer, Email) VALUES (@p0, 'chofer@orden.example')", "Chofer-" + u);
            int prov = Nuevo("INSERT INTO tblProvincias (Provincia) VALUES (@p0)", "Prov-" + u);
            int planta = Nuevo("INSERT INTO tblPlantas (IdCliente, Planta, IdProvincia) VALUES (@p0, @p1, @p2)", cli, "Planta-" + u, prov);
            int destino = Nuevo("INSERT INTO tblDestinos (IdCliente, Destino, IdProvincia) VALUES (@p0, @p1, @p2)", cli, "Destino-" + u, prov);
            int[] prod = { Nuevo("INSERT INTO tblProductos (IdCliente, Producto) VALUES (@p0, 'P1')", cli), Nuevo("INSERT INTO tblProductos (IdCliente, Producto) VALUES (@p0, 'P2')", cli) };

            // An id of -1 saves a new order header and returns its id.
            int orden = OrdenHandler.SalvarOrdenCab(-1, cli, "clave", chofer, 1, "1", remito, hoy, "aviso@orden.example", "obs", "", 1, "ref", "E1");
            // Each detail and product save reports one affected row.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { OrdenHandler.SalvarOrdenDet(orden, planta, destino, 1, "det"),
                OrdenHandler.SalvarOrdenProd(orden, destino, prod[0], "L1", 4), OrdenHandler.SalvarOrdenProd(orden, destino, prod[1], "L2", 6) });
            var fila = OrdenHandler.GetOrdenes(hoy, hoy, 0, "", 1).Select("IdOrden = " + orden).Single();
            // A header saved with status 1 reads back as "Pendiente", with the client's and
            // driver's names.
            Assert.Equal(new object[] { "Cli-" + u, "Chofer-" + u, "Pendiente", remito }, new[] { fila["Cliente"], fila["Chofer"], fila["Status"], fila["Remito"] });
            // Saving the same id updates it; the status filter and the delivery-note search see the change.
            Assert.Equal(orden, OrdenHandler.SalvarOrdenCab(orden, cli, "clave", chofer, 2, "1", remito, hoy, "", "", "", 1, "", "E1"));
            Assert.Equal("En viaje", OrdenHandler.GetOrdenes("", "", 0, remito, 2).Rows[0]["Status"]);
            Assert.Empty(OrdenHandler.GetOrdenes(hoy, hoy, 1, "", 1).Select("IdOrden = " + orden));
            // The export has two rows for this order, one for each product line, carrying the
            // plant as origin and the destination's name.
            Assert.Equal(2, OrdenHandler.VeoOrdenExcel(hoy, hoy).Select($"IdOrden = {orden} AND Origen = 'Planta-{u}' AND Destino = 'Destino-{u}'").Length);
            // The product report totals 4 + 6 = 10 units for this client.
            Assert.Equal(10, OrdenHandler.ReporteProducto(hoy, hoy).Rows.Cast<DataRow>().Where(r => (string)r["Cliente"] == "Cli-" + u).Sum(r => Convert.ToInt32(r["Cantidad"])));

            var grilla = new RadGridView();
            grilla.Columns.Add("Origen"); grilla.Columns.Add("Destino");
            // The grid holds the plant id under Origen and the destination id under Destino.
            grilla.Rows.Add(planta, destino);
            // The origin lookup returns the plant's province name.
            Assert.Equal("Prov-" + u, OrdenHandler.GetValoresOrigen(grilla).Rows[0]["Provincia"]);
            Assert.Equal("Destino-" + u, OrdenHandler.GetValoresDestino(grilla).Rows[0]["Destino"]);
            var carga = new DataTable();
            carga.Columns.Add("IdProducto");
            carga.Rows.Add(prod[0]); carga.Rows.Add(prod[1]);
            // Both product ids come back for the client; they are sorted because the order of the
            // returned rows is not asserted.
            Assert.Equal(prod, OrdenHandler.GetProductos(carga, cli).Rows.Cast<DataRow>().Select(r => (int)r["IdProducto"]).OrderBy(x => x));
            // The first argument picks the table: 1 returns the client's email and 2 the driver's.
            Assert.Equal(new[] { "cli@orden.example", "chofer@orden.example" }, new[] { OrdenHandler.veoEmail(1, cli), OrdenHandler.veoEmail(2, chofer) });

            // The two product lines are deleted before the header.
            Assert.Equal(2, OrdenHandler.BorrarDetalleProducto(orden));
            Assert.True(OrdenHandler.BorrarOrden(orden) > 0);
            // After the delete, a search by the delivery note finds nothing.
            Assert.Equal(0, OrdenHandler.GetOrdenes("", "", 0, remito, 2).Rows.Count);
        });

        [Fact]
        public void UpdateStockDescuentaSoloAlProductoDelCliente() => Ui.Run(() =>
        {
            string u = Unico();
            int cli = Nuevo("INSERT INTO tblClientes (Cliente) VALUES (@p0)", "Cli-" + u);
            int prod = Nuevo("INSERT INTO tblProductos (IdCliente, Producto, Stock) VALUES (@p0, @p1, 10)", cli, "P-" + u);
            // The new stock is returned: 10 - 3 = 7.
            Assert.Equal(7, StockHandler.UpdateStock(1, prod, cli, 3));
            Assert.Equal(7, Convert.ToInt32(Sql("SELECT Stock FROM tblProductos WHERE IdProducto = @p0", prod)));
            // Another client's product: nothing changes and the caller gets -1.
            Assert.Equal(-1, StockHandler.UpdateStock(1, prod, cli + 1000, 3));
            // The stock stays at 7, so the failed call changed nothing.
            Assert.Equal(7, Convert.ToInt32(Sql("SELECT Stock FROM tblProductos WHERE IdProducto = @p0", prod)));
        });

        [Fact]
        public void ProcessQueryReescribeLaConsultaDeLaIA() => Ui.Run(() =>
        {
            string u = Unico();
            Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Rojo" + u);
            Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Azul" + u);
            // W is the query prefix, F the cast of the birth date, and CI the accent- and
            // case-insensitive collation the rewrite adds to text columns.
            const string W = "SELECT * FROM [Clientes] WHERE ", F = "TRY_CAST([FechaNacimiento] AS DATE)", CI = "COLLATE Latin1_General_CI_AI";
            // Runs the processor on one query, with a table name, a column list with types and the
            // user's prompt.
            string P(string q, string prompt, string tabla = "Clientes") => new SqlQueryProcessor(q, tabla, "Nombre NVARCHAR, Sexo CHAR, Edad INT, FechaNacimiento DATE", prompt).ProcessQuery();

            // The PIVOT's IN list is replaced by the values found in the real table.
            string pivot = P("SELECT * FROM (SELECT Color, Stock FROM Colores) s PIVOT (SUM(Stock) FOR [Color] IN ([Rojo])) p", "stock por color", "Colores");
            Assert.Contains("[Rojo" + u + "]", pivot);
            Assert.Contains("[Azul" + u + "]", pivot);
            // The placeholder IN list is gone.
            Assert.DoesNotContain("IN ([Rojo])", pivot);
            // A number or date pivot field is read too: decimals with a point, dates in ISO 8601, which SQL Server reads in any language.
            Ui.Producto("P" + u, 1234.5m);
            Nuevo("INSERT INTO Clientes (Nombre, Apellido, FechaAlta) VALUES (@p0, @p0, @p1)", "C" + u, new DateTime(2001, 2, 3, 4, 5, 6));
            // The decimal is written with a point and two places.
            Assert.Contains("[1234.50]", P("SELECT * FROM (SELECT Producto, Precio FROM Productos) s PIVOT (COUNT(Producto) FOR [Precio] IN ([0])) p", "productos por precio", "Productos"));
            Assert.Contains("[2001-02-03T04:05:06]", P("SELECT * FROM (SELECT IdCliente, FechaAlta FROM Clientes) s PIVOT (COUNT(IdCliente) FOR [FechaAlta] IN ([0])) p", "clientes por fecha de alta"));
            // Birthdays: today's compares day and month; this month's drops the year.
            Assert.Equal(W + $"DAY({F}) = DAY(GETDATE()) AND MONTH({F}) = MONTH(GETDATE())", P(W + F + " = CAST(GETDATE() AS DATE)", "clientes que cumplen años hoy"));
            Assert.Equal(W + $"MONTH({F}) = MONTH(GETDATE())", P(W + $"MONTH({F}) = MONTH(GETDATE()) AND YEAR({F}) = YEAR(GETDATE())", "clientes con cumpleaños este mes"));
            // Text columns are searched with LIKE per word, numbers keep their operator, exact wording keeps "=".
            Assert.Equal(W + $"[Nombre] {CI}  LIKE '%Ana% %María%' AND [Edad]  = '30' AND [Nombre] {CI} NOT LIKE '%Luis%'",
                P(W + "[Nombre] = 'Ana María' AND [Edad] = '30' AND [Nombre] <> 'Luis'", "clientas llamadas Ana María de 30"));
            // A date column keeps its <> and its literal.
            Assert.Equal(W + "[FechaNacimiento]  <> '2000-01-01'", P(W + "[FechaNacimiento] <> '2000-01-01'", "clientes no nacidos el 1 de enero de 2000"));
            Assert.Equal(W + "[Nombre]  = 'Ana'", P(W + "[Nombre] = 'Ana'", "nombre exactamente Ana"));
            // A NOT LIKE pattern passes through unchanged.
            Assert.Equal(W + "[Nombre] NOT LIKE 'Ana%'", P(W + "[Nombre] NOT LIKE 'Ana%'", "nombre exactamente distinto de Ana"));
            // A prompt asking to group gets a GROUP BY over the columns that are not aggregated.
            Assert.Equal("SELECT Color, Talle, SUM(Stock) FROM Stock GROUP BY Color, Talle", P("SELECT Color, Talle, SUM(Stock) FROM Stock", "agrupa el stock por color y talle"));
            // GROUP BY goes before ORDER BY and lists the column without its alias.
            Assert.Equal("SELECT Color AS C, SUM(Stock) AS Total FROM Stock WHERE Stock > 0 GROUP BY Color ORDER BY Total DESC",
                P("SELECT Color AS C, SUM(Stock) AS Total FROM Stock WHERE Stock > 0 ORDER BY Total DESC", "agrupa el stock por color"));
            // Asking where there is stock, without a count, drops the GROUP BY and leaves a
            // trailing space.
            Assert.Equal("SELECT Deposito FROM Stock WHERE Stock > 0 ", P("SELECT Deposito FROM Stock WHERE Stock > 0 GROUP BY Deposito", "dónde tengo stock"));
            // A location count keeps its grouping; without one, only GROUP BY goes and ORDER BY stays.
            const string Cuenta = "SELECT Deposito, COUNT(*) FROM Stock WHERE Stock > 0 GROUP BY Deposito ORDER BY COUNT(*) DESC";
            Assert.Equal(Cuenta, P(Cuenta, "dónde tengo stock"));
            Assert.Equal("SELECT Deposito FROM Stock WHERE Stock > 0 ORDER BY Deposito", P("SELECT Deposito FROM Stock WHERE Stock > 0 GROUP BY Deposito ORDER BY Deposito", "dónde tengo stock"));
            // An equality on Sexo becomes an IN list of the matching variants, under the
            // collation.
            Assert.Equal(W + $"[Sexo] {CI} IN ('F', 'Femenino', 'Feminino', 'Female', 'Fem', 'Femme', 'Mujer', 'Mulher', 'Muller')", P(W + "[Sexo] = 'Mujer'", "clientes con sexo igual a mujer"));
            Assert.Equal(W + $"[Sexo] {CI} IN ('M', 'Masculino', 'Male', 'Masc', 'Hombre', 'Homem', 'Masculine', 'Masculinos', 'Hombres')", P(W + "[Sexo] = 'Masculino'", "clientes de sexo masculino"));
        });

        /// <summary>
        /// Opens the size or colour dialog ("T" or "C") for a product, picks an item by its text,
        /// optionally types a new name, and accepts. Two messages in a row are answered OK through
        /// the nested Answer. The form is returned so the caller can see whether it closed.
        /// </summary>
        private static frmTalleColor TalleColor(string tipo, int pk, string elegido, string nuevo = null)
        {
            var f = new frmTalleColor { TalleColor = tipo, Pk = pk };
            f.Show();
            var cbo = Ui.Campo<RadDropDownList>(f, "cboDisponibles");
            // Throws if no item has that text.
            cbo.SelectedIndex = cbo.Items.IndexOf(cbo.Items.First(i => i.Text == elegido));
            if (nuevo != null) Ui.Campo<RadTextBox>(f, "txtNuevoTalleColor").Text = nuevo;
            Ui.Answer("OK", d => Ui.Answer("OK"));
            Ui.Campo<RadButton>(f, "bntAceptar").PerformClick();
            return f;
        }

        [Fact]
        public void TalleColorAgregaUnColorExistenteYUnTalleNuevoALasVariantes() => Ui.Run(() =>
        {
            string u = Unico();
            var p = Producto(u);
            Nuevo("INSERT INTO Colores (Color) VALUES (@p0)", "Otro-" + u);
            // Lists the product's variants as colour/size in creation order.
            string Variantes() => string.Join(",", new Reglas.SQL().GenericQuery(Configuration.strConn, "SELECT c.Color + '/' + t.Talle FROM ProductosVariantes v INNER JOIN Colores c ON v.IdColor = c.IdColor " +
                "INNER JOIN Talles t ON v.IdTalle = t.IdTalle WHERE v.IdProducto = " + p.prod + " ORDER BY v.IdProductoVariante").Rows.Cast<DataRow>().Select(r => r[0]));

            // Adding an existing colour closes the dialog and pairs the colour with the product's
            // existing size.
            Assert.True(TalleColor("C", p.prod, "Otro-" + u).IsDisposed);
            Assert.Equal($"C-{u}/T-{u},Otro-{u}/T-{u}", Variantes());
            // "Nuevo Talle" creates the size and gives it to every colour.
            TalleColor("T", p.prod, "Nuevo Talle", "XXL-" + u);
            Assert.Equal($"C-{u}/T-{u},Otro-{u}/T-{u},C-{u}/XXL-{u},Otro-{u}/XXL-{u}", Variantes());
            // A product with no variants has no size for a colour nor colour for a size: the user is told and the dialog stays open.
            int vacio = Ui.Producto("Vacio-" + u);
            // The product has no variants, so the dialog refuses both the colour and the size.
            foreach (var f in new[] { TalleColor("C", vacio, "Otro-" + u), TalleColor("T", vacio, "XXL-" + u) })
            {
                Assert.False(f.IsDisposed);
                f.Close();
            }
            // Neither refusal created a variant.
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM ProductosVariantes WHERE IdProducto = @p0", vacio)));
        });

        [Fact]
        public void RestaurarStockDestinoDevuelveElLugarElegido() => Ui.Run(() =>
        {
            // Nothing comes checked: confirming without a choice is refused and the dialog stays open.
            using (var f = new frmRestaurarStockDestino())
            {
                // The answers nest. The first Confirmar with nothing chosen is refused with a
                // message, which is answered OK; then the point-of-delivery option is clicked and
                // the second Confirmar closes the dialog.
                Ui.Answer("Confirmar destino del stock", d => Ui.Answer("OK", m => Ui.Answer("Confirmar destino del stock",
                    d2 => Ui.Campo<RadRadioButton>(d2, "optResturarPuntoEntrega").PerformClick())));
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                // The chosen option is exposed after the dialog closes.
                Assert.Equal(frmRestaurarStockDestino.OpcionRestaurar.PuntoEntrega, f.OpcionSeleccionada);
            }
        });

        [Fact]
        public void LaGrillaMuestraSusTextosEnCastellano() => Ui.Run(() =>
        {
            // A default provider is installed first, so the Spanish texts read below can only come
            // from constructing frmBase.
            LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new RadGridLocalizationProvider();
            using (new frmBase()) { }
            var proveedor = LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider;
            Assert.Equal("No hay datos para mostrar", proveedor.GetLocalizedString("NoDataText"));
            // An unknown string id yields an empty string.
            Assert.Equal("", proveedor.GetLocalizedString("NoExiste"));

            // A right click on a column header opens the grid's menu with the provider's texts.
            var g = Abrir(new usrTalles());
            string[] textos = null;
            // The handler captures the menu's item texts and cancels the menu so nothing is shown.
            g.ContextMenuOpening += (s, e) => { textos = e.ContextMenu.Items.Select(i => i.Text).ToArray(); e.Cancel = true; };
            var dgv = g.Controls.OfType<DataGridView>().Single();
            // Row -1 is the header row: the point lies 5 pixels inside the first column's header,
            // halfway down.
            var r = dgv.GetCellDisplayRectangle(0, -1, false); int x = r.X + 5, y = r.Y + r.Height / 2;
            // The protected mouse handlers are called by reflection in down, up, click order, as a
            // right click would arrive.
            foreach (var m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dgv, new object[] { new MouseEventArgs(MouseButtons.Right, 1, x, y, 0) });
            // The form is closed before asserting, so a failed check does not leave it open.
            g.FindForm().Close();
            Assert.Equal(new[] { "Orden ascendente", "Orden descendente", "Borrar ordenamiento" }, textos);
        });
    }
}
