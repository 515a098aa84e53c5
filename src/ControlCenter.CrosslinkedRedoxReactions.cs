/*
 * Builds new redox equations by adding two stored redox reactions so that an aqueous species they
 * share cancels, and collects the results in masterRedoxdb. Each row in masterdb and masterRedoxdb
 * is a flat string list: a key, a marker such as "Eh°:=", "pe°:=" or "pK:=", the log value, then
 * name/coefficient pairs ended by the first name containing ":=". For each aqueous species taken
 * from the coupled component lists, the method picks a redox reaction that contains it. It then
 * looks in masterdb for partners sharing another of that reaction's species, scales one side, sums
 * the coefficients and combines the log values. Each result is normalised and appended. A derived
 * row's key is its sorted source keys joined with "+". That key tells later passes to read the row
 * from masterRedoxdb, and it stops the same combination being stored twice.
 */
namespace SyroZo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using ZedGraph;

    public partial class ControlCenter : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method crosscheck the existing couple reactions data (master DB) with the foundamental reactions 
        /// dervied from the existing couple reactions.
        /// </summary>
        private void AddCrosslinkedRedoxReactions()
        {
            // masterRedoxdb is rebuilt from empty on every call. While this method runs it is also
            // the store of derived rows that later passes search and combine with further masterdb
            // reactions, so a row added early can become a first reaction for a later species.
            masterRedoxdb.Clear();

            //variable declaration
            List<string> temp8 = new List<string>();          //for making temporary reaction, log K
            // Added once for each unit of water formed when OH(-) and H(+) entries are swapped, as
            // the log term of H(+) + OH(-) = H2O that the swap brings in.
            decimal charge14 = 14;
            int positionindex;                                                                              // use for getting index number of component
            bool can_be_foundAll;                                                                   //temporary variable to save result, when reaction can be made by all component
            // logKA holds the first reaction's value, as pe° or as a pK value, and later the
            // combined value. logKB holds the partner's value after conversion to pe°.
            decimal logKA = 0.0m;
            decimal logKB = 0.0m;
            string forComparison;                                                                          //temporary variable to fetch redox form the master DB
            // SlopeA and SlopeB end up as the e(-) coefficients of the first reaction and of the
            // partner after scaling. They weight the two pe° values when these are combined.
            decimal SlopeA = 1.0m;                                                              //temporary variable to save slope of redox potential
            decimal SlopeB = 1.0m;
            string Unit8;                                          //variable to save unit
            // Factor that makes the shared species cancel. It works out to -a/b, where a is the
            // shared species' coefficient in the first reaction and b its coefficient in the
            // partner, so a = 2 and b = -1 give 2.
            decimal SlopeTemporary = 1.0m;
            decimal logKC, logKD, logKE;                                              //temporary variable to fetch logk from the master DB
            // R, F, T and LN convert a standard potential in volts to pe° as E°·F/(ln10·R·T). At
            // 25 °C, where T = 298.15 K, this factor is about 16.9 per volt.
            decimal R = System.Convert.ToDecimal(8.314462175);                                        //gas constant
            decimal F = System.Convert.ToDecimal(96484.6);                                               //Faraday constant
            // temperature[currentSetNumber] is taken in degrees Celsius and shifted to kelvin.
            // Every Eh° conversion in this method uses this one T.
            decimal T = System.Convert.ToDecimal(temperature[currentSetNumber]) + System.Convert.ToDecimal(273.15);   //Absolute temperature
            decimal LN = System.Convert.ToDecimal(System.Math.Log(10.0));                               //ln10

            // keydelement1 holds name/coefficient pairs for the first reaction's species with
            // negative coefficients, and finalspecie2 those with positive ones. H(+), OH(-),
            // H2O(0), e(-) and zero coefficients are left out of both.
            List<string> keydelement1 = new List<string>();       //list for saving key element from couple1 and couple2
            List<string> keydelement2 = new List<string>();                                                      //temporary variable for key element
            bool tobecontinue, tobecontinue2;                                                                     //judge whether to stop 'while'
            List<string> finalspecie2 = new List<string>();                                      //final specie from coupled 2
            // Keys of rows already used or rejected for the current species. It is cleared for
            // each species and keeps a row from being chosen again, either as first reaction or as
            // partner.
            List<string> finalspecie1 = new List<string>();                                              //final specie from coupled 1
            string listA = "";
            string listB;                                                                                //temporary variable to save content of couple
            string KeyA = "";                                                                                  //temporary variable to save key component
            string singlechargespecie;
            string specietochange1 = "";                                                                                   //specie, which will be {replaced, eliminated, expressed or moved} when making an eq.
            string tobechecked2 = "";                                           //specie to be checked later
            bool KeyElementSingleChargeBool;                                                                //judge if keyelement has single charge
            // Slot [0] holds the first reaction's row index, in masterdb or in masterRedoxdb
            // depending on whether KeyA contains "+". Slot [1] holds the partner's row index in
            // masterdb.
            int[] locationofindex = new int[2] { -1, -1 };                                                      //variable to save the location form
            List<int> atomnumbertemporary = new List<int>();                               // use for rearranging the order of eq entries
            bool reactionjudge, chargebool, checker;                                                        //use to check elements of reaction and judge coefitient of key
            bool chargejudge = true;                                                                       //use to decide wether to use OH- or H+ in eq
            keydelement2.Clear();                                       //clear keyelement2
            if (componentlist_coupledItems.Count == 0) return;  // Return immediately if no item to include in redox equation was found. 
            for (int i = 0; i < componentlist_coupledItems.Count; i++)
            {
                // Only lists with at least three entries contribute candidates. Each of their
                // entries that is not H(+), OH(-), H2O(0), e(-) or a solid, liquid or gas becomes
                // a species to process.
                if (((componentlist_coupledItems[i] as List<string>).Count > 2))
                {
                    positionindex = 0;
                    for (int j = 0; j < (componentlist_coupledItems[i] as List<string>).Count; j++)
                    {
                        forComparison = ((componentlist_coupledItems[i] as List<string>)[j] as string);
                        if (forComparison != "H(+)" && forComparison != "OH(-)" && forComparison != "H2O(0)" &&
                            forComparison != "e(-)" && (forComparison.EndsWith("(s)") == false) && (forComparison.EndsWith("(ℓ)") == false) &&
                            (forComparison.EndsWith("(g)") == false))
                        {
                            // A species named in several lists is added once per list, so it is
                            // processed again. The key check on derived rows stops its
                            // combinations from being stored twice.
                            keydelement2.Add((componentlist_coupledItems[i] as List<string>)[j] as string);
                            positionindex++;
                        }//prohibit solid, liquid and gas species, H+, OH-, H2O and e- from becoming a keyelement
                    }

                }//if component that could make redox is more than 2, do the following       
            }
            // With fewer than three candidate species nothing is derived, and masterRedoxdb stays
            // empty.
            if (keydelement2.Count < 3) return;
            // Each candidate becomes specietochange1, the species that a first reaction must
            // contain. The loops below pair every reaction that holds it with every eligible
            // partner before the next candidate starts.
            for (int j = 0; j < keydelement2.Count; j++)
            {
                // Clearing finalspecie1 here makes rows that were rejected or used for one species
                // available again for the next one.
                finalspecie1.Clear();

                for (int i = 0; i < finalspecie1.Count; i++)
                {
                    if (finalspecie1[i].Contains("+") == false)
                    {
                        finalspecie1.RemoveAt(i);
                        i--;
                    }
                }
                specietochange1 = keydelement2[j];
                tobecontinue = true;
                // Each pass of this loop fixes one first reaction and runs the partner search for
                // it. The pass ends with that reaction's key in finalspecie1, so the next pass
                // finds another reaction or none, which ends the loop.
                while (tobecontinue == true)
                {
                    //data preparation

                    tobecontinue = false;

                    // These lists are reset each pass so that they describe only the reaction
                    // chosen in this pass.
                    keydelement1.Clear();
                    finalspecie2.Clear();

                    chargebool = false;
                    // masterdb is searched first, for an Eh° or pe° row not in finalspecie1 that
                    // holds specietochange1 with a nonzero coefficient. The loop condition stops
                    // the scan at the first acceptable row.
                    for (int i = 0; i < masterdb.Count && tobecontinue == false; i++)
                    {
                        reactionjudge = false;
                        Unit8 = (masterdb[i] as List<string>)[1] as string;
                        if (Unit8 == "Eh°:=" | Unit8 == "pe°:=")                                                      //find the db of redox form
                        {
                            // KeyA takes the key of every redox row examined, so after a match it
                            // is the key of the chosen first reaction. masterdb keys must later
                            // parse with Convert.ToInt16, which throws for text that is not a
                            // small integer.
                            KeyA = (masterdb[i] as List<string>)[0] as string;
                            checker = false;
                            // A key already in finalspecie1 excludes the row.
                            for (int w = 0; w < finalspecie1.Count; w++)
                            {
                                forComparison = finalspecie1[w];
                                if (forComparison == KeyA)
                                {
                                    checker = true;
                                }
                            }
                            if (!checker)
                            {
                                for (int g = 3; g < (masterdb[i] as List<string>).Count && reactionjudge == false; g = g + 2)           //the first number of eq entries seems to be the key 
                                {

                                    forComparison = (masterdb[i] as List<string>)[g] as string;
                                    singlechargespecie = (masterdb[i] as List<string>)[g + 1] as string;


                                    // A name containing ":=" ends the species pairs, so the
                                    // metadata pairs that follow are never read as species.
                                    if (forComparison.Contains(":=")) break;
                                    if (forComparison == specietochange1 & singlechargespecie != "0")     //when specie to change match with specie as a key
                                    {
                                        tobecontinue = true;
                                        // Rescans the whole matching row. A single solid, liquid
                                        // or gas species anywhere in it rejects the row: its key
                                        // goes into finalspecie1, tobecontinue is cleared, and the
                                        // search moves on to the next masterdb row.
                                        for (int h = 3; h < (masterdb[i] as List<string>).Count; h = h + 2)     //the first number of eq entries seems to be the key 
                                        {

                                            forComparison = (masterdb[i] as List<string>)[h] as string;
                                            singlechargespecie = (masterdb[i] as List<string>)[h + 1] as string;


                                            if (forComparison.Contains(":=")) break;
                                            if ((forComparison.EndsWith("(s)") | forComparison.EndsWith("(ℓ)") | forComparison.EndsWith("(g)")))          //reject if any component is mineral, liquid or gas
                                            {
                                                finalspecie1.Add(KeyA);
                                                tobecontinue = false;
                                                reactionjudge = true;
                                                break;
                                            }
                                        }
                                        if (tobecontinue == true)
                                        {
                                            // Records the accepted row. The break and the
                                            // tobecontinue condition of the outer loop end both
                                            // scans here.
                                            locationofindex[0] = i;
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // Splits the first reaction's aqueous species by the sign of their
                    // coefficients. A partner qualifies only by sharing a species from one of
                    // these two lists; for example, A 1 and B -1 put A into finalspecie2 and B
                    // into keydelement1.
                    if (tobecontinue == true)//import information of other redox equation
                    {
                        for (int s = 3; s < (masterdb[locationofindex[0]] as List<string>).Count; s = s + 2)    // import redox eq
                        {
                            forComparison = (masterdb[locationofindex[0]] as List<string>)[s] as string;
                            singlechargespecie = (masterdb[locationofindex[0]] as List<string>)[s + 1] as string;
                            if (forComparison.Contains(":=")) break;
                            if (singlechargespecie != "0" && forComparison != "H(+)" && forComparison != "OH(-)" && forComparison != "H2O(0)" && forComparison != "e(-)")
                            {
                                //adding element from eq which eliminate differentiate type of coefficient
                                if (singlechargespecie.Contains("-"))                  // Search for a negative coefficient
                                {
                                    keydelement1.Add(forComparison);
                                    keydelement1.Add(singlechargespecie);
                                }
                                else
                                {
                                    finalspecie2.Add(forComparison);
                                    finalspecie2.Add(singlechargespecie);
                                }
                            }
                        }
                    }

                    else
                    {
                        // Previously derived rows are tried only when no unvisited masterdb
                        // reaction contains the species. This lets a combination already built be
                        // extended by one more masterdb reaction.
                        for (int s = 0; s < masterRedoxdb.Count && tobecontinue == false; s++)
                        {

                            KeyA = (masterRedoxdb[s] as List<string>)[0] as string;
                            checker = false;
                            for (int w = 0; w < finalspecie1.Count; w++)
                            {
                                forComparison = finalspecie1[w];
                                if (forComparison == KeyA)
                                {
                                    checker = true;
                                }
                            }
                            if (!checker)
                            {
                                for (int g = 3; g < (masterRedoxdb[s] as List<string>).Count; g = g + 2)   //the first number of eq entries seems to be the key 
                                {
                                    forComparison = (masterRedoxdb[s] as List<string>)[g] as string;                            // retrieve name of component
                                    singlechargespecie = (masterRedoxdb[s] as List<string>)[g + 1] as string;                //retrive charge of component
                                    if (forComparison.Contains(":=")) break;                                                    // ":=" indicates end of equation.
                                    if (forComparison == specietochange1 && singlechargespecie != "0")                                      // if component found, check for on which side the component stand
                                    {
                                        // A derived row marked "pK:=" had its electrons cancel.
                                        // chargebool then makes the later log combination a plain
                                        // sum instead of an electron-weighted mean.
                                        if ((masterRedoxdb[s] as List<string>)[1] as string == "pK:=")
                                        {
                                            chargebool = true;  //temporary variable to assign the derivation of reaction
                                        }


                                        tobecontinue = true;

                                        // Records the derived row chosen as first reaction. The
                                        // loop condition on tobecontinue stops the scan over
                                        // masterRedoxdb.
                                        locationofindex[0] = s;
                                        break;
                                    }
                                }
                            }
                        }

                        if (tobecontinue == true)
                        {
                            // Imports the derived row's species into keydelement1 and finalspecie2
                            // by coefficient sign, with the same filter as for masterdb rows.
                            for (int h = 3; h < (masterRedoxdb[locationofindex[0]] as List<string>).Count; h = h + 2)    // import reaction where the component exist
                            {
                                forComparison = (masterRedoxdb[locationofindex[0]] as List<string>)[h] as string;
                                singlechargespecie = (masterRedoxdb[locationofindex[0]] as List<string>)[h + 1] as string;
                                if (forComparison.Contains(":=")) break;
                                if (singlechargespecie != "0" && forComparison != "H(+)" && forComparison != "OH(-)" && forComparison != "H2O(0)" && forComparison != "e(-)")
                                {
                                    if (singlechargespecie.Contains("-"))
                                    {
                                        keydelement1.Add(forComparison);
                                        keydelement1.Add(singlechargespecie);
                                    }
                                    else
                                    {
                                        finalspecie2.Add(forComparison);
                                        finalspecie2.Add(singlechargespecie);
                                    }
                                }
                            }
                        }
                    }


                    tobecontinue2 = true;
                    // Each pass looks for one more partner for the current first reaction and
                    // stores at most one derived row. Because each partner found goes into
                    // finalspecie1, the search ends once no partner remains, and the inner loop
                    // stops.
                    while (tobecontinue2 == true && tobecontinue != false)
                    {
                        tobecontinue2 = false;

                        // Partner search over masterdb: another Eh° or pe° row, other than KeyA
                        // and not in finalspecie1, that shares an aqueous species with the first
                        // reaction.
                        for (int k = 0; k < masterdb.Count && tobecontinue2 == false; k++)                                    //find the db of redox form to take Kq into account
                        {
                            reactionjudge = false;
                            Unit8 = (masterdb[k] as List<string>)[1] as string;
                            tobechecked2 = (masterdb[k] as List<string>)[0] as string;
                            if (Unit8 == "Eh°:=" | Unit8 == "pe°:=")
                            {
                                if (tobechecked2 != KeyA)
                                {
                                    checker = false;
                                    for (int w = 0; w < finalspecie1.Count; w++)
                                    {
                                        forComparison = finalspecie1[w];
                                        if (forComparison == tobechecked2)
                                        {
                                            checker = true;
                                        }
                                    }
                                    if (!checker)
                                    {
                                        for (int g = 3; g < (masterdb[k] as List<string>).Count && tobecontinue2 == false && reactionjudge == false; g = g + 2)                                 //the first number of eq entries seems to be the key 
                                        {
                                            forComparison = (masterdb[k] as List<string>)[g] as string;
                                            singlechargespecie = (masterdb[k] as List<string>)[g + 1] as string;
                                            if (forComparison.Contains(":=")) break;
                                            // A solid, liquid or gas species reached before any
                                            // match rejects this row for good for the current
                                            // species. A phase species that comes after a match is
                                            // not looked at.
                                            if ((forComparison.EndsWith("(s)") | forComparison.EndsWith("(ℓ)") | forComparison.EndsWith("(g)")))          //reject if any component is mineral, liquid or gas
                                            {
                                                reactionjudge = true;
                                                tobecontinue2 = false;
                                                finalspecie1.Add(tobechecked2);
                                                break;
                                            }
                                            // A row that reaches the current species before any
                                            // shared species is skipped without being marked, so
                                            // it can still serve as a first reaction in a later
                                            // pass.
                                            if (forComparison == specietochange1)
                                            {
                                                tobecontinue2 = false;
                                                break;
                                            }
                                            // Tests against the first reaction's
                                            // positive-coefficient species. With a the coefficient
                                            // there and b the partner's, SlopeTemporary is |a/b|,
                                            // negated when b is positive, which equals -a/b; a = 2
                                            // and b = 1 give -2, and 2 + 1·(-2) = 0.
                                            for (int q = 0; q < finalspecie2.Count && tobecontinue2 == false; q = q + 2)     // initial keyelement from all keyelement to specie 2, which could be key
                                            {
                                                KeyElementSingleChargeBool = false;

                                                listB = finalspecie2[q];
                                                if (listB == forComparison && singlechargespecie != "0" & (forComparison != "OH(-)") & (forComparison != "H2O(0)") & (forComparison != "H(+)") & (forComparison != "e(-)"))         //if the flow continue to eq which has key 2
                                                {


                                                    tobecontinue2 = true;

                                                    if (singlechargespecie.Contains("-"))                                               // Read key's  sign
                                                    {
                                                        KeyElementSingleChargeBool = true;                                                         //key is (-) charged
                                                    }
                                                    else
                                                    {
                                                        KeyElementSingleChargeBool = false;                                                        //key is not (-) charged
                                                    }

                                                    // The partner's key goes into finalspecie1 at once.
                                                    // Later passes then look for a different partner,
                                                    // even when this combination ends up not being
                                                    // stored.
                                                    finalspecie1.Add(tobechecked2);                                                              //add new specie to do not check again

                                                    locationofindex[1] = k;                                                                                             //save location of matched reaction to locationofindex
                                                    SlopeTemporary = System.Math.Abs(System.Convert.ToDecimal(finalspecie2[q + 1]) / System.Convert.ToDecimal(singlechargespecie));                                   // caluculat slope from ratio of charge between keyA and/in keyB
                                                    if (KeyElementSingleChargeBool == false)
                                                    {
                                                        SlopeTemporary = (-SlopeTemporary);
                                                    }
                                                    break;
                                                }
                                            }

                                            // The same test against the negative-coefficient
                                            // species. Here SlopeTemporary is |a/b|, negated when
                                            // b is negative, again -a/b; a = -1 and b = -3 give
                                            // -1/3, so the first reaction is scaled by
                                            // 1/SlopeTemporary = -3 instead.
                                            for (int q = 0; q < keydelement1.Count && tobecontinue2 == false; q = q + 2)//keyelement from all keyelement to specie 1
                                            {
                                                KeyElementSingleChargeBool = false;

                                                listB = keydelement1[q];
                                                if (listB == forComparison && singlechargespecie != "0" & (forComparison != "OH(-)") & (forComparison != "H2O(0)") & (forComparison != "H(+)") & (forComparison != "e(-)"))
                                                {


                                                    tobecontinue2 = true;

                                                    if (singlechargespecie.Contains("-"))
                                                    {
                                                        KeyElementSingleChargeBool = true;
                                                    }
                                                    else
                                                    {
                                                        KeyElementSingleChargeBool = false;
                                                    }




                                                    finalspecie1.Add(tobechecked2);


                                                    locationofindex[1] = k;
                                                    SlopeTemporary = System.Math.Abs(System.Convert.ToDecimal(keydelement1[q + 1]) / System.Convert.ToDecimal(singlechargespecie));
                                                    if (KeyElementSingleChargeBool == true)
                                                    {
                                                        SlopeTemporary = (-SlopeTemporary);
                                                    }
                                                    break;
                                                }
                                            }
                                            if (tobecontinue2 == true) break;
                                        }
                                    }

                                }
                            }

                            listA = "";
                            if (tobecontinue2 == true)
                            {

                                // Key of the new row: the partner's key plus each part of KeyA,
                                // sorted as numbers. With KeyA "3+7" and partner 5 the list
                                // becomes 3, 5, 7, which is joined into "3+5+7".
                                atomnumbertemporary.Clear();
                                atomnumbertemporary.Add(System.Convert.ToInt16((masterdb[locationofindex[1]] as List<string>)[0] as string));


                                if (KeyA.Contains("+"))
                                {
                                    forComparison = KeyA;
                                    while (forComparison.Contains("+"))
                                    {
                                        listB = forComparison.Substring(0, forComparison.IndexOf("+"));
                                        forComparison = forComparison.Substring(forComparison.IndexOf("+") + 1);
                                        atomnumbertemporary.Add(System.Convert.ToInt16(listB));

                                    }
                                    atomnumbertemporary.Add(System.Convert.ToInt16(forComparison));
                                }
                                else
                                {
                                    atomnumbertemporary.Add(System.Convert.ToInt16(KeyA));
                                }
                                atomnumbertemporary.Sort();
                                // A key that appears twice drops out completely. With KeyA "3+5"
                                // and partner 5 only 3 is left. The t-- makes the loop look again
                                // at the value that moves into position t.
                                for (int t = 0; t < atomnumbertemporary.Count - 1; t++)
                                {
                                    listB = atomnumbertemporary[t].ToString();
                                    if (listB == atomnumbertemporary[t + 1].ToString())
                                    {
                                        atomnumbertemporary.RemoveAt(t + 1);
                                        atomnumbertemporary.RemoveAt(t);
                                        t--;
                                    }
                                }

                                forComparison = "";
                                for (int nu = 0; nu < atomnumbertemporary.Count; nu++)
                                {
                                    forComparison = forComparison + atomnumbertemporary[nu].ToString().Trim() + "+";


                                }
                                // Drops the trailing "+" added by the join.
                                listA = forComparison.Substring(0, forComparison.Length - 1);

                                // If fewer than two keys remain, or masterRedoxdb already has a
                                // row with this key, tobecontinue2 is cleared. The enclosing loop
                                // over masterdb then goes on with the next row in search of
                                // another partner.
                                if (atomnumbertemporary.Count < 2)
                                {
                                    tobecontinue2 = false;
                                }
                                for (int w = 0; w < masterRedoxdb.Count && tobecontinue2 != false; w++)
                                {
                                    listB = (masterRedoxdb[w] as List<string>)[0] as string;
                                    if (listB == listA)
                                    {
                                        tobecontinue2 = false;
                                    }
                                }
                            }
                        }

                        // Reached when the scan found no usable partner. Adding KeyA to
                        // finalspecie1 makes the next outer pass pick a different first reaction,
                        // or end.
                        if ((tobecontinue == true) && (tobecontinue2 == false))
                        {
                            finalspecie1.Add(KeyA);
                        }


                        // Builds the combined reaction. The first reaction's pairs are copied, the
                        // partner's are summed into them, the log values are combined, and the
                        // result is normalised before it is stored.
                        if (tobecontinue2 == true)
                        {
                            temp8.Clear();
                            // The marker starts as pe° with value 0. The value is set once the log
                            // values are combined, and the marker becomes "pK:=" when the
                            // electrons cancel.
                            temp8.Add(listA);
                            temp8.Add("pe°:=");
                            temp8.Add("0");
                            // A "+" in KeyA marks a derived first reaction, so its pairs are read
                            // from masterRedoxdb; otherwise they are read from masterdb.
                            if (KeyA.Contains("+"))
                            {
                                for (int w = 3; w < (masterRedoxdb[locationofindex[0]] as List<string>).Count; w = w + 2)
                                {
                                    forComparison = (masterRedoxdb[locationofindex[0]] as List<string>)[w] as string;
                                    singlechargespecie = (masterRedoxdb[locationofindex[0]] as List<string>)[w + 1] as string;
                                    // When |SlopeTemporary| < 1, the first reaction is divided by
                                    // it instead of the partner being multiplied. The side that
                                    // gets scaled therefore always uses a factor of magnitude at
                                    // least 1.
                                    if (System.Math.Abs(SlopeTemporary) < 1)
                                    {
                                        singlechargespecie = System.Convert.ToString(System.Convert.ToDecimal(singlechargespecie) / SlopeTemporary);


                                    }
                                    // SlopeA takes the first reaction's e(-) coefficient after
                                    // scaling. If that reaction has no e(-) entry, SlopeA keeps
                                    // the value it had before.
                                    if (forComparison == "e(-)")
                                    {
                                        SlopeA = System.Convert.ToDecimal(singlechargespecie);
                                    }

                                    if (forComparison.Contains(":=")) break;
                                    if (singlechargespecie != "0")
                                    {
                                        temp8.Add(forComparison);
                                        temp8.Add(singlechargespecie);
                                    }

                                }

                            }
                            else
                            {
                                for (int w = 3; w < (masterdb[locationofindex[0]] as List<string>).Count; w = w + 2)
                                {
                                    forComparison = (masterdb[locationofindex[0]] as List<string>)[w] as string;
                                    singlechargespecie = (masterdb[locationofindex[0]] as List<string>)[w + 1] as string;
                                    if (System.Math.Abs(SlopeTemporary) < 1)
                                    {
                                        singlechargespecie = System.Convert.ToString(System.Convert.ToDecimal(singlechargespecie) / SlopeTemporary);


                                    }
                                    if (forComparison == "e(-)")
                                    {
                                        SlopeA = System.Convert.ToDecimal(singlechargespecie);
                                    }

                                    if (forComparison.Contains(":=")) break;
                                    if (singlechargespecie != "0")
                                    {
                                        temp8.Add(forComparison);
                                        temp8.Add(singlechargespecie);
                                    }

                                }
                            }

                            // Adds the partner's pairs into temp8, multiplied by SlopeTemporary
                            // when its magnitude is at least 1. A name already present has its
                            // coefficient summed and is removed when the sum is 0; any other name
                            // is appended. The shared species cancels this way, for example 2 +
                            // (-1 × 2) = 0.
                            for (int h = 3; h < (masterdb[locationofindex[1]] as List<string>).Count; h = h + 2)
                            {
                                tobechecked2 = (masterdb[locationofindex[1]] as List<string>)[h] as string;
                                singlechargespecie = (masterdb[locationofindex[1]] as List<string>)[h + 1] as string;

                                if (tobechecked2.Contains(":=")) break;
                                if (singlechargespecie != "0")
                                {
                                    logKD = System.Convert.ToDecimal(singlechargespecie);
                                    if (System.Math.Abs(SlopeTemporary) >= 1)
                                    {
                                        logKD = logKD * SlopeTemporary;
                                    }
                                    checker = false;
                                    if (tobechecked2 == "e(-)")
                                    {
                                        // SlopeB takes the partner's e(-) coefficient after
                                        // scaling.
                                        SlopeB = logKD;
                                    }
                                    for (int q = 3; (q < temp8.Count - 1) && (checker == false); q = q + 2)
                                    {
                                        forComparison = temp8[q];
                                        listA = temp8[q + 1];
                                        if (forComparison == tobechecked2)
                                        {
                                            checker = true;
                                            logKE = System.Convert.ToDecimal(listA) + logKD;

                                            if (logKE == 0)
                                            {
                                                temp8.RemoveAt(q);
                                                temp8.RemoveAt(q);
                                                q = q - 2;
                                            }
                                            else
                                            {
                                                temp8[q + 1] = logKE.ToString();
                                            }

                                        }
                                    }

                                    if (checker == false)
                                    {
                                        temp8.Add(tobechecked2);
                                        temp8.Add(logKD.ToString());
                                    }

                                }

                            }


                            // Reads the first reaction's marker and value from the same table its
                            // pairs came from.
                            if (KeyA.Contains("+"))
                            {
                                Unit8 = (masterRedoxdb[locationofindex[0]] as List<string>)[1] as string;
                                logKC = System.Convert.ToDecimal((masterRedoxdb[locationofindex[0]] as List<string>)[2] as string);
                            }
                            else
                            {
                                Unit8 = (masterdb[locationofindex[0]] as List<string>)[1] as string;
                                logKC = System.Convert.ToDecimal((masterdb[locationofindex[0]] as List<string>)[2] as string);


                            }
                            // A pe° value is used as it is. An Eh° value in volts is converted to
                            // pe° with the constants declared at the top, so 0.77 V at 25 °C gives
                            // about 13.0.
                            if (Unit8 == "pe°:=")
                            {
                                logKA = logKC;
                            }
                            else if (Unit8 == "Eh°:=")
                            {
#pragma warning disable IDE0054 // Use compound assignment

                                logKA = logKC * F / LN / R / T;
#pragma warning restore IDE0054 // Use compound assignment

                            }
                            else if (System.Math.Abs(SlopeTemporary) < 1)
                            {
                                // A pK value from a derived row that was scaled by
                                // 1/SlopeTemporary is scaled the same way. With SlopeTemporary =
                                // -0.5, a value of 3 becomes -6.
                                logKA = logKC / SlopeTemporary;
                            }
                            else
                            {
                                logKA = logKC;
                            }


                            // The partner is always an Eh° or pe° row of masterdb, so any marker
                            // other than pe° is handled as Eh° and converted.
                            listB = (masterdb[locationofindex[1]] as List<string>)[1] as string;
                            logKC = System.Convert.ToDecimal((masterdb[locationofindex[1]] as List<string>)[2] as string);
                            if (listB == "pe°:=")
                            {
                                logKB = logKC;
                            }
                            else
                            {
                                logKB = logKC * F / LN / R / T;
                            }


                            if (chargebool == true)
                            {
                                // A pK first reaction is combined by adding the partner's
                                // converted value to it directly.
                                logKA = logKA + logKB;
                            }
                            else
                            {
                                // pe° of the combined reaction is the electron-weighted mean of
                                // the two. For example, SlopeA = 1 with pe° 13 and SlopeB = 2 with
                                // pe° 4 give (13 + 8) / 3 = 7.
                                if ((SlopeA + SlopeB) != 0)
                                {
                                    logKA = ((logKA * SlopeA) + (logKB * SlopeB)) / (SlopeA + SlopeB);
                                }
                                else
                                {
#pragma warning disable IDE0054 // Use compound assignment
                                    // When the electrons cancel, no pe° exists. The row is marked
                                    // "pK:=" and its value is the negated weighted sum; for
                                    // example, SlopeA = -1 at 13 and SlopeB = 1 at 4 give -(4 -
                                    // 13) = 9.
                                    temp8[1] = "pK:=";

                                    logKA = -((logKB * SlopeB) + (logKA * SlopeA));
#pragma warning restore IDE0054 // Use compound assignment
                                }
                            }



                            temp8[2] = logKA.ToString();


                            //preparation to judge whether OH- is existing in userdefined db
                            checker = false;
                            // Looks for the first redox row of SelectFile.dbuserdefined whose
                            // species all occur in temp8, ignoring H(+), OH(-), H2O(0), e(-) and
                            // zero coefficients. If that row lists OH(-), chargejudge becomes
                            // false, and the new row is then written with OH(-) instead of H(+).
                            for (int x = 0; x < SelectFile.dbuserdefined.Count && checker == false; x++)
                            {

                                listB = (SelectFile.dbuserdefined[x] as List<string>)[1] as string;
                                if (listB == "Eh°:=" || listB == "pe°:=")                                                      //find the db of redox form
                                {
                                    reactionjudge = true;
                                    // chargejudge is reset for every redox row examined. After the
                                    // loop it holds the value set by the last row examined, which
                                    // is the accepted row when one matched.
                                    chargejudge = true;



                                    // The scan of a row stops as soon as one of its species is
                                    // missing from temp8.
                                    for (int w = 3; w < (SelectFile.dbuserdefined[x] as List<string>).Count && reactionjudge != false; w = w + 2)
                                    {
                                        listB = (SelectFile.dbuserdefined[x] as List<string>)[w] as string;
                                        singlechargespecie = (SelectFile.dbuserdefined[x] as List<string>)[w + 1] as string;
                                        if (listB.Contains(":=")) break;
                                        if (singlechargespecie != "0" && listB != "H(+)" && listB != "OH(-)" && listB != "H2O(0)" && listB != "e(-)")
                                        {
                                            can_be_foundAll = false;
                                            for (int i = 3; i < temp8.Count; i = i + 2)
                                            {
                                                forComparison = temp8[i] as string;
                                                if (forComparison == listB)
                                                {
                                                    can_be_foundAll = true;
                                                    break;
                                                }
                                            }

                                            if (can_be_foundAll == false) reactionjudge = false;
                                        }
                                        else if (listB == "OH(-)")
                                        {
                                            chargejudge = false;
                                        }

                                    }
                                    if (reactionjudge == true)
                                    { checker = true; break; }
                                }//found redox database analog


                            }

                            checker = false;
                            logKE = default(decimal);

                            // When chargejudge is true, each OH(-) entry is renamed H(+);
                            // otherwise each H(+) entry is renamed OH(-). The coefficient is kept,
                            // H2O(0) is appended with its negative, and 14 times that amount is
                            // added to the log value. For example, OH(-) 2 becomes H(+) 2 plus
                            // H2O(0) -2, and 28 is added.
                            for (int q = 3; q < temp8.Count; q = q + 2)
                            {
                                forComparison = temp8[q] as string;
                                listA = temp8[q + 1] as string;
                                checker = false;
                                if (forComparison == "OH(-)" && chargejudge != false)
                                {
                                    temp8[q] = "H(+)";
                                    logKE = -System.Convert.ToDecimal(listA);
                                    checker = true;
                                }
                                else if (forComparison == "H(+)" && chargejudge == false)
                                {
                                    temp8[q] = "OH(-)";
                                    logKE = -System.Convert.ToDecimal(listA);
                                    checker = true;
                                }

                                if (checker && logKE != 0)
                                {
                                    temp8.Add("H2O(0)");
                                    temp8.Add(logKE.ToString());
                                    logKA = System.Convert.ToDecimal(temp8[2]);
                                    if (logKE > 0)
                                    {
                                        // Both branches add 14 × |logKE|, so this step never
                                        // lowers the log value.
                                        logKA = logKA + (charge14 * logKE);
                                    }
                                    else
                                    {
                                        logKA = logKA - (charge14 * logKE);
                                    }
                                    temp8[2] = logKA.ToString();
                                }//write in total H++OH-=H2O


                                // The renamed entry is merged with the first other H(+) or OH(-)
                                // entry found. The two coefficients are summed; both pairs are
                                // removed when the sum is 0, otherwise the later pair is removed
                                // and the sum is kept at the earlier index. Removals start from
                                // the higher index so the lower one stays valid.
                                if (checker == true)
                                {
                                    for (int w = 3; w < temp8.Count; w = w + 2)     //the first number of eq entries seems to be the key 
                                    {

                                        tobechecked2 = temp8[w] as string;                                //reinitialize
                                        listA = temp8[w + 1] as string;

                                        if (tobechecked2 == "H(+)" || tobechecked2 == "OH(-)")                                      //replace OH-/H+ specie between the other OH-/H+ specie
                                        {
                                            if (w != q)
                                            {
                                                logKD = System.Convert.ToDecimal(listA) + System.Convert.ToDecimal(temp8[q + 1]);

                                                if (logKD == 0 && w > q)
                                                {
                                                    temp8.RemoveAt(w);
                                                    temp8.RemoveAt(w);
                                                    temp8.RemoveAt(q);
                                                    temp8.RemoveAt(q);
                                                    break;
                                                }
                                                else if (logKD == 0 && q > w)
                                                {
                                                    temp8.RemoveAt(q);
                                                    temp8.RemoveAt(q);
                                                    temp8.RemoveAt(w);
                                                    temp8.RemoveAt(w);
                                                    break;
                                                }
                                                else if (w > q)
                                                {
                                                    temp8.RemoveAt(w);
                                                    temp8.RemoveAt(w);
                                                    temp8[q + 1] = logKD.ToString();
                                                    break;
                                                }
                                                else
                                                {
                                                    temp8.RemoveAt(q);
                                                    temp8.RemoveAt(q);
                                                    temp8[w + 1] = logKD.ToString();
                                                    break;
                                                }
                                            }
                                        }//replace OH-/H+ specie between the other OH-/H+ specie                               

                                    }
                                }
                            }



                            // Folds later H2O(0) entries into the first one. Coefficients are
                            // summed and the later pair is removed, or both pairs are removed when
                            // the sum is 0; for example, H2O(0) -2 and H2O(0) 1 become H2O(0) -1.
                            checker = false;
                            for (int q = 3; (q < temp8.Count) && (checker == false); q = q + 2)
                            {

                                forComparison = temp8[q];
                                if (forComparison == "H2O(0)")
                                {
                                    logKE = System.Convert.ToDecimal(temp8[q + 1]);
                                    checker = true;


                                    for (int w = q + 2; w < temp8.Count; w = w + 2)
                                    {
                                        listB = temp8[w];
                                        if (listB == "H2O(0)" && w != q)
                                        {
                                            logKD = logKE + System.Convert.ToDecimal(temp8[w + 1]);
                                            if (logKD == 0)
                                            {
                                                temp8.RemoveAt(w);
                                                temp8.RemoveAt(w);
                                                temp8.RemoveAt(q);
                                                temp8.RemoveAt(q);
                                            }
                                            else
                                            {
                                                temp8.RemoveAt(w);
                                                temp8.RemoveAt(w);
                                                temp8[q + 1] = logKD.ToString();
                                            }

                                        }
                                    }
                                }

                            }
               

                            // Moves e(-) to the end unless it is already in the last pair. If its
                            // coefficient is negative, every coefficient from index 4 on, e(-)
                            // included, changes sign, while the log value at index 2 is left as
                            // is; e(-) -1 thus ends as e(-) 1.
                            for (int q = 3; q < temp8.Count - 2; q = q + 2)
                            {
                                listA = temp8[q];
                                listB = temp8[q + 1];
                                if (listA == "e(-)")
                                {
                                    temp8.RemoveAt(q);
                                    temp8.RemoveAt(q);
                                    temp8.Add(listA);
                                    temp8.Add(listB);

                                    if (listB.Contains("-"))
                                    {
                                        for (int w = 4; w < temp8.Count; w = w + 2)
                                        {
                                            listA = temp8[w];
                                            if (listA.Contains("-"))
                                            {
                                                // Substring(1) drops the leading minus sign.
                                                listA = listA.Substring(1);
                                                temp8[w] = listA;
                                            }
                                            else
                                            {
                                                temp8[w] = "-" + listA;
                                            }
                                        }
                                    }
                                    break;
                                }

                            }


                            // Clears decimal noise, starting at index 1 so that the log value at
                            // index 2 is checked too. A value under 1e-15 in magnitude is removed
                            // along with its name, and near-integers are snapped: 2.99999999999
                            // becomes 3 and -4.0000000000000000001 becomes -4. After a removal, q
                            // = q - 2 makes the loop check the pair that moves into place.
                            for (int q = 1; q < temp8.Count; q = q + 2)
                            {
                                forComparison = temp8[q] as string;
                                listB = temp8[q + 1] as string;
                                logKB = System.Convert.ToDecimal(listB);
                                logKC = System.Math.Abs(logKB % 1);
                                logKD = System.Math.Truncate(logKB);
                                if (System.Math.Abs(logKB) < System.Convert.ToDecimal(0.000000000000001))
                                {
                                    temp8.RemoveAt(q + 1);
                                    temp8.RemoveAt(q);
                                    q = q - 2;
                                }
                                else if (logKD != 0 && logKC != 0 && logKC < System.Convert.ToDecimal(0.000000000000001))    //remove error if fractional remaining is less than 1.0E-15
                                {
                                    temp8[q + 1] = logKD.ToString();
                                }
                                else if (logKD > 0 && logKC > System.Convert.ToDecimal(0.9999999999))      //adjust error if fractional remaining is over 0.99999
                                {
                                    temp8[q + 1] = (logKD + 1).ToString();
                                }
                                else if (logKD < 0 && logKC > System.Convert.ToDecimal(0.9999999999))      //adjust error if fractional remaining is over 0.99999
                                {
                                    temp8[q + 1] = (logKD - 1).ToString();
                                }
                                else if (logKC.ToString().Contains("99999999999"))
                                {
                                    // Values whose fraction still shows a long run of 9s or 0s,
                                    // for example those with an integer part of 0, are rounded to
                                    // 20 decimal places.
                                    temp8[q + 1] = System.Convert.ToString(System.Math.Round(logKB, 20));
                                }
                                else if (logKC.ToString().Contains("000000000000"))
                                {
                                    temp8[q + 1] = System.Convert.ToString(System.Math.Round(logKB, 20));
                                }
                            }

                            // If every coefficient is even, all of them are halved; a magnitude of
                            // 1 or any fraction fails the test, while 0 passes. The log value is
                            // halved too unless the marker is pe°, which does not depend on the
                            // multiple; for example, 2, -4, 2 become 1, -2, 1.
                            checker = true;
                            for (int q = 4; q < temp8.Count; q = q + 2)
                            {

                                logKB = System.Math.Abs(System.Convert.ToDecimal(temp8[q]));
                                if (logKB == 1 || (logKB % 2) > 0)
                                {
                                    checker = false;
                                    break;
                                }

                            }

                            if (checker == true)
                            {
                                for (int q = 4; q < temp8.Count; q = q + 2)
                                {

                                    logKB = (System.Convert.ToDecimal(temp8[q])) / 2;
                                    temp8[q] = logKB.ToString();
                                }
                                if (temp8[1] != "pe°:=")
                                {
                                    logKB = (System.Convert.ToDecimal(temp8[2])) / 2;
                                    temp8[2] = logKB.ToString();
                                }


                            }
                            //Move species with a positive coefficient ahead of H+/OH- and H2O in the equation.
                            listB = temp8[3] as string;
                            // When the first pair is H2O(0), H(+) or OH(-), or has a negative
                            // coefficient, each later species that is none of these nor e(-) and
                            // has a non-negative coefficient is moved to index 3. Moved species
                            // end up in reverse order, so A -1, B 1, C 1 becomes C 1, B 1, A -1.
                            listA = temp8[4] as string;
                            if (listB == "H2O(0)" || listB == "H(+)" || listB == "OH(-)" || listA.StartsWith("-"))
                            {
                                for (int q = 5; q < temp8.Count; q = q + 2)
                                {

                                    forComparison = temp8[q];
                                    listA = temp8[q + 1];
                                    if (forComparison != "H2O(0)" && forComparison != "H(+)" && forComparison != "OH(-)" && forComparison != "e(-)" && !(listA.StartsWith("-")))
                                    {
                                        temp8.RemoveAt(q);
                                        temp8.RemoveAt(q);

                                        // Removing at q and inserting at 3 leaves the later pairs
                                        // at their indexes, so stepping q by 2 still visits each
                                        // of them once.
                                        temp8.Insert(3, forComparison);
                                        temp8.Insert(4, listA);

                                    }

                                }

                            }


                            // Fixed metadata pairs follow the species. Since "dH:=" contains ":=",
                            // it is the end marker at which every scan of the species pairs stops.
                            temp8.Add("dH:=");
                            temp8.Add("0");
                            temp8.Add("T:=");
                            temp8.Add("25");
                            temp8.Add("coupleName:=");
                            temp8.Add("automatic");
                            temp8.Add("ref:=");
                            temp8.Add("");

                            // Steps through index 2 and every second index after it, trimming
                            // trailing zeros from decimal strings and then a bare point. "2.500"
                            // becomes "2.5" and "3.000" becomes "3"; strings without a point, such
                            // as "25" or "0", are left alone.
                            for (int q = 2; q < temp8.Count; q = q + 2)
                            {
                                listA = temp8[q] as string;
                                checker = false;
                                while (listA.EndsWith("0") && listA.Length > 1 && listA.Contains("."))
                                {
                                    checker = true;
                                    listA = listA.Substring(0, listA.Length - 1);
                                }
                                if (listA.EndsWith("."))
                                {
                                    checker = true;
                                    listA = listA.Substring(0, listA.IndexOf("."));
                                }

                                if (checker == true)
                                {
                                    temp8[q] = listA;
                                }
                            }

                            // The finished row is appended. In later passes it can serve as a
                            // first reaction in the masterRedoxdb branch, and its key stops an
                            // identical combination from being stored again.
                            masterRedoxdb.Add(new List<string>());
                            positionindex = masterRedoxdb.Count - 1;

                            for (int q = 0; q < temp8.Count; q++)
                            {
                                (masterRedoxdb[positionindex] as List<string>).Add(temp8[q]);
                            }
                        }
                    }
                }
            }
        }
    }
}
