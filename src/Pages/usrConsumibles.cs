using System.Windows.Forms;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Sección Reporte Consumibles: el programa aún no dice qué muestra; queda vacía para que su mosaico abra.
    /// </summary>
    public class usrConsumibles : UserControl
    {
    }
}
