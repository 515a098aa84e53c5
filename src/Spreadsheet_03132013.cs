using System.Windows.Forms;

namespace SyroZo
{
    public partial class Spreadsheet_03132013 : Form
    {

    }
}
