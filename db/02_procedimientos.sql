-- Productos: alta y edición, variantes (CodigoVariante de 12 caracteres), bajas, talles y colores
CREATE PROCEDURE spSalvarProducto @IdProducto INT, @Producto NVARCHAR(200), @Descripcion NVARCHAR(MAX), @Precio DECIMAL(18,2), @Mayorista DECIMAL(18,2), @IdCategoria INT, @Foto1 NVARCHAR(MAX), @Foto2 NVARCHAR(MAX), @Foto3 NVARCHAR(MAX), @Catalogo BIT
AS
BEGIN
    IF @IdProducto = -1
    BEGIN
        INSERT INTO Productos (Producto, Descripcion, Precio, Mayorista, IdCategoria, Foto1, Foto2, Foto3, Catalogo) VALUES (@Producto, @Descripcion, @Precio, @Mayorista, @IdCategoria, @Foto1, @Foto2, @Foto3, @Catalogo);
        SET @IdProducto = CAST(SCOPE_IDENTITY() AS INT);
    END
    ELSE
    BEGIN
        UPDATE Productos SET Producto = @Producto, Descripcion = @Descripcion, Precio = @Precio, Mayorista = @Mayorista, IdCategoria = @IdCategoria, Foto1 = @Foto1, Foto2 = @Foto2, Foto3 = @Foto3, Catalogo = @Catalogo WHERE IdProducto = @IdProducto;
    END
    SELECT @IdProducto AS IdProducto;
END
GO
CREATE PROCEDURE spSalvarProductoVariante @IdProducto INT, @IdColor INT, @IdTalle INT
AS
BEGIN
    INSERT INTO ProductosVariantes (IdProducto, IdColor, IdTalle, CodigoVariante)
    SELECT @IdProducto, @IdColor, @IdTalle, RIGHT('0000' + CAST(@IdProducto AS VARCHAR(10)), 4) + RIGHT('0000' + CAST(@IdColor AS VARCHAR(10)), 4) + RIGHT('0000' + CAST(@IdTalle AS VARCHAR(10)), 4)
    WHERE NOT EXISTS (SELECT 1 FROM ProductosVariantes WHERE IdProducto = @IdProducto AND IdColor = @IdColor AND IdTalle = @IdTalle);
    SELECT IdProductoVariante, CodigoVariante FROM ProductosVariantes WHERE IdProducto = @IdProducto AND IdColor = @IdColor AND IdTalle = @IdTalle;
END
GO
CREATE PROCEDURE spEliminarProductoVariante @IdProductoVariante INT
AS
BEGIN
    IF EXISTS (SELECT 1 FROM OperacionesStockDetalle WHERE IdProductoVariante = @IdProductoVariante) OR EXISTS (SELECT 1 FROM InventarioDeposito WHERE IdProductoVariante = @IdProductoVariante AND Stock <> 0) OR EXISTS (SELECT 1 FROM InventarioPuntoVenta WHERE IdProductoVariante = @IdProductoVariante AND Stock <> 0)
    BEGIN
        SELECT CAST(-1 AS INT) AS Resultado, 'Color ' + ISNULL(c.Color, '') + ' / Talle ' + ISNULL(t.Talle, '') + ': tiene stock u operaciones registradas.' AS Mensaje
        FROM ProductosVariantes v LEFT JOIN Colores c ON v.IdColor = c.IdColor LEFT JOIN Talles t ON v.IdTalle = t.IdTalle
        WHERE v.IdProductoVariante = @IdProductoVariante;
        RETURN;
    END
    DELETE FROM InventarioDeposito WHERE IdProductoVariante = @IdProductoVariante;
    DELETE FROM InventarioPuntoVenta WHERE IdProductoVariante = @IdProductoVariante;
    DELETE FROM ProductosVariantes WHERE IdProductoVariante = @IdProductoVariante;
    SELECT CAST(1 AS INT) AS Resultado, 'Variante eliminada.' AS Mensaje;
END
GO
CREATE PROCEDURE spEliminarProducto @IdProducto INT
AS
BEGIN
    DELETE FROM InventarioDeposito WHERE IdProductoVariante IN (SELECT IdProductoVariante FROM ProductosVariantes WHERE IdProducto = @IdProducto);
    DELETE FROM InventarioPuntoVenta WHERE IdProductoVariante IN (SELECT IdProductoVariante FROM ProductosVariantes WHERE IdProducto = @IdProducto);
    DELETE FROM ProductosVariantes WHERE IdProducto = @IdProducto;
    DELETE FROM Productos WHERE IdProducto = @IdProducto;
END
GO
CREATE PROCEDURE spAddTalle @Talle NVARCHAR(50)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM Talles WHERE Talle = LTRIM(RTRIM(@Talle)))
    BEGIN
        SELECT CAST(-1 AS INT) AS IdTalle;
        RETURN;
    END
    INSERT INTO Talles (Talle) VALUES (LTRIM(RTRIM(@Talle)));
    SELECT CAST(SCOPE_IDENTITY() AS INT) AS IdTalle;
