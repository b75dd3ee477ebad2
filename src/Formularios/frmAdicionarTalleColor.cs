/*
 * Dialog that adds one size or one color through a stored procedure and hands the outcome back to
 * the caller. The caller sets TalleColor before showing it. "T" selects sizes, and any other
 * value, including null, selects colors; both the Load handler and the Accept handler use this
 * same test. After the dialog closes with OK, the caller reads TextoIngresado for the trimmed text
 * and ValorIdentity for the integer the procedure returned, which is -1 when the entry already
 * existed. Cancel only sets DialogResult and leaves both values as they were.
 */
using Reglas;
using Zaltelin.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Zaltelin.Formularios
{
    public class frmAdicionarTalleColor : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Static, so one SQL helper instance is shared by every instance of this dialog.
        /// </summary>
        private static SQL rdn = new SQL();
        private string _textoIngresado;
        /// <summary>
        /// Set only after a procedure call, so it stays 0 when the dialog is cancelled or
        /// validation fails. It is -1 when the procedure reports a duplicate.
        /// </summary>
        private int _valorIdentity;

        // Propiedad pública para exponer el texto ingresado
        public string TextoIngresado => _textoIngresado;
        public int ValorIdentity => _valorIdentity;
        /// <summary>
        /// Must be set before the form loads, because it is read both at Load and at Accept.
        /// </summary>
        public string TalleColor { get; set; }

        public frmAdicionarTalleColor()
        {
            InitializeComponent();
        }

        private void frmAdicionarTalleColor_Load(object sender, EventArgs e)
        {
            // Null or any text other than "T" falls to the color branch.
            switch(TalleColor)
            {
                case "T":
                    this.Text = "Adicionar talle";
                    txtTitle.Text = "Nuevo talle";
                    break;
                default:
                    this.Text = "Adicionar color";
                    txtTitle.Text = "Nuevo color";
                    break;

            }
        }

        private void bntAceptar_Click(object sender, EventArgs e)
        {
            // The default button is Cancel, so pressing Enter on the confirmation does not add
            // anything.
            if (RadMessageBox.Show(this, "¿Confirma agregar un nuevo item?", "Atención", MessageBoxButtons.OKCancel, Telerik.WinControls.RadMessageIcon.Question, MessageBoxDefaultButton.Button2, RightToLeft.No) == DialogResult.OK)
            {
                if (!string.IsNullOrWhiteSpace(txtInput.Text))
                {
                    // The text is kept, stored and returned trimmed. Leading and trailing spaces
                    // alone never cause a rejection.
                    _textoIngresado = txtInput.Text.Trim();

                    // Checked after trimming, so "XL " is accepted as "XL", while "X L" or "S/M"
                    // is refused and the dialog stays open. The same rule applies to sizes and
                    // colors alike.
                    if (_textoIngresado.Contains(' ') || _textoIngresado.Contains('/'))
                    {
                        MessageBox.Show("No se permiten espacios ni el uso de barra en el nombre del color.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    switch (TalleColor)
                    {
                        case "T":
                            // Ejecutar el comando
                            SqlParameter[] myParam = new SqlParameter[1];
                            myParam[0] = new SqlParameter("@Talle", SqlDbType.VarChar);
                            myParam[0].Value = _textoIngresado;
                            DataSet dsResultado = rdn.GenericQuery(Configuration.strConn, "spAddTalle", myParam);
                            // Obtener el valor de identity
                            DataTable dtResultado = dsResultado.Tables[0];
                            // int.Parse throws if the first cell is not an integer, for example
                            // DBNull, whose text is empty. Nothing in this handler catches that
                            // exception.
                            _valorIdentity = int.Parse(dtResultado.Rows[0][0].ToString());
                            // A duplicate only shows a warning and execution continues to the OK
                            // result below, so the caller must check ValorIdentity for -1.
                            if(_valorIdentity == -1)
                            {
                                MessageBox.Show("Ya existe un talle con esa descripción, no se pueden agregar valores duplicados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;
                        default:
                            // Ejecutar el comando
                            SqlParameter[] myParam2 = new SqlParameter[1];
                            myParam2[0] = new SqlParameter("@Color", SqlDbType.VarChar);
                            myParam2[0].Value = _textoIngresado;
                            DataSet dsResultado2 = rdn.GenericQuery(Configuration.strConn, "spAddColor", myParam2);
                            // Obtener el valor de identity
                            DataTable dtResultado2 = dsResultado2.Tables[0];
                            _valorIdentity = int.Parse(dtResultado2.Rows[0][0].ToString());
                            if (_valorIdentity == -1)
                            {
                                MessageBox.Show("Ya existe un color con esa descripción, no se pueden agregar valores duplicados.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            break;
                    }
                    // Setting DialogResult closes a modally shown form. This line is reached both
                    // for a new id and for a duplicate.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Por favor, ingrese un valor válido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void bntCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region [Código generado por el diseñador de Windows Forms]

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.UI.RadLabel txtTitle;
        private Telerik.WinControls.UI.RadTextBox txtInput;
        private Telerik.WinControls.UI.RadButton bntCancelar;
        private Telerik.WinControls.UI.RadButton bntAceptar;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdicionarTalleColor));
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            this.txtTitle = new Telerik.WinControls.UI.RadLabel();
            this.txtInput = new Telerik.WinControls.UI.RadTextBox();
            this.bntCancelar = new Telerik.WinControls.UI.RadButton();
            this.bntAceptar = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtTitle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.txtTitle.Location = new System.Drawing.Point(12, 27);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(84, 20);
            this.txtTitle.TabIndex = 2;
            this.txtTitle.Text = "Talle/Color";
            // 
            // txtInput
            // 
            this.txtInput.AutoSize = false;
            this.txtInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtInput.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.txtInput.Location = new System.Drawing.Point(12, 53);
            this.txtInput.Name = "txtInput";
            this.txtInput.RootElement.StretchVertically = false;
            this.txtInput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInput.Size = new System.Drawing.Size(268, 36);
            this.txtInput.TabIndex = 3;
            this.txtInput.ThemeName = "Material";
            // 
            // bntCancelar
            // 
            this.bntCancelar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bntCancelar.BackColor = System.Drawing.Color.FromArgb(190, 68, 110);
            this.bntCancelar.Image = ((System.Drawing.Image)(resources.GetObject("bntCancelar.Image")));
            this.bntCancelar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntCancelar.Location = new System.Drawing.Point(233, 112);
            this.bntCancelar.Name = "bntCancelar";
            this.bntCancelar.Size = new System.Drawing.Size(48, 48);
            this.bntCancelar.TabIndex = 5;
            this.bntCancelar.ThemeName = "Material";
            this.bntCancelar.Click += new System.EventHandler(this.bntCancelar_Click);
            // 
            // bntAceptar
            // 
            this.bntAceptar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bntAceptar.BackColor = System.Drawing.Color.FromArgb(0, 96, 207);
            this.bntAceptar.Image = ((System.Drawing.Image)(resources.GetObject("bntAceptar.Image")));
            this.bntAceptar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntAceptar.Location = new System.Drawing.Point(179, 112);
            this.bntAceptar.Name = "bntAceptar";
            this.bntAceptar.Size = new System.Drawing.Size(48, 48);
            this.bntAceptar.TabIndex = 4;
            this.bntAceptar.ThemeName = "Material";
            this.bntAceptar.Click += new System.EventHandler(this.bntAceptar_Click);
            // 
            // frmAdicionarTalleColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(292, 173);
            this.Controls.Add(this.bntCancelar);
            this.Controls.Add(this.bntAceptar);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtInput);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdicionarTalleColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adicionar ";
            this.ThemeName = "Material";
            this.Load += new System.EventHandler(this.frmAdicionarTalleColor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
