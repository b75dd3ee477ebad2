namespace Zaltelin.Pages
{
    partial class usrIngresosEgresos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(usrIngresosEgresos));
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panOperacion = new System.Windows.Forms.Panel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.txtComentarios = new Telerik.WinControls.UI.RadTextBox();
            this.optDeposito = new Telerik.WinControls.UI.RadRadioButton();
            this.optPuntoVenta = new Telerik.WinControls.UI.RadRadioButton();
            this.optIngresos = new Telerik.WinControls.UI.RadRadioButton();
            this.optEgresos = new Telerik.WinControls.UI.RadRadioButton();
            this.bntOkOperacion = new Telerik.WinControls.UI.RadButton();
            this.bntCancelOperacion = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.lblDepositoOrigen = new Telerik.WinControls.UI.RadLabel();
            this.cboUbicacion = new Telerik.WinControls.UI.RadDropDownList();
            this.lblTipoOperacion = new Telerik.WinControls.UI.RadLabel();
            this.panDetalle = new System.Windows.Forms.Panel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.lblResultUbicacion = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.lblResultDestino = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.lblResultTipoOperacion = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.panMovimientos = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkReglaMayorista = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDF = new Telerik.WinControls.UI.RadCheckBox();
            this.chkImprimir = new Telerik.WinControls.UI.RadCheckBox();
            this.btnCancelar = new Telerik.WinControls.UI.RadButton();
            this.btnConfirmar = new Telerik.WinControls.UI.RadButton();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnBorrarLineaProducto = new System.Windows.Forms.ToolStripMenuItem();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.crystalTheme1 = new Telerik.WinControls.Themes.CrystalTheme();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panOperacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDeposito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optPuntoVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optIngresos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optEgresos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntOkOperacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelOperacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepositoOrigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUbicacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTipoOperacion)).BeginInit();
            this.panDetalle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultUbicacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultTipoOperacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            this.panMovimientos.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkReglaMayorista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkImprimir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConfirmar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panOperacion);
            this.splitContainer1.Panel1.Controls.Add(this.panDetalle);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panMovimientos);
            this.splitContainer1.Size = new System.Drawing.Size(1138, 650);
            this.splitContainer1.SplitterDistance = 316;
            this.splitContainer1.TabIndex = 0;
            // 
            // panOperacion
            // 
            this.panOperacion.BackColor = System.Drawing.Color.FromArgb(219, 222, 242);
            this.panOperacion.Controls.Add(this.radLabel4);
            this.panOperacion.Controls.Add(this.txtComentarios);
            this.panOperacion.Controls.Add(this.bntOkOperacion);
            this.panOperacion.Controls.Add(this.bntCancelOperacion);
            this.panOperacion.Controls.Add(this.radLabel1);
            this.panOperacion.Controls.Add(this.lblDepositoOrigen);
            this.panOperacion.Controls.Add(this.cboUbicacion);
            this.panOperacion.Controls.Add(this.lblTipoOperacion);
            this.panOperacion.Controls.Add(this.radPanel1);
            this.panOperacion.Controls.Add(this.radPanel2);
            this.panOperacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panOperacion.Location = new System.Drawing.Point(0, 0);
            this.panOperacion.Name = "panOperacion";
            this.panOperacion.Size = new System.Drawing.Size(316, 650);
            this.panOperacion.TabIndex = 0;
            // 
            // radLabel4
            // 
            this.radLabel4.BackColor = System.Drawing.Color.Transparent;
            this.radLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel4.Location = new System.Drawing.Point(18, 249);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(96, 20);
            this.radLabel4.TabIndex = 18;
            this.radLabel4.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtComentarios.AutoSize = false;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtComentarios.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.txtComentarios.Location = new System.Drawing.Point(17, 275);
            this.txtComentarios.MaxLength = 100;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComentarios.Size = new System.Drawing.Size(286, 118);
            this.txtComentarios.TabIndex = 17;
            this.txtComentarios.ThemeName = "Material";
            // 
            // optDeposito
            // 
            this.optDeposito.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.optDeposito.Location = new System.Drawing.Point(12, 24);
            this.optDeposito.Name = "optDeposito";
            this.optDeposito.Size = new System.Drawing.Size(90, 22);
            this.optDeposito.TabIndex = 7;
            this.optDeposito.TabStop = false;
            this.optDeposito.Text = " Deposito";
            this.optDeposito.ThemeName = "Material";
            this.optDeposito.CheckStateChanged += new System.EventHandler(this.optDeposito_CheckStateChanged);
            // 
            // optPuntoVenta
            // 
            this.optPuntoVenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.optPuntoVenta.Location = new System.Drawing.Point(115, 24);
            this.optPuntoVenta.Name = "optPuntoVenta";
            this.optPuntoVenta.Size = new System.Drawing.Size(132, 22);
            this.optPuntoVenta.TabIndex = 8;
            this.optPuntoVenta.TabStop = false;
            this.optPuntoVenta.Text = " Punto de venta";
            this.optPuntoVenta.ThemeName = "Material";
            this.optPuntoVenta.CheckStateChanged += new System.EventHandler(this.optPuntoVenta_CheckStateChanged);
            // 
            // optIngresos
            // 
            this.optIngresos.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.optIngresos.Location = new System.Drawing.Point(14, 23);
            this.optIngresos.Name = "optIngresos";
            this.optIngresos.Size = new System.Drawing.Size(88, 22);
            this.optIngresos.TabIndex = 2;
            this.optIngresos.TabStop = false;
            this.optIngresos.Text = " Ingresos";
            this.optIngresos.ThemeName = "Material";
            // 
            // optEgresos
            // 
            this.optEgresos.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.optEgresos.Location = new System.Drawing.Point(115, 23);
            this.optEgresos.Name = "optEgresos";
            this.optEgresos.Size = new System.Drawing.Size(86, 22);
            this.optEgresos.TabIndex = 3;
            this.optEgresos.TabStop = false;
            this.optEgresos.Text = " Egresos";
            this.optEgresos.ThemeName = "Material";
            // 
            // bntOkOperacion
            // 
            this.bntOkOperacion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bntOkOperacion.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            this.bntOkOperacion.Image = ((System.Drawing.Image)(resources.GetObject("bntOkOperacion.Image")));
            this.bntOkOperacion.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntOkOperacion.Location = new System.Drawing.Point(201, 408);
            this.bntOkOperacion.Name = "bntOkOperacion";
            this.bntOkOperacion.Size = new System.Drawing.Size(48, 48);
            this.bntOkOperacion.TabIndex = 12;
            this.bntOkOperacion.ThemeName = "Material";
            this.bntOkOperacion.Click += new System.EventHandler(this.bntOkOperacion_Click);
            // 
            // bntCancelOperacion
            // 
            this.bntCancelOperacion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bntCancelOperacion.BackColor = System.Drawing.Color.FromArgb(190, 68, 110);
            this.bntCancelOperacion.Image = ((System.Drawing.Image)(resources.GetObject("bntCancelOperacion.Image")));
            this.bntCancelOperacion.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntCancelOperacion.Location = new System.Drawing.Point(255, 408);
            this.bntCancelOperacion.Name = "bntCancelOperacion";
            this.bntCancelOperacion.Size = new System.Drawing.Size(48, 48);
            this.bntCancelOperacion.TabIndex = 13;
            this.bntCancelOperacion.ThemeName = "Material";
            this.bntCancelOperacion.Click += new System.EventHandler(this.bntCancelOperacion_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.BackColor = System.Drawing.Color.FromArgb(219, 222, 242);
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel1.Location = new System.Drawing.Point(25, 86);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(184, 20);
            this.radLabel1.TabIndex = 6;
            this.radLabel1.Text = " Destino de la operación  ";
            // 
            // lblDepositoOrigen
            // 
            this.lblDepositoOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblDepositoOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblDepositoOrigen.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDepositoOrigen.Location = new System.Drawing.Point(18, 172);
            this.lblDepositoOrigen.Name = "lblDepositoOrigen";
            this.lblDepositoOrigen.Size = new System.Drawing.Size(77, 20);
            this.lblDepositoOrigen.TabIndex = 4;
            this.lblDepositoOrigen.Text = "Ubicación";
            // 
            // cboUbicacion
            // 
            this.cboUbicacion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboUbicacion.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboUbicacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.cboUbicacion.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.cboUbicacion.Location = new System.Drawing.Point(18, 198);
            this.cboUbicacion.Name = "cboUbicacion";
            this.cboUbicacion.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cboUbicacion.Size = new System.Drawing.Size(286, 36);
            this.cboUbicacion.TabIndex = 5;
            this.cboUbicacion.ThemeName = "Material";
            // 
            // lblTipoOperacion
            // 
            this.lblTipoOperacion.BackColor = System.Drawing.Color.FromArgb(219, 222, 242);
            this.lblTipoOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblTipoOperacion.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTipoOperacion.Location = new System.Drawing.Point(25, 8);
            this.lblTipoOperacion.Name = "lblTipoOperacion";
            this.lblTipoOperacion.Size = new System.Drawing.Size(145, 20);
            this.lblTipoOperacion.TabIndex = 1;
            this.lblTipoOperacion.Text = " Tipo de operación  ";
            // 
            // panDetalle
            // 
            this.panDetalle.BackColor = System.Drawing.Color.Transparent;
            this.panDetalle.Controls.Add(this.radLabel3);
            this.panDetalle.Controls.Add(this.lblResultUbicacion);
            this.panDetalle.Controls.Add(this.radLabel7);
            this.panDetalle.Controls.Add(this.lblResultDestino);
            this.panDetalle.Controls.Add(this.radLabel5);
            this.panDetalle.Controls.Add(this.lblResultTipoOperacion);
            this.panDetalle.Controls.Add(this.radLabel2);
            this.panDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDetalle.Location = new System.Drawing.Point(0, 0);
            this.panDetalle.Name = "panDetalle";
            this.panDetalle.Size = new System.Drawing.Size(316, 650);
            this.panDetalle.TabIndex = 16;
            // 
            // radLabel3
            // 
            this.radLabel3.AutoSize = false;
            this.radLabel3.BackColor = System.Drawing.Color.Transparent;
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel3.ForeColor = System.Drawing.Color.Salmon;
            this.radLabel3.Location = new System.Drawing.Point(14, 15);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(231, 59);
            this.radLabel3.TabIndex = 8;
            this.radLabel3.Text = "Comience a leer los productos con su lector de codigos de barras.";
            // 
            // lblResultUbicacion
            // 
            this.lblResultUbicacion.BackColor = System.Drawing.Color.Transparent;
            this.lblResultUbicacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblResultUbicacion.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblResultUbicacion.Location = new System.Drawing.Point(18, 272);
            this.lblResultUbicacion.Name = "lblResultUbicacion";
            this.lblResultUbicacion.Size = new System.Drawing.Size(12, 20);
            this.lblResultUbicacion.TabIndex = 7;
            this.lblResultUbicacion.Text = "-";
            // 
            // radLabel7
            // 
            this.radLabel7.BackColor = System.Drawing.Color.Transparent;
            this.radLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel7.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel7.Location = new System.Drawing.Point(18, 246);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(77, 20);
            this.radLabel7.TabIndex = 6;
            this.radLabel7.Text = "Ubicación";
            // 
            // lblResultDestino
            // 
            this.lblResultDestino.BackColor = System.Drawing.Color.Transparent;
            this.lblResultDestino.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblResultDestino.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblResultDestino.Location = new System.Drawing.Point(18, 198);
            this.lblResultDestino.Name = "lblResultDestino";
            this.lblResultDestino.Size = new System.Drawing.Size(12, 20);
            this.lblResultDestino.TabIndex = 5;
            this.lblResultDestino.Text = "-";
            // 
            // radLabel5
            // 
            this.radLabel5.BackColor = System.Drawing.Color.Transparent;
            this.radLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel5.Location = new System.Drawing.Point(18, 172);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(134, 20);
            this.radLabel5.TabIndex = 4;
            this.radLabel5.Text = "Destino operación";
            // 
            // lblResultTipoOperacion
            // 
            this.lblResultTipoOperacion.BackColor = System.Drawing.Color.Transparent;
            this.lblResultTipoOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblResultTipoOperacion.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblResultTipoOperacion.Location = new System.Drawing.Point(18, 126);
            this.lblResultTipoOperacion.Name = "lblResultTipoOperacion";
            this.lblResultTipoOperacion.Size = new System.Drawing.Size(12, 20);
            this.lblResultTipoOperacion.TabIndex = 3;
            this.lblResultTipoOperacion.Text = "-";
            // 
            // radLabel2
            // 
            this.radLabel2.BackColor = System.Drawing.Color.Transparent;
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel2.Location = new System.Drawing.Point(17, 100);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(133, 20);
            this.radLabel2.TabIndex = 2;
            this.radLabel2.Text = "Tipo de operación";
            // 
            // panMovimientos
            // 
            this.panMovimientos.Controls.Add(this.flowLayoutPanel1);
            this.panMovimientos.Controls.Add(this.btnCancelar);
            this.panMovimientos.Controls.Add(this.btnConfirmar);
            this.panMovimientos.Controls.Add(this.radGridView1);
            this.panMovimientos.Controls.Add(this.txtBarcode);
            this.panMovimientos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMovimientos.Location = new System.Drawing.Point(0, 0);
            this.panMovimientos.Name = "panMovimientos";
            this.panMovimientos.Size = new System.Drawing.Size(818, 650);
            this.panMovimientos.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel1.Controls.Add(this.chkReglaMayorista);
            this.flowLayoutPanel1.Controls.Add(this.chkPDF);
            this.flowLayoutPanel1.Controls.Add(this.chkImprimir);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(13, 600);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(480, 33);
            this.flowLayoutPanel1.TabIndex = 21;
            // 
            // chkReglaMayorista
            // 
            this.chkReglaMayorista.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkReglaMayorista.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReglaMayorista.Location = new System.Drawing.Point(3, 3);
            this.chkReglaMayorista.Name = "chkReglaMayorista";
            this.chkReglaMayorista.Size = new System.Drawing.Size(182, 19);
            this.chkReglaMayorista.TabIndex = 11;
            this.chkReglaMayorista.Text = " Aplicar Regla Mayorista";
            this.chkReglaMayorista.ThemeName = "Material";
            // 
            // chkPDF
            // 
            this.chkPDF.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkPDF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPDF.Location = new System.Drawing.Point(191, 3);
            this.chkPDF.Name = "chkPDF";
            this.chkPDF.Size = new System.Drawing.Size(114, 19);
            this.chkPDF.TabIndex = 10;
            this.chkPDF.Text = " Imprimir PDF";
            this.chkPDF.ThemeName = "Material";
            // 
            // chkImprimir
            // 
            this.chkImprimir.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chkImprimir.Location = new System.Drawing.Point(311, 3);
            this.chkImprimir.Name = "chkImprimir";
            this.chkImprimir.Size = new System.Drawing.Size(147, 19);
            this.chkImprimir.TabIndex = 9;
            this.chkImprimir.Text = " Imprimir etiquetas";
            this.chkImprimir.ThemeName = "Material";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(190, 68, 110);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancelar.Location = new System.Drawing.Point(759, 591);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(48, 48);
            this.btnCancelar.TabIndex = 14;
            this.btnCancelar.ThemeName = "Material";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfirmar.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            this.btnConfirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnConfirmar.ForeColor = System.Drawing.Color.White;
            this.btnConfirmar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfirmar.Location = new System.Drawing.Point(588, 591);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(165, 48);
            this.btnConfirmar.TabIndex = 15;
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.ThemeName = "Material";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // radGridView1
            // 
            this.radGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.radGridView1.Location = new System.Drawing.Point(13, 8);
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowCellContextMenu = false;
            this.radGridView1.MasterTemplate.AllowColumnChooser = false;
            this.radGridView1.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridView1.MasterTemplate.AllowColumnReorder = false;
            this.radGridView1.MasterTemplate.AllowColumnResize = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowDragToGroup = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            this.radGridView1.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.radGridView1.MasterTemplate.AllowRowResize = false;
            this.radGridView1.MasterTemplate.EnableGrouping = false;
            this.radGridView1.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Size = new System.Drawing.Size(794, 574);
            this.radGridView1.TabIndex = 1;
            this.radGridView1.ThemeName = "Crystal";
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
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(25, 559);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(147, 20);
            this.txtBarcode.TabIndex = 20;
            this.txtBarcode.TextChanged += new System.EventHandler(this.txtBarcode_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // radPanel1
            // 
            this.radPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radPanel1.BackColor = System.Drawing.Color.FromArgb(219, 222, 242);
            this.radPanel1.Controls.Add(this.optEgresos);
            this.radPanel1.Controls.Add(this.optIngresos);
            this.radPanel1.Location = new System.Drawing.Point(17, 18);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(286, 55);
            this.radPanel1.TabIndex = 19;
            // 
            // radPanel2
            // 
            this.radPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radPanel2.BackColor = System.Drawing.Color.FromArgb(219, 222, 242);
            this.radPanel2.Controls.Add(this.optPuntoVenta);
            this.radPanel2.Controls.Add(this.optDeposito);
            this.radPanel2.Location = new System.Drawing.Point(18, 97);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(286, 55);
            this.radPanel2.TabIndex = 20;
            // 
            // usrIngresosEgresos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "usrIngresosEgresos";
            this.Size = new System.Drawing.Size(1138, 650);
            this.VisibleChanged += new System.EventHandler(this.usrIngresosEgresos_VisibleChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panOperacion.ResumeLayout(false);
            this.panOperacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtComentarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDeposito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optPuntoVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optIngresos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optEgresos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntOkOperacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelOperacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDepositoOrigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUbicacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTipoOperacion)).EndInit();
            this.panDetalle.ResumeLayout(false);
            this.panDetalle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultUbicacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultDestino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResultTipoOperacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            this.panMovimientos.ResumeLayout(false);
            this.panMovimientos.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkReglaMayorista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkImprimir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConfirmar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            this.radPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panOperacion;
        private Telerik.WinControls.UI.RadRadioButton optIngresos;
        private Telerik.WinControls.UI.RadLabel lblTipoOperacion;
        private Telerik.WinControls.UI.RadRadioButton optEgresos;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.UI.RadRadioButton optPuntoVenta;
        private Telerik.WinControls.UI.RadRadioButton optDeposito;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel lblDepositoOrigen;
        private Telerik.WinControls.UI.RadDropDownList cboUbicacion;
        private Telerik.WinControls.UI.RadButton bntOkOperacion;
        private Telerik.WinControls.UI.RadButton bntCancelOperacion;
        private System.Windows.Forms.Panel panMovimientos;
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private Telerik.WinControls.UI.RadButton btnCancelar;
        private Telerik.WinControls.UI.RadButton btnConfirmar;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panDetalle;
        private Telerik.WinControls.UI.RadLabel lblResultUbicacion;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel lblResultDestino;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel lblResultTipoOperacion;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadCheckBox chkImprimir;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem btnBorrarLineaProducto;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Telerik.WinControls.UI.RadCheckBox chkPDF;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadTextBox txtComentarios;
        private Telerik.WinControls.Themes.CrystalTheme crystalTheme1;
        private Telerik.WinControls.UI.RadCheckBox chkReglaMayorista;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
    }
}
