namespace Zaltelin.Pages
{
    partial class usrEstadisticas
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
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

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.CartesianArea cartesianArea1 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.optCumplimientoMayorista = new Telerik.WinControls.UI.RadRadioButton();
            this.optTopClientes = new Telerik.WinControls.UI.RadRadioButton();
            this.optTiposOperacion = new Telerik.WinControls.UI.RadRadioButton();
            this.optEntradasSalidasPorMes = new Telerik.WinControls.UI.RadRadioButton();
            this.optRotacionPorUbicacion = new Telerik.WinControls.UI.RadRadioButton();
            this.optTopProductosStock = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.btnProcesar = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.dtpHasta = new Telerik.WinControls.UI.RadDateTimePicker();
            this.dtpDesde = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExportarExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radChartView1 = new Telerik.WinControls.UI.RadChartView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExportarGrafico = new System.Windows.Forms.ToolStripMenuItem();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            this.crystalTheme1 = new Telerik.WinControls.Themes.CrystalTheme();
            this.optAlertasReposicion = new Telerik.WinControls.UI.RadRadioButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCumplimientoMayorista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTopClientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTiposOperacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optEntradasSalidasPorMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optRotacionPorUbicacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTopProductosStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcesar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radChartView1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optAlertasReposicion)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(222)))), ((int)(((byte)(242)))));
            this.panel1.Controls.Add(this.optAlertasReposicion);
            this.panel1.Controls.Add(this.radLabel5);
            this.panel1.Controls.Add(this.optCumplimientoMayorista);
            this.panel1.Controls.Add(this.optTopClientes);
            this.panel1.Controls.Add(this.optTiposOperacion);
            this.panel1.Controls.Add(this.optEntradasSalidasPorMes);
            this.panel1.Controls.Add(this.optRotacionPorUbicacion);
            this.panel1.Controls.Add(this.optTopProductosStock);
            this.panel1.Controls.Add(this.radLabel4);
            this.panel1.Controls.Add(this.btnProcesar);
            this.panel1.Controls.Add(this.radLabel1);
            this.panel1.Controls.Add(this.radLabel3);
            this.panel1.Controls.Add(this.dtpHasta);
            this.panel1.Controls.Add(this.dtpDesde);
            this.panel1.Controls.Add(this.radLabel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(302, 762);
            this.panel1.TabIndex = 0;
            // 
            // radLabel5
            // 
            this.radLabel5.AutoSize = false;
            this.radLabel5.BackColor = System.Drawing.Color.Transparent;
            this.radLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.radLabel5.ForeColor = System.Drawing.Color.Gray;
            this.radLabel5.Location = new System.Drawing.Point(15, 565);
            this.radLabel5.Margin = new System.Windows.Forms.Padding(5);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(263, 57);
            this.radLabel5.TabIndex = 22;
            this.radLabel5.Text = "<html><strong>Incluye: ventas</strong> Minoristas y Mayoristas, Consignación y Mayoristas por Curva confirmadas (pares reales entregados).";
            this.radLabel5.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.radLabel5.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // optCumplimientoMayorista
            // 
            this.optCumplimientoMayorista.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.optCumplimientoMayorista.Location = new System.Drawing.Point(15, 441);
            this.optCumplimientoMayorista.Name = "optCumplimientoMayorista";
            this.optCumplimientoMayorista.Size = new System.Drawing.Size(257, 22);
            this.optCumplimientoMayorista.TabIndex = 20;
            this.optCumplimientoMayorista.Text = " Cumplimiento de Tareas Mayoristas";
            this.optCumplimientoMayorista.ThemeName = "Material";
            // 
            // optTopClientes
            // 
            this.optTopClientes.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.optTopClientes.Location = new System.Drawing.Point(15, 413);
            this.optTopClientes.Name = "optTopClientes";
            this.optTopClientes.Size = new System.Drawing.Size(235, 22);
            this.optTopClientes.TabIndex = 21;
            this.optTopClientes.Text = " Top clientes por total comprado";
            this.optTopClientes.ThemeName = "Material";
            // 
            // optTiposOperacion
            // 
            this.optTiposOperacion.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.optTiposOperacion.Location = new System.Drawing.Point(15, 385);
            this.optTiposOperacion.Name = "optTiposOperacion";
            this.optTiposOperacion.Size = new System.Drawing.Size(222, 22);
            this.optTiposOperacion.TabIndex = 20;
            this.optTiposOperacion.Text = " Operaciones de stock por tipo";
            this.optTiposOperacion.ThemeName = "Material";
            // 
            // optEntradasSalidasPorMes
            // 
            this.optEntradasSalidasPorMes.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.optEntradasSalidasPorMes.Location = new System.Drawing.Point(15, 357);
            this.optEntradasSalidasPorMes.Name = "optEntradasSalidasPorMes";
            this.optEntradasSalidasPorMes.Size = new System.Drawing.Size(210, 22);
            this.optEntradasSalidasPorMes.TabIndex = 20;
            this.optEntradasSalidasPorMes.Text = " Ingresos vs egresos por mes";
            this.optEntradasSalidasPorMes.ThemeName = "Material";
            // 
            // optRotacionPorUbicacion
            // 
            this.optRotacionPorUbicacion.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.optRotacionPorUbicacion.Location = new System.Drawing.Point(15, 329);
            this.optRotacionPorUbicacion.Name = "optRotacionPorUbicacion";
            this.optRotacionPorUbicacion.Size = new System.Drawing.Size(177, 22);
            this.optRotacionPorUbicacion.TabIndex = 20;
            this.optRotacionPorUbicacion.Text = " Rotación por ubicación";
            this.optRotacionPorUbicacion.ThemeName = "Material";
            // 
            // optTopProductosStock
            // 
            this.optTopProductosStock.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.optTopProductosStock.Location = new System.Drawing.Point(15, 301);
            this.optTopProductosStock.Name = "optTopProductosStock";
            this.optTopProductosStock.Size = new System.Drawing.Size(219, 22);
            this.optTopProductosStock.TabIndex = 19;
            this.optTopProductosStock.Text = " Top productos por stock total";
            this.optTopProductosStock.ThemeName = "Material";
            // 
            // radLabel4
            // 
            this.radLabel4.BackColor = System.Drawing.Color.Transparent;
            this.radLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.radLabel4.Location = new System.Drawing.Point(15, 265);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(119, 20);
            this.radLabel4.TabIndex = 18;
            this.radLabel4.Text = "Tipo Estadistica";
            // 
            // btnProcesar
            // 
            this.btnProcesar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(207)))));
            this.btnProcesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnProcesar.ForeColor = System.Drawing.Color.White;
            this.btnProcesar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProcesar.Location = new System.Drawing.Point(15, 515);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(263, 42);
            this.btnProcesar.TabIndex = 16;
            this.btnProcesar.Text = "Procesar";
            this.btnProcesar.ThemeName = "Material";
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.BackColor = System.Drawing.Color.Transparent;
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.radLabel1.Location = new System.Drawing.Point(15, 168);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(48, 20);
            this.radLabel1.TabIndex = 3;
            this.radLabel1.Text = "Hasta";
            // 
            // radLabel3
            // 
            this.radLabel3.BackColor = System.Drawing.Color.Transparent;
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.radLabel3.Location = new System.Drawing.Point(15, 86);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(53, 20);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Desde";
            // 
            // dtpHasta
            // 
            this.dtpHasta.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dtpHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHasta.Location = new System.Drawing.Point(15, 194);
            this.dtpHasta.Name = "dtpHasta";
            this.dtpHasta.Size = new System.Drawing.Size(153, 38);
            this.dtpHasta.TabIndex = 1;
            this.dtpHasta.TabStop = false;
            this.dtpHasta.Text = "22/02/2025";
            this.dtpHasta.ThemeName = "Material";
            this.dtpHasta.Value = new System.DateTime(2025, 2, 22, 11, 36, 5, 873);
            // 
            // dtpDesde
            // 
            this.dtpDesde.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dtpDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDesde.Location = new System.Drawing.Point(15, 112);
            this.dtpDesde.Name = "dtpDesde";
            this.dtpDesde.Size = new System.Drawing.Size(153, 38);
            this.dtpDesde.TabIndex = 0;
            this.dtpDesde.TabStop = false;
            this.dtpDesde.Text = "22/02/2025";
            this.dtpDesde.ThemeName = "Material";
            this.dtpDesde.Value = new System.DateTime(2025, 2, 22, 11, 36, 5, 873);
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = false;
            this.radLabel2.BackColor = System.Drawing.Color.Transparent;
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(207)))));
            this.radLabel2.Location = new System.Drawing.Point(15, 10);
            this.radLabel2.Margin = new System.Windows.Forms.Padding(5);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(282, 91);
            this.radLabel2.TabIndex = 17;
            this.radLabel2.Text = "Seleccione rango de fechas y tipo de estadistica";
            this.radLabel2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportarExcel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(158, 26);
            // 
            // mnuExportarExcel
            // 
            this.mnuExportarExcel.Name = "mnuExportarExcel";
            this.mnuExportarExcel.Size = new System.Drawing.Size(157, 22);
            this.mnuExportarExcel.Text = "Exportar a Excel";
            this.mnuExportarExcel.Click += new System.EventHandler(this.mnuExportarExcel_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.radPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.radGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(1019, 762);
            this.splitContainer1.SplitterDistance = 302;
            this.splitContainer1.TabIndex = 3;
            // 
            // radPanel1
            // 
            this.radPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radPanel1.Controls.Add(this.radChartView1);
            this.radPanel1.Location = new System.Drawing.Point(20, 10);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(668, 378);
            this.radPanel1.TabIndex = 3;
            // 
            // radChartView1
            // 
            this.radChartView1.AreaDesign = cartesianArea1;
            this.radChartView1.ContextMenuStrip = this.contextMenuStrip2;
            this.radChartView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radChartView1.Location = new System.Drawing.Point(0, 0);
            this.radChartView1.Name = "radChartView1";
            this.radChartView1.ShowGrid = false;
            this.radChartView1.Size = new System.Drawing.Size(668, 378);
            this.radChartView1.TabIndex = 1;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportarGrafico});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(172, 26);
            // 
            // mnuExportarGrafico
            // 
            this.mnuExportarGrafico.Name = "mnuExportarGrafico";
            this.mnuExportarGrafico.Size = new System.Drawing.Size(171, 22);
            this.mnuExportarGrafico.Text = "Exportar a Gráfico ";
            this.mnuExportarGrafico.Click += new System.EventHandler(this.mnuExportarGrafico_Click);
            // 
            // radGridView1
            // 
            this.radGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.radGridView1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.radGridView1.Location = new System.Drawing.Point(20, 400);
            // 
            // radGridView1
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowCellContextMenu = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowDragToGroup = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            this.radGridView1.MasterTemplate.EnableFiltering = true;
            this.radGridView1.MasterTemplate.EnableGrouping = false;
            this.radGridView1.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Size = new System.Drawing.Size(668, 347);
            this.radGridView1.TabIndex = 2;
            this.radGridView1.ThemeName = "Crystal";
            // 
            // optAlertasReposicion
            // 
            this.optAlertasReposicion.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.optAlertasReposicion.Location = new System.Drawing.Point(15, 469);
            this.optAlertasReposicion.Name = "optAlertasReposicion";
            this.optAlertasReposicion.Size = new System.Drawing.Size(262, 22);
            this.optAlertasReposicion.TabIndex = 23;
            this.optAlertasReposicion.Text = " Alertas de reposición según rotación";
            this.optAlertasReposicion.ThemeName = "Material";
            // 
            // usrEstadisticas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "usrEstadisticas";
            this.Size = new System.Drawing.Size(1019, 762);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCumplimientoMayorista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTopClientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTiposOperacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optEntradasSalidasPorMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optRotacionPorUbicacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTopProductosStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcesar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radChartView1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optAlertasReposicion)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadRadioButton optCumplimientoMayorista;
        private Telerik.WinControls.UI.RadRadioButton optTopClientes;
        private Telerik.WinControls.UI.RadRadioButton optTiposOperacion;
        private Telerik.WinControls.UI.RadRadioButton optEntradasSalidasPorMes;
        private Telerik.WinControls.UI.RadRadioButton optRotacionPorUbicacion;
        private Telerik.WinControls.UI.RadRadioButton optTopProductosStock;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadButton btnProcesar;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadDateTimePicker dtpHasta;
        private Telerik.WinControls.UI.RadDateTimePicker dtpDesde;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuExportarExcel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.Themes.CrystalTheme crystalTheme1;
        private Telerik.WinControls.UI.RadChartView radChartView1;
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem mnuExportarGrafico;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadRadioButton optAlertasReposicion;
    }
}
