using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Media;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
 public partial class ModelFitOptimization : Form
 {
	internal static ArrayList titrationList = new ArrayList();
	internal static List<String> listcomponent_ID = new System.Collections.Generic.List<String>();
	internal static ArrayList listcomponent_totalconcOriginal = new ArrayList();
	internal static ArrayList listcomponent_totalconc = new ArrayList();
	internal static List<int> listspecies_labelHowIsSolidUsed = new System.Collections.Generic.List<int>();
	internal static ArrayList listspecies_logSI = new ArrayList();
	internal static ArrayList listpepHmenuItems_crosslist = new ArrayList();
	internal static List<String> listadsorbedcomponent_ID = new System.Collections.Generic.List<String>();
	internal static List<Boolean> listadsorbedcomponent_showFitRow = new System.Collections.Generic.List<Boolean>();
	internal static List<String> listadsorbedcomponent_symbol = new System.Collections.Generic.List<String>();
	internal static List<String> listadsorbedcomponent_symbolname = new System.Collections.Generic.List<String>();
	internal static List<Boolean> listadsorbedcomponent_symbolsolidfill = new System.Collections.Generic.List<Boolean>();
	internal static List<System.Drawing.Color> listadsorbedcomponent_color = new System.Collections.Generic.List<System.Drawing.Color>();
	internal static List<String> listadsorbedcomponent_symbolsize = new System.Collections.Generic.List<String>();
	internal static List<String> listadsorbedcomponent_linewidth = new System.Collections.Generic.List<String>();
	internal static List<System.Drawing.Drawing2D.DashStyle> listadsorbedcomponent_linedash = new System.Collections.Generic.List<System.Drawing.Drawing2D.DashStyle>();
	internal static ArrayList adsorptionErrorSummary = new ArrayList();
	internal static List<String> settings_stopconditions = new System.Collections.Generic.List<String>();
	internal static List<String> listspeciescurve_ID = new System.Collections.Generic.List<String>();
	internal static List<System.Drawing.Color> listspeciescurve_color = new System.Collections.Generic.List<System.Drawing.Color>();
	internal static List<Int32> listspeciescurve_linewidth = new System.Collections.Generic.List<Int32>();
	internal static List<System.Drawing.Drawing2D.DashStyle> listspeciescurve_linedash = new System.Collections.Generic.List<System.Drawing.Drawing2D.DashStyle>();
	internal static ArrayList curveSetComponents = new ArrayList();
	internal static List<String> curveSetComponents_ID = new System.Collections.Generic.List<String>();
	internal static ArrayList dataanalysisArrayList = new ArrayList();
	internal static ArrayList listRawDataInOriginalUnits = new ArrayList();
	internal static ArrayList speciationgridConcentration = new ArrayList();
	internal static ArrayList speciationgridpHIf = new ArrayList();
	internal static ArrayList speciationgridAdsorbed = new ArrayList();
	internal static ArrayList speciationgridAqueous = new ArrayList();
	internal static ArrayList speciationgridTotalMB = new ArrayList();
	internal static ArrayList speciationgrid_maxPercentdc = new ArrayList();
	internal static ArrayList speciationgridGases = new ArrayList();
 }

}
