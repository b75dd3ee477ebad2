/*
 * Checks the typed user name and password against the Usuarios table through sp_executesql. On a
 * match it copies the first row's id, flags, company and minimum purchase into the static
 * Configuration fields. Blank input, a wrong password or a query error each show a message and
 * leave the form open. Only success sets DialogResult to OK, which closes the modal form, while
 * Cancel and Escape set Cancel.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Reglas;
using Telerik.WinControls;
using Zaltelin.Models;

namespace Zaltelin
{
    /// <summary>
    /// Ingreso al sistema: valida el usuario y la contraseña contra Usuarios y carga la sesión en
    /// Configuration. Cierra con OK sólo ante un ingreso válido.
    /// </summary>
    public partial class frmLogin : Formularios.frmBase
    {
        private static SQL rdn = new SQL();

        /// <summary>
        /// Conexión a la base que tiene la tabla Usuarios.
        /// </summary>
        public static string strConnBI = System.Configuration.ConfigurationManager.ConnectionStrings["strConnBI"]?.ConnectionString;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnIngresar_Click(object sender, EventArgs e)
        {
            // The user name needs a non-blank character, but the password only needs to be
            // non-empty. The name is trimmed before the query; the password is passed as typed.
            if (string.IsNullOrWhiteSpace(txtUsuario.Text) || string.IsNullOrEmpty(txtPassword.Text))
            {
                RadMessageBox.Show("Ingrese el usuario y la contraseña.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            DataTable dt;
            try
            {
                // sp_executesql runs the SELECT with the typed user and password as parameters.
                SqlParameter[] parametros = {
                    new SqlParameter("@stmt", "SELECT IdUsuario, EsAdministrador, ValidaToken, Empresa, CompraMinima FROM Usuarios WHERE Usuario = @Usuario AND Password = @Password AND Activo = 1"),
                    new SqlParameter("@params", "@Usuario NVARCHAR(50), @Password NVARCHAR(100)"),
                    new SqlParameter("@Usuario", SqlDbType.NVarChar, 50) { Value = txtUsuario.Text.Trim() },
                    new SqlParameter("@Password", SqlDbType.NVarChar, 100) { Value = txtPassword.Text } };
                // Tables[0] is the SELECT result. Zero rows means no active user has that name and
                // password.
                dt = rdn.GenericQuery(strConnBI, "sp_executesql", parametros).Tables[0];
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("No se pudo validar el usuario: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            if (dt.Rows.Count == 0)
            {
                RadMessageBox.Show("Usuario o contraseña incorrectos.", Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
                // Only the password is cleared, so the user name stays for another try.
                txtPassword.Text = "";
                return;
            }

            DataRow fila = dt.Rows[0];
            // The session is filled in before DialogResult is set, so it is already in place when
            // the caller's ShowDialog returns OK.
            Configuration.IdUsuario = Convert.ToInt32(fila["IdUsuario"]);
            Configuration.EsAdministrador = Convert.ToBoolean(fila["EsAdministrador"]);
            Configuration.ValidaToken = Convert.ToBoolean(fila["ValidaToken"]);
            Configuration.Empresa = fila["Empresa"].ToString();
            Configuration.CompraMinima = Convert.ToInt32(fila["CompraMinima"]);
            // Setting DialogResult on a modal form closes it, so neither handler calls Close.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
