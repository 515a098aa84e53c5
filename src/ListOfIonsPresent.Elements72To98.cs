/*
 * Handles mouse events for the periodic-table buttons of elements 72, 74, 79 to 83 and 89 to 98 on
 * this form. Mouse-enter handlers pass the element's atomic number as a string to
 * UpdatePeriodicTableColors, and mouse-leave handlers pass "0", which matches none of these
 * elements. Click handlers write a three-part label into nameOfElement: the name, the atomic
 * weight and the electron configuration, with a blank line before the configuration. Each click
 * handler then calls SelectFromListOfIonsInvolved with the same atomic-number string.
 * Program.usingPeriod_DecimalSeparation decides whether the weight is shown with a period or a
 * comma.
 */
using System;
using System.Windows.Forms;

using ZedGraph;

namespace SyroZo
{
    public partial class ListOfIonsPresent : Form
    {
        /// <summary>
        /// Click handler for element 72. The two branches differ only in the weight's separator, so
        /// "178.49" becomes "178,49". The name and configuration text are the same in both
        /// branches.
        /// </summary>
        private void Elem_AtNum_72_Click(object sender, System.EventArgs e)
        {
            // The flag is read again on every click. A label already on screen keeps its old
            // separator until a button is clicked again.
            if (Program.usingPeriod_DecimalSeparation)
            {
                // The single "\r\n" after the name and the doubled "\r\n\r\n" before the
                // configuration give a name line, a weight line, an empty line and then the
                // configuration.
                nameOfElement.Text = "hafnium \r\nat. wgt. = 178.49" + "\r\n\r\n[Xe] 4f14 5d2 6s2";
            }
            else
            {
                nameOfElement.Text = "hafnium \r\nat. wgt. = 178,49" + "\r\n\r\n[Xe] 4f14 5d2 6s2";
            }
            // The label is written before this call, so the new text is already in place when the
            // selection runs. The number is passed as text, in the same form the hover handlers
            // give UpdatePeriodicTableColors.
            SelectFromListOfIonsInvolved("72");
        }

        /// <summary>
        /// Passes "0" rather than "72", so leaving the button does not repeat the hover argument
        /// for this element.
        /// </summary>
        private void Elem_AtNum_72_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        /// <summary>
        /// The number passed here is the same string that the matching click handler gives to
        /// SelectFromListOfIonsInvolved.
        /// </summary>
        private void Elem_AtNum_74_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("74");
        }

