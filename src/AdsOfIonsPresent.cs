/*
 * Edits the pH-dependent adsorption data of every ion in the current set. Load copies that set's
 * entries from ControlCenter.adsDataListAll into the local adsDataListAll. The left grid lists the
 * ions with a checkbox for measured data, and the right grid shows the pH and adsorption pairs of
 * the ion at index dataRowID. Each ion entry is a flat list of strings: name, measured flag, pair
 * count, completeness flag, brief comment and adsorption offset, then pH and adsorption values
 * alternating from index 6. Cell, focus and key handlers keep that list, the grid colors and the
 * ZedGraph plot in step, and the ignore flags silence them while the code itself adds rows or
 * moves the current cell. Done writes the local copy back only when it differs from the stored
 * one; Cancel or closing the window leaves the stored data untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    public partial class AdsOfIonsPresent : Form
    {

        /// <summary>
        /// Unit text used in the adsorption axis title. Done compares it with
        /// ControlCenter.adsDataUnits to detect a change. The combo box's SelectedIndexChanged
        /// keeps it equal to the selected text.
        /// </summary>
        public string adsUnitOption;
        /// <summary>
        /// Text a data cell or the offset box held when it was entered. It is shared by both: their
        /// leave handlers restore it when new input does not parse, and compare against it to
        /// decide whether anything changed.
        /// </summary>
        public string adsValueOld;
        /// <summary>
        /// Name of a data cell's background color before CellEnter painted it LightBlue, so
        /// CellLeave and Delete Row can put Pink or White back. An unset style color reports the
        /// name "0", which is why "0" is treated like White.
        /// </summary>
        public string adsColorOld;
        /// <summary>
        /// Index of the ion whose pairs the right grid and the plot show. Every data-grid handler
        /// reads and writes adsDataListAll at this index, so it must match the ion row last entered
        /// in the left grid.
        /// </summary>
        public int dataRowID;
        /// <summary>
        /// Ion row that was current before the latest CellEnter of the ion grid. It is assigned
        /// last in that handler, so while the handler runs it differs from dataRowID; the data
        /// grid's Leave skips its bookkeeping in that state.
        /// </summary>
        public int dataRowIDold;
        /// <summary>
        /// Row of the data grid's current cell, as last recorded by CellEnter or KeyUp. Insert,
        /// Delete and paste work at this row, and its pH sits at list index 6 + 2 × row.
        /// </summary>
        public int fpHRowID;
        /// <summary>
        /// Column of the data grid's current cell: 0 is the read-only row number, 1 is pH and 2 is
        /// adsorption, so a value cell maps to list index 6 + 2 × row + column − 1.
        /// </summary>
        public int fpHCellID;
        /// <summary>
        /// When true, RevisefpHDataandGraphAreas returns at once. Load keeps it set while the ion
        /// grid is filled, before the local lists and the curves exist.
        /// </summary>
        public bool ignorerevisefpHDataandGraphAreas;
        /// <summary>
        /// Set while the ion grid's CellEnter runs, so that a CellEnter raised from inside it
        /// returns at once instead of rebuilding the panel a second time.
        /// </summary>
        public bool ignorecellentery;
        /// <summary>
        /// One-shot skip for the data grid's CellLeave. Delete Row sets it before removing a row
        /// and moving the cursor; the next CellLeave clears it and does nothing else, and Delete
        /// Row also clears it when done.
        /// </summary>
        public bool ignorecellleave;
        // True until Load: Mono raises the data grid's CellEnter when its handle is created,
        // before Load has built the lists and curves that handler reads.
        public bool ignoreAllOnRowInsert = true;
        /// <summary>
        /// Local working copy with one ArrayList of strings per ion, in ion-grid row order. Load
        /// fills it and every edit goes here. Done copies it into ControlCenter.adsDataListAll;
        /// Cancel simply drops it.
        /// </summary>
        public ArrayList adsDataListAll = new ArrayList();
        /// <summary>
        /// Pane of zedGraphfpH, taken in Load. Both curves below live on it.
        /// </summary>
        public GraphPane zgAdsDataPlot;
        /// <summary>
        /// Data curve, drawn as dark red symbols with no line. ReviseZedGraphfpH clears and refills
        /// its points on every redraw.
        /// </summary>
        public LineItem zgLineItemCurve;
        /// <summary>
        /// Enlarged light blue symbol marking the data row that holds the grid's current cell. It
        /// is refilled whenever that cell or row changes.
        /// </summary>
        public LineItem zgHighlightCurve;
        /// <summary>
        /// Point list handed to zgLineItemCurve in Load. ReviseZedGraphfpH clears it before
        /// re-adding points through the curve.
        /// </summary>
        private PointPairList zgAdsDataPPList = new PointPairList();
        private PointPairList zgHighlightDataPPList = new PointPairList();
        /// <summary>
        /// Sort buffers filled by DataGridAds_fpH_sortAscending: pH and adsorption strings in
        /// sorted order, always appended in step so both lists have the same length. They are then
        /// copied back into the ion's list and into the grid.
        /// </summary>
        public List<string> sortpHingrid = new List<string>();
        public List<string> sortAdsingrid = new List<string>();


        public AdsOfIonsPresent()
        {
            InitializeComponent();
        }


        private void AdsOfIonsPresent_Load(object sender, EventArgs e)
        {
            // Program.lastWindowSize[9] holds this window's saved state as [maximized flag, width,
            // height]. FormClosing writes it.
            if((Program.lastWindowSize[9] as List<int>)[0] == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
                Width = (Program.lastWindowSize[9] as List<int>)[1];
                Height = (Program.lastWindowSize[9] as List<int>)[2];

                // The saved size is centred on Program.windowCenterLocationX/Y and pushed back
                // inside the maximum size. With a width of 1209, a maximum width of 1366 and
                // centre X 700, X starts at 96 and stays there, since 96 + 1209 ≤ 1366. With
                // centre X 900 it starts at 296 and is pulled back to 157.
                int setLocationX = Program.windowCenterLocationX - Width / 2;
                int maxWide = Program.windowMaximumWidth;
                if(setLocationX + Width > maxWide) setLocationX = maxWide - Width;
                // A window wider than the limit gets a negative X from the rule above; this resets
                // it to 0 so the left edge stays on screen. Y is handled the same way below.
                if (setLocationX < 0) setLocationX = 0;

                int setLocationY = Program.windowCenterLocationY - Height / 2;
                maxWide = Program.windowMaximumHeight;
                if(setLocationY + Height > maxWide) setLocationY = maxWide - Height;
                if (setLocationY < 0) setLocationY = 0;

                this.Location = new Point(setLocationX, setLocationY);
            }

            // The title shows the running file name, or a placeholder when none is set. With more
            // than one set it also shows the 1-based set number and that set's info text.
            string formTitle = "SyroZo --> Adsorption Data (";
            if (ControlCenter.runingFileName == "") formTitle = formTitle + "file not named yet)";
            else
            {
                formTitle = formTitle + ControlCenter.runingFileName + ")";
            }
            if (ControlCenter.totalNumberOfSets > 1)
            {
                formTitle = formTitle + ", Set #" + (ControlCenter.currentSetNumber+1).ToString() + ": " + ControlCenter.infoForSet[ControlCenter.currentSetNumber];
            }
            Text = formTitle;

            // Panel rebuilds stay off while the ion grid is filled. Any CellEnter raised meanwhile
            // reaches RevisefpHDataandGraphAreas and returns there, before the lists and curves it
            // needs exist.
            ignorerevisefpHDataandGraphAreas = true;
            ignorecellentery = false;
            ignorecellleave = false;
            // From here on, the data grid's RowsAdded and CellEnter handlers act again.
            ignoreAllOnRowInsert = false;

            // Number of ions in the current set. It sets the ion grid's row count and the label
            // text.
            int numIons = (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count;
            adsValueOld = "0";
            adsUnitOption = Program.lastadsUnitOption;

            dataRowID = 0;
            dataRowIDold = 0;
            fpHRowID = 0;
            fpHCellID = 1;

            bool dataSeenBefore = false;

            // One ion row per stored entry. Each stored List<string> is copied item by item into a
            // new ArrayList, so edits made here do not reach ControlCenter until Done.
            dataGridAdsPresent.Rows.Add(numIons);
            for (int i = 0; i < (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                string tempName = ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                dataGridAdsPresent[0, i].Value = tempName;
                adsDataListAll.Add(new ArrayList());
                int tempNumNbrs = ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Count;
                string showAds = "";
                for (int j = 0; j < tempNumNbrs; j++)
                {
                    string temData = ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[j];
                    (adsDataListAll[i] as ArrayList).Add(temData);
                    // Item 1 is the measured flag, "True" or "False"; it becomes the checkbox
                    // value.
                    if (j == 1) showAds = temData;
                }
                dataGridAdsPresent[1, i].Value = showAds;
                // A ticked ion gets a green row. If any ion was ticked, the units come from the
                // stored adsorption units instead of the concentration units (see below).
                if (showAds == "True")
                {
                    dataGridAdsPresent.Rows[i].DefaultCellStyle.BackColor = Color.LightGreen;
                    dataSeenBefore = true;
                }

                // Checkbox cell color: Pink when item 3 is "False"; LightBlue when the ion has a
                // comment but no pairs, or has pairs and item 3 is true. These reads reach item 4,
                // so each stored entry needs at least five items.
                if ((adsDataListAll[i] as ArrayList)[3].ToString() == "False")
                {
                    dataGridAdsPresent[1, i].Style.BackColor = Color.Pink;
                }
                else if ((adsDataListAll[i] as ArrayList)[4].ToString().Trim() != "" && Convert.ToInt32((adsDataListAll[i] as ArrayList)[2]) == 0)
                {
                    dataGridAdsPresent[1, i].Style.BackColor = Color.LightBlue;
                }
                else if (Convert.ToBoolean((adsDataListAll[i] as ArrayList)[3]) && Convert.ToInt32((adsDataListAll[i] as ArrayList)[2]) > 0)
                {
                    dataGridAdsPresent[1, i].Style.BackColor = Color.LightBlue;
                }
            }

            // Shows how many ions the set holds.
            nmbOfIonsText.Text = "Number of ions present = " + numIons.ToString();

            //--------------plot adsorption data on zedgraph in panel cntrAdsDatafpH

            zgAdsDataPlot = zedGraphfpH.GraphPane;
            // Plain pane: no border, no title, major grid lines on both axes.
            zgAdsDataPlot.Border.IsVisible = false;
            zgAdsDataPlot.Title.Text = "";
            zgAdsDataPlot.XAxis.MajorGrid.IsVisible = true;
            zgAdsDataPlot.YAxis.MajorGrid.IsVisible = true;

            // Two curves share the pane, both with symbols only: the data in dark red and an
            // 18-point light blue symbol for the current row.
            zgLineItemCurve = zgAdsDataPlot.AddCurve("", zgAdsDataPPList, Color.DarkRed, SymbolType.Circle);
            zgLineItemCurve.Symbol.Fill = new Fill(Color.DarkRed);
            zgLineItemCurve.Line.IsVisible = false;

            zgHighlightCurve = zgAdsDataPlot.AddCurve("", zgHighlightDataPPList, Color.LightBlue, SymbolType.Circle);
            zgHighlightCurve.Symbol.Fill = new Fill(Color.LightBlue);
            zgHighlightCurve.Symbol.Size = 18.0f;
            zgHighlightCurve.Line.IsVisible = false;
            //------------end zedgraph adsorption data in fpH plot-------------------
            dataRowID = 0;
            // When no ion was ticked before, the adsorption units start as the concentration units
            // and are written to ControlCenter at once. Otherwise the stored adsorption units are
            // used. A selection change raises SelectedIndexChanged, which copies the combo text
            // into adsUnitOption and redraws ion 0.
            if (!dataSeenBefore)
            {
                cmbBxAdsUnits.SelectedItem = ControlCenter.concDataUnits;
                ControlCenter.adsDataUnits = ControlCenter.concDataUnits;       // (molar, mmolar or ppm)
                adsUnitOption = ControlCenter.adsDataUnits;
            }
            else
            {
                adsUnitOption = ControlCenter.adsDataUnits;
                cmbBxAdsUnits.SelectedItem = adsUnitOption;
            }
            // Restores the stored axis choice; a change of value raises CheckedChanged, which
            // redraws.
            chkBxShowpHonXaxis.Checked = ControlCenter.adspHonXaxis;

            // Selects the first ion's checkbox cell and builds the data panel for it. The ignore
            // flag must be cleared first, or RevisefpHDataandGraphAreas would return without doing
            // anything.
            if (dataGridAdsPresent.RowCount > 0)
            {
                dataGridAdsPresent.Focus();
                dataGridAdsPresent.Rows[0].Cells[1].Selected = true;
                ignorerevisefpHDataandGraphAreas = false;
                RevisefpHDataandGraphAreas(0);
            }
            else
            {
                ignorerevisefpHDataandGraphAreas = false;
            }

            ignorecellentery = false;
        }



        /// <summary>
        /// Redraws the plot for ion dataRowID from its list, not from the grid. Each pair with both
        /// values present is plotted as (adsorption + offset, pH), or swapped when the pH-on-x box
        /// is checked. Axis ranges and steps are derived from the data, and the highlight comes
        /// from the grid's current row. Nothing happens while the graph group is hidden.
        /// </summary>
        private void ReviseZedGraphfpH()
        {

            if (dataRowID > -1 && grpBxShowGraph.Visible == true)
            {
                string tempName, tempys;
                double xs, ys;
                // Item 5 is the offset; it is added to every adsorption value before plotting, so
                // the axis shows offset plus measured amount.
                double adsOffset = Convert.ToDouble((adsDataListAll[dataRowID] as ArrayList)[5].ToString());
                // desired initial configuration
                double XDmax = 0, XDmin = 0;
                // The adsorption bounds start at 0 on both ends, so the axis always includes zero
                // whatever the sign of the data. The pH bounds start inverted so the first point
                // sets both of them.
                double YDmax = 0, YDmin = 14;  // start with min at 14 to demand smaller values
                double XStepWellDone = 1, XminorUnitWellDone = 0.25;
                string XaxisFormat = "F0";
                double ydmax, ydmin, YDiv2, minorYD;
                string YaxisFormat;

                //clear plots
                zgHighlightDataPPList.Clear();
                zgAdsDataPPList.Clear();

                int numDataPts = (adsDataListAll[dataRowID] as ArrayList).Count;
                // Pairs start at index 6 with pH first. Stopping at Count − 2 ignores a trailing
                // pH without a partner, and a pair with either value blank is not plotted.
                for (int i = 6; i <= numDataPts - 2; i += 2)
                {
                    string xnow = (adsDataListAll[dataRowID] as ArrayList)[i].ToString();
                    tempName = (adsDataListAll[dataRowID] as ArrayList)[i + 1].ToString();
                    if (tempName.Trim() != "" && xnow.Trim() != "")
                    {
                        xs = Convert.ToDouble(tempName) + adsOffset;
                        ys = Convert.ToDouble(xnow);
                        if (xs > XDmax) { XDmax = xs; }
                        if (xs < XDmin) { XDmin = xs; }
                        if (ys > YDmax) { YDmax = ys; }
                        if (ys < YDmin) { YDmin = ys; }
                        if (!chkBxShowpHonXaxis.Checked) zgLineItemCurve.AddPoint(xs, ys);
                        else zgLineItemCurve.AddPoint(ys, xs);
                    }
                }
                // ydmax and ydmin keep the raw pH extremes. After rounding to whole pH units they
                // show whether a bound already lay on an integer, which gets extra margin further
                // down.
                ydmax = YDmax;
                ydmin = YDmin;

                //----compute axis limits for the adsorption axis-------

                YDmax = Math.Ceiling(YDmax);
                YDmin = Math.Floor(YDmin);
                if (XDmin > 0) XDmin = 0;
                // Above 1, the major step follows the decade of the maximum. 45 has decade 10 and
                // is at least 30, giving step 10 and minor step 5. 15 gives step 5 and minor step
                // 1. 2 is below 3, so it gets step 0.5 and minor step 0.1 with one decimal.
                if (XDmax > 1)
                {
                    double XppFloor = Math.Floor(Math.Log10(XDmax));
                    double XpwFloor = Math.Pow(10, XppFloor);

                    if (XDmax >= XpwFloor * 3 && XDmax >= 3)
                    {
                        XStepWellDone = XpwFloor; XminorUnitWellDone = XpwFloor / 2;
                    }
                    else if (XDmax >= XpwFloor && XDmax >= 3)
                    {
                        XStepWellDone = XpwFloor / 2; XminorUnitWellDone = XpwFloor / 10;
                    }
                    else
                    {
                        XStepWellDone = .5; XminorUnitWellDone = .1;
                    }

                    if (XStepWellDone >= 1) XaxisFormat = "F0";
                    else XaxisFormat = "F1";
                }
                else if (XDmax > 0)
                {
                    // For a maximum up to 1, the step is the decade of the whole range and the
                    // decimals follow it. 0.45 gives step 0.1, format F1 and minor step 0.025.
                    // 0.25 spans fewer than three steps, so it gets step 0.05, format F2 and minor
                    // step 0.0125. With no positive value the maximum becomes 1 with the default
                    // steps 1 and 0.25.
                    double Xppt = Math.Floor(Math.Log10(XDmax - XDmin));
                    XaxisFormat = "F" + System.Convert.ToString(-Xppt);
                    XStepWellDone = Math.Pow(10, Xppt);
                    if (XDmax / XStepWellDone < 3)
                    {
                        XaxisFormat = "F" + System.Convert.ToString(-Xppt + 1);
                        XStepWellDone = XStepWellDone / 2;
                    }
                    XminorUnitWellDone = XStepWellDone / 4;
                }
                else XDmax = 1;

                // A negative minimum moves down to a whole number of minor steps. For −0.3 with
                // minor step 0.25 the ceiling gives −0.25, which lies above −0.3, so it drops to
                // −0.5.
                if (XDmin < 0)
                {
                    double temp = Math.Ceiling(XDmin / XminorUnitWellDone);
                    temp = temp * XminorUnitWellDone;
                    if (temp > XDmin) temp = temp - XminorUnitWellDone;
                    XDmin = temp;
                }

                // The maximum rounds up to a whole number of minor steps: 47 with minor step 5
                // becomes 50, while 45 stays 45.
                XDmax = (Math.Ceiling(XDmax / XminorUnitWellDone)) * XminorUnitWellDone;

                if (XDmax == 0 && XStepWellDone == 0) XDmax = 1;
                else if (XDmax == 0) XDmax = XStepWellDone;

                // pH step: 0.1 with one decimal for a range under 1, 1 for a range under 8, else
                // 2, with a minor step of a quarter. A bound that was already an integer gets one
                // minor step of margin. So pH 4 to 8 exactly plots from 3.75 to 8.25, while pH 4.2
                // to 7.8 plots from 4 to 8.
                if (YDmax - YDmin < 1)
                {
                    YDiv2 = .1;
                    YaxisFormat = "F1";
                }
                else if (YDmax - YDmin < 8)
                {
                    YaxisFormat = "F0";
                    YDiv2 = 1;
                }
                else
                {
                    YaxisFormat = "F0";
                    YDiv2 = 2;
                }
                minorYD = YDiv2 / 4;
                if (YDmin == ydmin) YDmin = YDmin - minorYD;
                if (YDmax == ydmax) YDmax = YDmax + minorYD;

                // A pH range of zero height is widened by one major step each way, or by 0.5 when
                // the step is zero.
                if (YDmax == YDmin && YDiv2 == 0)
                {
                    YDmax = YDmax + 0.5;
                    YDmin = YDmin - 0.5;
                }
                else if (YDmax == YDmin)
                {
                    YDmax = YDmax + YDiv2;
                    YDmin = YDmin - YDiv2;
                }

                // complete plotting parameters for zedGraphfpH
                if (!chkBxShowpHonXaxis.Checked)
                {
                    // Axis titles use the ion name from the ion grid and the current unit text.
                    // The pH title goes on whichever axis carries pH.
                    tempName = dataGridAdsPresent.Rows[dataRowID].Cells[0].Value.ToString();
                    zgAdsDataPlot.XAxis.Title.Text = tempName + " Adsorption, " + adsUnitOption;
                    zgAdsDataPlot.YAxis.Title.Text = "pH";
                }
                else
                {
                    tempName = dataGridAdsPresent.Rows[dataRowID].Cells[0].Value.ToString();
                    zgAdsDataPlot.YAxis.Title.Text = tempName + " Adsorption, " + adsUnitOption;
                    zgAdsDataPlot.XAxis.Title.Text = "pH";
                }
                // Scales are set only when at least one point was plotted; with no points the pane
                // keeps the scales it had.
                if (zgLineItemCurve.Points.Count > 0)
                {
                    if (!chkBxShowpHonXaxis.Checked)
                    {
                        zgAdsDataPlot.YAxis.Scale.Max = YDmax;
                        zgAdsDataPlot.YAxis.Scale.Min = YDmin;
                        zgAdsDataPlot.YAxis.Scale.MajorStep = YDiv2;
                        zgAdsDataPlot.YAxis.Scale.MinorStep = minorYD;
                        zgAdsDataPlot.YAxis.Scale.Format = YaxisFormat;
                        zgAdsDataPlot.XAxis.Scale.Max = XDmax;
                        zgAdsDataPlot.XAxis.Scale.Min = XDmin;
                        zgAdsDataPlot.XAxis.Scale.MajorStep = XStepWellDone;
                        zgAdsDataPlot.XAxis.Scale.MinorStep = XminorUnitWellDone;
                        zgAdsDataPlot.XAxis.Scale.Format = XaxisFormat;
                    }
                    else
                    {
                        zgAdsDataPlot.XAxis.Scale.Max = YDmax;
                        zgAdsDataPlot.XAxis.Scale.Min = YDmin;
                        zgAdsDataPlot.XAxis.Scale.MajorStep = YDiv2;
                        zgAdsDataPlot.XAxis.Scale.MinorStep = minorYD;
                        zgAdsDataPlot.XAxis.Scale.Format = YaxisFormat;
                        zgAdsDataPlot.YAxis.Scale.Max = XDmax;
                        zgAdsDataPlot.YAxis.Scale.Min = XDmin;
                        zgAdsDataPlot.YAxis.Scale.MajorStep = XStepWellDone;
                        zgAdsDataPlot.YAxis.Scale.MinorStep = XminorUnitWellDone;
                        zgAdsDataPlot.YAxis.Scale.Format = XaxisFormat;
                    }
                }
                // The highlight reads the current row straight from the grid cells, using the same
                // offset and axis swap as the data. A row with either cell blank gets no
                // highlight.
                if (dataGridAds_fpH.CurrentCell != null)
                {
                    int irow = dataGridAds_fpH.CurrentCell.RowIndex;
                    tempName = ""; tempys = "";
                    if (dataGridAds_fpH[1, irow].Value != null) tempName = dataGridAds_fpH[1, irow].Value.ToString();
                    if (dataGridAds_fpH[2, irow].Value != null) tempys = dataGridAds_fpH[2, irow].Value.ToString();
                    if (irow >= 0 && tempName.Trim() != "" && tempys.Trim() != "")
                    {
                        xs = Convert.ToDouble(tempys) + adsOffset;
                        ys = Convert.ToDouble(tempName);
                        if (!chkBxShowpHonXaxis.Checked)
                            zgHighlightCurve.AddPoint(xs, ys);
                        else
                            zgHighlightCurve.AddPoint(ys, xs);
                    }
                }
                // Repaints the control with the rebuilt curves and scales.
                zedGraphfpH.Refresh();
            }
        }



        /// <summary>
        /// A new unit choice only relabels the adsorption axis; stored values are not converted.
        /// </summary>
        private void CmbBxAdsUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            adsUnitOption = cmbBxAdsUnits.Text;
            ReviseZedGraphfpH();
        }



        /// <summary>
        /// Rebuilds the right side for ion irow. If the ion is ticked or has pairs, the data grid
        /// is refilled from the list and the graph shown; otherwise grid and plot are emptied and
        /// the graph hidden. The name and flags come from irow but the data come from dataRowID, so
        /// callers set dataRowID to irow first.
        /// </summary>
        private void RevisefpHDataandGraphAreas(int irow)
        {
            if (irow < 0 || irow >= adsDataListAll.Count || ignorerevisefpHDataandGraphAreas == true) return;

            // Filling the grid must not trigger the data grid's RowsAdded or CellEnter logic, so
            // the flag stays set until the end. The sort button stays hidden until an out-of-order
            // pH is seen again.
            ignoreAllOnRowInsert = true;
            btnSortData.Visible = false;

            string tempName = (adsDataListAll[irow] as ArrayList)[0].ToString();
            if (Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[1].ToString()) == true ||
                 Convert.ToInt32((adsDataListAll[irow] as ArrayList)[2]) > 0)
            {
                dataGridAds_fpH.Rows.Clear();

                panelEnterAdsData.Show();
                grpBxShowGraph.Show();
                dataGridAds_fpH.Show();
                btnInsertRow.Show();
                btnDeleteRow.Show();
                btnClearGrid.Show();
                lblShortComment.Show();
                txtbxBriefComment.Show();
                chkBxShowpHonXaxis.Show();

                lblIonID.Text = "Enter pH and adsorption data for " + tempName;
                // An entry with fewer than six header items gets only its next missing item
                // appended, with its default, and the grid stays empty for this call. Rows are
                // filled only once all six items exist.
                int numDataNbrs = (adsDataListAll[dataRowID] as ArrayList).Count;
                if (numDataNbrs < 3)
                {
                    (adsDataListAll[dataRowID] as ArrayList).Add("0");// number of data points added for this ion
                }
                else if (numDataNbrs < 4)
                {
                    (adsDataListAll[dataRowID] as ArrayList).Add("True");// add data is measured or computed
                }
                else if (numDataNbrs < 5)
                {
                    (adsDataListAll[dataRowID] as ArrayList).Add(" ");// brief comment (60 char limit) to append later
                }
                else if (numDataNbrs < 6)
                {
                    (adsDataListAll[dataRowID] as ArrayList).Add("0");// y-axis offset for measured data
                }
                else
                {
                    txtbxBriefComment.Text = (adsDataListAll[dataRowID] as ArrayList)[4].ToString();
                    txtBxAdsorptionOffset.Text = (adsDataListAll[dataRowID] as ArrayList)[5].ToString();

                    // Item 2 gives the number of pairs. Grid row i takes its pH from index 6 + 2i
                    // and its adsorption from 7 + 2i. A missing list item throws and only paints
                    // its cell pink, so a count larger than the list still produces that many
                    // rows.
                    int numDataPts = Convert.ToInt16((adsDataListAll[dataRowID] as ArrayList)[2].ToString());
                    if (numDataPts > 0) dataGridAds_fpH.Rows.Add(numDataPts);
                    for (int i = 0; i < numDataPts; i++)
                    {
                        try
                        {
                            string tempys = (adsDataListAll[dataRowID] as ArrayList)[i * 2 + 6].ToString();
                            dataGridAds_fpH.Rows[i].Cells[1].Value = tempys;
                            if (tempys.Trim() == "") dataGridAds_fpH[1, i].Style.BackColor = Color.Pink;
                        }
                        catch
                        {
                            dataGridAds_fpH[1, i].Style.BackColor = Color.Pink;
                        }
                        try
                        {
                            string tempxnow = (adsDataListAll[dataRowID] as ArrayList)[i * 2 + 7].ToString();
                            dataGridAds_fpH.Rows[i].Cells[2].Value = tempxnow;
                            if (tempxnow.Trim() == "") dataGridAds_fpH[2, i].Style.BackColor = Color.Pink;
                        }
                        catch
                        {
                            dataGridAds_fpH[2, i].Style.BackColor = Color.Pink;
                        }
                        dataGridAds_fpH.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                    // The grid's trailing placeholder row is numbered too: 3 pairs give rows 1 to
                    // 3 plus placeholder 4.
                    dataGridAds_fpH.Rows[dataGridAds_fpH.RowCount - 1].Cells[0].Value = (dataGridAds_fpH.RowCount).ToString();
                }
                ReviseZedGraphfpH();
            }
            else
            {
                // An ion that is neither ticked nor has pairs keeps the entry grid visible but
                // empty; the plot is cleared and the graph group hidden until a value cell is
                // entered.
                grpBxShowGraph.Hide();
                panelEnterAdsData.Show();
                dataGridAds_fpH.Show();
                btnInsertRow.Show();
                btnDeleteRow.Show();
                btnClearGrid.Show();
                lblShortComment.Show();
                chkBxShowpHonXaxis.Show();
                txtbxBriefComment.Text = (adsDataListAll[dataRowID] as ArrayList)[4].ToString();
                txtbxBriefComment.Show();
                txtBxAdsorptionOffset.Text = (adsDataListAll[dataRowID] as ArrayList)[5].ToString();

                dataGridAds_fpH.Rows.Clear();
                zgAdsDataPPList.Clear();
                zgHighlightDataPPList.Clear();
                zedGraphfpH.Refresh();
            }
            // Item 3 "False" marks this ion's checkbox cell pink.
            if ((adsDataListAll[dataRowID] as ArrayList)[3].ToString() == "False") // no data given yet!
            {
                dataGridAdsPresent[1, irow].Style.BackColor = Color.Pink;
            }
            ignoreAllOnRowInsert = false;
        }



        /// <summary>
        /// Handles a click on the measured checkbox. EditedFormattedValue gives the state the click
        /// produced before it is committed, and that state goes into item 1 and the row color.
        /// Ticking an ion with no pairs and item 3 "False" sets item 3 to "True".
        /// </summary>
        private void DataGridAdsPresent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int irow = e.RowIndex;
            dataRowID = irow;
            // dataRowID is assigned before the range check, so a header click leaves it at −1.
            // ReviseZedGraphfpH then draws nothing.
            if (irow < 0 || irow >= adsDataListAll.Count) return;
            if (!Convert.ToBoolean(dataGridAdsPresent[1, irow].EditedFormattedValue))
            {
                (adsDataListAll[irow] as ArrayList)[1] = "False";
                dataGridAdsPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
            }
            else
            {
                (adsDataListAll[irow] as ArrayList)[1] = "True";
                if (Convert.ToInt16((adsDataListAll[irow] as ArrayList)[2]) == 0 &&
                    (adsDataListAll[irow] as ArrayList)[3].ToString() == "False")
                {
                    (adsDataListAll[irow] as ArrayList)[3] = "True";
                } 
                dataGridAdsPresent.Rows[irow].DefaultCellStyle.BackColor = Color.LightGreen;
            }
            RevisefpHDataandGraphAreas(irow);
        }



        /// <summary>
        /// When an ion row is entered, the previously current ion is reconciled first, then the
        /// data panel is rebuilt for the new one.
        /// </summary>
        private void DataGridAdsPresent_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int irow = e.RowIndex;
            if (ignorecellentery == true) return;

            ignorecellentery = true;
            dataRowID = irow;

            // Only a previous row above index 0 is reconciled here.
            if (dataRowIDold > 0)
            {
                ReviewOldRowInfoatdataGridAdsPresent(dataRowIDold);
            }

            RevisefpHDataandGraphAreas(irow);
            ignorecellentery = false;
            // Recorded last; the data grid's Leave compares it with dataRowID.
            dataRowIDold = irow;
        }



        /// <summary>
        /// Brings an ion's flags, checkbox and colors back in line after the user leaves it, judged
        /// by item 1 (ticked), item 2 (pairs), item 4 (comment) and item 3 (complete). A ticked ion
        /// without pairs, or with incomplete pairs, is unticked. Only a ticked ion with complete
        /// data keeps a green row.
        /// </summary>
        private void ReviewOldRowInfoatdataGridAdsPresent(int irow)
        {
            // Nothing recorded for the ion: item 3 becomes "True", a box still showing ticked is
            // unticked, and the row goes white. CancelEdit drops a pending checkbox edit so the
            // forced false value sticks.
            if (Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[1]) == false &&
                 Convert.ToInt16((adsDataListAll[irow] as ArrayList)[2]) == 0 &&
                 (adsDataListAll[irow] as ArrayList)[4].ToString().Trim() == "")
            {
                (adsDataListAll[irow] as ArrayList)[3] = "True";
                if (Convert.ToBoolean(dataGridAdsPresent[1, irow].Value) == true)
                {
                    dataGridAdsPresent.CancelEdit();
                    dataGridAdsPresent[1, irow].Value = false;
                }
                dataGridAdsPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
                dataGridAdsPresent[1, irow].Style.BackColor = Color.White;
            }
            else if (Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[1]) == false &&
                (Convert.ToInt16((adsDataListAll[irow] as ArrayList)[2]) > 0 ||
                  (adsDataListAll[irow] as ArrayList)[4].ToString().Trim() != ""))
            {
                // Not ticked but has pairs or a comment: white row, with the checkbox cell
                // LightBlue when item 3 says complete and Pink otherwise.
                dataGridAdsPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
                if (Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[3]) == true) dataGridAdsPresent[1, irow].Style.BackColor = Color.LightBlue;
                else dataGridAdsPresent[1, irow].Style.BackColor = Color.Pink;
            }
            else if (Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[1]) == true &&
                      Convert.ToInt16((adsDataListAll[irow] as ArrayList)[2]) == 0)
            {
                (adsDataListAll[irow] as ArrayList)[1] = "False";
                (adsDataListAll[irow] as ArrayList)[3] = "True";
                // Ticked without pairs: unticked and marked complete. For example, an ion left
                // ticked with no pairs and the comment "estimated" ends unticked, with item 3
                // "True" and a LightBlue checkbox cell.
                dataGridAdsPresent.CancelEdit();
                dataGridAdsPresent[1, irow].Value = false;
                dataGridAdsPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
                if ((adsDataListAll[irow] as ArrayList)[4].ToString().Trim() == "") dataGridAdsPresent[1, irow].Style.BackColor = Color.White;
                else dataGridAdsPresent[1, irow].Style.BackColor = Color.LightBlue;
            }
            else if (Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[1]) == true &&
                      Convert.ToInt16((adsDataListAll[irow] as ArrayList)[2]) > 0 &&
                      Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[3]) == false)
            {
                (adsDataListAll[irow] as ArrayList)[1] = "False";
                // Ticked but incomplete: unticked, and the checkbox cell turns pink.
                dataGridAdsPresent.CancelEdit();
                dataGridAdsPresent[1, irow].Value = false;
                dataGridAdsPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
                dataGridAdsPresent[1, irow].Style.BackColor = Color.Pink;
            }
            else if (Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[1]) == true &&
                      Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[3]) == true)
            {
                // Ticked with complete data: both the row and the checkbox cell are green.
                dataGridAdsPresent.Rows[irow].DefaultCellStyle.BackColor = Color.LightGreen;
                dataGridAdsPresent[1, irow].Style.BackColor = Color.LightGreen;
            }
        }



        /// <summary>
        /// Leaving a cell of the ion grid. Leaving the name column only refreshes the row color
        /// from item 1. Leaving the checkbox column reconciles the ion, except when the grid no
        /// longer has focus.
        /// </summary>
        private void DataGridAdsPresent_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            int irow = e.RowIndex;
            int icol = e.ColumnIndex;

            if (icol == 1 && dataGridAdsPresent.Focused == false) return;

            int numadsDataListAll = adsDataListAll.Count;
            if (irow < 0 || irow >= numadsDataListAll) return;

            // Row color follows item 1 alone: green when ticked, white otherwise.
            if (icol == 0)
            {
                if (Convert.ToBoolean((adsDataListAll[irow] as ArrayList)[1]) == true)
                {
                    dataGridAdsPresent.Rows[irow].DefaultCellStyle.BackColor = Color.LightGreen;
                }
                else
                {
                    dataGridAdsPresent.Rows[irow].DefaultCellStyle.BackColor = Color.White;
                }
            }
            else ReviewOldRowInfoatdataGridAdsPresent(irow);
        }




        /// <summary>
        /// Compares the local copy with ControlCenter's stored set and writes it back if anything
        /// differs. fileWasModified is set to the result either way, so Done with no change sets it
        /// to false.
        /// </summary>
        private void BtnDone_Click(object sender, EventArgs e)
        {
            bool dataarrayChanged = false;

            int numberOrowsNew = adsDataListAll.Count;
            int numberOrowsOld = (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count;

            // Check to see if any modification to dat was made
            if ((chkBxShowpHonXaxis.Checked != ControlCenter.adspHonXaxis)) dataarrayChanged = true;
            else if (adsUnitOption != ControlCenter.adsDataUnits) dataarrayChanged = true;
            else if (chkBxShowpHonXaxis.Checked != ControlCenter.adspHonXaxis) dataarrayChanged = true;
            else if (numberOrowsNew != numberOrowsOld) dataarrayChanged = true;
            else
            {
                // Items are compared as strings, in order. A different item count or any differing
                // text, such as "1.0" against "1", counts as a change.
                for (int i = 0; i < adsDataListAll.Count; i++)
                {
                    int numadsDataListAllColumns = (adsDataListAll[i] as ArrayList).Count;
                    int numOldadsDataListAllColumns = ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Count;
                    if (numadsDataListAllColumns != numOldadsDataListAllColumns)
                    {
                        dataarrayChanged = true;
                        break;
                    }
                    for (int j = 0; j < numadsDataListAllColumns; j++)
                    {
                        string temp1 = (adsDataListAll[i] as ArrayList)[j].ToString();
                        string temp2 = ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[j];
                        if (temp1 != temp2)
                        {
                            dataarrayChanged = true;
                            break;
                        }
                    }
                    if (dataarrayChanged) break;
                }
            }
            ControlCenter.fileWasModified = dataarrayChanged;
            if (dataarrayChanged)
            {
                // Units and axis choice are stored for this data and also as the defaults kept in
                // Program.
                ControlCenter.adsDataUnits = adsUnitOption;
                ControlCenter.adspHonXaxis = chkBxShowpHonXaxis.Checked;
                Program.lastadsUnitOption = adsUnitOption;
                ControlCenter.adspHonXaxis = chkBxShowpHonXaxis.Checked;
                Program.lastadsShowpHonXaxis = chkBxShowpHonXaxis.Checked;
                (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList).Clear();
                int numberBigRows = adsDataListAll.Count;
                // Each ion is rebuilt as a new List<string>: the six header items, then at most
                // item-2 pairs. Anything past count × 2 after the header is dropped. The header
                // reads need at least six items per ion.
                for (int i = 0; i < numberBigRows; i++)
                {
                    List<string> loadThisBigRow = new List<string>();
                    (ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList).Add(loadThisBigRow);
                    int numberOset0params = (adsDataListAll[i] as ArrayList).Count;
                    string tempName = (adsDataListAll[i] as ArrayList)[0].ToString();
                    string dataMeasured = (adsDataListAll[i] as ArrayList)[1].ToString();
                    string numberOfPtsAdded = (adsDataListAll[i] as ArrayList)[2].ToString();
                    string truefalseAdded = (adsDataListAll[i] as ArrayList)[3].ToString();
                    string adsCommentAdded = (adsDataListAll[i] as ArrayList)[4].ToString();
                    string adsOffsetOffset = (adsDataListAll[i] as ArrayList)[5].ToString();
                    ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(tempName);
                    ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(dataMeasured);
                    ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(numberOfPtsAdded);
                    ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(truefalseAdded);
                    ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(adsCommentAdded);
                    ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(adsOffsetOffset);
                    int totalDataCorrections = Convert.ToInt16(numberOfPtsAdded);
                    bool moreDataThere = true;
                    // If the count promises more items than exist, the first missing one is
                    // written as " ", copying stops, and item 3 of the stored copy becomes
                    // "False". Count 3 with five data items stores two full pairs, the third pH
                    // and " ". An entry with no items past the header copies no pairs, whatever
                    // the count says.
                    if (numberOset0params > 6)
                    {
                        for (int j = 0; j < totalDataCorrections; j++)
                        {
                            int k = 6 + j * 2;
                            string pHnow, addsnow;
                            try
                            {
                                pHnow = (adsDataListAll[i] as ArrayList)[k].ToString();
                                ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(pHnow);
                            }
                            catch
                            {
                                moreDataThere = false;
                                ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(" ");
                            }
                            try
                            {
                                addsnow = (adsDataListAll[i] as ArrayList)[k + 1].ToString();
                                ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(addsnow);
                            }
                            catch
                            {
                                moreDataThere = false;
                                ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>).Add(" ");
                            }
                            if (moreDataThere == false) break;
                        }
                        if (moreDataThere == false) ((ControlCenter.adsDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[3] = "False";
                    }
                }
            }
            // Done leaves doneOnExit true and Cancel leaves it false; closing the window any other
            // way changes neither.
            ControlCenter.doneOnExit = true;
            Close();
        }


        /// <summary>
        /// Drops the local copy; the stored set and its flags stay as they were.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            ControlCenter.fileWasModified = false;
            ControlCenter.doneOnExit = false;
            Close();
        }



        /// <summary>
        /// Raised when the user starts a new row through the placeholder; inserts made by the code
        /// set ignoreAllOnRowInsert first. The new last row gets its number. In row fpHRowID, the
        /// value cell the user is not typing in turns pink, so typing a pH marks that row's
        /// adsorption as still missing.
        /// </summary>
        private void DataGridAds_fpH_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if(ignoreAllOnRowInsert) return;

            int numRows = dataGridAds_fpH.Rows.Count;
            dataGridAds_fpH.Rows[numRows - 1].Cells[0].Value = numRows.ToString();
            if (numRows > 1)
            {
                if (fpHCellID != 1) dataGridAds_fpH[1, fpHRowID].Style.BackColor = Color.Pink;
                if (fpHCellID != 2) dataGridAds_fpH[2, fpHRowID].Style.BackColor = Color.Pink;
            }
        }


        /// <summary>
        /// Sorts ion dataRowID's pairs by ascending pH, in the list and then in the grid. Pairs
        /// with adsorption but no pH go first, pairs with no values are dropped, and pairs with
        /// equal pH keep their original order. Nothing changes when no pH is lower than the one
        /// before it, or when the grid has fewer than two rows.
        /// </summary>
        private void DataGridAds_fpH_sortAscending()
        {
            sortpHingrid.Clear();
            sortAdsingrid.Clear();
            bool sorted1 = false;

            bool firstPassDone = false;
            string pHnow;
            string AdsnowS;
            double pHDub, pHlast = 0, pHnextToLast = 0;
            double pHNext = 0;
            string pHnah;
            string Asnh;
            int nextLastPolse = 0;
            double pHprev;

            List<int> polse = new List<int>();
            polse.Clear();

            // First pass: sorted1 becomes true at any pH lower than the one before it, counting
            // from 0, so a negative first pH also counts. nextLastPolse ends at the first index
            // holding the lowest pH.
            for (int i = 6; i < (adsDataListAll[dataRowID] as ArrayList).Count - 1; i += 2)
            {
                pHnow = (adsDataListAll[dataRowID] as ArrayList)[i].ToString().Trim();
                if (pHnow != "")
                {
                    pHDub = Convert.ToDouble(pHnow);
                    if (pHDub < pHlast) sorted1 = true;
                    pHlast = pHDub;
                    if ((!firstPassDone) || (pHDub < pHnextToLast))
                    {
                        pHnextToLast = pHDub;
                        nextLastPolse = i;
                        firstPassDone = true;
                    }
                }
            }
            // Already ascending, or nothing to order: the button hides and the list stays
            // untouched.
            if (!sorted1 || dataGridAds_fpH.RowCount < 2)
            {
                btnSortData.Visible = false;
                return;
            }
            // entries with adsorption but no pH go first
            for (int i = 6; i < (adsDataListAll[dataRowID] as ArrayList).Count - 1; i += 2)
            {
                pHnow = (adsDataListAll[dataRowID] as ArrayList)[i].ToString().Trim();
                if (i + 1 < (adsDataListAll[dataRowID] as ArrayList).Count )
                    AdsnowS = (adsDataListAll[dataRowID] as ArrayList)[i + 1].ToString().Trim();
                else
                    AdsnowS = "";
                if (pHnow == "" && AdsnowS != "")
                {
                    sortpHingrid.Add(" ");
                    sortAdsingrid.Add(AdsnowS);
                    polse.Add(i);
                }
            }

            // The lowest pH row follows the blank-pH rows; a blank adsorption is kept as " ".
            pHnah = (adsDataListAll[dataRowID] as ArrayList)[nextLastPolse].ToString().Trim();
            if (nextLastPolse + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                Asnh = (adsDataListAll[dataRowID] as ArrayList)[nextLastPolse + 1].ToString().Trim();
            else
                Asnh = " ";
            if (Asnh == "") Asnh = " ";
            sortpHingrid.Add(pHnah);
            sortAdsingrid.Add(Asnh);
            polse.Add(nextLastPolse);


            // pHprev tracks the last pH placed; every later pass picks values strictly above it.
            pHprev = pHnextToLast;
            for (int i = 6; i < (adsDataListAll[dataRowID] as ArrayList).Count - 1; i += 2)
            {
                pHnow = (adsDataListAll[dataRowID] as ArrayList)[i].ToString().Trim();
                // Rows with the same pH value as the lowest follow it in their original order.
                if (pHnow != "" && Convert.ToDouble(pHnow) == pHprev && i != nextLastPolse)
                {
                    pHnah = (adsDataListAll[dataRowID] as ArrayList)[i].ToString().Trim();
                    if (i + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                        Asnh = (adsDataListAll[dataRowID] as ArrayList)[i + 1].ToString().Trim();
                    else
                        Asnh = " ";
                    if (Asnh == "") Asnh = " ";
                    if (pHnah.Trim() == "") sortpHingrid.Add(" ");
                    else sortpHingrid.Add(pHnah);
                    if (Asnh.Trim() == "") sortAdsingrid.Add(" ");
                    else sortAdsingrid.Add(Asnh);
                    polse.Add(i);
                    if(pHnah.Trim() != "") pHprev = Convert.ToDouble(pHnah);
                }
            }

            // Each pass takes the smallest pH strictly above pHprev, then every row with the same
            // value. One pass per pair slot covers all distinct values. Example: pH 6, 4, 5 gives 4
            // first, then 5, then 6.
            for (int j = 6; j < (adsDataListAll[dataRowID] as ArrayList).Count - 1; j += 2)
            {
                nextLastPolse = 0;
                firstPassDone = false;
                for (int i = 6; i < (adsDataListAll[dataRowID] as ArrayList).Count - 1; i += 2)
                {
                    pHnow = (adsDataListAll[dataRowID] as ArrayList)[i].ToString().Trim();
                    if (pHnow != "")
                    {
                        pHDub = Convert.ToDouble(pHnow);
                        if (!firstPassDone && pHDub > pHprev)
                        {
                            pHNext = pHDub;
                            nextLastPolse = i;
                            firstPassDone = true;
                        }
                        else if (pHDub > pHprev && pHDub < pHNext)
                        {
                            pHNext = pHDub;
                            nextLastPolse = i;
                        }
                    }
                }
                // nextLastPolse stays 0 when no pH above pHprev remains, because real indices
                // start at 6. The extra passes then add nothing.
                if (nextLastPolse > 5)
                {
                    pHnah = (adsDataListAll[dataRowID] as ArrayList)[nextLastPolse].ToString().Trim();
                    if (nextLastPolse + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                        Asnh = (adsDataListAll[dataRowID] as ArrayList)[nextLastPolse + 1].ToString().Trim();
                    else
                        Asnh = " ";
                    if (Asnh == "") Asnh = " ";
                    if (pHnah.Trim() == "") sortpHingrid.Add(" ");
                    else sortpHingrid.Add(pHnah);
                    if (Asnh.Trim() == "") sortAdsingrid.Add(" ");
                    else sortAdsingrid.Add(Asnh);
                    polse.Add(nextLastPolse);
                    if (pHnah.Trim() != "") pHprev = Convert.ToDouble(pHnah);
                    for (int i = 6; i < (adsDataListAll[dataRowID] as ArrayList).Count - 1; i += 2)
                    {
                        pHnow = (adsDataListAll[dataRowID] as ArrayList)[i].ToString().Trim();
                        if (pHnow != "" && Convert.ToDouble(pHnow) == pHprev && i != nextLastPolse && nextLastPolse > 4)
                        {
                            pHnah = (adsDataListAll[dataRowID] as ArrayList)[i].ToString().Trim();
                            if (i + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                                Asnh = (adsDataListAll[dataRowID] as ArrayList)[i + 1].ToString().Trim();
                            else
                                Asnh = " ";
                            if (Asnh == "") Asnh = " ";
                            if (pHnah.Trim() == "") sortpHingrid.Add(" ");
                            else sortpHingrid.Add(pHnah);
                            if (Asnh.Trim() == "") sortAdsingrid.Add(" ");
                            else sortAdsingrid.Add(Asnh);
                            polse.Add(nextLastPolse);
                            if (pHnah.Trim() != "") pHprev = Convert.ToDouble(pHnah);
                        }
                    }
                }
            }
            // Writes the sorted pairs back from index 6 and removes leftover slots. Pairs (6,a),
            // (4,b), ( ,c), ( , ) become ( ,c), (4,b), (6,a); the empty fourth pair is removed and
            // item 2 becomes "3".
            for (int i = 6; i < (adsDataListAll[dataRowID] as ArrayList).Count - 1; i += 2)
            {
                int k = (i - 6) / 2;
                if (k < sortpHingrid.Count)
                {
                    (adsDataListAll[dataRowID] as ArrayList)[i] = sortpHingrid[k];
                    (adsDataListAll[dataRowID] as ArrayList)[i + 1] = sortAdsingrid[k];
                }
                else
                {
                    (adsDataListAll[dataRowID] as ArrayList).RemoveAt(i);
                    if (i < (adsDataListAll[dataRowID] as ArrayList).Count)
                        (adsDataListAll[dataRowID] as ArrayList).RemoveAt(i);
                    i -= 2;
                }
            }
            (adsDataListAll[dataRowID] as ArrayList)[2] = sortpHingrid.Count.ToString();
            // The grid is rebuilt with the flag set, so RowsAdded neither renumbers nor paints.
            // Each blank value is painted pink and each filled value white.
            ignoreAllOnRowInsert = true;
            dataGridAds_fpH.Rows.Clear();
            dataGridAds_fpH.Rows.Insert(0, sortpHingrid.Count);
            for (int i = 0; i < sortpHingrid.Count; i++)
            {
                dataGridAds_fpH[0, i].Value = (i + 1).ToString();
                dataGridAds_fpH[1, i].Value = sortpHingrid[i];
                dataGridAds_fpH[2, i].Value = sortAdsingrid[i];
                if (sortpHingrid[i].Trim() == "") dataGridAds_fpH[1, i].Style.BackColor = Color.Pink;
                else dataGridAds_fpH[1, i].Style.BackColor = Color.White;

                if (sortAdsingrid[i].Trim() == "") dataGridAds_fpH[2, i].Style.BackColor = Color.Pink;
                else dataGridAds_fpH[2, i].Style.BackColor = Color.White;

            }
            btnSortData.Visible = false;
            ignoreAllOnRowInsert = false;
            ReviseZedGraphfpH();
        }



        /// <summary>
        /// Key release in the data grid: Backspace or Delete clears the current value, the
        /// row-moving keys move the highlight, and key value 86 pastes clipboard text into the
        /// grid. fpHRowID and fpHCellID are refreshed from the current cell first.
        /// </summary>
        private void DataGridAds_fpH_KeyUp(object sender, KeyEventArgs e)
        {
            string keyValue = e.KeyValue.ToString();
            // Expects a current row and cell; both are read without a null check.
            fpHRowID = dataGridAds_fpH.CurrentRow.Index;    // current row  cell is on
            fpHCellID = dataGridAds_fpH.CurrentCell.ColumnIndex;    // current column cell is on
            int  pasteRowID = 0;
            int pasteCellID = fpHCellID;

            if (keyValue == "8" || keyValue == "46")   //this is the DEL or Backspace key 
            {
                if (fpHRowID > -1 && fpHCellID > 0)
                {
                    dataGridAds_fpH[fpHCellID, fpHRowID].Value = " ";
                    // The cleared cell's list slot: row 2 in the adsorption column is index 6 + 4
                    // + 1 = 11. A slot past the list end is cleared only in the grid.
                    int iindex = 6 + (fpHRowID * 2) + (fpHCellID - 1);
                    if (iindex < (adsDataListAll[dataRowID] as ArrayList).Count)
                    {
                        (adsDataListAll[dataRowID] as ArrayList)[iindex] = " ";
                    }
                }
            }

            // The current cell has already moved by the time KeyUp arrives, so the highlight
            // follows the new row. It is read from the list, with the offset added.
            if (keyValue == "38" || keyValue == "40" || keyValue == "33" || keyValue == "34")  //this is the arrowsup, arrowsdown, page up and down keys
            {
                if (fpHRowID >= 0)
                {
                    zgHighlightCurve.Clear();
                    int iindex = (fpHRowID * 2) + 6;
                    if (iindex + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                    {
                        string tempName = (adsDataListAll[dataRowID] as ArrayList)[iindex].ToString();
                        string tempys = (adsDataListAll[dataRowID] as ArrayList)[iindex + 1].ToString();
                        string tempadsOffset = (adsDataListAll[dataRowID] as ArrayList)[5].ToString();

                        if (tempys.Trim() != "" && tempName.Trim() != "")
                        {
                            double xs = Convert.ToDouble(tempys) + Convert.ToDouble(tempadsOffset);
                            double ys = Convert.ToDouble(tempName);
                            if (!chkBxShowpHonXaxis.Checked)
                                zgHighlightCurve.AddPoint(xs, ys);
                            else
                                zgHighlightCurve.AddPoint(ys, xs);
                        }
                    }
                    zedGraphfpH.Refresh();
                }
            }
            // Paste fills rows downward from the current row, one clipboard line per row. If the
            // first line contains a tab, every line is read as pH then adsorption, and lines
            // without a tab are skipped. Otherwise each line is a single value for the current
            // column. Values that do not parse become " ".
            if (keyValue == "86" && Clipboard.ContainsText() && fpHRowID > -1)
            {
                string DoneText = "", rawFpHAdsclip, pasteRow;
                string forfpH = "";
                string forAds = "";
                int tabs = 1;
                bool eof = false;
                bool annoy = false;
                rawFpHAdsclip = Clipboard.GetText().ToString().Trim();
                pasteRow = rawFpHAdsclip + "\r\n"; 
                if (rawFpHAdsclip.Trim() != "")
                {
                    // Only the first line decides the mode; its tabs are counted, but only whether
                    // any exist matters.
                    DoneText = pasteRow.Substring(0, pasteRow.IndexOf("\r\n")).Trim();
                    int numTabs = 0;
                    while (DoneText.Contains("\t"))
                    {
                        DoneText = DoneText.Substring(DoneText.IndexOf("\t") + 1).Trim();
                        numTabs++;
                    }
                    if (numTabs > 0) tabs = 2;
                    pasteRow = rawFpHAdsclip + "\r\n";
                    while (pasteRow.Contains("\r\n"))
                    {
                        pasteRowID++; //count number of rows in the paste region
                        DoneText = pasteRow.Substring(0, pasteRow.IndexOf("\r\n")).Trim();
                        pasteRow = pasteRow.Substring(pasteRow.IndexOf("\r\n") + 2);
                        if ((DoneText.Contains("\t") && tabs > 1) || tabs == 1)
                        {
                            // With three or more fields, the second and third are used, which
                            // skips a leading index column: "1\t6.5\t0.2" gives pH 6.5 and
                            // adsorption 0.2. With two fields, the first and second are used.
                            if (DoneText.Contains("\t"))
                            {
                                forfpH = DoneText.Substring(0, DoneText.IndexOf("\t")).Trim();
                                forAds = DoneText.Substring(DoneText.IndexOf("\t") + 1).Trim();
                                if (forAds.Contains("\t"))
                                {
                                    forfpH = forAds.Substring(0, forAds.IndexOf("\t")).Trim();
                                    forAds = forAds.Substring(forAds.IndexOf("\t")).Trim();
                                    if (forAds.Contains("\t")) forAds = forAds.Substring(0, forAds.IndexOf("\t")).Trim();
                                }
                            }
                            else if (fpHCellID == 1)
                            {
                                forfpH = DoneText;
                                forAds = " ";
                            }
                            else if (fpHCellID == 2)
                            {
                                forfpH = " ";
                                forAds = DoneText;
                            }

                            if (forfpH.Trim() != "")
                            {
                                try
                                {
                                    System.Convert.ToDouble(forfpH);
                                }
                                catch
                                {
                                    forfpH = " ";
                                }
                            }
                            if (forAds.Trim() != "")
                            {
                                try
                                {
                                    System.Convert.ToDouble(forAds);
                                }
                                catch
                                {
                                    forAds = " ";
                                }
                            }
                            if (forfpH.Trim() == "") forfpH = " ";
                            if (forAds.Trim() == "") forAds = " ";

                            // List index of this row's pH. The count is read so that inserts can
                            // raise it.
                            int icnowstart = fpHRowID * 2 + 6; 
                            int countplot = Convert.ToInt16((adsDataListAll[dataRowID] as ArrayList)[2].ToString()); //number of pH-Ads data pairs

                            //if this row already exists fpHRowID is simply reused; else we add a row for the data
                            ignoreAllOnRowInsert = true;
                            // Null cells get " " so the ToString calls in the conflict checks
                            // cannot fail.
                            if (dataGridAds_fpH[1, fpHRowID].Value == null) dataGridAds_fpH[1, fpHRowID].Value = " ";
                            if (dataGridAds_fpH[2, fpHRowID].Value == null) dataGridAds_fpH[2, fpHRowID].Value = " ";

                            // On the placeholder row, a grid row is inserted in front of it. The
                            // list gets adsorption inserted first and then pH at the same index,
                            // which puts pH ahead of its adsorption. The count grows by one.
                            if (fpHRowID > dataGridAds_fpH.RowCount - 2) //this row does not exist, so we add one
                            {
                                //add the row to adsDataListAll and to dataGridAds_fpH
                                dataGridAds_fpH.Rows.Insert(fpHRowID, 1);
                                dataGridAds_fpH[1, fpHRowID].Value = forfpH;
                                dataGridAds_fpH[2, fpHRowID].Value = forAds;
                                (adsDataListAll[dataRowID] as ArrayList).Insert(icnowstart, forAds);
                                (adsDataListAll[dataRowID] as ArrayList).Insert(icnowstart, forfpH);
                                countplot++;
                                (adsDataListAll[dataRowID] as ArrayList)[2] = countplot.ToString();
                            }
                            else // the row already exists, so data may be overwritten later
                            {
                                // tabs==1 means a single column was pasted; tabs==2 means tab-separated columns
                                if (tabs == 1)
                                {
                                    // Single-column mode: a conflict exists only when the target
                                    // cell of the pasted column already holds a value.
                                    if ((forfpH.Trim() != "" && dataGridAds_fpH[1, fpHRowID].Value.ToString().Trim() != "") ||
                                        (forAds.Trim() != "" && dataGridAds_fpH[2, fpHRowID].Value.ToString().Trim() != ""))    // are data slated for overwriting
                                    {
                                        // The question is asked once per paste, and the answer
                                        // applies to every later conflicting line. Yes overwrites.
                                        // No inserts new rows at the current position and pushes
                                        // existing rows down. Cancel stops, keeping the lines
                                        // already pasted.
                                        if (!annoy)     // ask 1st time only
                                        {
                                            DialogResult answer = MessageBox.Show("Data already exists. Do you wish to overwrite the data? \r\n\r\n YES = overwrite the data. \r\n NO = insert new data in new rows.\r\n CANCEL = stop here.", "Data Overwrite?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                            if (answer == DialogResult.Cancel) { ignoreAllOnRowInsert = false; return; }
                                            if (answer == DialogResult.Yes) eof = false;
                                            if (answer == DialogResult.No) eof = true;
                                            annoy = true;
                                        }
                                        // Inserting: fpHRowID advances after each line. Two lines
                                        // pasted with No at row 1 land in rows 1 and 2, and the
                                        // old row 1 ends up in row 3.
                                        if (eof)     // insert new rows
                                        {
                                            dataGridAds_fpH.Rows.Insert(fpHRowID, 1);
                                            dataGridAds_fpH[1, fpHRowID].Value = forfpH;
                                            dataGridAds_fpH[2, fpHRowID].Value = forAds;
                                            (adsDataListAll[dataRowID] as ArrayList).Insert(icnowstart, forAds);
                                            (adsDataListAll[dataRowID] as ArrayList).Insert(icnowstart, forfpH);
                                            countplot++;
                                            (adsDataListAll[dataRowID] as ArrayList)[2] = countplot.ToString();
                                        }
                                        else // overwrite
                                        {
                                            // Overwriting in single-column mode writes only the
                                            // column the paste started in. The adsorption slot is
                                            // appended when the list ends before it.
                                            if ((pasteCellID == 1)) // pasted into the pH column
                                            {
                                                dataGridAds_fpH[1, fpHRowID].Value = forfpH;
                                                (adsDataListAll[dataRowID] as ArrayList)[icnowstart] = forfpH;
                                            }
                                            else if ((pasteCellID == 2)) // pasted into the adsorption column
                                            {
                                                dataGridAds_fpH[2, fpHRowID].Value = forAds;
                                                if (icnowstart + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                                                    (adsDataListAll[dataRowID] as ArrayList)[icnowstart + 1] = forAds;
                                                else (adsDataListAll[dataRowID] as ArrayList).Add(forAds);
                                            }
                                        }
                                    }
                                    else  // no new data, so just update data table
                                    {
                                        if ((pasteCellID == 1)) // pasted into the pH column
                                        {
                                            dataGridAds_fpH[1, fpHRowID].Value = forfpH;
                                            (adsDataListAll[dataRowID] as ArrayList)[icnowstart] = forfpH;
                                        }
                                        else if ((pasteCellID == 2)) // pasted into the adsorption column
                                        {
                                            dataGridAds_fpH[2, fpHRowID].Value = forAds;
                                            if (icnowstart + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                                                (adsDataListAll[dataRowID] as ArrayList)[icnowstart + 1] = forAds;
                                            else (adsDataListAll[dataRowID] as ArrayList).Add(forAds);
                                        }
                                    }
                                }
                                else // data went in as two columns
                                {
                                    // Two-column mode: any value already in the row counts as a
                                    // conflict.
                                    if (dataGridAds_fpH[1, fpHRowID].Value.ToString().Trim() != "" || dataGridAds_fpH[2, fpHRowID].Value.ToString().Trim() != "")
                                    {
                                        if (!annoy)     // ask 1st time only
                                        {
                                            DialogResult answer = MessageBox.Show("Data already exists. Do you wish to overwrite the data? \r\n\r\n YES = overwrite the data. \r\n NO = insert new data in new rows.\r\n CANCEL = stop here.", "Data Overwrite?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                            if (answer == DialogResult.Cancel) { ignoreAllOnRowInsert = false; return; }
                                            if (answer == DialogResult.Yes) eof = false;
                                            if (answer == DialogResult.No) eof = true;
                                            annoy = true;
                                        }
                                        if (eof) // insert new rows
                                        {
                                            dataGridAds_fpH.Rows.Insert(fpHRowID, 1);
                                            dataGridAds_fpH[1, fpHRowID].Value = forfpH;
                                            dataGridAds_fpH[2, fpHRowID].Value = forAds;
                                            (adsDataListAll[dataRowID] as ArrayList).Insert(icnowstart, forAds);
                                            (adsDataListAll[dataRowID] as ArrayList).Insert(icnowstart, forfpH);
                                            countplot++;
                                            (adsDataListAll[dataRowID] as ArrayList)[2] = countplot.ToString();
                                        }
                                        else // overwrite
                                        {
                                            // Overwriting in two-column mode replaces both values
                                            // of the row, in the grid and in the list.
                                            dataGridAds_fpH[1, fpHRowID].Value = forfpH;
                                            dataGridAds_fpH[2, fpHRowID].Value = forAds;
                                            (adsDataListAll[dataRowID] as ArrayList)[icnowstart] = forfpH;
                                            if (icnowstart + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                                                (adsDataListAll[dataRowID] as ArrayList)[icnowstart + 1] = forAds;
                                            else (adsDataListAll[dataRowID] as ArrayList).Add(forAds);
                                        }
                                    }
                                    else
                                    {
                                        dataGridAds_fpH[1, fpHRowID].Value = forfpH;
                                        dataGridAds_fpH[2, fpHRowID].Value = forAds;
                                        (adsDataListAll[dataRowID] as ArrayList)[icnowstart] = forfpH;
                                        if (icnowstart + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                                            (adsDataListAll[dataRowID] as ArrayList)[icnowstart + 1] = forAds;
                                        else (adsDataListAll[dataRowID] as ArrayList).Add(forAds);
                                    }
                                }
                            }

                            // Commits the row and moves on, so the next line goes one row further
                            // down.
                            dataGridAds_fpH.EndEdit();
                            fpHRowID++;
                        }
                    }

                    // After pasting, every row except the placeholder is renumbered and recolored.
                    // Blank cells turn pink. A pH lower than the row above or higher than the row
                    // below turns pink and shows the sort button. Other filled cells turn white.
                    for (int irow = 0; irow < (dataGridAds_fpH.RowCount - 1); irow++)
                    {
                        forfpH = Convert.ToString(dataGridAds_fpH[1, irow].Value);
                        forAds = Convert.ToString(dataGridAds_fpH[2, irow].Value);
                        if (forfpH == "") dataGridAds_fpH[1, irow].Value = " ";
                        if (forAds == "") dataGridAds_fpH[2, irow].Value = " ";
                        if (forfpH.Trim() == "" && irow < dataGridAds_fpH.RowCount - 1) dataGridAds_fpH[1, irow].Style.BackColor = Color.Pink;
                        else if (forfpH.Trim() != "" && irow > 0 &&
                                 dataGridAds_fpH[1, irow - 1].Value.ToString().Trim() != "" &&
                                 Convert.ToDouble(forfpH) < Convert.ToDouble(dataGridAds_fpH[1, irow - 1].Value.ToString()))
                        {
                            btnSortData.Visible = true;
                            dataGridAds_fpH[1, irow].Style.BackColor = Color.Pink;
                        }
                        else if (forfpH.Trim() != "" && irow < dataGridAds_fpH.RowCount - 2 &&
                                     Convert.ToString(dataGridAds_fpH[1, irow + 1].Value).Trim() != "" &&
                                     Convert.ToDouble(forfpH) > Convert.ToDouble(dataGridAds_fpH[1, irow + 1].Value.ToString()))
                        {
                            btnSortData.Visible = true;
                            dataGridAds_fpH[1, irow].Style.BackColor = Color.Pink;
                        }
                        else if (forfpH.Trim() != "") dataGridAds_fpH[1, irow].Style.BackColor = Color.White;
                        if (forAds.Trim() == "" && irow < dataGridAds_fpH.RowCount - 1) dataGridAds_fpH[2, irow].Style.BackColor = Color.Pink;
                        else if (forAds.Trim() != "") dataGridAds_fpH[2, irow].Style.BackColor = Color.White;
                        dataGridAds_fpH.Rows[irow].Cells[0].Value = (irow + 1).ToString();
                    }
                    // The placeholder row is numbered with the row count.
                    dataGridAds_fpH.Rows[dataGridAds_fpH.RowCount - 1].Cells[0].Value = dataGridAds_fpH.RowCount;
                    
                    // Focus moves to the ion grid and back, which raises the data grid's Leave and
                    // Enter handlers on the pasted data.
                    dataGridAds_fpH.Focus();
                    dataGridAdsPresent.Focus();
                    dataGridAds_fpH.Focus();

                    // The cursor goes to the paste column, in row fpHRowID plus the number of
                    // lines read, limited to the last row. fpHRowID has already advanced once for
                    // each line used.
                    pasteRowID = pasteRowID + fpHRowID;
                    if (pasteRowID >= dataGridAds_fpH.RowCount) pasteRowID = dataGridAds_fpH.RowCount - 1;
                    // Clearing CurrentCell first makes the assignment below a change of cell even
                    // when the target was already current.
                    dataGridAds_fpH.CurrentCell = null;
                    dataGridAds_fpH.CurrentCell = dataGridAds_fpH[pasteCellID, pasteRowID];
                    ignoreAllOnRowInsert = false;
                    ReviseZedGraphfpH();
                }
                Clipboard.Clear();  // clear the clipboard after copying to avoid cross contamination between pastes
            }
        }



        /// <summary>
        /// Mono raises CellEnter and CellLeave only when the current cell changes, not when the
        /// grid gets or loses focus as .NET does; Enter and Leave raise them for the current cell.
        /// </summary>
        private void DataGridAds_fpH_Enter(object sender, EventArgs e)
        {
            if (dataGridAds_fpH.CurrentCell != null) DataGridAds_fpH_CellEnter(sender, new DataGridViewCellEventArgs(dataGridAds_fpH.CurrentCell.ColumnIndex, dataGridAds_fpH.CurrentCell.RowIndex));
        }

        /// <summary>
        /// When focus leaves the data grid, the ion's list is brought in line with the grid.
        /// Trailing empty rows go, the count and list length are set from the rows left, the flags
        /// follow from whether every pair parses, and then the pairs are sorted and the ion row
        /// recolored.
        /// </summary>
        private void DataGridAds_fpH_Leave(object sender, EventArgs e)
        {
            if (dataGridAds_fpH.CurrentCell != null) DataGridAds_fpH_CellLeave(sender, new DataGridViewCellEventArgs(dataGridAds_fpH.CurrentCell.ColumnIndex, dataGridAds_fpH.CurrentCell.RowIndex));
            dataGridAds_fpH.EndEdit();

            // When focus goes to Insert, Delete, Clear or Cancel, this bookkeeping is skipped and
            // those buttons work on the grid as it stands.
            if (btnInsertRow.Focused || btnDeleteRow.Focused || btnClearGrid.Focused || btnCancel.Focused) return;

            // Skipped while the ion grid's CellEnter is still running, because that handler
            // assigns dataRowIDold last.
            if (dataRowIDold != dataRowID) return; // not on beginning row yet.

            // The checkbox state is kept here so complete data can restore the user's choice
            // below.
            bool useOldValueOfMeaser = Convert.ToBoolean(dataGridAdsPresent[1, dataRowID].Value);

            string fphstr, adsstr;

            //remove trailing empty rows
            for (int i = (dataGridAds_fpH.RowCount) - 2; i >= 0; i--)
            {
                // Runs from RowCount − 2, skipping the placeholder, and stops at the last row
                // holding a value; blank rows between data rows stay.
                try { fphstr = dataGridAds_fpH[1, i].Value.ToString().Trim(); }
                catch { fphstr = ""; }
                try { adsstr = dataGridAds_fpH[2, i].Value.ToString().Trim(); }
                catch { adsstr = ""; }
                if (fphstr != "" || adsstr != "") break;
                dataGridAds_fpH.Rows.RemoveAt(i);
            }

            //adjust number of fpH-Ads; (pairs of data) to account for additions or removal of data 
            int numberfPHAds = dataGridAds_fpH.RowCount - 1;
            (adsDataListAll[dataRowID] as ArrayList)[2] = numberfPHAds.ToString();
            bool count2false = false;
            int acount = (adsDataListAll[dataRowID] as ArrayList).Count;
            // List items past count × 2 after the header are dropped. With 3 rows left and 14
            // items, 14 − 6 = 8 exceeds 6, so two items are removed from index 12.
            if (acount - 6 > numberfPHAds * 2) (adsDataListAll[dataRowID] as ArrayList).RemoveRange((numberfPHAds * 2) + 6, acount - (numberfPHAds * 2) - 6);

            if (numberfPHAds < 1) count2false = true;
            else
            {
                try
                {
                    for (int i = 0; i < numberfPHAds; i++)
                    {
                        int iindex = i * 2 + 6;
                        double fpHnow = System.Convert.ToDouble((adsDataListAll[dataRowID] as ArrayList)[iindex].ToString());
                        double Adsnow = System.Convert.ToDouble((adsDataListAll[dataRowID] as ArrayList)[iindex + 1].ToString());
                        if (fpHnow.ToString().Trim() == "" || Adsnow.ToString().Trim() == "")
                        {
                            count2false = true;
                            break;
                        }
                    }
                }
                catch
                {
                    count2false = true;
                }
            }

            // Incomplete or empty data untick the ion. Item 3 becomes "True" when there are no
            // pairs, so a comment alone can stand, and "False" when pairs lack values. Three rows
            // with the second adsorption blank give item 1 "False" and item 3 "False", and the
            // review below paints the cell pink.
            if (count2false == true || numberfPHAds == 0)
            {
                (adsDataListAll[dataRowID] as ArrayList)[1] = "False";
                if (numberfPHAds == 0) (adsDataListAll[dataRowID] as ArrayList)[3] = "True"; // data allowed to be represented as an annotation
                else (adsDataListAll[dataRowID] as ArrayList)[3] = "False";
                dataGridAdsPresent[1, dataRowID].Value = "False";
            }
            else
            {
                // Complete data restore the checkbox as it was. Item 1 is set only when the box is
                // ticked, so an unticked ion stays unmeasured.
                dataGridAdsPresent[1, dataRowID].Value = useOldValueOfMeaser;
                if (Convert.ToBoolean  (dataGridAdsPresent[1, dataRowID].Value) == true)
                {
                    (adsDataListAll[dataRowID] as ArrayList)[1] = "True";
                }
                (adsDataListAll[dataRowID] as ArrayList)[3] = "True";
            }
            // Sorting runs before the review, so the recolor sees the final list.
            DataGridAds_fpH_sortAscending();
            ReviewOldRowInfoatdataGridAdsPresent(dataRowID);
        }




        /// <summary>
        /// Entering a data cell moves the highlight to that row. For a value column it also records
        /// the old value and color, pads the list so the cell's slot exists, colors the ion row
        /// green and paints the cell LightBlue while it is edited.
        /// </summary>
        private void DataGridAds_fpH_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if(ignoreAllOnRowInsert) return;

            int irow = e.RowIndex;
            int icol = e.ColumnIndex;
            fpHRowID = irow;
            fpHCellID = icol;

            int numRows = dataGridAds_fpH.RowCount;
            if ((irow < 0 || irow >= numRows)) return;

            if (fpHRowID >= 0)
            {
                zgHighlightCurve.Clear();
                // Pair of the entered row in the list; the highlight is skipped when either value
                // is blank.
                int iindex = (fpHRowID * 2) + 6;
                if (iindex + 1 < (adsDataListAll[dataRowID] as ArrayList).Count)
                {
                    string tempName = (adsDataListAll[dataRowID] as ArrayList)[iindex].ToString();
                    string tempys = (adsDataListAll[dataRowID] as ArrayList)[iindex + 1].ToString();
                    string tempadsOffset = (adsDataListAll[dataRowID] as ArrayList)[5].ToString();
                    if (tempys.Trim() != "" && tempName.Trim() != "")
                    {
                        double xs = Convert.ToDouble(tempys) + Convert.ToDouble(tempadsOffset);
                        double ys = Convert.ToDouble(tempName);
                        if (!chkBxShowpHonXaxis.Checked)
                            zgHighlightCurve.AddPoint(xs, ys);
                        else
                            zgHighlightCurve.AddPoint(ys, xs);
                    }
                }
                zedGraphfpH.Refresh();
            }

            // The number column needs no value bookkeeping.
            if (icol == 0) return;

            // It looks like increasing number is desired
            if (irow > -1 && dataGridAds_fpH.RowCount > irow && dataGridAds_fpH[0, irow].EditedFormattedValue.ToString().Trim() == "")
                dataGridAds_fpH[0, irow].Value = (irow + 1).ToString();

            // Only the row color changes here. Item 1 is set by the checkbox and by the grid's
            // Leave.
            if (dataRowID > -1 && dataGridAdsPresent.Rows[dataRowID].DefaultCellStyle.BackColor != Color.LightGreen)
            {
                dataGridAdsPresent.Rows[dataRowID].DefaultCellStyle.BackColor = Color.LightGreen;
            }
            // An ion shown without a graph gets one as soon as a value cell is entered.
            if (grpBxShowGraph.Visible == false)
            {
                grpBxShowGraph.Show();
                ReviseZedGraphfpH();
            }

            //get information about this region
            int ii = 6;
            // The cell's list index is 6 + 2 × row + column − 1. A shorter list is padded with " "
            // up to that index, so CellLeave can store into it: row 3, column 2 needs index 13,
            // and a 12-item list gets two items.
            ii = ii + irow * 2;
            int acount = (adsDataListAll[dataRowID] as ArrayList).Count;
            if ((ii - 1 + icol) < acount) adsValueOld = (adsDataListAll[dataRowID] as ArrayList)[ii - 1 + icol].ToString();
            else
            {
                for (int i = acount; i < (ii + icol); i++)
                {
                    (adsDataListAll[dataRowID] as ArrayList).Add(" ");
                }
                adsValueOld = "";
            }
            // A cell that is already LightBlue keeps the color remembered before.
            if (dataGridAds_fpH[icol, irow].Style.BackColor.Name != "LightBlue")
            {
                adsColorOld = dataGridAds_fpH[icol, irow].Style.BackColor.Name;
            }
            dataGridAds_fpH[icol, irow].Style.BackColor = Color.LightBlue;
        }



        /// <summary>
        /// Validates and stores the value left in a data cell. The text is normalized, its decimal
        /// separator adapted to Program.decimalSeparationStr, and unparsable text replaced by the
        /// old value. The result goes into the list slot CellEnter prepared, the cell is recolored,
        /// and the plot is redrawn when a valid value changed.
        /// </summary>
        private void DataGridAds_fpH_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Consumes the one-shot skip set by Delete Row.
            if (ignorecellleave)
            {
                ignorecellleave = false;
                return;
            }
            if (ignoreAllOnRowInsert) return;
            // Leaving towards Cancel stores nothing; Cancel drops the local copy in any case.
            if (btnCancel.Focused) return; 

            int irow = e.RowIndex;
            int icol = e.ColumnIndex;
            bool markedvaluesNA = false;

            int numRows = dataGridAds_fpH.Rows.Count;
            if (irow < 0 || irow >= numRows) return;
            //if this is the run column return to white and leave
            if (icol == 0)
            {
                dataGridAds_fpH.Rows[irow].DefaultCellStyle.BackColor = Color.White;
                return;
            }

            int ii = 6;
            ii += irow * 2 + icol - 1;
            //check to see if this value is a valid number to remove trailing ., -, +, or non-numbers
            string value = "",val2="";
            bool touched = false;

            try
            {
                //chop off the trailing nonsense
                value = dataGridAds_fpH[icol, irow].EditedFormattedValue.ToString().Trim();
                // The minus sign is held in val2 and put back at the end. A plus is dropped, runs
                // of zeros shrink, and a bare leading separator gets a zero. "007" becomes "7",
                // "+.5" becomes "0.5" and "-.5" becomes "-0.5".
                if (value.StartsWith("-"))
                {
                    value = value.Substring(1);
                    val2 = "-";
                    touched = true;
                }

                if (value.StartsWith("+"))
                {
                    value = value.Substring(1);
                    touched = true;
                }

                while (value.StartsWith("00"))
                {
                    value = value.Substring(1);
                    touched = true;
                }
                if (value.StartsWith("0") && value.Length > 1)
                {
                    if (value.Substring(1, 1) != "," || value.Substring(1, 1) != ".")
                    {
                        value = value.Substring(1);
                        touched = true;
                    }
                }
                if (value.StartsWith(",") || value.StartsWith("."))
                {
                    value = "0" + value;
                    touched = true;
                }
                if (val2 == "-")
                {
                    value = val2 + value;
                }

                // Changed text is written back to the cell, and RefreshEdit shows it in the open
                // editor.
                if (touched == true)
                {
                    dataGridAds_fpH[icol, irow].Value = value;
                    dataGridAds_fpH.RefreshEdit();
                }
                // The separator is converted to Program.decimalSeparationStr before parsing, with
                // a notice. With "," set, "6.5" becomes "6,5".
                if (Program.decimalSeparationStr == "," && value.Contains("."))
                {
                    value = value.Replace(".", ",");
                    dataGridAds_fpH[icol, irow].Value = value;
                    dataGridAds_fpH.RefreshEdit();
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && value.Contains(","))
                {
                    value = value.Replace(",", ".");
                    dataGridAds_fpH[icol, irow].Value = value;
                    dataGridAds_fpH.RefreshEdit();
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Parsing serves only as a check; failure jumps to the catch.
                System.Convert.ToDouble(value);
            }
            catch
            {
                // An emptied cell stores " " and turns pink unless it is the placeholder row.
                // Other bad text brings back adsValueOld with an error message. Neither case
                // redraws.
                if (value.Trim() == "")     // empty row
                {
                    if (irow < dataGridAds_fpH.RowCount - 1) dataGridAds_fpH[icol, irow].Style.BackColor = Color.Pink;
                    value = " ";
                }
                else
                {
                    MessageBox.Show("Ignoring value entered for row " + (irow + 1).ToString() + ".\r\n\r\nThe value [ " + value + " ] is not a valid number." +
                                    "\r\nPrevious value [ " + adsValueOld + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    value = adsValueOld;
                    dataGridAds_fpH.CancelEdit();
                    if(adsValueOld != dataGridAds_fpH[icol,irow].EditedFormattedValue.ToString()) dataGridAds_fpH[icol, irow].Value = adsValueOld;
                }
                markedvaluesNA = true;
            }

            (adsDataListAll[dataRowID] as ArrayList)[ii] = value;
            // Blank neighbouring pH cells get " " so the order checks below can call ToString on
            // them.
            if (irow > 0 && dataGridAds_fpH[1, irow-1].Value == null)
            {
                dataGridAds_fpH[1, irow-1].Value = " ";
            }
            if (irow < dataGridAds_fpH.RowCount - 2 && dataGridAds_fpH[1, irow+1].Value == null)
            {
                dataGridAds_fpH[1, irow+1].Value = " ";
            }
            // An unchanged value gets its remembered color back and a blank turns pink. A pH below
            // the row above, or above the row below, turns pink and shows the sort button, as when
            // 5 is typed under 7. A row with both cells empty turns white, and anything else is
            // white.
            if (value.Trim() == adsValueOld.Trim() && value.Trim() != "" )     // same value as earlier
            {
                if (adsColorOld == "Pink") dataGridAds_fpH[icol, irow].Style.BackColor = Color.Pink;
                if (adsColorOld == "White" || adsColorOld == "0") dataGridAds_fpH[icol, irow].Style.BackColor = Color.White;
            }
            else if (value.Trim() == "" && irow < dataGridAds_fpH.RowCount - 1) dataGridAds_fpH[icol, irow].Style.BackColor = Color.Pink;
            else if (icol == 1 && value.Trim() != "" && irow > 0 && dataGridAds_fpH[1, irow - 1].Value.ToString().Trim() != "" &&
                                Convert.ToDouble (value) < Convert.ToDouble (dataGridAds_fpH[1, irow-1].Value.ToString()))   // pH out of order
            {
                btnSortData.Visible = true;
                dataGridAds_fpH[1, irow].Style.BackColor = Color.Pink;
            }
            else if (icol == 1 && value.Trim() != "" && irow < dataGridAds_fpH.RowCount - 2 && dataGridAds_fpH[1, irow + 1].Value.ToString().Trim() != "" &&
                                Convert.ToDouble(value) > Convert.ToDouble(dataGridAds_fpH[1, irow + 1].Value.ToString()))   // pH out of order
            {
                btnSortData.Visible = true;
                dataGridAds_fpH[1, irow].Style.BackColor = Color.Pink;
            }
            else if ((dataGridAds_fpH[1, irow].EditedFormattedValue == null || dataGridAds_fpH[1, irow].EditedFormattedValue.ToString().Trim() == "") &&
                     (dataGridAds_fpH[2, irow].EditedFormattedValue == null || dataGridAds_fpH[2, irow].EditedFormattedValue.ToString().Trim() == "") &&
                     irow < dataGridAds_fpH.RowCount) // row became no data, restore color
            {
                dataGridAds_fpH[1, irow].Style.BackColor = Color.White;
                dataGridAds_fpH[2, irow].Style.BackColor = Color.White;
            }
            else dataGridAds_fpH[icol, irow].Style.BackColor = Color.White;

            // now take care of the new index number
            dataGridAds_fpH.EndEdit();
            // Redraws only for a new value that parsed.
            if (value != adsValueOld && !markedvaluesNA)
                ReviseZedGraphfpH();
        }


        /// <summary>
        /// Hovering a filled adsorption cell sets its tooltip to offset plus measured value, when
        /// the offset box holds a positive number: offset 0.5 and value 1.2 give 1.7. Other
        /// columns, the placeholder and blank cells are left alone.
        /// </summary>
        private void DataGridAds_fpH_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            int irow, icol;
            irow = e.RowIndex;
            icol = e.ColumnIndex;

            if (irow < 0 ||icol < 2 || irow > dataGridAds_fpH.RowCount - 2 ||
                dataGridAds_fpH[2, irow].EditedFormattedValue == null  || dataGridAds_fpH[2, irow].EditedFormattedValue.ToString().Trim() == "") 
                return;
            if (Convert.ToDouble(txtBxAdsorptionOffset.Text) > 0)
            {
                // Set the ToolTip text.
                string tempDataTip = "total amount adsorbed = Offset + Measured Value = ";
                double adsOffset = Convert.ToDouble(txtBxAdsorptionOffset.Text);
                double measuredAds;
                // A cell that does not parse gets no tooltip text.
                if (!double.TryParse(dataGridAds_fpH[2, irow].EditedFormattedValue.ToString(), out measuredAds)) return;
                tempDataTip = tempDataTip + (adsOffset + measuredAds).ToString();
                dataGridAds_fpH[icol, irow].ToolTipText = tempDataTip;
            }
        }



        /// <summary>
        /// Erases every pair of the current ion, asking first only when pairs exist, and resets the
        /// entry to its six header items. Name and measured flag are kept; the count becomes "0",
        /// item 3 "True", the comment empty and the offset "0". An entry with fewer than six items
        /// is left alone.
        /// </summary>
        private void BtnClearGrid_Click(object sender, EventArgs e)
        {
            if ((adsDataListAll[dataRowID] as ArrayList).Count < 6) return;
            if (Convert.ToInt16((adsDataListAll[dataRowID] as ArrayList)[2].ToString()) > 0)
            {
                if (MessageBox.Show("Are you sure you wish to erase all adsorption data entered?", "please confirm",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            }

            // The cursor row goes back to the top, since only the placeholder row remains.
            fpHRowID = 0;
            dataGridAds_fpH.Rows.Clear();
            string ptAsString = (adsDataListAll[dataRowID] as ArrayList)[0].ToString();
            string Asdata = (adsDataListAll[dataRowID] as ArrayList)[1].ToString();
            (adsDataListAll[dataRowID] as ArrayList).Clear();
            (adsDataListAll[dataRowID] as ArrayList).Add(ptAsString);
            (adsDataListAll[dataRowID] as ArrayList).Add(Asdata);
            (adsDataListAll[dataRowID] as ArrayList).Add("0");
            (adsDataListAll[dataRowID] as ArrayList).Add("True");
            (adsDataListAll[dataRowID] as ArrayList).Add("");
            (adsDataListAll[dataRowID] as ArrayList).Add("0");
            ReviseZedGraphfpH();
        }



        /// <summary>
        /// Inserts a blank pair above the current data row, both in the list (two " " items at the
        /// row's index) and in the grid. All rows are renumbered and the cursor is placed in the
        /// new row with both cells pink. Nothing happens when the ion has no pairs or the cursor is
        /// on the placeholder row.
        /// </summary>
        private void BtnInsertRow_Click(object sender, EventArgs e)
        {
            int ii = fpHRowID * 2 + 6;
            int numrw = Convert.ToInt16((adsDataListAll[dataRowID] as ArrayList)[2].ToString());
            if (numrw == 0) return;                 // nothing to begin inserting
            if (fpHRowID == dataGridAds_fpH.RowCount - 1) return;     // expanding pH range not allowed this way! 

            // RowsAdded, CellEnter and CellLeave all do nothing during the insert and the cursor
            // move.
            ignoreAllOnRowInsert = true;
            (adsDataListAll[dataRowID] as ArrayList).Insert(ii," ");
            (adsDataListAll[dataRowID] as ArrayList).Insert(ii," ");
            numrw++;

            (adsDataListAll[dataRowID] as ArrayList)[2] = numrw.ToString();
            dataGridAds_fpH.Rows.Insert(fpHRowID, 1);
            dataGridAds_fpH[1, fpHRowID].Value = " ";
            dataGridAds_fpH[2, fpHRowID].Value = " ";

            for (int i = 0; i < dataGridAds_fpH.Rows.Count; i++)
            {
                dataGridAds_fpH.Rows[i].Cells[0].Value = (i+1).ToString();
            }

            dataGridAds_fpH.Focus();
            dataGridAds_fpH.CurrentCell = null;
            dataGridAds_fpH.CurrentCell = dataGridAds_fpH[fpHCellID, fpHRowID];       // current column cell is on

            // The new cell had no value, and CellEnter did not run to record one, so the old value
            // is cleared here.
            adsValueOld = "";
            dataGridAds_fpH[1, fpHRowID].Style.BackColor = Color.Pink;
            dataGridAds_fpH[2, fpHRowID].Style.BackColor = Color.Pink;
            zgHighlightDataPPList.Clear();
            zedGraphfpH.Refresh();
            ignoreAllOnRowInsert = false;
        }



        /// <summary>
        /// Removes the current row's pair from the list and the grid. The count is recomputed from
        /// the list length, rounding up: 11 items give (11 − 6) / 2 = 2 plus remainder 1, so 3.
        /// </summary>
        private void BtnDeleteRow_Click(object sender, EventArgs e)
        {

            int ii = fpHRowID * 2 + 6;
            try
            {
                // When the row's index lies past the list end, nothing is removed from the list.
                if(ii < (adsDataListAll[dataRowID] as ArrayList).Count) 
                    (adsDataListAll[dataRowID] as ArrayList).RemoveAt(ii);
                if(ii < (adsDataListAll[dataRowID] as ArrayList).Count) 
                    (adsDataListAll[dataRowID] as ArrayList).RemoveAt(ii);
            }
            catch
            { }

            int numrw = ((adsDataListAll[dataRowID] as ArrayList).Count - 6) / 2;
            numrw = numrw + (((adsDataListAll[dataRowID] as ArrayList).Count - 6) % 2);
            if(numrw < 0) numrw = 0;
            (adsDataListAll[dataRowID] as ArrayList)[2] = numrw.ToString();
            // Skips, once, a CellLeave raised by the row removal or the cursor move below.
            ignorecellleave = true;

            // The grid row is removed only when the cursor is not on the placeholder; with no
            // pairs left all rows are cleared.
            if (numrw > 0 && fpHRowID < dataGridAds_fpH.Rows.Count - 1) dataGridAds_fpH.Rows.RemoveAt(fpHRowID);
            else if (numrw == 0) dataGridAds_fpH.Rows.Clear();

            if (numrw > 0)
            {
                for (int i = 0; i <= numrw; i++)
                {
                    if(i < dataGridAds_fpH.Rows.Count) dataGridAds_fpH.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }

            dataGridAds_fpH.Focus();
            dataGridAds_fpH.CurrentCell = null;
            // The cursor goes back to the same row and column, which now holds the next pair or
            // the placeholder, and that cell gets its remembered color back.
            dataGridAds_fpH.CurrentCell = dataGridAds_fpH[fpHCellID, fpHRowID];       // current column cell is on
            if (adsColorOld == "Pink") dataGridAds_fpH[fpHCellID, fpHRowID].Style.BackColor = Color.Pink;
            if (adsColorOld == "White" || adsColorOld == "0") dataGridAds_fpH[fpHCellID, fpHRowID].Style.BackColor = Color.White;
            ignorecellleave = false;
            ReviseZedGraphfpH();
        }



        private void TxtbxBriefComment_Enter(object sender, EventArgs e)
        {
            txtbxBriefComment.BackColor = Color.LightBlue;
        }



        /// <summary>
        /// The trimmed text is stored as item 4, with " " for an empty box. The sequence "_end_;_"
        /// becomes ".", so "a_end_;_b" becomes "a.b".
        /// </summary>
        private void TxtbxBriefComment_Leave(object sender, EventArgs e)
        {
            string tempname = txtbxBriefComment.Text.Trim();
            //ensure this is not part of a datafile enumeration database
            if (tempname.Contains("_end_;_"))
            {
                MessageBox.Show("This comment textbox cannot contain \"_end_;_\".\r\nThese letters were replaced with periods (.).", "Text was edited", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tempname = tempname.Replace("_end_;_", ".");
                txtbxBriefComment.Text = tempname.Trim();
            }
            if (tempname == "") tempname = " ";
            (adsDataListAll[dataRowID] as ArrayList)[4] = tempname;
            txtbxBriefComment.BackColor = Color.White;
        }



        /// <summary>
        /// The offset box shares adsValueOld with the data cells. It keeps the text held on entry,
        /// so Leave can spot an unchanged value and restore it after bad input.
        /// </summary>
        private void TxtBxAdsorptionOffset_Enter(object sender, EventArgs e)
        {
            txtBxAdsorptionOffset.BackColor = Color.LightBlue;
            adsValueOld = txtBxAdsorptionOffset.Text.Trim();
        }




        /// <summary>
        /// Normalizes, validates and stores the offset as item 5 of the current ion, then redraws
        /// with it. The steps match the data cells ("-.5" becomes "-0.5"), each written straight
        /// back to the box. Unparsable text is replaced by the value held on entry, and focus
        /// returns to the box.
        /// </summary>
        private void TxtBxAdsorptionOffset_Leave(object sender, EventArgs e)
        {
            string temspname = "";
            string tempname = txtBxAdsorptionOffset.Text;
            string val2 = "";

            // Unchanged text only loses its editing color.
            if (tempname == adsValueOld)
            {
                txtBxAdsorptionOffset.BackColor = Color.White;
                return;
            }

            try
            {
                //chop off the trailing nonsense
                if (tempname.StartsWith("-"))
                {
                    tempname = tempname.Substring(1);
                    val2 = "-";
                    txtBxAdsorptionOffset.Text = tempname;
                }

                if (tempname.StartsWith("+"))
                {
                    tempname = tempname.Substring(1);
                    txtBxAdsorptionOffset.Text = tempname;
                }

                while (tempname.StartsWith("00"))
                {
                    tempname = tempname.Substring(1);
                    txtBxAdsorptionOffset.Text = tempname;
                }
                if (tempname.StartsWith("0") && tempname.Length > 1)
                {
                    if (tempname.Substring(1, 1) != "," || tempname.Substring(1, 1) != ".")
                    {
                        tempname = tempname.Substring(1);
                        txtBxAdsorptionOffset.Text = tempname;
                    }
                }
                if (tempname.StartsWith(",") || tempname.StartsWith("."))
                {
                    tempname = "0" + tempname;
                    txtBxAdsorptionOffset.Text = tempname;
                }
                if (val2 == "-")
                {
                    tempname = val2 + tempname;
                    txtBxAdsorptionOffset.Text = tempname;
                }
                if (Program.decimalSeparationStr == "," && tempname.Contains("."))
                {
                    tempname = tempname.Replace(".", ",");
                    txtBxAdsorptionOffset.Text = tempname;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Program.decimalSeparationStr == "." && tempname.Contains(","))
                {
                    tempname = tempname.Replace(",", ".");
                    txtBxAdsorptionOffset.Text = tempname;
                    MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules." +
                        "\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                System.Convert.ToDouble(tempname);
            }
            catch
            {
                MessageBox.Show("Ignoring offset value entered for species " + temspname + ".\r\n\r\nThe value [ " + tempname + " ] is not a valid number." +
                                    "\r\nPrevious value [ " + adsValueOld + " ] reentered.", "Value ignored", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBxAdsorptionOffset.Text = adsValueOld;
                tempname = adsValueOld;
                txtBxAdsorptionOffset.Focus();
            }

            (adsDataListAll[dataRowID] as ArrayList)[5] = tempname;
            ReviseZedGraphfpH();
            txtBxAdsorptionOffset.BackColor = Color.White;
        }



        /// <summary>
        /// Pressing Enter in the comment or offset box moves focus to the data grid; the box's
        /// Leave then stores its value.
        /// </summary>
        private void Goto_Nextby(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString().Contains("\r"))
            {
                dataGridAds_fpH.Focus();
            }
        }



        /// <summary>
        /// Redraws with pH and adsorption swapped between the axes.
        /// </summary>
        private void ChkBxShowpHonXaxis_CheckedChanged(object sender, EventArgs e)
        {
            ReviseZedGraphfpH();
        }



        /// <summary>
        /// Clicking the button takes focus from the data grid, and the grid's Leave handler then
        /// runs the sort; this hands focus back to the grid.
        /// </summary>
        private void BtnSortData_Click(object sender, EventArgs e)
        {
            dataGridAds_fpH.Focus();
        }

        /// <summary>
        /// Saves this window's state in Program.lastWindowSize[9]. A maximized window records only
        /// the flag, keeping the last normal size for Load.
        /// </summary>
        private void AdsOfIonsPresent_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(WindowState.ToString() ==  "Maximized")
            {
                (Program.lastWindowSize[9] as List<int>)[0] = 1;
            }
            else
            {
                (Program.lastWindowSize[9] as List<int>)[0] = 0;
                (Program.lastWindowSize[9] as List<int>)[1] = this.Width;
                (Program.lastWindowSize[9] as List<int>)[2] = this.Height;
            }
        }
    }
}
