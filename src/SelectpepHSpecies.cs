using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyroZo
{
    /// <summary>
    /// Lets the user tick the species that the "user defined" pe-pH diagram shows. The choice is
    /// kept in the last entry of ModelFitOptimization.listpepHmenuItems_crosslist as species
    /// indices, and ControlCenter.doneOnExit tells the caller that it was confirmed.
    /// </summary>
    public partial class SelectpepHSpecies : Form
    {
        public SelectpepHSpecies()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Species index (in listspeciescurve_ID, the order of listspecies_ID) behind each item
        /// of the checked list.
        /// </summary>
        private List<int> speciesIndex = new List<int>();

        private void SelectpepHSpecies_Load(object sender, EventArgs e)
        {
            int xpos = Program.windowCenterLocationX - (this.Width / 2);
            if ((xpos + this.Width) > Program.windowMaximumWidth) { xpos = Program.windowMaximumWidth - this.Width; }
            if (xpos < 0) { xpos = 0; }
            int ypos = Program.windowCenterLocationY - (this.Height / 2);
            if ((ypos + this.Height) > Program.windowMaximumHeight) { ypos = Program.windowMaximumHeight - this.Height; }
            if (ypos < 0) { ypos = 0; }
            this.Location = new System.Drawing.Point(xpos, ypos);

            List<int> userdefined = ModelFitOptimization.listpepHmenuItems_crosslist[ModelFitOptimization.listpepHmenuItems_crosslist.Count - 1] as List<int>;
            // A species listed a second time (a redox partner) stands for the entry that
            // altSpeciesID points to, so only that entry is offered.
            List<int> altSpeciesID = (Application.OpenForms["ModelFitOptimization"] as ModelFitOptimization).altSpeciesID;
            string speciesname;
            for (int i = 0; i < ModelFitOptimization.listspeciescurve_ID.Count; i++)
            {
                speciesname = ModelFitOptimization.listspeciescurve_ID[i];
                if (altSpeciesID[i] != i)
                {
                    continue;
                }
                // labelHowIsSolidUsed = 4 is the "do not use" option for a solid or liquid.
                if ((speciesname.EndsWith("(s)") || speciesname.EndsWith("(ℓ)")) && ModelFitOptimization.listspecies_labelHowIsSolidUsed[i] == 4)
                {
                    continue;
                }
                speciesIndex.Add(i);
                clbSpecies.Items.Add(speciesname, userdefined.Contains(i));
            }
        }

        private void BtnDone_Click(object sender, EventArgs e)
        {
            List<int> userdefined = ModelFitOptimization.listpepHmenuItems_crosslist[ModelFitOptimization.listpepHmenuItems_crosslist.Count - 1] as List<int>;
            userdefined.Clear();
            for (int k = 0; k < clbSpecies.Items.Count; k++)
            {
                if (clbSpecies.GetItemChecked(k))
                {
                    userdefined.Add(speciesIndex[k]);
                }
            }
            ControlCenter.doneOnExit = true;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
