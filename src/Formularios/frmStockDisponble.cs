/*
 * Read-only dialog that shows the values its caller sets before showing it: product and colour,
 * task and quantity, and the per-size table.
 */
using System;
using System.Data;
using Telerik.WinControls.UI;

namespace Zaltelin.Formularios
{
    /// <summary>
    /// Shows the stock per size of a task, as the caller read it into dtTareaTalles.
    /// </summary>
    public partial class frmStockDisponble : RadForm
    {
        public string Producto { get; set; }
        public string Color { get; set; }
        public int Tarea { get; set; }
        public int Cantidad { get; set; }
        public DataTable dtTareaTalles { get; set; }

        public frmStockDisponble()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load reads the properties, so the caller must set them before the form is shown.
        /// </summary>
        private void frmStockDisponble_Load(object sender, EventArgs e)
        {
            lblProducto.Text = Producto + " - " + Color;
            lblTarea.Text = "Tarea " + Tarea + " - Cantidad " + Cantidad;
            gridTalles.DataSource = dtTareaTalles;
            // Columns whose field name starts with "Id" are hidden. The test is case-sensitive, so
            // "id" columns stay visible. If dtTareaTalles is null, there are no columns and
            // nothing is hidden.
            foreach (var col in gridTalles.Columns)
                col.IsVisible = !col.FieldName.StartsWith("Id");
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
