using Reglas;
using Zaltelin.Models;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Zaltelin.Handlers
{
    /// <summary>
    /// Validaciones de las altas, bajas y modificaciones.
    /// </summary>
    public class ABMHandler
    {
        private static Reglas.SQL rdn = new Reglas.SQL();

        /// <summary>
        /// Verdadero cuando el producto no tiene operaciones de stock registradas.
        /// </summary>
        public static bool ValidarDependenciaProducto(int idProducto)
        {
            SqlParameter[] myParam = new SqlParameter[1];
            myParam[0] = new SqlParameter("@IdProducto", SqlDbType.Int);
            myParam[0].Value = idProducto;
            DataSet ds = rdn.GenericQuery(Configuration.strConn, "spValidarDependenciaProducto", myParam);
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0;
        }
    }
}
