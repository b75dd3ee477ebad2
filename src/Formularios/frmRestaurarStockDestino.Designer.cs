namespace Zaltelin.Formularios
{
    partial class frmRestaurarStockDestino
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lblTipoOperacion = new Telerik.WinControls.UI.RadLabel();
            btnConfirmar = new Telerik.WinControls.UI.RadButton();
            panel1 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            optResturarOrigen = new Telerik.WinControls.UI.RadRadioButton();
            optResturarPuntoEntrega = new Telerik.WinControls.UI.RadRadioButton();
            materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            ((System.ComponentModel.ISupportInitialize)lblTipoOperacion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnConfirmar).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)optResturarOrigen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)optResturarPuntoEntrega).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // lblTipoOperacion
            // 
            lblTipoOperacion.BackColor = System.Drawing.Color.Transparent;
            lblTipoOperacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            lblTipoOperacion.ForeColor = System.Drawing.Color.IndianRed;
            lblTipoOperacion.Location = new System.Drawing.Point(27, 24);
            lblTipoOperacion.Name = "lblTipoOperacion";
            lblTipoOperacion.Size = new System.Drawing.Size(287, 22);
            lblTipoOperacion.TabIndex = 2;
            lblTipoOperacion.Text = "¿Donde debemos restaurar el stock?";
            // 
            // btnConfirmar
            // 
            btnConfirmar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnConfirmar.ThemeName = "Material";
            btnConfirmar.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            btnConfirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            btnConfirmar.ForeColor = System.Drawing.Color.White;
            btnConfirmar.Location = new System.Drawing.Point(20, 279);
            btnConfirmar.Name = "btnConfirmar";
            btnConfirmar.Size = new System.Drawing.Size(316, 38);
            btnConfirmar.TabIndex = 16;
            btnConfirmar.Text = "Confirmar destino del stock";
            btnConfirmar.Click += btnConfirmar_Click;
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(btnConfirmar);
            panel1.Controls.Add(optResturarPuntoEntrega);
            panel1.Controls.Add(optResturarOrigen);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Location = new System.Drawing.Point(6, 6);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(362, 331);
            panel1.TabIndex = 17;
            // 
            // label1
            // 
            label1.ForeColor = System.Drawing.Color.DimGray;
            label1.Location = new System.Drawing.Point(38, 91);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(282, 64);
            label1.TabIndex = 0;
            label1.Text = "El stock regresa a su lugar de origen desde donde se tomaron los datos de la reserva. (Depositos o Punto de Venta)";
            // 
            // label2
            // 
            label2.ForeColor = System.Drawing.Color.DimGray;
            label2.Location = new System.Drawing.Point(38, 192);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(282, 64);
            label2.TabIndex = 2;
            label2.Text = "El stock permanece en el punto de acopio donde se reunieron los productos para su entrega.";
            // 
            // optResturarOrigen
            // 
            optResturarOrigen.CheckState = System.Windows.Forms.CheckState.Checked;
            optResturarOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            optResturarOrigen.Location = new System.Drawing.Point(20, 62);
            optResturarOrigen.Name = "optResturarOrigen";
            optResturarOrigen.Size = new System.Drawing.Size(160, 22);
            optResturarOrigen.TabIndex = 3;
            optResturarOrigen.Text = " Resturar en origen";
            optResturarOrigen.ThemeName = "Material";
            // 
            // optResturarPuntoEntrega
            // 
            optResturarPuntoEntrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            optResturarPuntoEntrega.Location = new System.Drawing.Point(20, 167);
            optResturarPuntoEntrega.Name = "optResturarPuntoEntrega";
            optResturarPuntoEntrega.Size = new System.Drawing.Size(236, 22);
            optResturarPuntoEntrega.TabIndex = 4;
            optResturarPuntoEntrega.TabStop = false;
            optResturarPuntoEntrega.Text = " Restaurar en punto de acopio";
            optResturarPuntoEntrega.ThemeName = "Material";
            // 
            // frmRestaurarStockDestino
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 344);
            Controls.Add(lblTipoOperacion);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Segoe UI", 10F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRestaurarStockDestino";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Restaurar Stock Destino";
            Load += frmRestaurarStockDestino_Load;
            ((System.ComponentModel.ISupportInitialize)lblTipoOperacion).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnConfirmar).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)optResturarOrigen).EndInit();
            ((System.ComponentModel.ISupportInitialize)optResturarPuntoEntrega).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadLabel lblTipoOperacion;
        private Telerik.WinControls.UI.RadButton btnConfirmar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.RadRadioButton optResturarPuntoEntrega;
        private Telerik.WinControls.UI.RadRadioButton optResturarOrigen;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
    }
}
