using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Zaltelin.Formularios
{
    /// <summary>
    /// Shows a PDF given as a data URI ("data:application/pdf;base64,..."). It is written to a
    /// temporary file and opened with the machine's PDF viewer; the form shows the file's path.
    /// </summary>
    public partial class frmPDFViewer : RadForm
    {
        public string Documento { get; set; }

        public frmPDFViewer()
        {
            InitializeComponent();
        }

        private void frmPDFViewer_Shown(object sender, EventArgs e)
        {
            try
            {
                string ruta = Path.Combine(Path.GetTempPath(), "Zaltelin-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".pdf");
                File.WriteAllBytes(ruta, Convert.FromBase64String(Documento.Substring(Documento.IndexOf(',') + 1)));
                txtRuta.Text = ruta;
                btnAbrir.PerformClick();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("No se pudo guardar el PDF: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            if (txtRuta.Text == "")
                return;
            try
            {
                // Windows opens the file with its associated program. Mono's shell execute opens no
                // documents, so there the machine's viewer is reached through xdg-open.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    Process.Start(new ProcessStartInfo(txtRuta.Text) { UseShellExecute = true });
                else
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + txtRuta.Text + "\"") { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                lblInfo.Text = "No se pudo abrir el visor de PDF (" + ex.Message + "). El comprobante está en:";
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
