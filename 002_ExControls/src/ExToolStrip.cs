using System.Windows.Forms;

namespace ExControls
{
    /// <summary>
    /// Pasek narzędzi okien aplikacji.
    /// </summary>
    public class ExToolStrip : ToolStrip
    {
    }
}
