namespace MtConfigDN.LAA
{
    /// <summary>
    /// Configuration page with nothing beyond the TrvPanelForm base.
    /// </summary>
    public class LaaAxes : TrvPanelForm
    {
    }
}
