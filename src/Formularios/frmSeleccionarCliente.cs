/*
 * Dialog that reads every client once when it loads and then filters that copy in memory on each
 * keystroke, returning the chosen client's id. Load fills dtClientes and calls Filtrar, and every
 * TextChanged runs Filtrar again over the same cached table without touching the database.
 * Double-clicking a data row goes through btnAceptar's click, so both paths share the same check.
 * Aceptar closes with OK only after IdClienteSeleccionado is set, and Cancelar closes with Cancel.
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
    /// Picks a client from Clientes. IdClienteSeleccionado is set only when the dialog returns OK.
    /// </summary>
    public partial class frmSeleccionarCliente : RadForm
    {
        private static SQL rdn = new SQL();
        /// <summary>
        /// Full client list read on Load; Filtrar only copies rows out of it and never changes it.
        /// </summary>
        private DataTable dtClientes;

        public int IdClienteSeleccionado { get; private set; }

        public frmSeleccionarCliente()
        {
            InitializeComponent();
        }

        private void frmSeleccionarCliente_Load(object sender, EventArgs e)
        {
            try
            {
                dtClientes = rdn.GenericQuery(Configuration.strConn, "SELECT IdCliente, Apellido, Nombre, Email FROM Clientes ORDER BY Apellido, Nombre");
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Error al cargar los clientes: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                // A column-less table keeps Filtrar working after a failed load, which is why
                // Filtrar checks that IdCliente exists before relabelling it.
                dtClientes = new DataTable();
            }
            Filtrar();
        }

        /// <summary>
        /// Keeps the clients whose surname, name and email together contain every word typed.
        /// </summary>
        private void Filtrar()
        {
            // Splitting on spaces with empty entries removed turns "pe  gm" into ["pe","gm"].
            // Empty text gives no words, and TrueForAll over an empty array is true, so every
            // client shows.
            string[] palabras = txtBuscar.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Clone copies only the schema, so rows are imported in the query's surname and name
            // order.
            DataTable dt = dtClientes.Clone();
            foreach (DataRow row in dtClientes.Rows)
            {
                // A DBNull field turns into an empty string here, so a client with no email still
                // matches on surname and name.
                string texto = row["Apellido"] + " " + row["Nombre"] + " " + row["Email"];
                if (Array.TrueForAll(palabras, p => texto.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0))
                    dt.ImportRow(row);
            }
            gridClientes.DataSource = dt;
            if (gridClientes.Columns.Contains("IdCliente"))
                gridClientes.Columns["IdCliente"].HeaderText = "N° Cliente";
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            Filtrar();
        }

        private void gridClientes_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Header and other non-data rows are ignored, so only a real client row can accept.
            if (e.Row is GridViewDataRowInfo)
                btnAceptar.PerformClick();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // CurrentRow is not a data row when the filter left the grid empty or nothing is
            // selected; the dialog then stays open.
            if (!(gridClientes.CurrentRow is GridViewDataRowInfo))
            {
                RadMessageBox.Show("Seleccione un cliente.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Info);
                return;
            }
            IdClienteSeleccionado = Convert.ToInt32(gridClientes.CurrentRow.Cells["IdCliente"].Value);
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
