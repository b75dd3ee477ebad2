using System.Configuration;

namespace Zaltelin.Models
{
    /// <summary>
    /// Datos de la sesión: la conexión de App.config y lo que el login lee de la fila del usuario.
    /// </summary>
    public static class Configuration
    {
        public static string strConn = ConfigurationManager.ConnectionStrings["strConn"]?.ConnectionString;
        public static int IdUsuario;
        public static bool EsAdministrador;
        public static bool ValidaToken;
        public static string Empresa = "";
        public static int CompraMinima;
    }
}