END
GO
CREATE PROCEDURE spAddColor @Color NVARCHAR(50)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM Colores WHERE Color = LTRIM(RTRIM(@Color)))
    BEGIN
        SELECT CAST(-1 AS INT) AS IdColor;
        RETURN;
    END
    INSERT INTO Colores (Color) VALUES (LTRIM(RTRIM(@Color)));
    SELECT CAST(SCOPE_IDENTITY() AS INT) AS IdColor;
END
GO
CREATE PROCEDURE spEtiquetaProducto @IdProductoVariante INT
AS
BEGIN
    SELECT p.Producto, c.Color, t.Talle, v.CodigoVariante, v.CodigoVariante AS QR
    FROM ProductosVariantes v INNER JOIN Productos p ON v.IdProducto = p.IdProducto LEFT JOIN Colores c ON v.IdColor = c.IdColor LEFT JOIN Talles t ON v.IdTalle = t.IdTalle
    WHERE v.IdProductoVariante = @IdProductoVariante;
END
GO
-- Operaciones de stock: cabecera y líneas; cada línea resta en el origen (el ajuste, tipo 3, suma su cantidad con signo) y suma en el destino
CREATE PROCEDURE spSalvarInventarioCab @Fecha DATETIME, @IdTipoOperacion INT, @IdDepositoOrigen INT = NULL, @IdDepositoDestino INT = NULL, @IdPuntoVentaOrigen INT = NULL, @IdPuntoVentaDestino INT = NULL, @IdUsuario INT, @Comentarios NVARCHAR(500) = NULL
AS
BEGIN
    INSERT INTO OperacionesStock (Fecha, IdTipoOperacion, IdDepositoOrigen, IdDepositoDestino, IdPuntoVentaOrigen, IdPuntoVentaDestino, IdUsuario, Comentarios)
    VALUES (@Fecha, @IdTipoOperacion, @IdDepositoOrigen, @IdDepositoDestino, @IdPuntoVentaOrigen, @IdPuntoVentaDestino, @IdUsuario, @Comentarios);
    SELECT CAST(SCOPE_IDENTITY() AS INT) AS IdOperacionStock;
END
GO
CREATE PROCEDURE spSalvarInventarioDet2 @IdTipoOperacion INT, @IdOperacionStock INT, @IdProductoVariante INT, @IdDepositoOrigen INT = NULL, @IdDepositoDestino INT = NULL, @IdPuntoVentaOrigen INT = NULL, @IdPuntoVentaDestino INT = NULL, @Cantidad INT, @PrecioUnitario DECIMAL(18,2)
AS
BEGIN
    DECLARE @IdDetalle INT;
    DECLARE @Origen INT;
    INSERT INTO OperacionesStockDetalle (IdOperacionStock, IdProductoVariante, IdDepositoOrigen, IdDepositoDestino, IdPuntoVentaOrigen, IdPuntoVentaDestino, Cantidad, PrecioUnitario)
    VALUES (@IdOperacionStock, @IdProductoVariante, @IdDepositoOrigen, @IdDepositoDestino, @IdPuntoVentaOrigen, @IdPuntoVentaDestino, @Cantidad, @PrecioUnitario);
    SET @IdDetalle = CAST(SCOPE_IDENTITY() AS INT);
    SET @Origen = CASE WHEN @IdTipoOperacion = 3 THEN @Cantidad ELSE -@Cantidad END;
    INSERT INTO InventarioDeposito (IdDeposito, IdProductoVariante, Stock) SELECT @IdDepositoOrigen, @IdProductoVariante, 0 WHERE @IdDepositoOrigen IS NOT NULL AND NOT EXISTS (SELECT 1 FROM InventarioDeposito WHERE IdDeposito = @IdDepositoOrigen AND IdProductoVariante = @IdProductoVariante);
    UPDATE InventarioDeposito SET Stock = Stock + @Origen WHERE IdDeposito = @IdDepositoOrigen AND IdProductoVariante = @IdProductoVariante;
    INSERT INTO InventarioPuntoVenta (IdPuntoVenta, IdProductoVariante, Stock) SELECT @IdPuntoVentaOrigen, @IdProductoVariante, 0 WHERE @IdPuntoVentaOrigen IS NOT NULL AND NOT EXISTS (SELECT 1 FROM InventarioPuntoVenta WHERE IdPuntoVenta = @IdPuntoVentaOrigen AND IdProductoVariante = @IdProductoVariante);
    UPDATE InventarioPuntoVenta SET Stock = Stock + @Origen WHERE IdPuntoVenta = @IdPuntoVentaOrigen AND IdProductoVariante = @IdProductoVariante;
    INSERT INTO InventarioDeposito (IdDeposito, IdProductoVariante, Stock) SELECT @IdDepositoDestino, @IdProductoVariante, 0 WHERE @IdDepositoDestino IS NOT NULL AND NOT EXISTS (SELECT 1 FROM InventarioDeposito WHERE IdDeposito = @IdDepositoDestino AND IdProductoVariante = @IdProductoVariante);
    UPDATE InventarioDeposito SET Stock = Stock + @Cantidad WHERE IdDeposito = @IdDepositoDestino AND IdProductoVariante = @IdProductoVariante;
    INSERT INTO InventarioPuntoVenta (IdPuntoVenta, IdProductoVariante, Stock) SELECT @IdPuntoVentaDestino, @IdProductoVariante, 0 WHERE @IdPuntoVentaDestino IS NOT NULL AND NOT EXISTS (SELECT 1 FROM InventarioPuntoVenta WHERE IdPuntoVenta = @IdPuntoVentaDestino AND IdProductoVariante = @IdProductoVariante);
    UPDATE InventarioPuntoVenta SET Stock = Stock + @Cantidad WHERE IdPuntoVenta = @IdPuntoVentaDestino AND IdProductoVariante = @IdProductoVariante;
    SELECT @IdDetalle AS IdOperacionStockDetalle;
