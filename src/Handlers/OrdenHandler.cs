/*
 * Static data access for orders. It reads plants, destinations, products, orders and report rows,
 * and writes an order's header, details and products, all through the shared Reglas.SQL helper
 * with Configuration.strConn. The lookup methods turn grid or table rows into a comma-separated id
 * list and feed it to a private builder that inlines it in SELECT text. That text runs through the
 * two-argument GenericQuery overload, which returns a DataTable. The remaining methods pass
 * SqlParameter arrays to stored procedures, then either read the first table of the returned
 * DataSet or return GenericCommand3's integer. The saving and deleting methods catch any exception
 * and return -1 instead.
 */
using Reglas;
using Zaltelin.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Telerik.WinControls.UI;

namespace Zaltelin.Handlers
{
    public static class OrdenHandler
    {
        /// <summary>
        /// One helper shared by all methods of this static class.
        /// </summary>
        private static Reglas.SQL rdn = new Reglas.SQL();

        /// <summary>
        /// Procedimiento para obtener valores de Origen.
        /// </summary>
        /// <param name="gridOrigenDestino"></param>
        /// <returns></returns>
        public static DataTable GetValoresOrigen(RadGridView gridOrigenDestino)
        {
            // Builds a comma-separated list of plant ids from the first grid column. For example,
            // cells 3, empty and 7 give "3, -1, 7", because an empty cell becomes -1. With no rows
            // the list stays "-1", which matches no plant.
            string strValores = "-1";
            // Marks whether the first value has been written, so that value replaces the "-1"
            // default instead of being appended to it.
            bool primero = true;

            foreach (var row in gridOrigenDestino.Rows)
            {
                // int.Parse throws FormatException on a non-integer cell. Unlike the write
                // methods, this method does not catch it.
                int valor = row.Cells[0].Value != null ? int.Parse(row.Cells[0].Value.ToString()) : -1;

                if (primero)
                {
                    strValores = valor.ToString();
                    primero = false;
                }
                else
                {
                    strValores += String.Format(", {0}", valor.ToString());
                }
            }

            // This overload runs the raw SQL text and returns a DataTable directly.
            return rdn.GenericQuery(Configuration.strConn, getQueryOrigen(strValores));
        }

        /// <summary>
        /// Procedimiento para obtener valores de Destino.
        /// </summary>
        /// <param name="gridOrigenDestino"></param>
        /// <returns></returns>
        public static DataTable GetValoresDestino(RadGridView gridOrigenDestino)
        {
            // Same scheme as GetValoresOrigen but reads the second column. A grid with rows (3, 8)
            // and (4, null) gives "8, -1", so the query selects IN (8, -1).
            string strValores = "-1";
            bool primero = true;

            foreach (var row in gridOrigenDestino.Rows)
            {
                int valor = row.Cells[1].Value != null ? int.Parse(row.Cells[1].Value.ToString()) : -1;

                if (primero)
                {
                    strValores = valor.ToString();
                    primero = false;
                }
                else
                {
                    strValores += String.Format(", {0}", valor.ToString());
                }
            }

            return rdn.GenericQuery(Configuration.strConn, getQueryDestino(strValores));
        }

        /// <summary>
        /// Procedmiento para oibtener productos.
        /// </summary>
        /// <param name="dtCarga"></param>
        /// <param name="idCliente"></param>
        /// <returns></returns>
        public static DataTable GetProductos(DataTable dtCarga, int idCliente)
        {
            // The query filters on idCliente only; the id list built below is passed on but not
            // used. Each value is parsed with int.Parse, which throws on a non-numeric IdProducto.
            string strValores = string.Empty;
            // With no rows strValores stays empty. That causes no trouble here because
            // getQueryProductos does not use it.
            bool primero = true;

            for (int i = 0; i < dtCarga.Rows.Count; i++)
            {
                int valor = int.Parse(dtCarga.Rows[i]["IdProducto"].ToString());

                if (primero)
                {
                    strValores = valor.ToString();
                    primero = false;
                }
                else
                {
                    strValores += String.Format(", {0}", valor.ToString());
                }
            }

            return rdn.GenericQuery(Configuration.strConn, getQueryProductos(strValores, idCliente));
        }

