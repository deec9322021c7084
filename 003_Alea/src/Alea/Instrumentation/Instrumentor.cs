/*
 * Builds a context from the module and logging delegates, points the shared Common loggers at it,
 * and, when the module references any assembly found by findAleaAssemblyNameReferences, sets up a
 * module context and instruments each kernel method it returns. Exceptions from setup or
 * instrumentation are logged rather than rethrown.
 */
namespace Alea.Instrumentation
{
  using System;
  using Mono.Cecil;
  using Mono.Cecil.Cil;
  using Microsoft.FSharp.Core;

  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class Instrumentor
  {
    [DefaultValue]
    public ModuleDefinition ModuleDefinition = null;
    
    [DefaultValue]
    public Action<string> LogInfoDel = null;
    
    [DefaultValue]
    public Action<string> LogErrorDel = null;
    
    [DefaultValue]
    public Action<string, SequencePoint> LogErrorPointDel = null;
    
    public void Instrument()
    {
      var context = new Context(this.ModuleDefinition, null, this.LogInfoDel, this.LogErrorDel, this.LogErrorPointDel);        
        
      // These static loggers are shared state; they route through this context until the end of
      // Instrument replaces them.
      Common.logInfo = new InstrumentationHelpers.ContextInfoLogger(context);
      Common.logDebug = new InstrumentationHelpers.ContextDebugLogger(context);

      var aleaRefNames = Common.findAleaAssemblyNameReferences(context.Module);
      if (aleaRefNames.Length == 0)
      {
        Common.logInfo.Invoke("No Alea referenced, skip instrumentation.");
      }
      else
      {
        // The catch wraps the whole loop, so one failing method stops the remaining ones;
        // Instrument still returns normally.
        try
        {
          var moduleContext = new ModuleContext(context);
          var kernelMethods = moduleContext.setup();

          foreach (var methodDefinition in kernelMethods)
          {
          InstrumentationHelpers.InstrumentMethod(context, moduleContext, methodDefinition);
          }
        }
        catch (Exception exn)
        {
          context.LogError(exn);
        }      
      }

      // This reset is skipped if anything before the try block throws.
      Common.logInfo = new InstrumentationHelpers.NoOpStringAction();
      Common.logDebug = new InstrumentationHelpers.NoOpStringActionB();
    }
  }
}
