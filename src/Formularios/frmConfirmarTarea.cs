/*
 * Shows, for one line of a wholesale order, a product's sizes in one colour with their stock, and
 * answers only OK or Cancel; it writes nothing itself. The caller must set the public properties
 * before showing the form, because Load reads them both to build the labels and as the arguments
 * to ObtenerStockProducto.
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
    /// Shows a task's sizes with their stock. OK means confirm the delivery; the caller then runs
    /// spConfirmarEntregaMayorista.
    /// </summary>
    public partial class frmConfirmarTarea : RadForm
    {
        private static SQL rdn = new SQL();

        /// <summary>
        /// Load passes this, with the other properties, straight to the stock query.
        /// </summary>
        public int IdPedidoMayoristaDetalle { get; set; }
        public int IdProducto { get; set; }
        public string Producto { get; set; }
        public int IdColor { get; set; }
        public string Color { get; set; }
        public int Tarea { get; set; }
        public int Cantidad { get; set; }

        public frmConfirmarTarea()
        {
            InitializeComponent();
        }

        private void frmConfirmarTarea_Load(object sender, EventArgs e)
        {
            lblProducto.Text = Producto + " - " + Color;
            lblTarea.Text = "Tarea " + Tarea + " - Cantidad " + Cantidad + ". Se confirma la entrega de todos sus talles.";
            try
            {
                gridTalles.DataSource = rdn.ObtenerStockProducto(Configuration.strConn, IdPedidoMayoristaDetalle, IdProducto, IdColor, Tarea, Cantidad);
                // Hides every column whose field name starts with "Id". Key columns stay bound but
                // out of view, and all other columns show as returned.
                foreach (var col in gridTalles.Columns)
                    col.IsVisible = !col.FieldName.StartsWith("Id");
            }
            catch (Exception ex)
            {
                // On failure the grid stays empty and both buttons still work.
                RadMessageBox.Show("Error al cargar los talles de la tarea: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Nothing is read back from the grid; the only result is the dialog answer.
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
