using System.Windows.Forms;

namespace BRIRAVAN.Panels
{
    /// <summary>The main menu strip of the programs' windows.</summary>
    public class MyMenuStrip : MenuStrip
    {
    }
}