END
GO
CREATE PROCEDURE spReporteOperacionesWeb @IdOperacionStock INT
AS
BEGIN
    SELECT r.IdReservaWeb, r.NroPedidoWeb, p.Producto, c.Color, t.Talle,
        CASE WHEN r.IdDepositoOrigen IS NOT NULL THEN d.Deposito WHEN r.IdPuntoVentaOrigen IS NOT NULL THEN pv.PuntoVenta ELSE '' END AS Origen,
        r.Cantidad, r.Precio
    FROM ReservasWeb r
    LEFT JOIN ProductosVariantes v ON r.IdProductoVariante = v.IdProductoVariante
    LEFT JOIN Productos p ON v.IdProducto = p.IdProducto
    LEFT JOIN Colores c ON v.IdColor = c.IdColor
    LEFT JOIN Talles t ON v.IdTalle = t.IdTalle
    LEFT JOIN Depositos d ON r.IdDepositoOrigen = d.IdDeposito
    LEFT JOIN PuntosVenta pv ON r.IdPuntoVentaOrigen = pv.IdPuntoVenta
    WHERE r.IdOperacionStock = @IdOperacionStock
    ORDER BY r.IdReservaWeb;
END
GO
-- Pedidos mayoristas: pedidos pendientes, tareas, stock por talle, entrega (tipo 10 desde el depósito del pedido) y reporte por estado
CREATE PROCEDURE spTareaPendiente
AS
BEGIN
    SELECT p.IdPedidoMayorista, p.Fecha, p.IdCliente, c.Apellido + ', ' + c.Nombre AS Cliente, c.Email,
        (SELECT COUNT(*) FROM PedidosMayoristasDetalle d WHERE d.IdPedidoMayorista = p.IdPedidoMayorista) AS Tareas,
        (SELECT COUNT(*) FROM PedidosMayoristasDetalle d WHERE d.IdPedidoMayorista = p.IdPedidoMayorista AND d.IdStatusTarea = 1) AS Pendientes,
        p.Observaciones
    FROM PedidosMayoristas p
    INNER JOIN Clientes c ON p.IdCliente = c.IdCliente
    WHERE p.Completa = 0
    ORDER BY p.Fecha, p.IdPedidoMayorista;
END
GO
CREATE PROCEDURE spTareaDetalle @IdPedidoMayorista INT
AS
BEGIN
    SELECT d.IdPedidoMayoristaDetalle, d.IdPedidoMayorista, d.IdProducto, p.Producto, d.IdColor, c.Color, d.Tarea, d.Cantidad, d.Unitario, d.Subtotal, d.IdStatusTarea, s.StatusTarea, d.EstaCompleta
    FROM PedidosMayoristasDetalle d
    INNER JOIN Productos p ON d.IdProducto = p.IdProducto
    LEFT JOIN Colores c ON d.IdColor = c.IdColor
    LEFT JOIN StatusTareas s ON d.IdStatusTarea = s.IdStatusTarea
    WHERE d.IdPedidoMayorista = @IdPedidoMayorista
    ORDER BY d.Tarea, d.IdPedidoMayoristaDetalle;
