namespace SyroZo
{
    // Result tabs of the model fit window, numbered as lastgraphshown numbers their graphs.
    internal enum CurveFitTabIndex
    {
        AdsorptionModelFit = 0,
        MassBalance = 2,
        DataAnalysis = 3,
        AdsorptionCurves = 4,
        AqueousSpecies = 5,
        Solids = 6,
        GaseousSpecies = 7,
        Titration = 9
    }

    // Graph views of the model fit window, compared with lastgraphshown: the two tabs that show
    // the fit graph, the fitted curves (model optimization) and the data analysis.
    internal enum lastGraphDrawnOption
    {
        AdsorpCur = 0,
        AdsorpData = 3
    }

    // Slots of the error curve lists: the gases graph's slot.
    internal enum AdjustableParams
    {
        K_H2O = 5
    }
}
