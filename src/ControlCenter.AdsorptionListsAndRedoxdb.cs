/*
 * Keeps the current parameter set's concentration and adsorption rows in step with the reactions
 * in masterdb, and rebuilds a redox table from the user-defined database.
 * RecheckComponentsAdsorptionLists collects reactant names from masterdb, with a flag per reaction
 * type, and merges duplicates. It then edits the rows of concDataListAll and adsDataListAll for
 * currentSetNumber: some rows are removed from both lists at the same index, kept reactant rows
 * get their type label rebuilt, and reactants with no row get new rows in both lists. Make_dbredox
 * clears and refills dbRedox and dbRedoxNum from SelectFile.dbuserdefined, copying pe°:= and Eh°:=
 * entries with fractions turned into decimals.
 */
using System;
using System.Collections.Generic;

namespace SyroZo
{
    /// <summary>
    /// Provides the main window of SyroZo and controls primary functions of the application
    /// </summary>
    public partial class ControlCenter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Ensures that the parameter initialization entries corresponding to sorption reactions are present as necessary and not present as necessary.
        /// </summary>
        private void RecheckComponentsAdsorptionLists( )
        {
            // The four bool lists below run parallel to reactants_all: index k in each holds a
            // flag for the reactant at index k, so every add and remove must touch all five lists
            // together.
            System.Collections.Generic.List<string> reactants_all = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<bool> logK_solid = new System.Collections.Generic.List<bool>();
            System.Collections.Generic.List<bool> logK_gas = new System.Collections.Generic.List<bool>();
            System.Collections.Generic.List<bool> logK_other = new System.Collections.Generic.List<bool>();
            System.Collections.Generic.List<bool> equil=new System.Collections.Generic.List<bool>();
            // Names collected here have their concentration and adsorption rows removed later in
            // this method.
            System.Collections.Generic.List<string> added=new System.Collections.Generic.List<string>();
            string type,react,present,species;
            bool something;
            int counter=0;

            reactants_all.Clear();
            logK_solid.Clear();
            logK_gas.Clear();
            logK_other.Clear();
            equil.Clear();
            added.Clear();

            // First pass: each masterdb entry is a List<string> with the reaction type marker at
            // index 1, the species name at 3 and the value paired with it at 4. Reactant names
            // follow at 5, 7, 9 and so on, each followed by its own value.
            for (int i=0;i<masterdb.Count;i++)
            {
                type=(masterdb[i] as System.Collections.Generic.List<string>)[1];                
                species = (masterdb[i] as System.Collections.Generic.List<string>)[3];
                present=(masterdb[i] as System.Collections.Generic.List<string>)[4];
                // A species whose paired value is not "0" is marked for removal, unless its
                // reaction is a pe°:= or Eh°:= half-reaction.
                if (present!="0" && type!="pe°:=" && type!="Eh°:=")
                {
                    added.Add(species);
                }
                // The step of two skips the value stored after each reactant name.
                for (int j=5;j<(masterdb[i] as System.Collections.Generic.List<string>).Count;j+=2)
                {
                    react=(masterdb[i] as System.Collections.Generic.List<string>)[j];
                    // A string ending in ":=" ends the run of reactant names, so the scan of this
                    // entry stops there.
                    if (react.EndsWith(":="))
                    {
                        break;
                    }
                    // H(+), OH(-), H2O(0) and e(-) are never listed as components. Every other
                    // reactant gets one entry per occurrence here; duplicates are merged after
                    // both passes.
                    if (react!="H(+)" && react!="OH(-)" && react!="H2O(0)" && react!="e(-)")
                    {
                        reactants_all.Add(react);
                        // The solid flag is set only for a pKso:= reaction whose species matches
                        // element 0 of some item in the solids list of the current parameter set.
                        if (type=="pKso:=")
                        {
                            something=false;
                            for (int k=0;k<(currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList).Count && !something;k++)
                            {
                                if (species==((currentsettings_solidsPresent[currentSetNumber] as System.Collections.ArrayList)[k] as System.Collections.Generic.List<string>)[0])
                                {
                                    something=true;
                                }
                            }
                            if (something==true)
                            {
                                logK_solid.Add(true);
                            }
                            else
                            {
                                logK_solid.Add(false);
                            }
                        }
                        else
                        {
                            logK_solid.Add(false);
                        }

                        // At most one of the four flags is true for a single occurrence, because
                        // each is tied to a different type marker; an unrecognised marker leaves
                        // all four false.
                        if (type=="pKH:=")
                        {
                            logK_gas.Add(true);
                        }
                        else
                        {
                            logK_gas.Add(false);
                        }

                        if (type=="pe°:=" || type=="Eh°:=")
                        {
                            equil.Add(true);
                        }
                        else
                        {
                            equil.Add(false);
                        }

                        if (type=="pK:=")
                        {
                            logK_other.Add(true);
                        }
                        else
                        {
                            logK_other.Add(false);
                        }
                    }
                }
            }

            // Second pass: every name/value pair from index 3 onwards, the species included, is
            // checked. A name with a value other than "0" that never occurs as a reactant in any
            // reaction is also marked for removal. Zero values and the water and electron species
            // are exempt.
            for (int i=0;i<masterdb.Count;i++)
            {
                for (int j=3;j<(masterdb[i] as System.Collections.Generic.List<string>).Count;j+=2)
                {
                    type=(masterdb[i] as System.Collections.Generic.List<string>)[j];
                    present=(masterdb[i] as System.Collections.Generic.List<string>)[(j+1)];
                    something=false;
                    if (type.EndsWith(":="))
                    {
                        break;
                    }
                    if (present!="0" && type!="H(+)" && type!="OH(-)" && type!="H2O(0)" && type!="e(-)")
                    {
                        for (int k=0;k<reactants_all.Count;k++)
                        {
                            species=reactants_all[k];
                            if (species==type)
                            {
                                something=true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        something=true;
                    }
                    if (something==false)
                    {
                        added.Add(type);
                    }
                }
            }
                    
            
            // Removes later duplicates from added, keeping the first occurrence. b is stepped back
            // after each RemoveAt because the next item shifts into slot b. Example: [A, B, A, A]
            // becomes [A, B].
            for (int a=0;a< added.Count;a++)
            {
                type = added[a];
                for (int b = (a + 1); b < added.Count; b++)
                {
                    react = added[b];
                    if (type == react)
                    {
                        added.RemoveAt(b);
                        b--;
                    }
                }
            }
            
            
            // Merges duplicate reactants into the first occurrence by ORing their flags, so a
            // reactant that occurs in a pK:= and in a pKH:= reaction ends up with both the other
            // and the gas flag set.
            for (int i=0;i<reactants_all.Count;i++)
            {
                type=reactants_all[i];
                for (int j=(i+1);j<reactants_all.Count;j++)
                {
                    react=reactants_all[j];
                    if (type==react)
                    {
                        if (logK_gas[j]==true)
                        {
                            logK_gas[i]=true;
                        }
                        if (logK_solid[j]==true)
                        {
                            logK_solid[i]=true;
                        }
                        if (equil[j]==true)
                        {
                            equil[i]=true;
                        }
                        if (logK_other[j]==true)
                        {
                            logK_other[i]=true;
                        }
                        
                        // The same index is removed from all five lists to keep them aligned, and
                        // j is stepped back so the item that moved into slot j is compared too.
                        reactants_all.RemoveAt(j);
                        logK_gas.RemoveAt(j);
                        logK_solid.RemoveAt(j);
                        equil.RemoveAt(j);
                        logK_other.RemoveAt(j);
                        j--;
                    }
                }
            }

            // These four strings hold the parts of a row label, in the order inorg/other, solid,
            // gas, redox. Any part after the first gets a leading "/" only when an earlier part is
            // non-empty.
            string num_mass;
            string num_elecs;
            string num_gas;
            string num_redox;

            // Each row of the current set's concentration list holds the name at index 0 and the
            // label at index 2.
            for (int i=0;i<(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count;i++) //changing rows
            {
                type=((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[0];
                react=((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[2];
                // Rows for H(+), OH(-) and H2O(0), and rows whose label is exactly "redox", are
                // left untouched.
                if (type!="H(+)" && type!="OH(-)" && type!="H2O(0)" && react!="redox")
                {
                    something=false;
                    for (int j=0;j<added.Count;j++)
                    {
                        react=added[j];
                        if (type==react)
                        {
                            something=true;
                            break;
                        }
                    }
                    // The concentration and adsorption lists are parallel, so the same index is
                    // removed from both, and i is stepped back to revisit the row that moved into
                    // slot i. This check comes before the reactant lookup, so a name found in both
                    // added and reactants_all is removed here and then, as a reactant without a
                    // row, appended again by the last loop.
                    if (something==true)
                    {
                        (concDataListAll[currentSetNumber] as System.Collections.ArrayList).RemoveAt(i);
                        (adsDataListAll[currentSetNumber] as System.Collections.ArrayList).RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // Rows not in added get their label rebuilt only if the name is a
                        // reactant; counter keeps its index into the flag lists. Rows matching
                        // neither list keep their label.
                        something=false;
                        for (int j=0;j<reactants_all.Count;j++)
                        {
                            react=reactants_all[j];
                            if (type==react)
                            {
                                something=true;
                                counter=j;
                                break;
                            }
                        }
                        if (something==true)
                        {
                            num_mass="";
                            num_elecs="";
                            num_gas="";
                            num_redox="";
                            species=((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[2];
                            // Existing label words are kept, and the flags can only add words,
                            // never remove them. The checks match substrings, and "inorg" takes
                            // precedence over "other".
                            if (species.Contains("inorg"))
                            {
                                num_mass="inorg";
                            }
                            else if (species.Contains("other"))
                            {
                                num_mass="other";
                            }
                            // Example: an empty label with the solid and redox flags set becomes
                            // "solid/redox". A label "inorg" with only the gas flag set becomes
                            // "inorg/gas".
                            if (species.Contains("solid") && num_mass.Length>0)
                            {
                                num_elecs="/solid";
                            }
                            else if (species.Contains("solid"))
                            {
                                num_elecs="solid";
                            }
                            else if (logK_solid[counter]==true && num_mass.Length>0)
                            {
                                num_elecs="/solid";
                            }
                            else if (logK_solid[counter]==true)
                            {
                                num_elecs="solid"; //else leave blank
                            }
                            if (species.Contains("gas"))
                            {
                                if (num_mass.Length>0 || num_elecs.Length>0)
                                {
                                    num_gas="/gas";
                                }
                                else
                                {
                                    num_gas="gas"; //else leave blank
                                }
                            }
                            else if (logK_gas[counter]==true && (num_mass.Length>0 || num_elecs.Length>0))
                            {
                                num_gas="/gas";
                            }
                            else if (logK_gas[counter]==true)
                            {
                                num_gas="gas"; //else leave blank
                            }
                            // Each later part checks all earlier parts, so "/redox" follows
                            // whichever of inorg/other, solid or gas is present.
                            if (species.Contains("redox"))
                            {
                                if (num_mass.Length>0 || num_elecs.Length>0 || num_gas.Length>0)
                                {
                                    num_redox="/redox";
                                }
                                else
                                {
                                    num_redox="redox"; //else leave blank
                                }
                            }
                            else if (equil[counter]==true && (num_mass.Length>0 || num_elecs.Length>0 || num_gas.Length>0))
                            {
                                num_redox="/redox";
                            }
                            else if (equil[counter]==true)
                            {                            
                                num_redox="redox"; //else leave blank
                            }
                            ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[2]=num_mass+num_elecs+num_gas+num_redox;
                        }
                    }
                }
            }

            // Appends a concentration row and, in the same step, an adsorption row for each
            // reactant that has no row yet in the current set. The concentration row ends with the
            // defaults "False", "0", "0", "True", "auto added", "0". The adsorption row holds the
            // name followed by "False", "0", "True", "auto added", "0".
            for (int i=0;i<reactants_all.Count;i++)
            {
                type=reactants_all[i];
                something=false;
                for (int j=0;j<((concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count);j++)
                {
                    react=((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[j] as System.Collections.Generic.List<string>)[0];
                    if (type==react)
                    {
                        something=true;
                        break;
                    }
                }
                if (something==false)
                {
                    (concDataListAll[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add(type);
                    // The charge text is taken from the last parentheses of the name: "Ca(+2)"
                    // gives "+2)" and then "+2". A name with no "(" keeps the whole name minus its
                    // last character.
                    react=type.Substring(type.LastIndexOf("(")+1);
                    react=react.Substring(0,react.Length-1);
                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add(react);
                    num_mass="";
                    num_elecs="";
                    num_gas="";
                    num_redox="";
                    // New rows start with an empty label, so only the flags decide it: the first
                    // part can be "other" but never "inorg". Example: with the other and gas flags
                    // set the label is "other/gas".
                    if (logK_other[i]==true)
                    {
                        num_mass="other";
                    }
                    if (logK_solid[i]==true && num_mass.Length>0)
                    {
                        num_elecs="/solid";
                    }
                    else if (logK_solid[i]==true)
                    {
                        num_elecs="solid"; //else leave blank
                    }
                    if (logK_gas[i]==true)
                    {
                        if (num_mass.Length>0 || num_elecs.Length>0)
                        {
                            num_gas="/gas";
                        }
                        else
                        {
                            num_gas="gas"; //else leave blank
                        }
                    }
                    if (equil[i]==true)
                    {
                        if (num_mass.Length>0 || num_elecs.Length>0 || num_gas.Length>0)
                        {
                            num_redox="/redox";
                        }
                        else
                        {
                            num_redox="redox"; //else leave blank
                        }
                    }
                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add(num_mass+num_elecs+num_gas+num_redox);
                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("False");
                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("0");
                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("0");
                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("True");
                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("auto added");
                    ((concDataListAll[currentSetNumber] as System.Collections.ArrayList)[(concDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("0");

                    (adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Add(new System.Collections.Generic.List<string>());
                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[(adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add(type);
                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[(adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("False");
                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[(adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("0");
                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[(adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("True");
                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[(adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("auto added");
                    ((adsDataListAll[currentSetNumber] as System.Collections.ArrayList)[(adsDataListAll[currentSetNumber] as System.Collections.ArrayList).Count-1] as System.Collections.Generic.List<string>).Add("0");
                }
            }
        }

        /// <summary>
        /// Loads and rebuilds from justifications the pe°:= and Eh°:= entries used for the autolisting of redox species. Ensures that all equilibrium constants and surface complexation constants for a half-reaction are the same for the autolister.
        /// </summary>
        private void Make_dbredox( )
        {
            string to_add;
            string num; //numerator of justification
            int counter=-1;

            // Both tables are rebuilt on each call. dbRedoxNum gets one item per entry of
            // SelectFile.dbuserdefined, in the same order, so it can be indexed like that list.
            dbRedox.Clear();
            dbRedoxNum.Clear();

            for (int i=0;i<SelectFile.dbuserdefined.Count;i++)
            {
                to_add=(SelectFile.dbuserdefined[i] as System.Collections.Generic.List<string>)[1];
                // Element 0 must parse as a 16-bit integer: Convert.ToInt16 throws on text that is
                // not a number or lies outside -32768 to 32767. For entries not copied below, the
                // parsed number is what stays in dbRedoxNum.
                dbRedoxNum.Add(System.Convert.ToInt16((SelectFile.dbuserdefined[i] as System.Collections.Generic.List<string>)[0]));

                if (to_add=="pe°:=" || to_add=="Eh°:=")
                {
                    // Only pe°:= and Eh°:= entries whose element 0 has no minus sign are copied.
                    // For these, dbRedoxNum[i] is overwritten with the entry's index in dbRedox,
                    // so the first copied entry gets 0, the next 1, and so on.
                    if (!((SelectFile.dbuserdefined[i] as System.Collections.Generic.List<string>)[0]).Contains("-"))
                    {
                        dbRedox.Add(new System.Collections.Generic.List<string>());
                        counter++;
                        dbRedoxNum[i]=counter;
                        bool endit=false;
                        // Every element is copied in order, including element 0 and the type
                        // marker at index 1.
                        for (int j=0;j<(SelectFile.dbuserdefined[i] as System.Collections.Generic.List<string>).Count;j++)
                        {
                            to_add=(SelectFile.dbuserdefined[i] as System.Collections.Generic.List<string>)[j];
                            // Until endit is set, a fraction such as "3/2" is stored as its
                            // decimal quotient, "1.5". "1/3" becomes
                            // "0.3333333333333333333333333333". Parsing and output follow the
                            // current culture, and a zero denominator throws
                            // DivideByZeroException.
                            if (to_add.Contains("/") && endit==false)
                            {
                                num=to_add.Substring((to_add.IndexOf("/")+1));
                                to_add=Convert.ToString(Convert.ToDecimal(to_add.Substring(0,to_add.IndexOf("/")))/Convert.ToDecimal(num));
                            }
                            (dbRedox[counter] as System.Collections.Generic.List<string>).Add(to_add);
                            // The condition j>1 skips the marker at index 1. The next element
                            // containing ":=" sets endit, so fractions after it are copied as
                            // written. That element itself is still checked for "/" before the
                            // flag is set.
                            if (to_add.Contains(":=") && j>1)
                            {
                                endit=true;
                            }
                        }
                    }
                }
            }
        }
    }
}
