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
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdDeposito AS [Código], Deposito AS [Depósito], Direccion AS [Dirección] FROM Depositos ORDER BY Deposito");
            radGridView1.BestFitColumns();
        }
    }
}
