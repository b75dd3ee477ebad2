/*
 * Shows every deposit with its address, sorted by name, and replaces the raw column names with the
 * accented headers users see.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Depósitos (puntos de almacenaje).
    /// </summary>
    public partial class usrDepositos : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrDepositos()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdDeposito, Deposito, Direccion FROM Depositos ORDER BY Deposito");
            radGridView1.Columns["IdDeposito"].HeaderText = "Código";
            radGridView1.Columns["Deposito"].HeaderText = "Depósito";
            radGridView1.Columns["Direccion"].HeaderText = "Dirección";
            // Widths are fitted after the header text changes, so the longer headers are measured
            // too.
            radGridView1.BestFitColumns();
        }
    }
}
