namespace Zaltelin.Pages
{
    partial class usrOperacionesStock
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.panelOperacion = new Telerik.WinControls.UI.RadPanel();
            this.lblTipoOperacion = new Telerik.WinControls.UI.RadLabel();
            this.cboTipoOperacion = new Telerik.WinControls.UI.RadDropDownList();
            this.lblDescripcion = new Telerik.WinControls.UI.RadLabel();
            this.lblOrigen = new Telerik.WinControls.UI.RadLabel();
            this.cboOrigen = new Telerik.WinControls.UI.RadDropDownList();
            this.lblDestino = new Telerik.WinControls.UI.RadLabel();
            this.cboDestino = new Telerik.WinControls.UI.RadDropDownList();
            this.lblComentarios = new Telerik.WinControls.UI.RadLabel();
            this.txtComentarios = new Telerik.WinControls.UI.RadTextBox();
            this.bntOkOperacion = new Telerik.WinControls.UI.RadButton();
            this.bntCancelOperacion = new Telerik.WinControls.UI.RadButton();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnBorrarLineaProducto = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCarga = new Telerik.WinControls.UI.RadPanel();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.txtBarcode = new Telerik.WinControls.UI.RadTextBox();
            this.lnkBuscar = new System.Windows.Forms.LinkLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.txtProducto = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.txtColor = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.txtTalle = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.txtCantidad = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.btnNuevaOperacion = new Telerik.WinControls.UI.RadButton();
            this.btnCancelaOperacion = new Telerik.WinControls.UI.RadButton();
            this.txtIdProductoVariante = new Telerik.WinControls.UI.RadTextBox();
            this.txtIdColor = new Telerik.WinControls.UI.RadTextBox();
            this.txtIdTalle = new Telerik.WinControls.UI.RadTextBox();
            this.txtPrecio = new Telerik.WinControls.UI.RadTextBox();
            this.txtMayorista = new Telerik.WinControls.UI.RadTextBox();
            this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkReglaMayorista = new Telerik.WinControls.UI.RadCheckBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancelar = new Telerik.WinControls.UI.RadButton();
            this.btnConfirmar = new Telerik.WinControls.UI.RadButton();
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            this.crystalTheme1 = new Telerik.WinControls.Themes.CrystalTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelOperacion)).BeginInit();
            this.panelOperacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoOperacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelCarga)).BeginInit();
            this.panelCarga.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).BeginInit();
            this.radPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.Size = new System.Drawing.Size(1138, 650);
            this.radSplitContainer1.SplitterWidth = 4;
            this.radSplitContainer1.TabIndex = 0;
            this.radSplitContainer1.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.panelOperacion);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.Size = new System.Drawing.Size(330, 650);
            this.splitPanel1.SizeInfo.AbsoluteSize = new System.Drawing.Size(330, 650);
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.SplitPanelSizeMode.Absolute;
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            // 
            // panelOperacion
            // 
            this.panelOperacion.BackColor = System.Drawing.Color.FromArgb(219, 222, 242);
            this.panelOperacion.Controls.Add(this.lblTipoOperacion);
            this.panelOperacion.Controls.Add(this.cboTipoOperacion);
            this.panelOperacion.Controls.Add(this.lblDescripcion);
            this.panelOperacion.Controls.Add(this.lblOrigen);
            this.panelOperacion.Controls.Add(this.cboOrigen);
            this.panelOperacion.Controls.Add(this.lblDestino);
            this.panelOperacion.Controls.Add(this.cboDestino);
            this.panelOperacion.Controls.Add(this.lblComentarios);
            this.panelOperacion.Controls.Add(this.txtComentarios);
            this.panelOperacion.Controls.Add(this.bntOkOperacion);
            this.panelOperacion.Controls.Add(this.bntCancelOperacion);
            this.panelOperacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOperacion.Location = new System.Drawing.Point(0, 0);
            this.panelOperacion.Name = "panelOperacion";
            this.panelOperacion.Size = new System.Drawing.Size(330, 650);
            this.panelOperacion.TabIndex = 0;
            // 
            // lblTipoOperacion
            // 
            this.lblTipoOperacion.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblTipoOperacion.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTipoOperacion.Location = new System.Drawing.Point(18, 14);
            this.lblTipoOperacion.Name = "lblTipoOperacion";
            this.lblTipoOperacion.Size = new System.Drawing.Size(140, 20);
            this.lblTipoOperacion.TabIndex = 0;
            this.lblTipoOperacion.Text = "Tipo de operación";
            // 
            // cboTipoOperacion
            // 
            this.cboTipoOperacion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboTipoOperacion.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboTipoOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.cboTipoOperacion.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.cboTipoOperacion.Location = new System.Drawing.Point(18, 40);
            this.cboTipoOperacion.Name = "cboTipoOperacion";
            this.cboTipoOperacion.Size = new System.Drawing.Size(294, 36);
            this.cboTipoOperacion.TabIndex = 1;
            this.cboTipoOperacion.ThemeName = "Material";
            this.cboTipoOperacion.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboTipoOperacion_SelectedIndexChanged);
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDescripcion.AutoSize = false;
            this.lblDescripcion.BackColor = System.Drawing.Color.Transparent;
            this.lblDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblDescripcion.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDescripcion.Location = new System.Drawing.Point(18, 82);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(294, 70);
            this.lblDescripcion.TabIndex = 2;
            this.lblDescripcion.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // lblOrigen
            // 
            this.lblOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblOrigen.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblOrigen.Location = new System.Drawing.Point(18, 160);
            this.lblOrigen.Name = "lblOrigen";
            this.lblOrigen.Size = new System.Drawing.Size(60, 20);
            this.lblOrigen.TabIndex = 3;
            this.lblOrigen.Text = "Origen";
            // 
            // cboOrigen
            // 
            this.cboOrigen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboOrigen.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.cboOrigen.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.cboOrigen.Location = new System.Drawing.Point(18, 186);
            this.cboOrigen.Name = "cboOrigen";
            this.cboOrigen.Size = new System.Drawing.Size(294, 36);
            this.cboOrigen.TabIndex = 4;
            this.cboOrigen.ThemeName = "Material";
            // 
            // lblDestino
            // 
            this.lblDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblDestino.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDestino.Location = new System.Drawing.Point(18, 234);
            this.lblDestino.Name = "lblDestino";
            this.lblDestino.Size = new System.Drawing.Size(62, 20);
            this.lblDestino.TabIndex = 5;
            this.lblDestino.Text = "Destino";
            // 
            // cboDestino
            // 
            this.cboDestino.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboDestino.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.cboDestino.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.cboDestino.Location = new System.Drawing.Point(18, 260);
            this.cboDestino.Name = "cboDestino";
            this.cboDestino.Size = new System.Drawing.Size(294, 36);
            this.cboDestino.TabIndex = 6;
            this.cboDestino.ThemeName = "Material";
            this.cboDestino.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboDestino_SelectedIndexChanged);
            // 
            // lblComentarios
            // 
            this.lblComentarios.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblComentarios.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblComentarios.Location = new System.Drawing.Point(18, 310);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(96, 20);
            this.lblComentarios.TabIndex = 7;
            this.lblComentarios.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtComentarios.AutoSize = false;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtComentarios.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.txtComentarios.Location = new System.Drawing.Point(18, 336);
            this.txtComentarios.MaxLength = 100;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComentarios.Size = new System.Drawing.Size(294, 110);
            this.txtComentarios.TabIndex = 8;
            this.txtComentarios.ThemeName = "Material";
            // 
            // bntOkOperacion
            // 
            this.bntOkOperacion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bntOkOperacion.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            this.bntOkOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.bntOkOperacion.ForeColor = System.Drawing.Color.White;
            this.bntOkOperacion.Location = new System.Drawing.Point(92, 462);
            this.bntOkOperacion.Name = "bntOkOperacion";
            this.bntOkOperacion.Size = new System.Drawing.Size(106, 44);
            this.bntOkOperacion.TabIndex = 9;
            this.bntOkOperacion.Text = "Aceptar";
            this.bntOkOperacion.ThemeName = "Material";
            this.bntOkOperacion.Click += new System.EventHandler(this.bntOkOperacion_Click);
            // 
            // bntCancelOperacion
            // 
            this.bntCancelOperacion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bntCancelOperacion.BackColor = System.Drawing.Color.FromArgb(190, 68, 110);
            this.bntCancelOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.bntCancelOperacion.ForeColor = System.Drawing.Color.White;
            this.bntCancelOperacion.Location = new System.Drawing.Point(206, 462);
            this.bntCancelOperacion.Name = "bntCancelOperacion";
            this.bntCancelOperacion.Size = new System.Drawing.Size(106, 44);
            this.bntCancelOperacion.TabIndex = 10;
            this.bntCancelOperacion.Text = "Cancelar";
            this.bntCancelOperacion.ThemeName = "Material";
            this.bntCancelOperacion.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.radGridView1);
            this.splitPanel2.Controls.Add(this.panelCarga);
            this.splitPanel2.Controls.Add(this.radPanel3);
            this.splitPanel2.Controls.Add(this.flowLayoutPanel1);
            this.splitPanel2.Controls.Add(this.flowLayoutPanel2);
            this.splitPanel2.Location = new System.Drawing.Point(334, 0);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.Size = new System.Drawing.Size(804, 650);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            // 
            // radGridView1
            // 
            this.radGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.radGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.radGridView1.Location = new System.Drawing.Point(0, 172);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowCellContextMenu = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowDragToGroup = false;
            this.radGridView1.MasterTemplate.EnableGrouping = false;
            this.radGridView1.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Size = new System.Drawing.Size(804, 384);
            this.radGridView1.TabIndex = 2;
            this.radGridView1.ThemeName = "Crystal";
            this.radGridView1.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radGridView1_ContextMenuOpening);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBorrarLineaProducto});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(203, 26);
            // 
            // btnBorrarLineaProducto
            // 
            this.btnBorrarLineaProducto.Name = "btnBorrarLineaProducto";
            this.btnBorrarLineaProducto.Size = new System.Drawing.Size(202, 22);
            this.btnBorrarLineaProducto.Text = "Borrar linea de producto";
            this.btnBorrarLineaProducto.Click += new System.EventHandler(this.btnBorrarLineaProducto_Click);
            // 
            // panelCarga
            // 
            this.panelCarga.Controls.Add(this.radLabel16);
            this.panelCarga.Controls.Add(this.txtBarcode);
            this.panelCarga.Controls.Add(this.lnkBuscar);
            this.panelCarga.Controls.Add(this.radLabel15);
            this.panelCarga.Controls.Add(this.txtProducto);
            this.panelCarga.Controls.Add(this.radLabel13);
            this.panelCarga.Controls.Add(this.txtColor);
            this.panelCarga.Controls.Add(this.radLabel17);
            this.panelCarga.Controls.Add(this.txtTalle);
            this.panelCarga.Controls.Add(this.radLabel14);
            this.panelCarga.Controls.Add(this.txtCantidad);
            this.panelCarga.Controls.Add(this.btnNuevaOperacion);
            this.panelCarga.Controls.Add(this.btnCancelaOperacion);
            this.panelCarga.Controls.Add(this.txtIdProductoVariante);
            this.panelCarga.Controls.Add(this.txtIdColor);
            this.panelCarga.Controls.Add(this.txtIdTalle);
            this.panelCarga.Controls.Add(this.txtPrecio);
            this.panelCarga.Controls.Add(this.txtMayorista);
            this.panelCarga.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCarga.Location = new System.Drawing.Point(0, 40);
            this.panelCarga.Name = "panelCarga";
            this.panelCarga.Size = new System.Drawing.Size(804, 132);
            this.panelCarga.TabIndex = 1;
            // 
            // radLabel16
            // 
            this.radLabel16.BackColor = System.Drawing.Color.Transparent;
            this.radLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel16.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel16.Location = new System.Drawing.Point(12, 8);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(131, 20);
            this.radLabel16.TabIndex = 0;
            this.radLabel16.Text = "Código de barras";
            // 
            // txtBarcode
            // 
            this.txtBarcode.AutoSize = false;
            this.txtBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtBarcode.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.txtBarcode.Location = new System.Drawing.Point(12, 34);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(150, 36);
            this.txtBarcode.TabIndex = 1;
            this.txtBarcode.ThemeName = "Material";
            this.txtBarcode.TextChanged += new System.EventHandler(this.txtBarcode_TextChanged);
            // 
            // lnkBuscar
            // 
            this.lnkBuscar.AutoSize = true;
            this.lnkBuscar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lnkBuscar.Location = new System.Drawing.Point(12, 80);
            this.lnkBuscar.Name = "lnkBuscar";
            this.lnkBuscar.Size = new System.Drawing.Size(148, 15);
            this.lnkBuscar.TabIndex = 2;
            this.lnkBuscar.TabStop = true;
            this.lnkBuscar.Text = "Buscar producto por nombre";
            this.lnkBuscar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBuscar_LinkClicked);
            // 
            // radLabel15
            // 
            this.radLabel15.BackColor = System.Drawing.Color.Transparent;
            this.radLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel15.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel15.Location = new System.Drawing.Point(172, 8);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(72, 20);
            this.radLabel15.TabIndex = 3;
            this.radLabel15.Text = "Producto";
            // 
            // txtProducto
            // 
            this.txtProducto.AutoSize = false;
            this.txtProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtProducto.Location = new System.Drawing.Point(172, 34);
            this.txtProducto.Name = "txtProducto";
            this.txtProducto.ReadOnly = true;
            this.txtProducto.Size = new System.Drawing.Size(190, 36);
            this.txtProducto.TabIndex = 4;
            this.txtProducto.TabStop = false;
            this.txtProducto.ThemeName = "Material";
            // 
            // radLabel13
            // 
            this.radLabel13.BackColor = System.Drawing.Color.Transparent;
            this.radLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel13.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel13.Location = new System.Drawing.Point(372, 8);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(45, 20);
            this.radLabel13.TabIndex = 5;
            this.radLabel13.Text = "Color";
            // 
            // txtColor
            // 
            this.txtColor.AutoSize = false;
            this.txtColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtColor.Location = new System.Drawing.Point(372, 34);
            this.txtColor.Name = "txtColor";
            this.txtColor.ReadOnly = true;
            this.txtColor.Size = new System.Drawing.Size(100, 36);
            this.txtColor.TabIndex = 6;
            this.txtColor.TabStop = false;
            this.txtColor.ThemeName = "Material";
            // 
            // radLabel17
            // 
            this.radLabel17.BackColor = System.Drawing.Color.Transparent;
            this.radLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel17.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel17.Location = new System.Drawing.Point(482, 8);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(42, 20);
            this.radLabel17.TabIndex = 7;
            this.radLabel17.Text = "Talle";
            // 
            // txtTalle
            // 
            this.txtTalle.AutoSize = false;
            this.txtTalle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtTalle.Location = new System.Drawing.Point(482, 34);
            this.txtTalle.Name = "txtTalle";
            this.txtTalle.ReadOnly = true;
            this.txtTalle.Size = new System.Drawing.Size(70, 36);
            this.txtTalle.TabIndex = 8;
            this.txtTalle.TabStop = false;
            this.txtTalle.ThemeName = "Material";
            // 
            // radLabel14
            // 
            this.radLabel14.BackColor = System.Drawing.Color.Transparent;
            this.radLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel14.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel14.Location = new System.Drawing.Point(562, 8);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(70, 20);
            this.radLabel14.TabIndex = 9;
            this.radLabel14.Text = "Cantidad";
            // 
            // txtCantidad
            // 
            this.txtCantidad.AutoSize = false;
            this.txtCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtCantidad.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.txtCantidad.Location = new System.Drawing.Point(562, 34);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(80, 36);
            this.txtCantidad.TabIndex = 10;
            this.txtCantidad.ThemeName = "Material";
            this.txtCantidad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.usrOperacionesStock_KeyDown);
            // 
            // btnNuevaOperacion
            // 
            this.btnNuevaOperacion.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            this.btnNuevaOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.btnNuevaOperacion.ForeColor = System.Drawing.Color.White;
            this.btnNuevaOperacion.Location = new System.Drawing.Point(412, 80);
            this.btnNuevaOperacion.Name = "btnNuevaOperacion";
            this.btnNuevaOperacion.Size = new System.Drawing.Size(110, 40);
            this.btnNuevaOperacion.TabIndex = 11;
            this.btnNuevaOperacion.Text = "Agregar";
            this.btnNuevaOperacion.ThemeName = "Material";
            this.btnNuevaOperacion.Click += new System.EventHandler(this.btnNuevaOperacion_Click);
            // 
            // btnCancelaOperacion
            // 
            this.btnCancelaOperacion.BackColor = System.Drawing.Color.FromArgb(190, 68, 110);
            this.btnCancelaOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.btnCancelaOperacion.ForeColor = System.Drawing.Color.White;
            this.btnCancelaOperacion.Location = new System.Drawing.Point(532, 80);
            this.btnCancelaOperacion.Name = "btnCancelaOperacion";
            this.btnCancelaOperacion.Size = new System.Drawing.Size(110, 40);
            this.btnCancelaOperacion.TabIndex = 12;
            this.btnCancelaOperacion.Text = "Limpiar";
            this.btnCancelaOperacion.ThemeName = "Material";
            this.btnCancelaOperacion.Click += new System.EventHandler(this.btnCancelaOperacion_Click);
            // 
            // txtIdProductoVariante
            // 
            this.txtIdProductoVariante.Name = "txtIdProductoVariante";
            this.txtIdProductoVariante.TabStop = false;
            this.txtIdProductoVariante.Visible = false;
            // 
            // txtIdColor
            // 
            this.txtIdColor.Name = "txtIdColor";
            this.txtIdColor.TabStop = false;
            this.txtIdColor.Visible = false;
            // 
            // txtIdTalle
            // 
            this.txtIdTalle.Name = "txtIdTalle";
            this.txtIdTalle.TabStop = false;
            this.txtIdTalle.Visible = false;
            // 
            // txtPrecio
            // 
            this.txtPrecio.Name = "txtPrecio";
            this.txtPrecio.TabStop = false;
            this.txtPrecio.Visible = false;
            // 
            // txtMayorista
            // 
            this.txtMayorista.Name = "txtMayorista";
            this.txtMayorista.TabStop = false;
            this.txtMayorista.Visible = false;
            // 
            // radPanel3
            // 
            this.radPanel3.BackColor = System.Drawing.Color.FromArgb(219, 222, 242);
            this.radPanel3.Controls.Add(this.radLabel9);
            this.radPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel3.Location = new System.Drawing.Point(0, 0);
            this.radPanel3.Name = "radPanel3";
            this.radPanel3.Size = new System.Drawing.Size(804, 40);
            this.radPanel3.TabIndex = 0;
            // 
            // radLabel9
            // 
            this.radLabel9.BackColor = System.Drawing.Color.Transparent;
            this.radLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel9.ForeColor = System.Drawing.Color.Salmon;
            this.radLabel9.Location = new System.Drawing.Point(12, 10);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(560, 20);
            this.radLabel9.TabIndex = 0;
            this.radLabel9.Text = "Acepte la operación y lea los productos con su lector de códigos de barras.";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chkReglaMayorista);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 556);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(9, 6, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(804, 34);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // chkReglaMayorista
            // 
            this.chkReglaMayorista.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReglaMayorista.Location = new System.Drawing.Point(12, 9);
            this.chkReglaMayorista.Name = "chkReglaMayorista";
            this.chkReglaMayorista.Size = new System.Drawing.Size(182, 19);
            this.chkReglaMayorista.TabIndex = 0;
            this.chkReglaMayorista.Text = " Aplicar Regla Mayorista";
            this.chkReglaMayorista.ThemeName = "Material";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnCancelar);
            this.flowLayoutPanel2.Controls.Add(this.btnConfirmar);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 590);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(804, 60);
            this.flowLayoutPanel2.TabIndex = 4;
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(190, 68, 110);
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.ForeColor = System.Drawing.Color.White;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(140, 48);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.ThemeName = "Material";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            this.btnConfirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnConfirmar.ForeColor = System.Drawing.Color.White;
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(165, 48);
            this.btnConfirmar.TabIndex = 0;
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.ThemeName = "Material";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // usrOperacionesStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radSplitContainer1);
            this.Name = "usrOperacionesStock";
            this.Size = new System.Drawing.Size(1138, 650);
            this.VisibleChanged += new System.EventHandler(this.usrOperacionesStock_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.usrOperacionesStock_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoOperacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboOrigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDestino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOperacion)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.panelOperacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCarga)).EndInit();
            this.panelCarga.ResumeLayout(false);
            this.panelCarga.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).EndInit();
            this.radPanel3.ResumeLayout(false);
            this.radPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.UI.RadPanel panelOperacion;
        private Telerik.WinControls.UI.RadLabel lblTipoOperacion;
        private Telerik.WinControls.UI.RadDropDownList cboDestino;
        private Telerik.WinControls.UI.RadLabel lblDestino;
        private Telerik.WinControls.UI.RadDropDownList cboOrigen;
        private Telerik.WinControls.UI.RadLabel lblOrigen;
        private Telerik.WinControls.UI.RadDropDownList cboTipoOperacion;
        private Telerik.WinControls.UI.RadButton bntCancelOperacion;
        private Telerik.WinControls.UI.RadButton bntOkOperacion;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadTextBox radTextBox2;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadPanel radPanel3;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel lblDescripcion;
        private Telerik.WinControls.UI.RadLabel lblComentarios;
        private Telerik.WinControls.UI.RadTextBox txtComentarios;
        private Telerik.WinControls.UI.RadPanel panelCarga;
        private Telerik.WinControls.UI.RadButton btnCancelaOperacion;
        private Telerik.WinControls.UI.RadButton btnNuevaOperacion;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadTextBox txtTalle;
        private Telerik.WinControls.UI.RadMaskedEditBox txtCantidad;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadTextBox txtColor;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadTextBox txtBarcode;
        private Telerik.WinControls.UI.RadButton btnCancelar;
        private Telerik.WinControls.UI.RadButton btnConfirmar;
        private Telerik.WinControls.UI.RadTextBox txtProducto;
        private Telerik.WinControls.UI.RadTextBox txtIdTalle;
        private Telerik.WinControls.UI.RadTextBox txtIdColor;
        private Telerik.WinControls.UI.RadTextBox txtIdProductoVariante;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel lnkBuscar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem btnBorrarLineaProducto;
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private Telerik.WinControls.UI.RadTextBox txtPrecio;
        private Telerik.WinControls.Themes.CrystalTheme crystalTheme1;
        private Telerik.WinControls.UI.RadTextBox txtMayorista;
        private Telerik.WinControls.UI.RadCheckBox chkReglaMayorista;
    }
}