END
GO
CREATE PROCEDURE spObtenerStockProducto @IdPedidoMayoristaDetalle INT, @IdProducto INT, @IdColor INT, @Tarea INT = NULL, @Cantidad INT = NULL
AS
BEGIN
    DECLARE @IdDeposito INT;
    SET @IdDeposito = (SELECT ISNULL(p.IdDeposito, (SELECT MIN(IdDeposito) FROM Depositos)) FROM PedidosMayoristasDetalle d INNER JOIN PedidosMayoristas p ON d.IdPedidoMayorista = p.IdPedidoMayorista WHERE d.IdPedidoMayoristaDetalle = @IdPedidoMayoristaDetalle);
    SELECT x.IdTalle, x.Talle, x.IdProductoVariante, x.CodigoVariante, x.Requerido, x.Disponible,
        CASE WHEN x.Disponible >= x.Requerido THEN x.Requerido WHEN x.Disponible > 0 THEN x.Disponible ELSE 0 END AS AEntregar,
        CASE WHEN x.Disponible >= x.Requerido THEN 0 WHEN x.Disponible > 0 THEN x.Requerido - x.Disponible ELSE x.Requerido END AS Faltante,
        x.StockTotal
    FROM (SELECT pt.IdTalle, t.Talle, v.IdProductoVariante, v.CodigoVariante, pt.Cantidad AS Requerido,
            ISNULL((SELECT SUM(i.Stock) FROM InventarioDeposito i WHERE i.IdDeposito = @IdDeposito AND i.IdProductoVariante = v.IdProductoVariante), 0) AS Disponible,
            ISNULL((SELECT SUM(i.Stock) FROM InventarioDeposito i WHERE i.IdProductoVariante = v.IdProductoVariante), 0) + ISNULL((SELECT SUM(i.Stock) FROM InventarioPuntoVenta i WHERE i.IdProductoVariante = v.IdProductoVariante), 0) AS StockTotal
        FROM PedidosMayoristasTalles pt
        INNER JOIN Talles t ON pt.IdTalle = t.IdTalle
        LEFT JOIN ProductosVariantes v ON v.IdProducto = @IdProducto AND v.IdColor = @IdColor AND v.IdTalle = pt.IdTalle
        WHERE pt.IdPedidoMayoristaDetalle = @IdPedidoMayoristaDetalle) x
    ORDER BY x.Talle;
END
GO
CREATE PROCEDURE spConfirmarEntregaMayorista @IdPedidoMayoristaDetalle INT
AS
BEGIN
    SET NOCOUNT ON;
    DECLARE @IdPedido INT;
    DECLARE @IdDeposito INT;
    DECLARE @IdOperacion INT;
    SET @IdPedido = (SELECT IdPedidoMayorista FROM PedidosMayoristasDetalle WHERE IdPedidoMayoristaDetalle = @IdPedidoMayoristaDetalle AND IdStatusTarea = 1);
    IF @IdPedido IS NULL
    BEGIN
        RETURN 0;
    END
    SET @IdDeposito = (SELECT ISNULL(IdDeposito, (SELECT MIN(IdDeposito) FROM Depositos)) FROM PedidosMayoristas WHERE IdPedidoMayorista = @IdPedido);
    UPDATE PedidosMayoristasTalles SET Entregado = (SELECT CASE WHEN ISNULL(SUM(i.Stock), 0) >= PedidosMayoristasTalles.Cantidad THEN PedidosMayoristasTalles.Cantidad WHEN ISNULL(SUM(i.Stock), 0) > 0 THEN SUM(i.Stock) ELSE 0 END
        FROM InventarioDeposito i INNER JOIN ProductosVariantes v ON i.IdProductoVariante = v.IdProductoVariante INNER JOIN PedidosMayoristasDetalle d ON v.IdProducto = d.IdProducto AND v.IdColor = d.IdColor
        WHERE i.IdDeposito = @IdDeposito AND d.IdPedidoMayoristaDetalle = @IdPedidoMayoristaDetalle AND v.IdTalle = PedidosMayoristasTalles.IdTalle)
    WHERE IdPedidoMayoristaDetalle = @IdPedidoMayoristaDetalle AND Entregado IS NULL;
    INSERT INTO OperacionesStock (Fecha, IdTipoOperacion, IdDepositoOrigen, Comentarios, IdCliente)
    SELECT GETDATE(), 10, @IdDeposito, 'Pedido mayorista ' + CAST(@IdPedido AS VARCHAR(10)), IdCliente FROM PedidosMayoristas WHERE IdPedidoMayorista = @IdPedido;
    SET @IdOperacion = CAST(SCOPE_IDENTITY() AS INT);
    INSERT INTO OperacionesStockDetalle (IdOperacionStock, IdProductoVariante, IdDepositoOrigen, Cantidad, PrecioUnitario)
    SELECT @IdOperacion, v.IdProductoVariante, @IdDeposito, pt.Entregado, d.Unitario
    FROM PedidosMayoristasTalles pt
    INNER JOIN PedidosMayoristasDetalle d ON pt.IdPedidoMayoristaDetalle = d.IdPedidoMayoristaDetalle
    INNER JOIN ProductosVariantes v ON v.IdProducto = d.IdProducto AND v.IdColor = d.IdColor AND v.IdTalle = pt.IdTalle
    WHERE pt.IdPedidoMayoristaDetalle = @IdPedidoMayoristaDetalle AND pt.Entregado > 0;
    UPDATE InventarioDeposito SET Stock = Stock - (SELECT SUM(o.Cantidad) FROM OperacionesStockDetalle o WHERE o.IdOperacionStock = @IdOperacion AND o.IdProductoVariante = InventarioDeposito.IdProductoVariante)
    WHERE IdDeposito = @IdDeposito AND IdProductoVariante IN (SELECT IdProductoVariante FROM OperacionesStockDetalle WHERE IdOperacionStock = @IdOperacion);
    SET NOCOUNT OFF;
    UPDATE PedidosMayoristasDetalle SET IdStatusTarea = 2,
        EstaCompleta = CASE WHEN EXISTS (SELECT 1 FROM PedidosMayoristasTalles WHERE IdPedidoMayoristaDetalle = @IdPedidoMayoristaDetalle AND ISNULL(Entregado, 0) < Cantidad) THEN 0 ELSE 1 END
    WHERE IdPedidoMayoristaDetalle = @IdPedidoMayoristaDetalle;
    RETURN 1;
