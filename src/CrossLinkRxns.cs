using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyroZo
{
    /// <summary>
    /// Links reactions of the current set so that their pK, or the Γmax of their surfaces, move
    /// together. Reactions given the same label in a link column form one link. DONE writes the
    /// current set's links to ControlCenter.currentsettings_crosslinkpK as "S.r = S.r" (1-based
    /// set and reaction row) and to currentsettings_crosslinkGmax as "S.name = S.name" (surface
    /// names), the form MakecrosslinkParameters reads, and sets ModelFitOptimization.crosslinkdone.
    /// Links of other sets are kept.
    /// </summary>
    public partial class CrossLinkRxns : Form
    {
        public CrossLinkRxns()
        {
            InitializeComponent();
        }

        private ArrayList model = ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList;

        private void CrossLinkRxns_Load(object sender, EventArgs e)
        {
            int xpos = Program.windowCenterLocationX - (this.Width / 2);
            if ((xpos + this.Width) > Program.windowMaximumWidth) { xpos = Program.windowMaximumWidth - this.Width; }
            if (xpos < 0) { xpos = 0; }
            int ypos = Program.windowCenterLocationY - (this.Height / 2);
            if ((ypos + this.Height) > Program.windowMaximumHeight) { ypos = Program.windowMaximumHeight - this.Height; }
            if (ypos < 0) { ypos = 0; }
            this.Location = new System.Drawing.Point(xpos, ypos);

            List<string> reactions = ControlCenter.ionExchangeModelList[ControlCenter.currentSetNumber] as List<string>;
            for (int r = 0; r < model.Count; r++)
            {
                List<string> row = model[r] as List<string>;
                dataGridCrossLink.Rows.Add((r + 1).ToString(), r < reactions.Count ? reactions[r] : row[0], row[4], row[5], "", "");
            }

            // Links already made for this set are shown with labels 1, 2, ... in their order.
            int label = 0;
            foreach (string link in ControlCenter.currentsettings_crosslinkpK)
            {
                if (SetOf(link) != ControlCenter.currentSetNumber + 1) continue;
                label++;
                foreach (string member in Members(link))
                {
                    int r = Convert.ToInt16(member) - 1;
                    if (r < model.Count) dataGridCrossLink[4, r].Value = label.ToString();
                }
            }
            label = 0;
            foreach (string link in ControlCenter.currentsettings_crosslinkGmax)
            {
                if (SetOf(link) != ControlCenter.currentSetNumber + 1) continue;
                label++;
                foreach (string member in Members(link))
                {
                    for (int r = 0; r < model.Count; r++)
                    {
                        if ((model[r] as List<string>)[0] == member) dataGridCrossLink[5, r].Value = label.ToString();
                    }
                }
            }
        }

        private void BtnDone_Click(object sender, EventArgs e)
        {
            dataGridCrossLink.EndEdit();
            int set = ControlCenter.currentSetNumber + 1;
            ControlCenter.currentsettings_crosslinkpK.RemoveAll(link => SetOf(link) == set);
            ControlCenter.currentsettings_crosslinkGmax.RemoveAll(link => SetOf(link) == set);
            ControlCenter.currentsettings_crosslinkpK.AddRange(Links(4, r => (r + 1).ToString()));
            ControlCenter.currentsettings_crosslinkGmax.AddRange(Links(5, r => (model[r] as List<string>)[0]));
            ModelFitOptimization.crosslinkdone = true;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// One link string per label of the column that holds two or more different members, e.g.
        /// rows 1 and 3 of set 2 labelled "a" give "2.1 = 2.3".
        /// </summary>
        private List<string> Links(int column, Func<int, string> member)
        {
            List<string> labels = new List<string>();
            List<List<string>> members = new List<List<string>>();
            for (int r = 0; r < dataGridCrossLink.RowCount; r++)
            {
                string label = Convert.ToString(dataGridCrossLink[column, r].Value).Trim();
                if (label == "") continue;
                int k = labels.IndexOf(label);
                if (k < 0) { labels.Add(label); members.Add(new List<string>()); k = labels.Count - 1; }
                if (!members[k].Contains(member(r))) members[k].Add(member(r));
            }
            string prefix = (ControlCenter.currentSetNumber + 1).ToString() + ".";
            List<string> links = new List<string>();
            foreach (List<string> m in members)
            {
                if (m.Count > 1) links.Add(prefix + string.Join(" = " + prefix, m));
            }
            return links;
        }

        /// <summary>
        /// The 1-based set number before the first '.' of a link string.
        /// </summary>
        private static int SetOf(string link)
        {
            return Convert.ToInt16(link.Substring(0, link.IndexOf(".")));
        }

        /// <summary>
        /// The members of a link string: each "S.member" between the '=' signs, without "S.".
        /// </summary>
        private static List<string> Members(string link)
        {
            List<string> members = new List<string>();
            foreach (string part in link.Split('='))
            {
                string p = part.Trim();
                members.Add(p.Substring(p.IndexOf(".") + 1).Trim());
            }
            return members;
        }
    }
}
