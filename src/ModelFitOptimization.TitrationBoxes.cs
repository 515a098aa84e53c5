/*
 * Validates, normalizes and applies values typed into the titration panel's text boxes: two
 * multiplier boxes, and two pH-point boxes that snap to pH readings in titrationList. Each Enter
 * handler saves the box's text in the shared field lastCellvalue1. Each Leave handler compares the
 * box against that saved text, restores it on bad input, then replots and refreshes the delta
 * label. The shared flag ignoreedits keeps Leave handlers from running while another handler is
 * changing text or focus. GotoNext_item turns the Enter key into focus moves by setting
 * keypressnext, which the Leave handlers read and then clear. The two link labels step a pH point
 * through titrationListOfValidGoTopHValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace SyroZo {
public partial class ModelFitOptimization:Form {

/// <summary>
/// Leave handler for the inverse-buffer multiplier: accepts any nonzero number, and on success
/// ticks its checkbox and the first-derivative include box, then replots.
/// </summary>
private void TxtBxMultiplierInverseBuffer_Leave(object sender, EventArgs e) {
// Message boxes and Focus calls below can raise Leave again; the flag makes those nested calls
// return at once, so it must be cleared on every exit path.
if (ignoreedits) { return; }
ignoreedits = true;
string str1;
bool flag = true;
string sign = "";
str1 = this.txtBxMultiplierInverseBuffer.Text.Trim();
// Unchanged text skips parsing, message boxes and replotting; only the highlight and the Enter-key
// focus move are handled.
if (str1 == this.lastCellvalue1) {
this.txtBxMultiplierInverseBuffer.BackColor = System.Drawing.Color.White;
ignoreedits = false;
// When nothing changed, Enter moves focus to the second-derivative box, while a valid change moves
// it to the first-derivative checkbox further down.
if (this.keypressnext == true) { this.txtBxMultiplierSecondDerivative.Focus(); }
this.keypressnext = false;
return;
}

decimal newvalue;
try {
// The sign is taken off before leading zeros are trimmed and put back afterwards, so "-007.5"
// becomes "7.5" during trimming and "-7.5" at the end.
if (str1.StartsWith("+")) { 
str1 = str1.Substring(1); this.txtBxMultiplierInverseBuffer.Text = str1; 
}

if (str1.StartsWith("-")) { sign = "-"; str1 = str1.Substring(1);}
// Collapses runs of zeros one at a time: "0003" becomes "03" here, and the next step reduces it to
// "3".
while (str1.StartsWith("00")) { str1 = str1.Substring(1); this.txtBxMultiplierInverseBuffer.Text = str1; }
// The single remaining leading zero is dropped here, and the next step puts a zero back when the
// text then starts with a separator, so "0.5" ends as "0.5" and "07" as "7".
if (str1.StartsWith("0") && (str1.Length > 1)) {
if ((str1.Substring(1, 1) != ",") || (str1.Substring(1, 1) != ".")) {
str1 = str1.Substring(1);
this.txtBxMultiplierInverseBuffer.Text = str1;
}
}
if ((str1.StartsWith(",")) || (str1.StartsWith("."))) {
str1 = "0" + str1;
this.txtBxMultiplierInverseBuffer.Text = str1;    
}
if (sign == "-") { str1 = "-" + str1; this.txtBxMultiplierInverseBuffer.Text = str1; }
if ((Program.decimalSeparationStr == ",") && (str1.Contains("."))) {
str1 = str1.Replace(".", ",");
this.txtBxMultiplierInverseBuffer.Text = str1;
System.Windows.Forms.MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

}
else
if ((Program.decimalSeparationStr == ".") && (str1.Contains(","))) {
str1 = str1.Replace(",", ".");
this.txtBxMultiplierInverseBuffer.Text = str1;
System.Windows.Forms.MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
}
newvalue = System.Convert.ToDecimal(System.Convert.ToDouble(str1));
// A multiplier of zero is refused and the saved text is put back, but this path does not go
// through the catch.
if (newvalue == 0) {
System.Windows.Forms.MessageBox.Show("Zero value is not allowed.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
this.txtBxMultiplierInverseBuffer.Text = this.lastCellvalue1;
flag = false;
}
else { 
// Writing back the decimal's own string normalizes the display, for example "2.50" stays "2.50"
// while "1e2" becomes "100".
str1 = newvalue.ToString();
this.txtBxMultiplierInverseBuffer.Text = str1;
}}
catch {
// Any parse failure restores lastCellvalue1, so the box never keeps text that failed to convert.
System.Windows.Forms.MessageBox.Show("The value [ " + str1 + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
this.txtBxMultiplierInverseBuffer.Text = this.lastCellvalue1;
flag = false;
}
// Only an accepted value replots; both checkboxes are set so the new multiplier is applied to the
// plot.
if (flag == true ) {
this.txtBxMultiplierInverseBuffer.BackColor = System.Drawing.Color.White;
this.chkBxMultiplierInverseBuffer.Checked = true;
this.chkBxInclude_firstDerivative.Checked = true;
this.PlotODTitration();
if (this.keypressnext == true) { this.chkBxInclude_firstDerivative.Focus(); }
}        
else {
// On rejection focus returns to this box so the user must correct it, with lastCellvalue1 still
// holding the value saved on Enter.
this.txtBxMultiplierInverseBuffer.Focus();
}

// keypressnext is consumed here whichever path ran, so a later mouse-driven Leave does not jump
// focus.
this.keypressnext = false;
ignoreedits = false;
}

/// <summary>
/// Records the text on entry; the matching Leave handler treats an equal string as "no edit".
/// </summary>
private void TxtBxMultiplierSecondDerivative_Enter(object sender, EventArgs e) {
this.txtBxMultiplierSecondDerivative.BackColor = System.Drawing.Color.LightBlue;
this.lastCellvalue1 = this.txtBxMultiplierSecondDerivative.Text;
}

/// <summary>
/// Same validation as the inverse-buffer box, but applied to the second-derivative multiplier and
/// its two checkboxes.
/// </summary>
private void TxtBxMultiplierSecondDerivative_Leave(object sender, EventArgs e) {
if (ignoreedits) { return; }
ignoreedits = true;
string str1;
bool flag = true;
string sign = "";
str1 = this.txtBxMultiplierSecondDerivative.Text.Trim();
if (str1 == this.lastCellvalue1) {
this.txtBxMultiplierSecondDerivative.BackColor = System.Drawing.Color.White;
ignoreedits = false;
// Unchanged text with Enter moves on to the buffer multiplier box; an accepted change instead
// moves to the buffer-capacity checkbox.
if (this.keypressnext == true) { this.txtBxMultiplierBuffer.Focus(); }
this.keypressnext = false;
return;
}

decimal newvalue;
try {
if (str1.StartsWith("+")) { 
str1 = str1.Substring(1); this.txtBxMultiplierSecondDerivative.Text = str1; 
}

if (str1.StartsWith("-")) { sign = "-"; str1 = str1.Substring(1);}
while (str1.StartsWith("00")) { str1 = str1.Substring(1); this.txtBxMultiplierSecondDerivative.Text = str1; }
if (str1.StartsWith("0") && (str1.Length > 1)) {
if ((str1.Substring(1, 1) != ",") || (str1.Substring(1, 1) != ".")) {
str1 = str1.Substring(1);
this.txtBxMultiplierSecondDerivative.Text = str1;
}
}
if ((str1.StartsWith(",")) || (str1.StartsWith("."))) {
str1 = "0" + str1;
this.txtBxMultiplierSecondDerivative.Text = str1;    
}
if (sign == "-") { str1 = "-" + str1; this.txtBxMultiplierSecondDerivative.Text = str1; }
if ((Program.decimalSeparationStr == ",") && (str1.Contains("."))) {
str1 = str1.Replace(".", ",");
this.txtBxMultiplierSecondDerivative.Text = str1;
System.Windows.Forms.MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

}
else
if ((Program.decimalSeparationStr == ".") && (str1.Contains(","))) {
str1 = str1.Replace(",", ".");
this.txtBxMultiplierSecondDerivative.Text = str1;
System.Windows.Forms.MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
}
// Parse errors, including empty text, are handled by the catch below, which restores the saved
// text.
newvalue = System.Convert.ToDecimal(System.Convert.ToDouble(str1));
if (newvalue == 0) {
System.Windows.Forms.MessageBox.Show("Zero value is not allowed.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
this.txtBxMultiplierSecondDerivative.Text = this.lastCellvalue1;
flag = false;
}
else { 
str1 = newvalue.ToString();
this.txtBxMultiplierSecondDerivative.Text = str1;
}}
catch {
System.Windows.Forms.MessageBox.Show("The value [ " + str1 + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
this.txtBxMultiplierSecondDerivative.Text = this.lastCellvalue1;
flag = false;
}
if (flag == true ) {
this.txtBxMultiplierSecondDerivative.BackColor = System.Drawing.Color.White;
this.chkBxMultiplierSecondDerivative.Checked = true;
// Ticks the include box for the second derivative so PlotODTitration draws the curve with the new
// multiplier.
this.chkBxInclude_secondDerivative.Checked = true;
this.PlotODTitration();
if (this.keypressnext == true) { this.chkBxInclude_BufferCapacity.Focus(); }
}        
else {
this.txtBxMultiplierSecondDerivative.Focus();
}

this.keypressnext = false;
ignoreedits = false;
}

/// <summary>
/// Marks pH point 1 as the active target for the Up/Down links and clears point 2's highlight.
/// </summary>
private void TxtBxTitrtionpHpoint1_Enter(object sender, EventArgs e) {
this.txtBxTitrtionpHpoint1.BackColor = System.Drawing.Color.LightBlue;
this.lastCellvalue1 = this.txtBxTitrtionpHpoint1.Text;
this.insideTitrationP1text = true;
this.insideTitrationP2text = false;
txtBxTitrtionpHpoint2.BackColor = System.Drawing.Color.White;
this.insideTitrationP2text = false;
bool isthereHigher = false;
bool isthereLower = false;
// Column 0 of each titrationList row is a pH reading; the scan stops as soon as readings on both
// sides of the current value have been found.
for (int rowx = 0; rowx < titrationList.Count; rowx++) {
string readingpH = ((List<string>)titrationList[rowx])[0];
if (System.Convert.ToDouble(readingpH) > System.Convert.ToDouble(lastCellvalue1)) { isthereHigher = true; }
if (System.Convert.ToDouble(readingpH) < System.Convert.ToDouble(lastCellvalue1)) { isthereLower = true; }
if (isthereHigher == true) { if (isthereLower == true) { break; } }
}
// The Up link is shown only when some reading lies strictly above the current value, and the Down
// link only when one lies below it.
if (isthereHigher == true) { 
lkLblTitrtionpHpointNextUp.Show();  
}
else {
lkLblTitrtionpHpointNextUp.Hide();  
}
if (isthereLower == true) {
lkLblTitrtionpHpointNextDown.Show();          
}
else {
lkLblTitrtionpHpointNextDown.Hide();          
}
}

/// <summary>
/// Leave handler for pH point 1: parses the entry, snaps it to a pH reading in titrationList, then
/// refreshes the delta label and replots if point 1 is enabled.
/// </summary>
private void TxtBxTitrtionpHpoint1_Leave(object sender, EventArgs e) {
if (ignoreedits) { return; }
ignoreedits = true;
string str1;
bool flag = true;
string sign = "";
str1 = this.txtBxTitrtionpHpoint1.Text.Trim();
// Unlike the multiplier boxes, the highlight is kept here; GrpBxTitrationAnalysis_Leave clears it
// when focus leaves the group.
if (str1 == this.lastCellvalue1) {
ignoreedits = false;
if (this.keypressnext == true) { this.chkBxTitrtionpHpoint1.Focus(); }
this.keypressnext = false;
return;
}

string gotopHkey;
double checkValue;
decimal newvalue;
try {
if (str1.StartsWith("+")) { 
str1 = str1.Substring(1); this.txtBxTitrtionpHpoint1.Text = str1; 
}

if (str1.StartsWith("-")) { sign = "-"; str1 = str1.Substring(1);}
// The same sign, zero and separator normalization as the multiplier boxes, but a zero pH is not
// refused.
while (str1.StartsWith("00")) { str1 = str1.Substring(1); this.txtBxTitrtionpHpoint1.Text = str1; }
if (str1.StartsWith("0") && (str1.Length > 1)) {
if ((str1.Substring(1, 1) != ",") || (str1.Substring(1, 1) != ".")) {
str1 = str1.Substring(1);
this.txtBxTitrtionpHpoint1.Text = str1;
}
}
if ((str1.StartsWith(",")) || (str1.StartsWith("."))) {
str1 = "0" + str1;
this.txtBxTitrtionpHpoint1.Text = str1;    
}
if (sign == "-") { str1 = "-" + str1; this.txtBxTitrtionpHpoint1.Text = str1; }
if ((Program.decimalSeparationStr == ",") && (str1.Contains("."))) {
str1 = str1.Replace(".", ",");
this.txtBxTitrtionpHpoint1.Text = str1;
System.Windows.Forms.MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

}
else
if ((Program.decimalSeparationStr == ".") && (str1.Contains(","))) {
str1 = str1.Replace(",", ".");
this.txtBxTitrtionpHpoint1.Text = str1;
System.Windows.Forms.MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
}
double previousgotopHkey = 0;
// tmp starts as the entered value and stays there when the list is empty or a row's text matches
// the entry exactly.
double tmp = System.Convert.ToDouble(str1);
// Snapping: the scan stops at the first reading above the entry and keeps whichever of it and the
// previous reading is closer, with ties going to the higher one. With rows 6.8 and 7.2, an entry
// of 7.1 gives 7.2 and 6.9 gives 6.8. The result is the nearest reading when rows ascend by pH.
for (int rowx = 0; rowx < titrationList.Count; rowx++) {
gotopHkey = ((List<string>)titrationList[rowx])[0];
checkValue = System.Convert.ToDouble(gotopHkey);
// The exact match is a string comparison, so "7.10" against a row "7.1" does not break here; it
// still snaps to 7.1, but with the notice shown.
if (gotopHkey == str1) { break; }
else
if (System.Convert.ToDouble(gotopHkey) > System.Convert.ToDouble(str1)) {
// An entry below the first reading has no previous row and takes the first reading.
if (rowx > 0) {
if ((checkValue - tmp) > (tmp - previousgotopHkey)) {
tmp = previousgotopHkey;
}
else {
tmp = checkValue;
}

}
else {
tmp = checkValue;
}
System.Windows.Forms.MessageBox.Show("Value entered was changed to nearest value on the datagrid.", "Value changed.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
break;
}
else if ((rowx == (titrationList.Count - 1)) && (System.Convert.ToDouble(gotopHkey) < System.Convert.ToDouble(str1))) {
tmp = checkValue;
System.Windows.Forms.MessageBox.Show("Value entered was changed to nearest value on the datagrid.", "Value changed.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
break;
}
previousgotopHkey = checkValue;

}
// The snapped double goes through decimal before display, so the box shows the decimal form of the
// reading.
newvalue = System.Convert.ToDecimal(tmp);
str1 = newvalue.ToString();
this.txtBxTitrtionpHpoint1.Text = str1;}
catch {
System.Windows.Forms.MessageBox.Show("The value [ " + str1 + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
this.txtBxTitrtionpHpoint1.Text = this.lastCellvalue1;
flag = false;
}
if (flag == true ) {
// The delta label is refreshed even when point 1 is unchecked; the plot is redrawn only if it is
// checked.
UpdateTitrationAnalysisInfo();
if (this.chkBxTitrtionpHpoint1.Checked == true ) { PlotODTitration(); }
if (this.keypressnext == true) { this.chkBxTitrtionpHpoint1.Focus(); }
}        
else {
this.txtBxTitrtionpHpoint1.Focus();
}

this.keypressnext = false;
ignoreedits = false;
}

/// <summary>
/// Mirror of point 1's Enter handler: point 2 becomes the target of the Up/Down links and point 1's
/// highlight is cleared.
/// </summary>
private void TxtBxTitrtionpHpoint2_Enter(object sender, EventArgs e) {
this.txtBxTitrtionpHpoint2.BackColor = System.Drawing.Color.LightBlue;
this.lastCellvalue1 = this.txtBxTitrtionpHpoint2.Text;
this.insideTitrationP1text = false;
this.insideTitrationP2text = true;
txtBxTitrtionpHpoint1.BackColor = System.Drawing.Color.White;
this.insideTitrationP1text = false;
bool isthereHigher = false;
bool isthereLower = false;
for (int rowx = 0; rowx < titrationList.Count; rowx++) {
string readingpH = ((List<string>)titrationList[rowx])[0];
if (System.Convert.ToDouble(readingpH) > System.Convert.ToDouble(lastCellvalue1)) { isthereHigher = true; }
if (System.Convert.ToDouble(readingpH) < System.Convert.ToDouble(lastCellvalue1)) { isthereLower = true; }
if (isthereHigher == true) { if (isthereLower == true) { break; } }
}
if (isthereHigher == true) { 
lkLblTitrtionpHpointNextUp.Show();  
}
else {
lkLblTitrtionpHpointNextUp.Hide();  
}
if (isthereLower == true) {
lkLblTitrtionpHpointNextDown.Show();          
}
else {
lkLblTitrtionpHpointNextDown.Hide();          
}
}

/// <summary>
/// Same parse-and-snap logic as point 1, acting on the second pH-point box and its checkbox.
/// </summary>
private void TxtBxTitrtionpHpoint2_Leave(object sender, EventArgs e) {
if (ignoreedits) { return; }
ignoreedits = true;
string str1;
bool flag = true;
string sign = "";
str1 = this.txtBxTitrtionpHpoint2.Text.Trim();
if (str1 == this.lastCellvalue1) {
ignoreedits = false;
if (this.keypressnext == true) { this.chkBxTitrtionpHpoint2.Focus(); }
this.keypressnext = false;
return;
}

string gotopHkey;
double checkValue;
decimal newvalue;
try {
if (str1.StartsWith("+")) { 
str1 = str1.Substring(1); this.txtBxTitrtionpHpoint2.Text = str1; 
}

if (str1.StartsWith("-")) { sign = "-"; str1 = str1.Substring(1);}
while (str1.StartsWith("00")) { str1 = str1.Substring(1); this.txtBxTitrtionpHpoint2.Text = str1; }
if (str1.StartsWith("0") && (str1.Length > 1)) {
if ((str1.Substring(1, 1) != ",") || (str1.Substring(1, 1) != ".")) {
str1 = str1.Substring(1);
this.txtBxTitrtionpHpoint2.Text = str1;
}
}
if ((str1.StartsWith(",")) || (str1.StartsWith("."))) {
str1 = "0" + str1;
this.txtBxTitrtionpHpoint2.Text = str1;    
}
if (sign == "-") { str1 = "-" + str1; this.txtBxTitrtionpHpoint2.Text = str1; }
if ((Program.decimalSeparationStr == ",") && (str1.Contains("."))) {
str1 = str1.Replace(".", ",");
this.txtBxTitrtionpHpoint2.Text = str1;
System.Windows.Forms.MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse commas [ , ] instead of periods [ . ] for decimal notations.", "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

}
else
if ((Program.decimalSeparationStr == ".") && (str1.Contains(","))) {
str1 = str1.Replace(",", ".");
this.txtBxTitrtionpHpoint2.Text = str1;
System.Windows.Forms.MessageBox.Show("Note:\r\nThe decimal notation has been changed to the local notation rules.\r\n\r\nUse periods [ . ] instead of commas [ , ] for decimal notations.", "Decimal notation corrected.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
}
double previousgotopHkey = 0;
// Snapping works as for point 1: the nearer of the first reading above the entry and the one
// before it, or the first or last reading at the ends.
double tmp = System.Convert.ToDouble(str1);
for (int rowx = 0; rowx < titrationList.Count; rowx++) {
gotopHkey = ((List<string>)titrationList[rowx])[0];
checkValue = System.Convert.ToDouble(gotopHkey);
if (gotopHkey == str1) { break; }
else
if (System.Convert.ToDouble(gotopHkey) > System.Convert.ToDouble(str1)) {
if (rowx > 0) {
if ((checkValue - tmp) > (tmp - previousgotopHkey)) {
tmp = previousgotopHkey;
}
else {
tmp = checkValue;
}

}
else {
tmp = checkValue;
}
System.Windows.Forms.MessageBox.Show("Value entered was changed to nearest value on the datagrid.", "Value changed.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
break;
}
else if ((rowx == (titrationList.Count - 1)) && (System.Convert.ToDouble(gotopHkey) < System.Convert.ToDouble(str1))) {
tmp = checkValue;
System.Windows.Forms.MessageBox.Show("Value entered was changed to nearest value on the datagrid.", "Value changed.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
break;
}
previousgotopHkey = checkValue;

}
newvalue = System.Convert.ToDecimal(tmp);
str1 = newvalue.ToString();
this.txtBxTitrtionpHpoint2.Text = str1;}
catch {
System.Windows.Forms.MessageBox.Show("The value [ " + str1 + " ] is not a valid number.\r\nPrevious value [ " + lastCellvalue1 + " ] reentered.", "Value ignored", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
this.txtBxTitrtionpHpoint2.Text = this.lastCellvalue1;
flag = false;
}
if (flag == true ) {
UpdateTitrationAnalysisInfo();
if (this.chkBxTitrtionpHpoint2.Checked == true ) { PlotODTitration(); }
if (this.keypressnext == true) { this.chkBxTitrtionpHpoint2.Focus(); }
}        
else {
this.txtBxTitrtionpHpoint2.Focus();
}

this.keypressnext = false;
ignoreedits = false;
}

/// <summary>
/// Steps the active pH point to the next higher value in titrationListOfValidGoTopHValues, which is
/// scanned from the start; the scan stops at the first value above the current one.
/// </summary>
private void LkLblTitrtionpHpointNextUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
// Set before changing the box text so that Leave handlers triggered meanwhile return without
// validating.
ignoreedits = true;
string str2 = "";
// Falls back to the last entered value when neither pH box is marked active.
string basevalue = lastCellvalue1;
if (insideTitrationP1text == true) {
basevalue = txtBxTitrtionpHpoint1.Text;
}
else if (insideTitrationP2text == true) {
basevalue = txtBxTitrtionpHpoint2.Text;
}
double txtBxTitrtionpHpointValueChk = System.Convert.ToDouble(basevalue);
for (int rowx = 0; rowx < titrationListOfValidGoTopHValues.Count; rowx++) {
str2 = titrationListOfValidGoTopHValues[rowx];
double tval = System.Convert.ToDouble(str2);
// Hides the Up link when the scan reaches the last index, whether or not that last value is above
// the base. With values 6.5, 7.0 and 7.5 and a base of 7.0, 7.5 is chosen and the link hides.
if (rowx == (titrationListOfValidGoTopHValues.Count - 1)) { lkLblTitrtionpHpointNextUp.Hide(); }
if (tval > txtBxTitrtionpHpointValueChk) {
break;
}
}
if (insideTitrationP1text == true) {
txtBxTitrtionpHpoint1.Text = str2;
txtBxTitrtionpHpoint1.BackColor = System.Drawing.Color.LightBlue;
// Updating lastCellvalue1 makes the next Leave see the box as unchanged, so it skips re-snapping
// and its message boxes.
lastCellvalue1 = str2;
}
else if (insideTitrationP2text == true) {
txtBxTitrtionpHpoint2.Text = str2;
txtBxTitrtionpHpoint2.BackColor = System.Drawing.Color.LightBlue;
lastCellvalue1 = str2;
}
ignoreedits = false;
// A step up always leaves a lower value available, so the Down link is shown again.
lkLblTitrtionpHpointNextDown.Show();
if ((insideTitrationP1text == true && chkBxTitrtionpHpoint1.Checked == true) || (insideTitrationP2text == true && chkBxTitrtionpHpoint2.Checked == true)) { PlotODTitration(); }
UpdateTitrationAnalysisInfo();
}

/// <summary>
/// Mirror of the Up link: scans the valid values from the end and picks the first one below the
/// current value.
/// </summary>
private void LkLblTitrtionpHpointNextDown_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
ignoreedits = true;
string str2 = "";
string basevalue = lastCellvalue1;
if (insideTitrationP1text == true) {
basevalue = txtBxTitrtionpHpoint1.Text;
}
else if (insideTitrationP2text == true) {
basevalue = txtBxTitrtionpHpoint2.Text;
}
double txtBxTitrtionpHpointValueChk = System.Convert.ToDouble(basevalue);
for (int rowx = titrationListOfValidGoTopHValues.Count - 1; rowx > -1; rowx--) {
str2 = titrationListOfValidGoTopHValues[rowx];
double tval = System.Convert.ToDouble(str2);
// Reaching index 0 hides the Down link, even when the value there is not below the base.
if (rowx == 0) { lkLblTitrtionpHpointNextDown.Hide(); }
if (tval < txtBxTitrtionpHpointValueChk) {
break;
}
}
if (insideTitrationP1text == true) {
txtBxTitrtionpHpoint1.Text = str2;
txtBxTitrtionpHpoint1.BackColor = System.Drawing.Color.LightBlue;
lastCellvalue1 = str2;
}
else if (insideTitrationP2text == true) {
txtBxTitrtionpHpoint2.Text = str2;
txtBxTitrtionpHpoint2.BackColor = System.Drawing.Color.LightBlue;
lastCellvalue1 = str2;
}
ignoreedits = false;
lkLblTitrtionpHpointNextUp.Show();
if ((insideTitrationP1text == true && chkBxTitrtionpHpoint1.Checked == true) || (insideTitrationP2text == true && chkBxTitrtionpHpoint2.Checked == true)) { PlotODTitration(); }
UpdateTitrationAnalysisInfo();
}

/// <summary>
/// Builds the delta label from the two pH-point boxes: the absolute pH difference, then the
/// absolute differences of column 1 (volume) and column 2 (concentration) at the matching rows.
/// </summary>
private void UpdateTitrationAnalysisInfo() {
string gotopHkeyP1 = txtBxTitrtionpHpoint1.Text;
string gotopHkeyP2 = txtBxTitrtionpHpoint2.Text;
string currpH;
// The unit names shown in the label come from the captions of the two plot radio buttons.
string aa = "\r\n∆ " + this.rdbtPlotTitrant_mL.Text + " = ";
string bb = "\r\n∆ " + this.rdbtPlotTitrant_molL.Text + " = ";
double gpvalP1 = System.Convert.ToDouble(gotopHkeyP1);
double gpvalP2 = System.Convert.ToDouble(gotopHkeyP2);
string cc = "∆ pH = " + System.Convert.ToString(Math.Abs(gpvalP1 - gpvalP2));
double txtBxTitrtionpHpointVolumeP1 = 0;
double txtBxTitrtionpHpointVolumeP2 = 0;
string dd;
double txtBxTitrtionpHpointConcP1 = 0;
double txtBxTitrtionpHpointConcP2 = 0;
string ee;
// Rows are matched by exact string equality with the box text; a point with no matching row keeps
// 0 for volume and concentration.
for (int rowx = 0; rowx < titrationList.Count; rowx++) {
currpH = ((List<string>)titrationList[rowx])[0];

if (currpH == gotopHkeyP1) {
// Raw values are divided by the form's unit conversion factors before the differences are taken.
txtBxTitrtionpHpointVolumeP1 = System.Convert.ToDouble(((List<string>)titrationList[rowx])[1]) / titrationVolumeUnitConversion;
txtBxTitrtionpHpointConcP1 = System.Convert.ToDouble(((List<string>)titrationList[rowx])[2]) / rawConcUnitConversionToMolperLiter;
}
if (currpH == gotopHkeyP2) {
txtBxTitrtionpHpointVolumeP2 = System.Convert.ToDouble(((List<string>)titrationList[rowx])[1]) / titrationVolumeUnitConversion;
txtBxTitrtionpHpointConcP2 = System.Convert.ToDouble(((List<string>)titrationList[rowx])[2]) / rawConcUnitConversionToMolperLiter;
}
}
dd = System.Convert.ToString(Math.Abs(txtBxTitrtionpHpointVolumeP1 - txtBxTitrtionpHpointVolumeP2));
ee = System.Convert.ToString(Math.Abs(txtBxTitrtionpHpointConcP1 - txtBxTitrtionpHpointConcP2));
// currpH is reused as the output buffer, and the parts are joined in the order pH, volume,
// concentration.
currpH = cc + aa + dd + bb + ee ;
lblTitrationDeltaPointAnalysis.Text = currpH;
}
/// <summary>
/// When focus leaves the analysis group, both highlights and both links are cleared and neither pH
/// box stays the link target; this is skipped while a handler holds ignoreedits.
/// </summary>
private void GrpBxTitrationAnalysis_Leave(object sender, EventArgs e) {
if (ignoreedits) { return; }
txtBxTitrtionpHpoint1.BackColor = Color.White;
txtBxTitrtionpHpoint2.BackColor = Color.White;
insideTitrationP1text = false;
insideTitrationP2text = false;
lkLblTitrtionpHpointNextUp.Hide();
lkLblTitrtionpHpointNextDown.Hide();
}

/// <summary>
/// KeyPress handler that turns Enter into "go to next field". The focus change raises the current
/// box's Leave handler, which reads keypressnext and may move focus again.
/// </summary>
private void GotoNext_item(object sender, KeyPressEventArgs e) {
// Any key other than Enter returns at once, so normal typing is untouched.
if (e.KeyChar.ToString().Contains("\r")) { this.keypressnext = true; }
else {
return;
}
if (txtBxpe_reset.Focused == true) {
txtBxStartpe.Focus();
return;
}
else
if (txtBxStartpe.Focused == true) {
txtBxEndpe.Focus();
return;
}
else
if (txtBxEndpe.Focused == true) {
txtboxfinalpeincrements.Focus();
return;
}
else
if (txtboxfinalpeincrements.Focused == true) {
// The solid-liquid boundary box is in the chain only while visible; otherwise the chain wraps back
// to the reset box.
if (txtBx_pepH_solidLiquidBoundaryConc.Visible == true) { txtBx_pepH_solidLiquidBoundaryConc.Focus(); }
else { txtBxpe_reset.Focus(); } 
return;
}
else
if (txtBx_pepH_solidLiquidBoundaryConc.Focused == true) {
txtBxpe_reset.Focus();
return;
}
else
if (txtBxMultiplierBuffer.Focused == true) {
chkBxInclude_BufferCapacity.Focus();
return;
}
else
if (txtBxMultiplierInverseBuffer.Focused == true) {
chkBxInclude_firstDerivative.Focus();
return;
}
else
if (txtBxMultiplierSecondDerivative.Focused == true) {
chkBxInclude_secondDerivative.Focus();
return;
}
else
if (txtBxTitrtionpHpoint1.Focused == true) {
chkBxTitrtionpHpoint1.Focus();
return;
}
else
if (txtBxTitrtionpHpoint2.Focused == true) {
chkBxTitrtionpHpoint2.Focus();
return;
}
else {
// Any other focused control falls through to a units combo box, chosen by whether the current set
// runs aqueous speciation only.
if (ControlCenter.runAqueousSpeciationOnly[ControlCenter.currentSetNumber] == false) { cmbBxAdsorptionUnits.Focus(); }
else { cmbBxDisplayUnits.Focus(); }
return;
}

}

}
}
