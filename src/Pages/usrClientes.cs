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
            radGridView1.DataSource = rdn.GenericQuery(Configuration.strConn, "SELECT IdCliente AS [Código], Apellido, Nombre, Documento, Telefono AS [Teléfono], Email, Direccion AS [Dirección], Localidad, FechaAlta AS [Fecha de alta] " +
                "FROM Clientes ORDER BY Apellido, Nombre");
            radGridView1.BestFitColumns();
        }
    }
}