END
GO
CREATE PROCEDURE spDetalleEntregaMayorista @IdPedidoMayoristaDetalle INT
AS
BEGIN
    SELECT t.Talle, pt.Cantidad AS Requerido, ISNULL(pt.Entregado, 0) AS Entregado
    FROM PedidosMayoristasTalles pt INNER JOIN Talles t ON pt.IdTalle = t.IdTalle
    WHERE pt.IdPedidoMayoristaDetalle = @IdPedidoMayoristaDetalle
    ORDER BY t.Talle;
END
GO
CREATE PROCEDURE spReporteTareas @IdStatusTarea INT
AS
BEGIN
    SELECT p.IdPedidoMayorista, p.Fecha, p.IdCliente, c.Apellido + ', ' + c.Nombre AS Cliente, d.IdPedidoMayoristaDetalle, d.IdProducto, pr.Producto, co.Color, d.Tarea, d.Cantidad AS CantidadTareas,
        v.IdProductoVariante, v.CodigoVariante, t.Talle, pt.Cantidad AS ParesRequeridos, ISNULL(pt.Entregado, 0) AS ParesEntregados, d.IdStatusTarea, s.StatusTarea AS Estado
    FROM PedidosMayoristasDetalle d
    INNER JOIN PedidosMayoristas p ON d.IdPedidoMayorista = p.IdPedidoMayorista
    INNER JOIN Clientes c ON p.IdCliente = c.IdCliente
    INNER JOIN Productos pr ON d.IdProducto = pr.IdProducto
    LEFT JOIN Colores co ON d.IdColor = co.IdColor
    LEFT JOIN StatusTareas s ON d.IdStatusTarea = s.IdStatusTarea
    INNER JOIN PedidosMayoristasTalles pt ON pt.IdPedidoMayoristaDetalle = d.IdPedidoMayoristaDetalle
    LEFT JOIN Talles t ON pt.IdTalle = t.IdTalle
    LEFT JOIN ProductosVariantes v ON v.IdProducto = d.IdProducto AND v.IdColor = d.IdColor AND v.IdTalle = pt.IdTalle
    WHERE d.IdStatusTarea = @IdStatusTarea
    ORDER BY p.IdPedidoMayorista, pr.Producto, d.Tarea, t.Talle;
