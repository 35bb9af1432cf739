namespace RadiantWorksProcessing
{
    using System.Windows.Forms;

    /// <summary>
    /// SKELETON: the typical-values list shown by ContextWindow (filled by the popups issue).
    /// </summary>
    public class TypicalsForm : Form
    {
        public enum TypicalsType
        {
            EMITTANCE,
            FLOORCOVERING_RVALUE,
            FLOORCOVERING_THICKNESS,
            FLOORCOVERING_CONDUCTIVITY,
            SKYLIGHT_INFIL,
            SKYLIGHT_FRAME_INFIL,
            BoilerInfiltration,
            AccessDoorInfiltration,
            FireplaceInfiltration,
            ClothesDryerInfiltration,
            ExhaustFanInfiltration,
            PipeInfiltration,
            RecessedLightInfiltration
        }
    }

    /// <summary>
    /// SKELETON: the window of typical values (Globals.AdditionalInformationWindow).
    /// </summary>
    public class ContextWindow : Form
    {
        public bool LOCKED;

        public double ShowContextWindow(Form owner, TypicalsForm.TypicalsType typicalsType)
        {
            throw new System.NotImplementedException();
        }
    }
}
