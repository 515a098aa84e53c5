using System;
using System.Windows.Forms;

namespace SyroZo
{
    /// <summary>
    /// Opened by the Control Center's "Add Special Definitions" button, which is never shown. It
    /// holds no settings, so closing it leaves ControlCenter.doneOnExit false and the set as it was.
    /// </summary>
    public partial class SpecialDefinitions : Form
    {
        public SpecialDefinitions()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
