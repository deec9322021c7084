using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace w.ad.CUDA
{
 /// <summary>
 /// Holds a static constructor that sets string fields on two other types from resource table
 /// entries.
 /// </summary>
 static class Contexts
 {
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  internal static int ContextFlag;

  [MethodImpl(MethodImplOptions.NoInlining)]
  static Contexts()
  {
   // Runtime setup is called first, before any string table lookup below.
   RuntimeSupport.RuntimeInitializer.EnsureInitialized();

   Alea.CUDA.Contexts.NameBuilder.splitter = Resources2.StringTable.GetString2(11522);

   Alea.CUDA.Contexts.NameBuilder.staticInitStage = 2;
   Alea.CUDA.Contexts.IRModuleBuildingContext.dataLayout32 = Resources2.StringTable.GetString2(11528);
   // Each counter assignment comes right after the field it follows, moving the counter from 4 to
   // 5.
   Alea.CUDA.Contexts.IRModuleBuildingContext.staticInitCounter = 4;
   Alea.CUDA.Contexts.IRModuleBuildingContext.dataLayout64 = Resources2.StringTable.GetString2(11790);
   Alea.CUDA.Contexts.IRModuleBuildingContext.staticInitCounter = 5;
  }
 }
}
