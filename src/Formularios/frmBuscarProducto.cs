/*
 * Loads every product variant with its product, colour and size once, when the form loads, and
 * then narrows the grid in memory as the user types, without going back to the database. The full
 * list stays in dtVariantes. Each change to the search box builds a filtered copy from that list
 * and binds it to the grid. Accepting by the button, by Enter or by double-clicking a data row
 * writes the chosen CodigoVariante into the box passed to the constructor and closes with OK.
 * Cancelling leaves that box untouched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Reglas;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Zaltelin.Models;

namespace Zaltelin.Formularios
{
    /// <summary>
    /// Finds a product variant by part of its name and writes its CodigoVariante into the box the
    /// caller passed, whose own TextChanged then loads the line.
    /// </summary>
    public partial class frmBuscarProducto : RadForm
    {
        private static SQL rdn = new SQL();
        private readonly RadTextBox txtDestino;
        /// <summary>
        /// The unfiltered load result. Filtrar only reads it. Load sets it before its first Filtrar
        /// call, and uses an empty table when the query fails.
        /// </summary>
        private DataTable dtVariantes;

        public frmBuscarProducto(RadTextBox destino)
        {
            InitializeComponent();
            txtDestino = destino;
        }

        private void frmBuscarProducto_Load(object sender, EventArgs e)
        {
            try
            {
                // The LEFT JOINs keep a variant even when its product, size or colour row is
                // missing. Those columns then come back null and filter as empty text.
                dtVariantes = rdn.GenericQuery(Configuration.strConn,
                    "SELECT t1.CodigoVariante, t2.Producto, UPPER(t4.Color) AS Color, t3.Talle " +
                    "FROM ProductosVariantes t1 " +
                    "LEFT JOIN Productos t2 ON t1.IdProducto = t2.IdProducto " +
                    "LEFT JOIN Talles t3 ON t1.IdTalle = t3.IdTalle " +
                    "LEFT JOIN Colores t4 ON t1.IdColor = t4.IdColor " +
                    "ORDER BY t2.Producto, t4.Color, t3.Talle");
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Error al cargar los productos: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                // An empty table with no columns lets Filtrar run over zero rows, so the grid
                // shows nothing.
                dtVariantes = new DataTable();
            }
            Filtrar();
        }

        /// <summary>
        /// Keeps the variants whose product, colour and size together contain every word typed.
        /// </summary>
        private void Filtrar()
        {
            // A blank box yields no words. TrueForAll over an empty array is true, so every row is
            // kept.
            string[] palabras = txtBuscar.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Clone copies the columns but no rows, so matching rows are imported into a new table
            // while dtVariantes stays whole.
            DataTable dt = dtVariantes.Clone();
            foreach (DataRow row in dtVariantes.Rows)
            {
                // Each word only needs to appear somewhere, in any order and case. For example,
                // "rem m" matches "Remera ROJO M", and the "m" would also match inside "Remera".
                string texto = row["Producto"] + " " + row["Color"] + " " + row["Talle"];
                if (Array.TrueForAll(palabras, p => texto.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0))
                    dt.ImportRow(row);
            }
            gridVariantes.DataSource = dt;
            // The header is set after every bind. The check skips it when the column is absent, as
            // with the empty table left by a failed load.
            if (gridVariantes.Columns.Contains("CodigoVariante"))
                gridVariantes.Columns["CodigoVariante"].HeaderText = "Código";
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            Filtrar();
        }

        private void gridVariantes_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Header and other non-data rows are ignored, so only a real variant triggers accept.
            if (e.Row is GridViewDataRowInfo)
                btnAceptar.PerformClick();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the filter leaves no rows, and this check also rejects that
            // case.
            if (!(gridVariantes.CurrentRow is GridViewDataRowInfo))
            {
                RadMessageBox.Show("Seleccione un producto.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            // The code is taken from ProductosVariantes itself, not from a LEFT JOINed table.
            txtDestino.Text = gridVariantes.CurrentRow.Cells["CodigoVariante"].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
