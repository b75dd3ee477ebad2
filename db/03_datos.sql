-- Tipos de operación (usrOperacionesStock ofrece 1 a 8; 9 a 11 los generan la web, la entrega mayorista y la restauración de stock)
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (1, 'Ingreso', 'Suma stock en la ubicación elegida.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (2, 'Egreso', 'Descuenta stock de la ubicación elegida.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (3, 'Ajuste de inventario', 'Corrige el stock de la ubicación con una cantidad positiva o negativa.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (4, 'Traslado', 'Mueve stock del origen al destino.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (5, 'Consignación', 'Entrega mercadería en consignación y la descuenta de la ubicación.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (6, 'Devolución', 'Reingresa mercadería devuelta a la ubicación.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (7, 'Pérdida de stock', 'Da de baja mercadería perdida o dañada.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (8, 'Pedido', 'Pedido pendiente de un cliente; descuenta el stock de la ubicación.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (9, 'Reserva Web', 'Pedido recibido desde la tienda web.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (10, 'Entrega Mayorista', 'Entrega de una tarea de un pedido mayorista.');
INSERT INTO TiposOperacion (IdTipoOperacion, TipoOperacion, Descripcion) VALUES (11, 'Restauración de stock', 'Devuelve el stock de un pedido cancelado a su origen o al punto de entrega.');
GO
-- Estados de tareas y de órdenes
INSERT INTO StatusTareas (IdStatusTarea, StatusTarea) VALUES (1, 'En proceso');
INSERT INTO StatusTareas (IdStatusTarea, StatusTarea) VALUES (2, 'Confirmada');
INSERT INTO StatusTareas (IdStatusTarea, StatusTarea) VALUES (3, 'Cancelada');
INSERT INTO tblStatus (IdStatus, Status) VALUES (1, 'Pendiente');
INSERT INTO tblStatus (IdStatus, Status) VALUES (2, 'En viaje');
INSERT INTO tblStatus (IdStatus, Status) VALUES (3, 'Entregada');
INSERT INTO tblStatus (IdStatus, Status) VALUES (4, 'Cancelada');
GO
-- Etiqueta de productos (ZPL, 203 dpi) y usuario administrador
INSERT INTO EtiquetasConfig (TipoEtiqueta, x1, y1, w1, h1, x2, y2, w2, h2, x3, y3, w3, h3, xBar, yBar, bcHeight, xQR, yQR, qrSize) VALUES ('Productos', 20, 20, 30, 30, 20, 55, 25, 25, 20, 85, 25, 25, 40, 115, 60, 400, 20, 4);
INSERT INTO Usuarios (Usuario, Password, Nombre, EsAdministrador, IA, ValidaToken, Empresa, CompraMinima, Activo) VALUES ('admin', 'admin', 'Administrador', 1, 1, 1, 'Zaltelin', 6, 1);
GO