END
GO
-- Estadísticas: ingresos son los tipos 1 y 6; egresos 2, 5, 7, 8, 9 y 10
CREATE PROCEDURE spEstadisticas @Desde DATETIME, @Hasta DATETIME, @Estadistica VARCHAR(50)
AS
BEGIN
    -- Whole days: from the start of Desde's day to the end of Hasta's day.
    SET @Desde = CAST(@Desde AS DATE);
    SET @Hasta = DATEADD(DAY, 1, CAST(@Hasta AS DATE));
    IF @Estadistica = 'TopProductosStock'
    BEGIN
        SELECT TOP 10 p.Producto, ISNULL(cat.Categoria, '') AS Categoria, SUM(s.Stock) AS StockTotal
        FROM (SELECT IdProductoVariante, Stock FROM InventarioDeposito UNION ALL SELECT IdProductoVariante, Stock FROM InventarioPuntoVenta) s
        INNER JOIN ProductosVariantes v ON s.IdProductoVariante = v.IdProductoVariante
        INNER JOIN Productos p ON v.IdProducto = p.IdProducto
        LEFT JOIN Categorias cat ON p.IdCategoria = cat.IdCategoria
        GROUP BY p.IdProducto, p.Producto, cat.Categoria
        ORDER BY SUM(s.Stock) DESC;
    END
    ELSE IF @Estadistica = 'RotacionPorUbicacion'
    BEGIN
        SELECT p.Producto, c.Color, t.Talle, CASE WHEN d.IdDepositoOrigen IS NOT NULL THEN dep.Deposito ELSE pv.PuntoVenta END AS Ubicacion, SUM(d.Cantidad) AS Egresos
        FROM OperacionesStockDetalle d
        INNER JOIN OperacionesStock o ON d.IdOperacionStock = o.IdOperacionStock
        INNER JOIN ProductosVariantes v ON d.IdProductoVariante = v.IdProductoVariante
        INNER JOIN Productos p ON v.IdProducto = p.IdProducto
        LEFT JOIN Colores c ON v.IdColor = c.IdColor
        LEFT JOIN Talles t ON v.IdTalle = t.IdTalle
        LEFT JOIN Depositos dep ON d.IdDepositoOrigen = dep.IdDeposito
        LEFT JOIN PuntosVenta pv ON d.IdPuntoVentaOrigen = pv.IdPuntoVenta
        WHERE o.IdTipoOperacion IN (2, 5, 7, 8, 9, 10) AND o.Fecha >= @Desde AND o.Fecha < @Hasta
        GROUP BY p.Producto, c.Color, t.Talle, CASE WHEN d.IdDepositoOrigen IS NOT NULL THEN dep.Deposito ELSE pv.PuntoVenta END
        ORDER BY SUM(d.Cantidad) DESC;
    END
    ELSE IF @Estadistica = 'EntradasSalidasPorMes'
    BEGIN
        SELECT CONVERT(VARCHAR(7), o.Fecha, 120) AS Periodo,
            SUM(CASE WHEN o.IdTipoOperacion IN (1, 6) THEN d.Cantidad ELSE 0 END) AS TotalIngresos,
            SUM(CASE WHEN o.IdTipoOperacion IN (2, 5, 7, 8, 9, 10) THEN d.Cantidad ELSE 0 END) AS TotalEgresos
        FROM OperacionesStock o INNER JOIN OperacionesStockDetalle d ON d.IdOperacionStock = o.IdOperacionStock
        WHERE o.Fecha >= @Desde AND o.Fecha < @Hasta
        GROUP BY CONVERT(VARCHAR(7), o.Fecha, 120)
        ORDER BY CONVERT(VARCHAR(7), o.Fecha, 120);
    END
    ELSE IF @Estadistica = 'TiposOperacion'
    BEGIN
        SELECT t.TipoOperacion, COUNT(*) AS Cantidad
        FROM OperacionesStock o INNER JOIN TiposOperacion t ON o.IdTipoOperacion = t.IdTipoOperacion
        WHERE o.Fecha >= @Desde AND o.Fecha < @Hasta
        GROUP BY t.IdTipoOperacion, t.TipoOperacion
        ORDER BY COUNT(*) DESC;
    END
    ELSE IF @Estadistica = 'TopClientes'
    BEGIN
        SELECT TOP 10 c.Apellido + ', ' + c.Nombre AS Cliente, c.Email, SUM(d.Cantidad * d.PrecioUnitario) AS TotalComprado
        FROM OperacionesStock o
        INNER JOIN Clientes c ON o.IdCliente = c.IdCliente
        INNER JOIN OperacionesStockDetalle d ON d.IdOperacionStock = o.IdOperacionStock
        WHERE o.Fecha >= @Desde AND o.Fecha < @Hasta
        GROUP BY c.IdCliente, c.Apellido, c.Nombre, c.Email
        ORDER BY SUM(d.Cantidad * d.PrecioUnitario) DESC;
    END
    ELSE IF @Estadistica = 'CumplimientoMayorista'
    BEGIN
        SELECT pr.Producto, d.Tarea, COUNT(DISTINCT d.IdPedidoMayoristaDetalle) AS CantidadTareas, SUM(ISNULL(pt.Entregado, 0)) AS TotalEntregado, SUM(pt.Cantidad) AS TotalRequerido,
            CASE WHEN SUM(pt.Cantidad) > 0 THEN CAST(SUM(ISNULL(pt.Entregado, 0)) * 100.0 / SUM(pt.Cantidad) AS DECIMAL(18,2)) ELSE 0 END AS PorcentajeCumplido
        FROM PedidosMayoristasDetalle d
        INNER JOIN PedidosMayoristas p ON d.IdPedidoMayorista = p.IdPedidoMayorista
        INNER JOIN Productos pr ON d.IdProducto = pr.IdProducto
        INNER JOIN PedidosMayoristasTalles pt ON pt.IdPedidoMayoristaDetalle = d.IdPedidoMayoristaDetalle
        WHERE p.Fecha >= @Desde AND p.Fecha < @Hasta AND d.IdStatusTarea <> 3
        GROUP BY pr.Producto, d.Tarea
        ORDER BY pr.Producto, d.Tarea;
    END
