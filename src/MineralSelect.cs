using System.Windows.Forms;
using System.Drawing.Printing;

namespace SyroZo
{
    public partial class MineralSelect : Form
    {

    }
}
