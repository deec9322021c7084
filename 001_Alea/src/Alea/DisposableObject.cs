/*
 * Base class for the dispose pattern: Dispose() runs Dispose(true) and suppresses the finalizer,
 * while the finalizer runs Dispose(false).
 */
namespace Alea
{
  using System;
  using Licensing;

  /// <summary>
  /// Disposable object with finalizer pattern.
  /// </summary>
  [Serializable]
  public partial class DisposableObject : IDisposable
  {
    ~DisposableObject()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <exclude />
    public virtual void Dispose(bool disposing)
    {
      if (!disposing)
      {
        // Within this class only the finalizer passes false, which means Dispose() was never
        // called; the runtime type name is sent to the lifecycle writer.
        FeatureFlags.LifeCycleWriter.Invoke(string.Format("[{0}] Finalizer not called.", GetType().Name));
      }
    }
  }
}
