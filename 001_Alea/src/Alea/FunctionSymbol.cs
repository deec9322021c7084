namespace Alea 
{
  /// <summary>
  /// A device function of a module, known by its name.
  /// </summary>
  [System.Serializable]
  public class FunctionSymbol : Symbol
  {
    public string Name
    { get { return name; } }
  }

  [System.Serializable]
  public class FunctionSymbol<T> : FunctionSymbol
  {
    internal System.Type clrLambdaType;

    internal FunctionSymbol(string name)
    {
      this.name = name;
      this.clrLambdaType = typeof(T);
    }

    public System.Type LambdaType
    { get { return clrLambdaType; } }

    /// <summary>
    /// Invoke always throws on the host; it only has meaning once compiled.
    /// </summary>
    public T Invoke
    { get { throw new System.Exception($"{this}()"); } }
  }
}
