/*
 * Renders a single stock operation as an A4 PDF with iTextSharp and shows it in a modal
 * frmPDFViewer. Each public method follows the same path: read the operation's header row through
 * rdn.GenericQuery, stop with a message box if nothing comes back, read its detail lines, lay out
 * paragraphs and PdfPTable grids into a MemoryStream, close the document, turn the bytes into a
 * base64 data URI and open the viewer. The methods share only the static rdn instance and
 * Configuration.strConn, so calls are independent. They differ in layout, in optional price
 * columns, and in where the detail lines come from: a joined table query or a stored procedure.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using Reglas;
using Zaltelin.Formularios;
using Zaltelin.Models;

namespace Zaltelin.Helpers
{
    /// <summary>
    /// Apart from the static rdn instance, which every call shares, the class holds no state. Each
    /// method renders the whole PDF in memory and shows it modally, so a call returns only after
    /// the user closes the viewer.
    /// </summary>
    public static class GeneradorPDF
    {
        // Instancia de tu capa de acceso a datos
        private static SQL rdn = new SQL();

        /// <summary>
        /// Builds the general operation sheet. It resolves origin, destination and client in the
        /// header, then lists the detail lines. Unit prices and per-line subtotals appear only when
        /// incluirPrecios is true.
        /// </summary>
        public static void Operaciones(int idOperacionStock, bool incluirPrecios)
        {
            try
            {
                // 1) Obtenemos los datos de la cabecera + cliente (si existe en OperacionStock.IdCliente)
                string queryCabecera = $@"
                    SELECT
                        t1.IdOperacionStock,
                        t1.IdTipoOperacion,
                        t1.Fecha,
                        t2.TipoOperacion,
                        t1.Comentarios,
                        t1.IdCliente,

                        -- Datos del cliente, si existiera
                        c.Nombre   AS NombreCliente,
                        c.Apellido AS ApellidoCliente,

                        CASE WHEN t1.IdDepositoOrigen   IS NOT NULL THEN d1.Deposito
                             WHEN t1.IdPuntoVentaOrigen IS NOT NULL THEN pv1.PuntoVenta
                             ELSE ''
                        END AS OrigenNombre,
                        CASE WHEN t1.IdDepositoOrigen   IS NOT NULL THEN 'Depósito'
                             WHEN t1.IdPuntoVentaOrigen IS NOT NULL THEN 'Punto de Venta'
                             ELSE ''
                        END AS OrigenTipo,

                        CASE WHEN t1.IdDepositoDestino   IS NOT NULL THEN d2.Deposito
                             WHEN t1.IdPuntoVentaDestino IS NOT NULL THEN pv2.PuntoVenta
                             ELSE ''
                        END AS DestinoNombre,
                        CASE WHEN t1.IdDepositoDestino   IS NOT NULL THEN 'Depósito'
                             WHEN t1.IdPuntoVentaDestino IS NOT NULL THEN 'Punto de Venta'
                             ELSE ''
                        END AS DestinoTipo

                    FROM OperacionesStock t1
                    INNER JOIN TiposOperacion t2
                            ON t1.IdTipoOperacion = t2.IdTipoOperacion

                    LEFT JOIN Depositos   d1  ON t1.IdDepositoOrigen   = d1.IdDeposito
                    LEFT JOIN PuntosVenta pv1 ON t1.IdPuntoVentaOrigen = pv1.IdPuntoVenta
                    LEFT JOIN Depositos   d2  ON t1.IdDepositoDestino  = d2.IdDeposito
                    LEFT JOIN PuntosVenta pv2 ON t1.IdPuntoVentaDestino = pv2.IdPuntoVenta

                    LEFT JOIN Clientes c
                            ON t1.IdCliente = c.IdCliente

                    WHERE t1.IdOperacionStock = {idOperacionStock};
                ";

                // Because of the INNER JOIN on TiposOperacion, an operation whose type row is
                // missing returns zero rows, the same as an unknown id. In the CASE columns a
                // deposit takes precedence over a point of sale, so if both origin ids are set
                // only the deposit name is used.
                DataTable dtCabecera = rdn.GenericQuery(Configuration.strConn, queryCabecera);
                // Only the first row is read below, so an empty result is the one case handled
                // before indexing Rows[0].
                if (dtCabecera.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontró la cabecera de la operación.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here skips the detail query and the viewer, and the message box is
                    // the only feedback.
                    return;
                }

                // Extraemos datos de la cabecera
                DataRow rowCab = dtCabecera.Rows[0];

                // Convert.ToInt32 and Convert.ToDateTime throw on DBNull, so a null type or date
                // is reported by the catch block instead of producing a partial PDF.
                int idTipoOperacion = Convert.ToInt32(rowCab["IdTipoOperacion"]);
                string tipoOperacion = rowCab["TipoOperacion"].ToString();
                DateTime fecha = Convert.ToDateTime(rowCab["Fecha"]);
                // A SQL NULL arrives as DBNull.Value, and its ToString() is an empty string. A
                // null comment therefore prints as "Comentarios: ", and names from LEFT JOINs with
                // no match become empty text.
                string comentarios = rowCab["Comentarios"].ToString();
                // OrigenNombre is empty both when no origin id is set and when the id points at a
                // missing deposit or point of sale, because the LEFT JOIN then yields NULL. In
                // either case the Origen line is left out further down.
                string origenNombre = rowCab["OrigenNombre"].ToString();
                string origenTipo = rowCab["OrigenTipo"].ToString();
                string destinoNombre = rowCab["DestinoNombre"].ToString();
                string destinoTipo = rowCab["DestinoTipo"].ToString();

                // Campos de cliente
                object objCli = rowCab["IdCliente"];
                // IdCliente can be NULL, so it maps to int? rather than being converted directly.
                // Every later client check requires both HasValue and a value above zero, which
                // means an id of 0 is treated the same as no client.
                int? idCliente = (objCli == DBNull.Value) ? (int?)null : Convert.ToInt32(objCli);
                string nombreCli = rowCab["NombreCliente"].ToString();
                string apellidoCli = rowCab["ApellidoCliente"].ToString();

                // 2) Obtenemos el DETALLE como DataTable
                string queryDetalle = $@"
                    SELECT
                        d.IdOperacionStockDetalle,
                        d.IdOperacionStock,
                        d.IdProductoVariante,
                        d.Cantidad,
                        d.PrecioUnitario,
                        pr.Producto AS NombreProducto,
                        c.Color     AS NombreColor,
                        t.Talle     AS NombreTalle
                    FROM OperacionesStockDetalle d
                    LEFT JOIN ProductosVariantes pv ON d.IdProductoVariante = pv.IdProductoVariante
                    LEFT JOIN Productos pr        ON pv.IdProducto         = pr.IdProducto
                    LEFT JOIN Colores c          ON pv.IdColor            = c.IdColor
                    LEFT JOIN Talles t           ON pv.IdTalle            = t.IdTalle
                    WHERE d.IdOperacionStock = {idOperacionStock}
                    ORDER BY d.IdOperacionStockDetalle;
                ";

                // Lines are ordered by their own detail id. The LEFT JOINs keep a line whose
                // variant, product, color or size row is missing, and its names then print as
                // blank cells. An operation with no lines still gets a PDF whose table holds only
                // the header row.
                DataTable dtDetalle = rdn.GenericQuery(Configuration.strConn, queryDetalle);

                // 3) Preparar el PDF en memoria
                using (MemoryStream ms = new MemoryStream())
                {
                    // The A4 margins are in points: 50 on the left and right, 25 at the top and
                    // bottom.
                    Document doc = new Document(PageSize.A4, 50, 50, 25, 25);
                    // The writer has to be attached before doc.Open, and everything added
                    // afterwards is encoded into ms.
                    PdfWriter writer = PdfWriter.GetInstance(doc, ms);
                    // Content can only be added between Open and Close, which frames everything up
                    // to the Close call further down.
                    doc.Open();

                    // Fuentes
                    Font fTitle = FontFactory.GetFont("Helvetica", 16, Font.BOLD, BaseColor.BLACK);
                    Font fText = FontFactory.GetFont("Helvetica", 12, Font.NORMAL, BaseColor.BLACK);
                    // The header font is white and bold, so it is readable only on the colored
                    // background that CrearCeldaEncabezado sets.
                    Font fontEncabezado = FontFactory.GetFont("Helvetica", 12, Font.BOLD, BaseColor.WHITE);

                    // Función para generar celdas de encabezado con fondo azul cielo
                    PdfPCell CrearCeldaEncabezado(string texto)
                    {
                        // Header cells get a filled background and are centered in both
                        // directions, while data cells below set only horizontal alignment and
                        // padding.
                        PdfPCell cell = new PdfPCell(new Phrase(texto, fontEncabezado))
                        {
                            BackgroundColor = new BaseColor(100, 149, 237), // Azul cielo
                            HorizontalAlignment = Element.ALIGN_CENTER,
                            VerticalAlignment = Element.ALIGN_MIDDLE,
                            Padding = 5
                        };
                        return cell;
                    }

                    // How the title is chosen, traced: client 12 with type 3 gives "Remito
                    // Cliente"; client 12 with type 8 gives "Pedido Pendiente". Client 12 with
                    // type 9, or any type with a null or zero client, falls through to the type
                    // name read from TiposOperacion.
                    if (idCliente.HasValue && idCliente.Value > 0 && idTipoOperacion != 8 && idTipoOperacion != 9)
                    {
                        doc.Add(new Paragraph($"Operación #{idOperacionStock} - Remito Cliente", fTitle));
                    }
                    else if (idCliente.HasValue && idCliente.Value > 0 && idTipoOperacion == 8)
                    {
                        doc.Add(new Paragraph($"Operación #{idOperacionStock} - Pedido Pendiente", fTitle));
                    }
                    else
                    {
                        doc.Add(new Paragraph($"Operación #{idOperacionStock} - {tipoOperacion}", fTitle));
                    }

                    // Fecha
                    doc.Add(new Paragraph($"Fecha: {fecha:dd/MM/yyyy HH:mm}", fText));

                    // Origen / Destino
                    if (!string.IsNullOrEmpty(origenNombre))
                    {
                        // Name and type come from CASE columns that test the ids in the same
                        // order, so the type in parentheses belongs to the name shown.
                        doc.Add(new Paragraph($"Origen: {origenNombre} ({origenTipo})", fText));
                    }
                    // Destination follows the same rule as origin: the line is omitted whenever
                    // DestinoNombre comes back empty.
                    if (!string.IsNullOrEmpty(destinoNombre))
                    {
                        doc.Add(new Paragraph($"Destino: {destinoNombre} ({destinoTipo})", fText));
                    }

                    // Cliente
                    if (idCliente.HasValue && idCliente.Value > 0)
                    {
                        // With a surname the line reads "Cliente: 12 - surname, name", and without
                        // one the comma is dropped. If the client row itself is missing, both
                        // names are empty and only the id appears after the dash.
                        if (!string.IsNullOrEmpty(apellidoCli))
                        {
                            doc.Add(new Paragraph($"Cliente: {idCliente.Value} - {apellidoCli}, {nombreCli}", fText));
                        }
                        else
                        {
                            doc.Add(new Paragraph($"Cliente: {idCliente.Value} - {nombreCli}", fText));
                        }
                    }

                    // Comentarios
                    doc.Add(new Paragraph($"Comentarios: {comentarios}", fText));

                    // Salto de línea
                    doc.Add(new Paragraph(" ", fText));

                    // Tabla de detalle
                    PdfPTable table;
                    // The column count depends on incluirPrecios. The header row and every data
                    // row below must add exactly that many cells, because PdfPTable fills cells in
                    // sequence and any extra cell would wrap into the next row and shift the
                    // columns.
                    if (incluirPrecios)
                    {
                        // Añadimos Precio U. y Subtotal
                        table = new PdfPTable(6) { WidthPercentage = 100 };
                        // Widths are relative weights, and the array length must equal the column
                        // count. These add up to 100, so the product column takes 35 percent of
                        // the full width and each price column takes 15.
                        table.SetWidths(new float[] { 35f, 15f, 10f, 10f, 15f, 15f });
                    }
                    else
                    {
                        // Solo Producto, Color, Talle y Cant.
                        table = new PdfPTable(4) { WidthPercentage = 100 };
                        // Without prices, the freed share goes to product and color; 45, 25, 10
                        // and 20 again add up to 100.
                        table.SetWidths(new float[] { 45f, 25f, 10f, 20f });
                    }

                    // Cabeceras con fondo celeste
                    table.AddCell(CrearCeldaEncabezado("Producto"));
                    // The first four header cells are common to both layouts and must stay in the
                    // same order as the data cells added per row.
                    table.AddCell(CrearCeldaEncabezado("Color"));
                    table.AddCell(CrearCeldaEncabezado("Talle"));
                    table.AddCell(CrearCeldaEncabezado("Cant."));

                    // This is the same flag as the column choice above, so the header row has 6
                    // cells with prices and 4 without.
                    if (incluirPrecios)
                    {
                        table.AddCell(CrearCeldaEncabezado("Precio U."));
                        table.AddCell(CrearCeldaEncabezado("Subtotal"));
                    }

                    // Recorremos el DataTable del detalle
                    foreach (DataRow row in dtDetalle.Rows)
                    {
                        // The null-coalescing only covers a null reference. A SQL NULL arrives as
                        // DBNull and becomes empty text through ToString.
                        string productoNombre = row["NombreProducto"]?.ToString() ?? "";
                        string colorNombre = row["NombreColor"]?.ToString() ?? "";
                        string talleNombre = row["NombreTalle"]?.ToString() ?? "";
                        // Cantidad and PrecioUnitario are converted even when prices are hidden,
                        // so a NULL in either column throws and ends the whole report in the catch
                        // block.
                        decimal cantidad = Convert.ToDecimal(row["Cantidad"]);
                        decimal precio = Convert.ToDecimal(row["PrecioUnitario"]);

                        // Columna 1: Producto
                        PdfPCell cell1 = new PdfPCell(new Phrase(productoNombre, fText))
                        { HorizontalAlignment = Element.ALIGN_LEFT, Padding = 5 };
                        table.AddCell(cell1);

                        // Columna 2: Color
                        PdfPCell cell2 = new PdfPCell(new Phrase(colorNombre, fText))
                        { HorizontalAlignment = Element.ALIGN_LEFT, Padding = 5 };
                        table.AddCell(cell2);

                        // Columna 3: Talle
                        PdfPCell cell3 = new PdfPCell(new Phrase(talleNombre, fText))
                        { HorizontalAlignment = Element.ALIGN_LEFT, Padding = 5 };
                        table.AddCell(cell3);

                        // Columna 4: Cantidad
                        PdfPCell cell4 = new PdfPCell(new Phrase(cantidad.ToString(), fText))
                        { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 };
                        // Decimal ToString without a format keeps the value's own scale and uses
                        // the current culture's decimal separator.
                        table.AddCell(cell4);

                        // Columna 5: Precio (si se incluye)
                        // Columna 6: Subtotal (si se incluye)
                        if (incluirPrecios)
                        {
                            // "F2" rounds for display to two decimals, with the culture's
                            // separator and no thousands grouping.
                            PdfPCell cell5 = new PdfPCell(new Phrase(precio.ToString("F2"), fText))
                            { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 };
                            table.AddCell(cell5);

                            // The subtotal is only displayed: 3 units at 1250.50 show 3751.50.
                            // Nothing is accumulated, so this layout has no total row.
                            decimal subtotal = cantidad * precio;
                            PdfPCell cell6 = new PdfPCell(new Phrase(subtotal.ToString("F2"), fText))
                            { HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5 };
                            table.AddCell(cell6);
                        }
                    }

                    // The table is added only after all rows are built, and iText lays it out
                    // across as many pages as it needs.
                    doc.Add(table);

                    // Closing the document writes the end of the PDF structure, so ms must only be
                    // read after this call or the bytes would be incomplete.
                    doc.Close();
                    writer.Close();

                    // 4) Mostrar en data URI
                    byte[] pdfBytes = ms.ToArray();
                    // The viewer receives the PDF as a base64 data URI string rather than as a
                    // file.
                    string base64Pdf = "data:application/pdf;base64," + Convert.ToBase64String(pdfBytes);

                    // Base64 makes the payload about a third larger than pdfBytes, and both are
                    // held in memory while the viewer is open.
                    var frm = new frmPDFViewer
                    {
                        Documento = base64Pdf
                    };
                    // ShowDialog blocks until the viewer closes. A form shown modally is only
                    // hidden on close, not disposed, which is why Dispose is called explicitly.
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                // This catches everything from both queries, the field conversions and iText. The
                // method then returns normally, so callers cannot tell success from failure.
                MessageBox.Show("Error al generar PDF: " + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Lays out a receipt-style sheet: a large "X" mark, the upper-cased type name between two
        /// rules, a borderless grid with date and number, then the detail table and, with prices, a
        /// grand total. The queries match those in Operaciones, except that origin and destination
        /// are not read.
        /// </summary>
        public static void IngresosEgresos(int idOperacionStock, bool incluirPrecios)
        {
            try
            {
                // 1) Extraemos la cabecera de la operación
                string queryCabecera = $@"
                    SELECT
                        t1.IdOperacionStock,
                        t1.Fecha,
                        t1.Comentarios,
                        t1.IdTipoOperacion,
                        t2.TipoOperacion,
                        t1.IdCliente,
                        c.Nombre AS NombreCliente,
                        c.Apellido AS ApellidoCliente
                    FROM OperacionesStock t1
                    INNER JOIN TiposOperacion t2 ON t1.IdTipoOperacion = t2.IdTipoOperacion
                    LEFT JOIN Clientes c ON t1.IdCliente = c.IdCliente
                    WHERE t1.IdOperacionStock = {idOperacionStock};
                ";

                // The not-found rule is the same as above: an unknown id or a missing
                // TiposOperacion row leaves zero rows.
                DataTable dtCabecera = rdn.GenericQuery(Configuration.strConn, queryCabecera);
                if (dtCabecera.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontró la cabecera de la operación.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DataRow rowCab = dtCabecera.Rows[0];
                int idTipoOperacion = Convert.ToInt32(rowCab["IdTipoOperacion"]);
                string tipoOperacion = rowCab["TipoOperacion"].ToString();
                DateTime fecha = Convert.ToDateTime(rowCab["Fecha"]);
                string comentarios = rowCab["Comentarios"]?.ToString() ?? "";

                object objCli = rowCab["IdCliente"];
                // The client is resolved as in Operaciones, but it is printed only for certain
                // operation types further down.
                int? idCliente = (objCli == DBNull.Value) ? (int?)null : Convert.ToInt32(objCli);
                string nombreCli = rowCab["NombreCliente"]?.ToString() ?? "";
                string apellidoCli = rowCab["ApellidoCliente"]?.ToString() ?? "";

                // 2) Obtenemos el DETALLE
                string queryDetalle = $@"
                    SELECT
                        d.IdOperacionStockDetalle,
                        d.IdOperacionStock,
                        d.IdProductoVariante,
                        d.Cantidad,
                        d.PrecioUnitario,
                        pr.Producto AS NombreProducto,
                        col.Color AS NombreColor,
                        tal.Talle AS NombreTalle
                    FROM OperacionesStockDetalle d
                    LEFT JOIN ProductosVariantes pv ON d.IdProductoVariante = pv.IdProductoVariante
                    LEFT JOIN Productos pr          ON pv.IdProducto        = pr.IdProducto
                    LEFT JOIN Colores col           ON pv.IdColor           = col.IdColor
                    LEFT JOIN Talles tal            ON pv.IdTalle           = tal.IdTalle
                    WHERE d.IdOperacionStock = {idOperacionStock}
                    ORDER BY d.IdOperacionStockDetalle;
                ";

                // This is the same ordered detail query; an operation with no lines produces a
                // table with only headers and, with prices, a total of zero.
                DataTable dtDetalle = rdn.GenericQuery(Configuration.strConn, queryDetalle);

                // Construir PDF mejorado en memoria
                using (MemoryStream ms = new MemoryStream())
                {
                    // Margins are narrower than in the other layouts: 30 points on each side, 20
                    // at the top and 25 at the bottom.
                    var doc = new Document(PageSize.A4, 30, 30, 20, 25);
                    PdfWriter writer = PdfWriter.GetInstance(doc, ms);
                    doc.Open();

                    // This 45 point bold font is used only for the single centered letter at the
                    // top.
                    Font fontLetter = FontFactory.GetFont("Helvetica", 45, Font.BOLD, BaseColor.BLACK);
                    Font fontTitle = FontFactory.GetFont("Helvetica", 14, Font.BOLD, BaseColor.BLACK);
                    Font fontSmall = FontFactory.GetFont("Helvetica", 10, Font.NORMAL, BaseColor.BLACK);
                    Font fontHead = FontFactory.GetFont("Helvetica", 10, Font.BOLD, BaseColor.WHITE);
                    // fontText is bold 12 point and is shared by the date, number, client,
                    // comments and total lines.
                    Font fontText = FontFactory.GetFont("Helvetica", 12, Font.BOLD, BaseColor.BLACK);

                    // Línea separadora a lo ancho
                    void DrawLine(float spacingBefore = 0f, float spacingAfter = 0f)
                    {
                        // Creamos un Paragraph con una "Chunk"
                        Paragraph l = new Paragraph(new Chunk(new LineSeparator()
                        {
                            LineWidth = 1f,
                            Percentage = 100f,
                            Alignment = Element.ALIGN_CENTER
                        }));
                        // DrawLine writes straight into doc from the enclosing scope, so it is
                        // only valid between doc.Open and doc.Close. The LineSeparator spans 100
                        // percent of the available width, and the paragraph spacing controls the
                        // gap around it.
                        l.Alignment = Element.ALIGN_CENTER;
                        l.SpacingBefore = spacingBefore;
                        l.SpacingAfter = spacingAfter;

                        // Añadimos la línea al documento
                        doc.Add(l);
                    }

                    // Función local para crear celdas con fondo azul cielo
                    PdfPCell CellHead(string txt)
                    {
                        // The style matches the Operaciones header, but with 10 point white text
                        // to go with the smaller fontSmall of the data rows.
                        PdfPCell c = new PdfPCell(new Phrase(txt, fontHead))
                        {
                            BackgroundColor = new BaseColor(100, 149, 237),
                            HorizontalAlignment = Element.ALIGN_CENTER,
                            VerticalAlignment = Element.ALIGN_MIDDLE,
                            Padding = 5
                        };
                        return c;
                    }

                    // Letra "X"
                    Paragraph letra = new Paragraph("X", fontLetter)
                    {
                        Alignment = Element.ALIGN_CENTER,
                        SpacingAfter = 5
                    };
                    // The letter is the first element, so it sits at the top margin. Each
                    // DrawLine(0f, 10f) call that follows adds no space above its rule and 10
                    // points below it.
                    doc.Add(letra);

                    // Pequeño separador (opcional)
                    DrawLine(0f, 10f);

                    // Nombre de la operación (centrado)
                    Paragraph pTitle = new Paragraph(tipoOperacion.ToUpper(), fontTitle)
                    {
                        Alignment = Element.ALIGN_CENTER,
                        SpacingAfter = 10
                    };
                    // ToUpper follows the current culture's casing rules when converting the type
                    // name.
                    doc.Add(pTitle);

                    // Nuevo separador
                    DrawLine(0f, 10f);

                    // Fecha + Nro de comprobante en una misma línea (tabla de 2 columnas)
                    PdfPTable tableHeader = new PdfPTable(2) { WidthPercentage = 100 };
                    // The grid has two equal halves, date on the left and number on the right. The
                    // cells have no borders, so the table only serves to place text side by side.
                    tableHeader.SetWidths(new float[] { 50f, 50f });

                    // Celda izquierda: Fecha y hora
                    PdfPCell cellDate = new PdfPCell(new Phrase(
                        $"Fecha: {fecha:dd/MM/yyyy} {fecha:HH:mm}",
                        fontText
                    ))
                    {
                        Border = Rectangle.NO_BORDER,
                        HorizontalAlignment = Element.ALIGN_LEFT,
                        Padding = 4
                    };
                    // These two cells fill the first row of the two-column grid.
                    tableHeader.AddCell(cellDate);

                    // Celda derecha: Nº
                    PdfPCell cellNro = new PdfPCell(new Phrase(
                        $"Comprobante Nro. {idOperacionStock}",
                        fontText
                    ))
                    {
                        Border = Rectangle.NO_BORDER,
                        HorizontalAlignment = Element.ALIGN_RIGHT,
                        Padding = 4
                    };
                    tableHeader.AddCell(cellNro);

                    // Si es cliente asignado, lo añadimos justo debajo, en 2 colspan:
                    if (idTipoOperacion == 8 || idTipoOperacion == 10)
                    { 
                        // The client line is added only for types 8 and 10 and only with a
                        // positive id. It always uses the "surname, name" form; for any other type
                        // the client is not printed even when set.
                        if (idCliente.HasValue && idCliente.Value > 0)
                        {
                            PdfPCell cellCliente = new PdfPCell(new Phrase(
                                $"Cliente: {idCliente.Value} - {apellidoCli}, {nombreCli}",
                                fontText
                            ))
                            {
                                Border = Rectangle.NO_BORDER,
                                HorizontalAlignment = Element.ALIGN_LEFT,
                                Padding = 4,
                                Colspan = 2
                            };
                            // With Colspan 2 the client cell fills a whole row, so it sits below
                            // the date and number.
                            tableHeader.AddCell(cellCliente);
                        }
                    }

                    // Comentarios (justo debajo, a lo ancho)
                    PdfPCell cellCom = new PdfPCell(new Phrase(
                        $"Comentarios: {comentarios}",
                        fontText
                    ))
                    {
                        Border = Rectangle.NO_BORDER,
                        HorizontalAlignment = Element.ALIGN_LEFT,
                        Padding = 4,
                        Colspan = 2
                    };
                    // The comments cell also spans both columns, so it always takes a full row of
                    // its own, whether or not the client row was added.
                    tableHeader.AddCell(cellCom);

                    // This leaves 10 points between the header grid and the detail table.
                    tableHeader.SpacingAfter = 10;
                    doc.Add(tableHeader);

                    // TABLA DE DETALLE
                    PdfPTable table;
                    // The column rule from Operaciones applies: the header row and each data row
                    // must add exactly as many cells as this table has columns.
                    if (incluirPrecios)
                    {
                        // 6 columnas (Producto, Color, Talle, Cant., Precio U., Subtotal)
                        table = new PdfPTable(6) { WidthPercentage = 100 };
                        float[] widths = new float[] { 35f, 15f, 10f, 10f, 15f, 15f };
                        table.SetWidths(widths);
                    }
                    else
                    {
                        // 4 columnas (Producto, Color, Talle, Cant.)
                        table = new PdfPTable(4) { WidthPercentage = 100 };
                        float[] widths = new float[] { 45f, 25f, 10f, 20f };
                        table.SetWidths(widths);
                    }

                    // Cabeceras
                    table.AddCell(CellHead("Producto"));
                    table.AddCell(CellHead("Color"));
                    table.AddCell(CellHead("Talle"));
                    table.AddCell(CellHead("Cant."));

                    // Running total of the line subtotals. It grows only inside the incluirPrecios
                    // branch, so when prices are hidden it stays 0 and is never printed.
                    decimal totalOperacion = 0;
                    if (incluirPrecios)
                    {
                        table.AddCell(CellHead("Precio U."));
                        table.AddCell(CellHead("Subtotal"));
                    }

                    // Filas del DETALLE
                    foreach (DataRow row in dtDetalle.Rows)
                    {
                        string productoNombre = row["NombreProducto"]?.ToString() ?? "";
                        string colorNombre = row["NombreColor"]?.ToString() ?? "";
                        string talleNombre = row["NombreTalle"]?.ToString() ?? "";

                        decimal cantidad = Convert.ToDecimal(row["Cantidad"]);
                        decimal precioU = Convert.ToDecimal(row["PrecioUnitario"]);

                        // Producto
                        PdfPCell cellP = new PdfPCell(new Phrase(productoNombre, fontSmall))
                        {
                            HorizontalAlignment = Element.ALIGN_LEFT,
                            Padding = 5
                        };
                        table.AddCell(cellP);

                        // Color
                        PdfPCell cellC = new PdfPCell(new Phrase(colorNombre, fontSmall))
                        {
                            HorizontalAlignment = Element.ALIGN_LEFT,
                            Padding = 5
                        };
                        table.AddCell(cellC);

                        // Talle
                        PdfPCell cellT = new PdfPCell(new Phrase(talleNombre, fontSmall))
                        {
                            HorizontalAlignment = Element.ALIGN_LEFT,
                            Padding = 5
                        };
                        table.AddCell(cellT);

                        // Cantidad
                        PdfPCell cellCant = new PdfPCell(new Phrase(cantidad.ToString("#,##0"), fontSmall))
                        {
                            HorizontalAlignment = Element.ALIGN_RIGHT,
                            Padding = 5
                        };
                        table.AddCell(cellCant);

                        // The two price cells are added together inside one branch, so every row
                        // keeps the same cell count as the header.
                        if (incluirPrecios)
                        {
                            // Precio U
                            PdfPCell cellPrecio = new PdfPCell(new Phrase(precioU.ToString("#,##0.00"), fontSmall))
                            {
                                HorizontalAlignment = Element.ALIGN_RIGHT,
                                Padding = 5
                            };
                            table.AddCell(cellPrecio);

                            // Subtotal
                            decimal subtotal = cantidad * precioU;
                            // Grouped format with two decimals, following the current culture;
                            // with comma grouping and a dot separator, 3751.5 prints as 3,751.50.
                            PdfPCell cellSub = new PdfPCell(new Phrase(subtotal.ToString("#,##0.00"), fontSmall))
                            {
                                HorizontalAlignment = Element.ALIGN_RIGHT,
                                Padding = 5
                            };
                            table.AddCell(cellSub);

                            // The exact subtotal is accumulated, not the rounded one, so the
                            // printed TOTAL can differ by a cent from a sum of the line values as
                            // displayed.
                            totalOperacion += subtotal;
                        }
                    }

                    // The table is added before the total paragraph, which places TOTAL right
                    // after the last row.
                    doc.Add(table);

                    // TOTAL (si corresponde)
                    if (incluirPrecios)
                    {
                        // TOTAL is printed right-aligned below the table, and only when prices are
                        // shown; with no detail rows it reads TOTAL: 0.00.
                        Paragraph pTotal = new Paragraph(
                            $"TOTAL: {totalOperacion:#,##0.00}",
                            fontText
                        )
                        {
                            Alignment = Element.ALIGN_RIGHT,
                            SpacingBefore = 5
                        };
                        doc.Add(pTotal);
                    }

                    // Closing finishes the PDF before ms is read. MemoryStream.ToArray still
                    // returns the contents even if the stream has been closed by then.
                    doc.Close();
                    writer.Close();

                    // 4) Mostrar PDF (data URI)
                    byte[] pdfBytes = ms.ToArray();
                    string base64Pdf = "data:application/pdf;base64," + Convert.ToBase64String(pdfBytes);

                    var frm = new frmPDFViewer
                    {
                        Documento = base64Pdf
                    };
                    // The same modal show-then-dispose sequence as in Operaciones.
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any failure ends here with the exception text, and the partly built document is
                // discarded along with ms.
                MessageBox.Show($"Error al generar PDF: {ex.Message}", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Genera un PDF con el detalle de un Pedido Web, obteniendo los datos desde ReservasWeb.
        /// </summary>
        public static void PedidoWebDetalle(int idOperacionStock)
        {
            // The header query has the same shape as in IngresosEgresos, but the detail lines come
            // from the spReporteOperacionesWeb procedure. That procedure must return Producto,
            // Color, Talle, Origen and Cantidad columns; a missing column makes the row indexer
            // throw, and the catch block reports it.
            try
            {
                // 1) Obtenemos cabecera y datos del cliente (mismo criterio que en Ingresos/Egresos)
                string queryCabecera = $@"
                    SELECT
                        t1.IdOperacionStock,
                        t1.Fecha,
                        t1.IdTipoOperacion,
                        t2.TipoOperacion,
                        t1.Comentarios,
                        t1.IdCliente,
                        c.Nombre   AS NombreCliente,
                        c.Apellido AS ApellidoCliente
                    FROM OperacionesStock t1
                    INNER JOIN TiposOperacion t2 ON t1.IdTipoOperacion = t2.IdTipoOperacion
                    LEFT JOIN Clientes c        ON t1.IdCliente = c.IdCliente
                    WHERE t1.IdOperacionStock = {idOperacionStock};
                ";

                DataTable dtCabecera = rdn.GenericQuery(Configuration.strConn, queryCabecera);
                if (dtCabecera.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontró la cabecera de la operación.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Datos de la cabecera
                DataRow rowCab = dtCabecera.Rows[0];
                int idTipoOperacion = Convert.ToInt32(rowCab["IdTipoOperacion"]);
                string tipoOperacion = rowCab["TipoOperacion"].ToString();
                DateTime fecha = Convert.ToDateTime(rowCab["Fecha"]);
                string comentarios = rowCab["Comentarios"]?.ToString() ?? "";

                // Datos del cliente (si existen)
                object objCli = rowCab["IdCliente"];
                // The client is optional here as well; a null or zero id leaves out the client
                // line.
                int? idCliente = (objCli == DBNull.Value) ? (int?)null : Convert.ToInt32(objCli);
                string nombreCli = rowCab["NombreCliente"]?.ToString() ?? "";
                string apellidoCli = rowCab["ApellidoCliente"]?.ToString() ?? "";

                // 2) Obtenemos el DETALLE desde ReservasWeb
                string queryDetalle = $@"EXEC spReporteOperacionesWeb @IdOperacionStock = {idOperacionStock }";

                DataTable dtDetalle = rdn.GenericQuery(Configuration.strConn, queryDetalle);
                // Unlike the other layouts, an empty detail result stops here with an information
                // message, and no PDF is shown.
                if (dtDetalle.Rows.Count == 0)
                {
                    MessageBox.Show("No se encontraron datos en ReservasWeb para este pedido.", "Atención",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // 3) Preparar el PDF en memoria
                using (MemoryStream ms = new MemoryStream())
                {
                    // Page setup and fonts are the same as in Operaciones.
                    Document doc = new Document(PageSize.A4, 50, 50, 25, 25);
                    PdfWriter writer = PdfWriter.GetInstance(doc, ms);
                    doc.Open();

                    // Fuentes
                    Font fTitle = FontFactory.GetFont("Helvetica", 16, Font.BOLD, BaseColor.BLACK);
                    Font fText = FontFactory.GetFont("Helvetica", 12, Font.NORMAL, BaseColor.BLACK);
                    Font fontEncabezado = FontFactory.GetFont("Helvetica", 12, Font.BOLD, BaseColor.WHITE);

                    // Función local para crear celdas con fondo azul cielo
                    PdfPCell CellHead(string texto)
                    {
                        // Unlike the other two header helpers, this one sets no vertical
                        // alignment; it sets only background, centered text and padding.
                        PdfPCell c = new PdfPCell(new Phrase(texto, fontEncabezado))
                        {
                            BackgroundColor = new BaseColor(100, 149, 237),
                            HorizontalAlignment = Element.ALIGN_CENTER,
                            Padding = 5
                        };
                        return c;
                    }

                    // Título
                    doc.Add(new Paragraph($"Pedido Web #{idOperacionStock} - {tipoOperacion}", fTitle));

                    // Datos básicos
                    doc.Add(new Paragraph($"Fecha: {fecha:dd/MM/yyyy HH:mm}", fText));

                    // Here the id goes last, as in "Cliente: surname, name (#12)". With no
                    // matching client row both names are empty and the line reads "Cliente: ,
                    // (#12)".
                    if (idCliente.HasValue && idCliente.Value > 0)
                    {
                        doc.Add(new Paragraph($"Cliente: {apellidoCli}, {nombreCli} (#{idCliente.Value})", fText));
                    }

                    // Comentarios
                    doc.Add(new Paragraph($"Comentarios: {comentarios}", fText));
                    // A single-space paragraph adds a blank line before the table.
                    doc.Add(new Paragraph(" ", fText));

                    // Tabla de detalle: 5 columnas => Producto, Color, Talle, Origen, Cant.
                    PdfPTable table = new PdfPTable(5)
                    {
                        WidthPercentage = 100
                    };
                    // Distribución de columnas
                    table.SetWidths(new float[] { 30f, 20f, 10f, 25f, 15f });

                    // Five columns weighted 30, 20, 10, 25 and 15 (total 100); each row below adds
                    // exactly five cells in this order.
                    table.AddCell(CellHead("Producto"));
                    table.AddCell(CellHead("Color"));
                    table.AddCell(CellHead("Talle"));
                    table.AddCell(CellHead("Origen"));
                    table.AddCell(CellHead("Cant."));

                    // Each row of the procedure result becomes one table row; no prices or
                    // subtotals are read.
                    foreach (DataRow row in dtDetalle.Rows)
                    {
                        // Retrieve the columns from the query
                        string productoNombre = row["Producto"]?.ToString() ?? "";
                        string colorNombre = row["Color"]?.ToString() ?? "";
                        string talleNombre = row["Talle"]?.ToString() ?? "";
                        // Origen is taken as plain text from the procedure, with no deposit or
                        // point-of-sale lookup.
                        string origen = row["Origen"]?.ToString() ?? "";
                        // A NULL Cantidad throws here and ends the whole report in the catch
                        // block.
                        decimal cantidad = Convert.ToDecimal(row["Cantidad"]);

                        // Producto
                        PdfPCell cellProd = new PdfPCell(new Phrase(productoNombre, fText))
                        {
                            HorizontalAlignment = Element.ALIGN_LEFT,
                            Padding = 5
                        };
                        table.AddCell(cellProd);

                        // Color
                        PdfPCell cellColor = new PdfPCell(new Phrase(colorNombre, fText))
                        {
                            HorizontalAlignment = Element.ALIGN_LEFT,
                            Padding = 5
                        };
                        table.AddCell(cellColor);

                        // Talle
                        PdfPCell cellTalle = new PdfPCell(new Phrase(talleNombre, fText))
                        {
                            HorizontalAlignment = Element.ALIGN_CENTER,
                            Padding = 5
                        };
                        // Talle is centered here, while the other two layouts left-align it.
                        table.AddCell(cellTalle);

                        // Origen
                        PdfPCell cellOrigen = new PdfPCell(new Phrase(origen, fText))
                        {
                            HorizontalAlignment = Element.ALIGN_LEFT,
                            Padding = 5
                        };
                        table.AddCell(cellOrigen);

                        // Cantidad
                        PdfPCell cellCant = new PdfPCell(new Phrase(cantidad.ToString(), fText))
                        {
                            // The quantity uses default decimal formatting, the same as the
                            // quantity column in Operaciones.
                            HorizontalAlignment = Element.ALIGN_RIGHT,
                            Padding = 5
                        };
                        table.AddCell(cellCant);
                    }

                    doc.Add(table);

                    // Closing finishes the PDF before its bytes are taken.
                    doc.Close();
                    writer.Close();

                    // 4) Mostrar en un data URI
                    byte[] pdfBytes = ms.ToArray();
                    string base64Pdf = "data:application/pdf;base64," + Convert.ToBase64String(pdfBytes);

                    var frm = new frmPDFViewer
                    {
                        Documento = base64Pdf
                    };
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                // This is the same catch-all pattern as the other two methods, with a message that
                // names the web order report.
                MessageBox.Show("Error al generar PDF de Pedido Web: " + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
