namespace MtConfigDN.FAG
{
    /// <summary>
    /// Configuration page with nothing beyond the TrvPanelForm base.
    /// </summary>
    public class Setup : TrvPanelForm
    {
    }
}
