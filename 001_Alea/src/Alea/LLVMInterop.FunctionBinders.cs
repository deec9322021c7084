namespace Alea
{
  using System;
  using System.Text;
  using static Alea.LLVMInterop;
  using Microsoft.FSharp.Control;
  using Microsoft.FSharp.Core;
  
  public static partial class LLVMInterop
  {
    /// <summary>
    /// Runs once, before the first use of any static member of this class. The runtime guarantees
    /// it runs on only one thread, so the fields need no locking. Every assignment here only wraps
    /// a factory in a lazy value; no native function is looked up until some caller reads that lazy
    /// value's Value. A throw anywhere in this body surfaces as a TypeInitializationException, and
    /// the whole class then stays unusable for the rest of the process. So keep this body free of
    /// work that can fail.
    /// </summary>
    static LLVMInterop()
    {
      // Pattern for every line below: the type argument of Create and the target of the cast must
      // name the same delegate type. A mismatch still compiles, because the cast is explicit, but
      // it fails with an InvalidCastException during type initialization and takes the whole class
      // down with it.
      InitializeCore = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.ffq());
      // Create from FSharp.Core builds a thread-safe lazy value, so concurrent first readers share
      // one evaluation of the factory. If the factory throws, that exception is cached and
      // rethrown on every later read instead of being retried.
      Shutdown = LazyExtensions.Create<Action>((FSharpFunc<Unit, Action>)new Alea.LLVMInterop.ffr());
      // The StringBuilder result means the native side fills a buffer that the managed side then
      // reads. When a signature like this is changed, the buffer capacity and who allocates it
      // must stay in agreement with the native declaration.
      CreateMessage = LazyExtensions.Create<Func<string, StringBuilder>>((FSharpFunc<Unit, Func<string, StringBuilder>>)new Alea.LLVMInterop.ffs());
      DisposeMessage = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fft());
      ResetFatalErrorHandler = LazyExtensions.Create<Action>((FSharpFunc<Unit, Action>)new Alea.LLVMInterop.ffu());
      EnablePrettyStackTrace = LazyExtensions.Create<Action>((FSharpFunc<Unit, Action>)new Alea.LLVMInterop.ffv());
      // Parameterless getters such as this one are still lazy, so the native call happens only
      // when a caller invokes the delegate after forcing the value.
      ContextCreate = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.ffw());
      GetGlobalContext = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.ffx());
      ContextDispose = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.ffy());
      // Argument order in these delegates is positional and must match the native declaration
      // exactly. A string and a uint swapped here would compile but hand the native code garbage.
      GetMDKindIDInContext = LazyExtensions.Create<Func<IntPtr, string, uint, uint>>((FSharpFunc<Unit, Func<IntPtr, string, uint, uint>>)new Alea.LLVMInterop.ffz());
      GetMDKindID = LazyExtensions.Create<Func<string, uint, uint>>((FSharpFunc<Unit, Func<string, uint, uint>>)new Alea.LLVMInterop.fga());
      ModuleCreateWithName = LazyExtensions.Create<Func<string, IntPtr>>((FSharpFunc<Unit, Func<string, IntPtr>>)new Alea.LLVMInterop.fgb());
      ModuleCreateWithNameInContext = LazyExtensions.Create<Func<string, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<string, IntPtr, IntPtr>>)new Alea.LLVMInterop.fgc());
      DisposeModule = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fgd());
      GetDataLayout = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fge());
      SetDataLayout = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fgf());
      GetTarget = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fgg());
      SetTarget = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fgh());
      DumpModule = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fgi());
      // An int return from a native function is taken as a status value by its callers. Replacing
      // int with bool here would change how the value is marshalled.
      PrintModuleToFile = LazyExtensions.Create<Func<IntPtr, string, IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr, int>>)new Alea.LLVMInterop.fgj());
      PrintModuleToString = LazyExtensions.Create<Func<IntPtr, StringBuilder>>((FSharpFunc<Unit, Func<IntPtr, StringBuilder>>)new Alea.LLVMInterop.fgk());
      SetModuleInlineAsm = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fgl());
      GetModuleContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgm());
      GetTypeByName = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fgn());
      GetNamedMetadataNumOperands = LazyExtensions.Create<Func<IntPtr, string, uint>>((FSharpFunc<Unit, Func<IntPtr, string, uint>>)new Alea.LLVMInterop.fgo());
      GetNamedMetadataOperands = LazyExtensions.Create<Action<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fgp());
      AddNamedMetadataOperand = LazyExtensions.Create<Action<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fgq());
      AddFunction = LazyExtensions.Create<Func<IntPtr, string, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr, IntPtr>>)new Alea.LLVMInterop.fgr());
      GetNamedFunction = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fgs());
      GetFirstFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgt());
      GetLastFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgu());
      GetNextFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgv());
      GetPreviousFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgw());
      // An enum in a delegate signature crosses the boundary at its underlying integer width. That
      // underlying type has to match the native enum's size or the result is misread.
      GetTypeKind = LazyExtensions.Create<Func<IntPtr, __LLVMTypeKind__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMTypeKind__>>)new Alea.LLVMInterop.fgx());
      TypeIsSized = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fgy());
      GetTypeContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgz());
      DumpType = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fha());
      PrintTypeToString = LazyExtensions.Create<Func<IntPtr, StringBuilder>>((FSharpFunc<Unit, Func<IntPtr, StringBuilder>>)new Alea.LLVMInterop.fhb());
      Int1TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhc());
      Int8TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhd());
      Int16TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhe());
      Int32TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhf());
      Int64TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhg());
      // The uint here is an unsigned 32-bit value. Widening it to ulong or narrowing it to ushort
      // changes how the argument is laid out and breaks the call on 32-bit processes.
      IntTypeInContext = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fhh());
      Int1Type = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhi());
      Int8Type = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhj());
      Int16Type = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhk());
      Int32Type = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhl());
      Int64Type = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhm());
      IntType = LazyExtensions.Create<Func<uint, IntPtr>>((FSharpFunc<Unit, Func<uint, IntPtr>>)new Alea.LLVMInterop.fhn());
      GetIntTypeWidth = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fho());
      HalfTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhp());
      FloatTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhq());
      DoubleTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhr());
      X86FP80TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhs());
      FP128TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fht());
      PPCFP128TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhu());
      HalfType = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhv());
      FloatType = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhw());
      DoubleType = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhx());
      X86FP80Type = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhy());
      FP128Type = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhz());
      PPCFP128Type = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fia());
      // In this shape the int after the uint is a separate native argument, not part of the uint.
      // The two widths must be kept distinct.
      FunctionType = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fib());
      IsFunctionVarArg = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fic());
      GetReturnType = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fid());
      CountParamTypes = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fie());
      GetParamTypes = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fif());
      StructTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fig());
      StructType = LazyExtensions.Create<Func<IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fih());
      StructCreateNamed = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fii());
      GetStructName = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fij());
      StructSetBody = LazyExtensions.Create<Action<IntPtr, IntPtr, uint, int>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, uint, int>>)new Alea.LLVMInterop.fik());
      CountStructElementTypes = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fil());
      GetStructElementTypes = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fim());
      IsPackedStruct = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fin());
      IsOpaqueStruct = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fio());
      GetElementType = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fip());
      ArrayType = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fiq());
      GetArrayLength = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fir());
      PointerType = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fis());
      GetPointerAddressSpace = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fit());
      VectorType = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fiu());
      GetVectorSize = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fiv());
      VoidTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fiw());
      LabelTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fix());
      X86MMXTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fiy());
      VoidType = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fiz());
      LabelType = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fja());
      X86MMXType = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fjb());
      TypeOf = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjc());
      GetValueName = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fjd());
      SetValueName = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fje());
      DumpValue = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fjf());
      PrintValueToString = LazyExtensions.Create<Func<IntPtr, StringBuilder>>((FSharpFunc<Unit, Func<IntPtr, StringBuilder>>)new Alea.LLVMInterop.fjg());
      ReplaceAllUsesWith = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjh());
      IsConstant = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fji());
      IsUndef = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fjj());
      IsAArgument = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjk());
      IsABasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjl());
      IsAInlineAsm = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjm());
      IsAMDNode = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjn());
      IsAMDString = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjo());
      IsAUser = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjp());
      IsAConstant = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjq());
      IsABlockAddress = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjr());
      IsAConstantAggregateZero = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjs());
      IsAConstantArray = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjt());
      IsAConstantDataSequential = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fju());
      IsAConstantDataArray = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjv());
      IsAConstantDataVector = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjw());
      IsAConstantExpr = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjx());
      IsAConstantFP = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjy());
      IsAConstantInt = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjz());
      IsAConstantPointerNull = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fka());
      IsAConstantStruct = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkb());
      IsAConstantVector = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkc());
      IsAGlobalValue = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkd());
      IsAFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fke());
      IsAGlobalAlias = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkf());
      IsAGlobalVariable = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkg());
      IsAUndefValue = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkh());
      IsAInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fki());
      IsABinaryOperator = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkj());
      IsACallInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkk());
      IsAIntrinsicInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkl());
      IsADbgInfoIntrinsic = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkm());
      IsADbgDeclareInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkn());
      IsAMemIntrinsic = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fko());
      IsAMemCpyInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkp());
      IsAMemMoveInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkq());
      IsAMemSetInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkr());
      IsACmpInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fks());
      IsAFCmpInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkt());
      IsAICmpInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fku());
      IsAExtractElementInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkv());
      IsAGetElementPtrInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkw());
      IsAInsertElementInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkx());
      IsAInsertValueInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fky());
      IsALandingPadInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkz());
      IsAPHINode = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fla());
      IsASelectInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flb());
      IsAShuffleVectorInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flc());
      IsAStoreInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fld());
      IsATerminatorInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fle());
      IsABranchInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flf());
      IsAIndirectBrInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flg());
      IsAInvokeInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flh());
      IsAReturnInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fli());
      IsASwitchInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flj());
      IsAUnreachableInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flk());
      IsAResumeInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fll());
      IsAUnaryInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flm());
      IsAAllocaInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fln());
      IsACastInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flo());
      IsAAddrSpaceCastInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flp());
      IsABitCastInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flq());
      IsAFPExtInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flr());
      IsAFPToSIInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fls());
      IsAFPToUIInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flt());
      IsAFPTruncInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flu());
      IsAIntToPtrInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flv());
      IsAPtrToIntInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flw());
      IsASExtInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flx());
      IsASIToFPInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fly());
      IsATruncInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flz());
      IsAUIToFPInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmb());
      IsAZExtInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmc());
      IsAExtractValueInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmd());
      IsALoadInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fme());
      IsAVAArgInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmf());
      GetFirstUse = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmg());
      GetNextUse = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmh());
      GetUser = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmi());
      GetUsedValue = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmj());
      // A getter and setter pair follows: the index-taking getter here and the Action on the next
      // line. The two fields are independent lazy values, so forcing one never forces the other.
      GetOperand = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fmk());
      SetOperand = LazyExtensions.Create<Action<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fml());
      GetNumOperands = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fmm());
      ConstNull = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmn());
      ConstAllOnes = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmo());
      GetUndef = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmp());
      IsNull = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fmq());
      ConstPointerNull = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmr());
      // The ulong carries a full 64-bit value. Narrowing it to uint would silently drop the high
      // 32 bits of a constant, for example 0x1_0000_0000 becomes 0.
      ConstInt = LazyExtensions.Create<Func<IntPtr, ulong, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, ulong, int, IntPtr>>)new Alea.LLVMInterop.fms());
      // The native side receives only a pointer to the first element of the ulong array, not its
      // length. Any element count it needs has to come through the separate uint argument.
      ConstIntOfArbitraryPrecision = LazyExtensions.Create<Func<IntPtr, uint, ulong[], IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, ulong[], IntPtr>>)new Alea.LLVMInterop.fmt());
      // The byte is passed as a single byte. Replacing it with bool would change the marshalled
      // width unless the binding pins the width.
      ConstIntOfString = LazyExtensions.Create<Func<IntPtr, string, byte, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, byte, IntPtr>>)new Alea.LLVMInterop.fmu());
      ConstIntOfStringAndSize = LazyExtensions.Create<Func<IntPtr, string, uint, byte, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, uint, byte, IntPtr>>)new Alea.LLVMInterop.fmv());
      // The double is passed by value at 64-bit width. Switching it to float would lose precision
      // before the native code sees it.
      ConstReal = LazyExtensions.Create<Func<IntPtr, double, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, double, IntPtr>>)new Alea.LLVMInterop.fmw());
      ConstRealOfString = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fmx());
      ConstRealOfStringAndSize = LazyExtensions.Create<Func<IntPtr, string, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, uint, IntPtr>>)new Alea.LLVMInterop.fmy());
      // This pair returns the same 64-bit quantity as unsigned and signed. A caller picks one of
      // the two getters; they are not interchangeable when the top bit is set.
      ConstIntGetZExtValue = LazyExtensions.Create<Func<IntPtr, ulong>>((FSharpFunc<Unit, Func<IntPtr, ulong>>)new Alea.LLVMInterop.fmz());
      ConstIntGetSExtValue = LazyExtensions.Create<Func<IntPtr, long>>((FSharpFunc<Unit, Func<IntPtr, long>>)new Alea.LLVMInterop.fna());
      ConstStringInContext = LazyExtensions.Create<Func<IntPtr, string, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, uint, int, IntPtr>>)new Alea.LLVMInterop.fnb());
      ConstString = LazyExtensions.Create<Func<string, uint, int, IntPtr>>((FSharpFunc<Unit, Func<string, uint, int, IntPtr>>)new Alea.LLVMInterop.fnc());
      ConstStructInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fnd());
      ConstStruct = LazyExtensions.Create<Func<IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fne());
      ConstArray = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fnf());
      ConstNamedStruct = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fng());
      ConstVector = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fnh());
      // The opcode enum must keep the same numbering as the native library's list. A reorder on
      // either side maps one instruction to another without any error.
      GetConstOpcode = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__>>)new Alea.LLVMInterop.fni());
      AlignOf = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnj());
      SizeOf = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnk());
      ConstNeg = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnl());
      ConstNSWNeg = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnm());
      ConstNUWNeg = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnn());
      ConstFNeg = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fno());
      ConstNot = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnp());
      ConstAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnq());
      ConstNSWAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnr());
      ConstNUWAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fns());
      ConstFAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnt());
      ConstSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnu());
      ConstNSWSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnv());
      ConstNUWSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnw());
      ConstFSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnx());
      ConstMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fny());
      ConstNSWMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnz());
      ConstNUWMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foa());
      ConstFMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fob());
      ConstUDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foc());
      ConstSDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fod());
      ConstExactSDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foe());
      ConstFDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fof());
      ConstURem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fog());
      ConstSRem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foh());
      ConstFRem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foi());
      ConstAnd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foj());
      ConstOr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fok());
      ConstXor = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fol());
      // The predicate enum comes first, ahead of the two operands. Callers that build comparisons
      // rely on this order rather than on names.
      ConstICmp = LazyExtensions.Create<Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fom());
      ConstFCmp = LazyExtensions.Create<Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fon());
      ConstShl = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foo());
      ConstLShr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fop());
      ConstAShr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foq());
      ConstGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fos());
      ConstInBoundsGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fot());
      ConstTrunc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fou());
      ConstSExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fov());
      ConstZExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fow());
      ConstFPTrunc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fox());
      ConstFPExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foy());
      ConstUIToFP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foz());
      ConstSIToFP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpa());
      ConstFPToUI = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpb());
      ConstFPToSI = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpc());
      ConstPtrToInt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpd());
      ConstIntToPtr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpe());
      ConstBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpf());
      ConstAddrSpaceCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpg());
      ConstZExtOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fph());
      ConstSExtOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpi());
      ConstTruncOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpj());
      ConstPointerCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpk());
      ConstIntCast = LazyExtensions.Create<Func<IntPtr, IntPtr, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, int, IntPtr>>)new Alea.LLVMInterop.fpl());
      ConstFPCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpm());
      ConstSelect = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpn());
      ConstExtractElement = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpo());
      ConstInsertElement = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpp());
      ConstShuffleVector = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpq());
      ConstExtractValue = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fpr());
      ConstInsertValue = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fps());
      ConstInlineAsm = LazyExtensions.Create<Func<IntPtr, string, string, int, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, string, int, int, IntPtr>>)new Alea.LLVMInterop.fpt());
      BlockAddress = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpu());
      GetGlobalParent = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fpv());
      IsDeclaration = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fpw());
      // The linkage, visibility and thread-local mode enums on the following lines round-trip
      // through get/set pairs. A value read with one getter should be written back with the
      // matching setter of the same enum type.
      GetLinkage = LazyExtensions.Create<Func<IntPtr, __LLVMLinkage__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMLinkage__>>)new Alea.LLVMInterop.fpx());
      SetLinkage = LazyExtensions.Create<Action<IntPtr, __LLVMLinkage__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMLinkage__>>)new Alea.LLVMInterop.fpy());
      GetSection = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fpz());
      SetSection = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fqa());
      GetVisibility = LazyExtensions.Create<Func<IntPtr, __LLVMVisibility__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMVisibility__>>)new Alea.LLVMInterop.fqb());
      SetVisibility = LazyExtensions.Create<Action<IntPtr, __LLVMVisibility__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMVisibility__>>)new Alea.LLVMInterop.fqc());
      GetAlignment = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fqd());
      SetAlignment = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.fqe());
      AddGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fqf());
      AddGlobalInAddressSpace = LazyExtensions.Create<Func<IntPtr, IntPtr, string, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, uint, IntPtr>>)new Alea.LLVMInterop.fqg());
      GetNamedGlobal = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fqh());
      GetFirstGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqi());
      GetLastGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqj());
      GetNextGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqk());
      GetPreviousGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fql());
      DeleteGlobal = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fqm());
      GetInitializer = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqn());
      SetInitializer = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqo());
      IsThreadLocal = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fqp());
      SetThreadLocal = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fqq());
      IsGlobalConstant = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fqr());
      SetGlobalConstant = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fqs());
      GetThreadLocalMode = LazyExtensions.Create<Func<IntPtr, __LLVMThreadLocalMode__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMThreadLocalMode__>>)new Alea.LLVMInterop.fqt());
      SetThreadLocalMode = LazyExtensions.Create<Action<IntPtr, __LLVMThreadLocalMode__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMThreadLocalMode__>>)new Alea.LLVMInterop.fqu());
      IsExternallyInitialized = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fqv());
      SetExternallyInitialized = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fqw());
      // A string argument at the end of the builder shapes from here on is passed as a name for
      // the result. An empty string is still passed through rather than replaced with null.
      AddAlias = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fqx());
      DeleteFunction = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fqy());
      GetIntrinsicID = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fqz());
      GetFunctionCallConv = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fra());
      SetFunctionCallConv = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.frb());
      GetGC = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.frc());
      SetGC = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.frd());
      // Attribute enum values are combined and passed as one integer, so the enum's width must
      // cover every flag the native side defines.
      AddFunctionAttr = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.fre());
      AddTargetDependentFunctionAttr = LazyExtensions.Create<Action<IntPtr, string, string>>((FSharpFunc<Unit, Action<IntPtr, string, string>>)new Alea.LLVMInterop.frf());
      GetFunctionAttr = LazyExtensions.Create<Func<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frg());
      RemoveFunctionAttr = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frh());
      CountParams = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fri());
      GetParams = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.frj());
      GetParam = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.frk());
      GetParamParent = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.frl());
      GetFirstParam = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.frm());
      GetLastParam = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.frn());
      GetNextParam = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fro());
      GetPreviousParam = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.frp());
      AddAttribute = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frq());
      RemoveAttribute = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frr());
      GetAttribute = LazyExtensions.Create<Func<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frs());
      SetParamAlignment = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.frt());
      MDStringInContext = LazyExtensions.Create<Func<IntPtr, string, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, uint, IntPtr>>)new Alea.LLVMInterop.fru());
      MDString = LazyExtensions.Create<Func<string, uint, IntPtr>>((FSharpFunc<Unit, Func<string, uint, IntPtr>>)new Alea.LLVMInterop.frv());
      MDNodeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.frw());
      MDNode = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.frx());
      GetMDString = LazyExtensions.Create<Func<IntPtr, IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string>>)new Alea.LLVMInterop.fry());
      GetMDNodeNumOperands = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.frz());
      GetMDNodeOperands = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsa());
      BasicBlockAsValue = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsb());
      ValueIsBasicBlock = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fsc());
      ValueAsBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsd());
      GetBasicBlockParent = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fse());
      GetBasicBlockTerminator = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsf());
      CountBasicBlocks = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fsg());
      GetBasicBlocks = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsh());
      GetFirstBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsi());
      GetLastBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsj());
      GetNextBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsk());
      GetPreviousBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsl());
      GetEntryBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsm());
      AppendBasicBlockInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fsn());
      AppendBasicBlock = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fso());
      InsertBasicBlockInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fsp());
      InsertBasicBlock = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fsq());
      DeleteBasicBlock = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fsr());
      RemoveBasicBlockFromParent = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fss());
      MoveBasicBlockBefore = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fst());
      MoveBasicBlockAfter = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsu());
      GetFirstInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsv());
      GetLastInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsw());
      HasMetadata = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fsx());
      GetMetadata = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fsy());
      SetMetadata = LazyExtensions.Create<Action<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fsz());
      GetInstructionParent = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fta());
      GetNextInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftb());
      GetPreviousInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftc());
      InstructionEraseFromParent = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.ftd());
      GetInstructionOpcode = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__>>)new Alea.LLVMInterop.fte());
      GetICmpPredicate = LazyExtensions.Create<Func<IntPtr, __LLVMIntPredicate__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMIntPredicate__>>)new Alea.LLVMInterop.ftf());
      SetInstructionCallConv = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.ftg());
      GetInstructionCallConv = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fth());
      AddInstrAttribute = LazyExtensions.Create<Action<IntPtr, uint, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, uint, __LLVMAttribute__>>)new Alea.LLVMInterop.fti());
      RemoveInstrAttribute = LazyExtensions.Create<Action<IntPtr, uint, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, uint, __LLVMAttribute__>>)new Alea.LLVMInterop.ftj());
      SetInstrParamAlignment = LazyExtensions.Create<Action<IntPtr, uint, uint>>((FSharpFunc<Unit, Action<IntPtr, uint, uint>>)new Alea.LLVMInterop.ftk());
      IsTailCall = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.ftl());
      SetTailCall = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.ftm());
      GetSwitchDefaultDest = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftn());
      AddIncoming = LazyExtensions.Create<Action<IntPtr, IntPtr, IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr, uint>>)new Alea.LLVMInterop.fto());
      CountIncoming = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.ftp());
      GetIncomingValue = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.ftq());
      GetIncomingBlock = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.ftr());
      CreateBuilderInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fts());
      CreateBuilder = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.ftt());
      PositionBuilder = LazyExtensions.Create<Action<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.ftu());
      PositionBuilderBefore = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftv());
      PositionBuilderAtEnd = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftw());
      GetInsertBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftx());
      ClearInsertionPosition = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fty());
      InsertIntoBuilder = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fua());
      InsertIntoBuilderWithName = LazyExtensions.Create<Action<IntPtr, IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, string>>)new Alea.LLVMInterop.fub());
      DisposeBuilder = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fuc());
      SetCurrentDebugLocation = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fud());
      GetCurrentDebugLocation = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fue());
      SetInstDebugLocation = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fuf());
      BuildRetVoid = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fug());
      BuildRet = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fuh());
      BuildAggregateRet = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fui());
      BuildBr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fuj());
      BuildCondBr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fuk());
      BuildSwitch = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.ful());
      BuildIndirectBr = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fum());
      // This delegate takes eight arguments, several of them of the same IntPtr type. The compiler
      // cannot catch two of them being swapped, so any edit must be checked against the native
      // parameter order.
      BuildInvoke = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fun());
      BuildLandingPad = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fuo());
      BuildResume = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fup());
      BuildUnreachable = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fuq());
      AddCase = LazyExtensions.Create<Action<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fur());
      AddDestination = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fus());
      AddClause = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fut());
      SetCleanup = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fuu());
      BuildAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fuv());
      BuildNSWAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fuw());
      BuildNUWAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fux());
      BuildFAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fuy());
      BuildSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fuz());
      BuildNSWSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fva());
      BuildNUWSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvb());
      BuildFSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvc());
      BuildMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvd());
      BuildNSWMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fve());
      BuildNUWMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvf());
      BuildFMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvg());
      BuildUDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvh());
      BuildSDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvi());
      BuildExactSDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvj());
      BuildFDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvk());
      BuildURem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvl());
      BuildSRem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvm());
      BuildFRem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvn());
      BuildShl = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvo());
      BuildLShr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvp());
      BuildAShr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvq());
      BuildAnd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvr());
      BuildOr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvs());
      BuildXor = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvt());
      // The opcode argument selects which binary operation the native builder emits. It sits
      // second, after the builder handle, ahead of both operands.
      BuildBinOp = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvu());
      BuildNeg = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvv());
      BuildNSWNeg = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvw());
      BuildNUWNeg = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvx());
      BuildFNeg = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvy());
      BuildNot = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvz());
      BuildMalloc = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwa());
      BuildArrayMalloc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwb());
      BuildAlloca = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwc());
      BuildArrayAlloca = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwd());
      BuildFree = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fwe());
      BuildLoad = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwf());
      BuildStore = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fwg());
      BuildGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fwh());
      BuildInBoundsGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fwi());
      BuildStructGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fwj());
      BuildGlobalString = LazyExtensions.Create<Func<IntPtr, string, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>)new Alea.LLVMInterop.fwk());
      BuildGlobalStringPtr = LazyExtensions.Create<Func<IntPtr, string, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>)new Alea.LLVMInterop.fwl());
      GetVolatile = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fwm());
      SetVolatile = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fwn());
      BuildTrunc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwo());
      BuildZExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwp());
      BuildSExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwq());
      BuildFPToUI = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwr());
      BuildFPToSI = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fws());
      BuildUIToFP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwt());
      BuildSIToFP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwu());
      BuildFPTrunc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwv());
      BuildFPExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fww());
      BuildPtrToInt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwx());
      BuildIntToPtr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwy());
      BuildBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwz());
      BuildAddrSpaceCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxa());
      BuildZExtOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxb());
      BuildSExtOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxc());
      BuildTruncOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxd());
      BuildCast = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxe());
      BuildPointerCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxf());
      BuildIntCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxg());
      BuildFPCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxh());
      // Integer and real comparison builders take different predicate enums. Passing one kind of
      // predicate to the other builder does not compile, which keeps the two apart.
      BuildICmp = LazyExtensions.Create<Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxi());
      BuildFCmp = LazyExtensions.Create<Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxj());
      BuildPhi = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxk());
      BuildCall = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fxl());
      BuildSelect = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxm());
      BuildVAArg = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxn());
      BuildExtractElement = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxo());
      BuildInsertElement = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxp());
      BuildShuffleVector = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxq());
      BuildExtractValue = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fxr());
      BuildInsertValue = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fxs());
      BuildIsNull = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxt());
      BuildIsNotNull = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxu());
      BuildPtrDiff = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxv());
      // This is the widest enum-bearing shape: the operation kind and the ordering are both enums,
      // and the trailing int is a separate native flag argument. Each must match its native width.
      BuildAtomicRMW = LazyExtensions.Create<Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr>>)new Alea.LLVMInterop.fxw());
      CreateModuleProviderForExistingModule = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fxx());
      DisposeModuleProvider = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fxy());
      // A string first argument with an int result is a lookup that reports failure through the
      // return code, not through an exception. Callers check the int.
      CreateMemoryBufferWithContentsOfFile = LazyExtensions.Create<Func<string, IntPtr, IntPtr, int>>((FSharpFunc<Unit, Func<string, IntPtr, IntPtr, int>>)new Alea.LLVMInterop.fxz());
      CreateMemoryBufferWithSTDIN = LazyExtensions.Create<Func<IntPtr, IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>)new Alea.LLVMInterop.fya());
      CreateMemoryBufferWithMemoryRange = LazyExtensions.Create<Func<string, IntPtr, string, int, IntPtr>>((FSharpFunc<Unit, Func<string, IntPtr, string, int, IntPtr>>)new Alea.LLVMInterop.fyb());
      CreateMemoryBufferWithMemoryRangeCopy = LazyExtensions.Create<Func<string, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<string, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fyc());
      GetBufferStart = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fyd());
      GetBufferSize = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fye());
      DisposeMemoryBuffer = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fyf());
      GetGlobalPassRegistry = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fyg());
      CreatePassManager = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fyh());
      CreateFunctionPassManagerForModule = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fyi());
      CreateFunctionPassManager = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fyj());
      RunPassManager = LazyExtensions.Create<Func<IntPtr, IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>)new Alea.LLVMInterop.fyk());
      InitializeFunctionPassManager = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fyl());
      RunFunctionPassManager = LazyExtensions.Create<Func<IntPtr, IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>)new Alea.LLVMInterop.fym());
      FinalizeFunctionPassManager = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fyn());
      DisposePassManager = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fyo());
      // Parameterless int getters and the parameterless Action between them are each forced on
      // their own. Reading one does not run the others.
      StartMultithreaded = LazyExtensions.Create<Func<int>>((FSharpFunc<Unit, Func<int>>)new Alea.LLVMInterop.fyp());
      StopMultithreaded = LazyExtensions.Create<Action>((FSharpFunc<Unit, Action>)new Alea.LLVMInterop.fyq());
      IsMultithreaded = LazyExtensions.Create<Func<int>>((FSharpFunc<Unit, Func<int>>)new Alea.LLVMInterop.fyr());
      WriteBitcodeToFile = LazyExtensions.Create<Func<IntPtr, string, int>>((FSharpFunc<Unit, Func<IntPtr, string, int>>)new Alea.LLVMInterop.fys());
      // The four int arguments are positional and of one type, so the compiler cannot catch a swap
      // between them. Their order follows the native declaration.
      WriteBitcodeToFD = LazyExtensions.Create<Func<IntPtr, int, int, int, int>>((FSharpFunc<Unit, Func<IntPtr, int, int, int, int>>)new Alea.LLVMInterop.fyt());
      WriteBitcodeToFileHandle = LazyExtensions.Create<Func<IntPtr, int, int>>((FSharpFunc<Unit, Func<IntPtr, int, int>>)new Alea.LLVMInterop.fyu());
      SetLoadAlignment = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.fyv());
      GetLoadAlignment = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fyw());
      SetStoreAlignment = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.fyx());
      GetStoreAlignment = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fyy());
      SetAllocaAlignment = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.fyz());
      GetAllocaAlignment = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fza());
      GetInstructionFlags = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fzb());
      AddCallAttribute = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.fzc());
      CreateDIBuilder = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fzd());
      DisposeDIBuilder = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fze());
      DIBuilderCreateCompileUnit = LazyExtensions.Create<Action<IntPtr, string, string>>((FSharpFunc<Unit, Action<IntPtr, string, string>>)new Alea.LLVMInterop.fzf());
      DIBuilderCreateFile = LazyExtensions.Create<Func<IntPtr, string, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>)new Alea.LLVMInterop.fzg());
      // The debug-information shapes from here to the end take many positional arguments that mix
      // strings, handles and 32- and 64-bit integers. Every width and position must match the
      // native declaration, since a mistake corrupts the call instead of failing cleanly.
      DIBuilderCreateBasicType = LazyExtensions.Create<Func<IntPtr, string, ulong, ulong, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, ulong, ulong, uint, IntPtr>>)new Alea.LLVMInterop.fzh());
      DIBuilderCreatePointerType = LazyExtensions.Create<Func<IntPtr, IntPtr, ulong, ulong, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, ulong, ulong, IntPtr>>)new Alea.LLVMInterop.fzi());
      DIBuilderCreateQualifiedType = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fzj());
      DIBuilderCreateSubroutineType = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzk());
      // Two adjacent string parameters here are easy to transpose. Both compile either way, so
      // their order is kept only by matching the native signature.
      DIBuilderCreateMethod = LazyExtensions.Create<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzl());
      DIBuilderCreateLocalVariable = LazyExtensions.Create<Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr>>)new Alea.LLVMInterop.fzm());
      DIBuilderCreateGlobalVariable = LazyExtensions.Create<Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzn());
      DIBuilderCreateStaticVariable = LazyExtensions.Create<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzo());
      DIBuilderInsertDeclareAtEnd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzp());
      DIBuilderInsertDeclareBefore = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzq());
      DIBuilderCreateLexicalBlock = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>>)new Alea.LLVMInterop.fzr());
      // The two ulong values are passed before the two handles. Keeping them 64-bit preserves
      // values above 4294967295.
      DIBuilderCreateArrayType = LazyExtensions.Create<Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzs());
      DIBuilderGetOrCreateSubrange = LazyExtensions.Create<Func<IntPtr, ulong, ulong, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, ulong, ulong, IntPtr>>)new Alea.LLVMInterop.fzt());
      DIBuilderGetOrCreateArray = LazyExtensions.Create<Func<IntPtr, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzu());
      DIBuilderGetOrCreateTypeArray = LazyExtensions.Create<Func<IntPtr, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzv());
      // This shape and the next differ only by one extra ulong, inserted before the uint. Code
      // that calls the wrong one of the two shifts every later argument by one.
      DIBuilderCreateStructType = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzw());
      DIBuilderCreateMemberType = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzx());
      // This is the last and widest lazy handle, taking eleven arguments. Like every other field
      // it is left unforced until first use, so a missing native entry point for it shows up only
      // on that first use.
      DIBuilderCreateFunction = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fzy());
    }

    // The closures handed to the table entries above: each binds its entry of the LLVM C API
    // when the entry is first read.
    [Serializable]
    internal sealed class ffq : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMInitializeCore");
    }

    [Serializable]
    internal sealed class ffr : FSharpFunc<Unit, Action>
    {
      public override Action Invoke(Unit unitVar) => Bind<Action>("LLVMShutdown");
    }

    [Serializable]
    internal sealed class ffs : FSharpFunc<Unit, Func<string, StringBuilder>>
    {
      public override Func<string, StringBuilder> Invoke(Unit unitVar) => Carried.CreateMessage();
    }

    [Serializable]
    internal sealed class fft : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeMessage");
    }

    [Serializable]
    internal sealed class ffu : FSharpFunc<Unit, Action>
    {
      public override Action Invoke(Unit unitVar) => Bind<Action>("LLVMResetFatalErrorHandler");
    }

    [Serializable]
    internal sealed class ffv : FSharpFunc<Unit, Action>
    {
      public override Action Invoke(Unit unitVar) => Bind<Action>("LLVMEnablePrettyStackTrace");
    }

    [Serializable]
    internal sealed class ffw : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMContextCreate");
    }

    [Serializable]
    internal sealed class ffx : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMGetGlobalContext");
    }

    [Serializable]
    internal sealed class ffy : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMContextDispose");
    }

    [Serializable]
    internal sealed class ffz : FSharpFunc<Unit, Func<IntPtr, string, uint, uint>>
    {
      public override Func<IntPtr, string, uint, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, uint>>("LLVMGetMDKindIDInContext");
    }

    [Serializable]
    internal sealed class fga : FSharpFunc<Unit, Func<string, uint, uint>>
    {
      public override Func<string, uint, uint> Invoke(Unit unitVar) => Bind<Func<string, uint, uint>>("LLVMGetMDKindID");
    }

    [Serializable]
    internal sealed class fgb : FSharpFunc<Unit, Func<string, IntPtr>>
    {
      public override Func<string, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, IntPtr>>("LLVMModuleCreateWithName");
    }

    [Serializable]
    internal sealed class fgc : FSharpFunc<Unit, Func<string, IntPtr, IntPtr>>
    {
      public override Func<string, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, IntPtr, IntPtr>>("LLVMModuleCreateWithNameInContext");
    }

    [Serializable]
    internal sealed class fgd : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeModule");
    }

    [Serializable]
    internal sealed class fge : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetDataLayout");
    }

    [Serializable]
    internal sealed class fgf : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetDataLayout");
    }

    [Serializable]
    internal sealed class fgg : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetTarget");
    }

    [Serializable]
    internal sealed class fgh : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetTarget");
    }

    [Serializable]
    internal sealed class fgi : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDumpModule");
    }

    [Serializable]
    internal sealed class fgj : FSharpFunc<Unit, Func<IntPtr, string, IntPtr, int>>
    {
      public override Func<IntPtr, string, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr, int>>("LLVMPrintModuleToFile");
    }

    [Serializable]
    internal sealed class fgk : FSharpFunc<Unit, Func<IntPtr, StringBuilder>>
    {
      public override Func<IntPtr, StringBuilder> Invoke(Unit unitVar) => BindMessage("LLVMPrintModuleToString");
    }

    [Serializable]
    internal sealed class fgl : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetModuleInlineAsm");
    }

    [Serializable]
    internal sealed class fgm : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetModuleContext");
    }

    [Serializable]
    internal sealed class fgn : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMGetTypeByName");
    }

    [Serializable]
    internal sealed class fgo : FSharpFunc<Unit, Func<IntPtr, string, uint>>
    {
      public override Func<IntPtr, string, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint>>("LLVMGetNamedMetadataNumOperands");
    }

    [Serializable]
    internal sealed class fgp : FSharpFunc<Unit, Action<IntPtr, string, IntPtr>>
    {
      public override Action<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, string, IntPtr>>("LLVMGetNamedMetadataOperands");
    }

    [Serializable]
    internal sealed class fgq : FSharpFunc<Unit, Action<IntPtr, string, IntPtr>>
    {
      public override Action<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, string, IntPtr>>("LLVMAddNamedMetadataOperand");
    }

    [Serializable]
    internal sealed class fgr : FSharpFunc<Unit, Func<IntPtr, string, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr, IntPtr>>("LLVMAddFunction");
    }

    [Serializable]
    internal sealed class fgs : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMGetNamedFunction");
    }

    [Serializable]
    internal sealed class fgt : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstFunction");
    }

    [Serializable]
    internal sealed class fgu : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastFunction");
    }

    [Serializable]
    internal sealed class fgv : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextFunction");
    }

    [Serializable]
    internal sealed class fgw : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousFunction");
    }

    [Serializable]
    internal sealed class fgx : FSharpFunc<Unit, Func<IntPtr, __LLVMTypeKind__>>
    {
      public override Func<IntPtr, __LLVMTypeKind__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMTypeKind__>>("LLVMGetTypeKind");
    }

    [Serializable]
    internal sealed class fgy : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMTypeIsSized");
    }

    [Serializable]
    internal sealed class fgz : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetTypeContext");
    }

    [Serializable]
    internal sealed class fha : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDumpType");
    }

    [Serializable]
    internal sealed class fhb : FSharpFunc<Unit, Func<IntPtr, StringBuilder>>
    {
      public override Func<IntPtr, StringBuilder> Invoke(Unit unitVar) => BindMessage("LLVMPrintTypeToString");
    }

    [Serializable]
    internal sealed class fhc : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt1TypeInContext");
    }

    [Serializable]
    internal sealed class fhd : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt8TypeInContext");
    }

    [Serializable]
    internal sealed class fhe : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt16TypeInContext");
    }

    [Serializable]
    internal sealed class fhf : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt32TypeInContext");
    }

    [Serializable]
    internal sealed class fhg : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt64TypeInContext");
    }

    [Serializable]
    internal sealed class fhh : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMIntTypeInContext");
    }

    [Serializable]
    internal sealed class fhi : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt1Type");
    }

    [Serializable]
    internal sealed class fhj : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt8Type");
    }

    [Serializable]
    internal sealed class fhk : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt16Type");
    }

    [Serializable]
    internal sealed class fhl : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt32Type");
    }

    [Serializable]
    internal sealed class fhm : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt64Type");
    }

    [Serializable]
    internal sealed class fhn : FSharpFunc<Unit, Func<uint, IntPtr>>
    {
      public override Func<uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<uint, IntPtr>>("LLVMIntType");
    }

    [Serializable]
    internal sealed class fho : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetIntTypeWidth");
    }

    [Serializable]
    internal sealed class fhp : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMHalfTypeInContext");
    }

    [Serializable]
    internal sealed class fhq : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMFloatTypeInContext");
    }

    [Serializable]
    internal sealed class fhr : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMDoubleTypeInContext");
    }

    [Serializable]
    internal sealed class fhs : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMX86FP80TypeInContext");
    }

    [Serializable]
    internal sealed class fht : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMFP128TypeInContext");
    }

    [Serializable]
    internal sealed class fhu : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMPPCFP128TypeInContext");
    }

    [Serializable]
    internal sealed class fhv : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMHalfType");
    }

    [Serializable]
    internal sealed class fhw : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMFloatType");
    }

    [Serializable]
    internal sealed class fhx : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMDoubleType");
    }

    [Serializable]
    internal sealed class fhy : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMX86FP80Type");
    }

    [Serializable]
    internal sealed class fhz : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMFP128Type");
    }

    [Serializable]
    internal sealed class fia : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMPPCFP128Type");
    }

    [Serializable]
    internal sealed class fib : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, int, IntPtr>>("LLVMFunctionType");
    }

    [Serializable]
    internal sealed class fic : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsFunctionVarArg");
    }

    [Serializable]
    internal sealed class fid : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetReturnType");
    }

    [Serializable]
    internal sealed class fie : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountParamTypes");
    }

    [Serializable]
    internal sealed class fif : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetParamTypes");
    }

    [Serializable]
    internal sealed class fig : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, int, IntPtr>>("LLVMStructTypeInContext");
    }

    [Serializable]
    internal sealed class fih : FSharpFunc<Unit, Func<IntPtr, uint, int, IntPtr>>
    {
      public override Func<IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, int, IntPtr>>("LLVMStructType");
    }

    [Serializable]
    internal sealed class fii : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMStructCreateNamed");
    }

    [Serializable]
    internal sealed class fij : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetStructName");
    }

    [Serializable]
    internal sealed class fik : FSharpFunc<Unit, Action<IntPtr, IntPtr, uint, int>>
    {
      public override Action<IntPtr, IntPtr, uint, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, uint, int>>("LLVMStructSetBody");
    }

    [Serializable]
    internal sealed class fil : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountStructElementTypes");
    }

    [Serializable]
    internal sealed class fim : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetStructElementTypes");
    }

    [Serializable]
    internal sealed class fin : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsPackedStruct");
    }

    [Serializable]
    internal sealed class fio : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsOpaqueStruct");
    }

    [Serializable]
    internal sealed class fip : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetElementType");
    }

    [Serializable]
    internal sealed class fiq : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMArrayType");
    }

    [Serializable]
    internal sealed class fir : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetArrayLength");
    }

    [Serializable]
    internal sealed class fis : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMPointerType");
    }

    [Serializable]
    internal sealed class fit : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetPointerAddressSpace");
    }

    [Serializable]
    internal sealed class fiu : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMVectorType");
    }

    [Serializable]
    internal sealed class fiv : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetVectorSize");
    }

    [Serializable]
    internal sealed class fiw : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMVoidTypeInContext");
    }

    [Serializable]
    internal sealed class fix : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMLabelTypeInContext");
    }

    [Serializable]
    internal sealed class fiy : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMX86MMXTypeInContext");
    }

    [Serializable]
    internal sealed class fiz : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMVoidType");
    }

    [Serializable]
    internal sealed class fja : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMLabelType");
    }

    [Serializable]
    internal sealed class fjb : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMX86MMXType");
    }

    [Serializable]
    internal sealed class fjc : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMTypeOf");
    }

    [Serializable]
    internal sealed class fjd : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetValueName");
    }

    [Serializable]
    internal sealed class fje : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetValueName");
    }

    [Serializable]
    internal sealed class fjf : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDumpValue");
    }

    [Serializable]
    internal sealed class fjg : FSharpFunc<Unit, Func<IntPtr, StringBuilder>>
    {
      public override Func<IntPtr, StringBuilder> Invoke(Unit unitVar) => BindMessage("LLVMPrintValueToString");
    }

    [Serializable]
    internal sealed class fjh : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMReplaceAllUsesWith");
    }

    [Serializable]
    internal sealed class fji : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsConstant");
    }

    [Serializable]
    internal sealed class fjj : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsUndef");
    }

    [Serializable]
    internal sealed class fjk : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAArgument");
    }

    [Serializable]
    internal sealed class fjl : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABasicBlock");
    }

    [Serializable]
    internal sealed class fjm : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInlineAsm");
    }

    [Serializable]
    internal sealed class fjn : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMDNode");
    }

    [Serializable]
    internal sealed class fjo : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMDString");
    }

    [Serializable]
    internal sealed class fjp : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUser");
    }

    [Serializable]
    internal sealed class fjq : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstant");
    }

    [Serializable]
    internal sealed class fjr : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABlockAddress");
    }

    [Serializable]
    internal sealed class fjs : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantAggregateZero");
    }

    [Serializable]
    internal sealed class fjt : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantArray");
    }

    [Serializable]
    internal sealed class fju : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantDataSequential");
    }

    [Serializable]
    internal sealed class fjv : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantDataArray");
    }

    [Serializable]
    internal sealed class fjw : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantDataVector");
    }

    [Serializable]
    internal sealed class fjx : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantExpr");
    }

    [Serializable]
    internal sealed class fjy : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantFP");
    }

    [Serializable]
    internal sealed class fjz : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantInt");
    }

    [Serializable]
    internal sealed class fka : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantPointerNull");
    }

    [Serializable]
    internal sealed class fkb : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantStruct");
    }

    [Serializable]
    internal sealed class fkc : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantVector");
    }

    [Serializable]
    internal sealed class fkd : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAGlobalValue");
    }

    [Serializable]
    internal sealed class fke : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFunction");
    }

    [Serializable]
    internal sealed class fkf : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAGlobalAlias");
    }

    [Serializable]
    internal sealed class fkg : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAGlobalVariable");
    }

    [Serializable]
    internal sealed class fkh : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUndefValue");
    }

    [Serializable]
    internal sealed class fki : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInstruction");
    }

    [Serializable]
    internal sealed class fkj : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABinaryOperator");
    }

    [Serializable]
    internal sealed class fkk : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsACallInst");
    }

    [Serializable]
    internal sealed class fkl : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAIntrinsicInst");
    }

    [Serializable]
    internal sealed class fkm : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsADbgInfoIntrinsic");
    }

    [Serializable]
    internal sealed class fkn : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsADbgDeclareInst");
    }

    [Serializable]
    internal sealed class fko : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMemIntrinsic");
    }

    [Serializable]
    internal sealed class fkp : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMemCpyInst");
    }

    [Serializable]
    internal sealed class fkq : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMemMoveInst");
    }

    [Serializable]
    internal sealed class fkr : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMemSetInst");
    }

    [Serializable]
    internal sealed class fks : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsACmpInst");
    }

    [Serializable]
    internal sealed class fkt : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFCmpInst");
    }

    [Serializable]
    internal sealed class fku : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAICmpInst");
    }

    [Serializable]
    internal sealed class fkv : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAExtractElementInst");
    }

    [Serializable]
    internal sealed class fkw : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAGetElementPtrInst");
    }

    [Serializable]
    internal sealed class fkx : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInsertElementInst");
    }

    [Serializable]
    internal sealed class fky : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInsertValueInst");
    }

    [Serializable]
    internal sealed class fkz : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsALandingPadInst");
    }

    [Serializable]
    internal sealed class fla : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAPHINode");
    }

    [Serializable]
    internal sealed class flb : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsASelectInst");
    }

    [Serializable]
    internal sealed class flc : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAShuffleVectorInst");
    }

    [Serializable]
    internal sealed class fld : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAStoreInst");
    }

    [Serializable]
    internal sealed class fle : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsATerminatorInst");
    }

    [Serializable]
    internal sealed class flf : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABranchInst");
    }

    [Serializable]
    internal sealed class flg : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAIndirectBrInst");
    }

    [Serializable]
    internal sealed class flh : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInvokeInst");
    }

    [Serializable]
    internal sealed class fli : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAReturnInst");
    }

    [Serializable]
    internal sealed class flj : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsASwitchInst");
    }

    [Serializable]
    internal sealed class flk : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUnreachableInst");
    }

    [Serializable]
    internal sealed class fll : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAResumeInst");
    }

    [Serializable]
    internal sealed class flm : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUnaryInstruction");
    }

    [Serializable]
    internal sealed class fln : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAAllocaInst");
    }

    [Serializable]
    internal sealed class flo : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsACastInst");
    }

    [Serializable]
    internal sealed class flp : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAAddrSpaceCastInst");
    }

    [Serializable]
    internal sealed class flq : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABitCastInst");
    }

    [Serializable]
    internal sealed class flr : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFPExtInst");
    }

    [Serializable]
    internal sealed class fls : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFPToSIInst");
    }

    [Serializable]
    internal sealed class flt : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFPToUIInst");
    }

    [Serializable]
    internal sealed class flu : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFPTruncInst");
    }

    [Serializable]
    internal sealed class flv : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAIntToPtrInst");
    }

    [Serializable]
    internal sealed class flw : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAPtrToIntInst");
    }

    [Serializable]
    internal sealed class flx : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsASExtInst");
    }

    [Serializable]
    internal sealed class fly : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsASIToFPInst");
    }

    [Serializable]
    internal sealed class flz : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsATruncInst");
    }

    [Serializable]
    internal sealed class fmb : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUIToFPInst");
    }

    [Serializable]
    internal sealed class fmc : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAZExtInst");
    }

    [Serializable]
    internal sealed class fmd : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAExtractValueInst");
    }

    [Serializable]
    internal sealed class fme : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsALoadInst");
    }

    [Serializable]
    internal sealed class fmf : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAVAArgInst");
    }

    [Serializable]
    internal sealed class fmg : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstUse");
    }

    [Serializable]
    internal sealed class fmh : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextUse");
    }

    [Serializable]
    internal sealed class fmi : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetUser");
    }

    [Serializable]
    internal sealed class fmj : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetUsedValue");
    }

    [Serializable]
    internal sealed class fmk : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetOperand");
    }

    [Serializable]
    internal sealed class fml : FSharpFunc<Unit, Action<IntPtr, uint, IntPtr>>
    {
      public override Action<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint, IntPtr>>("LLVMSetOperand");
    }

    [Serializable]
    internal sealed class fmm : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMGetNumOperands");
    }

    [Serializable]
    internal sealed class fmn : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNull");
    }

    [Serializable]
    internal sealed class fmo : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstAllOnes");
    }

    [Serializable]
    internal sealed class fmp : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetUndef");
    }

    [Serializable]
    internal sealed class fmq : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsNull");
    }

    [Serializable]
    internal sealed class fmr : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstPointerNull");
    }

    [Serializable]
    internal sealed class fms : FSharpFunc<Unit, Func<IntPtr, ulong, int, IntPtr>>
    {
      public override Func<IntPtr, ulong, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, ulong, int, IntPtr>>("LLVMConstInt");
    }

    [Serializable]
    internal sealed class fmt : FSharpFunc<Unit, Func<IntPtr, uint, ulong[], IntPtr>>
    {
      public override Func<IntPtr, uint, ulong[], IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, ulong[], IntPtr>>("LLVMConstIntOfArbitraryPrecision");
    }

    [Serializable]
    internal sealed class fmu : FSharpFunc<Unit, Func<IntPtr, string, byte, IntPtr>>
    {
      public override Func<IntPtr, string, byte, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, byte, IntPtr>>("LLVMConstIntOfString");
    }

    [Serializable]
    internal sealed class fmv : FSharpFunc<Unit, Func<IntPtr, string, uint, byte, IntPtr>>
    {
      public override Func<IntPtr, string, uint, byte, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, byte, IntPtr>>("LLVMConstIntOfStringAndSize");
    }

    [Serializable]
    internal sealed class fmw : FSharpFunc<Unit, Func<IntPtr, double, IntPtr>>
    {
      public override Func<IntPtr, double, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, double, IntPtr>>("LLVMConstReal");
    }

    [Serializable]
    internal sealed class fmx : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMConstRealOfString");
    }

    [Serializable]
    internal sealed class fmy : FSharpFunc<Unit, Func<IntPtr, string, uint, IntPtr>>
    {
      public override Func<IntPtr, string, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, IntPtr>>("LLVMConstRealOfStringAndSize");
    }

    [Serializable]
    internal sealed class fmz : FSharpFunc<Unit, Func<IntPtr, ulong>>
    {
      public override Func<IntPtr, ulong> Invoke(Unit unitVar) => Bind<Func<IntPtr, ulong>>("LLVMConstIntGetZExtValue");
    }

    [Serializable]
    internal sealed class fna : FSharpFunc<Unit, Func<IntPtr, long>>
    {
      public override Func<IntPtr, long> Invoke(Unit unitVar) => Bind<Func<IntPtr, long>>("LLVMConstIntGetSExtValue");
    }

    [Serializable]
    internal sealed class fnb : FSharpFunc<Unit, Func<IntPtr, string, uint, int, IntPtr>>
    {
      public override Func<IntPtr, string, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, int, IntPtr>>("LLVMConstStringInContext");
    }

    [Serializable]
    internal sealed class fnc : FSharpFunc<Unit, Func<string, uint, int, IntPtr>>
    {
      public override Func<string, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, uint, int, IntPtr>>("LLVMConstString");
    }

    [Serializable]
    internal sealed class fnd : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, int, IntPtr>>("LLVMConstStructInContext");
    }

    [Serializable]
    internal sealed class fne : FSharpFunc<Unit, Func<IntPtr, uint, int, IntPtr>>
    {
      public override Func<IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, int, IntPtr>>("LLVMConstStruct");
    }

    [Serializable]
    internal sealed class fnf : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstArray");
    }

    [Serializable]
    internal sealed class fng : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstNamedStruct");
    }

    [Serializable]
    internal sealed class fnh : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMConstVector");
    }

    [Serializable]
    internal sealed class fni : FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__>>
    {
      public override Func<IntPtr, __LLVMOpcode__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMOpcode__>>("LLVMGetConstOpcode");
    }

    [Serializable]
    internal sealed class fnj : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMAlignOf");
    }

    [Serializable]
    internal sealed class fnk : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMSizeOf");
    }

    [Serializable]
    internal sealed class fnl : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNeg");
    }

    [Serializable]
    internal sealed class fnm : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNSWNeg");
    }

    [Serializable]
    internal sealed class fnn : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNUWNeg");
    }

    [Serializable]
    internal sealed class fno : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstFNeg");
    }

    [Serializable]
    internal sealed class fnp : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNot");
    }

    [Serializable]
    internal sealed class fnq : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstAdd");
    }

    [Serializable]
    internal sealed class fnr : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNSWAdd");
    }

    [Serializable]
    internal sealed class fns : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNUWAdd");
    }

    [Serializable]
    internal sealed class fnt : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFAdd");
    }

    [Serializable]
    internal sealed class fnu : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSub");
    }

    [Serializable]
    internal sealed class fnv : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNSWSub");
    }

    [Serializable]
    internal sealed class fnw : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNUWSub");
    }

    [Serializable]
    internal sealed class fnx : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFSub");
    }

    [Serializable]
    internal sealed class fny : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstMul");
    }

    [Serializable]
    internal sealed class fnz : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNSWMul");
    }

    [Serializable]
    internal sealed class foa : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNUWMul");
    }

    [Serializable]
    internal sealed class fob : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFMul");
    }

    [Serializable]
    internal sealed class foc : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstUDiv");
    }

    [Serializable]
    internal sealed class fod : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSDiv");
    }

    [Serializable]
    internal sealed class foe : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstExactSDiv");
    }

    [Serializable]
    internal sealed class fof : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFDiv");
    }

    [Serializable]
    internal sealed class fog : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstURem");
    }

    [Serializable]
    internal sealed class foh : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSRem");
    }

    [Serializable]
    internal sealed class foi : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFRem");
    }

    [Serializable]
    internal sealed class foj : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstAnd");
    }

    [Serializable]
    internal sealed class fok : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstOr");
    }

    [Serializable]
    internal sealed class fol : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstXor");
    }

    [Serializable]
    internal sealed class fom : FSharpFunc<Unit, Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>>("LLVMConstICmp");
    }

    [Serializable]
    internal sealed class fon : FSharpFunc<Unit, Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>>("LLVMConstFCmp");
    }

    [Serializable]
    internal sealed class foo : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstShl");
    }

    [Serializable]
    internal sealed class fop : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstLShr");
    }

    [Serializable]
    internal sealed class foq : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstAShr");
    }

    [Serializable]
    internal sealed class fos : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstGEP");
    }

    [Serializable]
    internal sealed class fot : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstInBoundsGEP");
    }

    [Serializable]
    internal sealed class fou : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstTrunc");
    }

    [Serializable]
    internal sealed class fov : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSExt");
    }

    [Serializable]
    internal sealed class fow : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstZExt");
    }

    [Serializable]
    internal sealed class fox : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPTrunc");
    }

    [Serializable]
    internal sealed class foy : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPExt");
    }

    [Serializable]
    internal sealed class foz : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstUIToFP");
    }

    [Serializable]
    internal sealed class fpa : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSIToFP");
    }

    [Serializable]
    internal sealed class fpb : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPToUI");
    }

    [Serializable]
    internal sealed class fpc : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPToSI");
    }

    [Serializable]
    internal sealed class fpd : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstPtrToInt");
    }

    [Serializable]
    internal sealed class fpe : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstIntToPtr");
    }

    [Serializable]
    internal sealed class fpf : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstBitCast");
    }

    [Serializable]
    internal sealed class fpg : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstAddrSpaceCast");
    }

    [Serializable]
    internal sealed class fph : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstZExtOrBitCast");
    }

    [Serializable]
    internal sealed class fpi : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSExtOrBitCast");
    }

    [Serializable]
    internal sealed class fpj : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstTruncOrBitCast");
    }

    [Serializable]
    internal sealed class fpk : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstPointerCast");
    }

    [Serializable]
    internal sealed class fpl : FSharpFunc<Unit, Func<IntPtr, IntPtr, int, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, int, IntPtr>>("LLVMConstIntCast");
    }

    [Serializable]
    internal sealed class fpm : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPCast");
    }

    [Serializable]
    internal sealed class fpn : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMConstSelect");
    }

    [Serializable]
    internal sealed class fpo : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstExtractElement");
    }

    [Serializable]
    internal sealed class fpp : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMConstInsertElement");
    }

    [Serializable]
    internal sealed class fpq : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMConstShuffleVector");
    }

    [Serializable]
    internal sealed class fpr : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstExtractValue");
    }

    [Serializable]
    internal sealed class fps : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>("LLVMConstInsertValue");
    }

    [Serializable]
    internal sealed class fpt : FSharpFunc<Unit, Func<IntPtr, string, string, int, int, IntPtr>>
    {
      public override Func<IntPtr, string, string, int, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, string, int, int, IntPtr>>("LLVMConstInlineAsm");
    }

    [Serializable]
    internal sealed class fpu : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBlockAddress");
    }

    [Serializable]
    internal sealed class fpv : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetGlobalParent");
    }

    [Serializable]
    internal sealed class fpw : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsDeclaration");
    }

    [Serializable]
    internal sealed class fpx : FSharpFunc<Unit, Func<IntPtr, __LLVMLinkage__>>
    {
      public override Func<IntPtr, __LLVMLinkage__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMLinkage__>>("LLVMGetLinkage");
    }

    [Serializable]
    internal sealed class fpy : FSharpFunc<Unit, Action<IntPtr, __LLVMLinkage__>>
    {
      public override Action<IntPtr, __LLVMLinkage__> Invoke(Unit unitVar) => Bind<Action<IntPtr, __LLVMLinkage__>>("LLVMSetLinkage");
    }

    [Serializable]
    internal sealed class fpz : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetSection");
    }

    [Serializable]
    internal sealed class fqa : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetSection");
    }

    [Serializable]
    internal sealed class fqb : FSharpFunc<Unit, Func<IntPtr, __LLVMVisibility__>>
    {
      public override Func<IntPtr, __LLVMVisibility__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMVisibility__>>("LLVMGetVisibility");
    }

    [Serializable]
    internal sealed class fqc : FSharpFunc<Unit, Action<IntPtr, __LLVMVisibility__>>
    {
      public override Action<IntPtr, __LLVMVisibility__> Invoke(Unit unitVar) => Bind<Action<IntPtr, __LLVMVisibility__>>("LLVMSetVisibility");
    }

    [Serializable]
    internal sealed class fqd : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetAlignment");
    }

    [Serializable]
    internal sealed class fqe : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint>>("LLVMSetAlignment");
    }

    [Serializable]
    internal sealed class fqf : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMAddGlobal");
    }

    [Serializable]
    internal sealed class fqg : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, uint, IntPtr>>("LLVMAddGlobalInAddressSpace");
    }

    [Serializable]
    internal sealed class fqh : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMGetNamedGlobal");
    }

    [Serializable]
    internal sealed class fqi : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstGlobal");
    }

    [Serializable]
    internal sealed class fqj : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastGlobal");
    }

    [Serializable]
    internal sealed class fqk : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextGlobal");
    }

    [Serializable]
    internal sealed class fql : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousGlobal");
    }

    [Serializable]
    internal sealed class fqm : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDeleteGlobal");
    }

    [Serializable]
    internal sealed class fqn : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetInitializer");
    }

    [Serializable]
    internal sealed class fqo : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMSetInitializer");
    }

    [Serializable]
    internal sealed class fqp : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsThreadLocal");
    }

    [Serializable]
    internal sealed class fqq : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetThreadLocal");
    }

    [Serializable]
    internal sealed class fqr : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsGlobalConstant");
    }

    [Serializable]
    internal sealed class fqs : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetGlobalConstant");
    }

    [Serializable]
    internal sealed class fqt : FSharpFunc<Unit, Func<IntPtr, __LLVMThreadLocalMode__>>
    {
      public override Func<IntPtr, __LLVMThreadLocalMode__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMThreadLocalMode__>>("LLVMGetThreadLocalMode");
    }

    [Serializable]
    internal sealed class fqu : FSharpFunc<Unit, Action<IntPtr, __LLVMThreadLocalMode__>>
    {
      public override Action<IntPtr, __LLVMThreadLocalMode__> Invoke(Unit unitVar) => Bind<Action<IntPtr, __LLVMThreadLocalMode__>>("LLVMSetThreadLocalMode");
    }

    [Serializable]
    internal sealed class fqv : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsExternallyInitialized");
    }

    [Serializable]
    internal sealed class fqw : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetExternallyInitialized");
    }

    [Serializable]
    internal sealed class fqx : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMAddAlias");
    }

    [Serializable]
    internal sealed class fqy : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDeleteFunction");
    }

    [Serializable]
    internal sealed class fqz : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetIntrinsicID");
    }

    [Serializable]
    internal sealed class fra : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetFunctionCallConv");
    }

    [Serializable]
    internal sealed class frb : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint>>("LLVMSetFunctionCallConv");
    }

    [Serializable]
    internal sealed class frc : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetGC");
    }

    [Serializable]
    internal sealed class frd : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetGC");
    }

    [Serializable]
    internal sealed class fre : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.AddFunctionAttr();
    }

    [Serializable]
    internal sealed class frf : FSharpFunc<Unit, Action<IntPtr, string, string>>
    {
      public override Action<IntPtr, string, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string, string>>("LLVMAddTargetDependentFunctionAttr");
    }

    [Serializable]
    internal sealed class frg : FSharpFunc<Unit, Func<IntPtr, __LLVMAttribute__>>
    {
      public override Func<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.GetFunctionAttr();
    }

    [Serializable]
    internal sealed class frh : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.RemoveFunctionAttr();
    }

    [Serializable]
    internal sealed class fri : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountParams");
    }

    [Serializable]
    internal sealed class frj : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetParams");
    }

    [Serializable]
    internal sealed class frk : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetParam");
    }

    [Serializable]
    internal sealed class frl : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetParamParent");
    }

    [Serializable]
    internal sealed class frm : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstParam");
    }

    [Serializable]
    internal sealed class frn : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastParam");
    }

    [Serializable]
    internal sealed class fro : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextParam");
    }

    [Serializable]
    internal sealed class frp : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousParam");
    }

    [Serializable]
    internal sealed class frq : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.AddAttribute();
    }

    [Serializable]
    internal sealed class frr : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.RemoveAttribute();
    }

    [Serializable]
    internal sealed class frs : FSharpFunc<Unit, Func<IntPtr, __LLVMAttribute__>>
    {
      public override Func<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.GetAttribute();
    }

    [Serializable]
    internal sealed class frt : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint>>("LLVMSetParamAlignment");
    }

    [Serializable]
    internal sealed class fru : FSharpFunc<Unit, Func<IntPtr, string, uint, IntPtr>>
    {
      public override Func<IntPtr, string, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, IntPtr>>("LLVMMDStringInContext");
    }

    [Serializable]
    internal sealed class frv : FSharpFunc<Unit, Func<string, uint, IntPtr>>
    {
      public override Func<string, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, uint, IntPtr>>("LLVMMDString");
    }

    [Serializable]
    internal sealed class frw : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMMDNodeInContext");
    }

    [Serializable]
    internal sealed class frx : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMMDNode");
    }

    [Serializable]
    internal sealed class fry : FSharpFunc<Unit, Func<IntPtr, IntPtr, string>>
    {
      public override Func<IntPtr, IntPtr, string> Invoke(Unit unitVar) => Carried.GetMDString();
    }

    [Serializable]
    internal sealed class frz : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetMDNodeNumOperands");
    }

    [Serializable]
    internal sealed class fsa : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetMDNodeOperands");
    }

    [Serializable]
    internal sealed class fsb : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMBasicBlockAsValue");
    }

    [Serializable]
    internal sealed class fsc : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMValueIsBasicBlock");
    }

    [Serializable]
    internal sealed class fsd : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMValueAsBasicBlock");
    }

    [Serializable]
    internal sealed class fse : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetBasicBlockParent");
    }

    [Serializable]
    internal sealed class fsf : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetBasicBlockTerminator");
    }

    [Serializable]
    internal sealed class fsg : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountBasicBlocks");
    }

    [Serializable]
    internal sealed class fsh : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetBasicBlocks");
    }

    [Serializable]
    internal sealed class fsi : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstBasicBlock");
    }

    [Serializable]
    internal sealed class fsj : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastBasicBlock");
    }

    [Serializable]
    internal sealed class fsk : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextBasicBlock");
    }

    [Serializable]
    internal sealed class fsl : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousBasicBlock");
    }

    [Serializable]
    internal sealed class fsm : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetEntryBasicBlock");
    }

    [Serializable]
    internal sealed class fsn : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMAppendBasicBlockInContext");
    }

    [Serializable]
    internal sealed class fso : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMAppendBasicBlock");
    }

    [Serializable]
    internal sealed class fsp : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMInsertBasicBlockInContext");
    }

    [Serializable]
    internal sealed class fsq : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMInsertBasicBlock");
    }

    [Serializable]
    internal sealed class fsr : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDeleteBasicBlock");
    }

    [Serializable]
    internal sealed class fss : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMRemoveBasicBlockFromParent");
    }

    [Serializable]
    internal sealed class fst : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMMoveBasicBlockBefore");
    }

    [Serializable]
    internal sealed class fsu : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMMoveBasicBlockAfter");
    }

    [Serializable]
    internal sealed class fsv : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstInstruction");
    }

    [Serializable]
    internal sealed class fsw : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastInstruction");
    }

    [Serializable]
    internal sealed class fsx : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMHasMetadata");
    }

    [Serializable]
    internal sealed class fsy : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetMetadata");
    }

    [Serializable]
    internal sealed class fsz : FSharpFunc<Unit, Action<IntPtr, uint, IntPtr>>
    {
      public override Action<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint, IntPtr>>("LLVMSetMetadata");
    }

    [Serializable]
    internal sealed class fta : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetInstructionParent");
    }

    [Serializable]
    internal sealed class ftb : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextInstruction");
    }

    [Serializable]
    internal sealed class ftc : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousInstruction");
    }

    [Serializable]
    internal sealed class ftd : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMInstructionEraseFromParent");
    }

    [Serializable]
    internal sealed class fte : FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__>>
    {
      public override Func<IntPtr, __LLVMOpcode__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMOpcode__>>("LLVMGetInstructionOpcode");
    }

    [Serializable]
    internal sealed class ftf : FSharpFunc<Unit, Func<IntPtr, __LLVMIntPredicate__>>
    {
      public override Func<IntPtr, __LLVMIntPredicate__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMIntPredicate__>>("LLVMGetICmpPredicate");
    }

    [Serializable]
    internal sealed class ftg : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint>>("LLVMSetInstructionCallConv");
    }

    [Serializable]
    internal sealed class fth : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetInstructionCallConv");
    }

    [Serializable]
    internal sealed class fti : FSharpFunc<Unit, Action<IntPtr, uint, __LLVMAttribute__>>
    {
      public override Action<IntPtr, uint, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.AddInstrAttribute();
    }

    [Serializable]
    internal sealed class ftj : FSharpFunc<Unit, Action<IntPtr, uint, __LLVMAttribute__>>
    {
      public override Action<IntPtr, uint, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.RemoveInstrAttribute();
    }

    [Serializable]
    internal sealed class ftk : FSharpFunc<Unit, Action<IntPtr, uint, uint>>
    {
      public override Action<IntPtr, uint, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint, uint>>("LLVMSetInstrParamAlignment");
    }

    [Serializable]
    internal sealed class ftl : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsTailCall");
    }

    [Serializable]
    internal sealed class ftm : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetTailCall");
    }

    [Serializable]
    internal sealed class ftn : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetSwitchDefaultDest");
    }

    [Serializable]
    internal sealed class fto : FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr, uint>>
    {
      public override Action<IntPtr, IntPtr, IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, IntPtr, uint>>("LLVMAddIncoming");
    }

    [Serializable]
    internal sealed class ftp : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountIncoming");
    }

    [Serializable]
    internal sealed class ftq : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetIncomingValue");
    }

    [Serializable]
    internal sealed class ftr : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetIncomingBlock");
    }

    [Serializable]
    internal sealed class fts : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMCreateBuilderInContext");
    }

    [Serializable]
    internal sealed class ftt : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMCreateBuilder");
    }

    [Serializable]
    internal sealed class ftu : FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, IntPtr>>("LLVMPositionBuilder");
    }

    [Serializable]
    internal sealed class ftv : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMPositionBuilderBefore");
    }

    [Serializable]
    internal sealed class ftw : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMPositionBuilderAtEnd");
    }

    [Serializable]
    internal sealed class ftx : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetInsertBlock");
    }

    [Serializable]
    internal sealed class fty : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMClearInsertionPosition");
    }

    [Serializable]
    internal sealed class fua : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMInsertIntoBuilder");
    }

    [Serializable]
    internal sealed class fub : FSharpFunc<Unit, Action<IntPtr, IntPtr, string>>
    {
      public override Action<IntPtr, IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, string>>("LLVMInsertIntoBuilderWithName");
    }

    [Serializable]
    internal sealed class fuc : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeBuilder");
    }

    [Serializable]
    internal sealed class fud : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMSetCurrentDebugLocation");
    }

    [Serializable]
    internal sealed class fue : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetCurrentDebugLocation");
    }

    [Serializable]
    internal sealed class fuf : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMSetInstDebugLocation");
    }

    [Serializable]
    internal sealed class fug : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMBuildRetVoid");
    }

    [Serializable]
    internal sealed class fuh : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBuildRet");
    }

    [Serializable]
    internal sealed class fui : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMBuildAggregateRet");
    }

    [Serializable]
    internal sealed class fuj : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBuildBr");
    }

    [Serializable]
    internal sealed class fuk : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMBuildCondBr");
    }

    [Serializable]
    internal sealed class ful : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>("LLVMBuildSwitch");
    }

    [Serializable]
    internal sealed class fum : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMBuildIndirectBr");
    }

    [Serializable]
    internal sealed class fun : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildInvoke");
    }

    [Serializable]
    internal sealed class fuo : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildLandingPad");
    }

    [Serializable]
    internal sealed class fup : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBuildResume");
    }

    [Serializable]
    internal sealed class fuq : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMBuildUnreachable");
    }

    [Serializable]
    internal sealed class fur : FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, IntPtr>>("LLVMAddCase");
    }

    [Serializable]
    internal sealed class fus : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMAddDestination");
    }

    [Serializable]
    internal sealed class fut : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMAddClause");
    }

    [Serializable]
    internal sealed class fuu : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetCleanup");
    }

    [Serializable]
    internal sealed class fuv : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAdd");
    }

    [Serializable]
    internal sealed class fuw : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNSWAdd");
    }

    [Serializable]
    internal sealed class fux : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNUWAdd");
    }

    [Serializable]
    internal sealed class fuy : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFAdd");
    }

    [Serializable]
    internal sealed class fuz : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSub");
    }

    [Serializable]
    internal sealed class fva : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNSWSub");
    }

    [Serializable]
    internal sealed class fvb : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNUWSub");
    }

    [Serializable]
    internal sealed class fvc : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFSub");
    }

    [Serializable]
    internal sealed class fvd : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildMul");
    }

    [Serializable]
    internal sealed class fve : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNSWMul");
    }

    [Serializable]
    internal sealed class fvf : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNUWMul");
    }

    [Serializable]
    internal sealed class fvg : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFMul");
    }

    [Serializable]
    internal sealed class fvh : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildUDiv");
    }

    [Serializable]
    internal sealed class fvi : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSDiv");
    }

    [Serializable]
    internal sealed class fvj : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildExactSDiv");
    }

    [Serializable]
    internal sealed class fvk : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFDiv");
    }

    [Serializable]
    internal sealed class fvl : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildURem");
    }

    [Serializable]
    internal sealed class fvm : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSRem");
    }

    [Serializable]
    internal sealed class fvn : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFRem");
    }

    [Serializable]
    internal sealed class fvo : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildShl");
    }

    [Serializable]
    internal sealed class fvp : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildLShr");
    }

    [Serializable]
    internal sealed class fvq : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAShr");
    }

    [Serializable]
    internal sealed class fvr : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAnd");
    }

    [Serializable]
    internal sealed class fvs : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildOr");
    }

    [Serializable]
    internal sealed class fvt : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildXor");
    }

    [Serializable]
    internal sealed class fvu : FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildBinOp");
    }

    [Serializable]
    internal sealed class fvv : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNeg");
    }

    [Serializable]
    internal sealed class fvw : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNSWNeg");
    }

    [Serializable]
    internal sealed class fvx : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNUWNeg");
    }

    [Serializable]
    internal sealed class fvy : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFNeg");
    }

    [Serializable]
    internal sealed class fvz : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNot");
    }

    [Serializable]
    internal sealed class fwa : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildMalloc");
    }

    [Serializable]
    internal sealed class fwb : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildArrayMalloc");
    }

    [Serializable]
    internal sealed class fwc : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAlloca");
    }

    [Serializable]
    internal sealed class fwd : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildArrayAlloca");
    }

    [Serializable]
    internal sealed class fwe : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBuildFree");
    }

    [Serializable]
    internal sealed class fwf : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildLoad");
    }

    [Serializable]
    internal sealed class fwg : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMBuildStore");
    }

    [Serializable]
    internal sealed class fwh : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildGEP");
    }

    [Serializable]
    internal sealed class fwi : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildInBoundsGEP");
    }

    [Serializable]
    internal sealed class fwj : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildStructGEP");
    }

    [Serializable]
    internal sealed class fwk : FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>
    {
      public override Func<IntPtr, string, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, string, IntPtr>>("LLVMBuildGlobalString");
    }

    [Serializable]
    internal sealed class fwl : FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>
    {
      public override Func<IntPtr, string, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, string, IntPtr>>("LLVMBuildGlobalStringPtr");
    }

    [Serializable]
    internal sealed class fwm : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMGetVolatile");
    }

    [Serializable]
    internal sealed class fwn : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetVolatile");
    }

    [Serializable]
    internal sealed class fwo : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildTrunc");
    }

    [Serializable]
    internal sealed class fwp : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildZExt");
    }

    [Serializable]
    internal sealed class fwq : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSExt");
    }

    [Serializable]
    internal sealed class fwr : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPToUI");
    }

    [Serializable]
    internal sealed class fws : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPToSI");
    }

    [Serializable]
    internal sealed class fwt : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildUIToFP");
    }

    [Serializable]
    internal sealed class fwu : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSIToFP");
    }

    [Serializable]
    internal sealed class fwv : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPTrunc");
    }

    [Serializable]
    internal sealed class fww : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPExt");
    }

    [Serializable]
    internal sealed class fwx : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildPtrToInt");
    }

    [Serializable]
    internal sealed class fwy : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildIntToPtr");
    }

    [Serializable]
    internal sealed class fwz : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildBitCast");
    }

    [Serializable]
    internal sealed class fxa : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAddrSpaceCast");
    }

    [Serializable]
    internal sealed class fxb : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildZExtOrBitCast");
    }

    [Serializable]
    internal sealed class fxc : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSExtOrBitCast");
    }

    [Serializable]
    internal sealed class fxd : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildTruncOrBitCast");
    }

    [Serializable]
    internal sealed class fxe : FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildCast");
    }

    [Serializable]
    internal sealed class fxf : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildPointerCast");
    }

    [Serializable]
    internal sealed class fxg : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildIntCast");
    }

    [Serializable]
    internal sealed class fxh : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPCast");
    }

    [Serializable]
    internal sealed class fxi : FSharpFunc<Unit, Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildICmp");
    }

    [Serializable]
    internal sealed class fxj : FSharpFunc<Unit, Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFCmp");
    }

    [Serializable]
    internal sealed class fxk : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildPhi");
    }

    [Serializable]
    internal sealed class fxl : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildCall");
    }

    [Serializable]
    internal sealed class fxm : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSelect");
    }

    [Serializable]
    internal sealed class fxn : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildVAArg");
    }

    [Serializable]
    internal sealed class fxo : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildExtractElement");
    }

    [Serializable]
    internal sealed class fxp : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildInsertElement");
    }

    [Serializable]
    internal sealed class fxq : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildShuffleVector");
    }

    [Serializable]
    internal sealed class fxr : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildExtractValue");
    }

    [Serializable]
    internal sealed class fxs : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildInsertValue");
    }

    [Serializable]
    internal sealed class fxt : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildIsNull");
    }

    [Serializable]
    internal sealed class fxu : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildIsNotNull");
    }

    [Serializable]
    internal sealed class fxv : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildPtrDiff");
    }

    [Serializable]
    internal sealed class fxw : FSharpFunc<Unit, Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr>>
    {
      public override Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr>>("LLVMBuildAtomicRMW");
    }

    [Serializable]
    internal sealed class fxx : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMCreateModuleProviderForExistingModule");
    }

    [Serializable]
    internal sealed class fxy : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeModuleProvider");
    }

    [Serializable]
    internal sealed class fxz : FSharpFunc<Unit, Func<string, IntPtr, IntPtr, int>>
    {
      public override Func<string, IntPtr, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<string, IntPtr, IntPtr, int>>("LLVMCreateMemoryBufferWithContentsOfFile");
    }

    [Serializable]
    internal sealed class fya : FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>
    {
      public override Func<IntPtr, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, int>>("LLVMCreateMemoryBufferWithSTDIN");
    }

    [Serializable]
    internal sealed class fyb : FSharpFunc<Unit, Func<string, IntPtr, string, int, IntPtr>>
    {
      public override Func<string, IntPtr, string, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, IntPtr, string, int, IntPtr>>("LLVMCreateMemoryBufferWithMemoryRange");
    }

    [Serializable]
    internal sealed class fyc : FSharpFunc<Unit, Func<string, IntPtr, string, IntPtr>>
    {
      public override Func<string, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, IntPtr, string, IntPtr>>("LLVMCreateMemoryBufferWithMemoryRangeCopy");
    }

    [Serializable]
    internal sealed class fyd : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => Carried.GetBufferStart();
    }

    [Serializable]
    internal sealed class fye : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetBufferSize");
    }

    [Serializable]
    internal sealed class fyf : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeMemoryBuffer");
    }

    [Serializable]
    internal sealed class fyg : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMGetGlobalPassRegistry");
    }

    [Serializable]
    internal sealed class fyh : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMCreatePassManager");
    }

    [Serializable]
    internal sealed class fyi : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMCreateFunctionPassManagerForModule");
    }

    [Serializable]
    internal sealed class fyj : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMCreateFunctionPassManager");
    }

    [Serializable]
    internal sealed class fyk : FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>
    {
      public override Func<IntPtr, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, int>>("LLVMRunPassManager");
    }

    [Serializable]
    internal sealed class fyl : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMInitializeFunctionPassManager");
    }

    [Serializable]
    internal sealed class fym : FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>
    {
      public override Func<IntPtr, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, int>>("LLVMRunFunctionPassManager");
    }

    [Serializable]
    internal sealed class fyn : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMFinalizeFunctionPassManager");
    }

    [Serializable]
    internal sealed class fyo : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposePassManager");
    }

    [Serializable]
    internal sealed class fyp : FSharpFunc<Unit, Func<int>>
    {
      public override Func<int> Invoke(Unit unitVar) => Bind<Func<int>>("LLVMStartMultithreaded");
    }

    [Serializable]
    internal sealed class fyq : FSharpFunc<Unit, Action>
    {
      public override Action Invoke(Unit unitVar) => Bind<Action>("LLVMStopMultithreaded");
    }

    [Serializable]
    internal sealed class fyr : FSharpFunc<Unit, Func<int>>
    {
      public override Func<int> Invoke(Unit unitVar) => Bind<Func<int>>("LLVMIsMultithreaded");
    }

    [Serializable]
    internal sealed class fys : FSharpFunc<Unit, Func<IntPtr, string, int>>
    {
      public override Func<IntPtr, string, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, int>>("LLVMWriteBitcodeToFile");
    }

    [Serializable]
    internal sealed class fyt : FSharpFunc<Unit, Func<IntPtr, int, int, int, int>>
    {
      public override Func<IntPtr, int, int, int, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int, int, int, int>>("LLVMWriteBitcodeToFD");
    }

    [Serializable]
    internal sealed class fyu : FSharpFunc<Unit, Func<IntPtr, int, int>>
    {
      public override Func<IntPtr, int, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int, int>>("LLVMWriteBitcodeToFileHandle");
    }

    [Serializable]
    internal sealed class fyv : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Carried.SetLoadAlignment();
    }

    [Serializable]
    internal sealed class fyw : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Carried.GetLoadAlignment();
    }

    [Serializable]
    internal sealed class fyx : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Carried.SetStoreAlignment();
    }

    [Serializable]
    internal sealed class fyy : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Carried.GetStoreAlignment();
    }

    [Serializable]
    internal sealed class fyz : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Carried.SetAllocaAlignment();
    }

    [Serializable]
    internal sealed class fza : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Carried.GetAllocaAlignment();
    }

    [Serializable]
    internal sealed class fzb : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMGetInstructionFlags");
    }

    [Serializable]
    internal sealed class fzc : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.AddCallAttribute();
    }

    [Serializable]
    internal sealed class fzd : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.CreateDIBuilder();
    }

    [Serializable]
    internal sealed class fze : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Carried.DisposeDIBuilder();
    }

    [Serializable]
    internal sealed class fzf : FSharpFunc<Unit, Action<IntPtr, string, string>>
    {
      public override Action<IntPtr, string, string> Invoke(Unit unitVar) => Carried.DIBuilderCreateCompileUnit();
    }

    [Serializable]
    internal sealed class fzg : FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>
    {
      public override Func<IntPtr, string, string, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateFile();
    }

    [Serializable]
    internal sealed class fzh : FSharpFunc<Unit, Func<IntPtr, string, ulong, ulong, uint, IntPtr>>
    {
      public override Func<IntPtr, string, ulong, ulong, uint, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateBasicType();
    }

    [Serializable]
    internal sealed class fzi : FSharpFunc<Unit, Func<IntPtr, IntPtr, ulong, ulong, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, ulong, ulong, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreatePointerType();
    }

    [Serializable]
    internal sealed class fzj : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateQualifiedType();
    }

    [Serializable]
    internal sealed class fzk : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateSubroutineType();
    }

    [Serializable]
    internal sealed class fzl : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => NotCarried<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>>("LLVMDIBuilderCreateMethod");
    }

    [Serializable]
    internal sealed class fzm : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateLocalVariable();
    }

    [Serializable]
    internal sealed class fzn : FSharpFunc<Unit, Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr> Invoke(Unit unitVar) => NotCarried<Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>("LLVMDIBuilderCreateGlobalVariable");
    }

    [Serializable]
    internal sealed class fzo : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr> Invoke(Unit unitVar) => NotCarried<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>("LLVMDIBuilderCreateStaticVariable");
    }

    [Serializable]
    internal sealed class fzp : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderInsertDeclareAtEnd();
    }

    [Serializable]
    internal sealed class fzq : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderInsertDeclareBefore();
    }

    [Serializable]
    internal sealed class fzr : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateLexicalBlock();
    }

    [Serializable]
    internal sealed class fzs : FSharpFunc<Unit, Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateArrayType();
    }

    [Serializable]
    internal sealed class fzt : FSharpFunc<Unit, Func<IntPtr, ulong, ulong, IntPtr>>
    {
      public override Func<IntPtr, ulong, ulong, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderGetOrCreateSubrange();
    }

    [Serializable]
    internal sealed class fzu : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderGetOrCreateArray();
    }

    [Serializable]
    internal sealed class fzv : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderGetOrCreateTypeArray();
    }

    [Serializable]
    internal sealed class fzw : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateStructType();
    }

    [Serializable]
    internal sealed class fzx : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateMemberType();
    }

    [Serializable]
    internal sealed class fzy : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => NotCarried<Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>>("LLVMDIBuilderCreateFunction");
    }
  }
}
