/*
 * Checks whether enough stock of a product variant exists at a Deposito or PuntoVenta location,
 * reading the Stock column from InventarioDeposito or InventarioPuntoVenta. The grid overload
 * walks each row, reads its variant id and quantity, and calls the single-item ValidarStock, which
 * gets the amount from ObtenerStock. It collects a "Producto / Color / Talle" label for every row
 * that fails. ValidarExistencias runs the same lookup on its own but treats a missing inventory
 * row differently. All queries go through one shared static SQL instance.
 */
using Reglas;
using Zaltelin.Models;
using System;
using System.Collections.Generic;
using System.Data;
using Telerik.WinControls.UI;

namespace Zaltelin.Services
{
    public static class StockManager
    {
        /// <summary>
        /// One SQL instance serves every call in this class; each query passes
        /// Configuration.strConn explicitly.
        /// </summary>
        static SQL rdn = new SQL();

        /// <summary>
        /// Valida si la cantidad solicitada está disponible en la ubicación indicada para una variante específica.
        /// </summary>
        public static bool ValidarStock(int idUbicacion, string tipoUbicacion, int idProductoVariante, int cantidad)
        {
            int stockDisponible = ObtenerStock(idUbicacion, tipoUbicacion, idProductoVariante);
            return stockDisponible >= cantidad;
        }

        /// <summary>
        /// Obtiene el stock actual para una variante en una ubicación específica.
        /// </summary>
        private static int ObtenerStock(int idUbicacion, string tipoUbicacion, int idProductoVariante)
        {
            string query;

            // Only the exact, case-sensitive string "Deposito" selects the deposit table; any
            // other value, including null or "deposito", reads InventarioPuntoVenta.
            if (tipoUbicacion == "Deposito")
            {
                query = $"SELECT Stock FROM InventarioDeposito WHERE IdDeposito = {idUbicacion} AND IdProductoVariante = {idProductoVariante}";
            }
            else
            {
                query = $"SELECT Stock FROM InventarioPuntoVenta WHERE IdPuntoVenta = {idUbicacion} AND IdProductoVariante = {idProductoVariante}";
            }

            DataTable dt = rdn.GenericQuery(Configuration.strConn, query);

            if (dt.Rows.Count > 0)
            {
                object valor = dt.Rows[0]["Stock"];
                // Only the first returned row is read. With no row or a NULL Stock the result is
                // 0, so a request for 0 or fewer units still passes ValidarStock.
                return valor != DBNull.Value ? Convert.ToInt32(valor) : 0;
            }

            return 0; // Si no existe el registro, stock es 0
        }

        /// <summary>
        /// Valida múltiples filas de un grid contra una ubicación de stock. 
        /// Retorna lista de filas inválidas.
        /// </summary>
        public static List<string> ValidarStock(RadGridView gridView, int idUbicacion, bool esDeposito)
        {
            var filasInvalidas = new List<string>();

            foreach (var row in gridView.Rows)
            {
                // Convert.ToInt32 turns a null cell value into 0, so a row with an empty quantity
                // asks for 0 units and passes whenever stock is 0 or more.
                int idProductoVariante = Convert.ToInt32(row.Cells["IdProductoVariante"].Value);
                int cantidad = Convert.ToInt32(row.Cells["Cantidad"].Value);

                string tipoUbicacion = esDeposito ? "Deposito" : "PuntoVenta";

                // Each row is checked against stored stock on its own, so two rows of the same
                // variant with 3 units each both pass against a stock of 5, even though together
                // they need 6.
                if (!ValidarStock(idUbicacion, tipoUbicacion, idProductoVariante, cantidad))
                {
                    // Buscar nombre de la fila para reportar
                    var nombreProducto = row.Cells["Producto"].Value.ToString();
                    var nombreColor = row.Cells["Color"].Value.ToString();
                    var nombreTalle = row.Cells["Talle"].Value.ToString();
                    filasInvalidas.Add($"{nombreProducto} / {nombreColor} / {nombreTalle}");
                }
            }

            return filasInvalidas;
        }

        /// <summary>
        /// Unlike ValidarStock, this returns false when the location has no inventory row for the
        /// variant, so a request for 0 units fails here but passes there.
        /// </summary>
        public static bool ValidarExistencias(bool esDeposito, int idUbicacion, int idProductoVariante,
            int cantidad)
        {
            string tabla = esDeposito ? "InventarioDeposito" : "InventarioPuntoVenta";
            string columnaUbicacion = esDeposito ? "IdDeposito" : "IdPuntoVenta";

            string queryStock = $@"
                SELECT Stock
                FROM {tabla}
                WHERE {columnaUbicacion} = {idUbicacion}
                AND IdProductoVariante = {idProductoVariante}";

            var dtStock = rdn.GenericQuery(Configuration.strConn, queryStock);

            if (dtStock.Rows.Count == 0)
            {
                return false;
            }

            // A NULL Stock counts as 0, as in ObtenerStock.
            int stockDisponible = dtStock.Rows[0]["Stock"] != DBNull.Value ? Convert.ToInt32(dtStock.Rows[0]["Stock"]) : 0;

            // Equal amounts pass: with stock 5, a cantidad of 5 returns true and a cantidad of 6
            // returns false.
            return (stockDisponible >= cantidad);        
            
        }
    }
}
