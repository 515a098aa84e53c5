using System.Windows.Forms;

namespace SyroZo
{
    // PLACEHOLDER until its own issue lands.
    public partial class GasPhases : Form
    {
        internal static string radiusValue = "1";
        internal static string radiusUnits = "µm";
        internal static bool concaveCurvature = true;
        internal static bool temperatureAutosetKH = true;
        internal static string contactAngleTheta = "0";
        internal static string betaValueS = "1";
        internal static string surfaceTension = "";
        internal static string molarVolume = "";
    }
}