        /// <summary>
        /// Procedimiento para obtener ordenes.
        /// </summary>
        /// <param name="opcion"></param>
        /// <returns></returns>
        public static DataTable GetOrdenes(string desde, string hasta, int idStatus, string remito, int opcion)
        {
            // Parameter names and order must match spVeoOrden. The dates are sent as VarChar text,
            // so their format is whatever the caller and the procedure use.
            SqlParameter[] myParam = new SqlParameter[5];
            myParam[0] = new SqlParameter("@Desde", SqlDbType.VarChar);
            myParam[0].Value = desde;
            myParam[1] = new SqlParameter("@Hasta", SqlDbType.VarChar);
            myParam[1].Value = hasta;
            myParam[2] = new SqlParameter("@IdStatus", SqlDbType.Int);
            myParam[2].Value = idStatus;
            myParam[3] = new SqlParameter("@Remito", SqlDbType.VarChar);
            myParam[3].Value = remito;
            myParam[4] = new SqlParameter("@Opcion", SqlDbType.Int);
            myParam[4].Value = opcion;

            // Only the first result table is returned, and any further tables the procedure yields
            // are dropped.
            DataSet dsResultado = rdn.GenericQuery(Configuration.strConn, "spVeoOrden", myParam);
            return dsResultado.Tables[0];
        }

        /// <summary>
        /// Procedimiento para obtener valores para exportar a Excel.
        /// </summary>
        /// <param name="desde"></param>
        /// <param name="hasta"></param>
        /// <returns></returns>
        public static DataTable VeoOrdenExcel(string desde, string hasta)
        {
            // Same date-range parameters as ReporteProducto; only the procedure name differs.
            SqlParameter[] myParam = new SqlParameter[2];
            myParam[0] = new SqlParameter("@Desde", SqlDbType.VarChar);
            myParam[0].Value = desde;
            myParam[1] = new SqlParameter("@Hasta", SqlDbType.VarChar);
            myParam[1].Value = hasta;

            DataSet dsResultado = rdn.GenericQuery(Configuration.strConn, "spVeoOrdenExcel", myParam);
            return dsResultado.Tables[0];
        }

        /// <summary>
        /// Procedimiento para obtener valores para exportar a Excel los Productos.
        /// </summary>
        /// <param name="desde"></param>
        /// <param name="hasta"></param>
        /// <returns></returns>
        public static DataTable ReporteProducto(string desde, string hasta)
        {
            SqlParameter[] myParam = new SqlParameter[2];
            myParam[0] = new SqlParameter("@Desde", SqlDbType.VarChar);
            myParam[0].Value = desde;
            myParam[1] = new SqlParameter("@Hasta", SqlDbType.VarChar);
            myParam[1].Value = hasta;

            DataSet dsResultado = rdn.GenericQuery(Configuration.strConn, "spReporteProducto", myParam);
            return dsResultado.Tables[0];
        }

        /// <summary>
        /// Procedimiento para obtener query productos.
        /// </summary>
        /// <param name="valores"></param>
        /// <returns></returns>
        private static string getQueryProductos(string valores, int idCliente)
        {
            // Builds only the client filter. idCliente is an int, so its text is digits with an
            // optional minus sign.
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT IdProducto, IdCliente, Producto, CodigoCliente, Habilitado " + Environment.NewLine);
            strQuery.Append("FROM tblProductos " + Environment.NewLine);
            strQuery.Append(String.Format("WHERE IdCliente = {0} ", idCliente.ToString()) + Environment.NewLine);

            return strQuery.ToString();
        }

        /// <summary>
        /// Procedimiento para obtener query Origen.
        /// </summary>
        /// <param name="valores"></param>
        /// <returns></returns>
        private static string getQueryOrigen(string valores)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT t1.IdPlanta, t1.IdCliente, t1.Planta, t1.Direccion, t1.IdProvincia, t2.Provincia, t1.Localidad, t1.CodigoPostal, t1.Contacto, t1.DDI, t1.DDN, t1.Telefono, t1.Email " + Environment.NewLine);
            strQuery.Append("FROM tblPlantas t1 " + Environment.NewLine);
            strQuery.Append("LEFT JOIN tblProvincias t2 ON t1.IdProvincia = t2.IdProvincia " + Environment.NewLine);
            // valores is inserted verbatim, so it must be a non-empty comma list of integers; an
            // empty string would yield "IN ()", which SQL Server rejects. GetValoresOrigen always
            // supplies at least "-1".
            strQuery.Append("WHERE t1.IdPlanta IN " + String.Format("({0})", valores) + Environment.NewLine);

            return strQuery.ToString();
        }

