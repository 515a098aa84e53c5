/*
 * Handles mouse events for the periodic-table controls on the ListOfIonsPresent form for a run of
 * atomic numbers. Hovering a control calls UpdatePeriodicTableColors with that element's atomic
 * number as a string, and leaving calls it with "0", which no enter handler here passes. Clicking
 * writes the element's name, atomic weight and electron configuration into nameOfElement, then
 * passes the same number to SelectFromListOfIonsInvolved. The decimal separator in the weight
 * comes from the shared flag Program.usingPeriod_DecimalSeparation. Each handler names its element
 * only through its own string literal, so that literal, not the method name, decides which element
 * is acted on.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using ZedGraph;

namespace SyroZo
{
    public partial class ListOfIonsPresent : Form
    {
        /// <summary>
        /// Every leave handler in this file sends the same "0" rather than its own number. So
        /// whatever UpdatePeriodicTableColors does on leave does not depend on which element the
        /// pointer was over.
        /// </summary>
        void Elem_AtNum_23_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        /// <summary>
        /// The number goes in as the string "24", not an int. It must match the "24" in the Click
        /// handler below, or hovering and clicking this control would refer to different elements.
        /// </summary>
        void Elem_AtNum_24_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("24"); }

        /// <summary>
        /// Each Click handler follows one pattern. It picks one of two full label texts that differ
        /// only in the weight's decimal separator, then passes the atomic number on. The label is
        /// set before SelectFromListOfIonsInvolved runs, so it already shows chromium during that
        /// call.
        /// </summary>
        void Elem_AtNum_24_Click(object sender, EventArgs e)
        {
            // With Program.usingPeriod_DecimalSeparation true the weight reads 51.996, otherwise
            // 51,996. Each \r\n is a line break and the doubled pair leaves one empty line. The
            // label therefore shows "chromium ", the weight line, a blank line, then [Ar] 3d5 4s1.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "chromium \r\nat. wgt. = 51.996\r\n\r\n[Ar] 3d5 4s1"; }
            else { nameOfElement.Text = "chromium \r\nat. wgt. = 51,996\r\n\r\n[Ar] 3d5 4s1"; }
            // The argument is the same atomic number as in the handler's name, again as text. The
            // selection step receives the element in the same string form that
            // UpdatePeriodicTableColors gets on hover.
            SelectFromListOfIonsInvolved("24");
        }

        /// <summary>
        /// Only the enter and click handlers carry the element's number. This one sends the shared
        /// "0" like all the others.
        /// </summary>
        void Elem_AtNum_24_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_25_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("25"); }

        void Elem_AtNum_25_Click(object sender, EventArgs e)
        {
            // Both branches spell out the whole text, so a change to the name or configuration has
            // to be made in both literals. Only the weight's separator should differ between them,
            // here 54.938 against 54,938.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "manganese \r\nat. wgt. = 54.938\r\n\r\n[Ar] 3d5 4s2"; }
            else { nameOfElement.Text = "manganese \r\nat. wgt. = 54,938\r\n\r\n[Ar] 3d5 4s2"; }
            SelectFromListOfIonsInvolved("25");
        }

        void Elem_AtNum_25_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_26_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("26"); }

        void Elem_AtNum_26_Click(object sender, EventArgs e)
        {
            // Worked example: with usingPeriod_DecimalSeparation false, clicking iron shows "iron
            // ", then "at. wgt. = 55,847", an empty line, and "[Ar] 3d6 4s2", each on its own
            // line. Every element's first line in this file keeps a trailing space after the name.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "iron \r\nat. wgt. = 55.847\r\n\r\n[Ar] 3d6 4s2"; }
            else { nameOfElement.Text = "iron \r\nat. wgt. = 55,847\r\n\r\n[Ar] 3d6 4s2"; }
            // "26" here must agree with the "26" passed on hover above and with the name in the
            // label text. Nothing in the handler checks that the three match.
            SelectFromListOfIonsInvolved("26");
        }

        void Elem_AtNum_26_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_27_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("27"); }

        void Elem_AtNum_27_Click(object sender, EventArgs e)
        {
            // The bracketed symbol is the usual noble-gas shorthand: [Ar] stands for the argon
            // core, and the terms after it list the outer subshells with their electron counts.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "cobalt \r\nat. wgt. = 58.933\r\n\r\n[Ar] 3d7 4s2"; }
            else { nameOfElement.Text = "cobalt \r\nat. wgt. = 58,933\r\n\r\n[Ar] 3d7 4s2"; }
            SelectFromListOfIonsInvolved("27");
        }

        void Elem_AtNum_27_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_28_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("28"); }

        void Elem_AtNum_28_Click(object sender, EventArgs e)
        {
            // The weight is stored as text, not formatted from a number, so its digits appear
            // exactly as typed. Nickel shows two decimals (58.71) while cobalt above shows three
            // (58.933). Changing the precision means editing both branch literals.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "nickel \r\nat. wgt. = 58.71\r\n\r\n[Ar] 3d8 4s2"; }
            else { nameOfElement.Text = "nickel \r\nat. wgt. = 58,71\r\n\r\n[Ar] 3d8 4s2"; }
            SelectFromListOfIonsInvolved("28");
        }

        void Elem_AtNum_28_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_29_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("29"); }

        void Elem_AtNum_29_Click(object sender, EventArgs e)
        {
            // Copper's configuration ends in 4s1 rather than 4s2. It is written out literally, not
            // computed, so any configuration here is shown exactly as stored.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "copper \r\nat. wgt. = 63.54\r\n\r\n[Ar] 3d10 4s1"; }
            else { nameOfElement.Text = "copper \r\nat. wgt. = 63,54\r\n\r\n[Ar] 3d10 4s1"; }
            SelectFromListOfIonsInvolved("29");
        }

        void Elem_AtNum_29_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_30_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("30"); }

        void Elem_AtNum_30_Click(object sender, EventArgs e)
        {
            // Zinc's text follows the same layout: name line, weight line with the flag's
            // separator (65.37 or 65,37), empty line, configuration.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "zinc \r\nat. wgt. = 65.37\r\n\r\n[Ar] 3d10 4s2"; }
            else { nameOfElement.Text = "zinc \r\nat. wgt. = 65,37\r\n\r\n[Ar] 3d10 4s2"; }
            SelectFromListOfIonsInvolved("30");
        }

        void Elem_AtNum_30_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_31_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("31"); }

        void Elem_AtNum_31_Click(object sender, EventArgs e)
        {
            // From gallium on, the configuration gains a p subshell, so the last line holds three
            // terms after the core symbol instead of two.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "gallium \r\nat. wgt. = 69.72\r\n\r\n[Ar] 3d10 4s2 4p1"; }
            else { nameOfElement.Text = "gallium \r\nat. wgt. = 69,72\r\n\r\n[Ar] 3d10 4s2 4p1"; }
            SelectFromListOfIonsInvolved("31");
        }

        void Elem_AtNum_31_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        /// <summary>
        /// Hovering arsenic sends "33". The handler ignores sender and e, so the element is known
        /// only from this literal, not from the control that raised the event.
        /// </summary>
        void Elem_AtNum_33_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("33"); }

        /// <summary>
        /// Because sender is never read, each control needs its own handler. Sharing one handler
        /// between two controls would make both act as arsenic.
        /// </summary>
        void Elem_AtNum_33_Click(object sender, EventArgs e)
        {
            // Arsenic shows 74.922 or 74,922 depending on the flag, followed by [Ar] 3d10 4s2 4p3.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "arsenic \r\nat. wgt. = 74.922\r\n\r\n[Ar] 3d10 4s2 4p3"; }
            else { nameOfElement.Text = "arsenic \r\nat. wgt. = 74,922\r\n\r\n[Ar] 3d10 4s2 4p3"; }
            SelectFromListOfIonsInvolved("33");
        }

        void Elem_AtNum_33_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_34_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("34"); }

        void Elem_AtNum_34_Click(object sender, EventArgs e)
        {
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "selenium \r\nat. wgt. = 78.96\r\n\r\n[Ar] 3d10 4s2 4p4"; }
            else { nameOfElement.Text = "selenium \r\nat. wgt. = 78,96\r\n\r\n[Ar] 3d10 4s2 4p4"; }
            SelectFromListOfIonsInvolved("34");
        }

        void Elem_AtNum_34_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_35_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("35"); }

        void Elem_AtNum_35_Click(object sender, EventArgs e)
        {
            // Bromine's weight 79.909 keeps three decimals; the separator swap is the only
            // difference between the two strings.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "bromine \r\nat. wgt. = 79.909\r\n\r\n[Ar] 3d10 4s2 4p5"; }
            else { nameOfElement.Text = "bromine \r\nat. wgt. = 79,909\r\n\r\n[Ar] 3d10 4s2 4p5"; }
            SelectFromListOfIonsInvolved("35");
        }

        void Elem_AtNum_35_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_37_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("37"); }

        void Elem_AtNum_37_Click(object sender, EventArgs e)
        {
            // From rubidium the configurations use the krypton core [Kr], so the third line
            // restarts with a short outer-shell list, here 5s1.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "rubidium \r\nat. wgt. = 85.47\r\n\r\n[Kr] 5s1"; }
            else { nameOfElement.Text = "rubidium \r\nat. wgt. = 85,47\r\n\r\n[Kr] 5s1"; }
            SelectFromListOfIonsInvolved("37");
        }

        void Elem_AtNum_37_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_38_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("38"); }

        void Elem_AtNum_38_Click(object sender, EventArgs e)
        {
            // Strontium reads 87.62 or 87,62 and ends with [Kr] 5s2.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "strontium \r\nat. wgt. = 87.62\r\n\r\n[Kr] 5s2"; }
            else { nameOfElement.Text = "strontium \r\nat. wgt. = 87,62\r\n\r\n[Kr] 5s2"; }
            SelectFromListOfIonsInvolved("38");
        }

        void Elem_AtNum_38_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_39_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("39"); }

        void Elem_AtNum_39_Click(object sender, EventArgs e)
        {
            // Yttrium's configuration adds a d subshell before the s subshell, written 4d1 5s2,
            // the order used throughout the transition metals here.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "yttrium \r\nat. wgt. = 88.905\r\n\r\n[Kr] 4d1 5s2"; }
            else { nameOfElement.Text = "yttrium \r\nat. wgt. = 88,905\r\n\r\n[Kr] 4d1 5s2"; }
            SelectFromListOfIonsInvolved("39");
        }

        void Elem_AtNum_39_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_40_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("40"); }

        void Elem_AtNum_40_Click(object sender, EventArgs e)
        {
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "zirconium \r\nat. wgt. = 91.22\r\n\r\n[Kr] 4d2 5s2"; }
            else { nameOfElement.Text = "zirconium \r\nat. wgt. = 91,22\r\n\r\n[Kr] 4d2 5s2"; }
            SelectFromListOfIonsInvolved("40");
        }

        void Elem_AtNum_40_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_42_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("42"); }

        void Elem_AtNum_42_Click(object sender, EventArgs e)
        {
            // Molybdenum's configuration 4d5 5s1 is kept exactly as written in both branches; only
            // 95.94 versus 95,94 changes.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "molybdenum \r\nat. wgt. = 95.94\r\n\r\n[Kr] 4d5 5s1"; }
            else { nameOfElement.Text = "molybdenum \r\nat. wgt. = 95,94\r\n\r\n[Kr] 4d5 5s1"; }
            SelectFromListOfIonsInvolved("42");
        }

        void Elem_AtNum_42_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_45_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("45"); }

        void Elem_AtNum_45_Click(object sender, EventArgs e)
        {
            // Rhodium's weight carries four decimals (102.9055 or 102,9055), so this weight line
            // is longer than most others in the table.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "rhodium \r\nat. wgt. = 102.9055\r\n\r\n[Kr] 4d8 5s1"; }
            else { nameOfElement.Text = "rhodium \r\nat. wgt. = 102,9055\r\n\r\n[Kr] 4d8 5s1"; }
            SelectFromListOfIonsInvolved("45");
        }

        void Elem_AtNum_45_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_46_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("46"); }

        void Elem_AtNum_46_Click(object sender, EventArgs e)
        {
            // Palladium's configuration is the single term 4d10 after the core, so its last line
            // has just two tokens.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "palladium \r\nat. wgt. = 106.4\r\n\r\n[Kr] 4d10"; }
            else { nameOfElement.Text = "palladium \r\nat. wgt. = 106,4\r\n\r\n[Kr] 4d10"; }
            SelectFromListOfIonsInvolved("46");
        }

        void Elem_AtNum_46_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_47_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("47"); }

        void Elem_AtNum_47_Click(object sender, EventArgs e)
        {
            // Silver's weight keeps a trailing zero, 107.870. Because the value is text it is
            // shown as typed; converting it through a numeric type would drop that zero.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "silver \r\nat. wgt. = 107.870\r\n\r\n[Kr] 4d10 5s1"; }
            else { nameOfElement.Text = "silver \r\nat. wgt. = 107,870\r\n\r\n[Kr] 4d10 5s1"; }
            SelectFromListOfIonsInvolved("47");
        }

        void Elem_AtNum_47_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_48_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("48"); }

        void Elem_AtNum_48_Click(object sender, EventArgs e)
        {
            // Cadmium's 112.40 likewise keeps its trailing zero in both separator forms.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "cadmium \r\nat. wgt. = 112.40\r\n\r\n[Kr] 4d10 5s2"; }
            else { nameOfElement.Text = "cadmium \r\nat. wgt. = 112,40\r\n\r\n[Kr] 4d10 5s2"; }
            SelectFromListOfIonsInvolved("48");
        }

        void Elem_AtNum_48_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_49_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("49"); }

        void Elem_AtNum_49_Click(object sender, EventArgs e)
        {
            // Indium starts the 5p run, so its configuration ends in 5p1 after 4d10 5s2.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "indium \r\nat. wgt. = 114.82\r\n\r\n[Kr] 4d10 5s2 5p1"; }
            else { nameOfElement.Text = "indium \r\nat. wgt. = 114,82\r\n\r\n[Kr] 4d10 5s2 5p1"; }
            SelectFromListOfIonsInvolved("49");
        }

        void Elem_AtNum_49_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_50_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("50"); }

        void Elem_AtNum_50_Click(object sender, EventArgs e)
        {
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "tin \r\nat. wgt. = 118.69\r\n\r\n[Kr] 4d10 5s2 5p2"; }
            else { nameOfElement.Text = "tin \r\nat. wgt. = 118,69\r\n\r\n[Kr] 4d10 5s2 5p2"; }
            SelectFromListOfIonsInvolved("50");
        }

        void Elem_AtNum_50_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_51_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("51"); }

        void Elem_AtNum_51_Click(object sender, EventArgs e)
        {
            // Antimony reads 121.75 or 121,75; the configuration line is identical in both
            // branches.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "antimony \r\nat. wgt. = 121.75\r\n\r\n[Kr] 4d10 5s2 5p3"; }
            else { nameOfElement.Text = "antimony \r\nat. wgt. = 121,75\r\n\r\n[Kr] 4d10 5s2 5p3"; }
            SelectFromListOfIonsInvolved("51");
        }

        void Elem_AtNum_51_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_52_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("52"); }

        void Elem_AtNum_52_Click(object sender, EventArgs e)
        {
            // Tellurium's 127.60 keeps its trailing zero in both forms, as cadmium's does.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "tellurium \r\nat. wgt. = 127.60\r\n\r\n[Kr] 4d10 5s2 5p4"; }
            else { nameOfElement.Text = "tellurium \r\nat. wgt. = 127,60\r\n\r\n[Kr] 4d10 5s2 5p4"; }
            SelectFromListOfIonsInvolved("52");
        }

        void Elem_AtNum_52_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_53_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("53"); }

        void Elem_AtNum_53_Click(object sender, EventArgs e)
        {
            // Each element's text is independent; nothing compares or orders the weights across
            // handlers, so each literal stands on its own.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "iodine \r\nat. wgt. = 126.904\r\n\r\n[Kr] 4d10 5s2 5p5"; }
            else { nameOfElement.Text = "iodine \r\nat. wgt. = 126,904\r\n\r\n[Kr] 4d10 5s2 5p5"; }
            SelectFromListOfIonsInvolved("53");
        }

        void Elem_AtNum_53_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_55_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("55"); }

        void Elem_AtNum_55_Click(object sender, EventArgs e)
        {
            // From cesium the configurations switch to the xenon core [Xe], here followed only by
            // 6s1.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "cesium \r\nat. wgt. = 132.905\r\n\r\n[Xe] 6s1"; }
            else { nameOfElement.Text = "cesium \r\nat. wgt. = 132,905\r\n\r\n[Xe] 6s1"; }
            SelectFromListOfIonsInvolved("55");
        }

        void Elem_AtNum_55_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_56_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("56"); }

        void Elem_AtNum_56_Click(object sender, EventArgs e)
        {
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "barium \r\nat. wgt. = 137.34\r\n\r\n[Xe] 6s2"; }
            else { nameOfElement.Text = "barium \r\nat. wgt. = 137,34\r\n\r\n[Xe] 6s2"; }
            SelectFromListOfIonsInvolved("56");
        }

        void Elem_AtNum_56_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_57_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("57"); }

        void Elem_AtNum_57_Click(object sender, EventArgs e)
        {
            // Lanthanum's configuration 5d1 6s2 places the d subshell before 6s, matching the
            // layout of the other d-block entries.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "lanthanum \r\nat. wgt. = 138.91\r\n\r\n[Xe] 5d1 6s2"; }
            else { nameOfElement.Text = "lanthanum \r\nat. wgt. = 138,91\r\n\r\n[Xe] 5d1 6s2"; }
            SelectFromListOfIonsInvolved("57");
        }

        void Elem_AtNum_57_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_58_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("58"); }

        void Elem_AtNum_58_Click(object sender, EventArgs e)
        {
            // Cerium's configuration lists three subshells after [Xe]: 4f1 5d1 6s2.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "cerium \r\nat. wgt. = 140.12\r\n\r\n[Xe] 4f1 5d1 6s2"; }
            else { nameOfElement.Text = "cerium \r\nat. wgt. = 140,12\r\n\r\n[Xe] 4f1 5d1 6s2"; }
            SelectFromListOfIonsInvolved("58");
        }

        void Elem_AtNum_58_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_59_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("59"); }

        void Elem_AtNum_59_Click(object sender, EventArgs e)
        {
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "praseodymium \r\nat. wgt. = 140.907\r\n\r\n[Xe] 4f3 6s2"; }
            else { nameOfElement.Text = "praseodymium \r\nat. wgt. = 140,907\r\n\r\n[Xe] 4f3 6s2"; }
            SelectFromListOfIonsInvolved("59");
        }

        void Elem_AtNum_59_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_60_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("60"); }

        void Elem_AtNum_60_Click(object sender, EventArgs e)
        {
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "neodymium \r\nat. wgt. = 144.24\r\n\r\n[Xe] 4f4 6s2"; }
            else { nameOfElement.Text = "neodymium \r\nat. wgt. = 144,24\r\n\r\n[Xe] 4f4 6s2"; }
            SelectFromListOfIonsInvolved("60");
        }

        void Elem_AtNum_60_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_61_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("61"); }

        void Elem_AtNum_61_Click(object sender, EventArgs e)
        {
            // Promethium's weight is the whole number 145 with no separator, so both branches hold
            // identical text. The flag changes nothing for this element.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "promethium \r\nat. wgt. = 145\r\n\r\n[Xe] 4f5 6s2"; }
            else { nameOfElement.Text = "promethium \r\nat. wgt. = 145\r\n\r\n[Xe] 4f5 6s2"; }
            SelectFromListOfIonsInvolved("61");
        }

        void Elem_AtNum_61_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_62_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("62"); }

        void Elem_AtNum_62_Click(object sender, EventArgs e)
        {
            // Samarium reads 150.35 or 150,35, then [Xe] 4f6 6s2.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "samarium \r\nat. wgt. = 150.35\r\n\r\n[Xe] 4f6 6s2"; }
            else { nameOfElement.Text = "samarium \r\nat. wgt. = 150,35\r\n\r\n[Xe] 4f6 6s2"; }
            SelectFromListOfIonsInvolved("62");
        }

        void Elem_AtNum_62_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_63_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("63"); }

        void Elem_AtNum_63_Click(object sender, EventArgs e)
        {
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "europium \r\nat. wgt. = 151.96\r\n\r\n[Xe] 4f7 6s2"; }
            else { nameOfElement.Text = "europium \r\nat. wgt. = 151,96\r\n\r\n[Xe] 4f7 6s2"; }
            SelectFromListOfIonsInvolved("63");
        }

        void Elem_AtNum_63_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_64_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("64"); }

        void Elem_AtNum_64_Click(object sender, EventArgs e)
        {
            // Gadolinium's configuration 4f7 5d1 6s2 has three terms, while its neighbours
            // europium and terbium have two.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "gadolinium \r\nat. wgt. = 157.25\r\n\r\n[Xe] 4f7 5d1 6s2"; }
            else { nameOfElement.Text = "gadolinium \r\nat. wgt. = 157,25\r\n\r\n[Xe] 4f7 5d1 6s2"; }
            SelectFromListOfIonsInvolved("64");
        }

        void Elem_AtNum_64_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_65_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("65"); }

        void Elem_AtNum_65_Click(object sender, EventArgs e)
        {
            // The name is shown exactly as spelled in the literal, including its capitalisation,
            // since no casing is applied to any label text.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "Terbium \r\nat. wgt. = 158.9254\r\n\r\n[Xe] 4f9 6s2"; }
            else { nameOfElement.Text = "Terbium \r\nat. wgt. = 158,9254\r\n\r\n[Xe] 4f9 6s2"; }
            SelectFromListOfIonsInvolved("65");
        }

        void Elem_AtNum_65_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_66_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("66"); }

        void Elem_AtNum_66_Click(object sender, EventArgs e)
        {
            // Dysprosium's 162.50 keeps its trailing zero in both separator forms.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "dysprosium \r\nat. wgt. = 162.50\r\n\r\n[Xe] 4f10 6s2"; }
            else { nameOfElement.Text = "dysprosium \r\nat. wgt. = 162,50\r\n\r\n[Xe] 4f10 6s2"; }
            SelectFromListOfIonsInvolved("66");
        }

        void Elem_AtNum_66_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_67_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("67"); }

        void Elem_AtNum_67_Click(object sender, EventArgs e)
        {
            // Holmium's 164.930 likewise keeps a trailing zero; the separator swap is the only
            // difference between the branches.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "holmium \r\nat. wgt. = 164.930\r\n\r\n[Xe] 4f11 6s2"; }
            else { nameOfElement.Text = "holmium \r\nat. wgt. = 164,930\r\n\r\n[Xe] 4f11 6s2"; }
            SelectFromListOfIonsInvolved("67");
        }

        void Elem_AtNum_67_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_68_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("68"); }

        void Elem_AtNum_68_Click(object sender, EventArgs e)
        {
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "erbium \r\nat. wgt. = 167.26\r\n\r\n[Xe] 4f12 6s2"; }
            else { nameOfElement.Text = "erbium \r\nat. wgt. = 167,26\r\n\r\n[Xe] 4f12 6s2"; }
            SelectFromListOfIonsInvolved("68");
        }

        void Elem_AtNum_68_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_69_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("69"); }

        /// <summary>
        /// This click handler and the three 70 handlers below use the atomicNum_ prefix instead of
        /// Elem_AtNum_. The prefix does not change behaviour; only the "69" literal selects
        /// thulium.
        /// </summary>
        void atomicNum_69_Click(object sender, EventArgs e)
        {
            // Thulium's weight has four decimals, 168.9342 or 168,9342, followed by [Xe] 4f13 6s2.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "thulium \r\nat. wgt. = 168.9342\r\n\r\n[Xe] 4f13 6s2"; }
            else { nameOfElement.Text = "thulium \r\nat. wgt. = 168,9342\r\n\r\n[Xe] 4f13 6s2"; }
            SelectFromListOfIonsInvolved("69");
        }

        void Elem_AtNum_69_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        /// <summary>
        /// Despite the different prefix, this sends "70" on hover just as the Elem_AtNum_ enter
        /// handlers send their numbers.
        /// </summary>
        void atomicNum_70_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("70"); }

        void atomicNum_70_Click(object sender, EventArgs e)
        {
            // Ytterbium completes the 4f subshell in its configuration: [Xe] 4f14 6s2.
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "ytterbium \r\nat. wgt. = 173.04\r\n\r\n[Xe] 4f14 6s2"; }
            else { nameOfElement.Text = "ytterbium \r\nat. wgt. = 173,04\r\n\r\n[Xe] 4f14 6s2"; }
            SelectFromListOfIonsInvolved("70");
        }

        /// <summary>
        /// Leaving ytterbium sends "0", the same as every Elem_AtNum_ leave handler.
        /// </summary>
        void atomicNum_70_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        void Elem_AtNum_71_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("71"); }

        void Elem_AtNum_71_Click(object sender, EventArgs e)
        {
            // Lutetium's configuration adds 5d1 after the full 4f14, giving three terms after
            // [Xe].
            if (global::SyroZo.Program.usingPeriod_DecimalSeparation) { nameOfElement.Text = "lutetium \r\nat. wgt. = 174.97\r\n\r\n[Xe] 4f14 5d1 6s2"; }
            else { nameOfElement.Text = "lutetium \r\nat. wgt. = 174,97\r\n\r\n[Xe] 4f14 5d1 6s2"; }
            SelectFromListOfIonsInvolved("71");
        }

        void Elem_AtNum_71_MouseLeave(object sender, EventArgs e) { UpdatePeriodicTableColors("0"); }

        /// <summary>
        /// Hovering hafnium's control sends "72" to UpdatePeriodicTableColors in the same way as
        /// every other enter handler in this file.
        /// </summary>
        void Elem_AtNum_72_MouseEnter(object sender, EventArgs e) { UpdatePeriodicTableColors("72"); }
    }
}
