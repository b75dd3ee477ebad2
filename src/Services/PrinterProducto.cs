using System;
using System.Data;
using Zaltelin.Helpers;
using Reglas;
using Zaltelin.Models;
using System.IO;
using System.Windows.Forms;

namespace Zaltelin.Services
{
    /// <summary>
    /// Prints labels for a product variant on a ZPL printer. Positions are read from
    /// EtiquetasConfig for the chosen label type.
    /// </summary>
    public class PrinterProducto
    {
        static readonly SQL rdn = new SQL();

        public string TipoEtiqueta { get; set; } 

        public int IdProductoVariante { get; set; }
        
        public int CantidadEtiquetas { get; set; }

        private string printerName = "";

        private string linea1 = "";
        private string linea2 = "";
        private string linea3 = "";
        private string barcodeValue = "";
        private string qrValue = "";
        private string escLine1 = "";
        private string escLine2 = "";
        private string escLine3 = "";
        private string escBarcode = "";

        // Posiciones x,y por línea
        private int x1;
        private int y1;
        private int w1;
        private int h1;

        private int x2;
        private int y2;
        private int w2;
        private int h2;

        private int x3;
        private int y3;
        private int w3;
        private int h3;


        private int xBar, yBar, bcHeight;  // Código de barras
        private int xQR, yQR, qrSize;      // QR

        // Constructor que cargamos una etiqueta
        public PrinterProducto(string tipoEtiqueta, int idProductoVariante, int cantidadEtiquetas)
        {
            TipoEtiqueta = tipoEtiqueta;
            IdProductoVariante = idProductoVariante;
            CantidadEtiquetas = cantidadEtiquetas;

            // Settings are read once here. Changing TipoEtiqueta later does not reload them.
            CargarConfiguracion();
        }

        private void CargarConfiguracion()
        {
            // With no label type, the printer name stays empty and every position stays 0.
            if (string.IsNullOrEmpty(TipoEtiqueta)) return;

            // Buscamos el nombre de la impresora guardado en printer.txt
            var rutaTxt = "printer.txt";

            // This is a relative path, resolved against the process working directory. A missing
            // or blank file leaves printerName empty.
            if (File.Exists(rutaTxt))
            {
                string printerFromTxt = File.ReadAllText(rutaTxt).Trim();
                if (!string.IsNullOrEmpty(printerFromTxt))
                    printerName = printerFromTxt;
                else
                    Console.WriteLine("El archivo printer.txt está vacío.");
            }

            // Buscamos las coordenadas de la etiqueta guardadas en la tabla EtiquetasConfig
            DataTable dt = rdn.GenericQuery(Configuration.strConn, $"SELECT * FROM EtiquetasConfig WHERE TipoEtiqueta = '{TipoEtiqueta.Replace("'", "''")}'");

            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];

                x1 = Convert.ToInt32(row["x1"]);
                y1 = Convert.ToInt32(row["y1"]);
                w1 = Convert.ToInt32(row["w1"]);
                h1 = Convert.ToInt32(row["h1"]);

                x2 = Convert.ToInt32(row["x2"]);
                y2 = Convert.ToInt32(row["y2"]);
                w2 = Convert.ToInt32(row["w2"]);
                h2 = Convert.ToInt32(row["h2"]);

                x3 = Convert.ToInt32(row["x3"]);
                y3 = Convert.ToInt32(row["y3"]);
                w3 = Convert.ToInt32(row["w3"]);
                h3 = Convert.ToInt32(row["h3"]);

                xBar = Convert.ToInt32(row["xBar"]);
                yBar = Convert.ToInt32(row["yBar"]);
                bcHeight = Convert.ToInt32(row["bcHeight"]);

                xQR = Convert.ToInt32(row["xQR"]);
                yQR = Convert.ToInt32(row["yQR"]);
                qrSize = Convert.ToInt32(row["qrSize"]);
            }
            
        }

        public void Imprimir()
        {
            // Zero or negative counts are rejected before any database call.
            if (CantidadEtiquetas <= 0)
            {
                MessageBox.Show("Debe ingresar la cantidad de etiquetas a imprimir.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable dt = rdn.GenericQuery(Configuration.strConn, $"EXEC spEtiquetaProducto {IdProductoVariante}");

            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("No se encontraron datos para imprimir.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the first row of the procedure result is printed.
            DataRow row = dt.Rows[0];
            linea1 = row["Producto"].ToString();
            linea2 = row["Color"].ToString();
            linea3 = row["Talle"].ToString();
            barcodeValue = row["CodigoVariante"].ToString();
            qrValue = row["QR"].ToString();

            // The three text lines use ^FH\, so a backslash in their data starts a hex escape.
            // Their text goes through EscapeForZpl first.
            escLine1 = PrinterZPL.EscapeForZpl(linea1);
            escLine2 = PrinterZPL.EscapeForZpl(linea2);
            escLine3 = PrinterZPL.EscapeForZpl(linea3);
            // ^B3 is Code 39, whose start and stop asterisks the printer adds itself, so the value
            // goes in as it is. The readable text is placed 10 dots left of the bars and 10
            // below them, centred in a 500-dot block. For example, xBar 50, yBar 100 and bcHeight
            // 80 put it at 40,190.
            escBarcode = PrinterZPL.EscapeForZpl(barcodeValue);

            // Armar el comando ZPL con las coordenadas configuradas
            string zpl =
                "^XA\n^JUS\n^MFN\n^XA\n^CI27\n" +

                $"^FO{x1},{y1}^A0N,{w1},{h1}^FH\\^FD{escLine1}^FS\n" +

                $"^FO{x2},{y2}^A0N,{w2},{h2}^FH\\^FD{escLine2}^FS\n" +

                $"^FO{x3},{y3}^A0N,{w3},{h3}^FH\\^FD{escLine3}^FS\n" +

                $"^FO{xBar},{yBar}^B3N,N,{bcHeight},N,N,2^FD{escBarcode}^FS\n" +
                $"^FO{xBar - 10},{yBar + bcHeight + 10}^FB500,1,0,C^A0N,25,25^FD{escBarcode}^FS\n" +

                $"^FO{xQR},{yQR}^BQN,2,{qrSize}^FH\\^FDQA,{PrinterZPL.EscapeForZpl(qrValue)}^FS\n" +

                "^XZ";

            // Each copy is sent in a separate call with the whole ^XA...^XZ format.
            for (int i = 0; i < CantidadEtiquetas; i++)
            {
                PrinterZPL.SendStringToPrinter(printerName, zpl);
            }
        }
    }
}
