/*
 * Each call to PrepararControl reloads every TiposOperacion row, ordered by id, into the grid,
 * then sets Spanish headers and fits the column widths; all instances of the control share one
 * static SQL helper.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Tipos de operación de stock.
    /// </summary>
    public partial class usrTipoOperaciones : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrTipoOperaciones()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdTipoOperacion, TipoOperacion, Descripcion FROM TiposOperacion ORDER BY IdTipoOperacion");
            // These keys must match the column names of the SELECT above.
            radGridView1.Columns["IdTipoOperacion"].HeaderText = "Código";
            radGridView1.Columns["TipoOperacion"].HeaderText = "Tipo de operación";
            radGridView1.Columns["Descripcion"].HeaderText = "Descripción";
            radGridView1.BestFitColumns();
        }
    }
}
