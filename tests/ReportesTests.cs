/*
 * UI tests for the report pages: inventory by location, wholesale tasks by state, and the
 * statistics page with its grid, chart, colour alerts and Excel and PNG exports. Every seeded row
 * carries the class-wide sfx, so assertions can find this run's rows among whatever the database
 * already holds. Each page is prepared in an 1100×800 form through Abrir, and reports are run by
 * clicking btnProcesar. Messages are answered by Aviso, while save dialogs are answered through
 * Ui.Answer handlers that Guardar registers before triggering an export. Exported sheets are read
 * back with MiniExcel as "|"-joined lines and deleted afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;
using Zaltelin.Models;
using Zaltelin.Pages;
using static Zaltelin.Tests.Ui;

namespace Zaltelin.Tests
{
    // Inventario Ubicación, Operaciones tareas/curvas and Estadística, with their exports.
    public class ReportesTests
    {
        /// <summary>
        /// Static, so every test in the class shares one suffix; this is what lets the statistics
        /// data loaded once by DatosEstadistica be found by both tests that use it.
        /// </summary>
        static readonly string sfx = Guid.NewGuid().ToString("N").Substring(0, 6);

        static int Id(string tabla, string campos, params object[] v) =>
            Nuevo($"INSERT INTO {tabla} ({campos}) VALUES ({string.Join(", ", v.Select((x, i) => "@p" + i))})", v);

        /// <summary>
        /// Creates a size named talle+sfx and stores its id in idTalle inside the argument list;
        /// arguments are evaluated left to right, so the id is ready before the variant insert
        /// runs. With talle "40", the code is "I9" + sfx + "40".
        /// </summary>
        static int Variante(int prod, int color, string talle, out int idTalle) =>
            Id("ProductosVariantes", "IdProducto, IdColor, IdTalle, CodigoVariante", prod, color, idTalle = Id("Talles", "Talle", talle + sfx), "I9" + sfx + talle);

        static T Abrir<T>(T page) where T : UserControl, IPreparable
        {
            var f = new Form { Size = new Size(1100, 800) };
            page.Dock = DockStyle.Fill;
            f.Controls.Add(page);
            f.Show();
            // A message during preparation would make Aviso return text, so this requires the page
            // to open silently.
            Assert.Null(Aviso(page.PrepararControl));
            return page;
        }

        // Runs the action, pressing OK on any message it shows; returns the message's caption and text (null if none).
        static string Aviso(Action accion)
        {
            string texto = null;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Only the first modal form is looked at per tick; if several messages appear, the
                // returned text is the last one answered.
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                var b = f == null ? null : Ui.Buscar(f, "OK");
                if (b == null) return;
                texto = f.Text + ": " + string.Join(" ", Todos(f).OfType<Label>().Select(l => l.Text));
                b.PerformClick();
            };
            t.Start();
            try { accion(); } finally { t.Dispose(); }
            return texto;
        }

        /// <summary>
        /// Every descendant, each control listed before its own children.
        /// </summary>
        static IEnumerable<Control> Todos(Control c) => c.Controls.Cast<Control>().SelectMany(h => Todos(h).Prepend(h));
        /// <summary>
        /// Clicks Procesar and requires that no message was shown.
        /// </summary>
        static void Procesar(object page) => Assert.Null(Aviso(C<RadButton>(page, "btnProcesar").PerformClick));

        static T C<T>(object o, string n) => Ui.Campo<T>(o, n);
        static RadGridView Grid(object page) => C<RadGridView>(page, "radGridView1");
        /// <summary>
        /// Null cells become "" through Convert.ToString, so they never match a non-empty value.
        /// </summary>
        static List<GridViewRowInfo> Filas(RadGridView g, string col, string valor) => g.Rows.Where(r => Convert.ToString(r.Cells[col].Value) == valor).ToList();

        // Answers the save dialog with a new file name, as a user types it, and waits for the closing message.
        static string Guardar(string ext, Action accion)
        {
            var ruta = Path.Combine(Path.GetTempPath(), "i9_" + Guid.NewGuid().ToString("N") + ext);
            string aviso = null;
            // Both handlers are registered before the action runs: the save one writes the full
            // path into the combo box whose text ends with the extension, and the OK one keeps the
            // closing message's caption.
            Ui.Answer("Save", f => f.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(ext)).Text = ruta);
            Ui.Answer("OK", f => aviso = f.Text);
            accion();
            // Pumps messages for up to 30 seconds until that caption arrives; the caption then
            // serves as the failure text if the file is missing.
            for (var t = DateTime.Now; aviso == null && DateTime.Now - t < TimeSpan.FromSeconds(30);) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            Assert.True(File.Exists(ruta), aviso);
            return ruta;
        }

        // The exported sheet, one "|"-joined line per row.
        static List<string> Excel(ToolStripMenuItem mnu)
        {
            var ruta = Guardar(".xlsx", mnu.PerformClick);
            var filas = MiniExcelLibs.MiniExcel.Query(ruta).Cast<IDictionary<string, object>>().Select(r => string.Join("|", r.Values.Select(Convert.ToString))).ToList();
            File.Delete(ruta);
            return filas;
        }

        [Fact]
        public void InventarioAgrupaPorUbicacionFiltraYExporta() => Ui.Run(() =>
        {
            int prod = Producto("ProdI9Inv" + sfx), color = Id("Colores", "Color", "Azul");
            int v = Variante(prod, color, "40", out _);
            // The same variant gets stock 7 in a new depot and 3 in a new point of sale, giving
            // one row per location.
            Id("InventarioDeposito", "IdDeposito, IdProductoVariante, Stock", Id("Depositos", "Deposito", "DepI9" + sfx), v, 7);
            Id("InventarioPuntoVenta", "IdPuntoVenta, IdProductoVariante, Stock", Id("PuntosVenta", "PuntoVenta", "PvI9" + sfx), v, 3);
            var page = Abrir(new usrInventario());
            var g = Grid(page);

            var mias = Filas(g, "Producto", "ProdI9Inv" + sfx);
            Assert.Equal(new[] { "Depósito: DepI9" + sfx + "|7", "Punto de Venta: PvI9" + sfx + "|3" },
                mias.Select(r => r.Cells["Ubicacion"].Value + "|" + r.Cells["Stock"].Value).OrderBy(s => s));
            // The grid is grouped by Ubicacion alone, and the grouping column itself is hidden.
            Assert.Equal("Ubicacion", g.GroupDescriptors.Single().GroupNames[0].PropertyName);
            Assert.False(g.Columns["Ubicacion"].IsVisible);

            var xl = Excel(C<ToolStripMenuItem>(page, "mnuExportarExcel"));
            Assert.Equal("Código de Variante|Producto|Color|Talle|Stock Disponible", xl[0]);
            // A group heading fills the first cell and leaves the other four empty, hence the four
            // separators.
            int grupo = xl.IndexOf("Ubicación: Depósito: DepI9" + sfx + "||||");
            Assert.True(grupo > 0);
            // The lines between this group heading and the next hold exactly one of this run's
            // rows.
            Assert.Equal("I9" + sfx + "40|ProdI9Inv" + sfx + "|Azul|40" + sfx + "|7", xl.Skip(grupo + 1).TakeWhile(l => !l.StartsWith("Ubicación")).Single(l => l.Contains(sfx)));

            C<RadRadioButton>(page, "optDeposito").PerformClick();
            // With a location filter chosen, Ubicacion holds the bare location name without its
            // type prefix.
            Assert.Equal("DepI9" + sfx, Filas(g, "Producto", "ProdI9Inv" + sfx).Single().Cells["Ubicacion"].Value);
            Assert.DoesNotContain(g.Rows, r => Convert.ToString(r.Cells["Ubicacion"].Value) == "PvI9" + sfx);
            C<RadRadioButton>(page, "optPuntoVenta").PerformClick();
            Assert.Equal("PvI9" + sfx, Filas(g, "Producto", "ProdI9Inv" + sfx).Single().Cells["Ubicacion"].Value);
            page.FindForm().Dispose();
        });

        [Fact]
        public void OperacionesTareasPorEstadoAgrupadasYExportadas() => Ui.Run(() =>
        {
            int cli = Id("Clientes", "Nombre, Apellido", "Nom", "CliI9" + sfx), prod = Producto("ProdI9Tar" + sfx), color = Id("Colores", "Color", "Rojo");
            int ped = Id("PedidosMayoristas", "IdCliente, Fecha", cli, DateTime.Now);
            // Task 10 is in state 1, task 20 in state 2 and task 30 in state 3. Each task requires
            // 6 pairs of its own size, and only the state-2 task has 4 delivered; the others have
            // NULL.
            foreach (var estado in new[] { 1, 2, 3 })
            {
                int det = Id("PedidosMayoristasDetalle", "IdPedidoMayorista, IdProducto, IdColor, Tarea, Cantidad, IdStatusTarea", ped, prod, color, estado * 10, 1, estado);
                Variante(prod, color, "T" + estado, out int talle);
                Id("PedidosMayoristasTalles", "IdPedidoMayoristaDetalle, IdTalle, Cantidad, Entregado", det, talle, 6, estado == 2 ? (object)4 : DBNull.Value);
            }
            var page = Abrir(new usrOperacionesTareas());
            var g = Grid(page);
            string Mia() => string.Join(";", Filas(g, "Producto", "ProdI9Tar" + sfx).Select(r => $"{r.Cells["Tarea"].Value}|{r.Cells["Estado"].Value}|{r.Cells["ParesRequeridos"].Value}|{r.Cells["ParesEntregados"].Value}"));

            // The page starts on state 2, so only task 20 shows, with its 4 delivered pairs.
            Assert.Equal("20|Confirmada|6|4", Mia());
            // Groups nest by order and then by product, with the client id column hidden.
            Assert.Equal(new[] { "IdPedidoMayorista", "Producto" }, g.GroupDescriptors.Select(d => d.GroupNames[0].PropertyName));
            Assert.False(g.Columns["IdCliente"].IsVisible);
            var xl = Excel(C<ToolStripMenuItem>(page, "mnuExportarExcel"));
            Assert.StartsWith("Id Pedido Mayorista|Fecha|Cliente|Producto|Color|Tarea|Cant. tareas|Barcode|Talle|Pares requeridos|Pares entregados|Estado Operación", xl[0]);
            int grupo = xl.FindIndex(l => l.StartsWith("Id Pedido Mayorista: " + ped + "|"));
            Assert.StartsWith("Producto: ProdI9Tar" + sfx + "|", xl[grupo + 1]);
            // Two lines below the order heading, after the product heading, comes the task's
            // detail row carrying its barcode and size.
            Assert.Contains("|ProdI9Tar" + sfx + "|Rojo|20|1|I9" + sfx + "T2|T2" + sfx + "|6|4|Confirmada", xl[grupo + 2]);

            C<RadRadioButton>(page, "optEnProceso").PerformClick();
            Procesar(page);
            // The NULL delivered count is shown as 0.
            Assert.Equal("10|En proceso|6|0", Mia());
            C<RadRadioButton>(page, "optCancelada").PerformClick();
            Procesar(page);
            Assert.Equal("30|Cancelada|6|0", Mia());
            page.FindForm().Dispose();
        });

        // March 2003 holds only these rows: two variants of one product, an entry, two exits to a client, a wholesale task.
        static bool estCargada;
        static string ProdEst => "ProdI9Est" + sfx;
        static void DatosEstadistica()
        {
            if (estCargada) return;
            estCargada = true;
            int prod = Producto(ProdEst), color = Id("Colores", "Color", "Verde");
            int dep = Id("Depositos", "Deposito", "DepI9Est" + sfx), cli = Id("Clientes", "Nombre, Apellido, Email", "Nom", "CliI9Est" + sfx, "i9@tienda.example");
            int v1 = Variante(prod, color, "E1", out int t1), v2 = Variante(prod, color, "E2", out _);
            Id("InventarioDeposito", "IdDeposito, IdProductoVariante, Stock", dep, v1, 900000);
            Id("InventarioDeposito", "IdDeposito, IdProductoVariante, Stock", dep, v2, 1);
            foreach (var (tipo, dia, v, cant) in new[] { (1, 5, v1, 50), (2, 10, v1, 30), (2, 11, v2, 300) })
            {
                int op = Id("OperacionesStock", "Fecha, IdTipoOperacion, IdDepositoOrigen, IdCliente", new DateTime(2003, 3, dia, 10, 0, 0), tipo, dep, tipo == 2 ? (object)cli : DBNull.Value);
                Id("OperacionesStockDetalle", "IdOperacionStock, IdProductoVariante, IdDepositoOrigen, Cantidad, PrecioUnitario", op, v, dep, cant, 1000m);
            }
            int det = Id("PedidosMayoristasDetalle", "IdPedidoMayorista, IdProducto, IdColor, Tarea, Cantidad, IdStatusTarea",
                Id("PedidosMayoristas", "IdCliente, Fecha", cli, new DateTime(2003, 3, 12)), prod, color, 7, 1, 2);
            Id("PedidosMayoristasTalles", "IdPedidoMayoristaDetalle, IdTalle, Cantidad, Entregado", det, t1, 10, 4);
        }

        static RadGridView Procesar(usrEstadisticas page, string estadistica)
        {
            // 1 to 30 March 2003, which holds only the rows above; the radio button is named "opt"
            // + the statistic.
            C<RadDateTimePicker>(page, "dtpDesde").Value = new DateTime(2003, 3, 1);
            C<RadDateTimePicker>(page, "dtpHasta").Value = new DateTime(2003, 3, 30);
            C<RadRadioButton>(page, "opt" + estadistica).PerformClick();
            Procesar(page);
            return Grid(page);
        }

        static string Texto(RadGridView g, GridViewRowInfo r, string col) =>
            Convert.ToString(C<DataGridView>(g, "dgv").Rows.Cast<DataGridViewRow>().Single(x => x.Tag == r).Cells[col].FormattedValue);

        /// <summary>
        /// Renders each bar series as "name=category:value,…" and joins the series with ";".
        /// </summary>
        static string Barras(RadChartView ch) => string.Join(";", ch.Series.OfType<BarSeries>().Select(s => s.Name + "=" + string.Join(",", s.DataPoints.Select(p => p.Category + ":" + p.Value))));

        // Pixels of pure red in one grid row, as drawn on screen.
        static int Rojos(DataGridView d, int fila)
        {
            // Draws the control into a bitmap and counts pixels inside the row's displayed
            // rectangle with R above 200 and G and B below 50.
            using (var b = new Bitmap(d.Width, d.Height))
            {
                d.DrawToBitmap(b, new Rectangle(Point.Empty, d.Size));
                var r = d.GetRowDisplayRectangle(fila, true);
                int n = 0;
                for (int x = r.Left; x < r.Right; x++)
                    for (int y = r.Top; y < r.Bottom; y++) { var c = b.GetPixel(x, y); if (c.R > 200 && c.G < 50 && c.B < 50) n++; }
                return n;
            }
        }

        [Fact]
        public void EstadisticaMuestraGrillaGraficoAlertasYExporta() => Ui.Run(() =>
        {
            DatosEstadistica();
            var page = Abrir(new usrEstadisticas());
            var ch = C<RadChartView>(page, "radChartView1");
            // With no statistic chosen, processing ends in this message.
            Assert.EndsWith(": Seleccione una estadística a procesar.", Aviso(C<RadButton>(page, "btnProcesar").PerformClick));

            var g = Procesar(page, "AlertasReposicion");
            // Difference is stock minus recommended: 1 − 20 = −19 for E2 and 900000 − 2 = 899998
            // for E1. The grid shows them with "." for thousands and "," for decimals, and the
            // short row is listed first.
            Assert.Equal(new[] { "E2" + sfx + "|Reposición Sugerida|20,00|-19,00", "E1" + sfx + "|Stock Suficiente|2,00|899.998,00" },
                g.Rows.Select(r => $"{r.Cells["Talle"].Value}|{r.Cells["Estado"].Value}|{Texto(g, r, "StockRecomendado")}|{Texto(g, r, "Diferencia")}"));
            Assert.Equal($"Stock Actual={ProdEst}:1;Stock Recomendado={ProdEst}:20", Barras(ch));
            Assert.Equal(ElementVisibility.Visible, ch.ChartElement.TitleElement.Visibility);
            var dgv = C<DataGridView>(g, "dgv");
            // Only the row that needs restocking is drawn with red.
            Assert.True(Rojos(dgv, 0) > 0);
            Assert.Equal(0, Rojos(dgv, 1));

            var xl = Excel(C<ToolStripMenuItem>(page, "mnuExportarExcel"));
            Assert.Equal("Producto|Color|Talle|Stock Actual|Rotación Mensual|Stock Recomendado|Diferencia|Estado", xl[0]);
            // The sheet holds raw numbers and lists only the row that needs restocking, the same
            // figures the grid formats.
            Assert.Equal($"{ProdEst}|Verde|E2{sfx}|1|300|20|-19|Reposición Sugerida", xl[1]);

            var png = Guardar(".png", C<ToolStripMenuItem>(page, "mnuExportarGrafico").PerformClick);
            using (var img = new Bitmap(png))
            {
                Assert.Equal(ch.Size, img.Size);
                // The saved image matches the chart's size and contains this bar colour somewhere.
                Assert.Contains(Color.FromArgb(52, 152, 219).ToArgb(), Enumerable.Range(0, img.Width).SelectMany(x => Enumerable.Range(0, img.Height).Select(y => img.GetPixel(x, y).ToArgb())));
            }
            File.Delete(png);
            g = Procesar(page, "TopClientes");
            Assert.Equal(ElementVisibility.Collapsed, ch.ChartElement.TitleElement.Visibility);
            var fila = Filas(g, "Cliente", "CliI9Est" + sfx + ", Nom").Single();
            // Two exits of 30 and 300 at 1000 each give 330000, shown with no decimals.
            Assert.Equal("$ 330.000", Texto(g, fila, "TotalComprado"));
            Assert.Equal("${0:N0}", ch.Series.OfType<BarSeries>().Single(s => s.Name == "CliI9Est" + sfx + ", Nom").LabelFormat);
            Assert.Contains("CliI9Est" + sfx + ", Nom=CliI9Est" + sfx + ", Nom:330000", Barras(ch));

            g = Procesar(page, "EntradasSalidasPorMes");
            // One month, with the 50 units in and 30 + 300 = 330 units out.
            Assert.Equal("Ingresos=2003-03:50;Egresos=2003-03:330", Barras(ch));
            // Whole days, whatever the pickers' clock or the machine's date format: the 5th's entry at
            // 10:00 and the 10th's exit at 10:00 count.
            C<RadDateTimePicker>(page, "dtpDesde").Value = new DateTime(2003, 3, 5, 12, 0, 0);
            C<RadDateTimePicker>(page, "dtpHasta").Value = new DateTime(2003, 3, 10, 8, 0, 0);
            var cultura = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            // Processing runs under en-US; from the 5th at 12:00 to the 10th at 08:00 still counts
            // both 10:00 movements, while the 11th's exit of 300 stays out, leaving 30.
            try { Procesar(page); } finally { CultureInfo.CurrentCulture = cultura; }
            Assert.Equal("Ingresos=2003-03:50;Egresos=2003-03:30", Barras(ch));

            // Rotation by location: the grid holds every row, the chart the first ten.
            int prod = Producto("ProdI9Rot" + sfx), color = Id("Colores", "Color", "Azul"), dep = Id("Depositos", "Deposito", "DepI9Rot" + sfx);
            // Eleven variants R1 to R11, each with one exit of i units on 2 April.
            for (int i = 1; i <= 11; i++)
                Id("OperacionesStockDetalle", "IdOperacionStock, IdProductoVariante, IdDepositoOrigen, Cantidad, PrecioUnitario",
                    Id("OperacionesStock", "Fecha, IdTipoOperacion, IdDepositoOrigen", new DateTime(2003, 4, 2), 2, dep), Variante(prod, color, "R" + i, out _), dep, i, 1m);
            C<RadDateTimePicker>(page, "dtpDesde").Value = new DateTime(2003, 4, 1);
            C<RadDateTimePicker>(page, "dtpHasta").Value = new DateTime(2003, 4, 30);
            C<RadRadioButton>(page, "optRotacionPorUbicacion").PerformClick();
            Procesar(page);
            Assert.Equal(11, Grid(page).RowCount);
            Assert.Equal(10, ch.Series.Count);

            page.FindForm().Dispose();
        });

        [Fact]
        public void EstadisticasDevuelvenSusColumnas() => Ui.Run(() =>
        {
            DatosEstadistica();
            var page = Abrir(new usrEstadisticas());
            var estadisticas = new[] { "TopProductosStock", "RotacionPorUbicacion", "EntradasSalidasPorMes", "TiposOperacion", "TopClientes", "CumplimientoMayorista", "AlertasReposicion" };
            var columnas = new[] { "Producto Categoria StockTotal", "Producto Color Talle Ubicacion Egresos", "Periodo TotalIngresos TotalEgresos", "TipoOperacion Cantidad",
                "Cliente Email TotalComprado", "Producto Tarea CantidadTareas TotalEntregado TotalRequerido PorcentajeCumplido",
                "Producto Color Talle StockActual RotacionMensual StockRecomendado Diferencia Estado" };
            for (int i = 0; i < 7; i++)
            {
                var g = Procesar(page, estadisticas[i]);
                Assert.Equal(columnas[i], string.Join(" ", g.Columns.Select(c => c.Name)));
                Assert.True(g.RowCount > 0 && C<RadChartView>(page, "radChartView1").Series.Count > 0, estadisticas[i]);
            }
            // 4 of 10 pairs delivered gives 40%.
            var f = Procesar(page, "CumplimientoMayorista").Rows.Single(r => Convert.ToString(r.Cells["Producto"].Value) == ProdEst);
            Assert.Equal("40%", Texto(Grid(page), f, "PorcentajeCumplido"));
            // The task column is headed "Curva".
            Assert.Equal("Curva", Grid(page).Columns["Tarea"].HeaderText);
            page.FindForm().Dispose();
        });

        // A grid row that notes the thread on which each of its values is read.
        public class FilaLeida
        {
            /// <summary>
            /// Filled from any thread the getter runs on, so every access takes the list's lock.
            /// </summary>
            public static readonly List<int> Hilos = new List<int>();
            public string Producto { get { lock (Hilos) Hilos.Add(System.Threading.Thread.CurrentThread.ManagedThreadId); return "ProdI9Hilo" + sfx; } }
        }

        [Fact]
        public void ExportarLeeLaGrillaEnElHiloDeLaPantalla() => Ui.Run(() =>
        {
            var f = new Form();
            var g = new RadGridView { Dock = DockStyle.Fill, DataSource = new List<FilaLeida> { new FilaLeida() } };
            f.Controls.Add(g);
            f.Show();
            lock (FilaLeida.Hilos) FilaLeida.Hilos.Clear();
            // Runs the export on a grid bound to FilaLeida rows; its return value is not used.
            var ruta = Guardar(".xlsx", () => { var _ = Zaltelin.Services.ExportarExcel.ExportarGridAExcel(g, f); });
            var filas = MiniExcelLibs.MiniExcel.Query(ruta).Cast<IDictionary<string, object>>().Select(r => string.Join("|", r.Values.Select(Convert.ToString))).ToList();
            File.Delete(ruta);
            f.Dispose();
            Assert.Equal(new[] { "Producto", "ProdI9Hilo" + sfx }, filas);
            // Every read of the row's value happened on the thread running the test, the one that
            // owns the form.
            lock (FilaLeida.Hilos) Assert.Equal(new[] { System.Threading.Thread.CurrentThread.ManagedThreadId }, FilaLeida.Hilos.Distinct());
        });
    }
}
