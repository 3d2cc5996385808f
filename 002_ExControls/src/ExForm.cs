using System.Windows.Forms;

namespace ExControls
{
    /// <summary>
    /// Wspólna klasa bazowa okien aplikacji.
    /// </summary>
    public class ExForm : Form
    {
    }
}
