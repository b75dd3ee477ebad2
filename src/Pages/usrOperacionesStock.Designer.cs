namespace Zaltelin.Pages
{
    partial class usrOperacionesStock
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
        private Telerik.WinControls.UI.RadPanel panelOperacion;
        private Telerik.WinControls.UI.RadLabel lblTipoOperacion;
        private Telerik.WinControls.UI.RadDropDownList cboDestino;
        private Telerik.WinControls.UI.RadLabel lblDestino;
        private Telerik.WinControls.UI.RadDropDownList cboOrigen;
        private Telerik.WinControls.UI.RadLabel lblOrigen;
        private Telerik.WinControls.UI.RadDropDownList cboTipoOperacion;
        private Telerik.WinControls.UI.RadButton bntCancelOperacion;
        private Telerik.WinControls.UI.RadButton bntOkOperacion;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadTextBox radTextBox2;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadTextBox radTextBox1;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadPanel radPanel3;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel lblDescripcion;
        private Telerik.WinControls.UI.RadLabel lblComentarios;
        private Telerik.WinControls.UI.RadTextBox txtComentarios;
        private Telerik.WinControls.UI.RadPanel panelCarga;
        private Telerik.WinControls.UI.RadButton btnCancelaOperacion;
        private Telerik.WinControls.UI.RadButton btnNuevaOperacion;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadTextBox txtTalle;
        private Telerik.WinControls.UI.RadMaskedEditBox txtCantidad;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadTextBox txtColor;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadTextBox txtBarcode;
        private Telerik.WinControls.UI.RadButton btnCancelar;
        private Telerik.WinControls.UI.RadButton btnConfirmar;
        private Telerik.WinControls.UI.RadTextBox txtProducto;
        private Telerik.WinControls.UI.RadTextBox txtIdTalle;
        private Telerik.WinControls.UI.RadTextBox txtIdColor;
        private Telerik.WinControls.UI.RadTextBox txtIdProductoVariante;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel lnkBuscar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem btnBorrarLineaProducto;
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private Telerik.WinControls.UI.RadTextBox txtPrecio;
        private Telerik.WinControls.Themes.CrystalTheme crystalTheme1;
        private Telerik.WinControls.UI.RadTextBox txtMayorista;
        private Telerik.WinControls.UI.RadCheckBox chkReglaMayorista;
    }
}
