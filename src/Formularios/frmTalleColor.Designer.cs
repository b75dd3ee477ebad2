using System;
using Zaltelin.Models;
using System.Windows.Forms;
using Reglas;

namespace Zaltelin.Formularios
{
    partial class frmTalleColor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTalleColor));
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            this.lblCrear = new Telerik.WinControls.UI.RadLabel();
            this.txtNuevoTalleColor = new Telerik.WinControls.UI.RadTextBox();
            this.bntCancelar = new Telerik.WinControls.UI.RadButton();
            this.bntAceptar = new Telerik.WinControls.UI.RadButton();
            this.cboDisponibles = new Telerik.WinControls.UI.RadDropDownList();
            this.lblDisponibles = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblCrear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNuevoTalleColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDisponibles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisponibles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.lblCrear.BackColor = System.Drawing.Color.Transparent;
            this.lblCrear.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblCrear.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCrear.Location = new System.Drawing.Point(12, 102);
            this.lblCrear.Name = "lblCrear";
            this.lblCrear.Size = new System.Drawing.Size(166, 20);
            this.lblCrear.TabIndex = 4;
            this.lblCrear.Text = "Crear nuevo talle/color";
            this.txtNuevoTalleColor.AutoSize = false;
            this.txtNuevoTalleColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtNuevoTalleColor.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.txtNuevoTalleColor.Location = new System.Drawing.Point(12, 128);
            this.txtNuevoTalleColor.Name = "txtNuevoTalleColor";
            this.txtNuevoTalleColor.RootElement.StretchVertically = false;
            this.txtNuevoTalleColor.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNuevoTalleColor.Size = new System.Drawing.Size(268, 36);
            this.txtNuevoTalleColor.TabIndex = 5;
            this.txtNuevoTalleColor.ThemeName = "Material";
            this.bntCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntCancelar.BackColor = System.Drawing.Color.FromArgb(190, 68, 110);
            this.bntCancelar.Image = ((System.Drawing.Image)(resources.GetObject("bntCancelar.Image")));
            this.bntCancelar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntCancelar.Location = new System.Drawing.Point(230, 181);
            this.bntCancelar.Name = "bntCancelar";
            this.bntCancelar.Size = new System.Drawing.Size(48, 48);
            this.bntCancelar.TabIndex = 7;
            this.bntCancelar.ThemeName = "Material";
            this.bntCancelar.Click += new System.EventHandler(this.bntCancelar_Click);
            this.bntAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bntAceptar.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            this.bntAceptar.Image = ((System.Drawing.Image)(resources.GetObject("bntAceptar.Image")));
            this.bntAceptar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntAceptar.Location = new System.Drawing.Point(176, 181);
            this.bntAceptar.Name = "bntAceptar";
            this.bntAceptar.Size = new System.Drawing.Size(48, 48);
            this.bntAceptar.TabIndex = 6;
            this.bntAceptar.ThemeName = "Material";
            this.bntAceptar.Click += new System.EventHandler(this.bntAceptar_Click);
            this.cboDisponibles.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboDisponibles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.cboDisponibles.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.cboDisponibles.Location = new System.Drawing.Point(12, 49);
            this.cboDisponibles.Name = "cboDisponibles";
            this.cboDisponibles.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cboDisponibles.Size = new System.Drawing.Size(268, 36);
            this.cboDisponibles.TabIndex = 9;
            this.cboDisponibles.ThemeName = "Material";
            this.cboDisponibles.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboDisponibles_SelectedIndexChanged);
            this.lblDisponibles.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.lblDisponibles.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDisponibles.Location = new System.Drawing.Point(12, 23);
            this.lblDisponibles.Name = "lblDisponibles";
            this.lblDisponibles.Size = new System.Drawing.Size(172, 20);
            this.lblDisponibles.TabIndex = 8;
            this.lblDisponibles.Text = "Talles/color disponibles";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(292, 243);
            this.Controls.Add(this.cboDisponibles);
            this.Controls.Add(this.lblDisponibles);
            this.Controls.Add(this.bntCancelar);
            this.Controls.Add(this.bntAceptar);
            this.Controls.Add(this.lblCrear);
            this.Controls.Add(this.txtNuevoTalleColor);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTalleColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Agregar Talle/Color";
            this.ThemeName = "Material";
            this.Load += new System.EventHandler(this.frmTalleColor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lblCrear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNuevoTalleColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDisponibles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisponibles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.UI.RadLabel lblCrear;
        private Telerik.WinControls.UI.RadTextBox txtNuevoTalleColor;
        private Telerik.WinControls.UI.RadButton bntCancelar;
        private Telerik.WinControls.UI.RadButton bntAceptar;
        private Telerik.WinControls.UI.RadDropDownList cboDisponibles;
        private Telerik.WinControls.UI.RadLabel lblDisponibles;
    }
}
