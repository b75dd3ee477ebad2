/*
 * Runs SQL text and stored procedures against SQL Server through ADO.NET, opening a fresh
 * connection on each call from the connection string the caller passes. The two GenericQuery
 * overloads fill tables in memory, and the GenericCommand methods return affected row counts. The
 * typed methods build SqlParameter arrays for named procedures and pass them to the procedure
 * overload of GenericQuery, then read its first table or the first cell of that table. No state is
 * kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Reglas
{
    /// <summary>
    /// Acceso a datos con ADO.NET.
    /// </summary>
    public class SQL
    {
        /// <summary>
        /// Fill opens the closed connection itself and closes it again, so no Open call is needed;
        /// the first result set becomes dt, and errors reach the caller.
        /// </summary>
        public DataTable GenericQuery(string strConn, string strSQL)
        {
            DataTable dt = new DataTable();
            using (SqlConnection cn = new SqlConnection(strConn))
            using (SqlDataAdapter da = new SqlDataAdapter(strSQL, cn))
                da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Each result set of the procedure becomes one table of the DataSet, in order; parametros
        /// must not be null, since AddRange is called on it.
        /// </summary>
        public DataSet GenericQuery(string strConn, string procedimiento, SqlParameter[] parametros)
        {
            DataSet ds = new DataSet();
            using (SqlConnection cn = new SqlConnection(strConn))
            using (SqlCommand cmd = new SqlCommand(procedimiento, cn) { CommandType = CommandType.StoredProcedure })
            {
                cmd.Parameters.AddRange(parametros);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// Filas afectadas por el comando, o -1 si falla.
        /// </summary>
        public int GenericCommand(string strConn, string strSQL)
        {
            // Every exception, whether from opening the connection or from the statement, is
            // turned into -1; ExecuteNonQuery also gives -1 for batches that change no rows
            // through INSERT, UPDATE or DELETE, or when NOCOUNT is on.
            try
            {
                using (SqlConnection cn = new SqlConnection(strConn))
                using (SqlCommand cmd = new SqlCommand(strSQL, cn))
                {
                    cn.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Ejecuta un procedimiento y devuelve las filas afectadas.
        /// </summary>
        public int GenericCommand3(string strConn, string procedimiento, SqlParameter[] parametros)
        {
            using (SqlConnection cn = new SqlConnection(strConn))
            using (SqlCommand cmd = new SqlCommand(procedimiento, cn) { CommandType = CommandType.StoredProcedure })
            {
                cmd.Parameters.AddRange(parametros);
                cn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Stock por talle de la tarea (producto y color) en cada ubicación.
        /// </summary>
        public DataTable ObtenerStockProducto(string strConn, int idPedidoMayoristaDetalle, int idProducto, int idColor, int tarea, int cantidad)
        {
            // All five values go as int parameters, and only the first result set of the procedure
            // is returned.
            SqlParameter[] p = {
                new SqlParameter("@IdPedidoMayoristaDetalle", SqlDbType.Int) { Value = idPedidoMayoristaDetalle },
                new SqlParameter("@IdProducto", SqlDbType.Int) { Value = idProducto },
                new SqlParameter("@IdColor", SqlDbType.Int) { Value = idColor },
                new SqlParameter("@Tarea", SqlDbType.Int) { Value = tarea },
                new SqlParameter("@Cantidad", SqlDbType.Int) { Value = cantidad } };
            return GenericQuery(strConn, "spObtenerStockProducto", p).Tables[0];
        }

        /// <summary>
        /// Graba la cabecera de una operación de stock y devuelve su id.
        /// </summary>
        public int SalvarInventarioCab(string strConn, DateTime fecha, int idTipoOperacion, int? idDepositoOrigen, int? idDepositoDestino, int? idPuntoVentaOrigen, int? idPuntoVentaDestino, int idUsuario, string comentarios)
        {
            // Each null optional id is sent as DBNull, so the procedure gets SQL NULL; for
            // example, idDepositoOrigen 3 with idDepositoDestino null gives @IdDepositoOrigen = 3
            // and @IdDepositoDestino = NULL.
            SqlParameter[] p = {
                new SqlParameter("@Fecha", SqlDbType.DateTime) { Value = fecha },
                new SqlParameter("@IdTipoOperacion", SqlDbType.Int) { Value = idTipoOperacion },
                new SqlParameter("@IdDepositoOrigen", SqlDbType.Int) { Value = (object)idDepositoOrigen ?? DBNull.Value },
                new SqlParameter("@IdDepositoDestino", SqlDbType.Int) { Value = (object)idDepositoDestino ?? DBNull.Value },
                new SqlParameter("@IdPuntoVentaOrigen", SqlDbType.Int) { Value = (object)idPuntoVentaOrigen ?? DBNull.Value },
                new SqlParameter("@IdPuntoVentaDestino", SqlDbType.Int) { Value = (object)idPuntoVentaDestino ?? DBNull.Value },
                new SqlParameter("@IdUsuario", SqlDbType.Int) { Value = idUsuario },
                new SqlParameter("@Comentarios", SqlDbType.NVarChar) { Value = (object)comentarios ?? DBNull.Value } };
            // The id is read from the first cell of the first result set, so the procedure must
            // return at least one row or Rows[0] throws, and a DBNull in that cell makes
            // Convert.ToInt32 throw.
            return Convert.ToInt32(GenericQuery(strConn, "spSalvarInventarioCab", p).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// Graba una línea de la operación, mueve el stock y devuelve el id de la línea.
        /// </summary>
        public int SalvarInventarioDet2(string strConn, int idTipoOperacion, int idOperacionStock, int idProductoVariante, int? idDepositoOrigen, int? idDepositoDestino, int? idPuntoVentaOrigen, int? idPuntoVentaDestino, int cantidad, decimal precioUnitario)
        {
            // The four location ids follow the same null-to-DBNull rule as in SalvarInventarioCab;
            // the price is sent as a decimal with precision 18 and scale 2.
            SqlParameter[] p = {
                new SqlParameter("@IdTipoOperacion", SqlDbType.Int) { Value = idTipoOperacion },
                new SqlParameter("@IdOperacionStock", SqlDbType.Int) { Value = idOperacionStock },
                new SqlParameter("@IdProductoVariante", SqlDbType.Int) { Value = idProductoVariante },
                new SqlParameter("@IdDepositoOrigen", SqlDbType.Int) { Value = (object)idDepositoOrigen ?? DBNull.Value },
                new SqlParameter("@IdDepositoDestino", SqlDbType.Int) { Value = (object)idDepositoDestino ?? DBNull.Value },
                new SqlParameter("@IdPuntoVentaOrigen", SqlDbType.Int) { Value = (object)idPuntoVentaOrigen ?? DBNull.Value },
                new SqlParameter("@IdPuntoVentaDestino", SqlDbType.Int) { Value = (object)idPuntoVentaDestino ?? DBNull.Value },
                new SqlParameter("@Cantidad", SqlDbType.Int) { Value = cantidad },
                new SqlParameter("@PrecioUnitario", SqlDbType.Decimal) { Value = precioUnitario, Precision = 18, Scale = 2 } };
            // As with the header, the line id is the first cell of the first returned row.
            return Convert.ToInt32(GenericQuery(strConn, "spSalvarInventarioDet2", p).Tables[0].Rows[0][0]);
        }
    }
}
