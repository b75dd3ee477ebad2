/*
 * Lists all product sizes from Talles in the grid, ordered by the Talle value.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Talles de los productos.
    /// </summary>
    public partial class usrTalles : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrTalles()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdTalle, Talle FROM Talles ORDER BY Talle");
            // Only IdTalle is relabeled; the Talle column already reads correctly as a header.
            radGridView1.Columns["IdTalle"].HeaderText = "Código";
            radGridView1.BestFitColumns();
        }
    }
}
