/*
 * Asks where stock should be restored: it opens with neither option checked, and confirming stores
 * the checked option in OpcionSeleccionada and closes with DialogResult.OK, or warns and stays
 * open.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Zaltelin.Formularios
{
    public partial class frmRestaurarStockDestino : RadForm
    {
        public enum OpcionRestaurar
        {
            Origen = 1,
            PuntoEntrega = 2
        }

        /// <summary>
        /// Until a confirm succeeds it holds the enum default 0, which matches neither member.
        /// </summary>
        public OpcionRestaurar OpcionSeleccionada { get; private set; }

        public frmRestaurarStockDestino()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer pre-checks the origin option; clearing it here forces an explicit choice.
        /// </summary>
        private void frmRestaurarStockDestino_Load(object sender, EventArgs e)
        {
            // Asegurar estado inicial sin selección
            optResturarOrigen.CheckState = System.Windows.Forms.CheckState.Unchecked;
            optResturarPuntoEntrega.CheckState = System.Windows.Forms.CheckState.Unchecked;
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Origin is tested first, so it wins if both are checked.
            if (optResturarOrigen.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                OpcionSeleccionada = OpcionRestaurar.Origen;
            }
            else if (optResturarPuntoEntrega.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                OpcionSeleccionada = OpcionRestaurar.PuntoEntrega;
            }
            else
            {
                MessageBox.Show(
                    "Debe seleccionar dónde restaurar el stock antes de confirmar.",
                    "Atención",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                // Leaves the form open with DialogResult unset.
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
