/*
 * Wraps the spUpdateStock procedure. UpdateStock sends the order, product, client and quantity as
 * integer parameters and returns the first cell of the result as an integer.
 */
using Reglas;
using Zaltelin.Models;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Zaltelin.Handlers
{
    public class StockHandler
    {
        /// <summary>
        /// Static, so one helper is shared even though the class itself is not static.
        /// </summary>
        private static Reglas.SQL rdn = new Reglas.SQL();

        /// <summary>
        /// Procedimiento para actualizar el stock
        /// </summary>
        /// <param name="idOrden"></param>
        /// <param name="idProducto"></param>
        /// <param name="idCliente"></param>
        /// <param name="Cantidad"></param>
        /// <returns></returns>
        public static int UpdateStock(int idOrden, int idProducto, int idCliente, int Cantidad)
        {
            try
            {
                SqlParameter[] myParam = new SqlParameter[4];
                myParam[0] = new SqlParameter("@IdOrden", SqlDbType.Int);
                myParam[0].Value = idOrden;
                myParam[1] = new SqlParameter("@IdProducto", SqlDbType.Int);
                myParam[1].Value = idProducto;
                myParam[2] = new SqlParameter("@IdCliente", SqlDbType.Int);
                myParam[2].Value = idCliente;
                myParam[3] = new SqlParameter("@Cantidad", SqlDbType.Int);
                myParam[3].Value = Cantidad;

                DataSet dsResultado = rdn.GenericQuery(Configuration.strConn, "spUpdateStock", myParam);
                return int.Parse(dsResultado.Tables[0].Rows[0][0].ToString());
            }
            catch (Exception)
            {
                // Any exception, including an empty result or a non-integer first cell, returns
                // -1. A -1 returned by the procedure itself therefore looks the same as a failure.
                return -1;
            }
        }

    }
}
