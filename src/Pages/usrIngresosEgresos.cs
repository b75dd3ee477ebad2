/*
 * Records stock entries (Ingresos) and exits (Egresos) for one depot or point of sale on a
 * two-step screen. In the first step the user picks the operation type, the destination kind and a
 * location; bntOkOperacion_Click checks these before ActivarPaneles swaps the left pane to a
 * read-only summary and enables the scanning area. Each 12-character code typed into txtBarcode is
 * looked up in the database and either adds a grid row or raises the quantity and unit price of
 * the row that already holds that variant. For exits, stock is checked at every scan.
 * btnConfirmar_Click saves a header, then one detail line per grid row, can link a customer, and
 * produces a PDF.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Zaltelin.Helpers;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
using Zaltelin.Services;
using Zaltelin.Models;
using Zaltelin.Formularios;

namespace Zaltelin.Pages
{
    public partial class usrIngresosEgresos : UserControl, IPreparable
    {
        /// <summary>
        /// Every query and save in this control goes through this one static instance, which is
        /// shared by all instances of the control. The connection string Configuration.strConn is
        /// passed on each call.
        /// </summary>
        static Reglas.SQL rdn = new Reglas.SQL();

        /// <summary>
        /// DefineTableEditor must run after InitializeComponent, because it needs radGridView1 to
        /// exist. The grid has no columns until it runs.
        /// </summary>
        public usrIngresosEgresos()
        {
            InitializeComponent();
            DefineTableEditor();
        }
        /// <summary>
        /// VisibleChanged fires both when the control is shown and when it is hidden. Either way,
        /// any scanned lines that were not confirmed are thrown away.
        /// </summary>
        private void usrIngresosEgresos_VisibleChanged(object sender, EventArgs e)
        {
            LimpiarFormulario();
        }
        /// <summary>
        /// Only switches back to the first step. The inputs are reset by LimpiarFormulario, which
        /// VisibleChanged calls.
        /// </summary>
        public void PrepararControl()
        {
            ActivarPaneles(1);
        }
        /// <summary>
        /// Resets the inputs but leaves the active panel unchanged. Unchecking the destination
        /// options does not reload cboUbicacion, because their handlers act only on Checked, so the
        /// location list stays empty until a destination is picked again. chkImprimir keeps its
        /// state, while the wholesale rule and PDF boxes go back to checked, as they start in the
        /// designer.
        /// </summary>
        private void LimpiarFormulario()
        {
            optIngresos.CheckState = CheckState.Unchecked;
            optEgresos.CheckState = CheckState.Unchecked;
            optDeposito.CheckState = CheckState.Unchecked;
            optPuntoVenta.CheckState = CheckState.Unchecked;

            txtComentarios.Text = string.Empty;
            // The bound table is detached first, then any items left in the list are cleared, so
            // SelectedIndex becomes -1 and the OK button asks for a location.
            cboUbicacion.DataSource = null;
            cboUbicacion.Items.Clear();
            // Rows are added unbound through AddNew, so Rows.Clear is what actually empties the
            // grid.
            radGridView1.DataSource = null;
            radGridView1.Rows.Clear();
            txtBarcode.Text = string.Empty;
            chkReglaMayorista.CheckState = CheckState.Checked;
            chkPDF.CheckState = CheckState.Checked;
        }
        /// <summary>
        /// Builds eight unbound text columns. Their FieldName values are the keys that
        /// AgregarFilaAlGrid, txtBarcode_TextChanged and btnConfirmar_Click use to read and write
        /// cells, so renaming one breaks those lookups. The radGridView1 grid is also passed to
        /// StockManager.ValidarStock.
        /// </summary>
        private void DefineTableEditor()
        {
            // Primero eliminamos todas las columnas que estén creadas (si es que existen).
            radGridView1.DataSource = null;

            // The designer adds no columns, so this branch is skipped when called from the
            // constructor. It only matters if the method runs again, and it removes the same eight
            // names before they are added back.
            if (radGridView1.ColumnCount > 0)
            {
                radGridView1.Columns.Remove("IdProductoVariante");
                radGridView1.Columns.Remove("Producto");
                radGridView1.Columns.Remove("IdColor");
                radGridView1.Columns.Remove("Color");
                radGridView1.Columns.Remove("IdTalle");
                radGridView1.Columns.Remove("Talle");
                radGridView1.Columns.Remove("Cantidad");
                radGridView1.Columns.Remove("Precio");
            }

            // IdProductoVariante
            GridViewTextBoxColumn gvIdProductoVariante = new GridViewTextBoxColumn();
            // This hidden key is matched when the same code is scanned again, so each variant
            // stays on one row. It is also the variant id saved for each detail line.
            gvIdProductoVariante.IsVisible = false;
            gvIdProductoVariante.FieldName = "IdProductoVariante";
            radGridView1.Columns.Add(gvIdProductoVariante);

            // Producto
            GridViewTextBoxColumn gvProducto = new GridViewTextBoxColumn();
            gvProducto.ReadOnly = true;
            gvProducto.Width = 230;
            gvProducto.HeaderTextAlignment = ContentAlignment.MiddleLeft;
            gvProducto.HeaderText = "Producto";
            gvProducto.FieldName = "Producto";
            radGridView1.Columns.Add(gvProducto);

            // IdColor
            GridViewTextBoxColumn gvIdColor = new GridViewTextBoxColumn();
            gvIdColor.IsVisible = false;
            gvIdColor.FieldName = "IdColor";
            radGridView1.Columns.Add(gvIdColor);

            // Color
            GridViewTextBoxColumn gvColor = new GridViewTextBoxColumn();
            gvColor.ReadOnly = true;
            gvColor.Width = 120;
            gvColor.HeaderTextAlignment = ContentAlignment.MiddleLeft;
            gvColor.HeaderText = "Color";
            gvColor.FieldName = "Color";
            radGridView1.Columns.Add(gvColor);

            // IdTalle
            GridViewTextBoxColumn gvIdTalle = new GridViewTextBoxColumn();
            gvIdTalle.IsVisible = false;
            gvIdTalle.FieldName = "IdTalle";
            radGridView1.Columns.Add(gvIdTalle);

            // Talle
            GridViewTextBoxColumn gvTalle = new GridViewTextBoxColumn();
            gvTalle.ReadOnly = true;
            gvTalle.Width = 120;
            gvTalle.HeaderTextAlignment = ContentAlignment.MiddleLeft;
            gvTalle.HeaderText = "Talle";
            gvTalle.FieldName = "Talle";
            radGridView1.Columns.Add(gvTalle);

            // Cantidad
            GridViewTextBoxColumn gvCantidad = new GridViewTextBoxColumn();
            // Starts at 1 when a row is added and goes up by one per repeated scan.
            // btnConfirmar_Click parses it with int.Parse.
            gvCantidad.ReadOnly = true;
            gvCantidad.Width = 120;
            gvCantidad.HeaderTextAlignment = ContentAlignment.MiddleLeft;
            gvCantidad.HeaderText = "Cantidad";
            gvCantidad.FieldName = "Cantidad";
            radGridView1.Columns.Add(gvCantidad);

            // Precio
            GridViewTextBoxColumn gvPrecio = new GridViewTextBoxColumn();
            // Holds the unit price for the whole row. Each scan can switch it between the regular
            // and the wholesale price.
            gvPrecio.ReadOnly = true;
            gvPrecio.Width = 120;
            gvPrecio.HeaderTextAlignment = ContentAlignment.MiddleLeft;
            gvPrecio.HeaderText = "Precio Unitario";
            gvPrecio.FieldName = "Precio";
            radGridView1.Columns.Add(gvPrecio);
        }
        /// <summary>
        /// Checks the three choices in order: type, destination, then location. The first one
        /// missing shows its error and the screen stays on the first step. When all three are set,
        /// the scanning step opens.
        /// </summary>
        private void bntOkOperacion_Click(object sender, EventArgs e)
        {
            // Validaciones antes de empezar a mover de panel.
            if (optIngresos.CheckState == CheckState.Checked || optEgresos.CheckState == CheckState.Checked)
            {
                if (optDeposito.CheckState == CheckState.Checked || optPuntoVenta.CheckState == CheckState.Checked)
                {
                    // SelectedIndex is -1 when the destination handler found no rows, or after
                    // LimpiarFormulario emptied the list.
                    if (cboUbicacion.SelectedIndex != -1)
                    {
                        // Todo los criterios están OK para proceder.
                        ActivarPaneles(2);
                        // The timer keeps moving focus back to txtBarcode, so scanner keystrokes
                        // land there. Nothing in this control disables it again, but on the first
                        // step panMovimientos is disabled, so the Focus call in timer1_Tick has no
                        // effect there.
                        timer1.Enabled = true;
                        txtBarcode.Focus();
                    }
                    else
                    {
                        RadMessageBox.Show("Debe seleccionar la ubicación de la operación.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        return;
                    }
                }
                else
                {
                    RadMessageBox.Show("Debe seleccionar el destino de la operación.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                    return;
                }
            }
            else
            {
                RadMessageBox.Show("Debe seleccionar el tipo de operación.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                return;
            }

            // Todo los criterios están OK para proceder.
            ActivarPaneles(2);
            timer1.Enabled = true;
            txtBarcode.Focus();
        }
        /// <summary>
        /// Runs on every keystroke, and the lookup fires only when the trimmed text is exactly 12
        /// characters. A scanner typing 12 digits triggers it on the 12th, and a longer code is
        /// looked up as soon as its first 12 characters arrive. Clearing the box below re-enters
        /// this handler with length 0, which does nothing.
        /// </summary>
        private void txtBarcode_TextChanged(object sender, EventArgs e)
        {
            if (txtBarcode.Text.Trim().Length == 12)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT t1.IdProducto, t1.IdProductoVariante, t1.CodigoVariante, t2.Producto, t1.IdColor, ");
                sb.Append("UPPER(t4.Color) as Color, t1.IdTalle, t3.Talle, t2.Precio, t2.Mayorista ");
                sb.Append("FROM ProductosVariantes t1 ");
                sb.Append("LEFT JOIN Productos t2 ON t1.IdProducto = t2.IdProducto ");
                sb.Append("LEFT JOIN Talles t3 ON t1.IdTalle = t3.IdTalle ");
                sb.Append("LEFT JOIN Colores t4 ON t1.IdColor = t4.IdColor ");
                // The code is trimmed and each single quote is doubled, so the value stays inside
                // the SQL string literal.
                sb.Append($"WHERE t1.CodigoVariante = '{txtBarcode.Text.Trim().Replace("'", "''")}'");

                // If the query returns null or no rows, "Producto no encontrado" is shown. When
                // several variants share a code, only the first row returned is used.
                DataTable dtb = rdn.GenericQuery(Models.Configuration.strConn, sb.ToString());

                if (dtb != null && dtb.Rows.Count > 0)
                {
                    // This is IdDeposito or IdPuntoVenta, depending on which destination option
                    // last filled the list. esDeposito tells the stock check which one it is.
                    int idUbicacion = int.Parse(cboUbicacion.SelectedValue.ToString());

                    bool esDeposito = optDeposito.CheckState == CheckState.Checked;

                    DataRow filaDtb = dtb.Rows[0];
                    // Se encontró un producto con ese código de barras.
                    int idProductoVariante = int.Parse(filaDtb["IdProductoVariante"].ToString());
                    string producto = filaDtb["Producto"].ToString();
                    // The query uses LEFT JOINs, so a variant with no product row yields DBNull
                    // prices; their ToString is empty, and they are read as 0.
                    int idColor = int.Parse(filaDtb["IdColor"].ToString());
                    string color = filaDtb["Color"].ToString();
                    int idTalle = int.Parse(filaDtb["IdTalle"].ToString());
                    string talle = filaDtb["Talle"].ToString();
                    // If parsing fails, TryParse leaves the price at 0. That covers the DBNull
                    // case.
                    decimal.TryParse(filaDtb["Precio"].ToString(), out decimal precio);
                    decimal.TryParse(filaDtb["Mayorista"].ToString(), out decimal mayorista);

                    // VALIDACIÓN DE STOCK
                    // -------------------------------------------------------------------------------

                    int cantidadActual = 0;
                    // A linear search of the grid by the variant id's text. Because repeated scans
                    // update the existing row instead of adding one, at most one row matches.
                    GridViewRowInfo filaExistente = null;

                    // Buscamos si ya existe la fila en el grid con el mismo IdProductoVariante
                    foreach (GridViewRowInfo row in radGridView1.Rows)
                    {
                        if (row.Cells["IdProductoVariante"].Value != null &&
                            row.Cells["IdProductoVariante"].Value.ToString().Trim() == idProductoVariante.ToString())
                        {
                            cantidadActual = int.Parse(row.Cells["Cantidad"].Value.ToString());
                            filaExistente = row;
                            break;
                        }
                    }

                    // This is the quantity the row would hold after this scan. For example, with 3
                    // units already in the grid, the check asks whether 4 are available.
                    int cantidadAVerificar = cantidadActual + 1; // La cantidad que se intentará registrar.

                    // Only exits are checked, and ValidarExistencias is not called at all for
                    // entries. On failure the code is cleared and the method returns before the
                    // refocus below, leaving that to the timer.
                    if (optEgresos.CheckState == CheckState.Checked && !StockManager.ValidarExistencias(esDeposito, idUbicacion, idProductoVariante, cantidadAVerificar))
                    {
                        RadMessageBox.Show("Se ha alcanzado el stock máximo disponible para este producto en la ubicación seleccionada. No es posible agregar más unidades.",
                                           "Stock agotado",
                                           MessageBoxButtons.OK,
                                           Telerik.WinControls.RadMessageIcon.Info);
                        txtBarcode.Text = string.Empty;
                        return;
                    }


                    // -------------------------------------------------------------------------------


                    if (filaExistente != null)
                    {

                        // The whole row is repriced on each repeated scan. For example, if
                        // CompraMinima is 6 and the rule is on, rows with 5 units use precio, and
                        // the 6th scan sets Precio to mayorista for all units in the row.
                        int nuevaCantidad = cantidadActual + 1;

                        filaExistente.Cells["Cantidad"].Value = nuevaCantidad;
                        

                        // The checkbox is read at scan time. Toggling it later does not reprice
                        // existing rows until they are scanned again.
                        if (chkReglaMayorista.CheckState == CheckState.Checked)
                        {
                            if (nuevaCantidad >= Zaltelin.Models.Configuration.CompraMinima)
                            {
                                filaExistente.Cells["Precio"].Value = mayorista;
                            }
                            else
                            {
                                filaExistente.Cells["Precio"].Value = precio;
                            }
                        }
                        else
                        {
                            filaExistente.Cells["Precio"].Value = precio;
                        }
                    }
                    // Caso 1: No existe y la regla mayorista está activa
                    else if (chkReglaMayorista.CheckState == CheckState.Checked)
                    {
                        // A new row has 1 unit, so the wholesale price applies from the first scan
                        // only when CompraMinima is 1 or less.
                        decimal precioAUsar = 1 >= Zaltelin.Models.Configuration.CompraMinima ? mayorista : precio;
                        AgregarFilaAlGrid(idProductoVariante, producto, idColor, color, idTalle, talle, 1, precioAUsar);
                    }
                    // Caso 2: No existe y la regla mayorista no está activa
                    else
                    {
                        AgregarFilaAlGrid(idProductoVariante, producto, idColor, color, idTalle, talle, 1, precio);
                    }
                }
                else
                {
                    RadMessageBox.Show("Producto no encontrado.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
                // Reached after an add, an update or a not-found message. It is not reached after
                // a stock refusal, which returned earlier.
                txtBarcode.Text = string.Empty;
                txtBarcode.Focus();
            }
        }
        /// <summary>
        /// Appends a row through AddNew and fills every cell by column name. The row's key must be
        /// in IdProductoVariante for later scans to find it. Clearing txtBarcode here re-enters
        /// TextChanged with an empty box, which does nothing.
        /// </summary>
        private void AgregarFilaAlGrid(int idProductoVariante, string producto, int idColor, string color, int idTalle, string talle, int cantidad, decimal precio)
        {
            GridViewRowInfo newRow = radGridView1.Rows.AddNew();
            newRow.Cells["IdProductoVariante"].Value = idProductoVariante;
            newRow.Cells["Producto"].Value = producto;
            newRow.Cells["IdColor"].Value = idColor;
            newRow.Cells["Color"].Value = color;
            newRow.Cells["IdTalle"].Value = idTalle;
            newRow.Cells["Talle"].Value = talle;
            newRow.Cells["Cantidad"].Value = cantidad;
            newRow.Cells["Precio"].Value = precio;
            txtBarcode.Text = string.Empty;
            txtBarcode.Focus();
        }
        /// <summary>
        /// With no Interval set in the designer, the WinForms timer default of 100 ms applies.
        /// Focus therefore returns to txtBarcode shortly after the user clicks the grid or a
        /// checkbox.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            txtBarcode.Focus();
        }

        /// <summary>
        /// Acts only when the option becomes checked. It reloads the location list with depots
        /// sorted by name and selects the first one. If the query returns null or no rows, the list
        /// stays empty and the OK button reports a missing location.
        /// </summary>
        private void optDeposito_CheckStateChanged(object sender, EventArgs e)
        {
            if (optDeposito.CheckState == CheckState.Checked)
            {
                cboUbicacion.DataSource = null;
                cboUbicacion.Items.Clear();

                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT IdDeposito, Deposito FROM Depositos ORDER BY Deposito");

                DataTable rTemp = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, sb.ToString());

                if (rTemp != null)
                {
                    if (rTemp.Rows.Count > 0)
                    {
                        cboUbicacion.DataSource = rTemp;
                        cboUbicacion.DisplayMember = "Deposito";
                        cboUbicacion.ValueMember = "IdDeposito";
                        cboUbicacion.SelectedIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors optDeposito_CheckStateChanged but loads points of sale. SelectedValue then holds
        /// an IdPuntoVenta instead of an IdDeposito.
        /// </summary>
        private void optPuntoVenta_CheckStateChanged(object sender, EventArgs e)
        {
            if (optPuntoVenta.CheckState == CheckState.Checked)
            {
                cboUbicacion.DataSource = null;
                cboUbicacion.Items.Clear();

                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT IdPuntoVenta, PuntoVenta FROM PuntosVenta ORDER BY PuntoVenta");

                DataTable rTemp = rdn.GenericQuery(Zaltelin.Models.Configuration.strConn, sb.ToString());

                if (rTemp != null)
                {
                    if (rTemp.Rows.Count > 0)
                    {
                        cboUbicacion.DataSource = rTemp;
                        cboUbicacion.DisplayMember = "PuntoVenta";
                        cboUbicacion.ValueMember = "IdPuntoVenta";
                        cboUbicacion.SelectedIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the first step's inputs without leaving it.
        /// </summary>
        private void bntCancelOperacion_Click(object sender, EventArgs e)
        {
            LimpiarFormulario();
        }
        /// <summary>
        /// Discards every scanned line and returns to the first step.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            LimpiarFormulario();
            ActivarPaneles(1);
        }
        /// <summary>
        /// panOperacion and panDetalle both fill the left side of the split container, so only one
        /// of them is visible at a time. Case 1 shows the operation form and disables the scanning
        /// area, which blocks scans and Confirmar. Case 2 shows a summary built from the current
        /// choices. Any other value changes nothing.
        /// </summary>
        private void ActivarPaneles(int panel)
        {
            switch (panel)
            {
                case 1:
                    panOperacion.Visible = true;
                    panDetalle.Visible = false;
                    panMovimientos.Enabled = false;
                    lblResultTipoOperacion.Text = "-";
                    lblResultDestino.Text = "-";
                    lblResultUbicacion.Text = "-";
                    break;
                case 2:
                    panOperacion.Visible = false;
                    panDetalle.Visible = true;
                    panMovimientos.Enabled = true;
                    // Any state other than Ingresos checked reads as Egresos. bntOkOperacion_Click
                    // only gets here once one of the two is checked.
                    lblResultTipoOperacion.Text = optIngresos.CheckState == CheckState.Checked ? "Ingresos" : "Egresos";
                    lblResultDestino.Text = optDeposito.CheckState == CheckState.Checked ? "Depósito" : "Punto de Venta";
                    lblResultUbicacion.Text = cboUbicacion.SelectedItem?.ToString() ?? "N/A";

                    // Mostrar la impresión de etiquetas solo para ingresos
                    if (optIngresos.CheckState == CheckState.Checked)
                    {
                        chkImprimir.Visible = true;
                    }
                    else
                    {
                        chkImprimir.Visible = false;
                    }
                    break;
            }
        }
        /// <summary>
        /// The steps run in this order: validate, confirm, check stock again for the whole grid,
        /// save the header, save each line, optionally link a customer, then produce a PDF. If a
        /// line fails to save, the user sees a message but the loop keeps going, and the header and
        /// the other lines stay saved; the success message is then not shown.
        /// </summary>
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            try
            {
                // Validaciones 

                // CASO 0: No ingresó ningún item al grilla.
                if (radGridView1.Rows.Count == 0)
                {
                    RadMessageBox.Show("No hay nada que registrar. Asegúrate de cargar productos.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                    return;
                }
                // PEDIR CONFIRMACIÓN AL USUARIO.

                DialogResult result = RadMessageBox.Show("¿Desea confirmar la operación?", Application.ProductName, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);

                if (result == DialogResult.No)
                {
                    return;
                }

                // PROCEDEMOS A REGISTRAR laconsulta :) 

                int ubicacionSeleccionada = int.Parse(cboUbicacion.SelectedValue.ToString());
                bool esDeposito = optDeposito.CheckState == CheckState.Checked;
                bool esEgreso = optEgresos.CheckState == CheckState.Checked;
                // Uses the same mapping as the header methods: 1 for entries, 2 for exits.
                int idTipoOperacion = esEgreso ? 2 : 1;

                // VALIDACIÓN DE STOCK 
                if (esEgreso)
                {
                    // Checks every row again, because stock may have changed since each unit was
                    // scanned. Any entries in the returned collection stop the save before
                    // anything is written.
                    var stockInsuficiente = Zaltelin.Services.StockManager.ValidarStock(radGridView1, ubicacionSeleccionada, esDeposito);
                    if (stockInsuficiente.Count > 0)
                    {
                        // Hay productos con stock insuficiente. Construimos el mensaje.
                        string mensaje = "<html><b>No hay suficiente stock para los siguientes productos:</b>\n\n" + string.Join("\n", stockInsuficiente);
                        RadMessageBox.Show(this, mensaje, " ** Error **", MessageBoxButtons.OK);
                        return;
                    }
                }
                // -----

                int idOperacionStock = -1;
                int idCliente = -1;
                bool hayErrores = false;
                // Primero cabecera 

                if (esDeposito)
                {
                    idOperacionStock = SalvarCabeceraDeposito();
                }
                else
                {
                    idOperacionStock = SalvarCabeceraPuntoVenta();
                }

                // The printer prompt comes after the header is saved and before any detail line is
                // written.
                if (chkImprimir.CheckState == CheckState.Checked)
                {
                    // Indicar que se encienda la impresora.
                    RadMessageBox.Show("Encienda la impresora y asegúrese que el indicador esté encendido.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                }

                // Ahora detalle 
                if (idOperacionStock > -1)
                {
                    // Recorremos el grid.
                    foreach (GridViewRowInfo row in radGridView1.Rows)
                    {
                        // Salvar cada línea del detalle
                        int idProductoVariante = int.Parse(row.Cells["IdProductoVariante"].Value.ToString().Trim());
                        int cantidad = int.Parse(row.Cells["Cantidad"].Value.ToString().Trim());
                        decimal precioUnitario = decimal.Parse(row.Cells["Precio"].Value.ToString());

                        int idDetalleStock = -1;
                        // The id goes to exactly one of the four location parameters, matching the
                        // header: entry to depot uses depot destination, exit from depot uses
                        // depot origin, entry to a point of sale uses point-of-sale destination,
                        // and exit from a point of sale uses point-of-sale origin.
                        if (esDeposito)
                        {
                            // Depósito
                            if (!esEgreso)
                            {
                                // MOVIMIENTO: Ingreso (Depósito ---> Depósito).
                                idDetalleStock = SalvarInventarioDet2(
                                    idTipoOperacion,
                                    idOperacionStock,
                                    idProductoVariante,
                                    null,
                                    ubicacionSeleccionada,
                                    null,
                                    null,
                                    cantidad,
                                    precioUnitario
                                );
                            }
                            else
                            {
                                // MOVIMIENTO: Egreso (Depósito ---> Punto de venta).
                                idDetalleStock = SalvarInventarioDet2(
                                    idTipoOperacion,
                                    idOperacionStock,
                                    idProductoVariante,
                                    ubicacionSeleccionada,
                                    null,
                                    null,
                                    null,
                                    cantidad,
                                    precioUnitario
                                );
                            }
                        }
                        else
                        {
                            // Punto de venta
                            if (!esEgreso)
                            {
                                // MOVIMIENTO: Ingreso (Punto de venta ---> Punto de venta).
                                idDetalleStock = SalvarInventarioDet2(
                                    idTipoOperacion,
                                    idOperacionStock,
                                    idProductoVariante,
                                    null,
                                    null,
                                    null,
                                    ubicacionSeleccionada,
                                    cantidad,
                                    precioUnitario
                                );
                            }
                            else
                            {
                                // MOVIMIENTO: Egreso (Punto de venta ---> Depósito).
                                idDetalleStock = SalvarInventarioDet2(
                                    idTipoOperacion,
                                    idOperacionStock,
                                    idProductoVariante,
                                    null,
                                    null,
                                    ubicacionSeleccionada,
                                    null,
                                    cantidad,
                                    precioUnitario
                                );
                            }
                        }
                        // Each failed line gets its own message, and the loop continues with the
                        // next row.
                        if (idDetalleStock == -1)
                        {
                            RadMessageBox.Show("Error al registrar el detalle.", "Error", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                            hayErrores = true;
                        }
                    }
                    // The customer question is asked only for exits, after all lines have been
                    // written.
                    if (esEgreso)
                    {
                        DialogResult resulClienteDialog = RadMessageBox.Show("¿Desea asignar a un cliente para este egreso stock?", Application.ProductName, MessageBoxButtons.YesNo, Telerik.WinControls.RadMessageIcon.Question);

                        if (resulClienteDialog == DialogResult.Yes)
                        {
                            using (Formularios.frmSeleccionarCliente frmSel = new Formularios.frmSeleccionarCliente())
                            {
                                // Cancelling the picker keeps idCliente at -1 and carries on as
                                // answering No: the operation is already saved.
                                if (frmSel.ShowDialog() == DialogResult.OK)
                                {
                                    idCliente = frmSel.IdClienteSeleccionado;
                                }

                                // Only a positive id is written. Because it is an int, it goes
                                // into the SQL as digits.
                                if (idCliente > 0)
                                {
                                    rdn.GenericCommand(Models.Configuration.strConn, $"UPDATE OperacionesStock SET IdCliente = {idCliente} WHERE IdOperacionStock = {idOperacionStock}");

                                }

                            }
                        }
                    }


                    // The success message needs every line to have saved. The screen is still
                    // cleared below even when some lines failed.
                    if (!hayErrores)
                    {
                        RadMessageBox.Show("Operación guardada correctamente.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                    }

                    // With no customer linked, a PDF is produced only when chkPDF is checked. With
                    // a customer, GeneradorPDF.Operaciones runs regardless of chkPDF.
                    if (idCliente == -1)
                    {
                        if (chkPDF.CheckState == CheckState.Checked)
                        {
                            GeneradorPDF.IngresosEgresos(idOperacionStock, true);
                        }
                    }
                    else
                    {
                        GeneradorPDF.Operaciones(idOperacionStock, true);
                    }

                    // Returns to the first step with empty inputs, ready for the next operation.
                    LimpiarFormulario();
                    ActivarPaneles(1);
                }
                else
                {
                    RadMessageBox.Show("Error al guardar la operación.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
            }

            catch (Exception)
            {
                // Any exception, such as a parse failure or an error from the PDF step, lands
                // here. Whatever was already written to the database stays written.
                RadMessageBox.Show("Error al guardar la operación.", Application.ProductName, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
        }

        /// <summary>
        /// Reads the type from optIngresos: 1 if checked, otherwise 2. An entry stores the location
        /// as depot destination, an exit stores it as depot origin, and the three other locations
        /// are null. The header is stamped with DateTime.Now, Configuration.IdUsuario and the
        /// comments text. The method returns whatever SalvarInventarioCab returns, or -1 if an
        /// exception occurs.
        /// </summary>
        private int SalvarCabeceraDeposito()
        {
            try
            {
                int ubicacionSeleccionada = int.Parse(cboUbicacion.SelectedValue.ToString());
                int idTipoOperacion = optIngresos.CheckState == CheckState.Checked ? 1 : 2;

                // idTipoOperacion == 1: Ingresos; idTipoOperacion == 2: Egresos.
                if (idTipoOperacion == 1)
                {
                    // Ingreso: Depósito -> Depósito.
                    return rdn.SalvarInventarioCab(
                        Models.Configuration.strConn,
                        DateTime.Now,
                        idTipoOperacion,
                        null,                   // Depósito Origen.
                        ubicacionSeleccionada,  // Depósito Destino.
                        null,                   // Punto de Venta Origen.
                        null,                   // Punto de Venta Destino.
                        Models.Configuration.IdUsuario,
                        txtComentarios.Text
                    );
                }
                else
                {
                    // Egreso: Depósito -> Punto de Venta.
                    return rdn.SalvarInventarioCab(
                        Models.Configuration.strConn,
                        DateTime.Now,
                        idTipoOperacion,
                        ubicacionSeleccionada,  // Depósito Origen.
                        null,                   // Depósito Destino.
                        null,                   // Punto de Venta Origen.
                        null,                   // Punto de Venta Destino.
                        Models.Configuration.IdUsuario,
                        txtComentarios.Text
                    );
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// Mirrors SalvarCabeceraDeposito for points of sale. An entry fills point-of-sale
        /// destination and an exit fills point-of-sale origin, with the depot parameters null.
        /// </summary>
        private int SalvarCabeceraPuntoVenta()
        {
            try
            {
                int ubicacionSeleccionada = int.Parse(cboUbicacion.SelectedValue.ToString());
                int idTipoOperacion = optIngresos.CheckState == CheckState.Checked ? 1 : 2;

                // idTipoOperacion == 1: Ingresos; idTipoOperacion == 2: Egresos.
                if (idTipoOperacion == 1)
                {
                    // Ingreso: Punto de Venta -> Punto de Venta.
                    return rdn.SalvarInventarioCab(
                        Models.Configuration.strConn,
                        DateTime.Now,
                        idTipoOperacion,
                        null,                           // Depósito Origen.
                        null,                           // Depósito Destino.
                        null,                           // Punto de Venta Origen.
                        ubicacionSeleccionada,          // Punto de Venta Destino.
                        Models.Configuration.IdUsuario,
                        txtComentarios.Text
                    );
                }
                else
                {
                    // Egreso: Punto de Venta -> Depósito.
                    return rdn.SalvarInventarioCab(
                        Models.Configuration.strConn,
                        DateTime.Now,
                        idTipoOperacion,
                        null,                           // Depósito Origen.
                        null,                           // Depósito Destino.
                        ubicacionSeleccionada,          // Punto de Venta Origen.
                        null,                           // Punto de Venta Destino.
                        Models.Configuration.IdUsuario,
                        txtComentarios.Text
                    );
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// Turns any exception from the database call into -1. The caller then reports that line
        /// and keeps looping.
        /// </summary>
        private int SalvarInventarioDet2(int idTipoOperacion, int idOperacionStock, int idProductoVariante, int? idDepositoOrigen, int? idDepositoDestino, int? idPuntoVentaOrigen, int? idPuntoVentaDestino, int cantidad, decimal precioUnitario)
        {
            try
            {
                return rdn.SalvarInventarioDet2(Models.Configuration.strConn, idTipoOperacion, idOperacionStock, idProductoVariante, idDepositoOrigen, idDepositoDestino, idPuntoVentaOrigen, idPuntoVentaDestino, cantidad, precioUnitario);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Runs from the grid's context menu. Removing a row drops its whole quantity, so scanning
        /// that code again starts a new row at 1 unit. CurrentRow is null when no row is selected,
        /// for example in an empty grid.
        /// </summary>
        private void btnBorrarLineaProducto_Click(object sender, EventArgs e)
        {
            if (radGridView1.CurrentRow != null)
            {
                var result = MessageBox.Show("¿Está seguro de que desea eliminar esta fila?", "Confirmar eliminación", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    radGridView1.Rows.Remove(radGridView1.CurrentRow);
                }
            }
            else
            {
                MessageBox.Show("Seleccione una fila para eliminar.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
