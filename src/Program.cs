using System.Windows.Forms;

namespace SyroZo
{
    /// <summary>
    /// This form reads lastWindowSize, FreeMode, decimalSeparationStr and window placement values
    /// here.
    /// </summary>
    static partial class Program
    {

    }
}