END
GO
CREATE PROCEDURE spAlertasReposicion @Desde DATETIME, @Hasta DATETIME, @DiasPrediccion INT
AS
BEGIN
    DECLARE @Dias INT;
    SET @Desde = CAST(@Desde AS DATE);
    SET @Hasta = DATEADD(DAY, 1, CAST(@Hasta AS DATE));
    SET @Dias = DATEDIFF(DAY, @Desde, @Hasta);
    IF @Dias < 1
    BEGIN
        SET @Dias = 1;
    END
    SELECT y.Producto, y.Color, y.Talle, y.StockActual, y.RotacionMensual, y.StockRecomendado, CAST(y.StockActual - y.StockRecomendado AS DECIMAL(18,2)) AS Diferencia,
        CASE WHEN y.StockActual < y.StockRecomendado THEN 'Reposición Sugerida' ELSE 'Stock Suficiente' END AS Estado
    FROM (SELECT x.Producto, x.Color, x.Talle, x.StockActual, CAST(x.Egresos * 30.0 / @Dias AS DECIMAL(18,2)) AS RotacionMensual, CAST(x.Egresos * 1.0 * @DiasPrediccion / @Dias AS DECIMAL(18,2)) AS StockRecomendado
        FROM (SELECT p.Producto, c.Color, t.Talle,
                ISNULL((SELECT SUM(i.Stock) FROM InventarioDeposito i WHERE i.IdProductoVariante = v.IdProductoVariante), 0) + ISNULL((SELECT SUM(i.Stock) FROM InventarioPuntoVenta i WHERE i.IdProductoVariante = v.IdProductoVariante), 0) AS StockActual,
                ISNULL((SELECT SUM(d.Cantidad) FROM OperacionesStockDetalle d INNER JOIN OperacionesStock o ON d.IdOperacionStock = o.IdOperacionStock WHERE d.IdProductoVariante = v.IdProductoVariante AND o.IdTipoOperacion IN (2, 5, 7, 8, 9, 10) AND o.Fecha >= @Desde AND o.Fecha < @Hasta), 0) AS Egresos
            FROM ProductosVariantes v
            INNER JOIN Productos p ON v.IdProducto = p.IdProducto
            LEFT JOIN Colores c ON v.IdColor = c.IdColor
            LEFT JOIN Talles t ON v.IdTalle = t.IdTalle) x
        WHERE x.Egresos > 0) y
    ORDER BY CASE WHEN y.StockActual < y.StockRecomendado THEN 0 ELSE 1 END, y.StockActual - y.StockRecomendado;
END
GO
-- Órdenes de despacho y stock por cliente
CREATE PROCEDURE spVeoOrden @Desde VARCHAR(30), @Hasta VARCHAR(30), @IdStatus INT, @Remito VARCHAR(50), @Opcion INT
AS
BEGIN
    DECLARE @FechaDesde DATETIME;
    DECLARE @FechaHasta DATETIME;
    IF @Opcion <> 2
    BEGIN
        SET @FechaDesde = CONVERT(DATETIME, @Desde, 103);
        SET @FechaHasta = DATEADD(DAY, 1, CONVERT(DATETIME, @Hasta, 103));
    END
    SELECT o.IdOrden, o.Fecha, o.IdCliente, c.Cliente, o.IdChofer, ch.Chofer, o.IdStatus, s.Status, o.IdTipoVehiculo, o.Remito, o.ClaveWeb, o.EmailNotificacion, o.Observaciones, o.PdfRemito, o.IdTipoDespacho, o.Referencia, o.NroEntrega
    FROM tblOrdenes o
    LEFT JOIN tblClientes c ON o.IdCliente = c.IdCliente
    LEFT JOIN tblChoferes ch ON o.IdChofer = ch.IdChofer
    LEFT JOIN tblStatus s ON o.IdStatus = s.IdStatus
    WHERE (@Opcion = 2 AND o.Remito = @Remito)
        OR (@Opcion <> 2 AND o.Fecha >= @FechaDesde AND o.Fecha < @FechaHasta AND (@IdStatus <= 0 OR o.IdStatus = @IdStatus))
    ORDER BY o.Fecha DESC, o.IdOrden DESC;
END
GO
CREATE PROCEDURE spVeoOrdenExcel @Desde VARCHAR(30), @Hasta VARCHAR(30)
AS
BEGIN
    SELECT o.IdOrden, o.Fecha, c.Cliente, ch.Chofer, s.Status, o.Remito, o.NroEntrega, pl.Planta AS Origen, de.Destino, pr.Producto, pr.CodigoCliente, op.Lote, op.Cantidad
    FROM tblOrdenes o
    LEFT JOIN tblClientes c ON o.IdCliente = c.IdCliente
    LEFT JOIN tblChoferes ch ON o.IdChofer = ch.IdChofer
    LEFT JOIN tblStatus s ON o.IdStatus = s.IdStatus
    LEFT JOIN tblOrdenesDetalle od ON od.IdOrden = o.IdOrden
    LEFT JOIN tblPlantas pl ON od.IdPlanta = pl.IdPlanta
    LEFT JOIN tblDestinos de ON od.IdDestino = de.IdDestino
    LEFT JOIN tblOrdenesProductos op ON op.IdOrden = o.IdOrden AND op.IdDestino = od.IdDestino
    LEFT JOIN tblProductos pr ON op.IdProducto = pr.IdProducto
    WHERE o.Fecha >= CONVERT(DATETIME, @Desde, 103) AND o.Fecha < DATEADD(DAY, 1, CONVERT(DATETIME, @Hasta, 103))
    ORDER BY o.Fecha, o.IdOrden;
END
GO
CREATE PROCEDURE spReporteProducto @Desde VARCHAR(30), @Hasta VARCHAR(30)
AS
BEGIN
    SELECT c.Cliente, pr.Producto, pr.CodigoCliente, COUNT(DISTINCT o.IdOrden) AS Ordenes, SUM(op.Cantidad) AS Cantidad
    FROM tblOrdenesProductos op
    INNER JOIN tblOrdenes o ON op.IdOrden = o.IdOrden
    INNER JOIN tblProductos pr ON op.IdProducto = pr.IdProducto
    LEFT JOIN tblClientes c ON pr.IdCliente = c.IdCliente
    WHERE o.Fecha >= CONVERT(DATETIME, @Desde, 103) AND o.Fecha < DATEADD(DAY, 1, CONVERT(DATETIME, @Hasta, 103))
    GROUP BY c.Cliente, pr.Producto, pr.CodigoCliente
    ORDER BY c.Cliente, pr.Producto;
