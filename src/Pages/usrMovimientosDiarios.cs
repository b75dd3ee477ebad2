/*
 * Lists today's stock operations of any type, using the same shared SELECT as the other operation
 * pages plus a date-only filter.
 */
using System.Windows.Forms;
using Zaltelin.Models;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Operaciones de stock de hoy.
    /// </summary>
    public partial class usrMovimientosDiarios : UserControl, IPreparable
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        public usrMovimientosDiarios()
        {
            InitializeComponent();
        }

        public void PrepararControl()
        {
            // CONVERT to date drops the time on both sides, so an operation at 00:01 today matches
            // and one at 23:59 yesterday does not. "Today" comes from the database server clock.
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, usrOperacionesUnificado.SelectOperaciones + "WHERE CONVERT(date, t1.Fecha) = CONVERT(date, GETDATE()) ORDER BY t1.Fecha DESC, t1.IdOperacionStock DESC");
            radGridView1.Columns["IdOperacionStock"].HeaderText = "Operación";
            radGridView1.Columns["TipoOperacion"].HeaderText = "Tipo de operación";
            radGridView1.BestFitColumns();
        }
    }
}
