/*
 * Prepares the ion-selection form each time it loads. It restores the saved window size and
 * position, builds the title from the running file name and current set, and empties the ion and
 * element flag lists. It then fills 118 element label pairs and a fixed table of ion names with
 * their charges and atomic numbers, and sizes each flag list one longer than that table. Rows of
 * the current set in ControlCenter.concDataListAll are matched by exact name against the table in
 * four passes, chosen by whether a row's type text contains "inorg", "solid", "gas" or "redox",
 * and each match sets flags at the ion's table position. Extra items from
 * ControlCenter.listofOthersAddedCC are copied, and ConstructIonsSelectedList runs last, once all
 * flags are in place.
 */
#region Using directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
#endregion

namespace SyroZo
{
    public partial class ListOfIonsPresent : Form
    {
        /// <summary>
        /// Form Load handler; all work happens in one pass in a fixed order: window geometry,
        /// title, state reset, label and ion tables, flag lists sized from the ion table, then the
        /// matching passes over the current set and the copy of extra items. The flag lists must be
        /// sized before any pass writes to them, because every pass indexes them directly by table
        /// position and would otherwise go out of range.
        /// </summary>
        private void ListOfIonsPresent_Load(object sender, EventArgs e)
        {
            // ------------------------------------------------ window size controls ------------------------
            if ((int)(Program.lastWindowSize[1] as List<int>)[0] == 1)
            {
                // A first entry of 1 in the saved size list means the window was last maximized;
                // the stored width and height are then not read at all.
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                // The size list for this form sits at index 1 of Program.lastWindowSize; its
                // entries 1 and 2 hold the width and height to restore.
                this.Width = (int)(Program.lastWindowSize[1] as List<int>)[1];
                this.Height = (int)(Program.lastWindowSize[1] as List<int>)[2];
                // Centers the window on the shared center point, then clamps it into the range 0
                // to Program.windowMaximumWidth. Example: center 800 and width 600 give X = 500;
                // with a maximum of 1000 the right edge would reach 1100, so X moves back to 400.
                int LocationX = Program.windowCenterLocationX - (this.Width / 2);
                int recentMaxLocationX = Program.windowMaximumWidth;
                if (LocationX + this.Width > recentMaxLocationX) { LocationX = recentMaxLocationX - this.Width; }
                // This check runs after the right-edge clamp, so a window wider than the maximum
                // ends with X = 0: the left edge stays visible and the right part runs past the
                // limit.
                if (LocationX < 0) { LocationX = 0; }
                // Same centering and clamping for the vertical axis, using the shared center Y and
                // Program.windowMaximumHeight; a window taller than the limit is pinned to the top
                // edge.
                int LocationY = Program.windowCenterLocationY - (this.Height / 2);
                int recentMaxLocationY = Program.windowMaximumHeight;
                if (LocationY + this.Height > recentMaxLocationY) { LocationY = recentMaxLocationY - this.Height; }
                if (LocationY < 0) { LocationY = 0; }
                // After both clamps, each coordinate lies between 0 and the maximum minus the
                // window size, or is 0 when the window is larger than that range.
                this.Location = new System.Drawing.Point(LocationX, LocationY);
            }
            // ------------------------------------------------ window size controls ------------------------
            this.ckdListBoxCationsSelected.Hide();
            // Both checked list boxes start hidden on every load; nothing in this method shows
            // them again.
            this.ckdListBoxAnionsSelected.Hide();

            // The title is the fixed prefix plus the file name in parentheses; an empty
            // ControlCenter.runingFileName gets a placeholder in place of empty parentheses.
            string currentingwindowtitle = "SyroZo --> List of Ions Present (";
            if (ControlCenter.runingFileName == "")
            { currentingwindowtitle += "file not named yet)"; }
            else
            { currentingwindowtitle = currentingwindowtitle + ControlCenter.runingFileName + ")"; }
            // The set suffix is added only when more than one set exists. currentSetNumber is
            // zero-based, so set index 2 shows as "Set #3", followed by ": " and the infoForSet
            // entry for that set.
            if (ControlCenter.totalNumberOfSets > 1)
            { currentingwindowtitle = currentingwindowtitle + ", Set #" + (ControlCenter.currentSetNumber + 1).ToString() + ": " + ControlCenter.infoForSet[ControlCenter.currentSetNumber]; }
            this.Text = currentingwindowtitle;

            // Resets per-load state. loadingBoxes and elementIDold belong to this instance, while
            // otheritemsadded_done is static and so shared by every instance of the form; it is
            // reset here so a value from an earlier opening does not carry over.
            this.loadingBoxes = false;
            this.elementIDold = "";
            ListOfIonsPresent.otheritemsadded_done = false;

            // These lists are filled with Add further down, so they are emptied first; otherwise a
            // second load of the same instance would append after the old entries, and table
            // positions would no longer line up with the flag positions.
            listOfIons_toselect.Clear();
            listOfIons_selected.Clear();
            this.listOfIons_elementsInvolved.Clear();
            this.listOfElementsInvolved.Clear();
            // The static copy of extra items is emptied too, so the copy loop below starts at
            // index 0 and position i in it matches row i of the current set's entry in
            // ControlCenter.listofOthersAddedCC.
            ListOfIonsPresent.listofOthersAddedLOIP.Clear();

            // Solid, gas and redox flag lists are rebuilt from scratch by the sizing loop below,
            // which fills them with false.
            this.listOfIons_asSolidsSelected.Clear();
            this.listOfElements_asSolidsInvolved.Clear();

            this.listOfIons_asGasesSelected.Clear();
            this.listOfElements_asGasesInvolved.Clear();
            // Starts empty so that it holds only the names the gas pass of this load fails to
            // match.
            this.listOfIons_asGasesSelectednotfound.Clear();

            this.listOfIons_asRedoxSelected.Clear();
            this.listOfElements_asRedoxInvolved.Clear();

            // createing list of element labels and they atomic numbers; 
            this.listofElementLabels.Clear(); this.listofAtNumberLabels.Clear();
            // Position k of listofElementLabels holds Element_(k+1) and position k of
            // listofAtNumberLabels holds atomicNum_(k+1), for k from 0 to 117, so the labels for
            // atomic number Z sit at index Z-1. Both lists are cleared and filled together, so
            // they have equal length after this block.
            this.listofElementLabels.Add(this.Element_1); this.listofAtNumberLabels.Add(this.atomicNum_1);
            this.listofElementLabels.Add(this.Element_2); this.listofAtNumberLabels.Add(this.atomicNum_2);
            this.listofElementLabels.Add(this.Element_3); this.listofAtNumberLabels.Add(this.atomicNum_3);
            this.listofElementLabels.Add(this.Element_4); this.listofAtNumberLabels.Add(this.atomicNum_4);
            this.listofElementLabels.Add(this.Element_5); this.listofAtNumberLabels.Add(this.atomicNum_5);
            this.listofElementLabels.Add(this.Element_6); this.listofAtNumberLabels.Add(this.atomicNum_6);
            this.listofElementLabels.Add(this.Element_7); this.listofAtNumberLabels.Add(this.atomicNum_7);
            this.listofElementLabels.Add(this.Element_8); this.listofAtNumberLabels.Add(this.atomicNum_8);
            this.listofElementLabels.Add(this.Element_9); this.listofAtNumberLabels.Add(this.atomicNum_9);
            this.listofElementLabels.Add(this.Element_10); this.listofAtNumberLabels.Add(this.atomicNum_10);
            this.listofElementLabels.Add(this.Element_11); this.listofAtNumberLabels.Add(this.atomicNum_11);
            this.listofElementLabels.Add(this.Element_12); this.listofAtNumberLabels.Add(this.atomicNum_12);
            this.listofElementLabels.Add(this.Element_13); this.listofAtNumberLabels.Add(this.atomicNum_13);
            this.listofElementLabels.Add(this.Element_14); this.listofAtNumberLabels.Add(this.atomicNum_14);
            this.listofElementLabels.Add(this.Element_15); this.listofAtNumberLabels.Add(this.atomicNum_15);
            this.listofElementLabels.Add(this.Element_16); this.listofAtNumberLabels.Add(this.atomicNum_16);
            this.listofElementLabels.Add(this.Element_17); this.listofAtNumberLabels.Add(this.atomicNum_17);
            this.listofElementLabels.Add(this.Element_18); this.listofAtNumberLabels.Add(this.atomicNum_18);
            this.listofElementLabels.Add(this.Element_19); this.listofAtNumberLabels.Add(this.atomicNum_19);
            this.listofElementLabels.Add(this.Element_20); this.listofAtNumberLabels.Add(this.atomicNum_20);
            this.listofElementLabels.Add(this.Element_21); this.listofAtNumberLabels.Add(this.atomicNum_21);
            this.listofElementLabels.Add(this.Element_22); this.listofAtNumberLabels.Add(this.atomicNum_22);
            this.listofElementLabels.Add(this.Element_23); this.listofAtNumberLabels.Add(this.atomicNum_23);
            this.listofElementLabels.Add(this.Element_24); this.listofAtNumberLabels.Add(this.atomicNum_24);
            this.listofElementLabels.Add(this.Element_25); this.listofAtNumberLabels.Add(this.atomicNum_25);
            this.listofElementLabels.Add(this.Element_26); this.listofAtNumberLabels.Add(this.atomicNum_26);
            this.listofElementLabels.Add(this.Element_27); this.listofAtNumberLabels.Add(this.atomicNum_27);
            this.listofElementLabels.Add(this.Element_28); this.listofAtNumberLabels.Add(this.atomicNum_28);
            this.listofElementLabels.Add(this.Element_29); this.listofAtNumberLabels.Add(this.atomicNum_29);
            this.listofElementLabels.Add(this.Element_30); this.listofAtNumberLabels.Add(this.atomicNum_30);
            this.listofElementLabels.Add(this.Element_31); this.listofAtNumberLabels.Add(this.atomicNum_31);
            this.listofElementLabels.Add(this.Element_32); this.listofAtNumberLabels.Add(this.atomicNum_32);
            this.listofElementLabels.Add(this.Element_33); this.listofAtNumberLabels.Add(this.atomicNum_33);
            this.listofElementLabels.Add(this.Element_34); this.listofAtNumberLabels.Add(this.atomicNum_34);
            this.listofElementLabels.Add(this.Element_35); this.listofAtNumberLabels.Add(this.atomicNum_35);
            this.listofElementLabels.Add(this.Element_36); this.listofAtNumberLabels.Add(this.atomicNum_36);
            this.listofElementLabels.Add(this.Element_37); this.listofAtNumberLabels.Add(this.atomicNum_37);
            this.listofElementLabels.Add(this.Element_38); this.listofAtNumberLabels.Add(this.atomicNum_38);
            this.listofElementLabels.Add(this.Element_39); this.listofAtNumberLabels.Add(this.atomicNum_39);
            this.listofElementLabels.Add(this.Element_40); this.listofAtNumberLabels.Add(this.atomicNum_40);
            this.listofElementLabels.Add(this.Element_41); this.listofAtNumberLabels.Add(this.atomicNum_41);
            this.listofElementLabels.Add(this.Element_42); this.listofAtNumberLabels.Add(this.atomicNum_42);
            this.listofElementLabels.Add(this.Element_43); this.listofAtNumberLabels.Add(this.atomicNum_43);
            this.listofElementLabels.Add(this.Element_44); this.listofAtNumberLabels.Add(this.atomicNum_44);
            this.listofElementLabels.Add(this.Element_45); this.listofAtNumberLabels.Add(this.atomicNum_45);
            this.listofElementLabels.Add(this.Element_46); this.listofAtNumberLabels.Add(this.atomicNum_46);
            this.listofElementLabels.Add(this.Element_47); this.listofAtNumberLabels.Add(this.atomicNum_47);
            this.listofElementLabels.Add(this.Element_48); this.listofAtNumberLabels.Add(this.atomicNum_48);
            this.listofElementLabels.Add(this.Element_49); this.listofAtNumberLabels.Add(this.atomicNum_49);
            this.listofElementLabels.Add(this.Element_50); this.listofAtNumberLabels.Add(this.atomicNum_50);
            this.listofElementLabels.Add(this.Element_51); this.listofAtNumberLabels.Add(this.atomicNum_51);
            this.listofElementLabels.Add(this.Element_52); this.listofAtNumberLabels.Add(this.atomicNum_52);
            this.listofElementLabels.Add(this.Element_53); this.listofAtNumberLabels.Add(this.atomicNum_53);
            this.listofElementLabels.Add(this.Element_54); this.listofAtNumberLabels.Add(this.atomicNum_54);
            this.listofElementLabels.Add(this.Element_55); this.listofAtNumberLabels.Add(this.atomicNum_55);
            this.listofElementLabels.Add(this.Element_56); this.listofAtNumberLabels.Add(this.atomicNum_56);
            this.listofElementLabels.Add(this.Element_57); this.listofAtNumberLabels.Add(this.atomicNum_57);
            this.listofElementLabels.Add(this.Element_58); this.listofAtNumberLabels.Add(this.atomicNum_58);
            this.listofElementLabels.Add(this.Element_59); this.listofAtNumberLabels.Add(this.atomicNum_59);
            this.listofElementLabels.Add(this.Element_60); this.listofAtNumberLabels.Add(this.atomicNum_60);
            this.listofElementLabels.Add(this.Element_61); this.listofAtNumberLabels.Add(this.atomicNum_61);
            this.listofElementLabels.Add(this.Element_62); this.listofAtNumberLabels.Add(this.atomicNum_62);
            this.listofElementLabels.Add(this.Element_63); this.listofAtNumberLabels.Add(this.atomicNum_63);
            this.listofElementLabels.Add(this.Element_64); this.listofAtNumberLabels.Add(this.atomicNum_64);
            this.listofElementLabels.Add(this.Element_65); this.listofAtNumberLabels.Add(this.atomicNum_65);
            this.listofElementLabels.Add(this.Element_66); this.listofAtNumberLabels.Add(this.atomicNum_66);
            this.listofElementLabels.Add(this.Element_67); this.listofAtNumberLabels.Add(this.atomicNum_67);
            this.listofElementLabels.Add(this.Element_68); this.listofAtNumberLabels.Add(this.atomicNum_68);
            this.listofElementLabels.Add(this.Element_69); this.listofAtNumberLabels.Add(this.atomicNum_69);
            this.listofElementLabels.Add(this.Element_70); this.listofAtNumberLabels.Add(this.atomicNum_70);
            this.listofElementLabels.Add(this.Element_71); this.listofAtNumberLabels.Add(this.atomicNum_71);
            this.listofElementLabels.Add(this.Element_72); this.listofAtNumberLabels.Add(this.atomicNum_72);
            this.listofElementLabels.Add(this.Element_73); this.listofAtNumberLabels.Add(this.atomicNum_73);
            this.listofElementLabels.Add(this.Element_74); this.listofAtNumberLabels.Add(this.atomicNum_74);
            this.listofElementLabels.Add(this.Element_75); this.listofAtNumberLabels.Add(this.atomicNum_75);
            this.listofElementLabels.Add(this.Element_76); this.listofAtNumberLabels.Add(this.atomicNum_76);
            this.listofElementLabels.Add(this.Element_77); this.listofAtNumberLabels.Add(this.atomicNum_77);
            this.listofElementLabels.Add(this.Element_78); this.listofAtNumberLabels.Add(this.atomicNum_78);
            this.listofElementLabels.Add(this.Element_79); this.listofAtNumberLabels.Add(this.atomicNum_79);
            this.listofElementLabels.Add(this.Element_80); this.listofAtNumberLabels.Add(this.atomicNum_80);
            this.listofElementLabels.Add(this.Element_81); this.listofAtNumberLabels.Add(this.atomicNum_81);
            this.listofElementLabels.Add(this.Element_82); this.listofAtNumberLabels.Add(this.atomicNum_82);
            this.listofElementLabels.Add(this.Element_83); this.listofAtNumberLabels.Add(this.atomicNum_83);
            this.listofElementLabels.Add(this.Element_84); this.listofAtNumberLabels.Add(this.atomicNum_84);
            this.listofElementLabels.Add(this.Element_85); this.listofAtNumberLabels.Add(this.atomicNum_85);
            this.listofElementLabels.Add(this.Element_86); this.listofAtNumberLabels.Add(this.atomicNum_86);
            this.listofElementLabels.Add(this.Element_87); this.listofAtNumberLabels.Add(this.atomicNum_87);
            this.listofElementLabels.Add(this.Element_88); this.listofAtNumberLabels.Add(this.atomicNum_88);
            this.listofElementLabels.Add(this.Element_89); this.listofAtNumberLabels.Add(this.atomicNum_89);
            this.listofElementLabels.Add(this.Element_90); this.listofAtNumberLabels.Add(this.atomicNum_90);
            this.listofElementLabels.Add(this.Element_91); this.listofAtNumberLabels.Add(this.atomicNum_91);
            this.listofElementLabels.Add(this.Element_92); this.listofAtNumberLabels.Add(this.atomicNum_92);
            this.listofElementLabels.Add(this.Element_93); this.listofAtNumberLabels.Add(this.atomicNum_93);
            this.listofElementLabels.Add(this.Element_94); this.listofAtNumberLabels.Add(this.atomicNum_94);
            this.listofElementLabels.Add(this.Element_95); this.listofAtNumberLabels.Add(this.atomicNum_95);
            this.listofElementLabels.Add(this.Element_96); this.listofAtNumberLabels.Add(this.atomicNum_96);
            this.listofElementLabels.Add(this.Element_97); this.listofAtNumberLabels.Add(this.atomicNum_97);
            this.listofElementLabels.Add(this.Element_98); this.listofAtNumberLabels.Add(this.atomicNum_98);
            this.listofElementLabels.Add(this.Element_99); this.listofAtNumberLabels.Add(this.atomicNum_99);
            this.listofElementLabels.Add(this.Element_100); this.listofAtNumberLabels.Add(this.atomicNum_100);
            this.listofElementLabels.Add(this.Element_101); this.listofAtNumberLabels.Add(this.atomicNum_101);
            this.listofElementLabels.Add(this.Element_102); this.listofAtNumberLabels.Add(this.atomicNum_102);
            this.listofElementLabels.Add(this.Element_103); this.listofAtNumberLabels.Add(this.atomicNum_103);
            this.listofElementLabels.Add(this.Element_104); this.listofAtNumberLabels.Add(this.atomicNum_104);
            this.listofElementLabels.Add(this.Element_105); this.listofAtNumberLabels.Add(this.atomicNum_105);
            this.listofElementLabels.Add(this.Element_106); this.listofAtNumberLabels.Add(this.atomicNum_106);
            this.listofElementLabels.Add(this.Element_107); this.listofAtNumberLabels.Add(this.atomicNum_107);
            this.listofElementLabels.Add(this.Element_108); this.listofAtNumberLabels.Add(this.atomicNum_108);
            this.listofElementLabels.Add(this.Element_109); this.listofAtNumberLabels.Add(this.atomicNum_109);
            this.listofElementLabels.Add(this.Element_110); this.listofAtNumberLabels.Add(this.atomicNum_110);
            this.listofElementLabels.Add(this.Element_111); this.listofAtNumberLabels.Add(this.atomicNum_111);
            this.listofElementLabels.Add(this.Element_112); this.listofAtNumberLabels.Add(this.atomicNum_112);
            this.listofElementLabels.Add(this.Element_113); this.listofAtNumberLabels.Add(this.atomicNum_113);
            this.listofElementLabels.Add(this.Element_114); this.listofAtNumberLabels.Add(this.atomicNum_114);
            this.listofElementLabels.Add(this.Element_115); this.listofAtNumberLabels.Add(this.atomicNum_115);
            this.listofElementLabels.Add(this.Element_116); this.listofAtNumberLabels.Add(this.atomicNum_116);
            this.listofElementLabels.Add(this.Element_117); this.listofAtNumberLabels.Add(this.atomicNum_117);
            this.listofElementLabels.Add(this.Element_118); this.listofAtNumberLabels.Add(this.atomicNum_118);

            // creating list of oxic ions that can be present and  or can become present for the elements prsent in the system;  if any ions are added to theis list have to start from [0] and different numbers go at the end
            listOfIons_toselect.Add("H(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(1);
            // H(+) and OH(-) must stay at positions 0 and 1, because the always-on flags set after
            // the sizing loop address them by those fixed indices. Each statement adds a name, its
            // charge and an atomic number in one line, so the name list and the element list grow
            // in step and position j in one matches position j in the other.
            listOfIons_toselect.Add("OH(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(1);

            listOfIons_toselect.Add("Li(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(3);

            listOfIons_toselect.Add("Be(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(4);

            // Names must equal the text in column 0 of the set's rows exactly, brackets and letter
            // case included, because the passes below compare with string equality; "B(OH)4-"
            // would not match "B(OH)4(-)".
            listOfIons_toselect.Add("B(OH)4(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(5);

            listOfIons_toselect.Add("CN(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(6);
            // An element may own several entries; the passes tell them apart only by name, so each
            // carbon species here can be flagged on its own.
            listOfIons_toselect.Add("CO3(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(6);

            listOfIons_toselect.Add("NH4(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(7);
            listOfIons_toselect.Add("NO3(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(7);
            listOfIons_toselect.Add("NO2(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(7);

            // OOH(-) and OCN(-) are filed under atomic number 8, so the element stored for an ion
            // is a chosen key element rather than the first symbol of its formula.
            listOfIons_toselect.Add("OOH(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(8);
            listOfIons_toselect.Add("OCN(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(8);

            listOfIons_toselect.Add("F(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(9);

            listOfIons_toselect.Add("Na(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(11);

            listOfIons_toselect.Add("Mg(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(12);

            listOfIons_toselect.Add("Al(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(13);

            listOfIons_toselect.Add("H2SiO4(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(14);

            // Seven phosphorus species share atomic number 15; that causes no clash, because the
            // matching passes look up the exact name and stop at the first hit.
            listOfIons_toselect.Add("PO4(3-)"); listOfIons_toselectCharge.Add(-3); listOfIons_elementsInvolved.Add(15);
            listOfIons_toselect.Add("P2O7(4-)"); listOfIons_toselectCharge.Add(-4); listOfIons_elementsInvolved.Add(15);
            listOfIons_toselect.Add("P3O10(5-)"); listOfIons_toselectCharge.Add(-5); listOfIons_elementsInvolved.Add(15);
            listOfIons_toselect.Add("P4O13(6-)"); listOfIons_toselectCharge.Add(-6); listOfIons_elementsInvolved.Add(15);
            listOfIons_toselect.Add("P2O6(4-)"); listOfIons_toselectCharge.Add(-4); listOfIons_elementsInvolved.Add(15);
            listOfIons_toselect.Add("HPO3(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(15);
            listOfIons_toselect.Add("H2PO2(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(15);

            listOfIons_toselect.Add("SO4(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(16);
            listOfIons_toselect.Add("SO3(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(16);
            listOfIons_toselect.Add("S2O3(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(16);
            listOfIons_toselect.Add("S(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(16);
            listOfIons_toselect.Add("SCN(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(16);

            listOfIons_toselect.Add("ClO4(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(17);
            listOfIons_toselect.Add("ClO3(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(17);
            listOfIons_toselect.Add("ClO(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(17);
            listOfIons_toselect.Add("Cl(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(17);

            listOfIons_toselect.Add("K(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(19);

            listOfIons_toselect.Add("Ca(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(20);

            listOfIons_toselect.Add("Sc(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(21);

            // Charges are stored as signed integers read off the bracket: 2 for Ti(OH)2(2+), 3 for
            // Ti(3+), and negative values for anions.
            listOfIons_toselect.Add("Ti(OH)2(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(22);
            listOfIons_toselect.Add("Ti(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(22);

            listOfIons_toselect.Add("V(5+)"); listOfIons_toselectCharge.Add(5); listOfIons_elementsInvolved.Add(23);
            listOfIons_toselect.Add("V(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(23);
            listOfIons_toselect.Add("VO(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(23);
            listOfIons_toselect.Add("V(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(23);
            listOfIons_toselect.Add("V(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(23);
            listOfIons_toselect.Add("VO4(3-)"); listOfIons_toselectCharge.Add(-3); listOfIons_elementsInvolved.Add(23);

            listOfIons_toselect.Add("Cr(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(24);
            listOfIons_toselect.Add("Cr(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(24);
            listOfIons_toselect.Add("CrO4(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(24);

            listOfIons_toselect.Add("Mn(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(25);
            listOfIons_toselect.Add("Mn(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(25);
            listOfIons_toselect.Add("MnO4(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(25);
            listOfIons_toselect.Add("MnO4(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(25);

            listOfIons_toselect.Add("Fe(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(26);
            listOfIons_toselect.Add("Fe(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(26);

            listOfIons_toselect.Add("Co(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(27);
            listOfIons_toselect.Add("Co(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(27);

            listOfIons_toselect.Add("Ni(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(28);

            listOfIons_toselect.Add("Cu(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(29);
            listOfIons_toselect.Add("Cu(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(29);

            listOfIons_toselect.Add("Zn(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(30);

            listOfIons_toselect.Add("Ga(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(31);

            listOfIons_toselect.Add("As(5+)"); listOfIons_toselectCharge.Add(5); listOfIons_elementsInvolved.Add(33);
            listOfIons_toselect.Add("As(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(33);
            listOfIons_toselect.Add("AsO4(3-)"); listOfIons_toselectCharge.Add(-3); listOfIons_elementsInvolved.Add(33);

            listOfIons_toselect.Add("Se(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(34);
            listOfIons_toselect.Add("Se(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(34);
            listOfIons_toselect.Add("SeO4(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(34);
            listOfIons_toselect.Add("SeO3(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(34);
            listOfIons_toselect.Add("Se(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(34);

            listOfIons_toselect.Add("BrO3(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(35);
            listOfIons_toselect.Add("BrO(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(35);
            listOfIons_toselect.Add("Br(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(35);

            listOfIons_toselect.Add("Rb(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(37);
            listOfIons_toselect.Add("Sr(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(38);
            listOfIons_toselect.Add("Y(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(39);
            listOfIons_toselect.Add("Zr(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(40);

            listOfIons_toselect.Add("MoO4(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(42);

            listOfIons_toselect.Add("Rh(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(45);

            listOfIons_toselect.Add("Pd(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(46);

            listOfIons_toselect.Add("Ag(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(47);

            listOfIons_toselect.Add("Cd(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(48);

            listOfIons_toselect.Add("In(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(49);

            listOfIons_toselect.Add("Sn(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(50);
            listOfIons_toselect.Add("Sn(OH)6(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(50);

            listOfIons_toselect.Add("SbOH(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(51);
            listOfIons_toselect.Add("Sb(OH)6(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(51);

            listOfIons_toselect.Add("H2TeO4(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(52);

            listOfIons_toselect.Add("H3IO6(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(53);
            listOfIons_toselect.Add("IO3(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(53);
            listOfIons_toselect.Add("I(-)"); listOfIons_toselectCharge.Add(-1); listOfIons_elementsInvolved.Add(53);

            listOfIons_toselect.Add("Cs(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(55);
            listOfIons_toselect.Add("Ba(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(56);
            listOfIons_toselect.Add("La(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(57);
            listOfIons_toselect.Add("Ce(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(58);
            listOfIons_toselect.Add("Ce(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(58);
            listOfIons_toselect.Add("Pr(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(59);
            listOfIons_toselect.Add("Nd(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(60);
            listOfIons_toselect.Add("Pm(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(61);
            listOfIons_toselect.Add("Sm(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(62);
            listOfIons_toselect.Add("Eu(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(63);
            listOfIons_toselect.Add("Gd(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(64);
            listOfIons_toselect.Add("Tb(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(65);
            listOfIons_toselect.Add("Dy(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(66);
            listOfIons_toselect.Add("Ho(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(67);
            listOfIons_toselect.Add("Er(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(68);
            listOfIons_toselect.Add("Tm(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(69);
            listOfIons_toselect.Add("Yb(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(70);
            listOfIons_toselect.Add("Lu(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(71);
            listOfIons_toselect.Add("Hf(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(72);

            listOfIons_toselect.Add("W(6+)"); listOfIons_toselectCharge.Add(6); listOfIons_elementsInvolved.Add(74);
            listOfIons_toselect.Add("WO4(2-)"); listOfIons_toselectCharge.Add(-2); listOfIons_elementsInvolved.Add(74);

            listOfIons_toselect.Add("Au(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(79);

            listOfIons_toselect.Add("Hg(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(80);
            // Hg2(2+) keeps charge 2 even though it holds two mercury atoms; the stored charge
            // belongs to the whole species.
            listOfIons_toselect.Add("Hg2(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(80);

            listOfIons_toselect.Add("Tl(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(81);
            listOfIons_toselect.Add("Tl(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(81);

            listOfIons_toselect.Add("Pb(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(82);

            listOfIons_toselect.Add("Bi(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(83);

            listOfIons_toselect.Add("Ac(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(89);
            listOfIons_toselect.Add("Th(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(90);
            listOfIons_toselect.Add("Pa(OH)3(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(91);
            listOfIons_toselect.Add("Pa(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(91);
            // Inserting a species here, rather than at the end of the table, would shift the
            // positions of all later entries, and the flag lists, which are indexed by position,
            // would then point at different ions.
            listOfIons_toselect.Add("U(6+)"); listOfIons_toselectCharge.Add(6); listOfIons_elementsInvolved.Add(92);
            listOfIons_toselect.Add("UO2(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(92);
            listOfIons_toselect.Add("U(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(92);
            listOfIons_toselect.Add("Np(6+)"); listOfIons_toselectCharge.Add(6); listOfIons_elementsInvolved.Add(93);
            listOfIons_toselect.Add("NpO2(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(93);
            listOfIons_toselect.Add("Np(5+)"); listOfIons_toselectCharge.Add(5); listOfIons_elementsInvolved.Add(93);
            listOfIons_toselect.Add("NpO2(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(93);
            listOfIons_toselect.Add("Np(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(93);
            listOfIons_toselect.Add("Np(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(93);
            listOfIons_toselect.Add("Pu(6+)"); listOfIons_toselectCharge.Add(6); listOfIons_elementsInvolved.Add(94);
            listOfIons_toselect.Add("PuO2(2+)"); listOfIons_toselectCharge.Add(2); listOfIons_elementsInvolved.Add(94);
            listOfIons_toselect.Add("Pu(5+)"); listOfIons_toselectCharge.Add(5); listOfIons_elementsInvolved.Add(94);
            listOfIons_toselect.Add("PuO2(+)"); listOfIons_toselectCharge.Add(1); listOfIons_elementsInvolved.Add(94);
            listOfIons_toselect.Add("Pu(4+)"); listOfIons_toselectCharge.Add(4); listOfIons_elementsInvolved.Add(94);
            listOfIons_toselect.Add("Pu(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(94);
            listOfIons_toselect.Add("Am(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(95);
            listOfIons_toselect.Add("Cm(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(96);
            listOfIons_toselect.Add("Bk(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(97);
            // Cf(3+) is the last entry; atomic numbers above 98 have labels in the element lists
            // but no ions in this table.
            listOfIons_toselect.Add("Cf(3+)"); listOfIons_toselectCharge.Add(3); listOfIons_elementsInvolved.Add(98);

            // The bound Count + 1 gives each of the eight flag lists one more entry than the ion
            // table; with N ions the loop runs N+1 times, so every index from 0 to N-1 that a pass
            // can find is valid. All flags start false.
            for (int q = 0; q < listOfIons_elementsInvolved.Count + 1; q++)
            {
                // Ion flags and element flags are filled side by side and are written with the
                // same index, the ion's table position, never the atomic number.
                this.listOfIons_selected.Add(false); this.listOfElementsInvolved.Add(false);
                this.listOfIons_asSolidsSelected.Add(false); this.listOfElements_asSolidsInvolved.Add(false);
                this.listOfIons_asGasesSelected.Add(false); this.listOfElements_asGasesInvolved.Add(false);
                this.listOfIons_asRedoxSelected.Add(false); this.listOfElements_asRedoxInvolved.Add(false);
            }

            // Positions 0 and 1 are H(+) and OH(-) in the table above, so both count as selected
            // whether or not the set lists them.
            listOfIons_selected[0] = true;   // ions that always involved
            listOfIons_selected[1] = true;
            // Sets position 1 of the element flags; as with every write to this list in this
            // method, the index is a table position.
            this.listOfElementsInvolved[1] = true;   // elements that always involved

            string CCType; int currentindex;
            CCType = ""; currentindex = 0;
            // First pass over the rows of the current set: each row is a List<string> whose entry
            // 2 is a type text and whose entry 0 is a species name. Rows whose type text contains
            // "inorg" anywhere, with matching case, mark the named ion as selected.
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[2].Contains("inorg"))
                {
                    // CCType holds the name of the row under test; the same variable is reused by
                    // every later pass and overwritten at each matching row.
                    CCType = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                    // As in the gas and redox passes, -1 marks a name with no table entry, so a
                    // miss does not flag the ion found on an earlier row.
                    currentindex = -1;
                    // Linear search through the whole table; break keeps the first position with
                    // an equal name, so a duplicate name placed later in the table would never be
                    // reached.
                    for (int j = 0; j < listOfIons_toselect.Count; j++)
                    {
                        if (listOfIons_toselect[j].ToString() == CCType) { currentindex = j; break; }
                    }
                    // An unmatched name in this pass is dropped silently; unlike the gas and redox
                    // passes, nothing records it.
                    if (currentindex > -1)
                    {
                        // Both lists are set at the same table position, so a row naming "Fe(3+)"
                        // marks the position of Fe(3+) in the table in both lists, not index 26.
                        listOfIons_selected[currentindex] = true;   // ions that always involved
                        this.listOfElementsInvolved[currentindex] = true;   // elements that always involved
                    }
                }
            }
            // The guard checks only that the outer list has an entry; the entry for the current
            // set is then read by index and is expected to be an ArrayList of rows with at least
            // five strings each.
            if ((ControlCenter.listofOthersAddedCC.Count) > 0)
            {
                // The loop bound comes from the current set's entry, so the number of copied items
                // equals that entry's row count.
                for (int i = 0; i < (ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
                {
                    ((listofOthersAddedLOIP) as ArrayList).Add(new List<string>());
                    String other1, other2, other3, other4, other5;
                    // The first five strings of each row are copied in order into a new list at
                    // the same index; any strings past index 4 are left behind.
                    other1 = ((ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                    other2 = ((ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[1];
                    other3 = ((ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[2];
                    other4 = ((ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[3];
                    other5 = ((ControlCenter.listofOthersAddedCC[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[4];
                    ((listofOthersAddedLOIP[i]) as List<string>).Add(other1);
                    ((listofOthersAddedLOIP[i]) as List<string>).Add(other2);
                    ((listofOthersAddedLOIP[i]) as List<string>).Add(other3);
                    ((listofOthersAddedLOIP[i]) as List<string>).Add(other4);
                    ((listofOthersAddedLOIP[i]) as List<string>).Add(other5);
                }
            }
            // list of solids;
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                // Second pass: rows whose type text contains "solid" set the solid flags at the
                // matched position. A row whose type text holds more than one keyword, for example
                // both "inorg" and "solid", is handled by each pass whose keyword it contains.
                if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[2].Contains("solid"))
                {
                    CCType = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                    currentindex = -1;
                    for (int j = 0; j < listOfIons_toselect.Count; j++)
                    {
                        if (listOfIons_toselect[j].ToString() == CCType) { currentindex = j; break; }
                    }
                    // Misses in the solid pass leave no trace; only the gas and redox passes keep
                    // the names they fail to match.
                    if (currentindex > -1)
                    {
                        // Solid flags use the same table positions as the inorganic flags, so one
                        // ion can be flagged in several lists at once.
                        listOfIons_asSolidsSelected[currentindex] = true;   // ions that always involved
                        this.listOfElements_asSolidsInvolved[currentindex] = true;   // elements that always involved
                    }
                }
            }
            // list of gases;
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                // Third pass for rows whose type text contains "gas"; names found set the gas
                // flags, and any other name is kept as text in listOfIons_asGasesSelectednotfound,
                // in row order and with duplicates kept.
                if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[2].Contains("gas"))
                {
                    CCType = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                    currentindex = -1;
                    for (int j = 0; j < listOfIons_toselect.Count; j++)
                    {
                        if (listOfIons_toselect[j].ToString() == CCType) { currentindex = j; break; }
                    }
                    if (currentindex > -1)
                    {
                        // A found gas sets both gas lists at its table position; these flags are
                        // independent of the inorganic selection flags set earlier.
                        listOfIons_asGasesSelected[currentindex] = true;   // ions that always involved
                        this.listOfElements_asGasesInvolved[currentindex] = true;   // elements that always involved
                    }
                    else { this.listOfIons_asGasesSelectednotfound.Add(CCType); }
                }
            }
            // list of redox-pairs;
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                // Fourth pass for "redox" rows, built like the gas pass: hits set the redox flags
                // at the table position and misses are appended by name to
                // listOfIons_asRedoxSelectednotfound.
                if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[2].Contains("redox"))
                {
                    CCType = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList)[i] as List<string>)[0];
                    currentindex = -1;
                    for (int j = 0; j < listOfIons_toselect.Count; j++)
                    {
                        if (listOfIons_toselect[j].ToString() == CCType) { currentindex = j; break; }
                    }
                    if (currentindex > -1)
                    {
                        listOfIons_asRedoxSelected[currentindex] = true;   // ions that always involved
                        this.listOfElements_asRedoxInvolved[currentindex] = true;   // elements that always involved
                    }
                    else { this.listOfIons_asRedoxSelectednotfound.Add(CCType); }
                }
            }
            // finish; 
            if (listofOthersAddedLOIP.Count > 0) { btnOther.BackColor = System.Drawing.Color.LightGreen; }
            // Runs last so it sees every flag list, the not-found lists and the copied extra
            // items. The green back color set on btnOther just before this call marks that the
            // current set has extra items; otherwise the button's color is left as it was.
            ConstructIonsSelectedList();
        }
    }
    // end of class
}
// end of namespace
