namespace Zaltelin.Formularios
{
    partial class frmConfirmarTarea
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.lblProducto = new Telerik.WinControls.UI.RadLabel();
            this.lblTarea = new Telerik.WinControls.UI.RadLabel();
            this.gridTalles = new Telerik.WinControls.UI.RadGridView();
            this.btnConfirmar = new Telerik.WinControls.UI.RadButton();
            this.btnCancelar = new Telerik.WinControls.UI.RadButton();
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            ((System.ComponentModel.ISupportInitialize)(this.lblProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTarea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTalles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTalles.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConfirmar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProducto
            // 
            this.lblProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblProducto.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.lblProducto.Location = new System.Drawing.Point(12, 12);
            this.lblProducto.Name = "lblProducto";
            this.lblProducto.Size = new System.Drawing.Size(80, 22);
            this.lblProducto.TabIndex = 0;
            // 
            // lblTarea
            // 
            this.lblTarea.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblTarea.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblTarea.Location = new System.Drawing.Point(12, 42);
            this.lblTarea.Name = "lblTarea";
            this.lblTarea.Size = new System.Drawing.Size(80, 20);
            this.lblTarea.TabIndex = 1;
            // 
            // gridTalles
            // 
            this.gridTalles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridTalles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.gridTalles.Location = new System.Drawing.Point(12, 72);
            this.gridTalles.MasterTemplate.AllowAddNewRow = false;
            this.gridTalles.MasterTemplate.AllowDeleteRow = false;
            this.gridTalles.MasterTemplate.AllowEditRow = false;
            this.gridTalles.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.gridTalles.MasterTemplate.EnableGrouping = false;
            this.gridTalles.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridTalles.Name = "gridTalles";
            this.gridTalles.Size = new System.Drawing.Size(600, 300);
            this.gridTalles.TabIndex = 2;
            this.gridTalles.ThemeName = "Material";
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfirmar.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            this.btnConfirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.btnConfirmar.ForeColor = System.Drawing.Color.White;
            this.btnConfirmar.Location = new System.Drawing.Point(308, 384);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(180, 40);
            this.btnConfirmar.TabIndex = 3;
            this.btnConfirmar.Text = "Confirmar entrega";
            this.btnConfirmar.ThemeName = "Material";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancelar.BackColor = System.Drawing.Color.FromArgb(190, 68, 110);
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.ForeColor = System.Drawing.Color.White;
            this.btnCancelar.Location = new System.Drawing.Point(496, 384);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(116, 40);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.ThemeName = "Material";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmConfirmarTarea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(624, 436);
            this.Controls.Add(this.lblProducto);
            this.Controls.Add(this.lblTarea);
            this.Controls.Add(this.gridTalles);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.btnCancelar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfirmarTarea";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Confirmar tarea";
            this.ThemeName = "Material";
            this.Load += new System.EventHandler(this.frmConfirmarTarea_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTarea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTalles.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTalles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConfirmar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadLabel lblProducto;
        private Telerik.WinControls.UI.RadLabel lblTarea;
        private Telerik.WinControls.UI.RadGridView gridTalles;
        private Telerik.WinControls.UI.RadButton btnConfirmar;
        private Telerik.WinControls.UI.RadButton btnCancelar;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
    }
}
