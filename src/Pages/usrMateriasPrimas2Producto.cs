using System.Windows.Forms;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Sección Materias Primas por Producto: el programa aún no dice qué muestra; queda vacía para que su mosaico abra.
    /// </summary>
    public class usrMateriasPrimas2Producto : UserControl
    {
    }
}
