using System.Windows.Forms;

namespace Zaltelin.Pages
{
    /// <summary>
    /// Base of the section pages built on it. usrOperacionesStock uses only what UserControl gives.
    /// </summary>
    public class usrBase : UserControl
    {
    }
}
