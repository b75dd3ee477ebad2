namespace Zaltelin.Pages
{
    partial class usrInventario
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExportarExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optTodos = new Telerik.WinControls.UI.RadRadioButton();
            this.optDeposito = new Telerik.WinControls.UI.RadRadioButton();
            this.optPuntoVenta = new Telerik.WinControls.UI.RadRadioButton();
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            this.crystalTheme1 = new Telerik.WinControls.Themes.CrystalTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optTodos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDeposito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optPuntoVenta)).BeginInit();
            this.SuspendLayout();
            // 
            // radGridView1
            // 
            this.radGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.radGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGridView1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.radGridView1.Location = new System.Drawing.Point(0, 0);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowCellContextMenu = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            this.radGridView1.MasterTemplate.EnableFiltering = true;
            this.radGridView1.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Size = new System.Drawing.Size(690, 630);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.ThemeName = "Crystal";
            this.radGridView1.GroupByChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radGridView1_GroupByChanged);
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
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.radGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(879, 630);
            this.splitContainer1.SplitterDistance = 185;
            this.splitContainer1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Controls.Add(this.optTodos);
            this.panel1.Controls.Add(this.optDeposito);
            this.panel1.Controls.Add(this.optPuntoVenta);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(185, 630);
            this.panel1.TabIndex = 0;
            // 
            // optTodos
            // 
            this.optTodos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optTodos.Location = new System.Drawing.Point(19, 104);
            this.optTodos.Name = "optTodos";
            this.optTodos.Size = new System.Drawing.Size(67, 22);
            this.optTodos.TabIndex = 11;
            this.optTodos.Text = "Todos";
            this.optTodos.ThemeName = "Material";
            // 
            // optDeposito
            // 
            this.optDeposito.Location = new System.Drawing.Point(19, 28);
            this.optDeposito.Name = "optDeposito";
            this.optDeposito.Size = new System.Drawing.Size(95, 22);
            this.optDeposito.TabIndex = 9;
            this.optDeposito.TabStop = false;
            this.optDeposito.Text = " Depositos";
            this.optDeposito.ThemeName = "Material";
            this.optDeposito.CheckStateChanged += new System.EventHandler(this.optDeposito_CheckStateChanged);
            // 
            // optPuntoVenta
            // 
            this.optPuntoVenta.Location = new System.Drawing.Point(19, 66);
            this.optPuntoVenta.Name = "optPuntoVenta";
            this.optPuntoVenta.Size = new System.Drawing.Size(134, 22);
            this.optPuntoVenta.TabIndex = 10;
            this.optPuntoVenta.TabStop = false;
            this.optPuntoVenta.Text = " Puntos de venta";
            this.optPuntoVenta.ThemeName = "Material";
            this.optPuntoVenta.CheckStateChanged += new System.EventHandler(this.optPuntoVenta_CheckStateChanged);
            // 
            // usrInventario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "usrInventario";
            this.Size = new System.Drawing.Size(879, 630);
            this.VisibleChanged += new System.EventHandler(this.usrInventario_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optTodos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDeposito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optPuntoVenta)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGridView radGridView1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadRadioButton optDeposito;
        private Telerik.WinControls.UI.RadRadioButton optPuntoVenta;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.UI.RadRadioButton optTodos;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuExportarExcel;
        private Telerik.WinControls.Themes.CrystalTheme crystalTheme1;
    }
}
