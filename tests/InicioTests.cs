using System.Windows.Forms;
using Xunit;
using Zaltelin.Models;

namespace Zaltelin.Tests
{
    public class InicioTests
    {
        private static DialogResult Ingresar(string usuario, string clave, string respuesta = null)
        {
            using (var login = new frmLogin())
            {
                login.Show();
                Ui.Campo<Telerik.WinControls.UI.RadTextBox>(login, "txtUsuario").Text = usuario;
                Ui.Campo<Telerik.WinControls.UI.RadTextBox>(login, "txtPassword").Text = clave;
                if (respuesta != null) Ui.Answer(respuesta);
                Ui.Campo<Telerik.WinControls.UI.RadButton>(login, "btnIngresar").PerformClick();
                return login.DialogResult;
            }
        }

        [Fact]
        public void LoginRechazaClaveErroneaYAceptaAdministrador() => Ui.Run(() =>
        {
            Configuration.IdUsuario = 0;
            Assert.NotEqual(DialogResult.OK, Ingresar("admin", "mala", "OK"));
            Assert.Equal(0, Configuration.IdUsuario);
            Assert.Equal(DialogResult.OK, Ingresar("admin", "admin"));
            Assert.True(Configuration.IdUsuario > 0);
            Assert.True(Configuration.EsAdministrador);
        });
    }
}
