namespace SyroZo
{
    public partial class ControlCenter : System.Windows.Forms.Form
    {
        private void CalculateKHbetaDefaultValues()
        {
            double temperatureC = System.Convert.ToDouble(temperature[currentSetNumber]);
            double temp1 = 0, temp2 = 10, CSAT1 = 75.64, CSAT2 = 74.23, CSATnew = 75.64;
            CalculateSaturatedH2OPpRHvalues();
            if ((temperatureC > 0) && (temperatureC < 10))
            {
                temp1 = 0; temp2 = 10; CSAT1 = 75.64; CSAT2 = 74.23;
            }
            if ((temperatureC > 10) && (temperatureC < 20))
            {
                temp1 = 10; temp2 = 20; CSAT1 = 74.23; CSAT2 = 72.75;
            }
            else if ((temperatureC > 20) && (temperatureC < 25))
            {
                temp1 = 20; temp2 = 25; CSAT1 = 72.75; CSAT2 = 71.99;
            }
            else if ((temperatureC > 25) && (temperatureC < 50))
            {
                temp1 = 25; temp2 = 50; CSAT1 = 71.99; CSAT2 = 67.94;
            }
            else if ((temperatureC > 50) && (temperatureC < 100))
            {
                temp1 = 50; temp2 = 100; CSAT1 = 67.94; CSAT2 = 58.91;
            }
            if (temperatureC == 0) CSATnew = 75.64;
            else if (temperatureC == 10) CSATnew = 74.23;
            else if (temperatureC == 20) CSATnew = 72.75;
            else if (temperatureC == 25) CSATnew = 71.99;
            else if (temperatureC == 50) CSATnew = 67.94;
            else if (temperatureC == 100) CSATnew = 58.91;
            else if ((temperatureC > 0) && (temperatureC < 100))
            {
                double tC = temp2 - temp1;
                CSATnew = (CSAT2 - CSAT1) / (tC) * (temperatureC - temp2) + CSAT2;
            }
            CSATnew = System.Math.Round(CSATnew, 4);
            defaultKH_surfacetension = CSATnew;
            temperatureC = System.Math.Round(temperatureC, 0);

            if (temperatureC == 0)
                CSATnew = 0.9998426;
            else if (temperatureC == 1) CSATnew = 0.9999015;
            else if (temperatureC == 2) CSATnew = 0.9999429;
            else if (temperatureC == 3) CSATnew = 0.9999672;
            else if (temperatureC == 4) CSATnew = 1.0000000;
            else if (temperatureC == 5) CSATnew = 0.9999920;
            else if (temperatureC == 6) CSATnew = 0.9999680;
            else if (temperatureC == 7) CSATnew = 0.9999300;
            else if (temperatureC == 8) CSATnew = 0.9998760;
            else if (temperatureC == 9) CSATnew = 0.9998090;
            else if (temperatureC == 10) CSATnew = 0.9997280;
            else if (temperatureC == 11) CSATnew = 0.9996330;
            else if (temperatureC == 12) CSATnew = 0.9995250;
            else if (temperatureC == 13) CSATnew = 0.9994040;
            else if (temperatureC == 14) CSATnew = 0.9992710;
            else if (temperatureC == 15) CSATnew = 0.9991270;
            else if (temperatureC == 16) CSATnew = 0.9989700;
            else if (temperatureC == 17) CSATnew = 0.9988020;
            else if (temperatureC == 18) CSATnew = 0.9986230;
            else if (temperatureC == 19) CSATnew = 0.9984330;
            else if (temperatureC == 20) CSATnew = 0.9982320;
            else if (temperatureC == 21) CSATnew = 0.9980210;
            else if (temperatureC == 22) CSATnew = 0.9977990;
            else if (temperatureC == 23) CSATnew = 0.9975670;
            else if (temperatureC == 24) CSATnew = 0.9973260;
            else if (temperatureC == 25) CSATnew = 0.9970740;
            else if (temperatureC == 26) CSATnew = 0.9968130;
            else if (temperatureC == 27) CSATnew = 0.9965420;
            else if (temperatureC == 28) CSATnew = 0.9962620;
            else if (temperatureC == 29) CSATnew = 0.9959740;
            else if (temperatureC == 30) CSATnew = 0.9956760;
            else if (temperatureC == 31) CSATnew = 0.9953690;
            else if (temperatureC == 32) CSATnew = 0.9950540;
            else if (temperatureC == 33) CSATnew = 0.9947310;
            else if (temperatureC == 34) CSATnew = 0.9943990;
            else if (temperatureC == 35) CSATnew = 0.9940590;
            else if (temperatureC == 36) CSATnew = 0.9937120;
            else if (temperatureC == 37) CSATnew = 0.9933570;
            else if (temperatureC == 38) CSATnew = 0.9929940;
            else if (temperatureC == 39) CSATnew = 0.9926230;
            else if (temperatureC == 40) CSATnew = 0.9922460;
            else if (temperatureC == 41) CSATnew = 0.9918600;
            else if (temperatureC == 42) CSATnew = 0.9914700;
            else if (temperatureC == 43) CSATnew = 0.9910700;
            else if (temperatureC == 44) CSATnew = 0.9906600;
            else if (temperatureC == 45) CSATnew = 0.9902400;
            else if ((temperatureC > 45) && (temperatureC < 50))
                CSATnew = (0.9880300 - 0.9902400) / 5 * (temperatureC - 50) + 0.9880300;
            else if (temperatureC == 50) CSATnew = 0.9880300;
            else if ((temperatureC > 50) && (temperatureC < 60))
                CSATnew = (0.9832000 - 0.9880300) / 10 * (temperatureC - 60) + 0.9832000;
            else if (temperatureC == 60) CSATnew = 0.9832000;
            else if ((temperatureC > 60) && (temperatureC < 70))
                CSATnew = (0.9777800 - 0.9832000) / 10 * (temperatureC - 70) + 0.9777800;
            else if (temperatureC == 70) CSATnew = 0.9777800;
            else if ((temperatureC > 70) && (temperatureC < 80))
                CSATnew = (0.9718200 - 0.9777800) / 10 * (temperatureC - 80) + 0.9718200;
            else if (temperatureC == 80) CSATnew = 0.9718200;
            else if ((temperatureC > 80) && (temperatureC < 90))
                CSATnew = (0.9653500 - 0.9718200) / 10 * (temperatureC - 90) + 0.9653500;
            else if (temperatureC == 90) CSATnew = 0.9653500;
            else if ((temperatureC > 90) && (temperatureC < 100))
                CSATnew = (0.9584000 - 0.9653500) / 10 * (temperatureC - 100) + 0.9584000;
            else if (temperatureC == 100) CSATnew = 0.9584000;
            CSATnew = 18.0152 / CSATnew;
            CSATnew = System.Math.Round(CSATnew, 6);
            defaultKH_molarvolume = CSATnew;

            bool checkIt = System.Convert.ToBoolean((currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as System.Collections.Generic.List<string>)[1]);
            if (checkIt)
            {
                (currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as System.Collections.Generic.List<string>)[2] = defaultKH_surfacetension.ToString();
                (currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as System.Collections.Generic.List<string>)[3] = defaultKH_molarvolume.ToString();
                double contactAngle = System.Convert.ToDouble((currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as System.Collections.Generic.List<string>)[4]);

                double R = 8.314462175;
                double T = System.Convert.ToDouble(temperature[currentSetNumber]) + 273.15;
                double sigma = defaultKH_surfacetension / 1000;
                double molarVolume = defaultKH_molarvolume / 1000000;
                double cosTheta = System.Math.Cos(contactAngle * System.Math.PI / 180);
                double gasbubbleradius = System.Convert.ToDouble((currentsettings_initialGasParameters[currentSetNumber] as System.Collections.Generic.List<string>)[7]);
                string gasradiusUnits = (currentsettings_initialGasParameters[currentSetNumber] as System.Collections.Generic.List<string>)[8];
                if (gasradiusUnits == "mm") gasbubbleradius *= 0.001;
                else if (gasradiusUnits == "µm") gasbubbleradius *= 0.000001;
                else if (gasradiusUnits == "nm") gasbubbleradius *= 0.000000001;
                double exponentValue = gasbubbleradius * R * T;
                exponentValue = (2 * sigma * molarVolume * cosTheta) / exponentValue;
                exponentValue = System.Math.Exp(exponentValue);
                string xFactor = exponentValue.ToString();
                (currentsettings_KHcurvedsurfaceParameters[currentSetNumber] as System.Collections.Generic.List<string>)[0] = xFactor;
            }
        } // private void CalculateKHbetaDefaultValues()
        
