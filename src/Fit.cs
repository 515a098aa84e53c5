/*
 * Public state of a fitting form: exceed amounts, fit-mode flags, a validity flag, a pH-fit
 * counter starting at -1, and an exit flag.
 */
using ZedGraph;
using System.Windows.Forms;
using System.Media;

namespace SyroZo
{
    public partial class Fit : Form
    {
        public double minExceed = 0;
        public double maxExceed = 0;
        public bool fiteitherChargeOrCations = false;
        public bool fitbothChargeAndCations = false;
        public bool calculationMayBeOkay = true;

        public int count_for_pHfit = -1;

        public bool exitByButtonClick = false;
    }
}
