using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Zaltelin
{
    /// <summary>
    /// Comportamiento de frmPrincipal: la barra de título propia, agregada al panorama, reemplaza a la del formulario.
    /// </summary>
    public class MyFormBehavior : FormControlBehavior
    {
        public MyFormBehavior(IComponentTreeHandler treeHandler, bool shouldHandleCreateChildItems)
            : base(treeHandler, shouldHandleCreateChildItems)
        {
        }
    }
}