END
GO
CREATE PROCEDURE spSalvarOrdenCab @IdOrden INT, @IdCliente INT, @ClaveWeb VARCHAR(50), @IdChofer INT, @IdStatus INT, @IdTipoVehiculo VARCHAR(20), @Remito VARCHAR(50), @Fecha VARCHAR(30), @EmailNotificacion VARCHAR(150), @Observaciones VARCHAR(500), @PdfRemito VARCHAR(260), @IdTipoDespacho INT, @Referencia VARCHAR(100), @NroEntrega VARCHAR(50)
AS
BEGIN
    IF @IdOrden <= 0
    BEGIN
        INSERT INTO tblOrdenes (IdCliente, ClaveWeb, IdChofer, IdStatus, IdTipoVehiculo, Remito, Fecha, EmailNotificacion, Observaciones, PdfRemito, IdTipoDespacho, Referencia, NroEntrega)
        VALUES (@IdCliente, @ClaveWeb, @IdChofer, @IdStatus, @IdTipoVehiculo, @Remito, CONVERT(DATETIME, @Fecha, 103), @EmailNotificacion, @Observaciones, @PdfRemito, @IdTipoDespacho, @Referencia, @NroEntrega);
        SET @IdOrden = CAST(SCOPE_IDENTITY() AS INT);
    END
    ELSE
    BEGIN
        UPDATE tblOrdenes SET IdCliente = @IdCliente, ClaveWeb = @ClaveWeb, IdChofer = @IdChofer, IdStatus = @IdStatus, IdTipoVehiculo = @IdTipoVehiculo, Remito = @Remito, Fecha = CONVERT(DATETIME, @Fecha, 103),
            EmailNotificacion = @EmailNotificacion, Observaciones = @Observaciones, PdfRemito = @PdfRemito, IdTipoDespacho = @IdTipoDespacho, Referencia = @Referencia, NroEntrega = @NroEntrega
        WHERE IdOrden = @IdOrden;
    END
    SELECT @IdOrden AS IdOrden;
END
GO
CREATE PROCEDURE spSalvarOrdenDet @IdOrden INT, @IdPlanta INT, @IdDestino INT, @IdStatus INT, @Observaciones VARCHAR(500)
AS
BEGIN
    IF EXISTS (SELECT 1 FROM tblOrdenesDetalle WHERE IdOrden = @IdOrden AND IdPlanta = @IdPlanta AND IdDestino = @IdDestino)
    BEGIN
        UPDATE tblOrdenesDetalle SET IdStatus = @IdStatus, Observaciones = @Observaciones WHERE IdOrden = @IdOrden AND IdPlanta = @IdPlanta AND IdDestino = @IdDestino;
    END
    ELSE
    BEGIN
        INSERT INTO tblOrdenesDetalle (IdOrden, IdPlanta, IdDestino, IdStatus, Observaciones) VALUES (@IdOrden, @IdPlanta, @IdDestino, @IdStatus, @Observaciones);
    END
END
GO
CREATE PROCEDURE spSalvarOrdenProd @IdOrden INT, @IdDestino INT, @IdProducto INT, @Lote VARCHAR(50), @Cantidad INT
AS
BEGIN
    INSERT INTO tblOrdenesProductos (IdOrden, IdDestino, IdProducto, Lote, Cantidad) VALUES (@IdOrden, @IdDestino, @IdProducto, @Lote, @Cantidad);
END
GO
CREATE PROCEDURE spBorrarDetalleProducto @IdOrden INT
AS
BEGIN
    DELETE FROM tblOrdenesProductos WHERE IdOrden = @IdOrden;
END
GO
CREATE PROCEDURE spBorrarOrden @IdOrden INT
AS
BEGIN
    DELETE FROM tblOrdenesProductos WHERE IdOrden = @IdOrden;
    DELETE FROM tblOrdenesDetalle WHERE IdOrden = @IdOrden;
    DELETE FROM tblOrdenes WHERE IdOrden = @IdOrden;
END
GO
CREATE PROCEDURE spUpdateStock @IdOrden INT, @IdProducto INT, @IdCliente INT, @Cantidad INT
AS
BEGIN
    UPDATE tblProductos SET Stock = Stock - @Cantidad WHERE IdProducto = @IdProducto AND IdCliente = @IdCliente;
    SELECT Stock FROM tblProductos WHERE IdProducto = @IdProducto AND IdCliente = @IdCliente;
END
GO
CREATE PROCEDURE spValidarDependenciaProducto @IdProducto INT
AS
BEGIN
    SELECT COUNT(*) AS Operaciones FROM OperacionesStockDetalle WHERE IdProductoVariante IN (SELECT IdProductoVariante FROM ProductosVariantes WHERE IdProducto = @IdProducto);
END
GO
