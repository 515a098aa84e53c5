using System.Windows.Forms;

namespace SyroZo
{
    // PLACEHOLDER until its own issue lands.
    public partial class SolidPhases : Form
    {
    }
}
