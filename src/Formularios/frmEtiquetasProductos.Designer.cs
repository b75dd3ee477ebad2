namespace Zaltelin.Formularios
{
    partial class frmEtiquetasProductos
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
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem9 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem10 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEtiquetasProductos));
            this.chkColores = new Telerik.WinControls.UI.RadCheckedListBox();
            this.chkTalles = new Telerik.WinControls.UI.RadCheckedListBox();
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cboCantidadEtiquetas = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.bntCancelar = new Telerik.WinControls.UI.RadButton();
            this.bntAceptar = new Telerik.WinControls.UI.RadButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.lblProducto = new Telerik.WinControls.UI.RadLabel();
            this.lnkTodosColores = new System.Windows.Forms.LinkLabel();
            this.lnkTodosTalles = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.chkColores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTalles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCantidadEtiquetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // chkColores
            // 
            this.chkColores.GroupItemSize = new System.Drawing.Size(200, 28);
            this.chkColores.ItemSize = new System.Drawing.Size(200, 28);
            this.chkColores.Location = new System.Drawing.Point(12, 137);
            this.chkColores.Name = "chkColores";
            this.chkColores.Size = new System.Drawing.Size(266, 380);
            this.chkColores.TabIndex = 145;
            this.chkColores.ThemeName = "Material";
            // 
            // chkTalles
            // 
            this.chkTalles.GroupItemSize = new System.Drawing.Size(200, 28);
            this.chkTalles.ItemSize = new System.Drawing.Size(200, 28);
            this.chkTalles.Location = new System.Drawing.Point(293, 137);
            this.chkTalles.Name = "chkTalles";
            this.chkTalles.Size = new System.Drawing.Size(266, 380);
            this.chkTalles.TabIndex = 146;
            this.chkTalles.ThemeName = "Material";
            // 
            // radLabel3
            // 
            this.radLabel3.BackColor = System.Drawing.Color.Transparent;
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel3.Location = new System.Drawing.Point(12, 108);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(62, 20);
            this.radLabel3.TabIndex = 147;
            this.radLabel3.Text = "Colores";
            // 
            // radLabel1
            // 
            this.radLabel1.BackColor = System.Drawing.Color.Transparent;
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel1.Location = new System.Drawing.Point(293, 108);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(50, 20);
            this.radLabel1.TabIndex = 148;
            this.radLabel1.Text = "Talles";
            // 
            // cboCantidadEtiquetas
            // 
            this.cboCantidadEtiquetas.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboCantidadEtiquetas.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.cboCantidadEtiquetas.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            radListDataItem1.Selected = true;
            radListDataItem1.Tag = "1";
            radListDataItem1.Text = "1 etiqueta";
            radListDataItem2.Tag = "2";
            radListDataItem2.Text = "2 etiquetas";
            radListDataItem3.Tag = "3";
            radListDataItem3.Text = "3 etiquetas";
            radListDataItem4.Tag = "4";
            radListDataItem4.Text = "4  etiquetas";
            radListDataItem5.Tag = "5";
            radListDataItem5.Text = "5  etiquetas";
            radListDataItem6.Tag = "6";
            radListDataItem6.Text = "6  etiquetas";
            radListDataItem7.Tag = "7";
            radListDataItem7.Text = "7 etiquetas";
            radListDataItem8.Tag = "8";
            radListDataItem8.Text = "8 etiquetas";
            radListDataItem9.Tag = "9";
            radListDataItem9.Text = "9 etiquetas";
            radListDataItem10.Tag = "10";
            radListDataItem10.Text = "10 etiquetas";
            this.cboCantidadEtiquetas.Items.Add(radListDataItem1);
            this.cboCantidadEtiquetas.Items.Add(radListDataItem2);
            this.cboCantidadEtiquetas.Items.Add(radListDataItem3);
            this.cboCantidadEtiquetas.Items.Add(radListDataItem4);
            this.cboCantidadEtiquetas.Items.Add(radListDataItem5);
            this.cboCantidadEtiquetas.Items.Add(radListDataItem6);
            this.cboCantidadEtiquetas.Items.Add(radListDataItem7);
            this.cboCantidadEtiquetas.Items.Add(radListDataItem8);
            this.cboCantidadEtiquetas.Items.Add(radListDataItem9);
            this.cboCantidadEtiquetas.Items.Add(radListDataItem10);
            this.cboCantidadEtiquetas.Location = new System.Drawing.Point(12, 573);
            this.cboCantidadEtiquetas.Name = "cboCantidadEtiquetas";
            this.cboCantidadEtiquetas.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cboCantidadEtiquetas.Size = new System.Drawing.Size(266, 36);
            this.cboCantidadEtiquetas.TabIndex = 150;
            this.cboCantidadEtiquetas.Text = "1 etiqueta";
            this.cboCantidadEtiquetas.ThemeName = "Material";
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel8.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel8.Location = new System.Drawing.Point(12, 547);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(115, 20);
            this.radLabel8.TabIndex = 149;
            this.radLabel8.Text = "Cant. Etiquetas";
            // 
            // bntCancelar
            // 
            this.bntCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntCancelar.BackColor = System.Drawing.Color.FromArgb(190, 68, 110);
            this.bntCancelar.Image = ((System.Drawing.Image)(resources.GetObject("bntCancelar.Image")));
            this.bntCancelar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntCancelar.Location = new System.Drawing.Point(505, 561);
            this.bntCancelar.Name = "bntCancelar";
            this.bntCancelar.Size = new System.Drawing.Size(48, 48);
            this.bntCancelar.TabIndex = 152;
            this.bntCancelar.ThemeName = "Material";
            this.bntCancelar.Click += new System.EventHandler(this.bntCancelar_Click);
            // 
            // bntAceptar
            // 
            this.bntAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntAceptar.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            this.bntAceptar.Image = ((System.Drawing.Image)(resources.GetObject("bntAceptar.Image")));
            this.bntAceptar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntAceptar.Location = new System.Drawing.Point(451, 561);
            this.bntAceptar.Name = "bntAceptar";
            this.bntAceptar.Size = new System.Drawing.Size(48, 48);
            this.bntAceptar.TabIndex = 151;
            this.bntAceptar.ThemeName = "Material";
            this.bntAceptar.Click += new System.EventHandler(this.bntAceptar_Click);
            // 
            // radLabel2
            // 
            this.radLabel2.BackColor = System.Drawing.Color.Transparent;
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel2.Location = new System.Drawing.Point(12, 22);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(70, 20);
            this.radLabel2.TabIndex = 153;
            this.radLabel2.Text = "Producto";
            // 
            // lblProducto
            // 
            this.lblProducto.AutoSize = false;
            this.lblProducto.BackColor = System.Drawing.Color.Transparent;
            this.lblProducto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblProducto.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.lblProducto.Location = new System.Drawing.Point(12, 46);
            this.lblProducto.Name = "lblProducto";
            this.lblProducto.Size = new System.Drawing.Size(547, 28);
            this.lblProducto.TabIndex = 154;
            this.lblProducto.Text = "-";
            // 
            // lnkTodosColores
            // 
            this.lnkTodosColores.AutoSize = true;
            this.lnkTodosColores.Location = new System.Drawing.Point(81, 111);
            this.lnkTodosColores.Name = "lnkTodosColores";
            this.lnkTodosColores.Size = new System.Drawing.Size(102, 17);
            this.lnkTodosColores.TabIndex = 155;
            this.lnkTodosColores.TabStop = true;
            this.lnkTodosColores.Text = "(marcar todos)";
            this.lnkTodosColores.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTodosColores_LinkClicked);
            // 
            // lnkTodosTalles
            // 
            this.lnkTodosTalles.AutoSize = true;
            this.lnkTodosTalles.Location = new System.Drawing.Point(349, 111);
            this.lnkTodosTalles.Name = "lnkTodosTalles";
            this.lnkTodosTalles.Size = new System.Drawing.Size(102, 17);
            this.lnkTodosTalles.TabIndex = 156;
            this.lnkTodosTalles.TabStop = true;
            this.lnkTodosTalles.Text = "(marcar todos)";
            this.lnkTodosTalles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTodosTalles_LinkClicked);
            // 
            // frmEtiquetasProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 630);
            this.Controls.Add(this.lnkTodosTalles);
            this.Controls.Add(this.lnkTodosColores);
            this.Controls.Add(this.lblProducto);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.bntCancelar);
            this.Controls.Add(this.bntAceptar);
            this.Controls.Add(this.cboCantidadEtiquetas);
            this.Controls.Add(this.radLabel8);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.chkTalles);
            this.Controls.Add(this.chkColores);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEtiquetasProductos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Etiquetas Productos";
            this.ThemeName = "Material";
            this.Load += new System.EventHandler(this.frmEtiquetasProductos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkColores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTalles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCantidadEtiquetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadCheckedListBox chkColores;
        private Telerik.WinControls.UI.RadCheckedListBox chkTalles;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList cboCantidadEtiquetas;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadButton bntCancelar;
        private Telerik.WinControls.UI.RadButton bntAceptar;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel lblProducto;
        private System.Windows.Forms.LinkLabel lnkTodosColores;
        private System.Windows.Forms.LinkLabel lnkTodosTalles;
    }
}
