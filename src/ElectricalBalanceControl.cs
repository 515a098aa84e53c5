using System.Windows.Forms;

namespace SyroZo
{
    public partial class ElectricalBalanceControl : Form
    {

    }
}
