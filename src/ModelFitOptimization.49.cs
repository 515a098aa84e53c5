namespace SyroZo
{
    // PLACEHOLDER until its own issue lands.
    public partial class ModelFitOptimization
    {
        private void Solvedatagrid_aqueousGasesCoupled(int coupledIndex) { }
    }
}
