using System.Windows.Forms;

namespace Ber.CustomControls
{
    /// <summary>The program's group box (a grid's frame; F1 and Ctrl+T find the grid by it).</summary>
    public class GroupBoxControl : GroupBox
    {
    }
}
