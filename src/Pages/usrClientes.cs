/*
 * Loads every client from the Clientes table into the read-only grid, sorted by surname and then
 * first name. It then relabels the columns that need accented or longer headers and fits the
 * widths.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Clientes.
    /// </summary>
    public partial class usrClientes : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrClientes()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdCliente, Apellido, Nombre, Documento, Telefono, Email, Direccion, Localidad, FechaAlta " +
                "FROM Clientes ORDER BY Apellido, Nombre");
            // Column keys must match the names in the SELECT list, and these lines must follow the
            // DataSource assignment, which creates the columns.
            radGridView1.Columns["IdCliente"].HeaderText = "Código";
            radGridView1.Columns["Telefono"].HeaderText = "Teléfono";
            radGridView1.Columns["Direccion"].HeaderText = "Dirección";
            radGridView1.Columns["FechaAlta"].HeaderText = "Fecha de alta";
            radGridView1.BestFitColumns();
        }
    }
}
