/*
 * Runs warehouse and sales statistics over a date range and shows each result both as a grid and
 * as a bar chart. The user picks one statistic with a radio option and presses the process button;
 * the handler turns the choice into a text key, runs a stored procedure through the shared SQL
 * helper and binds the returned table to the grid. The same key then drives ConfigurarGrid, which
 * renames and formats known columns, and PrepararGrafico, which rebuilds the chart series from the
 * same table. Context menus export the grid to Excel or save the chart as a PNG, and a
 * cell-formatting handler highlights restock alerts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Zaltelin.Pages
{
    public partial class usrEstadisticas : UserControl, IPreparable
    {
        public usrEstadisticas()
        {
            InitializeComponent();
            // Attached after InitializeComponent because radGridView1 only exists once the
            // designer code has created it.
            this.radGridView1.CellFormatting += new CellFormattingEventHandler(this.RadGridView1_CellFormatting);



        }

        /// <summary>
        /// Puts the page back to its starting state: a range from three months ago to now, no
        /// statistic selected, and an empty grid and chart, so nothing from an earlier run stays on
        /// screen.
        /// </summary>
        public void PrepararControl()
        {
            dtpDesde.Value = DateTime.Now.AddMonths(-3);
            dtpHasta.Value = DateTime.Now;

            optTopProductosStock.CheckState = System.Windows.Forms.CheckState.Unchecked;
            optRotacionPorUbicacion.CheckState = System.Windows.Forms.CheckState.Unchecked;
            optEntradasSalidasPorMes.CheckState = System.Windows.Forms.CheckState.Unchecked;
            optTiposOperacion.CheckState = System.Windows.Forms.CheckState.Unchecked;
            optTopClientes.CheckState = System.Windows.Forms.CheckState.Unchecked;
            optCumplimientoMayorista.CheckState = System.Windows.Forms.CheckState.Unchecked;
            optAlertasReposicion.CheckState = System.Windows.Forms.CheckState.Unchecked;




            // Unbinding the grid and clearing the series removes both views of the last result;
            // the chart title is left as is, but PrepararGrafico hides it on its next run.
            radGridView1.DataSource = null;
            radChartView1.Series.Clear();
        }

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Dates are sent to the procedures as ISO 8601 text ("s"), time of day included,
                // which the server reads the same whatever the regional settings or its language.
                string desde = dtpDesde.Value.ToString("s");
                string hasta = dtpHasta.Value.ToString("s");

                string estadistica = "";

                // The options are tested in a fixed order and the first checked one wins, so if
                // more than one were checked the earlier option in this chain would be used.
                if (optTopProductosStock.CheckState == System.Windows.Forms.CheckState.Checked)
                    estadistica = "TopProductosStock";
                else if (optRotacionPorUbicacion.CheckState == System.Windows.Forms.CheckState.Checked)
                    estadistica = "RotacionPorUbicacion";
                else if (optEntradasSalidasPorMes.CheckState == System.Windows.Forms.CheckState.Checked)
                    estadistica = "EntradasSalidasPorMes";
                else if (optTiposOperacion.CheckState == System.Windows.Forms.CheckState.Checked)
                    estadistica = "TiposOperacion";
                else if (optTopClientes.CheckState == System.Windows.Forms.CheckState.Checked)
                    estadistica = "TopClientes";
                else if (optCumplimientoMayorista.CheckState == System.Windows.Forms.CheckState.Checked)
                    estadistica = "CumplimientoMayorista";
                else if (optAlertasReposicion.CheckState == System.Windows.Forms.CheckState.Checked)
                    estadistica = "AlertasReposicion";
                else
                {
                    // Returning here still passes through the finally block, so the wait cursor
                    // set above is reset even when no query runs.
                    RadMessageBox.Show("Seleccione una estadística a procesar.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }

                DataTable dt;

                // Restock alerts use a procedure of their own whose third argument is a number,
                // while every other statistic goes to one shared procedure that receives the key
                // text as its third argument.
                if (estadistica == "AlertasReposicion")
                {
                    int diasPrediccion = 2;
                    dt = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn,
                        $"EXEC spAlertasReposicion '{desde}', '{hasta}', {diasPrediccion}");
                }
                else
                {
                    dt = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn,
                        $"EXEC spEstadisticas '{desde}', '{hasta}', '{estadistica}'");
                }

                // Binding creates the grid columns from the table, which must happen before
                // ConfigurarGrid looks columns up by name.
                radGridView1.DataSource = dt;
                radGridView1.BestFitColumns();

                ConfigurarGrid(estadistica);
                // The chart reads the same DataTable as the grid, so both views show one query
                // result; a failure here, such as converting a DBNull value to double, lands in
                // the catch below after the grid has already been filled.
                PrepararGrafico(estadistica, dt);
            }
            catch (Exception)
            {
                // Every failure, whether in the query, the grid setup or the chart, ends in this
                // one generic message and the exception details are not shown.
                RadMessageBox.Show("Error al procesar la consulta.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }


        /// <summary>
        /// Gives the grid readable Spanish headers and number formats for the chosen statistic;
        /// columns not named in its case keep their raw column name as header.
        /// </summary>
        private void ConfigurarGrid(string estadistica)
        {
            foreach (GridViewDataColumn col in radGridView1.Columns)
            {
                // Every header starts as its column name, so any column the procedure returns that
                // the switch below does not mention still shows a sensible title.
                col.HeaderText = col.Name;
            }

            switch (estadistica)
            {
                case "TopProductosStock":
                    radGridView1.Columns["Producto"].HeaderText = "Producto";
                    radGridView1.Columns["Categoria"].HeaderText = "Categoría";
                    radGridView1.Columns["StockTotal"].HeaderText = "Stock Total";
                    // N0 groups thousands and drops decimals, so 12345.6 displays as 12,346, with
                    // separators taken from the current culture.
                    radGridView1.Columns["StockTotal"].FormatString = "{0:N0}";
                    break;

                case "TopClientes":
                    radGridView1.Columns["Cliente"].HeaderText = "Cliente";
                    radGridView1.Columns["Email"].HeaderText = "Email";
                    radGridView1.Columns["TotalComprado"].HeaderText = "Total Comprado";
                    radGridView1.Columns["TotalComprado"].FormatString = "$ {0:N0}";
                    break;

                case "RotacionPorUbicacion":
                    radGridView1.Columns["Producto"].HeaderText = "Producto";
                    radGridView1.Columns["Color"].HeaderText = "Color";
                    radGridView1.Columns["Talle"].HeaderText = "Talle";
                    radGridView1.Columns["Ubicacion"].HeaderText = "Ubicación";
                    break;

                case "CumplimientoMayorista":
                    radGridView1.Columns["Producto"].HeaderText = "Producto";
                    radGridView1.Columns["Tarea"].HeaderText = "Curva";
                    radGridView1.Columns["CantidadTareas"].HeaderText = "Cant. Tareas";
                    radGridView1.Columns["TotalEntregado"].HeaderText = "Entregado";
                    radGridView1.Columns["TotalRequerido"].HeaderText = "Requerido";
                    radGridView1.Columns["PorcentajeCumplido"].HeaderText = "Cumplimiento %";
                    // The procedure is expected to return the percentage already scaled to 0..100;
                    // 87.6 displays as 88%.
                    radGridView1.Columns["PorcentajeCumplido"].FormatString = "{0:N0}%";
                    break;

                case "TiposOperacion":
                    radGridView1.Columns["TipoOperacion"].HeaderText = "Tipo de Operación";
                    radGridView1.Columns["Cantidad"].HeaderText = "Cantidad";
                    radGridView1.Columns["Cantidad"].FormatString = "{0:N0}";
                    break;

                case "EntradasSalidasPorMes":
                    radGridView1.Columns["Periodo"].HeaderText = "Periodo";
                    radGridView1.Columns["TotalIngresos"].HeaderText = "Ingresos";
                    radGridView1.Columns["TotalEgresos"].HeaderText = "Egresos";
                    break;
                case "AlertasReposicion":
                    radGridView1.Columns["Producto"].HeaderText = "Producto";
                    radGridView1.Columns["Color"].HeaderText = "Color";
                    radGridView1.Columns["Talle"].HeaderText = "Talle";
                    radGridView1.Columns["StockActual"].HeaderText = "Stock Actual";
                    radGridView1.Columns["RotacionMensual"].HeaderText = "Rotación Mensual";
                    // Two decimals keep small monthly rotation values visible; 0.456 shows as
                    // 0.46.
                    radGridView1.Columns["RotacionMensual"].FormatString = "{0:N2}";
                    
                    radGridView1.Columns["StockRecomendado"].HeaderText = "Stock Recomendado";
                    radGridView1.Columns["StockRecomendado"].FormatString = "{0:N2}";
                    radGridView1.Columns["Diferencia"].HeaderText = "Diferencia";
                    radGridView1.Columns["Diferencia"].FormatString = "{0:N2}";
                    radGridView1.Columns["Estado"].HeaderText = "Estado";

                    break;
            }

            // Fitted again because the new header texts can be wider than the raw names measured
            // on binding.
            radGridView1.BestFitColumns();
        }


        /// <summary>
        /// Rebuilds the chart from the query result: single-value statistics get one bar per row
        /// for the first ten rows, while monthly flows and restock alerts get two paired series
        /// compared per category.
        /// </summary>
        private void PrepararGrafico(string estadistica, DataTable dt)
        {
            radChartView1.Series.Clear();
            // The title is hidden on every run and only the restock alerts case turns it back on,
            // so its text never lingers over another statistic.
            radChartView1.ChartElement.TitleElement.Visibility = ElementVisibility.Collapsed;

            // With no rows the chart stays empty and the method returns before the legend is
            // switched on.
            if (dt == null || dt.Rows.Count == 0)
                return;

            // Only the first ten rows in the order the procedure returned them are charted; the
            // grid still shows every row.
            var topRows = dt.AsEnumerable().Take(10).ToList();

            // Ten colours match the ten charted rows, so in the per-item chart each bar gets a
            // different colour.
            List<System.Drawing.Color> colores = new List<System.Drawing.Color>
    {
        System.Drawing.Color.FromArgb(52, 152, 219),  // Azul
        System.Drawing.Color.FromArgb(231, 76, 60),   // Rojo
        System.Drawing.Color.FromArgb(46, 204, 113),  // Verde
        System.Drawing.Color.FromArgb(155, 89, 182),  // Violeta
        System.Drawing.Color.FromArgb(241, 196, 15),  // Amarillo
        System.Drawing.Color.FromArgb(230, 126, 34),  // Naranja
        System.Drawing.Color.FromArgb(26, 188, 156),  // Turquesa
        System.Drawing.Color.FromArgb(149, 165, 166), // Gris Claro
        System.Drawing.Color.FromArgb(243, 156, 18),  // Naranja Fuerte
        System.Drawing.Color.FromArgb(127, 140, 141)  // Gris Oscuro
    };

            // --- Función local reutilizable ---
            BarSeries CrearBarSeriesPorItem(string nombreSerie, string valorCampo, string labelCampo, bool isPesos = false)
            {
                // Each row becomes a series of its own with one point, so the legend lists every
                // item by name with its own colour; the index modulo the list length would only
                // repeat colours past ten rows.
                for (int i = 0; i < topRows.Count; i++)
                {
                    DataRow row = topRows[i];
                    double valor = Convert.ToDouble(row[valorCampo]);
                    string etiqueta = row[labelCampo].ToString();

                    var serieBarras = new BarSeries
                    {
                        Name = etiqueta,
                        CombineMode = ChartSeriesCombineMode.Cluster,
                        LegendTitle = etiqueta
                    };

                    var punto = new CategoricalDataPoint(valor, etiqueta);
                    serieBarras.DataPoints.Add(punto);

                    // White ForeColor is set with the fill colour so the labels drawn on the bars
                    // stay readable.
                    serieBarras.BackColor = colores[i % colores.Count];
                    serieBarras.ForeColor = System.Drawing.Color.White;

                    serieBarras.ShowLabels = true;
                    if (isPesos)
                    {
                        // For amounts of money, a value of 15300 is labelled $15,300.
                        serieBarras.LabelFormat = "${0:N0}";
                    }

                    radChartView1.Series.Add(serieBarras);
                }

                // The series are added to the chart inside the loop, so the callers ignore this
                // return value.
                return null;
            }


            switch (estadistica)
            {
                case "TopClientes":

                    // Only the top clients case formats labels as currency; the column names come
                    // from the two lookup methods below.
                    CrearBarSeriesPorItem("", ObtenerCampoValor(estadistica), ObtenerCampoEtiqueta(estadistica), true);
                    break;

                case "TopProductosStock":
                case "RotacionPorUbicacion":
                case "CumplimientoMayorista":
                case "TiposOperacion":
                    CrearBarSeriesPorItem("", ObtenerCampoValor(estadistica), ObtenerCampoEtiqueta(estadistica));
                    break;
                case "EntradasSalidasPorMes":
                    var serieIngresos = new BarSeries { Name = "Ingresos" };
                    var serieEgresos = new BarSeries { Name = "Egresos" };

                    // Keeps the ten periods with the largest combined income plus outflow, then
                    // sorts them by Periodo as text; with twelve months the two quietest drop out,
                    // and the result is chronological only when the period text sorts by date, as
                    // a year-month form does.
                    var topPorFecha = dt.AsEnumerable()
                        .OrderByDescending(r => Convert.ToDouble(r["TotalIngresos"]) + Convert.ToDouble(r["TotalEgresos"]))
                        .Take(10)
                        .OrderBy(r => r["Periodo"].ToString()); // Orden cronológico

                    foreach (var row in topPorFecha)
                    {
                        string etiqueta = row["Periodo"].ToString();

                        // Both series use the same period text as category, so each period shows
                        // an income bar next to an outflow bar.
                        serieIngresos.DataPoints.Add(new CategoricalDataPoint(Convert.ToDouble(row["TotalIngresos"]), etiqueta));
                        serieEgresos.DataPoints.Add(new CategoricalDataPoint(Convert.ToDouble(row["TotalEgresos"]), etiqueta));
                    }

                    serieIngresos.ShowLabels = true;
                    serieEgresos.ShowLabels = true;
                    serieIngresos.BackColor = colores[0];
                    serieEgresos.BackColor = colores[1];
                    serieIngresos.ForeColor = System.Drawing.Color.White;
                    serieEgresos.ForeColor = System.Drawing.Color.White;
                    radChartView1.Series.Add(serieIngresos);
                    radChartView1.Series.Add(serieEgresos);
                    break;


                case "AlertasReposicion":
                    var serieStock = new BarSeries
                    {
                        Name = "Stock Actual",
                        LegendTitle = "Stock Actual"
                        
                    };

                    var serieRecomendado = new BarSeries
                    {
                        Name = "Stock Recomendado",
                        LegendTitle = "Stock Recomendado"
                    };

                    // Filtrar y tomar el top 10 por "Estado = Reposición Sugerida"
                    var topPorReposicion = dt.AsEnumerable()
                        .Where(r => r["Estado"].ToString() == "Reposición Sugerida")
                        .Take(10)
                        .ToList();

                    foreach (var row in topPorReposicion)
                    {
                        string etiqueta = row["Producto"].ToString(); // Mostrar solo el nombre del producto

                        double stockActual = Convert.ToDouble(row["StockActual"]);
                        double stockSugerido = Convert.ToDouble(row["StockRecomendado"]);

                        // Redondear sin decimales
                        var stockActualEntero = (int)Math.Round(stockActual);
                        // Math.Round rounds halves to the even integer, so 2.5 becomes 2 and 3.5
                        // becomes 4.
                        var stockSugeridoEntero = (int)Math.Round(stockSugerido);

                        serieStock.DataPoints.Add(new CategoricalDataPoint(stockActualEntero, etiqueta));
                        serieRecomendado.DataPoints.Add(new CategoricalDataPoint(stockSugeridoEntero, etiqueta));
                    }


                    serieStock.ShowLabels = true;
                    serieRecomendado.ShowLabels = true;
                    serieStock.BackColor = colores[0];
                    serieRecomendado.BackColor = colores[1];
                    serieStock.ForeColor = System.Drawing.Color.White;
                    serieRecomendado.ForeColor = System.Drawing.Color.White;
                    radChartView1.Series.Add(serieStock);
                    radChartView1.Series.Add(serieRecomendado);

                    // The title explains why the chart shows fewer items than the grid when some
                    // rows have another state.
                    radChartView1.ChartElement.TitlePosition = Telerik.WinControls.UI.TitlePosition.Top;
                    radChartView1.ChartElement.TitleElement.Text = $" Solo se muestran productos con reposición sugerida (Top 10)";
                    radChartView1.ChartElement.TitleElement.Font = new System.Drawing.Font("Segoe UI", 10f, System.Drawing.FontStyle.Regular);
                    radChartView1.ChartElement.TitleElement.ForeColor = System.Drawing.Color.Black;

                    radChartView1.ChartElement.TitleElement.Visibility = ElementVisibility.Visible;

                    break;
            }

            radChartView1.ShowLegend = true;
        }


        /// <summary>
        /// Maps a statistic key to the column plotted as bar height; the two statistics charted
        /// with paired series never call it, which is why they fall to the default.
        /// </summary>
        private string ObtenerCampoValor(string estadistica)
        {
            switch (estadistica)
            {
                case "TopProductosStock": return "StockTotal";
                case "TopClientes": return "TotalComprado";
                case "RotacionPorUbicacion": return "Egresos";
                case "CumplimientoMayorista": return "PorcentajeCumplido";
                case "TiposOperacion": return "Cantidad";

                default: return "";
            }
        }

        /// <summary>
        /// Maps a statistic key to the column used as bar label and legend entry, paired case by
        /// case with ObtenerCampoValor.
        /// </summary>
        private string ObtenerCampoEtiqueta(string estadistica)
        {
            switch (estadistica)
            {
                case "TopProductosStock": return "Producto";
                case "TopClientes": return "Cliente";
                case "RotacionPorUbicacion": return "Ubicacion";
                case "CumplimientoMayorista": return "Producto";
                case "TiposOperacion": return "TipoOperacion";

                default: return "";
            }
        }

        /// <summary>
        /// async void because it is an event handler. The export is awaited.
        /// </summary>
        private async void mnuExportarExcel_Click(object sender, EventArgs e)
        {
            // An empty grid is reported to the user instead of starting an export with nothing in
            // it.
            if (radGridView1.RowCount == 0)
            {
                MessageBox.Show("No hay datos para exportar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The owning form is passed to the export service along with the grid; FindForm
            // returns null when the control is not hosted on a form.
            Form parentForm = radGridView1.FindForm();
            await Services.ExportarExcel.ExportarGridAExcel(radGridView1, parentForm);
        }

        /// <summary>
        /// Saves the chart exactly as it is drawn on screen, at the control's current pixel size,
        /// as a PNG chosen by the user.
        /// </summary>
        private void mnuExportarGrafico_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Guardar gráfico como imagen";
                sfd.Filter = "PNG Image|*.png";
                sfd.FileName = "grafico_estadistica.png";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using System.Drawing.Bitmap target = new System.Drawing.Bitmap(radChartView1.Width, radChartView1.Height);
                        // DrawToBitmap renders the visible control, so series, labels, legend and
                        // title all end up in the image.
                        radChartView1.DrawToBitmap(target, new System.Drawing.Rectangle(0, 0, target.Width, target.Height));
                        target.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);

                        RadMessageBox.Show("El gráfico fue exportado correctamente.", "Exportación", MessageBoxButtons.OK, RadMessageIcon.Info);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from rendering or writing the file are shown with their
                        // message rather than passed to the caller.
                        RadMessageBox.Show("Error al guardar la imagen:\n" + ex.Message, "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    }
                }
            }
        }


        /// <summary>
        /// Marks restock alerts in the Estado column in red bold text and puts back the default
        /// look for every other state.
        /// </summary>
        private void RadGridView1_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "Estado")
            {
                if (e.Row is GridViewDataRowInfo row)
                {
                    // The null-conditional keeps empty cells from throwing and sends them to the
                    // reset branch.
                    if (row.Cells["Estado"].Value?.ToString() == "Reposición Sugerida")
                    {
                        e.CellElement.ForeColor = System.Drawing.Color.Red;
                        // The bold font is built once from the first alert cell's family and size
                        // and then shared by every alert cell, instead of creating a new Font on
                        // each formatting event.
                        e.CellElement.Font = fuenteAlerta ??= new System.Drawing.Font(e.CellElement.Font.FontFamily, e.CellElement.Font.Size, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {

                        // The grid reuses cell elements as it scrolls, so without clearing these
                        // local values a cell that once showed an alert would keep red bold text
                        // on a row in another state.
                        e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, ValueResetFlags.Local);
                        e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, ValueResetFlags.Local);

                    }
                }
            }

        }

        /// <summary>
        /// Static, so every instance of this page shares one SQL helper for its queries.
        /// </summary>
        private static Reglas.SQL rdn = new Reglas.SQL();

        // The bold font of the restock alerts, made on the first formatting pass and reused.
        private System.Drawing.Font fuenteAlerta;
    }
}
