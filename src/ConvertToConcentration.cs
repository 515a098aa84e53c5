using System.Windows.Forms;

namespace SyroZo
{
    public partial class ConvertToConcentration : Form
    {

    }
}
