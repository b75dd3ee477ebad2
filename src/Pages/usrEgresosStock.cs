/*
 * Lists only stock operations whose IdTipoOperacion is 2. It reuses the shared operations SELECT
 * from usrOperacionesUnificado and appends its own filter and order.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Operaciones de stock de tipo egreso (2).
    /// </summary>
    public partial class usrEgresosStock : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrEgresosStock()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            // The appended text starts with WHERE, so SelectOperaciones must end in whitespace.
            // Rows are newest date first, and IdOperacionStock DESC breaks ties between rows with
            // the same date.
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, usrOperacionesUnificado.SelectOperaciones + "WHERE t1.IdTipoOperacion = 2 ORDER BY t1.Fecha DESC, t1.IdOperacionStock DESC");
            radGridView1.Columns["IdOperacionStock"].HeaderText = "Operación";
            radGridView1.Columns["TipoOperacion"].HeaderText = "Tipo de operación";
            radGridView1.BestFitColumns();
        }
    }
}