        /// <summary>
        /// Procedimiento para obtener query Destino.
        /// </summary>
        /// <param name="valores"></param>
        /// <returns></returns>
        private static string getQueryDestino(string valores)
        {
            StringBuilder strQuery = new StringBuilder();
            strQuery.Append("SELECT t1.IdDestino, t1.IdCliente, t1.Destino, t1.Direccion, t1.IdProvincia, t2.Provincia, t1.Localidad, t1.CodigoPostal, t1.Contacto, t1.DDI, t1.DDN, t1.Telefono, t1.Email " + Environment.NewLine);
            strQuery.Append("FROM tblDestinos t1 " + Environment.NewLine);
            strQuery.Append("LEFT JOIN tblProvincias t2 ON t1.IdProvincia = t2.IdProvincia " + Environment.NewLine);
            // Same contract as getQueryOrigen, but filters destinations by IdDestino.
            strQuery.Append("WHERE t1.IdDestino IN " + String.Format("({0})", valores) + Environment.NewLine);

            return strQuery.ToString();
        }

        /// <summary>
        /// Procedimiento para salvar la cabecera de una orden.
        /// </summary>
        /// <param name="idOrden"></param>
        /// <param name="idCliente"></param>
        /// <param name="claveWeb"></param>
        /// <param name="idChofer"></param>
        /// <param name="idStatus"></param>
        /// <param name="fecha"></param>
        /// <param name="emailNotificacion"></param>
        /// <param name="observaciones"></param>
        /// <returns></returns>
        public static int SalvarOrdenCab(int idOrden, int idCliente, string claveWeb, int idChofer, int idStatus, string idTipoVehiculo, string remito, string fecha, string emailNotificacion, string observaciones, string pdfRemito, int idTipoDespacho, string referencia, string nroEntrega)
        {
            try
            {
                // Fourteen parameters, one per argument. fecha is sent as VarChar, like the dates
                // in GetOrdenes.
                SqlParameter[] myParam = new SqlParameter[14];
                myParam[0] = new SqlParameter("@IdOrden", SqlDbType.Int);
                myParam[0].Value = idOrden;
                myParam[1] = new SqlParameter("@IdCliente", SqlDbType.Int);
                myParam[1].Value = idCliente;
                myParam[2] = new SqlParameter("@ClaveWeb", SqlDbType.VarChar);
                myParam[2].Value = claveWeb;
                myParam[3] = new SqlParameter("@IdChofer", SqlDbType.Int);
                myParam[3].Value = idChofer;
                myParam[4] = new SqlParameter("@IdStatus", SqlDbType.Int);
                myParam[4].Value = idStatus;
                myParam[5] = new SqlParameter("@IdTipoVehiculo", SqlDbType.VarChar);
                myParam[5].Value = idTipoVehiculo;
                myParam[6] = new SqlParameter("@Remito", SqlDbType.VarChar);
                myParam[6].Value = remito;
                myParam[7] = new SqlParameter("@Fecha", SqlDbType.VarChar);
                myParam[7].Value = fecha;
                myParam[8] = new SqlParameter("@EmailNotificacion", SqlDbType.VarChar);
                myParam[8].Value = emailNotificacion;
                myParam[9] = new SqlParameter("@Observaciones", SqlDbType.VarChar);
                myParam[9].Value = observaciones;
                myParam[10] = new SqlParameter("@PdfRemito", SqlDbType.VarChar);
                myParam[10].Value = pdfRemito;
                myParam[11] = new SqlParameter("@IdTipoDespacho", SqlDbType.Int);
                myParam[11].Value = idTipoDespacho;
                myParam[12] = new SqlParameter("@Referencia", SqlDbType.VarChar);
                myParam[12].Value = referencia;
                myParam[13] = new SqlParameter("@NroEntrega", SqlDbType.VarChar);
                myParam[13].Value = nroEntrega;

                DataSet dsResultado = rdn.GenericQuery(Configuration.strConn, "spSalvarOrdenCab", myParam);
                // The result is the first column of the first row. An empty result table makes
                // Rows[0] throw IndexOutOfRangeException, which the catch below also turns into
                // -1.
                return int.Parse(dsResultado.Tables[0].Rows[0][0].ToString());
            }
            catch (Exception)
            {
                // Any failure, such as a connection error, a procedure error, a missing row or a
                // non-integer value, maps to -1, and the exception detail is discarded.
                return -1;
            }
        }

