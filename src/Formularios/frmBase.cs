/*
 * Base form whose constructor applies shared look and locale: it installs grid, message-box and
 * page-view localization providers, gives RadMessageBox the form's theme and sets the application
 * culture to es-AR.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.Localization;
using Zaltelin.Translate;



namespace Zaltelin.Formularios
{
    public class frmBase : RadForm
    {
        /// <summary>
        /// Public so derived forms can use it on their grids; a new font is created for each form
        /// instance.
        /// </summary>
        public Font fontGrid = new Font("Microsoft Sans Serif", 11, FontStyle.Bold);

        public frmBase()
        {
            InitializeComponent();
            // These providers are static, so constructing any derived form replaces them for every
            // control in the application.
            LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new RadGridLocalizationProviderTranslate();
            LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new RadMessageLocalizationProvider();
            LocalizationProvider<RadPageViewLocalizationProvider>.CurrentProvider = new RadPageViewLocalizationProvider();
            // Runs after InitializeComponent, so ThemeName already holds "Material".
            RadMessageBox.SetThemeName(this.ThemeName);

            // Affects formatting and parsing everywhere. Under es-AR the decimal 1234.5 converts
            // to text as "1234,5".
            System.Windows.Forms.Application.CurrentCulture = new CultureInfo("es-AR");
        }

        #region [Códgio generado por el diseñador de Windows Forms]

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
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // frmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 272);
            this.Name = "frmBase";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.ThemeName = "Material";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;


        #endregion
    }
}
