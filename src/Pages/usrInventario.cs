/*
 * Shows stock per location in a grouped grid. The radio buttons pick one of three SQL queries:
 * deposits only, points of sale only, or both combined. `CargarGrid` runs the chosen query, binds
 * the resulting table to the grid, groups rows by `Ubicacion` and sets headers and widths.
 * `PrepararControl` and the two radio-button handlers each rerun `CargarGrid`. Changing the
 * grouping hides or reshows columns, and the context menu exports the grid to Excel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zaltelin.Models;
using Zaltelin.Services;

namespace Zaltelin.Pages
{
    public partial class usrInventario : UserControl, IPreparable
    {
        /// <summary>
        /// Static, so every instance of this control shares one query helper.
        /// </summary>
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrInventario()
        {
            InitializeComponent();
        }

        private void usrInventario_VisibleChanged(object sender, EventArgs e)
        {
           
        }

        public void PrepararControl()
        {
            // The constructor runs no query, so the grid stays empty until this is called.
            CargarGrid();
        }

        private void CargarGrid()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable dtResultados = null;
            var sb = new System.Text.StringBuilder();

            // `optTodos` is checked first and deposits second. If neither reports `Checked`, the
            // point-of-sale query runs by default.
            if (optTodos.CheckState == CheckState.Checked)
            {
                // In the combined query, each location name gets a prefix so deposits and points
                // of sale with the same name fall into separate groups. For example, a deposit
                // "Centro" and a point of sale "Centro" become "Depósito: Centro" and "Punto de
                // Venta: Centro".
                sb.Append("SELECT 'Depósito: ' + t2.Deposito AS Ubicacion, " + Environment.NewLine);
                sb.Append("       t3.CodigoVariante, t6.Producto, t4.Color, t5.Talle, t1.Stock " + Environment.NewLine);
                sb.Append("FROM InventarioDeposito t1 " + Environment.NewLine);
                sb.Append("LEFT JOIN Depositos t2 ON t1.IdDeposito = t2.IdDeposito " + Environment.NewLine);
                sb.Append("LEFT JOIN ProductosVariantes t3 ON t1.IdProductoVariante = t3.IdProductoVariante " + Environment.NewLine);
                sb.Append("LEFT JOIN Colores t4 ON t3.IdColor = t4.IdColor " + Environment.NewLine);
                sb.Append("LEFT JOIN Talles t5 ON t3.IdTalle = t5.IdTalle " + Environment.NewLine);
                sb.Append("LEFT JOIN Productos t6 ON t3.IdProducto = t6.IdProducto " + Environment.NewLine);
                // `UNION ALL` keeps every row from both halves. Both SELECTs must return the same
                // six columns in the same order.
                sb.Append("UNION ALL " + Environment.NewLine);
                sb.Append("SELECT 'Punto de Venta: ' + t2.PuntoVenta AS Ubicacion, " + Environment.NewLine);
                sb.Append("       t3.CodigoVariante, t6.Producto, t4.Color, t5.Talle, t1.Stock " + Environment.NewLine);
                sb.Append("FROM InventarioPuntoVenta t1 " + Environment.NewLine);
                sb.Append("LEFT JOIN PuntosVenta t2 ON t1.IdPuntoVenta = t2.IdPuntoVenta " + Environment.NewLine);
                sb.Append("LEFT JOIN ProductosVariantes t3 ON t1.IdProductoVariante = t3.IdProductoVariante " + Environment.NewLine);
                sb.Append("LEFT JOIN Colores t4 ON t3.IdColor = t4.IdColor " + Environment.NewLine);
                sb.Append("LEFT JOIN Talles t5 ON t3.IdTalle = t5.IdTalle " + Environment.NewLine);
                // The LEFT JOINs keep every inventory row even when its location, variant, color,
                // size or product has no match; those columns then come back NULL.
                sb.Append("LEFT JOIN Productos t6 ON t3.IdProducto = t6.IdProducto " + Environment.NewLine);
            }
            else if (optDeposito.CheckState == CheckState.Checked)
            {
                sb.Append("SELECT t2.Deposito AS Ubicacion, " + Environment.NewLine);
                sb.Append("       t3.CodigoVariante, t6.Producto, t4.Color, t5.Talle, t1.Stock " + Environment.NewLine);
                sb.Append("FROM InventarioDeposito t1 " + Environment.NewLine);
                sb.Append("LEFT JOIN Depositos t2 ON t1.IdDeposito = t2.IdDeposito " + Environment.NewLine);
                sb.Append("LEFT JOIN ProductosVariantes t3 ON t1.IdProductoVariante = t3.IdProductoVariante " + Environment.NewLine);
                sb.Append("LEFT JOIN Colores t4 ON t3.IdColor = t4.IdColor " + Environment.NewLine);
                sb.Append("LEFT JOIN Talles t5 ON t3.IdTalle = t5.IdTalle " + Environment.NewLine);
                sb.Append("LEFT JOIN Productos t6 ON t3.IdProducto = t6.IdProducto " + Environment.NewLine);
            }
            else
            {
                sb.Append("SELECT t2.PuntoVenta AS Ubicacion, " + Environment.NewLine);
                sb.Append("       t3.CodigoVariante, t6.Producto, t4.Color, t5.Talle, t1.Stock " + Environment.NewLine);
                sb.Append("FROM InventarioPuntoVenta t1 " + Environment.NewLine);
                sb.Append("LEFT JOIN PuntosVenta t2 ON t1.IdPuntoVenta = t2.IdPuntoVenta " + Environment.NewLine);
                sb.Append("LEFT JOIN ProductosVariantes t3 ON t1.IdProductoVariante = t3.IdProductoVariante " + Environment.NewLine);
                sb.Append("LEFT JOIN Colores t4 ON t3.IdColor = t4.IdColor " + Environment.NewLine);
                sb.Append("LEFT JOIN Talles t5 ON t3.IdTalle = t5.IdTalle " + Environment.NewLine);
                sb.Append("LEFT JOIN Productos t6 ON t3.IdProducto = t6.IdProducto " + Environment.NewLine);
            }

            // The `DataTable` columns are named by the SELECT aliases. The column lookups below
            // depend on those six names.
            dtResultados = rdn.GenericQuery(Configuration.strConn, sb.ToString());

            radGridView1.DataSource = dtResultados;
            // The explicit widths set further down replace the best-fit widths for all six named
            // columns.
            radGridView1.BestFitColumns();
            
            // Realizar un MOVE a la columna Ubicacion (que si no esta aparece al final)
            if (radGridView1.Columns.Contains("Ubicacion"))
            {
                radGridView1.Columns.Move(radGridView1.Columns["Ubicacion"].Index, 0);
            }
            
            // Configurar agrupación
            this.radGridView1.EnableGrouping = true;
            // Hiding the grouped column leaves `Ubicacion` visible only in the group headers.
            this.radGridView1.MasterTemplate.AutoExpandGroups = true;
            this.radGridView1.MasterTemplate.ShowGroupedColumns = false;
            // Clearing first stops repeated reloads from stacking one more `Ubicacion` grouping
            // level each time.
            this.radGridView1.GroupDescriptors.Clear();
            this.radGridView1.GroupDescriptors.Add(new Telerik.WinControls.Data.GroupDescriptor("Ubicacion"));

            // These indexers assume every column exists. Renaming an alias in any of the three
            // queries breaks the lookup for that column.
            radGridView1.Columns["Ubicacion"].HeaderText = "Ubicación";
            radGridView1.Columns["Ubicacion"].Width = 200;
            
            radGridView1.Columns["CodigoVariante"].HeaderText = "Código de Variante";
            radGridView1.Columns["CodigoVariante"].Width = 150;

            radGridView1.Columns["Producto"].HeaderText = "Producto";
            radGridView1.Columns["Producto"].Width = 250;

            radGridView1.Columns["Color"].HeaderText = "Color";
            radGridView1.Columns["Color"].Width = 100;

            radGridView1.Columns["Talle"].HeaderText = "Talle";
            radGridView1.Columns["Talle"].Width = 80;

            radGridView1.Columns["Stock"].HeaderText = "Stock Disponible";
            radGridView1.Columns["Stock"].Width = 120;
            // Right-aligning the numbers keeps stock quantities lined up by digit.
            radGridView1.Columns["Stock"].TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        }

        private void radGridView1_GroupByChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            // Only the first group descriptor's first property is read. With multi-level grouping,
            // only the top-level column is hidden.
            if (radGridView1.GroupDescriptors.Count > 0)
            {
                // Obtener el nombre de la propiedad (columna) por la que se está agrupando
                string propiedadAgrupada = radGridView1.GroupDescriptors[0].GroupNames[0].PropertyName;

                // Ocultar la columna si existe
                if (radGridView1.Columns.Contains(propiedadAgrupada))
                {
                    radGridView1.Columns[propiedadAgrupada].IsVisible = false;
                }
            }
            else
            {
                // Si la agrupación se elimina, mostrar todas las columnas
                foreach (var col in radGridView1.Columns)
                {
                    // This reshows every column, including any that were hidden for some other
                    // reason.
                    col.IsVisible = true;
                }
            }
        }

        private void optDeposito_CheckStateChanged(object sender, EventArgs e)
        {
            CargarGrid();
        }

        private void optPuntoVenta_CheckStateChanged(object sender, EventArgs e)
        {
            CargarGrid();
        }

        /// <summary>
        /// `async void` is used because this is an event handler. Exceptions from the export are
        /// not caught here.
        /// </summary>
        private async void mnuExportarExcel_Click(object sender, EventArgs e)
        {
            // An empty grid stops here with a warning, so the exporter is never called with no
            // rows.
            if (radGridView1.RowCount == 0)
            {
                MessageBox.Show("No hay datos para exportar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // `FindForm` returns null when the control is not placed on a form. In that case the
            // exporter receives null as the parent.
            Form formPadre = radGridView1.FindForm();
            await ExportarExcel.ExportarGridAExcel(radGridView1, formPadre);
        }
    }
}
