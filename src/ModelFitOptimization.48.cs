using System;
using System.Windows.Forms;
using ZedGraph;

namespace SyroZo
{
    // PLACEHOLDER until its own issue lands.
    public partial class ModelFitOptimization
    {
        private void InitializeComponentPart3() { }
        private void InitializeComponentPart5() { }
        private void MakelistofpHincrements(double step, bool fastTrack) { }
        private void RevisetheTotalConcValues() { }
        private void DataGridAdsorptionDataToShowFit_CellContentClick(object sender, DataGridViewCellEventArgs e) { }
        private void DataGridAdsorptionDataToShowFit_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { }
        private void DataGridAdsorptionDataToShowFit_Leave(object sender, EventArgs e) { }
        private void ZedGraphAdsOptimize_MouseDoubleClick(object sender, MouseEventArgs e) { }
        private string ZedGraphAdsOptimize_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt) { return ""; }
        private string ZedGraphAdsorption_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt) { return ""; }
        private string ZedGraphAqueousSpecies_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt) { return ""; }
        private string ZedGraphGases_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt) { return ""; }
        private string ZedGraphMassBalance_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt) { return ""; }
        private string ZedGraphSolids_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt) { return ""; }
        private string ZedGraphTitration_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt) { return ""; }
    }
}
