namespace Dralenix
{
    /// <summary>
    /// A part that must be started before use.
    /// </summary>
    public interface iPreLoad
    {
        bool Init();
    }

    /// <summary>
    /// A part that must be shut down at the end.
    /// </summary>
    public interface iShutdown
    {
        void Shutdown();
    }
}
