/*
 * Builds and records one stock operation in two phases. The left panel picks an operation type,
 * and SetearOperacion shows the origin and destination rows that type needs. bntOkOperacion_Click
 * validates that choice, copies it into the idTipoOperacion, origen* and destino* fields, then
 * locks that panel and unlocks the reading panel. Each 12-character barcode is looked up in
 * txtBarcode_TextChanged, and btnNuevaOperacion_Click checks quantity and stock before adding a
 * grid row. btnConfirmar_Click rechecks every row, saves a header, and passes its id to the
 * Registrar method for the type, which saves one detail per row and prints a PDF; every check and
 * save reads the fields set on accept.
 */
using Reglas;
using Zaltelin.Formularios;
using Zaltelin.Helpers;
using Zaltelin.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace Zaltelin.Pages
{
    public partial class usrOperacionesStock : usrBase, IPreparable
    {
        /// <summary>
        /// Single SQL helper shared by every instance of this control. All queries, commands and
        /// saves here go through it with Configuration.strConn.
        /// </summary>
        private static SQL rdn = new SQL();
        /// <summary>
        /// Id of the accepted operation type. It is set only in bntOkOperacion_Click and is 0 when
        /// the placeholder is selected. It decides the sign rule for quantities, the stock check,
        /// the header layout and which Registrar method runs.
        /// </summary>
        private int idTipoOperacion;
        /// <summary>
        /// Display text of the accepted type, or null when the placeholder is selected. It is
        /// written together with idTipoOperacion.
        /// </summary>
        private string tipoOperacion;
        /// <summary>
        /// Location ids read from the selected items' Tag. Both are reset to 0 on every accept, so
        /// a hidden destination stays 0.
        /// </summary>
        private int origenId, destinoId;
        /// <summary>
        /// Tipo is "Deposito" or "PuntoVenta" and decides which inventory table and which header or
        /// detail slot is used. Value is the prefixed id, such as "D10", and is only compared for
        /// the same-location rule.
        /// </summary>
        private string origenTipo, destinoTipo, origenValue, destinoValue;
        /// <summary>
        /// Trimmed comment text captured on accept and passed to every header save.
        /// </summary>
        private string comentarios;

        public usrOperacionesStock()
        {
            InitializeComponent();
            // The grid columns can only be built after InitializeComponent has created
            // radGridView1, so this call must stay second.
            DefineTableEditor();
        }
        private void usrOperacionesStock_VisibleChanged(object sender, EventArgs e)
        {
            // Visible changes both on show and on hide, and each change resets the whole screen.
            // Leaving the page therefore discards a half-built operation and its unsaved grid
            // rows.
            LimpiarTodo();
        }
        public void PrepararControl()
        {
            // Fills the type combo and then both location combos. Each gets a placeholder at index
            // 0, which LimpiarTodo and the validation code rely on.
            CargarTiposOperacion();
            CargarOrigenDestino();
            // Both location rows stay hidden until a real type is chosen, because
            // bntOkOperacion_Click reads and validates a combo only while it is visible.
            MostrarOrigenDestino(false, false);
        }
        private void usrOperacionesStock_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler is attached both to the control and to txtCantidad. Pressing Enter
            // after typing a quantity therefore adds the line as if Agregar were clicked.
            if (e.KeyCode == Keys.Return)
            {
                btnNuevaOperacion.PerformClick();
                // Marking the key handled stops the Enter from being processed further once the
                // add has run.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns the screen to its start state. All three combos go back to the placeholder at
        /// index 0, the comments and grid are emptied, the header panel is enabled, the reading
        /// panel is disabled and the wholesale rule is checked again. Changing the type combo
        /// raises cboTipoOperacion_SelectedIndexChanged, which clears the description.
        /// </summary>
        private void LimpiarTodo()
        {
            lblDescripcion.Text = "";
            cboTipoOperacion.SelectedIndex = 0;
            cboOrigen.SelectedIndex = 0;
            cboDestino.SelectedIndex = 0;
            txtComentarios.Text = "";
            // Only rows are cleared, not columns, so the layout built by DefineTableEditor
            // survives every reset.
            radGridView1.Rows.Clear();
            panelOperacion.Enabled = true;
            panelCarga.Enabled = false;            
            chkReglaMayorista.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// Clears the visible reading boxes and the hidden color and size ids, then puts focus back
        /// on the barcode box for the next scan. Emptying txtBarcode raises its TextChanged, but a
        /// length of 0 never reaches the 12-character lookup.
        /// </summary>
        private void LimpiarLectura()
        {
            txtBarcode.Text = "";
            txtProducto.Text = "";
            txtIdColor.Text = "";
            txtColor.Text = "";
            txtIdTalle.Text = "";
            txtTalle.Text = "";
            txtCantidad.Text = "";
            txtBarcode.Focus();
        }

        /// <summary>
        /// Shows or hides each label together with its combo. bntOkOperacion_Click and its
        /// same-location rule test this Visible state, so a hidden combo's selection is ignored.
        /// </summary>
        private void MostrarOrigenDestino(bool Origen, bool Destino)
        {
            if (Origen)
            {
                lblOrigen.Visible = true;
                cboOrigen.Visible = true;
            }
            else
            {
                lblOrigen.Visible = false;
                cboOrigen.Visible = false;
            }
            if (Destino)
            {
                lblDestino.Visible = true;
                cboDestino.Visible = true;
            }
            else
            {
                lblDestino.Visible = false;
                cboDestino.Visible = false;
            }
        }

        /// <summary>
        /// Builds the unbound grid by hand with eight columns keyed by FieldName. The three id
        /// columns are hidden and only Cantidad is editable. AgregarFilaAlGrid, ProductoYaExiste,
        /// ValidarStockOperacion and the Registrar methods all address cells by these names, so
        /// renaming a FieldName means changing them too.
        /// </summary>
        private void DefineTableEditor()
        {
            // Detaching any data source keeps the grid unbound, so rows come only from Rows.AddNew
            // in AgregarFilaAlGrid.
            radGridView1.DataSource = null;
            radGridView1.ReadOnly = false;

            // When columns already exist, they are first removed by name. Running this again
            // therefore rebuilds the eight columns instead of adding a second set.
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

            GridViewTextBoxColumn col0 = new GridViewTextBoxColumn();
            col0.IsVisible = false;
            col0.FieldName = "IdProductoVariante";
            radGridView1.Columns.Add(col0);

            GridViewTextBoxColumn col1 = new GridViewTextBoxColumn();
            col1.ReadOnly = true;
            col1.Width = 230;
            col1.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            col1.HeaderText = "Producto";
            col1.FieldName = "Producto";
            radGridView1.Columns.Add(col1);

            GridViewTextBoxColumn col2 = new GridViewTextBoxColumn();
            col2.IsVisible = false;
            col2.FieldName = "IdColor";
            radGridView1.Columns.Add(col2);

            GridViewTextBoxColumn col3 = new GridViewTextBoxColumn();
            col3.ReadOnly = true;
            col3.Width = 120;
            col3.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            col3.HeaderText = "Color";
            col3.FieldName = "Color";
            radGridView1.Columns.Add(col3);

            GridViewTextBoxColumn col4 = new GridViewTextBoxColumn();
            col4.IsVisible = false;
            col4.FieldName = "IdTalle";
            radGridView1.Columns.Add(col4);

            GridViewTextBoxColumn col5 = new GridViewTextBoxColumn();
            col5.ReadOnly = true;
            col5.Width = 120;
            col5.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            col5.HeaderText = "Talle";
            col5.FieldName = "Talle";
            radGridView1.Columns.Add(col5);

            // Cantidad is the one editable cell. Zero decimal places and the 0 to int.MaxValue
            // range limit what can be typed in the grid. ValidarStockOperacion rechecks any edited
            // amount against stock on confirm.
            GridViewDecimalColumn col6 = new GridViewDecimalColumn();
            col6.ReadOnly = false;
            col6.Width = 120;
            col6.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            col6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            col6.HeaderText = "Cantidad";
            col6.FieldName = "Cantidad";
            col6.DecimalPlaces = 0;
            col6.Minimum = 0;
            col6.Maximum = int.MaxValue;
            radGridView1.Columns.Add(col6);

            // Precio holds the unit price chosen when the line was added, either list or
            // wholesale. It is read-only and is not recomputed in the grid.
            GridViewTextBoxColumn col7 = new GridViewTextBoxColumn();
            col7.ReadOnly = true;
            col7.Width = 120;
            col7.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            col7.HeaderText = "Precio Unitario";
            col7.FieldName = "Precio";
            radGridView1.Columns.Add(col7);

            // Row editing is on so that the Cantidad column can change. The grid's own new-row and
            // delete-row actions are off, which leaves btnBorrarLineaProducto_Click as the way to
            // remove a line.
            radGridView1.AllowEditRow = true;
            radGridView1.AllowAddNewRow = false;
            radGridView1.AllowDeleteRow = false;
            radGridView1.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Strips the grid's own Copy entry from its context menu, matching either the Spanish or
        /// the English caption. It also removes the separator right after it when there is one.
        /// </summary>
        private void radGridView1_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            if (e.ContextMenu != null)
            {
                RadMenuItem copyItem = e.ContextMenu.Items
                    .OfType<RadMenuItem>()
                    .FirstOrDefault(item => item.Text == "Copiar" || item.Text == "Copy");

                if (copyItem != null)
                {
                    // The index is taken before removal because, once Copy is gone, the item that
                    // followed it moves into that same index. For example, with Copiar, a
                    // separator and another entry, copyIndex is 0. After the removal index 0 holds
                    // the separator, which is then removed too.
                    int copyIndex = e.ContextMenu.Items.IndexOf(copyItem);

                    e.ContextMenu.Items.Remove(copyItem);

                    // The bounds check covers the case where Copy was the last entry and nothing
                    // follows it.
                    if (copyIndex < e.ContextMenu.Items.Count && e.ContextMenu.Items[copyIndex] is RadMenuSeparatorItem)
                    {
                        e.ContextMenu.Items.RemoveAt(copyIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Refills the type combo. A placeholder with Value "-1" goes at index 0, then one item per
        /// row with the integer id as Value, the name as Text and the description as Tag.
        /// cboTipoOperacion_SelectedIndexChanged shows that description. Any failure shows one
        /// error message, and the cursor is restored in finally.
        /// </summary>
        private void CargarTiposOperacion()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable dt = null;
                this.cboTipoOperacion.Items.Clear();
                // Rows with ids 9, 10 and 11 are left out. Ordering by id makes the combo order
                // follow the ids.
                dt = rdn.GenericQuery(Configuration.strConn, "SELECT IdTipoOperacion, TipoOperacion, Descripcion FROM TiposOperacion WHERE IdTipoOperacion NOT IN (9, 10, 11) ORDER BY IdTipoOperacion");
                var opcionPredeterminada = new Telerik.WinControls.UI.RadListDataItem
                {
                    Value = "-1", // Valor por defecto para representar "seleccionar"
                    Text = "** Seleccione un tipo operación **"
                };
                // The placeholder's Value is a string while real items hold an int, so callers
                // test SelectedIndex > 0 before reading Value.
                this.cboTipoOperacion.Items.Add(opcionPredeterminada);
                for (int i = 0; i < dt.Rows.Count; i++)
                {                    
                    var item = new Telerik.WinControls.UI.RadListDataItem
                    {
                        Value = int.Parse(dt.Rows[i]["IdTipoOperacion"].ToString()),
                        Text = dt.Rows[i]["TipoOperacion"].ToString(),
                        Tag = dt.Rows[i]["Descripcion"].ToString()
                    };
                    this.cboTipoOperacion.Items.Add(item);
                }
                // Selecting index 0 raises cboTipoOperacion_SelectedIndexChanged, which takes its
                // placeholder branch and clears the description.
                this.cboTipoOperacion.SelectedIndex = 0;
            }
            catch (Exception)
            {
                RadMessageBox.Show("Error al cargar tipos de operación.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Fills both location combos from one query over deposits and points of sale. Both get the
        /// same list in the same order, so an index names the same place in each.
        /// cboDestino_SelectedIndexChanged compares indexes and depends on that alignment.
        /// </summary>
        private void CargarOrigenDestino()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable dt = null;

                // Both lists are cleared first so that reloading does not append a second copy of
                // every location.
                this.cboOrigen.Items.Clear();
                this.cboDestino.Items.Clear();

                // Genera el formato: {"IdPrefijado":"D10","Id":10,"Ubicacion":"Depósito Central","Tipo":"Deposito"} o {"IdPrefijado":"P1","Id":1,"Ubicacion":"Punto de Venta 1","Tipo":"PuntoVenta"}
                string query = @"
                    SELECT 'D' + CAST(IdDeposito AS NVARCHAR) AS IdPrefijado, 
                           IdDeposito AS Id, 
                           Deposito AS Ubicacion, 
                           'Deposito' AS Tipo 
                    FROM Depositos
                    UNION ALL
                    SELECT 'P' + CAST(IdPuntoVenta AS NVARCHAR) AS IdPrefijado, 
                           IdPuntoVenta AS Id, 
                           PuntoVenta AS Ubicacion, 
                           'PuntoVenta' AS Tipo 
                    FROM PuntosVenta
                    ORDER BY Tipo, Ubicacion";

                dt = rdn.GenericQuery(Configuration.strConn, query);

                var opcionPredeterminada = new RadListDataItem
                {
                    Value = "-1",
                    Text = "** Seleccione una ubicación **"
                };
                this.cboOrigen.Items.Add(opcionPredeterminada);

                var opcionPredeterminadaDestino = new RadListDataItem
                {
                    Value = "-1",
                    Text = "** Seleccione una ubicación **"
                };
                this.cboDestino.Items.Add(opcionPredeterminadaDestino);

                // If a row's Id does not parse, the exception leaves the loop and goes to the
                // catch. The locations already added stay in both combos.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string idPrefijado = dt.Rows[i]["IdPrefijado"].ToString();
                    int id = int.Parse(dt.Rows[i]["Id"].ToString());
                    string ubicacion = dt.Rows[i]["Ubicacion"].ToString();
                    string tipo = dt.Rows[i]["Tipo"].ToString();

                    // The anonymous Tag carries the bare id and its type. bntOkOperacion_Click
                    // reads Id and Tipo back through dynamic, because this type has no name
                    // outside this method.
                    var objetoTag = new { Id = id, Tipo = tipo };

                    // The prefixed Value keeps a deposit and a point of sale with the same numeric
                    // id apart, for example "D1" and "P1". This matters for the same-location
                    // check on accept.
                    var itemOrigen = new RadListDataItem
                    {
                        Value = idPrefijado,
                        Text = $"{ubicacion} ({tipo})",
                        Tag = objetoTag
                    };

                    // Each combo gets its own item object with the same Value, Text and Tag, which
                    // keeps the two lists identical.
                    var itemDestino = new RadListDataItem
                    {
                        Value = idPrefijado,
                        Text = $"{ubicacion} ({tipo})",
                        Tag = objetoTag
                    };

                    this.cboOrigen.Items.Add(itemOrigen);
                    this.cboDestino.Items.Add(itemDestino);
                }
                // Index 0 is the placeholder, so both combos start with no real location chosen.
                this.cboOrigen.SelectedIndex = 0;
                this.cboDestino.SelectedIndex = 0;
            }
            catch (Exception)
            {
                RadMessageBox.Show("Error al cargar los origen y destino.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void cboTipoOperacion_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Index -1 means nothing is selected and 0 is the placeholder. Only a real type shows
            // its description and reconfigures the location rows.
            if (cboTipoOperacion.SelectedIndex != -1 && cboTipoOperacion.SelectedIndex != 0)
            {
                var itemSeleccionado = cboTipoOperacion.SelectedItem;

                string descripcion = itemSeleccionado.Tag?.ToString();
                // The leading html tag makes the label render the bold prefix. A null Tag adds
                // nothing after it.
                lblDescripcion.Text = "<html><b>Descripción:</b> " + descripcion + "<br>";

                // A real item's Value is the integer id from CargarTiposOperacion, so parsing its
                // text gives back that id.
                SetearOperacion(int.Parse(itemSeleccionado.Value.ToString()));
            }
            else
            {
                lblDescripcion.Text = "";
            }
        }

        /// <summary>
        /// Maps a type id to which location rows are shown and what their labels say. Every id from
        /// 1 to 8 shows the origin row, and only 4 also shows the destination. Any other id hides
        /// both rows and leaves the labels empty.
        /// </summary>
        private void SetearOperacion(int tipoOperacion)
        {
            bool MostrarOrigen = false;
            bool MostrarDestino = false;

            // Both labels are cleared first, so an id outside 1 to 8 leaves no stale caption
            // behind.
            lblOrigen.Text = "";
            lblDestino.Text = "";

            // Each case sets the origin caption to the role the location plays for that type. Only
            // case 4 also fills the destination caption.
            switch (tipoOperacion)
            {
                case 1: ///Ingreso
                    MostrarOrigen = true;
                    lblOrigen.Text = "Ubicación del ingreso";
                    break;
                case 2: ///Salida
                    MostrarOrigen = true;
                    lblOrigen.Text = "Ubicación del egreso";
                    break;
                case 3: ///Ajuste de inventario
                    MostrarOrigen = true;
                    lblOrigen.Text = "Ubicación del ajuste";
                    break;
                case 4: ///Traslado
                    MostrarOrigen = true;
                    MostrarDestino = true;
                    lblOrigen.Text = "Origen del traslado";
                    lblDestino.Text = "Destino del traslado";
                    break;
                case 5: ///Consignación
                    MostrarOrigen = true;
                    lblOrigen.Text = "Ubicación de la consignación";
                    break;
                case 6: ///Devolución
                    MostrarOrigen = true;
                    lblOrigen.Text = "Ubicación de la devolución";
                    break;
                case 7: ///Pérdida de stock
                    MostrarOrigen = true;
                    lblOrigen.Text = "Ubicación de la pérdida";
                    break;
                case 8: ///Pedido
                    MostrarOrigen = true;
                    lblOrigen.Text = "Ubicación del pedido (descuento)";
                    break;
                default:
                    break;
            }

            MostrarOrigenDestino(MostrarOrigen, MostrarDestino);
            // Both combos go back to the placeholder so that a location picked for the previous
            // type does not carry over. The destination reset raises
            // cboDestino_SelectedIndexChanged, but its check needs an index above 0 and so does
            // nothing.
            cboOrigen.SelectedIndex = 0;
            cboDestino.SelectedIndex = 0;
        }

        /// <summary>
        /// Rejects a destination equal to the origin by comparing indexes, which works only because
        /// both combos hold the same list in the same order. For example, with the origin at index
        /// 3, setting the destination to 3 shows a warning and puts the destination back on the
        /// placeholder. Changing the origin afterwards is not checked here; bntOkOperacion_Click
        /// compares the Values again.
        /// </summary>
        private void cboDestino_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDestino.SelectedIndex > 0 && cboOrigen.SelectedIndex > 0 && cboDestino.SelectedIndex == cboOrigen.SelectedIndex)
            {
                MessageBox.Show("El depósito de origen y destino no pueden ser el mismo.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboDestino.SelectedIndex = 0;
                return;
            }
        }

        private void lnkBuscar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The search dialog receives the barcode box itself and is shown modally. When it
            // closes, focus moves to the quantity.
            frmBuscarProducto newFrm = new frmBuscarProducto(txtBarcode);
            newFrm.ShowDialog();
            txtCantidad.Focus();
        }

        private void txtBarcode_TextChanged(object sender, EventArgs e)
        {
            // The query runs only when the trimmed text is exactly 12 characters. A scanner typing
            // one character at a time therefore triggers it once, on the twelfth. Shorter or
            // longer text does nothing here.
            if (txtBarcode.Text.Trim().Length == 12)
            {
                StringBuilder strSQL = new StringBuilder();

                strSQL.Append("SELECT t1.IdProducto, t1.IdProductoVariante, t1.CodigoVariante, t2.Producto, t1.IdColor, " + Environment.NewLine);
                strSQL.Append("UPPER(t4.Color) as Color, t1.IdTalle, t3.Talle, t2.Precio, t2.Mayorista " + Environment.NewLine);
                strSQL.Append("FROM ProductosVariantes t1 " + Environment.NewLine);
                strSQL.Append("LEFT JOIN Productos t2 ON t1.IdProducto = t2.IdProducto " + Environment.NewLine);
                strSQL.Append("LEFT JOIN Talles t3 ON t1.IdTalle = t3.IdTalle " + Environment.NewLine);
                strSQL.Append("LEFT JOIN Colores t4 ON t1.IdColor = t4.IdColor " + Environment.NewLine);
                // Single quotes in the code are doubled so they stay inside the SQL string
                // literal; for example, A'B becomes A''B.
                strSQL.Append("WHERE t1.CodigoVariante = '" + txtBarcode.Text.Trim().Replace("'", "''") + "'");

                DataTable dt = rdn.GenericQuery(Configuration.strConn, strSQL.ToString());

                // A null table and an empty result both show the same not-found message and clear
                // the reading.
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // If the code matches more than one row, only the first matching variant
                        // is used.
                        DataRow row = dt.Rows[0];

                        // The ids, price and wholesale price go into hidden boxes because
                        // btnNuevaOperacion_Click reads them back from there when it builds the
                        // grid row.
                        txtIdProductoVariante.Text = row["IdProductoVariante"].ToString();
                        txtProducto.Text = row["Producto"].ToString();
                        txtIdColor.Text = row["IdColor"].ToString();
                        txtColor.Text = row["Color"].ToString();
                        txtIdTalle.Text = row["IdTalle"].ToString();
                        txtTalle.Text = row["Talle"].ToString();
                        txtPrecio.Text = row["Precio"].ToString();
                        txtMayorista.Text = row["Mayorista"].ToString();

                        // The quantity is emptied and focused so each product gets a freshly typed
                        // amount, which Enter then adds.
                        txtCantidad.Text = "";

                        txtCantidad.Focus();
                    }
                    else
                    {
                        RadMessageBox.Show("Producto no encontrado.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                        LimpiarLectura();
                    }
                }
                else
                {
                    RadMessageBox.Show("Producto no encontrado.", Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                    LimpiarLectura();
                }
            }
        }
        /// <summary>
        /// Clears only the reading boxes; rows already in the grid are kept.
        /// </summary>
        private void btnCancelaOperacion_Click(object sender, EventArgs e)
        {
            LimpiarLectura();
        }

        private void btnBorrarLineaProducto_Click(object sender, EventArgs e)
        {
            // Verificar si hay una fila seleccionada
            if (radGridView1.CurrentRow != null)
            {
                // Confirmar eliminación
                if (MessageBox.Show("¿Está seguro de que desea eliminar esta fila?", "Confirmar eliminación",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Eliminar la fila actual
                    radGridView1.Rows.Remove(radGridView1.CurrentRow);
                    // After the row is removed, the reading area is cleared and focus returns to
                    // the barcode box.
                    LimpiarLectura();
                }
            }
            else
            {
                MessageBox.Show("Seleccione una fila para eliminar.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Appends one row and fills its cells by the FieldName values defined in
        /// DefineTableEditor. Its caller checks ProductoYaExiste and ValidarStock first.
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

        }
        /// <summary>
        /// Scans every grid row and reports a match when the variant, color and size ids are all
        /// equal. An empty cell converts to 0. btnNuevaOperacion_Click uses it so the same product
        /// cannot appear on two lines.
        /// </summary>
        private bool ProductoYaExiste(int idProductoVariante, int idColor, int idTalle)
        {
            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idPV = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                int idCol = Convert.ToInt32(row.Cells["IdColor"].Value);
                int idTal = Convert.ToInt32(row.Cells["IdTalle"].Value);

                if (idPV == idProductoVariante && idCol == idColor && idTal == idTalle)
                {
                    return true; // ya está cargado
                }
            }
            return false;
        }
        private void bntOkOperacion_Click(object sender, EventArgs e)
        {
            // Every failed rule adds a message, and all of them are shown together at the end, so
            // the user sees each problem at once.
            List<string> errores = new List<string>();

            // Validar tipo de operación
            idTipoOperacion = cboTipoOperacion.SelectedIndex > 0 ? Convert.ToInt32(cboTipoOperacion.SelectedItem.Value) : 0;
            tipoOperacion = cboTipoOperacion.SelectedIndex > 0 ? cboTipoOperacion.SelectedItem.Text : null;

            if (idTipoOperacion == 0)
            {
                errores.Add("Debe seleccionar un tipo de operación válido.");
            }

            // Validar origen y destino
            origenId = destinoId = 0;
            origenTipo = destinoTipo = origenValue = destinoValue = null;

            // Verificar selección del Origen
            if (cboOrigen.Visible && cboOrigen.SelectedIndex > 0)
            {
                origenValue = cboOrigen.SelectedItem.Value.ToString();
                // Tag is the anonymous object built in CargarOrigenDestino, so Tipo and Id are
                // resolved at run time through dynamic.
                origenTipo = ((dynamic)cboOrigen.SelectedItem.Tag).Tipo; // Tipo: "Deposito" o "PuntoVenta"
                origenId = ((dynamic)cboOrigen.SelectedItem.Tag).Id; // IdDeposito o IdPuntoVenta
            }

            // Verificar selección del Destino
            if (cboDestino.Visible && cboDestino.SelectedIndex > 0)
            {
                destinoValue = cboDestino.SelectedItem.Value.ToString();
                destinoTipo = ((dynamic)cboDestino.SelectedItem.Tag).Tipo;
                destinoId = ((dynamic)cboDestino.SelectedItem.Tag).Id;
            }

            // Comentarios
            comentarios = txtComentarios.Text.Trim();

            // Validaciones
            if (cboOrigen.Visible && origenValue == null)
            {
                // These two rules apply only to visible combos, so a hidden combo may stay on its
                // placeholder.
                errores.Add("Debe seleccionar un origen válido.");
            }

            if (cboDestino.Visible && destinoValue == null)
            {
                errores.Add("Debe seleccionar un destino válido.");
            }

            // The prefixed Values are compared, so deposit 1 ("D1") and point of sale 1 ("P1")
            // count as different places. When both combos are visible and neither is chosen, both
            // Values are null and compare equal. This message is then added alongside the two
            // missing-location ones.
            if (cboOrigen.Visible && cboDestino.Visible && origenValue == destinoValue)
            {
                errores.Add("El origen y el destino no pueden ser el mismo.");
            }

            // Mostrar errores si existen
            if (errores.Count > 0)
            {
                // With any error, nothing is locked; the user corrects the header and presses
                // Aceptar again.
                MessageBox.Show(string.Join("\n", errores), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Advertencia para operación de pedido
            if (idTipoOperacion == 8)
            {
                if (RadMessageBox.Show(
                        "Esta operación generará un PEDIDO PENDIENTE que requerirá confirmación posterior.\n\n" +
                        "El stock se descontará del inventario en el momento en que confirme el formulario.\n\n" +
                        "¿Desea continuar?",
                        "Advertencia",
                        MessageBoxButtons.OKCancel,
                        RadMessageIcon.Exclamation) == DialogResult.Cancel)
                {
                    LimpiarTodo();
                    return;
                }
            }

            // Habilitar/Deshabilitar paneles
            panelOperacion.Enabled = false;
            panelCarga.Enabled = true;
            txtBarcode.Focus();
        }
        /// <summary>
        /// Validates one reading and adds it to the grid. The checks run in order: a 12-character
        /// code, an integer quantity, a non-zero quantity, a sign allowed for the type, the price
        /// choice, no duplicate line, then stock. Each failing check shows its message and stops.
        /// </summary>
        private void btnNuevaOperacion_Click(object sender, EventArgs e)
        {
            if (txtBarcode.Text.Trim().Length != 12)
            {
                MessageBox.Show("¡El código de barras debe tener 12 caracteres!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBarcode.Focus();
                return;
            }
            // Negative quantities are allowed only for inventory adjustments (type 3), where they
            // mean stock taken out. Every other type needs a positive amount.
            bool AllowNeg = false;
            if (!int.TryParse(txtCantidad.Text, out int cantidad))
            {
                MessageBox.Show("¡La cantidad debe ser un número válido!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCantidad.Focus();
                return;
            }
            if (cantidad == 0)
            {
                MessageBox.Show("¡La cantidad no puede ser 0!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCantidad.Focus();
                return;
            }
            if (idTipoOperacion == 3)
            {
                AllowNeg = true;
            }
            else
            {
                AllowNeg = false;
            }
            if (!AllowNeg && cantidad < 0)
            {
                MessageBox.Show("¡Esta operación no permite cantidades negativas!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCantidad.Focus();
                return;
            }
            // The ids come from the hidden boxes that txtBarcode_TextChanged filled for the
            // product now shown.
            int idPV = int.Parse(txtIdProductoVariante.Text);
            string producto = txtProducto.Text;
            int idColor = int.Parse(txtIdColor.Text);
            string color = txtColor.Text;
            int idTalle = int.Parse(txtIdTalle.Text);
            string talle = txtTalle.Text;

            decimal precio;
            precio = 0;
            // With the wholesale rule checked, a quantity of at least Configuration.CompraMinima
            // takes the wholesale price and anything less takes the list price; unchecked, the
            // list price is always used. If CompraMinima were 6, a quantity of 6 would use
            // txtMayorista and 5 would use txtPrecio. A negative adjustment is always below the
            // threshold. A price that fails to parse leaves precio at 0.
            if(chkReglaMayorista.CheckState == CheckState.Checked)
            {
                if(cantidad >= Configuration.CompraMinima)
                {
                    decimal.TryParse(txtMayorista.Text, out precio);
                }
                else
                {
                    decimal.TryParse(txtPrecio.Text, out precio);
                }
            }
            else
            {
                decimal.TryParse(txtPrecio.Text, out precio);
            }

            // A duplicate returns before LimpiarLectura, so the reading stays on screen for the
            // user.
            if (ProductoYaExiste(idPV, idColor, idTalle))
            {
                MessageBox.Show("¡Este producto ya está cargado!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // ValidarStock decides, by type, whether the origin holds enough. Only a passing line
            // reaches the grid.
            if(ValidarStock(idPV, cantidad))
            {
                AgregarFilaAlGrid(idPV, producto, idColor, color, idTalle, talle, cantidad, precio);
            }
            else
            {
                // For an order, the user is shown where else the product is in stock. Other types
                // only report the amount at the origin.
                if (idTipoOperacion == 8)
                {
                    BuscarExistenciaStock(idPV);
                }
                else
                {
                    int disponible = StockActual(idPV);
                    RadMessageBox.Show($"¡No hay stock suficiente para realizar esta operación! Stock actual en la ubicación es {disponible}", "Sin Stock", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }

            // Runs after both an added line and a stock refusal, so the next scan always starts
            // from an empty reading.
            LimpiarLectura();
        }

        /// <summary>
        /// Explains a failed order line. It lists every deposit and point of sale with positive
        /// stock of the variant, drops the origin, and picks one of three messages based on the
        /// origin stock and what remains.
        /// </summary>
        private void BuscarExistenciaStock(int idProductoVariante)
        {  
            StringBuilder strSQL = new StringBuilder();
            // The variant id is declared once as a T-SQL variable so both halves of the UNION ALL
            // filter on the same value.
            strSQL.Append($"DECLARE @IdProductoVariante INT = {idProductoVariante}" + Environment.NewLine);

            strSQL.Append("SELECT 'Deposito' AS Tipo, d.Deposito AS Ubicacion, d.IdDeposito AS Id, i.Stock " + Environment.NewLine);
            strSQL.Append("FROM InventarioDeposito i " + Environment.NewLine);
            strSQL.Append("JOIN Depositos d ON i.IdDeposito = d.IdDeposito " + Environment.NewLine);
            strSQL.Append("WHERE i.IdProductoVariante = @IdProductoVariante AND i.Stock > 0" + Environment.NewLine);
            strSQL.Append("UNION ALL" + Environment.NewLine);
            strSQL.Append("SELECT 'PuntoVenta' AS Tipo, pv.PuntoVenta AS Ubicacion, pv.IdPuntoVenta AS Id, i.Stock " + Environment.NewLine);
            strSQL.Append("FROM InventarioPuntoVenta i " + Environment.NewLine);
            strSQL.Append("JOIN PuntosVenta pv ON i.IdPuntoVenta = pv.IdPuntoVenta " + Environment.NewLine);
            strSQL.Append("WHERE i.IdProductoVariante = @IdProductoVariante AND i.Stock > 0" + Environment.NewLine);


            ///Busca en todos los depositos y puntos de venta y excluye el actual
            DataTable dtStock = rdn.GenericQuery(Configuration.strConn, strSQL.ToString());

            int stockActual = StockActual(idProductoVariante);

            // The origin row is removed by matching its id and its type, trimmed and lower-cased
            // on both sides. Only other places with stock remain.
            List<DataRow> excluido = dtStock.AsEnumerable().Where(row => !(row["Tipo"].ToString().Trim().ToLower() == origenTipo.Trim().ToLower() && Convert.ToInt32(row["Id"]) == origenId)).ToList();
            ///Si el stock actual es 0 y no hay nada en la lista de stock, es un pedido imposible de cumplir
            if (stockActual == 0 && excluido.Count == 0)
            {
                RadMessageBox.Show("¡No hay stock suficiente para realizar esta operación!", "Sin Stock", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            ///Si hay stock en esta ubicación pero no alcanza y no se encontró stock en otras ubicaciones, se informa.
            else if (stockActual > 0 && excluido.Count == 0)
            {
                RadMessageBox.Show($"¡Solo hay {stockActual} unidades disponibles en esta ubicación!\n\n" +
                        "La cantidad solicitada excede el stock disponible, y no se encontró stock en ninguna otra ubicación.", "Stock insuficiente", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            ///muestra las existencias
            else
            {
                // For example, the origin deposit holds 3 units and the query also returns a point
                // of sale with 5. After the exclusion one row remains, so the message says there
                // are only 3 units here and then lists that point of sale with 5 units.
                StringBuilder mensaje = new StringBuilder();

                if (stockActual == 0)
                {
                    mensaje.AppendLine("<strong>¡NO HAY STOCK DISPONIBLE EN ESTA UBICACIÓN!</strong>");
                }
                else
                {
                    mensaje.AppendLine($"<strong>¡HAY SOLO {stockActual} UNIDADES EN ESTA UBICACIÓN!</strong>");
                    mensaje.AppendLine("La cantidad solicitada excede el stock disponible.");
                }

                mensaje.AppendLine();
                mensaje.AppendLine("Se encontró stock en las siguientes ubicaciones:");
                mensaje.AppendLine();

                foreach (DataRow fila in excluido)
                {
                    string tipo = "<strong>" + fila["Tipo"].ToString().ToUpper() + "</strong>";
                    string ubicacion = fila["Ubicacion"].ToString();
                    string stock = fila["Stock"].ToString();

                    mensaje.AppendLine($"• {tipo}: {ubicacion} → {stock} unidades");
                }
                
                mensaje.AppendLine();
                mensaje.AppendLine("<strong>Nota:</strong> Para completar el registro de este pedido, primero cancele esta operación. " +
                                  "Luego, realice un traslado físico de stock desde una ubicación con disponibilidad y " +
                                  "vuelva a la sección de Pedidos Pendientes.");
                // The html prefix makes RadMessageBox render the strong tags in the built message.
                RadMessageBox.Show("<html>" + mensaje.ToString(), "Stock insuficiente", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
        }
        ///funcion para obtener el stock actual en la ubicación de origen
        public int StockActual(int idProductoVariante)
        {
            int stockActual = 0;

            // Only "Deposito" reads the deposit table; any other value of origenTipo, null
            // included, reads the point-of-sale table. No matching row leaves the result at 0.
            if (origenTipo == "Deposito")
            {
                DataTable dtStock = rdn.GenericQuery(Configuration.strConn, 
                    $@"
                    SELECT Stock FROM InventarioDeposito 
                    WHERE IdDeposito = {origenId} AND IdProductoVariante = {idProductoVariante}
                ");
                if (dtStock.Rows.Count > 0)
                    stockActual = Convert.ToInt32(dtStock.Rows[0]["Stock"]);
            }
            else
            {
                DataTable dtStock = rdn.GenericQuery(Configuration.strConn, 
                    $@"
                    SELECT Stock FROM InventarioPuntoVenta 
                    WHERE IdPuntoVenta = {origenId} AND IdProductoVariante = {idProductoVariante}
                ");
                if (dtStock.Rows.Count > 0)
                    stockActual = Convert.ToInt32(dtStock.Rows[0]["Stock"]);
            }

            return stockActual;
        }
        ///funcion que valida el stock antes de permitir el ingreso de un producto a la tabla para operar
        private bool ValidarStock(int idProductoVariante, int cantidad)
        {
            bool filaAgregada = false;

            // Types 1 and 6, and a positive adjustment (type 3), add stock and are always accepted.
            // Every other case compares the amount with the stock at the origin. An id outside 1
            // to 8 returns false.
            switch (idTipoOperacion)
            {
                case 1: /// Ingreso → Suma al stock, no necesita validación
                    filaAgregada = true;
                    break;
                case 2: /// Egreso → Se debe validar que exista suficiente en origen
                    filaAgregada = HayStockSuficiente(origenId, origenTipo, idProductoVariante, cantidad);
                    break;
                case 3: /// Ajuste de inventario (positivo o negativo)
                    bool esAjustePositivo = cantidad > 0; // Determinamos si es positivo o negativo
                    filaAgregada = ValidarAjusteDeInventario(origenId, origenTipo, idProductoVariante, cantidad, esAjustePositivo);
                    break;
                case 4: /// Traslado → Se debe descontar stock del origen y sumar al destino
                    filaAgregada = HayStockSuficiente(origenId, origenTipo, idProductoVariante, cantidad);
                    break;
                case 5: /// Consignación → Se descuenta stock del depósito y se mueve a punto de venta
                    filaAgregada = HayStockSuficiente(origenId, origenTipo, idProductoVariante, cantidad);
                    break;
                case 6: /// Devolución → Se suma stock en base al mayorista, no se validan existencias
                    filaAgregada = true;
                    break;
                case 7: /// Pérdida de stock → Se descuenta del inventario
                    filaAgregada = HayStockSuficiente(origenId, origenTipo, idProductoVariante, cantidad);
                    break;
                case 8: /// Pedido → Se descuenta mientras esté pendiente, se devuelve si se cancela
                    filaAgregada = HayStockSuficiente(origenId, origenTipo, idProductoVariante, cantidad);
                    break;
            }

            // This check runs when a line is added and again for each row in ValidarStockOperacion
            // on confirm. Each time it reads the stock fresh from the database.
            return filaAgregada;
        }
        private bool ValidarAjusteDeInventario(int idOrigen, string tipoOrigen, int idProductoVariante, decimal cantidad, bool esAjustePositivo)
        {
            // Positive adjustments add stock, so no check is needed. A negative amount is checked
            // as the quantity taken from the available stock.
            if (esAjustePositivo) return true; // Si es positivo, siempre se permite
            // For example, -4 against a stock of 3 checks 3 >= 4 and fails, while -3 passes.
            return HayStockSuficiente(idOrigen, tipoOrigen, idProductoVariante, Math.Abs(cantidad)); // Si es negativo, se verifica el stock disponible
        }
        /// <summary>
        /// Reads the variant's stock at the given place and compares it with the amount. A type
        /// other than the two known strings leaves the available stock at 0, so any positive amount
        /// fails.
        /// </summary>
        private bool HayStockSuficiente(int idOrigen, string tipoOrigen, int idProductoVariante, decimal cantidad)
        {
            decimal stockDisponible = 0;

            if (tipoOrigen == "Deposito")
            {
                stockDisponible = ObtenerStockDeposito(idOrigen, idProductoVariante);
            }
            else if (tipoOrigen == "PuntoVenta")
            {
                stockDisponible = ObtenerStockPuntoVenta(idOrigen, idProductoVariante);
            }

            return stockDisponible >= cantidad;
        }
        private int ObtenerStockDeposito(int idOrigen, int idProductoVariante)
        {
            // No row and a NULL Stock both count as 0, so a variant never stocked at the deposit
            // has nothing available. Only the first row is read.
            DataTable dt = rdn.GenericQuery(Configuration.strConn,
                $"SELECT Stock FROM InventarioDeposito WHERE IdDeposito = {idOrigen} AND IdProductoVariante = {idProductoVariante}");

            if (dt.Rows.Count > 0)
            {
                object stockObj = dt.Rows[0]["Stock"];
                if (stockObj == DBNull.Value)
                    return 0;
                else
                    return Convert.ToInt32(stockObj);
            }
            return 0;
        }
        private int ObtenerStockPuntoVenta(int idOrigen, int idProductoVariante)
        {
            // Same rules as ObtenerStockDeposito, applied to the point-of-sale inventory table.
            DataTable dt = rdn.GenericQuery(Configuration.strConn,
                $"SELECT Stock FROM InventarioPuntoVenta WHERE IdPuntoVenta = {idOrigen} AND IdProductoVariante = {idProductoVariante}");

            if (dt.Rows.Count > 0)
            {
                object stockObj = dt.Rows[0]["Stock"];
                if (stockObj == DBNull.Value)
                    return 0;
                else
                    return Convert.ToInt32(stockObj);
            }
            return 0;
        }


        /// <summary>
        /// Handles both the header panel's Cancelar and the bottom Cancelar button. It clears the
        /// reading and then the whole operation, grid included.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            LimpiarLectura();
            LimpiarTodo();
        }

        /// <summary>
        /// Runs ValidarStock again on each grid row with its current quantity, because Cantidad can
        /// be edited in the grid after a line was added and stock may have changed since. The first
        /// failing row is named by product, color and size and stops the check.
        /// </summary>
        private bool ValidarStockOperacion()
        {
            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                string producto = row.Cells["Producto"].Value.ToString();
                string color = row.Cells["Color"].Value.ToString();
                string talle = row.Cells["Talle"].Value.ToString();
                int cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);

                if (!ValidarStock(idProductoVariante, cantidad))
                {
                    MessageBox.Show($"No hay stock suficiente para [{producto} / {color} / {talle}].", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Saves the operation in steps: confirm, require rows, recheck stock, ask for a client for
        /// orders, save the header, then call the Registrar method for the type with the header id.
        /// A No answer, an empty grid, a failed stock check, a dismissed client dialog or a failed
        /// header each stop it before anything is saved.
        /// </summary>
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // -1 stays for every type except 8, where the client chosen in frmSeleccionarCliente
            // replaces it.
            int idCliente = -1;
            if (RadMessageBox.Show("¿Desea confirmar la operación?", Application.ProductName, MessageBoxButtons.YesNo, RadMessageIcon.Question) == DialogResult.No)
            {
                return;
            }

            if (radGridView1.Rows.Count == 0)
            {
                RadMessageBox.Show("No hay productos para registrar.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            if (ValidarStockOperacion()) ///Stock suficiente en origen
            {
                int idOperacionStock = -1;

                // Transfers need both ends in the header, so they use SalvarCabeceraTraslado.
                // Every other type saves a header for the origin alone.
                if (idTipoOperacion != 4) ///NO ES UN TRASLADO
                {
                    if (idTipoOperacion == 8) ///ES UN PEDIDO
                    {
                        using (frmSeleccionarCliente frmSelect = new frmSeleccionarCliente())
                        {
                            // Closing the client dialog without OK returns before the header is
                            // saved, so nothing is written.
                            if (frmSelect.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            idCliente = frmSelect.IdClienteSeleccionado;
                        }
                    }

                    // An origin type that is neither string leaves idOperacionStock at -1, which
                    // the next check reports.
                    if (origenTipo == "Deposito")
                    {
                        idOperacionStock = SalvarCabeceraDeposito();
                    }
                    else if (origenTipo == "PuntoVenta")
                    {
                        idOperacionStock = SalvarCabeceraPuntoVenta();
                    }
                }
                else ///ES UN TRASLADO
                {
                    idOperacionStock = SalvarCabeceraTraslado();                    
                }

                // Header failures and exceptions inside the SalvarCabecera methods both come back
                // as -1, so details are never saved without a header.
                if (idOperacionStock <= 0)
                {
                    RadMessageBox.Show("No se pudo registrar la cabecera de la operación.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    return;
                }

                // Each Registrar method saves the lines, shows the result, prints the PDF and
                // clears the screen itself. The LimpiarTodo after the switch also clears it when a
                // Registrar method stopped early.
                switch (idTipoOperacion)
                {
                    case 1:
                        RegistrarIngresoStock(idOperacionStock);
                        break;
                    case 2:
                        RegistrarSalidaStock(idOperacionStock);
                        break;
                    case 3:
                        RegistrarAjusteInventario(idOperacionStock);
                        break;
                    case 4:
                        RegistrarTrasladoStock(idOperacionStock);
                        break;
                    case 5:
                        RegistrarConsignacion(idOperacionStock);
                        break;
                    case 6:
                        RegistrarDevolucion(idOperacionStock);
                        break;
                    case 7:
                        RegistrarPerdidaStock(idOperacionStock);
                        break;
                    case 8:
                        RegistrarPedidoStock(idOperacionStock, idCliente);
                        break;
                }

                LimpiarTodo();
                
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Saves the header for a deposit origin and returns its id, or -1 when the type matches no
        /// branch or the call throws. The four nullable slots after the type follow the order of
        /// SalvarInventarioDet2's parameters: deposit origin, deposit destination, point-of-sale
        /// origin, point-of-sale destination.
        /// </summary>
        private int SalvarCabeceraDeposito()
        {
            try
            {
                // Types 1 and 6 bring stock in, so the deposit goes in the destination slot.
                if (idTipoOperacion == 1 || idTipoOperacion == 6)
                {
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        null, origenId, null, null,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }
                else if (idTipoOperacion == 2 || idTipoOperacion == 5 || idTipoOperacion == 7 || idTipoOperacion == 8)
                {
                    // Types 2, 5, 7 and 8 take stock out, so the deposit goes in the origin slot.
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        origenId, null, null, null,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }
                else if (idTipoOperacion == 3)
                {
                    // Adjustments also record the deposit in the origin slot, whatever the sign of
                    // their lines.
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        origenId, null, null, null,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }

                // Type 4 and any other id fall through to -1 here; transfers are saved by
                // SalvarCabeceraTraslado instead.
                return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Same branches as SalvarCabeceraDeposito, but with the point of sale in the third or
        /// fourth slot: destination for types 1 and 6, origin for 2, 3, 5, 7 and 8.
        /// </summary>
        private int SalvarCabeceraPuntoVenta()
        {
            try
            {
                if (idTipoOperacion == 1 || idTipoOperacion == 6)
                {
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        null, null, null, origenId,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }
                else if (idTipoOperacion == 2 || idTipoOperacion == 5 || idTipoOperacion == 7 || idTipoOperacion == 8)
                {
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        null, null, origenId, null,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }
                else if (idTipoOperacion == 3)
                {
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        null, null, origenId, null,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }

                return -1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Saves a transfer header by putting the origin and destination into the slots for their
        /// types, four combinations in all. For example, from deposit 2 to point of sale 5 gives 2,
        /// null, null, 5. Any other pairing shows an error and returns -1, and an exception returns
        /// -1 without a message.
        /// </summary>
        private int SalvarCabeceraTraslado()
        {
            try
            {
                if (origenTipo == "Deposito" && destinoTipo == "Deposito")
                {
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        origenId, destinoId, null, null,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }
                else if (origenTipo == "Deposito" && destinoTipo == "PuntoVenta")
                {
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        origenId, null, null, destinoId,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }
                else if (origenTipo == "PuntoVenta" && destinoTipo == "Deposito")
                {
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        null, destinoId, origenId, null,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }
                else if (origenTipo == "PuntoVenta" && destinoTipo == "PuntoVenta")
                {
                    return rdn.SalvarInventarioCab(
                        Configuration.strConn,
                        DateTime.Now, idTipoOperacion,
                        null, null, origenId, destinoId,
                        Configuration.IdUsuario,
                        comentarios
                    );
                }

                RadMessageBox.Show("No se pudo determinar origen/destino para el traslado.",
                                   "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                return -1;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Thin wrapper that turns any exception from the detail save into -1, the value each
        /// Registrar method treats as a failed line.
        /// </summary>
        private int SalvarInventarioDet2(int idTipoOperacion, int idOperacionStock, int idProductoVariante, int? idDepositoOrigen, int? idDepositoDestino, int? idPuntoVentaOrigen, int? idPuntoVentaDestino, int cantidad, decimal precioUnitario)
        {
            try
            {
                return rdn.SalvarInventarioDet2(
                    Configuration.strConn, idTipoOperacion, idOperacionStock, idProductoVariante,
                    idDepositoOrigen, idDepositoDestino, idPuntoVentaOrigen, idPuntoVentaDestino,
                    cantidad, precioUnitario
                );
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// Stores the client on the saved header with an UPDATE. Success means exactly one row was
        /// affected; any other count or an exception gives false.
        /// </summary>
        private bool RegistrarClienteOperacion(int idCliente, int idOperacionStock)
        {
            try
            {

                string strSQL = $@"
                        UPDATE OperacionesStock
                        SET IdCliente = {idCliente}
                        WHERE IdOperacionStock = {idOperacionStock}";                

                if (rdn.GenericCommand(Configuration.strConn, strSQL) == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Función para registrar un Ingreso de Stock
        /// </summary>
        private void RegistrarIngresoStock(int idOperacionStock)
        {
            // Saves one detail per grid row with the location in the destination slot, since an
            // entry brings stock in. A row whose values fail to convert, or whose save returns -1,
            // shows an error and the loop moves on to the next row. The success message appears
            // only without errors, but the PDF is printed and the screen cleared either way.
            bool hayErrores = false;
            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idProductoVariante = 0;
                int cantidad = 0;
                decimal precio = 0;

                try
                {
                    idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                    cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);
                    precio = Convert.ToDecimal(row.Cells["Precio"].Value);
                }
                catch
                {
                    RadMessageBox.Show("Error en la conversión de valores (Ingreso).", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                    // continue skips the save for this row only; rows before it are already
                    // written.
                    continue;
                }

                int idDetalle = -1;

                if (origenTipo == "Deposito")
                {
                    idDetalle = SalvarInventarioDet2(1, idOperacionStock, idProductoVariante, null, origenId, null, null, cantidad, precio);
                }
                else if (origenTipo == "PuntoVenta")
                {
                    idDetalle = SalvarInventarioDet2(1, idOperacionStock, idProductoVariante, null, null, null, origenId, cantidad, precio);
                }

                if (idDetalle == -1)
                {
                    RadMessageBox.Show("Error al registrar detalle en Ingreso de Stock", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                }
            }

            if (!hayErrores)
            {
                RadMessageBox.Show("Operación registrada con éxito", "Éxito", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            // This path passes false as the second PDF argument; the exit and order paths pass
            // true.
            GeneradorPDF.Operaciones(idOperacionStock, false);
            LimpiarLectura();
            LimpiarTodo();
        }

        /// <summary>
        /// Función para registrar un Egreso de Stock
        /// </summary>
        private void RegistrarSalidaStock(int idOperacionStock)
        {
            // Mirrors the entry method with the location in the origin slot, since an exit takes
            // stock out. Details are saved as type 2.
            bool hayErrores = false;
            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idProductoVariante = 0;
                int cantidad = 0;
                decimal precio = 0;

                try
                {
                    idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                    cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);
                    precio = Convert.ToDecimal(row.Cells["Precio"].Value);
                }
                catch
                {
                    RadMessageBox.Show("Error en la conversión de valores (Salida).", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                    continue;
                }

                int idDetalle = -1;

                if (origenTipo == "Deposito")
                {
                    idDetalle = SalvarInventarioDet2(2, idOperacionStock, idProductoVariante, origenId, null, null, null, cantidad, precio);
                }
                else if (origenTipo == "PuntoVenta")
                {
                    idDetalle = SalvarInventarioDet2(2, idOperacionStock, idProductoVariante, null, null, origenId, null, cantidad, precio);
                }

                if (idDetalle == -1)
                {
                    RadMessageBox.Show("Error al registrar detalle en Salida de Stock", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                }
            }
            if (!hayErrores)
            {
                RadMessageBox.Show("Operación registrada con éxito", "Éxito", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            GeneradorPDF.Operaciones(idOperacionStock, true);
            LimpiarLectura();
            LimpiarTodo();
        }

        /// <summary>
        /// Función para registrar un Ajuste de Inventario
        /// </summary>
        private void RegistrarAjusteInventario(int idOperacionStock)
        {
            // Same loop as the other single-location types, with the location in the origin slot.
            // The quantity is saved with its sign, so a negative adjustment line is stored as
            // negative.
            bool hayErrores = false;

            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idProductoVariante = 0;
                int cantidad = 0;
                decimal precio = 0;

                try
                {
                    idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                    cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);
                    precio = Convert.ToDecimal(row.Cells["Precio"].Value);
                }
                catch
                {
                    RadMessageBox.Show("Error en la conversión de valores (Ajuste).", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                    continue;
                }

                int idDetalle = -1;

                if (origenTipo == "Deposito")
                {
                    idDetalle = SalvarInventarioDet2(3, idOperacionStock, idProductoVariante, origenId, null, null, null, cantidad, precio);
                }
                else if (origenTipo == "PuntoVenta")
                {
                    idDetalle = SalvarInventarioDet2(3, idOperacionStock, idProductoVariante, null, null, origenId, null, cantidad, precio);
                }

                if (idDetalle == -1)
                {
                    RadMessageBox.Show("Error al registrar detalle en Ajuste de Inventario", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                }
            }

            if (!hayErrores)
            {
                RadMessageBox.Show("Operación registrada con éxito", "Éxito", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            GeneradorPDF.Operaciones(idOperacionStock, false);
            LimpiarLectura();
            LimpiarTodo();
        }

        /// <summary>
        /// Función para registrar un Traslado de Stock
        /// </summary>
        private void RegistrarTrasladoStock(int idOperacionStock)
        {
            // Saves each transfer line with both ends in their slots. An unknown pairing shows the
            // error below and leaves the method for that row and all that follow.
            bool hayErrores = false;

            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                int cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);
                decimal precio = Convert.ToDecimal(row.Cells["Precio"].Value);
                int idDetalle = -1;

                // The four pairings match those in SalvarCabeceraTraslado, so the header and its
                // details record the same slots.
                if (origenTipo == "Deposito" && destinoTipo == "Deposito")
                {
                    idDetalle = SalvarInventarioDet2(4, idOperacionStock, idProductoVariante, origenId, destinoId, null, null, cantidad, precio);
                }
                else if (origenTipo == "Deposito" && destinoTipo == "PuntoVenta")
                {
                    idDetalle = SalvarInventarioDet2(4, idOperacionStock, idProductoVariante, origenId, null, null, destinoId, cantidad, precio);
                }
                else if (origenTipo == "PuntoVenta" && destinoTipo == "Deposito")
                {
                    idDetalle = SalvarInventarioDet2(4, idOperacionStock, idProductoVariante, null, destinoId, origenId, null, cantidad, precio);
                }
                else if (origenTipo == "PuntoVenta" && destinoTipo == "PuntoVenta")
                {
                    idDetalle = SalvarInventarioDet2(4, idOperacionStock, idProductoVariante, null, null, origenId, destinoId, cantidad, precio);
                }
                else
                {
                    RadMessageBox.Show("No se pudo determinar origen/destino para el traslado.", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    // Stops before the success message and the PDF; btnConfirmar_Click still
                    // clears the screen.
                    return;
                }

                if (idDetalle == -1)
                {
                    RadMessageBox.Show("Error al registrar detalle en Traslado de Stock", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                }
            }

            if (!hayErrores)
            {
                RadMessageBox.Show("Operación registrada con éxito", "Éxito", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            GeneradorPDF.Operaciones(idOperacionStock, false);
            LimpiarLectura();
            LimpiarTodo();
        }

        /// <summary>
        /// Función para registrar una Consignación
        /// </summary>
        private void RegistrarConsignacion(int idOperacionStock)
        {
            // Consignment lines take stock from the origin slot and pass the idTipoOperacion
            // field, which is 5 on this path, as their type.
            bool hayErrores = false;

            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idProductoVariante = 0;
                int cantidad = 0;
                decimal precio = 0;

                try
                {
                    idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                    cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);
                    precio = Convert.ToDecimal(row.Cells["Precio"].Value);
                }
                catch
                {
                    RadMessageBox.Show("Error en la conversión de valores (Consignación).", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                    continue;
                }

                int idDetalle = -1;

                if (origenTipo == "Deposito")
                {
                    idDetalle = SalvarInventarioDet2(idTipoOperacion, idOperacionStock, idProductoVariante, origenId, null, null, null, cantidad, precio);
                }
                else if (origenTipo == "PuntoVenta")
                {
                    idDetalle = SalvarInventarioDet2(idTipoOperacion, idOperacionStock, idProductoVariante, null, null, origenId, null, cantidad, precio);
                }

                if (idDetalle == -1)
                {
                    RadMessageBox.Show("Error al registrar detalle en Consignación", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                }
            }

            if (!hayErrores)
            {
                RadMessageBox.Show("Operación registrada con éxito", "Éxito", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            GeneradorPDF.Operaciones(idOperacionStock, false);
            LimpiarLectura();
            LimpiarTodo();
        }

        /// <summary>
        /// Función para registrar una Devolución
        /// </summary>
        private void RegistrarDevolucion(int idOperacionStock)
        {
            // Returns bring stock back in, so, like entries, the location goes in the destination
            // slot with type 6.
            bool hayErrores = false;
            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idProductoVariante = 0;
                int cantidad = 0;
                decimal precio = 0;

                try
                {
                    idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                    cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);
                    precio = Convert.ToDecimal(row.Cells["Precio"].Value);
                }
                catch
                {
                    RadMessageBox.Show("Error en la conversión de valores (Devolución).", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                    continue;
                }

                int idDetalle = -1;

                if (origenTipo == "Deposito")
                {
                    idDetalle = SalvarInventarioDet2(6, idOperacionStock, idProductoVariante, null, origenId, null, null, cantidad, precio);
                }
                else if (origenTipo == "PuntoVenta")
                {
                    idDetalle = SalvarInventarioDet2(6, idOperacionStock, idProductoVariante, null, null, null, origenId, cantidad, precio);
                }

                if (idDetalle == -1)
                {
                    RadMessageBox.Show("Error al registrar detalle en Devolución", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                }
            }
            if (!hayErrores)
            {
                RadMessageBox.Show("Operación registrada con éxito", "Éxito", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            GeneradorPDF.Operaciones(idOperacionStock, false);
            LimpiarLectura();
            LimpiarTodo();
        }

        /// <summary>
        /// Función para registrar una Pérdida de Stock
        /// </summary>
        private void RegistrarPerdidaStock(int idOperacionStock)
        {
            // Loss lines use the origin slot and pass the idTipoOperacion field, which is 7 on
            // this path, as their type.
            bool hayErrores = false;
            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idProductoVariante = 0;
                int cantidad = 0;
                decimal precio = 0;

                try
                {
                    idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                    cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);
                    precio = Convert.ToDecimal(row.Cells["Precio"].Value);
                }
                catch
                {
                    RadMessageBox.Show("Error en la conversión de valores (Pérdida).", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                    continue;
                }

                int idDetalle = -1;

                if (origenTipo == "Deposito")
                {
                    idDetalle = SalvarInventarioDet2(idTipoOperacion, idOperacionStock, idProductoVariante, origenId, null, null, null, cantidad, precio);
                }
                else if (origenTipo == "PuntoVenta")
                {
                    idDetalle = SalvarInventarioDet2(idTipoOperacion, idOperacionStock, idProductoVariante, null, null, origenId, null, cantidad, precio);
                }

                if (idDetalle == -1)
                {
                    RadMessageBox.Show("Error al registrar detalle en Pérdida de Stock", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                }
            }
            if (!hayErrores)
            {
                RadMessageBox.Show("Operación registrada con éxito", "Éxito", MessageBoxButtons.OK, RadMessageIcon.Info);
            }
            GeneradorPDF.Operaciones(idOperacionStock, false);
            LimpiarLectura();
            LimpiarTodo();
        }
        /// <summary>
        /// Función para registrar un Pedido
        /// </summary>
        private void RegistrarPedidoStock(int idOperacionStock, int idCliente)
        {
            // Saves each order line as type 8 with the location in the origin slot. Unlike the
            // other Registrar methods, a failed line means no PDF and no clearing here;
            // btnConfirmar_Click clears the screen afterwards.
            bool hayErrores = false;

            foreach (GridViewRowInfo row in radGridView1.Rows)
            {
                int idProductoVariante = 0;
                int cantidad = 0;
                decimal precio = 0;

                try
                {
                    idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                    cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);
                    precio = Convert.ToDecimal(row.Cells["Precio"].Value);
                }
                catch
                {
                    RadMessageBox.Show("Error en la conversión de valores (Pedido).", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                    continue;
                }

                int idDetalle = -1;

                if (origenTipo == "Deposito")
                {
                    idDetalle = SalvarInventarioDet2(8, idOperacionStock, idProductoVariante, origenId, null, null, null, cantidad, precio);
                }
                else if (origenTipo == "PuntoVenta")
                {
                    idDetalle = SalvarInventarioDet2(8, idOperacionStock, idProductoVariante, null, null, origenId, null, cantidad, precio);
                }

                if (idDetalle == -1)
                {
                    RadMessageBox.Show("Error al registrar detalle del pedido", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                    hayErrores = true;
                }
            }

            // Orders link the client and print only when every line saved.
            if (!hayErrores)
            {
                RadMessageBox.Show("Operación registrada con éxito", "Éxito", MessageBoxButtons.OK, RadMessageIcon.Info);
                // The client is attached only after every detail has saved. If attaching fails, an
                // error is shown but the PDF is still printed.
                if (!RegistrarClienteOperacion(idCliente, idOperacionStock))
                {
                    RadMessageBox.Show("Error al asignar el cliente al pedido", "Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                GeneradorPDF.Operaciones(idOperacionStock, true);
                LimpiarLectura();
                LimpiarTodo();
            }
        }

    }
}