          private void GotoNext_By(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString().Contains("\r")) txtboxBy.Focus();
        }
     
        //This is used by txt boxes------
        
        #region nextbutt
        private void TxtboxFileName_Enter(object sender, System.EventArgs e)
        {
            txtboxFileName.BackColor = System.Drawing.Color.LightBlue;
            if (txtboxFileName.Text.Length > 0)
            {
                int start = txtboxFileName.Text.Length;
                txtboxFileName.Select(start, 0);
            }
        }
        private void TxtboxFileName_Leave(object sender, System.EventArgs e)
        {
            txtboxFileName.BackColor = System.Drawing.Color.FromArgb(242, 247, 242);
            ControlCenter.runingFileName = txtboxFileName.Text;
            CompareSavedFileWithCurrentFile();
        }


        private void GotoNext_Description(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString().Contains("\r")) txtboxDescription.Focus();
        }
       
        private void TxtboxBy_Enter(object sender, System.EventArgs e)
        {
            txtboxBy.BackColor = System.Drawing.Color.LightBlue;
            if (txtboxBy.Text.Length > 0)
            {
                int start = txtboxBy.Text.Length;
                txtboxBy.Select(start, 0);
            }
        }

        private void TxtboxBy_Leave(object sender, System.EventArgs e)
        {
            txtboxBy.BackColor = System.Drawing.Color.FromArgb(242, 247, 242);
            CompareSavedFileWithCurrentFile();
        }

        private void TxtboxDescription_Enter(object sender, System.EventArgs e)
        {
            txtboxDescription.BackColor = System.Drawing.Color.LightBlue;
            if (txtboxDescription.Text.Length > 0)
            {
                txtboxDescription.Select(txtboxDescription.TextLength, 0);
            }
            else txtboxDescription.Select(0, 0);
        }
        
        private void TxtboxDescription_Leave(object sender, System.EventArgs e)
        {
            txtboxDescription.BackColor = System.Drawing.Color.FromArgb(242, 247, 242);
            CompareSavedFileWithCurrentFile();
        }
        #endregion

        private void CkbUseDefaultSyroZoDirectory_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ckbUseDefaultSyroZoDirectory.Checked == true)
            {
                string directory = Program.programApplicationRootDirectory + @"\SAVED_SyroZo_Files";
                txtbxSyroZoDirectory.Text = "SAVED_SyroZo_Files";
                toolTip18SecondsDirectory.SetToolTip(this.txtbxSyroZoDirectory, directory + "\r\nClick \"browse\" to change directory.");
            }
            else
            {
                if (txtbxSyroZoDirectory_old == "SAVED_SyroZo_Files")
                {
                    ckbUseDefaultSyroZoDirectory.Checked = true;
                    return;
                }
                txtbxSyroZoDirectory.Text = txtbxSyroZoDirectory_old;
                toolTip18SecondsDirectory.SetToolTip(this.txtbxSyroZoDirectory, txtbxSyroZoDirectory_old + "\r\nClick \"browse\" to change directory.");
            }
        }
      
        #region Button click routines
        private void BtnEnterIonsPresent_Click(object sender, System.EventArgs e)
        {
            bool temp = ControlCenter.fileWasModified;
            ControlCenter.doneOnExit = false;
            ControlCenter.fileWasModified = false;
            this.Visible = false;
            ListOfIonsPresent menuItm = new ListOfIonsPresent();
            menuItm.ShowDialog();
            this.Visible = true;

            if (ControlCenter.doneOnExit && ControlCenter.fileWasModified)
            {
                UpdateMasterdb();
                CompareSavedFileWithCurrentFile();
            }
            else
            {
                ControlCenter.fileWasModified = temp;
            }
            ControlCenter.doneOnExit = false;
            Determinewhichbtnisactive();
        }
       
        private void BtnEnterIonConcPresent_Click(object sender, System.EventArgs e)
        {
            if (ControlCenter.concDataListAll.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No ions are present in the model.\r\n\r\nUnable to enter ion concentration data.", "Data Missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            bool temp = ControlCenter.fileWasModified;
            ControlCenter.doneOnExit = false;
            ControlCenter.fileWasModified = false;
            this.Visible = false;
            ConcOfIonsPresent menuItm = new ConcOfIonsPresent();
            menuItm.ShowDialog();
            this.Visible = true;

            if (ControlCenter.doneOnExit && ControlCenter.fileWasModified)
            {
                ReviseTemperatureAndKHeditOfmasterdbpKvalues();

                CalculateInitialInputChargeBalance();
                CompareSavedFileWithCurrentFile();
            }
            else
            {
                ControlCenter.fileWasModified = temp;
            }
            ControlCenter.doneOnExit = false;
            Determinewhichbtnisactive();
        }
        
        private void CalculateInitialInputChargeBalance()
        {
            if (ControlCenter.concDataListAll.Count == 0) return;
            string a;
            double firstValue, secondValue, charge, sum, multiplier = 1;
            ControlCenter.initialInputChargeBalance = 0;
            if (ControlCenter.concDataUnits == "mmol/L") multiplier = 0.001;
            else if (ControlCenter.concDataUnits == "μmol/L") multiplier = 0.000001;
            for (int i = 0; i < (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList).Count; i++)
            {
                firstValue = 0.0F; secondValue = 0.0F; charge = 0.0F;
                if (((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[3] == "False" ||
                     ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[0] == "H(+)" ||
                     ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[0] == "OH(-)")
                {
                    a = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[4].Trim();
                    if (a.Length > 0 && a != "f(pH)")
                        firstValue = System.Convert.ToDouble(a);
                    a = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[8].Trim();
                    if (a.Length > 0 && a != "f(pH)")
                        secondValue = System.Convert.ToDouble(a);
                    charge = firstValue + secondValue;
                }
                if (charge != 0)
                {
                    string numerator = ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[1];   // number of moles
                    string denominator;
                    double moleCount;
                    if (numerator.Contains("/"))
                    {
                        denominator = numerator.Substring(numerator.IndexOf("/") + 1);
                        moleCount = (System.Convert.ToDouble(numerator.Substring(0, numerator.IndexOf("/"))) / System.Convert.ToDouble(denominator));
                    }
                    else moleCount = System.Convert.ToDouble(numerator);
                    ControlCenter.initialInputChargeBalance += (moleCount * charge);
                }
            }
            ControlCenter.initialInputChargeBalance *= multiplier;
        } // private void CalculateInitialInputChargeBalance()

        private void BtnEnterIonAdsData_Click(object sender, System.EventArgs e)
        {
            if ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList).Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No ions are present in the model.\r\n\r\nUnable to enter ion adsorption data.", "Data Missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            bool temp = ControlCenter.fileWasModified;
            ControlCenter.doneOnExit = false;
            ControlCenter.fileWasModified = false;
            this.Visible = false;
            AdsOfIonsPresent menuItm = new AdsOfIonsPresent();
            menuItm.ShowDialog();
            this.Visible = true;

            if (ControlCenter.doneOnExit && ControlCenter.fileWasModified)
            {
                CompareSavedFileWithCurrentFile();
            }
            else
            {
                ControlCenter.fileWasModified = temp;
            }
            ControlCenter.doneOnExit = false;
            Determinewhichbtnisactive();
        }

        private void BtnEnterIonExchangeModel_Click(object sender, System.EventArgs e)
        {
            if ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList).Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("No ions are present in the model.\r\n\r\nUnable to enter ion-exchange model.", "Data Missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            bool temp = ControlCenter.fileWasModified;
            ControlCenter.doneOnExit = false;
            ControlCenter.fileWasModified = false;
            this.Visible = false;
            IonAdsorptionModel menuItm = new IonAdsorptionModel();
            menuItm.ShowDialog();
            this.Visible = true;

            if (ControlCenter.doneOnExit && ControlCenter.fileWasModified)
            {
                CompareSavedFileWithCurrentFile();
            }
            else
            {
                ControlCenter.fileWasModified = temp;
            }
            ControlCenter.doneOnExit = false;
            Determinewhichbtnisactive();
        }

        private void BtnRunModelFitOptimization_Click(object sender, System.EventArgs e)
        {
            // Warn of mineral data missing information if required based on adsDataUnits content
            if (!ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber])
            {
                bool concsFilled = true, ssaFilled = true;
                for (int i = 0; i < ControlCenter.mineral_conc.Count; i++)
                {
                    if (ControlCenter.mineral_conc[i].Trim() == "")
                    {
                        concsFilled = false;
                        ssaFilled = false;
                        break;
                    }
                    if (ControlCenter.mineral_SSA[i].Trim() == "")
                        ssaFilled = false;
                }
                if (!ssaFilled)
                    if (ControlCenter.adsDataUnits.Contains("m2") || ControlCenter.adsDataUnits.Contains("m²"))
                    {
                        System.Windows.Forms.MessageBox.Show("The adsorption data units entered [" + ControlCenter.adsDataUnits + "] requires that all of the minerals entered for the adsorption model also contain solids concentration data and specific surface area data.\r\n\r\nPlease go back and complete this required information, or else change the adsorption data units to mol/L or mmol/L or μmol/L units.", "Adsorption Unit Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }

                if (!concsFilled)
                    if (ControlCenter.adsDataUnits.Contains("g"))
                    {
                        System.Windows.Forms.MessageBox.Show("The adsorption data units entered [" + ControlCenter.adsDataUnits + "] requires that all of the minerals entered for the adsorption model also contain solids concentration data.\r\n\r\nPlease go back and complete this required information, or else change the adsorption data units to mol/L or mmol/L or μmol/L units.", "Adsorption Unit Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
            }

            if (btnRunModelFitOptimization.Text == "Run Model Fit Optimization")
            {
                if ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList).Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("No ions are present in the model.\r\n\r\nUnable to open model optimization window.", "Data Missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                if ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as System.Collections.ArrayList).Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("No ion-exchange model has been entered.\r\n\r\nUnable to open model optimization window.", "Model Missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                if (Program.FreeMode)
                {
                    int ionCount = (ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList).Count;
                    int surfaceCount = 0;
                    string lastone = "";
                    for (int i = 0; i < (ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as System.Collections.ArrayList).Count; i++)
                    {
                        string firstone = ((ControlCenter.ionExchangeModel[ControlCenter.currentSetNumber] as System.Collections.ArrayList)[i] as System.Collections.Generic.List<string>)[0];
                        if (firstone != lastone) surfaceCount++;
                        lastone = firstone;
                    }
                    if (ionCount > 4)
                    {
                        System.Windows.Forms.MessageBox.Show("Access Denied:\r\n\r\nUsing SyroZo Basic (Free) Edition.\r\n\r\nThe current number (" + ionCount.ToString() + ") of ions present in this model exceeds the maximum number of ions allowed for this edition.\r\n\r\nUnable to open model optimization window.", "Basic Edition Limitation Exceeded", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                    if (surfaceCount > 2)
                    {
                        System.Windows.Forms.MessageBox.Show("Access Denied:\r\n\r\nUsing SyroZo Basic (Free) Edition.\r\n\r\nThe current number (" + surfaceCount.ToString() + ") of adsorbing surfaces present in this model exceeds the minimum number of surfaces allowed for this edition.\r\n\r\nUnable to open model optimization window.", "Basic Edition Limitation Exceeded", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                }
                this.Visible = false;
                ModelFitOptimization menuItm = new ModelFitOptimization();
                menuItm.ShowDialog();
                this.Visible = true;
                CompareSavedFileWithCurrentFile();
            }
            else if (btnRunModelFitOptimization.Text == "Run Aqueous Speciation")
            {
                if ((ControlCenter.concDataListAll[ControlCenter.currentSetNumber] as System.Collections.ArrayList).Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("No ions are present in the model.\r\n\r\nUnable to open model optimization window.", "Data Missing", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                ControlCenter.runAqueousSpeciation[ControlCenter.currentSetNumber] = true;
                 this.Visible = false;
                ModelFitOptimization menuItm = new ModelFitOptimization();
                menuItm.ShowDialog();
                this.Visible = true;
                CompareSavedFileWithCurrentFile();
                ControlCenter.runAqueousSpeciation[ControlCenter.currentSetNumber] = false;
            }

        }
        #endregion
    }
}
