namespace Dorvetec.Terminal.UI
{
    /// <summary>
    /// A screen whose layout is deferred until the queued event handler has run.
    /// </summary>
    public interface IDeferredLayout
    {
    }
}
