namespace Zaltelin.Pages
{
    partial class usrProductos
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Área de generación de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(usrProductos));
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.gridDatos = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNuevo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEliminar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImprimir = new System.Windows.Forms.ToolStripMenuItem();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.panelEdicion = new Telerik.WinControls.UI.RadPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bntCancelar = new Telerik.WinControls.UI.RadButton();
            this.bntAceptar = new Telerik.WinControls.UI.RadButton();
            this.radPageView = new Telerik.WinControls.UI.RadPageView();
            this.pageProductos = new Telerik.WinControls.UI.RadPageViewPage();
            this.radScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
            this.txtMayorista = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.chkCatalogo = new Telerik.WinControls.UI.RadCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lnkLimpiarColores = new System.Windows.Forms.LinkLabel();
            this.lnkLimpiarTalles = new System.Windows.Forms.LinkLabel();
            this.lnkMasTalle = new System.Windows.Forms.LinkLabel();
            this.lnkMasColor = new System.Windows.Forms.LinkLabel();
            this.lnkAgregarTalles = new System.Windows.Forms.LinkLabel();
            this.lnkAgregarColores = new System.Windows.Forms.LinkLabel();
            this.txtTalles = new Telerik.WinControls.UI.RadAutoCompleteBox();
            this.txtColores = new Telerik.WinControls.UI.RadAutoCompleteBox();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.txtPrecio = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.txtDescripcion = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtProducto = new Telerik.WinControls.UI.RadTextBox();
            this.cboCategorias = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.pageFotos = new Telerik.WinControls.UI.RadPageViewPage();
            this.lnkLimpiarFoto1 = new System.Windows.Forms.LinkLabel();
            this.lnkLimpiarFoto3 = new System.Windows.Forms.LinkLabel();
            this.lnkLimpiarFoto2 = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.picCandidatos = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.picFoto1 = new System.Windows.Forms.PictureBox();
            this.picFoto3 = new System.Windows.Forms.PictureBox();
            this.picFoto2 = new System.Windows.Forms.PictureBox();
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.crystalTheme1 = new Telerik.WinControls.Themes.CrystalTheme();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatos.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelEdicion)).BeginInit();
            this.panelEdicion.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView)).BeginInit();
            this.radPageView.SuspendLayout();
            this.pageProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).BeginInit();
            this.radScrollablePanel1.PanelContainer.SuspendLayout();
            this.radScrollablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMayorista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCatalogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTalles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTalles.EditorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColores.EditorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategorias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.pageFotos.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCandidatos)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radSplitContainer1);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(1570, 1007);
            this.radPanel1.TabIndex = 0;
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radSplitContainer1.Name = "radSplitContainer1";
            // 
            // 
            // 
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer1.ShowText = true;
            this.radSplitContainer1.Size = new System.Drawing.Size(1570, 1007);
            this.radSplitContainer1.SplitterWidth = 4;
            this.radSplitContainer1.TabIndex = 1;
            this.radSplitContainer1.TabStop = false;
            this.radSplitContainer1.Text = "radSplitContainer1";
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.gridDatos);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitPanel1.MaximumSize = new System.Drawing.Size(200, 0);
            this.splitPanel1.Name = "splitPanel1";
            // 
            // 
            // 
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel1.Size = new System.Drawing.Size(128, 1007);
            this.splitPanel1.SizeInfo.AutoSizeMode = ((Telerik.WinControls.UI.RadAutoSizeMode)((Telerik.WinControls.UI.RadAutoSizeMode.WrapAroundChildren | Telerik.WinControls.UI.RadAutoSizeMode.Vertical)));
            this.splitPanel1.SizeInfo.SizeMode = Telerik.WinControls.UI.SplitPanelSizeMode.Absolute;
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(202, 0);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            // 
            // gridDatos
            // 
            this.gridDatos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(196)))));
            this.gridDatos.ContextMenuStrip = this.contextMenuStrip1;
            this.gridDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDatos.EnableAlternatingRowColor = true;
            this.gridDatos.EnableFiltering = true;
            this.gridDatos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gridDatos.Location = new System.Drawing.Point(0, 0);
            this.gridDatos.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gridDatos.MasterTemplate.AllowAddNewRow = false;
            this.gridDatos.MasterTemplate.AllowColumnResize = true;
            this.gridDatos.MasterTemplate.AllowColumnReorder = false;
            this.gridDatos.MasterTemplate.AllowColumnResize = false;
            this.gridDatos.MasterTemplate.AllowDeleteRow = false;
            this.gridDatos.MasterTemplate.AllowDragToGroup = false;
            this.gridDatos.MasterTemplate.AllowEditRow = false;
            this.gridDatos.MasterTemplate.PageSize = 35;
            this.gridDatos.MasterTemplate.ShowFilteringRow = false;
            this.gridDatos.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridDatos.Name = "gridDatos";
            // 
            // 
            // 
            this.gridDatos.RootElement.ContextMenuPosition = new System.Drawing.Point(0, 0);
            this.gridDatos.RootElement.DrawBorder = true;
            this.gridDatos.RootElement.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.gridDatos.RootElement.MinSize = new System.Drawing.Size(0, 22);
            this.gridDatos.RootElement.Padding = new System.Windows.Forms.Padding(0);
            this.gridDatos.RootElement.RightToLeft = false;
            this.gridDatos.ShowGroupPanel = false;
            this.gridDatos.Size = new System.Drawing.Size(128, 1007);
            this.gridDatos.TabIndex = 0;
            this.gridDatos.Text = "radGridView1";
            this.gridDatos.CurrentRowChanged += new Telerik.WinControls.UI.CurrentRowChangedEventHandler(this.gridDatos_CurrentRowChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNuevo,
            this.mnuEditar,
            this.mnuEliminar,
            this.toolStripSeparator1,
            this.mnuImprimir});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(199, 120);
            // 
            // mnuNuevo
            // 
            this.mnuNuevo.Image = ((System.Drawing.Image)(resources.GetObject("mnuNuevo.Image")));
            this.mnuNuevo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuNuevo.Name = "mnuNuevo";
            this.mnuNuevo.Size = new System.Drawing.Size(198, 24);
            this.mnuNuevo.Text = "Nuevo";
            this.mnuNuevo.Click += new System.EventHandler(this.mnuNuevo_Click);
            // 
            // mnuEditar
            // 
            this.mnuEditar.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditar.Image")));
            this.mnuEditar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuEditar.Name = "mnuEditar";
            this.mnuEditar.Size = new System.Drawing.Size(198, 24);
            this.mnuEditar.Text = "Editar";
            this.mnuEditar.Click += new System.EventHandler(this.mnuEditar_Click);
            // 
            // mnuEliminar
            // 
            this.mnuEliminar.Image = ((System.Drawing.Image)(resources.GetObject("mnuEliminar.Image")));
            this.mnuEliminar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuEliminar.Name = "mnuEliminar";
            this.mnuEliminar.Size = new System.Drawing.Size(198, 24);
            this.mnuEliminar.Text = "Eliminar";
            this.mnuEliminar.Click += new System.EventHandler(this.mnuEliminar_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // mnuImprimir
            // 
            this.mnuImprimir.Image = ((System.Drawing.Image)(resources.GetObject("mnuImprimir.Image")));
            this.mnuImprimir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuImprimir.Name = "mnuImprimir";
            this.mnuImprimir.Size = new System.Drawing.Size(198, 24);
            this.mnuImprimir.Text = "Imprimir etiqueta";
            this.mnuImprimir.Click += new System.EventHandler(this.mnuImprimir_Click);
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.panelEdicion);
            this.splitPanel2.Location = new System.Drawing.Point(132, 0);
            this.splitPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitPanel2.Name = "splitPanel2";
            // 
            // 
            // 
            this.splitPanel2.RootElement.MaxSize = new System.Drawing.Size(400, 0);
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel2.Size = new System.Drawing.Size(1438, 1007);
            this.splitPanel2.SizeInfo.MinSize = new System.Drawing.Size(200, 0);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(-502, 0);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            // 
            // panelEdicion
            // 
            this.panelEdicion.Controls.Add(this.panel2);
            this.panelEdicion.Controls.Add(this.radPageView);
            this.panelEdicion.Controls.Add(this.radLabel2);
            this.panelEdicion.Controls.Add(this.radLabel1);
            this.panelEdicion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdicion.Location = new System.Drawing.Point(0, 0);
            this.panelEdicion.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelEdicion.Name = "panelEdicion";
            // 
            // 
            // 
            this.panelEdicion.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.panelEdicion.Size = new System.Drawing.Size(1438, 1007);
            this.panelEdicion.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bntCancelar);
            this.panel2.Controls.Add(this.bntAceptar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 959);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1438, 48);
            this.panel2.TabIndex = 8;
            // 
            // bntCancelar
            // 
            this.bntCancelar.Location = new System.Drawing.Point(1253, 5);
            this.bntCancelar.Margin = new System.Windows.Forms.Padding(2);
            this.bntCancelar.Name = "bntCancelar";
            this.bntCancelar.Size = new System.Drawing.Size(170, 40);
            this.bntCancelar.TabIndex = 6;
            this.bntCancelar.Text = "Cancelar";
            this.bntCancelar.Click += new System.EventHandler(this.bntCancelar_Click);
            // 
            // bntAceptar
            // 
            this.bntAceptar.Location = new System.Drawing.Point(1077, 5);
            this.bntAceptar.Margin = new System.Windows.Forms.Padding(2);
            this.bntAceptar.Name = "bntAceptar";
            this.bntAceptar.Size = new System.Drawing.Size(170, 40);
            this.bntAceptar.TabIndex = 5;
            this.bntAceptar.Text = "Salvar";
            this.bntAceptar.Click += new System.EventHandler(this.bntAceptar_Click);
            // 
            // radPageView
            // 
            this.radPageView.Controls.Add(this.pageProductos);
            this.radPageView.Controls.Add(this.pageFotos);
            this.radPageView.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            this.radPageView.Location = new System.Drawing.Point(0, 83);
            this.radPageView.Margin = new System.Windows.Forms.Padding(2);
            this.radPageView.Name = "radPageView";
            this.radPageView.SelectedPage = this.pageProductos;
            this.radPageView.Size = new System.Drawing.Size(1437, 872);
            this.radPageView.TabIndex = 9;
            this.radPageView.Text = "radPageView";
            this.radPageView.ThemeName = "Material";
            // 
            // 
            // 
            this.radPageView.RootElement.EnableKineticScrolling = true;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView.GetChildAt(0))).EnableKineticScrolling = true;
            // 
            // pageProductos
            // 
            this.pageProductos.Controls.Add(this.radScrollablePanel1);
            this.pageProductos.ItemSize = new System.Drawing.SizeF(161.5F, 45F);
            this.pageProductos.Location = new System.Drawing.Point(10, 50);
            this.pageProductos.Margin = new System.Windows.Forms.Padding(2);
            this.pageProductos.Name = "pageProductos";
            this.pageProductos.Size = new System.Drawing.Size(1416, 811);
            this.pageProductos.Text = "Datos Productos";
            // 
            // radScrollablePanel1
            // 
            this.radScrollablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radScrollablePanel1.Location = new System.Drawing.Point(0, 0);
            this.radScrollablePanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radScrollablePanel1.Name = "radScrollablePanel1";
            // 
            // 
            // 
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.txtMayorista);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel6);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.chkCatalogo);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.label4);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.label3);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.label1);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.label2);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.lnkLimpiarColores);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.lnkLimpiarTalles);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.lnkMasTalle);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.lnkMasColor);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.lnkAgregarTalles);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.lnkAgregarColores);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.txtTalles);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.txtColores);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel9);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.txtPrecio);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel8);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel7);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.txtDescripcion);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel5);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel4);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel3);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.txtProducto);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.cboCategorias);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel16);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel15);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel14);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel13);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel11);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel10);
            this.radScrollablePanel1.PanelContainer.Controls.Add(this.radLabel12);
            this.radScrollablePanel1.PanelContainer.Size = new System.Drawing.Size(1438, 808);
            this.radScrollablePanel1.Size = new System.Drawing.Size(1438, 811);
            this.radScrollablePanel1.TabIndex = 18;
            this.radScrollablePanel1.ThemeName = "Material";
            // 
            // txtMayorista
            // 
            this.txtMayorista.Location = new System.Drawing.Point(96, 208);
            this.txtMayorista.Margin = new System.Windows.Forms.Padding(2);
            this.txtMayorista.Name = "txtMayorista";
            // 
            // 
            // 
            this.txtMayorista.RootElement.MinSize = new System.Drawing.Size(0, 51);
            this.txtMayorista.Size = new System.Drawing.Size(250, 51);
            this.txtMayorista.TabIndex = 40;
            this.txtMayorista.TabStop = false;
            ((Telerik.WinControls.UI.TemplatedMaskedEditBoxElement)(this.txtMayorista.GetChildAt(0).GetChildAt(1))).Alignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.TemplatedMaskedEditBoxElement)(this.txtMayorista.GetChildAt(0).GetChildAt(1))).MinSize = new System.Drawing.Size(0, 20);
            // 
            // radLabel6
            // 
            this.radLabel6.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel6.Location = new System.Drawing.Point(96, 170);
            this.radLabel6.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(100, 24);
            this.radLabel6.TabIndex = 39;
            this.radLabel6.Text = "Precio mayo.";
            this.radLabel6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // chkCatalogo
            // 
            this.chkCatalogo.AutoEllipsis = true;
            this.chkCatalogo.BackColor = System.Drawing.Color.Transparent;
            this.chkCatalogo.ButtonElement.CanFocus = true;
            this.chkCatalogo.ButtonElement.EnableHighlight = true;
            this.chkCatalogo.Location = new System.Drawing.Point(1024, 223);
            this.chkCatalogo.Margin = new System.Windows.Forms.Padding(2);
            this.chkCatalogo.Name = "chkCatalogo";
            // 
            // 
            // 
            this.chkCatalogo.RootElement.AutoEllipsis = true;
            this.chkCatalogo.RootElement.BackColor = System.Drawing.Color.Transparent;
            this.chkCatalogo.RootElement.CanFocus = true;
            this.chkCatalogo.Size = new System.Drawing.Size(44, 18);
            this.chkCatalogo.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label4.Location = new System.Drawing.Point(265, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 17);
            this.label4.TabIndex = 45;
            this.label4.Text = "(sep.. por el carácter \';\')";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label3.Location = new System.Drawing.Point(265, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 17);
            this.label3.TabIndex = 44;
            this.label3.Text = "(sep.. por el carácter \';\')";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(512, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 20);
            this.label1.TabIndex = 42;
            this.label1.Text = "●";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(512, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 20);
            this.label2.TabIndex = 41;
            this.label2.Text = "●";
            // 
            // lnkLimpiarColores
            // 
            this.lnkLimpiarColores.AutoSize = true;
            this.lnkLimpiarColores.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lnkLimpiarColores.Location = new System.Drawing.Point(553, 142);
            this.lnkLimpiarColores.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkLimpiarColores.Name = "lnkLimpiarColores";
            this.lnkLimpiarColores.Size = new System.Drawing.Size(128, 17);
            this.lnkLimpiarColores.TabIndex = 50;
            this.lnkLimpiarColores.TabStop = true;
            this.lnkLimpiarColores.Text = "Limpiar todos los color";
            this.lnkLimpiarColores.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLimpiarColores_LinkClicked);
            // 
            // lnkLimpiarTalles
            // 
            this.lnkLimpiarTalles.AutoSize = true;
            this.lnkLimpiarTalles.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lnkLimpiarTalles.Location = new System.Drawing.Point(553, 64);
            this.lnkLimpiarTalles.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkLimpiarTalles.Name = "lnkLimpiarTalles";
            this.lnkLimpiarTalles.Size = new System.Drawing.Size(127, 17);
            this.lnkLimpiarTalles.TabIndex = 49;
            this.lnkLimpiarTalles.TabStop = true;
            this.lnkLimpiarTalles.Text = "Limpiar todos los talles";
            this.lnkLimpiarTalles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLimpiarTalles_LinkClicked);
            // 
            // lnkMasTalle
            // 
            this.lnkMasTalle.AutoSize = true;
            this.lnkMasTalle.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lnkMasTalle.Location = new System.Drawing.Point(553, 25);
            this.lnkMasTalle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkMasTalle.Name = "lnkMasTalle";
            this.lnkMasTalle.Size = new System.Drawing.Size(95, 17);
            this.lnkMasTalle.TabIndex = 46;
            this.lnkMasTalle.TabStop = true;
            this.lnkMasTalle.Text = "Agregar un talle";
            this.lnkMasTalle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMasTalle_LinkClicked);
            // 
            // lnkMasColor
            // 
            this.lnkMasColor.AutoSize = true;
            this.lnkMasColor.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lnkMasColor.Location = new System.Drawing.Point(553, 103);
            this.lnkMasColor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkMasColor.Name = "lnkMasColor";
            this.lnkMasColor.Size = new System.Drawing.Size(102, 17);
            this.lnkMasColor.TabIndex = 47;
            this.lnkMasColor.TabStop = true;
            this.lnkMasColor.Text = "Agregar un color";
            this.lnkMasColor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMasColor_LinkClicked);
            // 
            // lnkAgregarTalles
            // 
            this.lnkAgregarTalles.AutoSize = true;
            this.lnkAgregarTalles.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lnkAgregarTalles.Location = new System.Drawing.Point(553, 44);
            this.lnkAgregarTalles.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkAgregarTalles.Name = "lnkAgregarTalles";
            this.lnkAgregarTalles.Size = new System.Drawing.Size(133, 17);
            this.lnkAgregarTalles.TabIndex = 48;
            this.lnkAgregarTalles.TabStop = true;
            this.lnkAgregarTalles.Text = "Agregar todos los talles";
            this.lnkAgregarTalles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAgregarTalles_LinkClicked);
            // 
            // lnkAgregarColores
            // 
            this.lnkAgregarColores.AutoSize = true;
            this.lnkAgregarColores.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lnkAgregarColores.Location = new System.Drawing.Point(553, 125);
            this.lnkAgregarColores.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkAgregarColores.Name = "lnkAgregarColores";
            this.lnkAgregarColores.Size = new System.Drawing.Size(134, 17);
            this.lnkAgregarColores.TabIndex = 51;
            this.lnkAgregarColores.TabStop = true;
            this.lnkAgregarColores.Text = "Agregar todos los color";
            this.lnkAgregarColores.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAgregarColores_LinkClicked);
            // 
            // txtTalles
            // 
            // 
            // 
            // 
            this.txtTalles.EditorControl.Location = new System.Drawing.Point(0, 0);
            this.txtTalles.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.txtTalles.EditorControl.MasterTemplate.AllowColumnReorder = false;
            this.txtTalles.EditorControl.MasterTemplate.AllowCopyPaste = true;
            this.txtTalles.EditorControl.MasterTemplate.AllowDeleteRow = false;
            this.txtTalles.EditorControl.MasterTemplate.AllowDragToGroup = false;
            this.txtTalles.EditorControl.MasterTemplate.AllowDragToGroup = false;
            this.txtTalles.EditorControl.MasterTemplate.AllowDrop = false;
            this.txtTalles.EditorControl.MasterTemplate.PageSize = 25;
            this.txtTalles.EditorControl.Name = "NestedRadGridView";
            // 
            // 
            // 
            this.txtTalles.EditorControl.RootElement.ContextMenuPosition = new System.Drawing.Point(0, 0);
            this.txtTalles.EditorControl.RootElement.DrawBorder = true;
            this.txtTalles.EditorControl.RootElement.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.txtTalles.EditorControl.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.txtTalles.EditorControl.RootElement.Padding = new System.Windows.Forms.Padding(0);
            this.txtTalles.EditorControl.RootElement.RightToLeft = false;
            this.txtTalles.EditorControl.ShowGroupPanel = false;
            this.txtTalles.EditorControl.Size = new System.Drawing.Size(171, 385);
            this.txtTalles.EditorControl.TabIndex = 0;
            // 
            // 
            // 
            this.txtTalles.ElementFillMode = Telerik.WinControls.ElementFillMode.EntireElement;
            this.txtTalles.Location = new System.Drawing.Point(512, 64);
            this.txtTalles.Margin = new System.Windows.Forms.Padding(2);
            this.txtTalles.Name = "txtTalles";
            // 
            // 
            // 
            this.txtTalles.RootElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTalles.ShowCloseButton = true;
            this.txtTalles.ShowItemToolTips = true;
            this.txtTalles.Size = new System.Drawing.Size(35, 20);
            this.txtTalles.TabIndex = 12;
            this.txtTalles.TabStop = false;
            this.txtTalles.Text = "radAutoCompleteBox1";
            ((Telerik.WinControls.UI.TemplatedAutoCompleteBoxElement)(this.txtTalles.GetChildAt(0).GetChildAt(0))).MaxSize = new System.Drawing.Size(0, 0);
            ((Telerik.WinControls.UI.RadTextBoxControlTextBoxElement)(this.txtTalles.GetChildAt(0).GetChildAt(0).GetChildAt(0))).MinSize = new System.Drawing.Size(0, 0);
            ((Telerik.WinControls.UI.RadTextBoxControlTextBoxElement)(this.txtTalles.GetChildAt(0).GetChildAt(0).GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.UI.RadTextBoxControlTextBoxElement)(this.txtTalles.GetChildAt(0).GetChildAt(0).GetChildAt(0))).ShouldDrawFocusRectangle = false;
            ((Telerik.WinControls.UI.RadTextBoxControlTextBoxElement)(this.txtTalles.GetChildAt(0).GetChildAt(0).GetChildAt(0))).NullText = "";
            // 
            // txtColores
            // 
            // 
            // 
            // 
            this.txtColores.EditorControl.Location = new System.Drawing.Point(0, 0);
            this.txtColores.EditorControl.MasterTemplate.AllowAddNewRow = false;
            this.txtColores.EditorControl.MasterTemplate.AllowColumnReorder = false;
            this.txtColores.EditorControl.MasterTemplate.AllowCopyPaste = true;
            this.txtColores.EditorControl.MasterTemplate.AllowDeleteRow = false;
            this.txtColores.EditorControl.MasterTemplate.AllowDragToGroup = false;
            this.txtColores.EditorControl.MasterTemplate.AllowDrop = false;
            this.txtColores.EditorControl.MasterTemplate.PageSize = 25;
            this.txtColores.EditorControl.Name = "NestedRadGridView";
            // 
            // 
            // 
            this.txtColores.EditorControl.RootElement.ContextMenuPosition = new System.Drawing.Point(0, 0);
            this.txtColores.EditorControl.RootElement.DrawBorder = true;
            this.txtColores.EditorControl.RootElement.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.txtColores.EditorControl.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.txtColores.EditorControl.RootElement.Padding = new System.Windows.Forms.Padding(0);
            this.txtColores.EditorControl.RootElement.RightToLeft = false;
            this.txtColores.EditorControl.ShowGroupPanel = false;
            this.txtColores.EditorControl.Size = new System.Drawing.Size(171, 385);
            this.txtColores.EditorControl.TabIndex = 0;
            // 
            // 
            // 
            this.txtColores.ElementFillMode = Telerik.WinControls.ElementFillMode.EntireElement;
            this.txtColores.Location = new System.Drawing.Point(512, 31);
            this.txtColores.Margin = new System.Windows.Forms.Padding(2);
            this.txtColores.Name = "txtColores";
            // 
            // 
            // 
            this.txtColores.RootElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtColores.ShowCloseButton = true;
            this.txtColores.ShowItemToolTips = true;
            this.txtColores.Size = new System.Drawing.Size(35, 20);
            this.txtColores.TabIndex = 11;
            this.txtColores.TabStop = false;
            this.txtColores.Text = "radAutoCompleteBox1";
            ((Telerik.WinControls.UI.TemplatedAutoCompleteBoxElement)(this.txtColores.GetChildAt(0).GetChildAt(0))).MaxSize = new System.Drawing.Size(0, 0);
            ((Telerik.WinControls.UI.RadTextBoxControlTextBoxElement)(this.txtColores.GetChildAt(0).GetChildAt(0).GetChildAt(0))).MinSize = new System.Drawing.Size(0, 0);
            ((Telerik.WinControls.UI.RadTextBoxControlTextBoxElement)(this.txtColores.GetChildAt(0).GetChildAt(0).GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            ((Telerik.WinControls.UI.RadTextBoxControlTextBoxElement)(this.txtColores.GetChildAt(0).GetChildAt(0).GetChildAt(0))).ShouldDrawFocusRectangle = false;
            ((Telerik.WinControls.UI.RadTextBoxControlTextBoxElement)(this.txtColores.GetChildAt(0).GetChildAt(0).GetChildAt(0))).NullText = "";
            // 
            // radLabel9
            // 
            this.radLabel9.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel9.Location = new System.Drawing.Point(364, 206);
            this.radLabel9.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(81, 24);
            this.radLabel9.TabIndex = 25;
            this.radLabel9.Text = "Catalogo";
            this.radLabel9.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // txtPrecio
            // 
            this.txtPrecio.Location = new System.Drawing.Point(364, 147);
            this.txtPrecio.Margin = new System.Windows.Forms.Padding(2);
            this.txtPrecio.Name = "txtPrecio";
            // 
            // 
            // 
            this.txtPrecio.RootElement.MinSize = new System.Drawing.Size(0, 51);
            this.txtPrecio.Size = new System.Drawing.Size(250, 51);
            this.txtPrecio.TabIndex = 7;
            this.txtPrecio.TabStop = false;
            ((Telerik.WinControls.UI.TemplatedMaskedEditBoxElement)(this.txtPrecio.GetChildAt(0).GetChildAt(1))).Alignment = System.Drawing.ContentAlignment.MiddleRight;
            ((Telerik.WinControls.UI.TemplatedMaskedEditBoxElement)(this.txtPrecio.GetChildAt(0).GetChildAt(1))).MinSize = new System.Drawing.Size(0, 20);
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel8.Location = new System.Drawing.Point(364, 121);
            this.radLabel8.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(42, 24);
            this.radLabel8.TabIndex = 23;
            this.radLabel8.Text = "Precio";
            this.radLabel8.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel7.Location = new System.Drawing.Point(364, 72);
            this.radLabel7.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(96, 24);
            this.radLabel7.TabIndex = 21;
            this.radLabel7.Text = "Descripción";
            this.radLabel7.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new System.Drawing.Point(364, 96);
            this.txtDescripcion.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDescripcion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtDescripcion.MaxLength = 50;
            this.txtDescripcion.Name = "txtDescripcion";
            // 
            // 
            // 
            this.txtDescripcion.RootElement.CustomFontSize = 12F;
            this.txtDescripcion.RootElement.FontSize = 12F;
            this.txtDescripcion.RootElement.MinSize = new System.Drawing.Size(0, 55);
            this.txtDescripcion.Size = new System.Drawing.Size(804, 55);
            this.txtDescripcion.TabIndex = 4;
            this.txtDescripcion.TabStop = false;
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel5.Location = new System.Drawing.Point(364, 23);
            this.radLabel5.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(46, 24);
            this.radLabel5.TabIndex = 19;
            this.radLabel5.Text = "Talles";
            this.radLabel5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel4.Location = new System.Drawing.Point(364, 170);
            this.radLabel4.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(64, 24);
            this.radLabel4.TabIndex = 17;
            this.radLabel4.Text = "Colores";
            this.radLabel4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel3.Location = new System.Drawing.Point(96, 72);
            this.radLabel3.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(74, 24);
            this.radLabel3.TabIndex = 15;
            this.radLabel3.Text = "Categoria";
            this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // txtProducto
            // 
            this.txtProducto.Location = new System.Drawing.Point(96, 48);
            this.txtProducto.Margin = new System.Windows.Forms.Padding(2);
            this.txtProducto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtProducto.MaxLength = 150;
            this.txtProducto.Name = "txtProducto";
            // 
            // 
            // 
            this.txtProducto.RootElement.CustomFontSize = 12F;
            this.txtProducto.RootElement.FontSize = 12F;
            this.txtProducto.RootElement.MinSize = new System.Drawing.Size(0, 51);
            this.txtProducto.Size = new System.Drawing.Size(250, 51);
            this.txtProducto.TabIndex = 0;
            this.txtProducto.TabStop = false;
            // 
            // cboCategorias
            // 
            this.cboCategorias.BackColor = System.Drawing.Color.White;
            this.cboCategorias.Location = new System.Drawing.Point(96, 96);
            this.cboCategorias.Margin = new System.Windows.Forms.Padding(2);
            this.cboCategorias.Name = "cboCategorias";
            // 
            // 
            // 
            this.cboCategorias.RootElement.MinSize = new System.Drawing.Size(264, 39);
            this.cboCategorias.ShowBorder = false;
            this.cboCategorias.Size = new System.Drawing.Size(264, 39);
            this.cboCategorias.TabIndex = 2;
            this.cboCategorias.Text = "Seleccionar...";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(10, 61);
            this.radLabel2.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(69, 18);
            this.radLabel2.TabIndex = 10;
            this.radLabel2.Text = "Datos Producto";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Bold);
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(223)))), ((int)(((byte)(197)))));
            this.radLabel1.Location = new System.Drawing.Point(2, 6);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(114, 26);
            this.radLabel1.TabIndex = 7;
            this.radLabel1.Text = "Agregar Producto";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // pageFotos
            // 
            this.pageFotos.Controls.Add(this.lnkLimpiarFoto1);
            this.pageFotos.Controls.Add(this.lnkLimpiarFoto3);
            this.pageFotos.Controls.Add(this.lnkLimpiarFoto2);
            this.pageFotos.Controls.Add(this.panel1);
            this.pageFotos.ItemSize = new System.Drawing.SizeF(137F, 45F);
            this.pageFotos.Location = new System.Drawing.Point(10, 50);
            this.pageFotos.Margin = new System.Windows.Forms.Padding(2);
            this.pageFotos.Name = "pageFotos";
            this.pageFotos.Size = new System.Drawing.Size(1416, 811);
            this.pageFotos.Text = "Imágenes";
            // 
            // lnkLimpiarFoto1
            // 
            this.lnkLimpiarFoto1.AutoSize = true;
            this.lnkLimpiarFoto1.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lnkLimpiarFoto1.Location = new System.Drawing.Point(219, 242);
            this.lnkLimpiarFoto1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkLimpiarFoto1.Name = "lnkLimpiarFoto1";
            this.lnkLimpiarFoto1.Size = new System.Drawing.Size(43, 21);
            this.lnkLimpiarFoto1.TabIndex = 10;
            this.lnkLimpiarFoto1.TabStop = true;
            this.lnkLimpiarFoto1.Text = "Limpiar";
            this.lnkLimpiarFoto1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLimpiarFoto1_LinkClicked);
            // 
            // lnkLimpiarFoto3
            // 
            this.lnkLimpiarFoto3.AutoSize = true;
            this.lnkLimpiarFoto3.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lnkLimpiarFoto3.Location = new System.Drawing.Point(839, 242);
            this.lnkLimpiarFoto3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkLimpiarFoto3.Name = "lnkLimpiarFoto3";
            this.lnkLimpiarFoto3.Size = new System.Drawing.Size(43, 21);
            this.lnkLimpiarFoto3.TabIndex = 14;
            this.lnkLimpiarFoto3.TabStop = true;
            this.lnkLimpiarFoto3.Text = "Limpiar";
            this.lnkLimpiarFoto3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLimpiarFoto3_LinkClicked);
            // 
            // lnkLimpiarFoto2
            // 
            this.lnkLimpiarFoto2.AutoSize = true;
            this.lnkLimpiarFoto2.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lnkLimpiarFoto2.Location = new System.Drawing.Point(531, 242);
            this.lnkLimpiarFoto2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkLimpiarFoto2.Name = "lnkLimpiarFoto2";
            this.lnkLimpiarFoto2.Size = new System.Drawing.Size(43, 21);
            this.lnkLimpiarFoto2.TabIndex = 15;
            this.lnkLimpiarFoto2.TabStop = true;
            this.lnkLimpiarFoto2.Text = "Limpiar";
            this.lnkLimpiarFoto2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLimpiarFoto2_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(282, 11);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(838, 804);
            this.panel1.TabIndex = 16;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Location = new System.Drawing.Point(92, 611);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(656, 185);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // picCandidatos
            // 
            this.picCandidatos.Image = global::Zaltelin.Properties.Resources.message_iconpng;
            this.picCandidatos.Location = new System.Drawing.Point(300, 4);
            this.picCandidatos.Margin = new System.Windows.Forms.Padding(2);
            this.picCandidatos.Name = "picCandidatos";
            this.picCandidatos.Size = new System.Drawing.Size(500, 500);
            this.picCandidatos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCandidatos.TabIndex = 14;
            this.picCandidatos.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.picCandidatos);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(92, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(658, 506);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.picFoto1);
            this.panel4.Controls.Add(this.picFoto3);
            this.panel4.Controls.Add(this.picFoto2);
            this.panel4.Location = new System.Drawing.Point(2, 4);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(293, 499);
            this.panel4.TabIndex = 15;
            // 
            // picFoto1
            // 
            this.picFoto1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(196)))));
            this.picFoto1.Image = global::Zaltelin.Properties.Resources.foto_producto;
            this.picFoto1.Location = new System.Drawing.Point(0, 0);
            this.picFoto1.Margin = new System.Windows.Forms.Padding(2);
            this.picFoto1.Name = "picFoto1";
            this.picFoto1.Size = new System.Drawing.Size(292, 194);
            this.picFoto1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFoto1.TabIndex = 11;
            this.picFoto1.TabStop = false;
            this.picFoto1.DoubleClick += new System.EventHandler(this.picFoto1_DoubleClick);
            // 
            // picFoto3
            // 
            this.picFoto3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(196)))));
            this.picFoto3.Image = global::Zaltelin.Properties.Resources.foto_producto;
            this.picFoto3.Location = new System.Drawing.Point(0, 306);
            this.picFoto3.Margin = new System.Windows.Forms.Padding(2);
            this.picFoto3.Name = "picFoto3";
            this.picFoto3.Size = new System.Drawing.Size(293, 194);
            this.picFoto3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFoto3.TabIndex = 8;
            this.picFoto3.TabStop = false;
            this.picFoto3.DoubleClick += new System.EventHandler(this.picFoto3_DoubleClick);
            // 
            // picFoto2
            // 
            this.picFoto2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(196)))));
            this.picFoto2.Image = global::Zaltelin.Properties.Resources.foto_producto;
            this.picFoto2.Location = new System.Drawing.Point(0, 153);
            this.picFoto2.Margin = new System.Windows.Forms.Padding(2);
            this.picFoto2.Name = "picFoto2";
            this.picFoto2.Size = new System.Drawing.Size(293, 194);
            this.picFoto2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFoto2.TabIndex = 9;
            this.picFoto2.TabStop = false;
            this.picFoto2.DoubleClick += new System.EventHandler(this.picFoto2_DoubleClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Zaltelin.Properties.Resources.message_iconpng;
            this.pictureBox1.Location = new System.Drawing.Point(313, 15);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(656, 649);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // radLabel16
            // 
            this.radLabel16.Font = new System.Drawing.Font("Segoe UI", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radLabel16.ForeColor = System.Drawing.Color.Red;
            this.radLabel16.Location = new System.Drawing.Point(96, 121);
            this.radLabel16.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(139, 24);
            this.radLabel16.TabIndex = 41;
            this.radLabel16.Text = "O1 - Obligatorio";
            this.radLabel16.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel15
            // 
            this.radLabel15.Font = new System.Drawing.Font("Segoe UI", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radLabel15.ForeColor = System.Drawing.Color.Red;
            this.radLabel15.Location = new System.Drawing.Point(364, 23);
            this.radLabel15.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(139, 24);
            this.radLabel15.TabIndex = 40;
            this.radLabel15.Text = "O1 - Obligatorio";
            this.radLabel15.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel14
            // 
            this.radLabel14.Font = new System.Drawing.Font("Segoe UI", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radLabel14.ForeColor = System.Drawing.Color.Red;
            this.radLabel14.Location = new System.Drawing.Point(96, 23);
            this.radLabel14.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(139, 24);
            this.radLabel14.TabIndex = 39;
            this.radLabel14.Text = "O1 - Obligatorio";
            this.radLabel14.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel13
            // 
            this.radLabel13.Font = new System.Drawing.Font("Segoe UI", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radLabel13.ForeColor = System.Drawing.Color.Red;
            this.radLabel13.Location = new System.Drawing.Point(96, 96);
            this.radLabel13.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(139, 24);
            this.radLabel13.TabIndex = 37;
            this.radLabel13.Text = "O1 - Obligatorio";
            this.radLabel13.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel11
            // 
            this.radLabel11.Font = new System.Drawing.Font("Segoe UI", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radLabel11.ForeColor = System.Drawing.Color.Red;
            this.radLabel11.Location = new System.Drawing.Point(364, 96);
            this.radLabel11.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(139, 24);
            this.radLabel11.TabIndex = 35;
            this.radLabel11.Text = "O1 - Obligatorio";
            this.radLabel11.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel10
            // 
            this.radLabel10.Font = new System.Drawing.Font("Segoe UI", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radLabel10.ForeColor = System.Drawing.Color.Red;
            this.radLabel10.Location = new System.Drawing.Point(364, 170);
            this.radLabel10.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(139, 24);
            this.radLabel10.TabIndex = 33;
            this.radLabel10.Text = "O1 - Obligatorio";
            this.radLabel10.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radLabel12
            // 
            this.radLabel12.Font = new System.Drawing.Font("Segoe UI", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.radLabel12.ForeColor = System.Drawing.Color.Red;
            this.radLabel12.Location = new System.Drawing.Point(364, 72);
            this.radLabel12.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(139, 24);
            this.radLabel12.TabIndex = 36;
            this.radLabel12.Text = "O1 - Obligatorio";
            this.radLabel12.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // usrProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "usrProductos";
            this.Size = new System.Drawing.Size(1570, 1007);
            this.VisibleChanged += new System.EventHandler(this.usrProductos_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatos.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDatos)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelEdicion)).EndInit();
            this.panelEdicion.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView)).EndInit();
            this.radPageView.ResumeLayout(false);
            this.pageProductos.ResumeLayout(false);
            this.radScrollablePanel1.PanelContainer.ResumeLayout(false);
            this.radScrollablePanel1.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radScrollablePanel1)).EndInit();
            this.radScrollablePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMayorista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCatalogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTalles.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTalles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColores.EditorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrecio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCategorias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.pageFotos.ResumeLayout(false);
            this.pageFotos.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCandidatos)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFoto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton bntCancelar;
        private Telerik.WinControls.UI.RadButton bntAceptar;
        private System.Windows.Forms.LinkLabel lnkAgregarColores;
        private Telerik.WinControls.UI.RadAutoCompleteBox txtTalles;
        private Telerik.WinControls.UI.RadAutoCompleteBox txtColores;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadMaskedEditBox txtPrecio;
        private System.Windows.Forms.LinkLabel lnkMasTalle;
        private System.Windows.Forms.LinkLabel lnkMasColor;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadTextBox txtDescripcion;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadPanel panelEdicion;
        private Telerik.WinControls.UI.RadScrollablePanel radScrollablePanel1;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadTextBox txtProducto;
        private Telerik.WinControls.UI.RadDropDownList cboCategorias;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.RadGridView gridDatos;
        private System.Windows.Forms.LinkLabel lnkAgregarTalles;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuNuevo;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lnkLimpiarColores;
        private System.Windows.Forms.LinkLabel lnkLimpiarTalles;
        private Telerik.WinControls.UI.RadPageView radPageView;
        private Telerik.WinControls.UI.RadPageViewPage pageProductos;
        private Telerik.WinControls.UI.RadPageViewPage pageFotos;
        private System.Windows.Forms.PictureBox picFoto3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picCandidatos;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox picFoto2;
        private System.Windows.Forms.PictureBox picFoto1;
        private System.Windows.Forms.LinkLabel lnkLimpiarFoto3;
        private System.Windows.Forms.LinkLabel lnkLimpiarFoto2;
        private System.Windows.Forms.LinkLabel lnkLimpiarFoto1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem mnuEliminar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem mnuImprimir;
        private System.Windows.Forms.ToolStripMenuItem mnuEditar;
        private Telerik.WinControls.Themes.CrystalTheme crystalTheme1;
        private Telerik.WinControls.UI.RadMaskedEditBox txtMayorista;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadCheckBox chkCatalogo;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadLabel radLabel16;
    }
}
