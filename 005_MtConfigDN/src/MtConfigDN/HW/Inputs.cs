namespace MtConfigDN.HW
{
    /// <summary>
    /// Configuration page with nothing beyond the TrvPanelForm base.
    /// </summary>
    public class Inputs : TrvPanelForm
    {
    }
}
