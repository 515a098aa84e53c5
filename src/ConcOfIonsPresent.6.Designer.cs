namespace SyroZo
{
    // PLACEHOLDER until its own issue lands.
    public partial class ConcOfIonsPresent
    {
        private void InitializeComponent()
        {
        }
    }
}
