namespace Alea 
{
  [System.Serializable]
  public class FunctionSymbol<T> : FunctionSymbol
  {
    internal System.Type clrLambdaType;

    public System.Type LambdaType
    { get { return clrLambdaType; } }

    /// <summary>
    /// Invoke always throws on the host; it only has meaning once compiled.
    /// </summary>
    public T Invoke
    { get { throw new System.Exception($"{this}()"); } }
  }
}
