namespace Zaltelin.Pages
{
    partial class usrOperacionesTareas
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            panel1 = new System.Windows.Forms.Panel();
            optCancelada = new Telerik.WinControls.UI.RadRadioButton();
            optCompletada = new Telerik.WinControls.UI.RadRadioButton();
            optEnProceso = new Telerik.WinControls.UI.RadRadioButton();
            radLabel2 = new Telerik.WinControls.UI.RadLabel();
            btnProcesar = new Telerik.WinControls.UI.RadButton();
            radGridView1 = new Telerik.WinControls.UI.RadGridView();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            mnuExportarExcel = new System.Windows.Forms.ToolStripMenuItem();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            crystalTheme1 = new Telerik.WinControls.Themes.CrystalTheme();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)optCancelada).BeginInit();
            ((System.ComponentModel.ISupportInitialize)optCompletada).BeginInit();
            ((System.ComponentModel.ISupportInitialize)optEnProceso).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radLabel2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnProcesar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radGridView1.MasterTemplate).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(219, 222, 242);
            panel1.Controls.Add(optCancelada);
            panel1.Controls.Add(optCompletada);
            panel1.Controls.Add(optEnProceso);
            panel1.Controls.Add(radLabel2);
            panel1.Controls.Add(btnProcesar);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(185, 657);
            panel1.TabIndex = 0;
            // 
            // optCancelada
            // 
            optCancelada.Location = new System.Drawing.Point(15, 141);
            optCancelada.Name = "optCancelada";
            optCancelada.Size = new System.Drawing.Size(98, 22);
            optCancelada.TabIndex = 20;
            optCancelada.TabStop = false;
            optCancelada.Text = " Cancelada";
            optCancelada.ThemeName = "Material";
            // 
            // optCompletada
            // 
            optCompletada.CheckState = System.Windows.Forms.CheckState.Checked;
            optCompletada.Location = new System.Drawing.Point(15, 109);
            optCompletada.Name = "optCompletada";
            optCompletada.Size = new System.Drawing.Size(108, 22);
            optCompletada.TabIndex = 19;
            optCompletada.Text = " Completada";
            optCompletada.ThemeName = "Material";
            // 
            // optEnProceso
            // 
            optEnProceso.Location = new System.Drawing.Point(15, 77);
            optEnProceso.Name = "optEnProceso";
            optEnProceso.Size = new System.Drawing.Size(102, 22);
            optEnProceso.TabIndex = 18;
            optEnProceso.TabStop = false;
            optEnProceso.Text = " En proceso";
            optEnProceso.ThemeName = "Material";
            // 
            // radLabel2
            // 
            radLabel2.AutoSize = false;
            radLabel2.BackColor = System.Drawing.Color.Transparent;
            radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            radLabel2.ForeColor = System.Drawing.Color.FromArgb(0, 96, 207);
            radLabel2.Location = new System.Drawing.Point(15, 17);
            radLabel2.Margin = new System.Windows.Forms.Padding(5);
            radLabel2.Name = "radLabel2";
            radLabel2.Size = new System.Drawing.Size(165, 52);
            radLabel2.TabIndex = 17;
            radLabel2.Text = "Reporte de tareas por status";
            radLabel2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // btnProcesar
            // 
            btnProcesar.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            btnProcesar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            btnProcesar.ForeColor = System.Drawing.Color.White;
            btnProcesar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnProcesar.Location = new System.Drawing.Point(15, 186);
            btnProcesar.Name = "btnProcesar";
            btnProcesar.Size = new System.Drawing.Size(153, 42);
            btnProcesar.TabIndex = 16;
            btnProcesar.Text = "Procesar";
            btnProcesar.ThemeName = "Material";
            btnProcesar.Click += btnProcesar_Click;
            // 
            // radGridView1
            // 
            radGridView1.ContextMenuStrip = contextMenuStrip1;
            radGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            radGridView1.Font = new System.Drawing.Font("Segoe UI", 10F);
            radGridView1.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            radGridView1.MasterTemplate.AllowAddNewRow = false;
            radGridView1.MasterTemplate.AllowCellContextMenu = false;
            radGridView1.MasterTemplate.AllowDeleteRow = false;
            radGridView1.MasterTemplate.AllowEditRow = false;
            radGridView1.MasterTemplate.EnableFiltering = true;
            radGridView1.MasterTemplate.ViewDefinition = tableViewDefinition1;
            radGridView1.Name = "radGridView1";
            radGridView1.Size = new System.Drawing.Size(758, 657);
            radGridView1.TabIndex = 0;
            radGridView1.ThemeName = "Crystal";
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuExportarExcel });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(158, 26);
            // 
            // mnuExportarExcel
            // 
            mnuExportarExcel.Name = "mnuExportarExcel";
            mnuExportarExcel.Size = new System.Drawing.Size(157, 22);
            mnuExportarExcel.Text = "Exportar a Excel";
            mnuExportarExcel.Click += mnuExportarExcel_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(panel1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(radGridView1);
            splitContainer1.Size = new System.Drawing.Size(947, 657);
            splitContainer1.SplitterDistance = 185;
            splitContainer1.TabIndex = 3;
            // 
            // usrOperacionesTareas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainer1);
            Name = "usrOperacionesTareas";
            Size = new System.Drawing.Size(947, 657);
            VisibleChanged += usrOperacionesTareas_VisibleChanged;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)optCancelada).EndInit();
            ((System.ComponentModel.ISupportInitialize)optCompletada).EndInit();
            ((System.ComponentModel.ISupportInitialize)optEnProceso).EndInit();
            ((System.ComponentModel.ISupportInitialize)radLabel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnProcesar).EndInit();
            ((System.ComponentModel.ISupportInitialize)radGridView1.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)radGridView1).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadButton btnProcesar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuExportarExcel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.Themes.CrystalTheme crystalTheme1;
        private Telerik.WinControls.UI.RadRadioButton optEnProceso;
        private Telerik.WinControls.UI.RadRadioButton optCancelada;
        private Telerik.WinControls.UI.RadRadioButton optCompletada;
    }
}
