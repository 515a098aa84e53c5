namespace SyroZo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// This class contains supporting methods that are used with ModelFitOptimization.cs for processing model fitting data.
    /// </summary>
    public partial class ModelFitOptimization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Completes the initialization of the data grid lists whether it's processing a titration only or model fitting data.
        /// </summary>
        private void CompletetheDataGrids()
        {
            // Declares the initial List<int> temporarylist which will store rows that are to be added.
            var temporarylist = new List<int>();
            // Declares the variable temporaryId which will be used later to temporarily store species name.
            string temporaryId;
            // Declares the variable temporaryvalue which will be used later to temporarily store species concentrations and pH.
            string temporaryvalue;
            // Declares the variable temporaryName which will be used later to temporarily store names defined in IEx Explorer.
            string temporaryName;
            // Declares the variable temporarypH which will be used later to temporarily store the pH.
            string temporarypH;
            // Declares the string variable temporarytitle which will be used later to temporarily store component names.
            string temporarytitle;
            // Declares the bool variable temporarytitleredox which will be used later to check if the name has been added to the list already.
            bool temporarytitleredox;
            // Declares the int variable row.
            int row = 0;
            // Declares the int variable temporaryindex.
            int temporaryindex;

            if (titrationCurveDesired)
            {
                // Declares the double variable x2.
                double x2;
                // Declares the double variable x3 which is initially being 0.
                double x3 = 0;
                // Declares the double variable x4 which is initially being 0.
                double x4 = 0;
                // Declares the double variable yy2.
                double yy2;
                // Declares the double variable yy3 which is initially being 0.
                double yy3 = 0;
                // Declares the double variable yy3temp which is initially being 0.
                double yy3temp = 0;
                // Declares the double variable yy2titrant.
                double yy2titrant;
                // Declares the double variable yy4 which is initially being 0.
                double yy4 = 0;
                // Declares the double variable yy4temp which is initially being 0.
                double yy4temp = 0;
                // Declares the bool variable AddLocation1 which is set to 'true' when the previous row can be used.
                bool AddLocation1;
                // Declares the bool variable AddLocation2 which is set to 'true' when the next row can be used.
                bool AddLocation2;

                // Updates the titration curve slopes after loading the next concentration data.
                for (int z = 0; z < titrationList.Count; z++)
                {
                    // Sets the value for x2.
                    x2 = Convert.ToDouble((titrationList[z] as List<string>)[0]);

                    // Sets the value for yy2titrant.
                    yy2titrant = Convert.ToDouble((titrationList[z] as List<string>)[1]);

                    AddLocation1 = false;
                    AddLocation2 = false;

                    if (z > 0)
                    {
                        // Sets value for x3.
                        x3 = Convert.ToDouble((titrationList[z - 1] as List<string>)[0]);
                        // Sets value of yy3.
                        yy3 = Convert.ToDouble((titrationList[z - 1] as List<string>)[1]);
                        // Validation for using slope backwards for the titration.
                        if (x3 != x2)
                        {
                            AddLocation1 = true;
                        }
                    }

                    if ((z + 1) < titrationList.Count)
                    {
                        // Sets value for x4.
                        x4 = Convert.ToDouble((titrationList[z + 1] as List<string>)[0]);
                        // Sets value of yy4temp.
                        yy4temp = Convert.ToDouble((titrationList[z + 1] as List<string>)[1]);
                        // Validation for using slope forwards for the titration.
                        if (x4 != x2)
                        {
                            AddLocation2 = true;
                        }
                    }

                    // Declares the double variable tempderivative_titrationtitrant.
                    double tempderivative_titrationtitrant = 0;

                    // Calculates derivatives and places them into titrationList.
                    if (AddLocation1 && AddLocation2 != false)
                    {
                        // Central difference over the previous and next rows, used only when both
                        // neighbours differ in column 0 from this row. Example: x3=1, x4=3, yy3=2,
                        // yy4temp=6 gives a slope of 2.
                        tempderivative_titrationtitrant = (yy4temp - yy3) / (x4 - x3);
                    }
                    else if (AddLocation2)
                    {
                        // At the first row, or when the previous row shares this x, a forward
                        // difference to the next row is used instead.
                        tempderivative_titrationtitrant = (yy4temp - yy2titrant) / (x4 - x2);
                    }
                    else if (AddLocation1)
                    {
                        // At the last row, or when the next row shares this x, a backward
                        // difference is used. If neither neighbour qualifies, the derivative stays
                        // 0.
                        tempderivative_titrationtitrant = (yy2titrant - yy3) / (x2 - x3);
                    }

                    // Declares the double variable temporarytitrationslope.
                    double temporarytitrationslope;

                    // Calculates 'temporarytitrationslope'.
                    if (tempderivative_titrationtitrant != 0)
                    {
                        // Column 4 holds the inverse of the column 3 derivative. Example: a
                        // derivative of 0.25 stores 4.
                        temporarytitrationslope = 1 / tempderivative_titrationtitrant;
                    }
                    else
                    {
                        // A zero derivative stores 0 here rather than dividing by zero, so column
                        // 4 never holds Infinity.
                        temporarytitrationslope = 0;
                    }

                    (titrationList[z] as List<string>)[3] = tempderivative_titrationtitrant.ToString();
                    (titrationList[z] as List<string>)[4] = temporarytitrationslope.ToString();
                }

                // Declares the double variable tempderivative_pHtitrationslope.
                double tempderivative_pHtitrationslope;

                // Calculates titrationslope using derivatives that use respective concentrations of the first input.
                for (int i = 0; i < titrationList.Count; i++)
                {
                    // Sets values for yy2titrant and yy2.
                    yy2titrant = Convert.ToDouble((titrationList[i] as List<string>)[1]);
                    // This second pass differentiates column 4, which the first pass has already
                    // finished for every row, with respect to column 1. It has to run after that
                    // loop ends because it reads column 4 of the next row.
                    yy2 = System.Convert.ToDouble((titrationList[i] as List<string>)[4]);

                    AddLocation1 = false;
                    AddLocation2 = false;

                    if (i > 0)
                    {
                        // Sets value of yy3temp.
                        yy3temp = System.Convert.ToDouble((titrationList[i - 1] as List<string>)[4]);
                        // Sets value of yy3.
                        yy3 = Convert.ToDouble((titrationList[i - 1] as List<string>)[1]);
                        // Validation for using slope backwards for the titration.
                        if (yy3 != yy2titrant)
                        {
                            AddLocation1 = true;
                        }
                    }

                    if ((i + 1) < titrationList.Count)
                    {
                        // Sets value for yy4.
                        yy4 = System.Convert.ToDouble((titrationList[i + 1] as List<string>)[4]);
                        // Sets value of yy4temp.
                        yy4temp = Convert.ToDouble((titrationList[i + 1] as List<string>)[1]);
                        // Validation for using slope forwards for the titration.
                        if (yy4temp != yy2titrant)
                        {
                            AddLocation2 = true;
                        }
                    }

                    // Calculates derivatives and places them into titrationList.
                    if (AddLocation1 && AddLocation2 != false)
                    {
                        // Central difference of column 4 over column 1. It is used only when the
                        // neighbouring column 1 values differ from this row's, so the denominator
                        // is non-zero.
                        tempderivative_pHtitrationslope = (yy4 - yy3temp) / (yy4temp - yy3);
                    }
                    else if (AddLocation2)
                    {
                        // Forward difference, used at the first row or when the previous row's
                        // column 1 equals this row's.
                        tempderivative_pHtitrationslope = (yy4 - yy2) / (yy4temp - yy2titrant);
                    }
                    else if (AddLocation1)
                    {
                        // Backward difference, used at the last row or when the next row's column
                        // 1 equals this row's.
                        tempderivative_pHtitrationslope = (yy2 - yy3temp) / (yy2titrant - yy3);
                    }
                    else
                    {
                        // With no usable neighbour, for example a single-row list or equal column
                        // 1 values on both sides, the slope is recorded as 0.
                        tempderivative_pHtitrationslope = 0;
                    }

                    (titrationList[i] as List<string>)[5] = tempderivative_pHtitrationslope.ToString();
                }
            }

            speciationgridAdsorbed.Clear();

            // Sets the range of x2 corresponding to Adsorbed species in the 'List<string> listspecies_ID'.
            int x6 = listcomponent_ID.Count;
            // Adsorbed species occupy indices [component count, component count + ion exchange
            // model count) of the species lists. Example: 3 components and 4 model entries give
            // rows 3 to 6.
            int x7 = x6 + (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count;

            // Sets value for int variable o, which is the size of (speciationgridpHIf[0] as List<string>) - 1.
            int o = (speciationgridpHIf[0] as List<string>).Count - 1;

            // Counts all species in list that are map to the model components.
            for (int i = 0; i < listcomponent_ID.Count; i++)
            {
                // x5 becomes true once the row for component i has been created. Later matching
                // species are appended to that row instead of starting a new one.
                bool x5 = false;
                // Creates initial presences of species addresses to add to the list.
                temporarylist.Clear();
                for (int x2 = x6; x2 < x7; x2++)
                {
                    // A value of "0" in the species-by-component table means the species does not
                    // involve component i.
                    temporaryId = speciesXcomponent[x2, i];
                    // The multiplier table is offset by one in both dimensions compared with
                    // speciesXcomponent, so species x2 and component i are read at [x2 + 1, i +
                    // 1].
                    temporaryvalue = speciesXproductmultiplier[x2 + 1, i + 1];
                    //Determined to store the 'total' value that determines mass balance error.
                    temporaryindex = x2;

                    // Processes the data only when it has a number defined and when redoxRxn is false for species[x2].
                    if (temporaryId != "0" && listspecies_redoxRxn[x2] == false)
                    {
                        temporaryName = listspecies_ID[x2];
                        // The first matching species opens a new row whose first column starts
                        // with the component name, used later by the TotalMB lookup.
                        if (x5 == false)
                        {
                            // Adds all species and corresponding multipliers to speciationsridAdsorbed array.
                            temporarytitle = listcomponent_ID[i];

                            speciationgridAdsorbed.Add(new ArrayList());
                            (speciationgridAdsorbed[row] as ArrayList).Add(new List<string>());
                            ((speciationgridAdsorbed[row] as ArrayList)[0] as List<string>).Add(temporarytitle);

                            // Preconditions the '_' and all component multipliers as 1 so that the LC works properly.
                            if (i > (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count - 1)
                            {
                                ((speciationgridAdsorbed[row] as ArrayList)[0] as List<string>).Add(temporarytitle);
                                // Components beyond the concentration data count list themselves
                                // first with multiplier "1". Their own concentration index i is
                                // put first in temporarylist so that it lines up with the
                                // multiplier column.
                                temporarylist.Add(i);
                            }

                            // Use appropriate formatting to populate speciationgridAdsorbed for item name.
                            if (temporaryId.Contains("-"))
                            {
                                // A "-" in the entry sends this branch to the first component at
                                // or after the concentration data count that this species uses.
                                // That component is shown in place of the species, and its index
                                // is used for the concentration lookup.
                                for (int q = (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; q < listcomponent_ID.Count; q++)
                                {
                                    if (speciesXcomponent[x2, q] != "0")
                                    {
                                        temporaryName = listcomponent_ID[q];
                                        // Can assume it is the opposite with this format: '-(1)'.
                                        temporaryvalue = Convert.ToString(-Convert.ToDecimal(temporaryId));
                                        temporaryindex = q;
                                        break;
                                    }
                                }
                            }
                            ((speciationgridAdsorbed[row] as ArrayList)[0] as List<string>).Add(temporaryName);
                            // temporarylist must grow in step with the multiplier column, because
                            // the LC sum pairs entry n with multiplier n + 1.
                            temporarylist.Add(temporaryindex);

                            (speciationgridAdsorbed[row] as ArrayList).Add(new List<string>());

                            ((speciationgridAdsorbed[row] as ArrayList)[1] as List<string>).Add("total/multiplier");

                            //Preconditions the '_' and all component multipliers as "1" so that the LC works properly.
                            if (i > (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count - 1)
                            {
                                ((speciationgridAdsorbed[row] as ArrayList)[1] as List<string>).Add("1");
                            }
                            ((speciationgridAdsorbed[row] as ArrayList)[1] as List<string>).Add(temporaryvalue);
                            // row moves on only when a new component row is created, so row - 1 is
                            // always the row currently being filled.
                            row++;
                        }
                        else
                        {
                            // Use appropriate formatting to populate speciationgridAdsorbed for item name.
                            if (temporaryId.Contains("-"))
                            {
                                for (int q = (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; q < listcomponent_ID.Count; q++)
                                {
                                    if (speciesXcomponent[x2, q] != "0")
                                    {
                                        temporaryName = listcomponent_ID[q];
                                        // Can assume it is the opposite with this format: '-(1)'.
                                        temporaryvalue = Convert.ToString(-Convert.ToDecimal(temporaryId));
                                        temporaryindex = q;
                                        break;
                                    }
                                }
                            }

                            temporarytitleredox = false;

                            // It is possible that more than one of the same species name is added to the first column
                            // in multi-site cases, and that needs to be looked for, so list doesn't break with the LC.
                            for (int j = 0; j < ((speciationgridAdsorbed[row - 1] as ArrayList)[0] as List<string>).Count;
                                j++)
                            {
                                temporarytitle = ((speciationgridAdsorbed[row - 1] as ArrayList)[0] as List<string>)[j];
                                if (temporarytitle == temporaryName)
                                {
                                    temporarytitleredox = true;
                                    break;
                                }
                            }
                            if (temporarytitleredox == false)
                            {
                                ((speciationgridAdsorbed[row - 1] as ArrayList)[0] as List<string>).Add(temporaryName);
                                ((speciationgridAdsorbed[row - 1] as ArrayList)[1] as List<string>).Add(temporaryvalue);
                                temporarylist.Add(temporaryindex);
                            }
                        }
                        // Asserts x5 = true when component can be defined with a multiplier.
                        x5 = true;
                    }
                }
                // If no adsorbed species matched component i, no row exists and this block is
                // skipped.
                if (temporarylist.Count > 0)
                {
                    // Adds the LC column on the last element before going to the next species column.
                    ((speciationgridAdsorbed[row - 1] as ArrayList)[0] as List<string>).Add("LC");
                    // Concentration rows start at index 2, and grid columns j = 2 onward line up
                    // with them one-to-one.
                    for (int j = 2; j < speciationgridConcentration.Count; j++)
                    {
                        double x8 = 0;
                        (speciationgridAdsorbed[row - 1] as ArrayList).Add(new List<string>());
                        ((speciationgridAdsorbed[row - 1] as ArrayList)[j] as List<string>).Add("0");
                        for (int n = 0; n < temporarylist.Count; n++)
                        {
                            // The LC total for each row is the sum of concentration × multiplier
                            // over the listed species. Example: concentrations 0.1 and 0.2 with
                            // multipliers 1 and 2 give 0.5.
                            temporaryvalue = (speciationgridConcentration[j] as List<string>)[temporarylist[n]];
                            temporarypH = ((speciationgridAdsorbed[row - 1] as ArrayList)[1] as List<string>)[n + 1];
                            x8 += (Convert.ToDouble(temporaryvalue) * Convert.ToDouble(temporarypH));
                            ((speciationgridAdsorbed[row - 1] as ArrayList)[j] as List<string>).Add(temporaryvalue);
                        }
                        temporaryvalue = x8.ToString();
                        ((speciationgridAdsorbed[row - 1] as ArrayList)[j] as List<string>)[0] = temporaryvalue;

                        // The last entry of each grid column is the value at index o of the
                        // matching speciationgridpHIf row.
                        temporarypH = (speciationgridpHIf[j] as List<string>)[o];
                        ((speciationgridAdsorbed[row - 1] as ArrayList)[j] as List<string>).Add(temporarypH);
                    }
                }
            }

            speciationgridAqueous.Clear();

            // Sets value of x2 corresponding to species type for Aqueous species in the 'List<string> listspecies_ID',
            // since Aqueous = x7 plus (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count.
            x6 = listcomponent_ID.Count + (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as ArrayList).Count;

            // Aqueous species run from the end of the adsorbed block to the end of the species
            // list.
            x7 = listspecies_ID.Count;

            // Only components that have concentration data get an aqueous row, so aqueous row i
            // always matches component i. The TotalMB section depends on this.
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                temporarylist.Clear();

                temporarytitle = listcomponent_ID[i];
                temporarypH = listspecies_fcolumnreference[i].ToString();

                speciationgridAqueous.Add(new ArrayList());

                (speciationgridAqueous[i] as ArrayList).Add(new List<string>());
                ((speciationgridAqueous[i] as ArrayList)[0] as List<string>).Add(" ");
                ((speciationgridAqueous[i] as ArrayList)[0] as List<string>).Add(temporarytitle);
                // The component's own concentration index comes first, with multiplier "1", so the
                // free component counts toward its own total.
                temporarylist.Add(i);

                (speciationgridAqueous[i] as ArrayList).Add(new List<string>());
                ((speciationgridAqueous[i] as ArrayList)[1] as List<string>).Add("total/multiplier");
                //Preconditions the '_' and all component multipliers as "1" so that the LC works properly.
                ((speciationgridAqueous[i] as ArrayList)[1] as List<string>).Add("1");

                (speciationgridAqueous[i] as ArrayList).Add(new List<string>());
                ((speciationgridAqueous[i] as ArrayList)[2] as List<string>).Add("total/f_ID");
                //Preconditions the '_' and all component f_ID as temporarypH so that the LC works properly.
                ((speciationgridAqueous[i] as ArrayList)[2] as List<string>).Add(temporarypH);

                for (int j = x6; j < x7; j++)
                {
                    temporaryId = speciesXcomponent[j, i];
                    temporarypH = listspecies_fcolumnreference[j].ToString();
                    temporaryvalue = speciesXproductmultiplier[j + 1, i + 1];

                    if (temporaryId != "0")
                    {
                        // Also want to add redoxRxn true when it's a solid or gas.
                        if (listspecies_redoxRxn[j] == false || listspecies_ID[j].EndsWith("(s)") || listspecies_ID[j].EndsWith("(ℓ)"))
                        {
                            temporaryName = listspecies_ID[j];
                            ((speciationgridAqueous[i] as ArrayList)[0] as List<string>).Add(temporaryName);
                            ((speciationgridAqueous[i] as ArrayList)[1] as List<string>).Add(temporaryvalue);
                            ((speciationgridAqueous[i] as ArrayList)[2] as List<string>).Add(temporarypH);
                            temporarylist.Add(j);
                        }
                    }
                }
                if (temporarylist.Count > 0)
                {
                    // Adds the LC column on the last element before going to the next species column.
                    ((speciationgridAqueous[i] as ArrayList)[0] as List<string>).Add("LC");
                    ((speciationgridAqueous[i] as ArrayList)[1] as List<string>).Add("LC");
                    ((speciationgridAqueous[i] as ArrayList)[2] as List<string>).Add("LC");
                    // The aqueous grid has one extra header row (f_ID), so concentration row j
                    // goes to grid row j + 1.
                    for (int j = 2; j < speciationgridConcentration.Count; j++)
                    {
                        double x8 = 0;
                        (speciationgridAqueous[i] as ArrayList).Add(new List<string>());
                        ((speciationgridAqueous[i] as ArrayList)[j + 1] as List<string>).Add("0");
                        for (int n = 0; n < temporarylist.Count; n++)
                        {
                            temporaryName = listspecies_ID[temporarylist[n]];
                            temporaryvalue = (speciationgridConcentration[j] as List<string>)[temporarylist[n]];
                            // Multiplier n + 1 pairs with species n, because index 0 of the
                            // multiplier row holds its header.
                            temporarypH = ((speciationgridAqueous[i] as ArrayList)[1] as List<string>)[n + 1];
                            // Mol/L x multiplier = sum of mol/L for total of maximum concentation for any given species (Exclude solids and gases).
                            if (!(
                                    temporaryName.EndsWith("(s)")
                                    ||
                                    temporaryName.EndsWith("(ℓ)")
                                    ||
                                    temporaryName.EndsWith("(g)")
                                )
                                )
                                x8 += (Convert.ToDouble(temporaryvalue) * Convert.ToDouble(temporarypH));
                            ((speciationgridAqueous[i] as ArrayList)[j + 1] as List<string>).Add(temporaryvalue);
                        }
                        temporaryvalue = x8.ToString();
                        ((speciationgridAqueous[i] as ArrayList)[j + 1] as List<string>)[0] = temporaryvalue;

                        temporarypH = (speciationgridpHIf[j] as List<string>)[o];
                        ((speciationgridAqueous[i] as ArrayList)[j + 1] as List<string>).Add(temporarypH);
                    }
                }
            }

            for (int p = 2; p < speciationgridConcentration.Count; p++)
            {
                // Entries are added with Add but read at index p from 2 upward. This assumes the
                // list already holds two rows before this loop runs.
                listcomponent_fpH_totalsolidsconc.Add(new List<string>());
                temporaryvalue = (speciationgridConcentration[p] as List<string>)[0];
                // The first entry of each row is the negative base-10 log of concentration column
                // 0. Example: 1E-7 gives 7. A value of 0 or less gives Infinity or NaN.
                temporaryvalue = Convert.ToString(-Math.Log10(Convert.ToDouble(temporaryvalue)));
                (listcomponent_fpH_totalsolidsconc[p] as List<string>).Add(temporaryvalue);

                // The last concentration entry is copied to the end of the row after the component
                // totals.
                temporaryindex = (speciationgridConcentration[p] as List<string>).Count - 1;

                for (int i = 0; i < listcomponent_ID.Count; i++)
                {
                    double tempx9 = 0;
                    for (int k = 0; k < listspecies_ID.Count; k++)
                    {
                        temporaryName = listspecies_ID[k];

                        temporaryvalue = speciesXproductmultiplier[k + 1, i+1];

                        if (temporaryvalue != "0")
                        {
                            // Only solids and liquids count toward the solids total here.
                            if (temporaryName.EndsWith("(s)") || temporaryName.EndsWith("(ℓ)"))
                            {
                                // 'multi' is initially a string.
                                double tempmulti = Convert.ToDouble(temporaryvalue);
                                // 'concstr' is initially a string.
                                temporaryvalue = (speciationgridConcentration[p] as List<string>)[k];
                                // Avoids exceptions for Formatting and Convert.ToDouble(concstr).
                                if (temporaryvalue != "Infinite")
                                {
                                    double tempconc = Convert.ToDouble(temporaryvalue);
                                    // Mol/L x multiplier = sum of mol/L for total of maximum concentation for any given species (Include solids and gases).
                                    tempx9 += (tempmulti * tempconc);
                                }
                            }
                        }
                    }
                    (listcomponent_fpH_totalsolidsconc[p] as List<string>).Add(tempx9.ToString());
                }
                temporaryvalue = (speciationgridConcentration[p] as List<string>)[temporaryindex];
                (listcomponent_fpH_totalsolidsconc[p] as List<string>).Add(temporaryvalue);
            }

            // Gas totals are built only when gases can exist. Otherwise this list is not extended,
            // and the TotalMB section never reads it because x15 stays -1.
            if (gasesCanExist == true)
            {
                for (int p = 2; p < speciationgridConcentration.Count; p++)
                {
                    listcomponent_fpH_totalgasesconc.Add(new List<string>());
                    temporaryvalue = (speciationgridConcentration[p] as List<string>)[0];
                    temporaryvalue = Convert.ToString(-Math.Log10(Convert.ToDouble(temporaryvalue)));
                    (listcomponent_fpH_totalgasesconc[p] as List<string>).Add(temporaryvalue);

                    temporaryindex = (speciationgridConcentration[p] as List<string>).Count - 1;

                    for (int i = 0; i < listcomponent_ID.Count; i++)
                    {
                        double tempx10 = 0;
                        for (int k = 0; k < listspecies_ID.Count; k++)
                        {
                            temporaryName = listspecies_ID[k];

                            temporaryvalue = speciesXproductmultiplier[k + 1, i + 1];

                            if (temporaryvalue != "0")
                            {
                                if (temporaryName.EndsWith("(g)"))
                                {
                                    // 'multi' is initially a string.
                                    double tempmulti = Convert.ToDouble(temporaryvalue);
                                    // 'concstr' is initially a string.
                                    temporaryvalue = (speciationgridConcentration[p] as List<string>)[k];
                                    // Avoids exceptions for Formatting and Convert.ToDouble(concstr).
                                    if (temporaryvalue != "Infinite")
                                    {
                                        double tempconc = Convert.ToDouble(temporaryvalue);
                                        // Mol/L x multiplier = sum of mol/L for total of maximum concentation for any given species (Include solids and gases).
                                        tempx10 += (tempmulti * tempconc);
                                    }
                                }
                            }
                        }
                        (listcomponent_fpH_totalgasesconc[p] as List<string>).Add(tempx10.ToString());
                    }
                    temporaryvalue = (speciationgridConcentration[p] as List<string>)[temporaryindex];
                    (listcomponent_fpH_totalgasesconc[p] as List<string>).Add(temporaryvalue);
                }
            }

            speciationgridTotalMB.Clear();

            // Determines data to add to speciationgridTotalMB.
            int x15 = -1;
            // x15, x16 and x17 are declared outside the loop, but they are set to i on every pass
            // whenever their flag is true.
            int x16 = -1;
            int x17 = -1;
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as ArrayList).Count; i++)
            {
                int x11 = -1;
                int x13 = -1;

                temporaryvalue = listcomponent_ID[i];

                // Aqueous row i always belongs to component i, so x12 never needs a search and is
                // never -1.
                int x12 = i;
                // The adsorbed row is found by matching the component name stored first in its
                // header column. It stays -1 when the component has no adsorbed species.
                for (int j = 0; j < speciationgridAdsorbed.Count; j++)
                {
                    temporaryId = ((speciationgridAdsorbed[j] as ArrayList)[0] as List<string>)[0];
                    if (temporaryvalue == temporaryId)
                    {
                        x11 = j;
                        break;
                    }
                }

                if (solidSpeciesExist == true)
                {
                    x13 = i;
                }

                if (gasesCanExist == true)
                {
                    x15 = i;
                }
                
                if (redoxCanExist == true)
                {
                    x16 = i;
                    x17 = i;
                }

                speciationgridTotalMB.Add(new ArrayList());
                (speciationgridTotalMB[i] as ArrayList).Add(new List<string>());
                (speciationgridTotalMB[i] as ArrayList).Add(new List<string>());

                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add(temporaryvalue);
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add("Initial mol/L");

                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add("Adsorbed");
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add("mol/L");

                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add("Aqueous");
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add("mol/L");
                
                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add("Solid");
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add("mol/L");
                
                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add("Gas");
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add("mol/L");

                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add("Reduced");
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add("mol/L");

                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add("Oxidized");
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add("mol/L");

                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add("Total");
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add("mol/L");

                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add("MB Error");
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add("mol/L");

                ((speciationgridTotalMB[i] as ArrayList)[0] as List<string>).Add("LC");
                ((speciationgridTotalMB[i] as ArrayList)[1] as List<string>).Add(" ");

                // Because x12 is always at least 0, this condition always holds.
                if ((x11 > -1 || x12 > -1))
                {
                    double tempx14;
                    for (int j = 2; j < speciationgridConcentration.Count; j++)
                    {
                        tempx14 = 0;
                        (speciationgridTotalMB[i] as ArrayList).Add(new List<string>());
                        // H(+) and OH(-) use "1" as the initial total.
                        if (listcomponent_ID[i] != "H(+)" && listcomponent_ID[i] != "OH(-)")
                        {
                            // listcomponent_totalconcOriginal is offset by one in the component
                            // index and by two in the concentration row index compared with this
                            // grid.
                            temporarypH = (listcomponent_totalconcOriginal[i + 1] as List<string>)[j - 2];
                        }
                        else
                        {
                            // H(+) and OH(-) use "1" as their initial total in place of a measured
                            // value.
                            temporarypH = "1";
                        }
                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(temporarypH);

                        if (x11 > -1)
                        {
                            temporaryvalue = ((speciationgridAdsorbed[x11] as ArrayList)[j] as List<string>)[0];
                            tempx14 = Convert.ToDouble(temporaryvalue);
                        }
                        else
                        {
                            temporaryvalue = "0";
                        }
                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(temporaryvalue);

                        if (x12 > -1)
                        {
                            // Aqueous grids carry the extra f_ID header row, so the total sits at
                            // row j + 1, index 0.
                            temporaryvalue = ((speciationgridAqueous[x12] as ArrayList)[j + 1] as List<string>)[0];
                            tempx14 += Convert.ToDouble(temporaryvalue);
                        }
                        else
                        {
                            temporaryvalue = "0";
                        }
                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(temporaryvalue);

                        if (x13 > -1)
                        {
                            // In the solids and gases lists, index 0 holds the computed pH value,
                            // so component i is read at i + 1.
                            temporaryvalue = (listcomponent_fpH_totalsolidsconc[j] as List<string>)[x13 + 1];
                            tempx14 += Convert.ToDouble(temporaryvalue);
                        }
                        else
                        {
                            temporaryvalue = "0";
                        }
                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(temporaryvalue);

                        if (x15 > -1)
                        {
                            temporaryvalue = (listcomponent_fpH_totalgasesconc[j] as List<string>)[x15 + 1];
                            tempx14 += Convert.ToDouble(temporaryvalue);
                        }
                        else
                        {
                            temporaryvalue = "0";
                        }
                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(temporaryvalue);

                        if (x16 > -1)
                        {
                            // The reduced and oxidized lists are only read when redoxCanExist is
                            // true. They must already hold rows for every j at that point.
                            temporaryvalue = (listcomponent_fpH_totalreducedconc[j] as List<string>)[x16 + 1];
                            tempx14 += Convert.ToDouble(temporaryvalue);
                        }
                        else
                        {
                            temporaryvalue = "0";
                        }
                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(temporaryvalue);

                        if (x17 > -1)
                        {
                            temporaryvalue = (listcomponent_fpH_totaloxidizedconc[j] as List<string>)[x17 + 1];
                            tempx14 += Convert.ToDouble(temporaryvalue);
                        }
                        else
                        {
                            temporaryvalue = "0";
                        }
                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(temporaryvalue);

                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(tempx14.ToString());

                        // This variable stores the mass balance error.
                        tempx14 = (Convert.ToDouble(temporarypH) - tempx14);
                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(tempx14.ToString());

                        // Data for pH and IonStrength.
                        temporarypH = (speciationgridpHIf[j] as List<string>)[o];
                        ((speciationgridTotalMB[i] as ArrayList)[j] as List<string>).Add(temporarypH);
                    }
                }
            }

            currentStartpHrow = 0;

            // Considers number of columns in speciation grid.
            currentMaxpHrow = speciationgridpHIf.Count - 2;

            // Large result sets show 50 rows by default so the grid stays small. Sets of up to 200
            // rows are shown in full.
            if (currentMaxpHrow > 200)
            {
                currentMaxpHrowdefault = 50;
            }
            else
            {
                currentMaxpHrowdefault = 200;
            }

            if (currentMaxpHrow > currentMaxpHrowdefault)
            {
                currentEndpHrow = currentMaxpHrowdefault;
            }
            else
            {
                currentEndpHrow = currentMaxpHrow;
            }

            // Display windows are reset for all ten grids except index 3, which keeps its current
            // range.
            for (int j = 0; j < 10; j++)
            {
                if (j != 3)
                {
                    currentStartpHrowlist[j] = 0;
                    currentEndpHrowlist[j] = currentEndpHrow;
                }
            }
        }
    }
}