        /// <summary>
        /// Both names of element 74 appear on the first line of the label, ahead of the weight
        /// line.
        /// </summary>
        private void Elem_AtNum_74_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "wolfram (tungsten) \r\nat. wgt. = 183.85" + "\r\n\r\n[Xe] 4f14 5d4 6s2";
            }
            else
            {
                nameOfElement.Text = "wolfram (tungsten) \r\nat. wgt. = 183,85" + "\r\n\r\n[Xe] 4f14 5d4 6s2";
            }
            SelectFromListOfIonsInvolved("74");
        }

        /// <summary>
        /// Passes the same "0" reset as every other leave handler, so no per-element state is
        /// undone here.
        /// </summary>
        private void Elem_AtNum_74_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        /// <summary>
        /// Each enter handler passes its own element's number, and the matching leave handler
        /// passes "0".
        /// </summary>
        private void Elem_AtNum_79_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("79");
        }

        /// <summary>
        /// Weights are typed as literal text and are not formatted from a number, so their
        /// precision differs by element. Gold shows three decimals ("196.967"), while hafnium shows
        /// two.
        /// </summary>
        private void Elem_AtNum_79_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                // Only this literal and its comma twin below have to change if the gold weight
                // changes. Nothing else derives the label from a numeric value.
                nameOfElement.Text = "gold \r\nat. wgt. = 196.967" + "\r\n\r\n[Xe] 4f14 5d10 6s1";
            }
            else
            {
                nameOfElement.Text = "gold \r\nat. wgt. = 196,967" + "\r\n\r\n[Xe] 4f14 5d10 6s1";
            }
            SelectFromListOfIonsInvolved("79");
        }

        private void Elem_AtNum_79_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_80_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("80");
        }

        /// <summary>
        /// The mercury configuration differs from gold's only in the final 6s count, 6s2 versus
        /// 6s1.
        /// </summary>
        private void Elem_AtNum_80_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "mercury \r\nat. wgt. = 200.59" + "\r\n\r\n[Xe] 4f14 5d10 6s2";
            }
            else
            {
                nameOfElement.Text = "mercury \r\nat. wgt. = 200,59" + "\r\n\r\n[Xe] 4f14 5d10 6s2";
            }
            SelectFromListOfIonsInvolved("80");
        }

        private void Elem_AtNum_80_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_81_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("81");
        }

        /// <summary>
        /// From thallium through bismuth the configuration ends with a 6p term: 6p1, 6p2 and 6p3
        /// for 81, 82 and 83.
        /// </summary>
        private void Elem_AtNum_81_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "thallium \r\nat. wgt. = 204.37" + "\r\n\r\n[Xe] 4f14 5d10 6s2 6p1";
            }
            else
            {
                nameOfElement.Text = "thallium \r\nat. wgt. = 204,37" + "\r\n\r\n[Xe] 4f14 5d10 6s2 6p1";
            }
            SelectFromListOfIonsInvolved("81");
        }

        private void Elem_AtNum_81_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_82_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("82");
        }

        /// <summary>
        /// The lead weight keeps two decimals in both forms, "207.19" or "207,19".
        /// </summary>
        private void Elem_AtNum_82_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "lead \r\nat. wgt. = 207.19" + "\r\n\r\n[Xe] 4f14 5d10 6s2 6p2";
            }
            else
            {
                nameOfElement.Text = "lead \r\nat. wgt. = 207,19" + "\r\n\r\n[Xe] 4f14 5d10 6s2 6p2";
            }
            SelectFromListOfIonsInvolved("82");
        }

        private void Elem_AtNum_82_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_83_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("83");
        }

        /// <summary>
        /// Because the weight is literal text, the trailing zero in "208.980" is shown exactly as
        /// written.
        /// </summary>
        private void Elem_AtNum_83_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "bismuth \r\nat. wgt. = 208.980" + "\r\n\r\n[Xe] 4f14 5d10 6s2 6p3";
            }
            else
            {
                nameOfElement.Text = "bismuth \r\nat. wgt. = 208,980" + "\r\n\r\n[Xe] 4f14 5d10 6s2 6p3";
            }
            SelectFromListOfIonsInvolved("83");
        }

        private void Elem_AtNum_83_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        /// <summary>
        /// Elements 89 and up use the [Rn] core in their configuration strings instead of [Xe].
        /// </summary>
        private void Elem_AtNum_89_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("89");
        }

        private void Elem_AtNum_89_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                // The weight here has four decimals. Any edit must change both branches together
                // so the two separators stay in step.
                nameOfElement.Text = "actinium \r\nat. wgt. = 227.0278" + "\r\n\r\n[Rn] 6d1 7s2";
            }
            else
            {
                // Comma-separated twin of the actinium label above. Apart from the separator it
                // must read the same as the period branch.
                nameOfElement.Text = "actinium \r\nat. wgt. = 227,0278" + "\r\n\r\n[Rn] 6d1 7s2";
            }
            SelectFromListOfIonsInvolved("89");
        }

        private void Elem_AtNum_89_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_90_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("90");
        }

        /// <summary>
        /// Thorium's weight has three decimals, "232.038", unlike the four shown for actinium.
        /// </summary>
        private void Elem_AtNum_90_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "thorium \r\nat. wgt. = 232.038" + "\r\n\r\n[Rn] 6d2 7s2";
            }
            else
            {
                nameOfElement.Text = "thorium \r\nat. wgt. = 232,038" + "\r\n\r\n[Rn] 6d2 7s2";
            }
            SelectFromListOfIonsInvolved("90");
        }

        private void Elem_AtNum_90_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_91_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("91");
        }

        /// <summary>
        /// Protactinium also carries four decimals, "231.0359" or "231,0359", so both branches need
        /// the same care as actinium.
        /// </summary>
        private void Elem_AtNum_91_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "protactinium \r\nat. wgt. = 231.0359" + "\r\n\r\n[Rn] 5f2 6d1 7s2";
            }
            else
            {
                nameOfElement.Text = "protactinium \r\nat. wgt. = 231,0359" + "\r\n\r\n[Rn] 5f2 6d1 7s2";
            }
            SelectFromListOfIonsInvolved("91");
        }

        private void Elem_AtNum_91_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_92_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("92");
        }

        /// <summary>
        /// The uranium label keeps two decimals and lists 5f, 6d and 7s terms.
        /// </summary>
        private void Elem_AtNum_92_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "uranium \r\nat. wgt. = 238.03" + "\r\n\r\n[Rn] 5f3 6d1 7s2";
            }
            else
            {
                nameOfElement.Text = "uranium \r\nat. wgt. = 238,03" + "\r\n\r\n[Rn] 5f3 6d1 7s2";
            }
            SelectFromListOfIonsInvolved("92");
        }

        private void Elem_AtNum_92_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_93_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("93");
        }

        /// <summary>
        /// From neptunium on, the weight is a whole number in parentheses with no separator. Both
        /// branches therefore yield identical text, and the flag has no visible effect for elements
        /// 93 to 98.
        /// </summary>
        private void Elem_AtNum_93_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                // Here, for example, both branches produce "neptunium", then "at. wgt. = (237)",
                // then an empty line, then the configuration.
                nameOfElement.Text = "neptunium \r\nat. wgt. = (237)" + "\r\n\r\n[Rn] 5f4 6d1 7s2";
            }
            else
            {
                nameOfElement.Text = "neptunium \r\nat. wgt. = (237)" + "\r\n\r\n[Rn] 5f4 6d1 7s2";
            }
            SelectFromListOfIonsInvolved("93");
        }

        private void Elem_AtNum_93_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_94_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("94");
        }

        /// <summary>
        /// The plutonium configuration has no 6d term, "[Rn] 5f6 7s2". The text is written the same
        /// way whatever the flag says.
        /// </summary>
        private void Elem_AtNum_94_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "plutonium \r\nat. wgt. = (242)" + "\r\n\r\n[Rn] 5f6 7s2";
            }
            else
            {
                nameOfElement.Text = "plutonium \r\nat. wgt. = (242)" + "\r\n\r\n[Rn] 5f6 7s2";
            }
            SelectFromListOfIonsInvolved("94");
        }

        private void Elem_AtNum_94_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_95_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("95");
        }

        /// <summary>
        /// Americium follows the same pattern as plutonium, with a bracketed weight and both
        /// branches identical.
        /// </summary>
        private void Elem_AtNum_95_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "americium \r\nat. wgt. = (243)" + "\r\n\r\n[Rn] 5f7 7s2";
            }
            else
            {
                nameOfElement.Text = "americium \r\nat. wgt. = (243)" + "\r\n\r\n[Rn] 5f7 7s2";
            }
            SelectFromListOfIonsInvolved("95");
        }

        private void Elem_AtNum_95_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_96_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("96");
        }

        /// <summary>
        /// Curium and berkelium both show "(247)". The two labels differ only in the name and
        /// configuration text.
        /// </summary>
        private void Elem_AtNum_96_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "curium \r\nat. wgt. = (247)" + "\r\n\r\n[Rn] 5f7 6d1 7s2";
            }
            else
            {
                nameOfElement.Text = "curium \r\nat. wgt. = (247)" + "\r\n\r\n[Rn] 5f7 6d1 7s2";
            }
            SelectFromListOfIonsInvolved("96");
        }

        private void Elem_AtNum_96_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_97_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("97");
        }

        /// <summary>
        /// Berkelium's configuration "[Rn] 5f9 7s2" goes straight from 5f to 7s.
        /// </summary>
        private void Elem_AtNum_97_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "berkelium \r\nat. wgt. = (247)" + "\r\n\r\n[Rn] 5f9 7s2";
            }
            else
            {
                nameOfElement.Text = "berkelium \r\nat. wgt. = (247)" + "\r\n\r\n[Rn] 5f9 7s2";
            }
            SelectFromListOfIonsInvolved("97");
        }

        private void Elem_AtNum_97_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }

        private void Elem_AtNum_98_MouseEnter(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("98");
        }

        /// <summary>
        /// Californium is the highest-numbered element handled here. Its bracketed weight "(249)"
        /// appears unchanged in both branches.
        /// </summary>
        private void Elem_AtNum_98_Click(object sender, System.EventArgs e)
        {
            if (Program.usingPeriod_DecimalSeparation)
            {
                nameOfElement.Text = "californium \r\nat. wgt. = (249)" + "\r\n\r\n[Rn] 5f10 7s2";
            }
            else
            {
                nameOfElement.Text = "californium \r\nat. wgt. = (249)" + "\r\n\r\n[Rn] 5f10 7s2";
            }
            // As in every click handler here, the selection call comes after the label update and
            // receives the bare atomic number as a string.
            SelectFromListOfIonsInvolved("98");
        }

        /// <summary>
        /// The final leave handler uses the same "0" reset, so hover behaviour is consistent across
        /// all the elements in this set.
        /// </summary>
        private void Elem_AtNum_98_MouseLeave(object sender, System.EventArgs e)
        {
            UpdatePeriodicTableColors("0");
        }
    }
}
