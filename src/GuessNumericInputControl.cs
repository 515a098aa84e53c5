/*
 * Holds a new pK value and whether its error check has run.
 */
using System.Windows.Forms;

namespace SyroZo
{
    public partial class GuessNumericInputControl : Form
    {
        public double new_pK_value = 0;
        public bool didthepKerrorcheck = false;
    }
}
