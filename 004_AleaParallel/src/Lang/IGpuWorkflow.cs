namespace Alea.Parallel.Lang
{
    /// <summary>
    /// A piece of GPU work that yields a value once it is run against a session.
    /// </summary>
    public interface IGpuWorkflow<T>
    {
        T Run(Session session);
    }
}