        /// <summary>
        /// Procedimiento para salvar el detalle de una orden.
        /// </summary>
        /// <param name="idOrden"></param>
        /// <param name="idOrigen"></param>
        /// <param name="idDestino"></param>
        /// <param name="idStatus"></param>
        /// <param name="observaciones"></param>
        public static int SalvarOrdenDet(int idOrden, int idOrigen, int idDestino, int idStatus, string observaciones)
        {
            try
            {
                SqlParameter[] myParam = new SqlParameter[5];
                myParam[0] = new SqlParameter("@IdOrden", SqlDbType.Int);
                myParam[0].Value = idOrden;
                // The origin id goes to the procedure's @IdPlanta parameter.
                myParam[1] = new SqlParameter("@IdPlanta", SqlDbType.Int);
                myParam[1].Value = idOrigen;
                myParam[2] = new SqlParameter("@IdDestino", SqlDbType.Int);
                myParam[2].Value = idDestino;
                myParam[3] = new SqlParameter("@IdStatus", SqlDbType.Int);
                myParam[3].Value = idStatus;
                myParam[4] = new SqlParameter("@Observaciones", SqlDbType.VarChar);
                myParam[4].Value = observaciones;

                // On success, GenericCommand3's integer is returned unchanged.
                return rdn.GenericCommand3(Configuration.strConn, "spSalvarOrdenDet", myParam);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Procedimiento para salvar los productos de una orden.
        /// </summary>
        /// <param name="idOrden"></param>
        /// <param name="idDestino"></param>
        /// <param name="idProducto"></param>
        /// <param name="lote"></param>
        /// <param name="cantidad"></param>
        public static int SalvarOrdenProd(int idOrden, int idDestino, int idProducto, string lote, int cantidad)
        {
            try
            {
                SqlParameter[] myParam = new SqlParameter[5];
                myParam[0] = new SqlParameter("@IdOrden", SqlDbType.Int);
                myParam[0].Value = idOrden;
                myParam[1] = new SqlParameter("@IdDestino", SqlDbType.Int);
                myParam[1].Value = idDestino;
                myParam[2] = new SqlParameter("@IdProducto", SqlDbType.Int);
                myParam[2].Value = idProducto;
                myParam[3] = new SqlParameter("@Lote", SqlDbType.VarChar);
                myParam[3].Value = lote;
                myParam[4] = new SqlParameter("@Cantidad", SqlDbType.Int);
                myParam[4].Value = cantidad;

                return rdn.GenericCommand3(Configuration.strConn, "spSalvarOrdenProd", myParam);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Procedimeinto para borrar el detalle (Tabla tblOrdenesProductos) de una orden.
        /// </summary>
        /// <param name="idOrden"></param>
        public static int BorrarDetalleProducto(int idOrden)
        {
            try
            {
                SqlParameter[] myParam = new SqlParameter[1];
                myParam[0] = new SqlParameter("@IdOrden", SqlDbType.Int);
                myParam[0].Value = idOrden;
                // A -1 here comes from the catch below unless GenericCommand3 itself returns -1.
                // The caller cannot tell the two cases apart.
                return rdn.GenericCommand3(Configuration.strConn, "spBorrarDetalleProducto", myParam);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Procedimiento para borrar una orden.
        /// </summary>
        /// <param name="idOrden"></param>
        public static int BorrarOrden(int idOrden)
        {
            try
            {
                SqlParameter[] myParam = new SqlParameter[1];
                myParam[0] = new SqlParameter("@IdOrden", SqlDbType.Int);
                myParam[0].Value = idOrden;
                return rdn.GenericCommand3(Configuration.strConn, "spBorrarOrden", myParam);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Procedimiento para obtener el email
        /// </summary>
        /// <param name="table">1: tblClientes, 2: tblChoferes</param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string veoEmail(int table, int id)
        {
            string str = string.Empty;

            // Only 1 and 2 build a query. Any other table value leaves str empty and still passes
            // it to GenericQuery.
            switch (table)
            {
                case 1:
                    str = string.Format("SELECT Email FROM tblClientes WHERE IdCliente = {0}", id.ToString());
                    break;
                case 2:
                    str = string.Format("SELECT Email FROM tblChoferes WHERE IdChofer = {0}", id.ToString());
                    break;
            }

            DataTable dtResultado = rdn.GenericQuery(Configuration.strConn, str);

            // Exactly one row is required, so zero rows or several rows both give an empty string.
            // A DBNull email also converts to an empty string.
            if (dtResultado.Rows.Count == 1)
            {
                return dtResultado.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

    }
}
