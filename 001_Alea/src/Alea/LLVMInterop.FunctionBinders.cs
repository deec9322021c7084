/*
 * Fills the LLVMInterop table of LLVM C API entry points without running any native code. The
 * static constructor wraps one binder object per entry in an F# Lazy through
 * LazyExtensions.Create, and an entry's delegate is produced only when its value is first read.
 * Each binder is a small FSharpFunc from unit to a delegate type. Its Invoke returns a delegate
 * obtained from Bind<T> with a C symbol name, from BindString, BindMessage or NotCarried<T>, or
 * from a Carried member. The delegate type in each Create<T> call must equal the binder's
 * FSharpFunc result type, and that shape must mirror the C signature. The compiler checks the
 * first of these rules but not the second.
 */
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
    /// C# runs this explicit static constructor once, at the first access to any static member of
    /// LLVMInterop. Because the class declares one, it is not marked beforefieldinit, so it runs at
    /// that access and not earlier. The body only allocates binder objects and Lazy wrappers and
    /// resolves no native symbol. Type initialization therefore cannot fail for lack of a native
    /// library, and a bad symbol name surfaces only when its own entry is read. No assignment reads
    /// another entry, so their order here carries no meaning.
    /// </summary>
    static LLVMInterop()
    {
      // InitializeCore takes a pass-registry handle, the kind GetGlobalPassRegistry returns
      // further down. LazyExtensions.Create builds a thread-safe Lazy, so two threads reading this
      // entry at the same moment still cause one binder Invoke and receive the same delegate.
      InitializeCore = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.InitializeCoreBinder());
      // Shutdown and the other no-argument entries use plain Action or Func<...> delegates with no
      // IntPtr handle. Shutdown tears down LLVM's process-wide static data, so it belongs after
      // every other use of the table.
      Shutdown = LazyExtensions.Create<Action>(new Alea.LLVMInterop.ShutdownBinder());
      // CreateMessage gets its delegate from Carried instead of a symbol lookup, and its result is
      // surfaced as a StringBuilder. That is the same result type the three Print*ToString entries
      // use. DisposeMessage takes a raw IntPtr, the form in which out-parameter error messages
      // arrive from entries such as PrintModuleToFile.
      CreateMessage = LazyExtensions.Create<Func<string, StringBuilder>>(new Alea.LLVMInterop.CreateMessageBinder());
      DisposeMessage = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DisposeMessageBinder());
      ResetFatalErrorHandler = LazyExtensions.Create<Action>(new Alea.LLVMInterop.ResetFatalErrorHandlerBinder());
      EnablePrettyStackTrace = LazyExtensions.Create<Action>(new Alea.LLVMInterop.EnablePrettyStackTraceBinder());
      // ContextCreate returns a new context that the caller owns and releases with ContextDispose.
      // GetGlobalContext returns the process-wide context, which is never passed to
      // ContextDispose. Types, constants and metadata belong to the context they were made in, so
      // the *InContext entries below must receive the same handle a module was created with.
      ContextCreate = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.ContextCreateBinder());
      GetGlobalContext = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.GetGlobalContextBinder());
      ContextDispose = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.ContextDisposeBinder());
      // GetMDKindIDInContext and GetMDKindID map a metadata kind name to the unsigned ID that
      // GetMetadata and SetMetadata take. Their uint argument is the name's byte length, so the
      // kind "dbg" is looked up with length 3. LLVM interns these names, so asking twice for the
      // same name yields the same ID.
      GetMDKindIDInContext = LazyExtensions.Create<Func<IntPtr, string, uint, uint>>(new Alea.LLVMInterop.GetMDKindIDInContextBinder());
      GetMDKindID = LazyExtensions.Create<Func<string, uint, uint>>(new Alea.LLVMInterop.GetMDKindIDBinder());
      // ModuleCreateWithName places the module in the global context.
      // ModuleCreateWithNameInContext takes the name first and the context second. The caller owns
      // the returned module and releases it with DisposeModule unless it is handed to a module
      // provider, which then frees it.
      ModuleCreateWithName = LazyExtensions.Create<Func<string, IntPtr>>(new Alea.LLVMInterop.ModuleCreateWithNameBinder());
      ModuleCreateWithNameInContext = LazyExtensions.Create<Func<string, IntPtr, IntPtr>>(new Alea.LLVMInterop.ModuleCreateWithNameInContextBinder());
      DisposeModule = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DisposeModuleBinder());
      // GetDataLayout and GetTarget return text that stays owned by the module, and they resolve
      // through BindString rather than Bind. SetDataLayout and SetTarget take the new layout or
      // target triple as their second argument. A layout change affects how later size and
      // alignment constants fold.
      GetDataLayout = LazyExtensions.Create<Func<IntPtr, string>>(new Alea.LLVMInterop.GetDataLayoutBinder());
      SetDataLayout = LazyExtensions.Create<Action<IntPtr, string>>(new Alea.LLVMInterop.SetDataLayoutBinder());
      GetTarget = LazyExtensions.Create<Func<IntPtr, string>>(new Alea.LLVMInterop.GetTargetBinder());
      SetTarget = LazyExtensions.Create<Action<IntPtr, string>>(new Alea.LLVMInterop.SetTargetBinder());
      DumpModule = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DumpModuleBinder());
      // PrintModuleToFile writes the module's textual IR to the path in its second argument. The
      // third argument is the address of a pointer-sized slot that receives a char* error message.
      // The int result is zero on success and nonzero on failure; in that case the message pointer
      // is set and is later released through DisposeMessage.
      PrintModuleToFile = LazyExtensions.Create<Func<IntPtr, string, IntPtr, int>>(new Alea.LLVMInterop.PrintModuleToFileBinder());
      // PrintModuleToString resolves through BindMessage, like the type and value printers further
      // down. LLVM allocates a fresh copy of the text on each call, so printing a large module
      // produces a string of similar size each time it is called.
      PrintModuleToString = LazyExtensions.Create<Func<IntPtr, StringBuilder>>(new Alea.LLVMInterop.PrintModuleToStringBinder());
      SetModuleInlineAsm = LazyExtensions.Create<Action<IntPtr, string>>(new Alea.LLVMInterop.SetModuleInlineAsmBinder());
      GetModuleContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetModuleContextBinder());
      // GetTypeByName looks up a named struct type through a module and yields IntPtr.Zero when no
      // type has that name. Callers therefore treat a zero result as "not found" rather than as an
      // error.
      GetTypeByName = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>(new Alea.LLVMInterop.GetTypeByNameBinder());
      // The named-metadata entries follow a count-then-fill pattern. GetNamedMetadataNumOperands
      // gives N for a name, and GetNamedMetadataOperands writes N value handles into caller memory
      // at its third argument. For N = 4 in a 64-bit process that buffer needs 4 × 8 = 32 bytes,
      // and a smaller buffer is overrun. AddNamedMetadataOperand appends one node and creates the
      // named entry if it does not exist yet.
      GetNamedMetadataNumOperands = LazyExtensions.Create<Func<IntPtr, string, uint>>(new Alea.LLVMInterop.GetNamedMetadataNumOperandsBinder());
      GetNamedMetadataOperands = LazyExtensions.Create<Action<IntPtr, string, IntPtr>>(new Alea.LLVMInterop.GetNamedMetadataOperandsBinder());
      AddNamedMetadataOperand = LazyExtensions.Create<Action<IntPtr, string, IntPtr>>(new Alea.LLVMInterop.AddNamedMetadataOperandBinder());
      // AddFunction declares a function of a given function type under a name in a module.
      // GetNamedFunction looks a function up and returns IntPtr.Zero when none has that name. A
      // newly added function counts as a declaration, as IsDeclaration reports, until a basic
      // block is appended to it.
      AddFunction = LazyExtensions.Create<Func<IntPtr, string, IntPtr, IntPtr>>(new Alea.LLVMInterop.AddFunctionBinder());
      GetNamedFunction = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>(new Alea.LLVMInterop.GetNamedFunctionBinder());
      // GetFirstFunction, GetNextFunction and their reverse partners walk a module's function list
      // and return IntPtr.Zero past either end. With functions f then g, first gives f, next of f
      // gives g, and next of g gives zero, so a loop stops on zero. Deleting the current function
      // before fetching its successor loses the position.
      GetFirstFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetFirstFunctionBinder());
      GetLastFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetLastFunctionBinder());
      GetNextFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetNextFunctionBinder());
      GetPreviousFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetPreviousFunctionBinder());
      // GetTypeKind hands the C enum back as __LLVMTypeKind__, whose numbering has to follow the C
      // enum of the loaded library. TypeIsSized returns an LLVMBool as int: nonzero means the type
      // has a size, and an opaque struct has none.
      GetTypeKind = LazyExtensions.Create<Func<IntPtr, __LLVMTypeKind__>>(new Alea.LLVMInterop.GetTypeKindBinder());
      TypeIsSized = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.TypeIsSizedBinder());
      GetTypeContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetTypeContextBinder());
      DumpType = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DumpTypeBinder());
      PrintTypeToString = LazyExtensions.Create<Func<IntPtr, StringBuilder>>(new Alea.LLVMInterop.PrintTypeToStringBinder());
      // The *InContext integer getters return the context's unique type object. Asking
      // Int32TypeInContext twice with one context yields the same handle, so type identity can be
      // tested by comparing IntPtr values. IntTypeInContext takes the bit width as a uint, and
      // width 1 gives the same type as Int1TypeInContext.
      Int1TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.Int1TypeInContextBinder());
      Int8TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.Int8TypeInContextBinder());
      Int16TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.Int16TypeInContextBinder());
      Int32TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.Int32TypeInContextBinder());
      Int64TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.Int64TypeInContextBinder());
      IntTypeInContext = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.IntTypeInContextBinder());
      // These getters take no context and use the global one. Mixing their results with values
      // built in a context from ContextCreate would put two contexts into one module, which LLVM
      // does not allow.
      Int1Type = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.Int1TypeBinder());
      Int8Type = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.Int8TypeBinder());
      Int16Type = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.Int16TypeBinder());
      Int32Type = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.Int32TypeBinder());
      Int64Type = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.Int64TypeBinder());
      // IntType builds an integer type of any width in the global context, and GetIntTypeWidth
      // reads the width back: IntType(24) followed by GetIntTypeWidth yields 24. The width is a
      // uint, so a negative width cannot be expressed.
      IntType = LazyExtensions.Create<Func<uint, IntPtr>>(new Alea.LLVMInterop.IntTypeBinder());
      GetIntTypeWidth = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetIntTypeWidthBinder());
      // Floating-point types also come per-context and global. Half, Float, Double and FP128 are
      // the 16-, 32-, 64- and 128-bit IEEE formats, while X86FP80 and PPCFP128 are target-specific
      // formats.
      HalfTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.HalfTypeInContextBinder());
      FloatTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.FloatTypeInContextBinder());
      DoubleTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.DoubleTypeInContextBinder());
      X86FP80TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.X86FP80TypeInContextBinder());
      FP128TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.FP128TypeInContextBinder());
      PPCFP128TypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.PPCFP128TypeInContextBinder());
      HalfType = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.HalfTypeBinder());
      FloatType = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.FloatTypeBinder());
      DoubleType = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.DoubleTypeBinder());
      X86FP80Type = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.X86FP80TypeBinder());
      FP128Type = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.FP128TypeBinder());
      PPCFP128Type = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.PPCFP128TypeBinder());
      // FunctionType takes the return type, a pointer to a native array of parameter-type handles,
      // the count and an LLVMBool vararg flag. For i32(i8*, i64) the caller passes Int32Type, a
      // two-handle buffer (16 bytes on 64-bit), 2 and 0. GetReturnType and CountParamTypes read
      // these back, and GetParamTypes fills a caller buffer holding CountParamTypes handles.
      FunctionType = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, int, IntPtr>>(new Alea.LLVMInterop.FunctionTypeBinder());
      IsFunctionVarArg = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsFunctionVarArgBinder());
      GetReturnType = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetReturnTypeBinder());
      CountParamTypes = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.CountParamTypesBinder());
      GetParamTypes = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetParamTypesBinder());
      // StructTypeInContext and StructType build literal structs from an element array, a count
      // and a packed flag. Packed 1 removes padding between members. Under a layout where i32 is
      // 4-byte aligned, { i8, i32 } then takes 5 bytes instead of 8.
      StructTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, int, IntPtr>>(new Alea.LLVMInterop.StructTypeInContextBinder());
      StructType = LazyExtensions.Create<Func<IntPtr, uint, int, IntPtr>>(new Alea.LLVMInterop.StructTypeBinder());
      // StructCreateNamed makes an opaque named struct, and IsOpaqueStruct reports 1 for it until
      // StructSetBody supplies the elements. This two-step form is how self-referential types are
      // built, such as a node that holds a pointer to its own type. GetStructName resolves through
      // BindString. CountStructElementTypes and GetStructElementTypes follow the count-then-fill
      // pattern.
      StructCreateNamed = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>(new Alea.LLVMInterop.StructCreateNamedBinder());
      GetStructName = LazyExtensions.Create<Func<IntPtr, string>>(new Alea.LLVMInterop.GetStructNameBinder());
      StructSetBody = LazyExtensions.Create<Action<IntPtr, IntPtr, uint, int>>(new Alea.LLVMInterop.StructSetBodyBinder());
      CountStructElementTypes = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.CountStructElementTypesBinder());
      GetStructElementTypes = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetStructElementTypesBinder());
      IsPackedStruct = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsPackedStructBinder());
      IsOpaqueStruct = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsOpaqueStructBinder());
      // GetElementType applies to array, pointer and vector types. ArrayType and VectorType take
      // an element count; PointerType takes an address space, with 0 as the default.
      // GetArrayLength, GetVectorSize and GetPointerAddressSpace read those numbers back, so
      // ArrayType(i8, 16) yields a type whose length is 16.
      GetElementType = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetElementTypeBinder());
      ArrayType = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.ArrayTypeBinder());
      GetArrayLength = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetArrayLengthBinder());
      PointerType = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.PointerTypeBinder());
      GetPointerAddressSpace = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetPointerAddressSpaceBinder());
      VectorType = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.VectorTypeBinder());
      GetVectorSize = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetVectorSizeBinder());
      // Void, label and X86 MMX types come with and without a context. The label type is the type
      // a basic block has when it is used as a value.
      VoidTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.VoidTypeInContextBinder());
      LabelTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.LabelTypeInContextBinder());
      X86MMXTypeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.X86MMXTypeInContextBinder());
      VoidType = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.VoidTypeBinder());
      LabelType = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.LabelTypeBinder());
      X86MMXType = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.X86MMXTypeBinder());
      // TypeOf returns a value's type handle. GetValueName resolves through BindString, and
      // SetValueName renames a value. When the requested name is already taken in the same symbol
      // table, LLVM appends a number to keep names unique.
      TypeOf = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.TypeOfBinder());
      GetValueName = LazyExtensions.Create<Func<IntPtr, string>>(new Alea.LLVMInterop.GetValueNameBinder());
      SetValueName = LazyExtensions.Create<Action<IntPtr, string>>(new Alea.LLVMInterop.SetValueNameBinder());
      // DumpValue writes to standard error, while PrintValueToString returns the same text to the
      // caller through BindMessage. ReplaceAllUsesWith rewrites every use of its first value to
      // the second; the two must have the same type.
      DumpValue = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DumpValueBinder());
      PrintValueToString = LazyExtensions.Create<Func<IntPtr, StringBuilder>>(new Alea.LLVMInterop.PrintValueToStringBinder());
      ReplaceAllUsesWith = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.ReplaceAllUsesWithBinder());
      // IsConstant and IsUndef answer with an LLVMBool int, nonzero for yes. The IsA* family that
      // follows answers differently: it returns the value handle itself when the value belongs to
      // the named class and IntPtr.Zero otherwise.
      IsConstant = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsConstantBinder());
      IsUndef = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsUndefBinder());
      // Each IsA* entry is a checked downcast, so test its result against IntPtr.Zero. The classes
      // nest. An add instruction passes IsAInstruction and IsABinaryOperator but fails
      // IsACallInst. A function passes IsAConstant, IsAGlobalValue and IsAFunction.
      IsAArgument = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAArgumentBinder());
      IsABasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsABasicBlockBinder());
      IsAInlineAsm = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAInlineAsmBinder());
      IsAMDNode = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAMDNodeBinder());
      IsAMDString = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAMDStringBinder());
      IsAUser = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAUserBinder());
      IsAConstant = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantBinder());
      IsABlockAddress = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsABlockAddressBinder());
      IsAConstantAggregateZero = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantAggregateZeroBinder());
      IsAConstantArray = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantArrayBinder());
      IsAConstantDataSequential = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantDataSequentialBinder());
      IsAConstantDataArray = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantDataArrayBinder());
      IsAConstantDataVector = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantDataVectorBinder());
      IsAConstantExpr = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantExprBinder());
      IsAConstantFP = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantFPBinder());
      IsAConstantInt = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantIntBinder());
      IsAConstantPointerNull = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantPointerNullBinder());
      IsAConstantStruct = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantStructBinder());
      IsAConstantVector = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAConstantVectorBinder());
      IsAGlobalValue = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAGlobalValueBinder());
      IsAFunction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAFunctionBinder());
      IsAGlobalAlias = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAGlobalAliasBinder());
      IsAGlobalVariable = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAGlobalVariableBinder());
      IsAUndefValue = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAUndefValueBinder());
      IsAInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAInstructionBinder());
      IsABinaryOperator = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsABinaryOperatorBinder());
      IsACallInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsACallInstBinder());
      IsAIntrinsicInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAIntrinsicInstBinder());
      IsADbgInfoIntrinsic = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsADbgInfoIntrinsicBinder());
      IsADbgDeclareInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsADbgDeclareInstBinder());
      IsAMemIntrinsic = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAMemIntrinsicBinder());
      IsAMemCpyInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAMemCpyInstBinder());
      IsAMemMoveInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAMemMoveInstBinder());
      IsAMemSetInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAMemSetInstBinder());
      IsACmpInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsACmpInstBinder());
      IsAFCmpInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAFCmpInstBinder());
      IsAICmpInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAICmpInstBinder());
      IsAExtractElementInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAExtractElementInstBinder());
      IsAGetElementPtrInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAGetElementPtrInstBinder());
      IsAInsertElementInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAInsertElementInstBinder());
      IsAInsertValueInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAInsertValueInstBinder());
      IsALandingPadInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsALandingPadInstBinder());
      IsAPHINode = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAPHINodeBinder());
      IsASelectInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsASelectInstBinder());
      IsAShuffleVectorInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAShuffleVectorInstBinder());
      IsAStoreInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAStoreInstBinder());
      IsATerminatorInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsATerminatorInstBinder());
      IsABranchInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsABranchInstBinder());
      IsAIndirectBrInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAIndirectBrInstBinder());
      IsAInvokeInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAInvokeInstBinder());
      IsAReturnInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAReturnInstBinder());
      IsASwitchInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsASwitchInstBinder());
      IsAUnreachableInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAUnreachableInstBinder());
      IsAResumeInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAResumeInstBinder());
      IsAUnaryInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAUnaryInstructionBinder());
      IsAAllocaInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAAllocaInstBinder());
      IsACastInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsACastInstBinder());
      IsAAddrSpaceCastInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAAddrSpaceCastInstBinder());
      IsABitCastInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsABitCastInstBinder());
      IsAFPExtInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAFPExtInstBinder());
      IsAFPToSIInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAFPToSIInstBinder());
      IsAFPToUIInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAFPToUIInstBinder());
      IsAFPTruncInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAFPTruncInstBinder());
      IsAIntToPtrInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAIntToPtrInstBinder());
      IsAPtrToIntInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAPtrToIntInstBinder());
      IsASExtInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsASExtInstBinder());
      IsASIToFPInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsASIToFPInstBinder());
      IsATruncInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsATruncInstBinder());
      IsAUIToFPInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAUIToFPInstBinder());
      IsAZExtInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAZExtInstBinder());
      IsAExtractValueInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAExtractValueInstBinder());
      IsALoadInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsALoadInstBinder());
      IsAVAArgInst = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.IsAVAArgInstBinder());
      // For use iteration, GetFirstUse returns a value's first use or IntPtr.Zero if the value is
      // unused, and GetNextUse advances until zero. GetUser gives the instruction or constant that
      // holds the use, and GetUsedValue gives the value being used. Changing a user's operand can
      // unlink the current use, so fetch the next use before rewriting anything.
      GetFirstUse = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetFirstUseBinder());
      GetNextUse = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetNextUseBinder());
      GetUser = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetUserBinder());
      GetUsedValue = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetUsedValueBinder());
      // GetOperand and SetOperand index a user's operands from 0 up to GetNumOperands − 1. The
      // count comes back as an int while the index is a uint. For a store instruction, the stored
      // value is operand 0 and the address is operand 1.
      GetOperand = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.GetOperandBinder());
      SetOperand = LazyExtensions.Create<Action<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.SetOperandBinder());
      GetNumOperands = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.GetNumOperandsBinder());
      // ConstNull gives the zero value of a type, and ConstAllOnes gives the all-ones value of an
      // integer or vector type, which reads as −1 when signed. GetUndef gives an undefined value,
      // and ConstPointerNull gives the null of a pointer type. IsNull returns nonzero for a
      // constant that equals its type's zero value.
      ConstNull = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNullBinder());
      ConstAllOnes = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstAllOnesBinder());
      GetUndef = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetUndefBinder());
      IsNull = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsNullBinder());
      ConstPointerNull = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstPointerNullBinder());
      // ConstInt takes the integer type, the bit pattern as a 64-bit ulong, and an LLVMBool
      // sign-extension flag that matters for types wider than 64 bits. When a constant is read
      // back, ConstIntGetZExtValue and ConstIntGetSExtValue differ only if the top bit is set: an
      // i8 with all eight bits set reads as 255 and as −1.
      ConstInt = LazyExtensions.Create<Func<IntPtr, ulong, int, IntPtr>>(new Alea.LLVMInterop.ConstIntBinder());
      // ConstIntOfArbitraryPrecision takes the type, a word count and 64-bit words, least
      // significant first. The 128-bit value 2^64 + 5 is therefore passed as count 2 with words
      // {5, 1}. This array is a managed ulong[]; the other array arguments in this table are
      // IntPtr buffers.
      ConstIntOfArbitraryPrecision = LazyExtensions.Create<Func<IntPtr, uint, ulong[], IntPtr>>(new Alea.LLVMInterop.ConstIntOfArbitraryPrecisionBinder());
      // ConstIntOfString parses text in the radix given by its byte argument, so "ff" with radix
      // 16 makes 255. The AndSize form adds an explicit text length. ConstReal takes a double
      // directly, and the two real-from-string forms parse text in the same way.
      ConstIntOfString = LazyExtensions.Create<Func<IntPtr, string, byte, IntPtr>>(new Alea.LLVMInterop.ConstIntOfStringBinder());
      ConstIntOfStringAndSize = LazyExtensions.Create<Func<IntPtr, string, uint, byte, IntPtr>>(new Alea.LLVMInterop.ConstIntOfStringAndSizeBinder());
      ConstReal = LazyExtensions.Create<Func<IntPtr, double, IntPtr>>(new Alea.LLVMInterop.ConstRealBinder());
      ConstRealOfString = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>(new Alea.LLVMInterop.ConstRealOfStringBinder());
      ConstRealOfStringAndSize = LazyExtensions.Create<Func<IntPtr, string, uint, IntPtr>>(new Alea.LLVMInterop.ConstRealOfStringAndSizeBinder());
      ConstIntGetZExtValue = LazyExtensions.Create<Func<IntPtr, ulong>>(new Alea.LLVMInterop.ConstIntGetZExtValueBinder());
      ConstIntGetSExtValue = LazyExtensions.Create<Func<IntPtr, long>>(new Alea.LLVMInterop.ConstIntGetSExtValueBinder());
      // ConstString and ConstStringInContext take the text, its length and a DontNullTerminate
      // flag. "abc" with length 3 and flag 0 gives a [4 x i8] array ending in a zero byte; with
      // flag 1 it gives [3 x i8]. The string form uses the global context, and the InContext form
      // takes the context first.
      ConstStringInContext = LazyExtensions.Create<Func<IntPtr, string, uint, int, IntPtr>>(new Alea.LLVMInterop.ConstStringInContextBinder());
      ConstString = LazyExtensions.Create<Func<string, uint, int, IntPtr>>(new Alea.LLVMInterop.ConstStringBinder());
      // The struct, array and vector constant builders take a pointer to a native array of
      // constant handles plus its length. ConstNamedStruct fills a named struct type. ConstStruct
      // and ConstStructInContext build a literal struct whose type follows from the elements and
      // the packed flag.
      ConstStructInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, int, IntPtr>>(new Alea.LLVMInterop.ConstStructInContextBinder());
      ConstStruct = LazyExtensions.Create<Func<IntPtr, uint, int, IntPtr>>(new Alea.LLVMInterop.ConstStructBinder());
      ConstArray = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.ConstArrayBinder());
      ConstNamedStruct = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.ConstNamedStructBinder());
      ConstVector = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.ConstVectorBinder());
      // GetConstOpcode reports the operation a constant expression performs, as an __LLVMOpcode__
      // value. AlignOf and SizeOf return constant expressions rather than numbers; these fold to
      // the type's alignment and size once a data layout is known.
      GetConstOpcode = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__>>(new Alea.LLVMInterop.GetConstOpcodeBinder());
      AlignOf = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.AlignOfBinder());
      SizeOf = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.SizeOfBinder());
      // The Const* arithmetic entries fold or build constant expressions from constant operands of
      // one type. The NSW and NUW variants mark the result as free of signed or unsigned wrap,
      // which lets later passes assume overflow does not occur. The F variants are the
      // floating-point operations.
      ConstNeg = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNegBinder());
      ConstNSWNeg = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNSWNegBinder());
      ConstNUWNeg = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNUWNegBinder());
      ConstFNeg = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFNegBinder());
      ConstNot = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNotBinder());
      ConstAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstAddBinder());
      ConstNSWAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNSWAddBinder());
      ConstNUWAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNUWAddBinder());
      ConstFAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFAddBinder());
      ConstSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstSubBinder());
      ConstNSWSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNSWSubBinder());
      ConstNUWSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNUWSubBinder());
      ConstFSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFSubBinder());
      ConstMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstMulBinder());
      ConstNSWMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNSWMulBinder());
      ConstNUWMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstNUWMulBinder());
      ConstFMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFMulBinder());
      ConstUDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstUDivBinder());
      ConstSDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstSDivBinder());
      ConstExactSDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstExactSDivBinder());
      ConstFDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFDivBinder());
      ConstURem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstURemBinder());
      ConstSRem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstSRemBinder());
      ConstFRem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFRemBinder());
      ConstAnd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstAndBinder());
      ConstOr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstOrBinder());
      ConstXor = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstXorBinder());
      // ConstICmp and ConstFCmp take the predicate first and the two operands after it; they have
      // no builder argument. The integer and real predicate enums are distinct types, so the
      // compiler rejects passing one where the other is expected.
      ConstICmp = LazyExtensions.Create<Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstICmpBinder());
      ConstFCmp = LazyExtensions.Create<Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFCmpBinder());
      ConstShl = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstShlBinder());
      ConstLShr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstLShrBinder());
      ConstAShr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstAShrBinder());
      // ConstGEP and ConstInBoundsGEP take a base constant, a pointer to an array of index
      // constants and the index count. For a global of type [10 x i32], the indices (0, 3) address
      // its fourth element: the first index steps over the pointer and the second selects the
      // element.
      ConstGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.ConstGEPBinder());
      ConstInBoundsGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.ConstInBoundsGEPBinder());
      // Each cast entry takes the constant and the target type. The *OrBitCast forms choose a bit
      // cast when the widths already match, so ZExtOrBitCast from i8 to i32 zero-extends and from
      // i32 to i32 is a plain bit cast. ConstIntCast adds an isSigned LLVMBool that chooses sign
      // or zero extension when widening.
      ConstTrunc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstTruncBinder());
      ConstSExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstSExtBinder());
      ConstZExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstZExtBinder());
      ConstFPTrunc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFPTruncBinder());
      ConstFPExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFPExtBinder());
      ConstUIToFP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstUIToFPBinder());
      ConstSIToFP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstSIToFPBinder());
      ConstFPToUI = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFPToUIBinder());
      ConstFPToSI = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFPToSIBinder());
      ConstPtrToInt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstPtrToIntBinder());
      ConstIntToPtr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstIntToPtrBinder());
      ConstBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstBitCastBinder());
      ConstAddrSpaceCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstAddrSpaceCastBinder());
      ConstZExtOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstZExtOrBitCastBinder());
      ConstSExtOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstSExtOrBitCastBinder());
      ConstTruncOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstTruncOrBitCastBinder());
      ConstPointerCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstPointerCastBinder());
      ConstIntCast = LazyExtensions.Create<Func<IntPtr, IntPtr, int, IntPtr>>(new Alea.LLVMInterop.ConstIntCastBinder());
      ConstFPCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstFPCastBinder());
      // ConstSelect takes the condition first. The element entries take index constants.
      // ConstExtractValue and ConstInsertValue instead take a pointer to a native array of
      // unsigned indices and its count, so field 1 of field 0 of a nested struct is indices {0, 1}
      // with count 2.
      ConstSelect = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstSelectBinder());
      ConstExtractElement = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstExtractElementBinder());
      ConstInsertElement = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstInsertElementBinder());
      ConstShuffleVector = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.ConstShuffleVectorBinder());
      ConstExtractValue = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.ConstExtractValueBinder());
      ConstInsertValue = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.ConstInsertValueBinder());
      // ConstInlineAsm takes the function type, the asm text, the constraint string, and two
      // LLVMBool flags: side effects, then align-stack. The result is a callable value that
      // BuildCall can use as its callee.
      ConstInlineAsm = LazyExtensions.Create<Func<IntPtr, string, string, int, int, IntPtr>>(new Alea.LLVMInterop.ConstInlineAsmBinder());
      // BlockAddress takes a function and one of its basic blocks and yields the constant address
      // that an indirect branch can jump to.
      BlockAddress = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.BlockAddressBinder());
      // The global-value getters and setters work on functions and global variables alike.
      // GetGlobalParent returns the owning module, and IsDeclaration is nonzero for a global with
      // no body or initializer. The linkage and visibility entries pass the __LLVMLinkage__ and
      // __LLVMVisibility__ enums straight through in both directions.
      GetGlobalParent = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetGlobalParentBinder());
      IsDeclaration = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsDeclarationBinder());
      GetLinkage = LazyExtensions.Create<Func<IntPtr, __LLVMLinkage__>>(new Alea.LLVMInterop.GetLinkageBinder());
      SetLinkage = LazyExtensions.Create<Action<IntPtr, __LLVMLinkage__>>(new Alea.LLVMInterop.SetLinkageBinder());
      // GetSection resolves through BindString, and LLVM gives an empty section name when none was
      // set. GetAlignment and SetAlignment work in bytes, with 0 meaning the type's default
      // alignment.
      GetSection = LazyExtensions.Create<Func<IntPtr, string>>(new Alea.LLVMInterop.GetSectionBinder());
      SetSection = LazyExtensions.Create<Action<IntPtr, string>>(new Alea.LLVMInterop.SetSectionBinder());
      GetVisibility = LazyExtensions.Create<Func<IntPtr, __LLVMVisibility__>>(new Alea.LLVMInterop.GetVisibilityBinder());
      SetVisibility = LazyExtensions.Create<Action<IntPtr, __LLVMVisibility__>>(new Alea.LLVMInterop.SetVisibilityBinder());
      GetAlignment = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetAlignmentBinder());
      SetAlignment = LazyExtensions.Create<Action<IntPtr, uint>>(new Alea.LLVMInterop.SetAlignmentBinder());
      // AddGlobal creates a global variable of a value type in address space 0;
      // AddGlobalInAddressSpace takes the space as a trailing uint. A global's own handle has
      // pointer type, so TypeOf on a global of type i32 gives i32*. GetNamedGlobal returns
      // IntPtr.Zero when absent, and the global iterators stop on zero just as the function
      // iterators do.
      AddGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.AddGlobalBinder());
      AddGlobalInAddressSpace = LazyExtensions.Create<Func<IntPtr, IntPtr, string, uint, IntPtr>>(new Alea.LLVMInterop.AddGlobalInAddressSpaceBinder());
      GetNamedGlobal = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>(new Alea.LLVMInterop.GetNamedGlobalBinder());
      GetFirstGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetFirstGlobalBinder());
      GetLastGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetLastGlobalBinder());
      GetNextGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetNextGlobalBinder());
      GetPreviousGlobal = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetPreviousGlobalBinder());
      // DeleteGlobal removes and frees the global, leaving every handle to it dangling. Remaining
      // uses have to be redirected first, for instance with ReplaceAllUsesWith.
      DeleteGlobal = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DeleteGlobalBinder());
      // A global without an initializer is an external declaration. SetInitializer takes a
      // constant of the global's value type, and GetInitializer returns IntPtr.Zero when none is
      // set. The thread-local, constant and externally-initialized flags are LLVMBool ints, and
      // the thread-local mode is passed as __LLVMThreadLocalMode__.
      GetInitializer = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetInitializerBinder());
      SetInitializer = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.SetInitializerBinder());
      IsThreadLocal = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsThreadLocalBinder());
      SetThreadLocal = LazyExtensions.Create<Action<IntPtr, int>>(new Alea.LLVMInterop.SetThreadLocalBinder());
      IsGlobalConstant = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsGlobalConstantBinder());
      SetGlobalConstant = LazyExtensions.Create<Action<IntPtr, int>>(new Alea.LLVMInterop.SetGlobalConstantBinder());
      GetThreadLocalMode = LazyExtensions.Create<Func<IntPtr, __LLVMThreadLocalMode__>>(new Alea.LLVMInterop.GetThreadLocalModeBinder());
      SetThreadLocalMode = LazyExtensions.Create<Action<IntPtr, __LLVMThreadLocalMode__>>(new Alea.LLVMInterop.SetThreadLocalModeBinder());
      IsExternallyInitialized = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsExternallyInitializedBinder());
      SetExternallyInitialized = LazyExtensions.Create<Action<IntPtr, int>>(new Alea.LLVMInterop.SetExternallyInitializedBinder());
      // AddAlias takes the module, the alias type, the aliased constant and the name, in that
      // order. Because its three leading arguments are all IntPtr, swapping any two of them
      // compiles without complaint.
      AddAlias = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.AddAliasBinder());
      // DeleteFunction removes a function together with its body. GetIntrinsicID returns 0 for a
      // function that is not an intrinsic. Calling conventions are raw uints, with 0 as the C
      // convention. GetGC resolves through BindString; its C function returns a null pointer when
      // no collector is set.
      DeleteFunction = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DeleteFunctionBinder());
      GetIntrinsicID = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetIntrinsicIDBinder());
      GetFunctionCallConv = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetFunctionCallConvBinder());
      SetFunctionCallConv = LazyExtensions.Create<Action<IntPtr, uint>>(new Alea.LLVMInterop.SetFunctionCallConvBinder());
      GetGC = LazyExtensions.Create<Func<IntPtr, string>>(new Alea.LLVMInterop.GetGCBinder());
      SetGC = LazyExtensions.Create<Action<IntPtr, string>>(new Alea.LLVMInterop.SetGCBinder());
      // AddFunctionAttr, GetFunctionAttr and RemoveFunctionAttr pass the __LLVMAttribute__ enum,
      // which is a set of bit flags, and they resolve through Carried.
      // AddTargetDependentFunctionAttr resolves by name and takes a key string and a value string
      // instead.
      AddFunctionAttr = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>(new Alea.LLVMInterop.AddFunctionAttrBinder());
      AddTargetDependentFunctionAttr = LazyExtensions.Create<Action<IntPtr, string, string>>(new Alea.LLVMInterop.AddTargetDependentFunctionAttrBinder());
      GetFunctionAttr = LazyExtensions.Create<Func<IntPtr, __LLVMAttribute__>>(new Alea.LLVMInterop.GetFunctionAttrBinder());
      RemoveFunctionAttr = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>(new Alea.LLVMInterop.RemoveFunctionAttrBinder());
      // CountParams and GetParams follow the count-then-fill pattern: for three parameters,
      // GetParams writes three handles (24 bytes on 64-bit) into caller memory. GetParam indexes
      // from 0, and GetParamParent returns the owning function. The first/next/previous/last
      // parameter entries return IntPtr.Zero past either end.
      CountParams = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.CountParamsBinder());
      GetParams = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetParamsBinder());
      GetParam = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.GetParamBinder());
      GetParamParent = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetParamParentBinder());
      GetFirstParam = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetFirstParamBinder());
      GetLastParam = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetLastParamBinder());
      GetNextParam = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetNextParamBinder());
      GetPreviousParam = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetPreviousParamBinder());
      // AddAttribute, RemoveAttribute and GetAttribute act on one parameter with the same
      // __LLVMAttribute__ flags and also resolve through Carried. SetParamAlignment resolves by
      // name and takes the alignment in bytes.
      AddAttribute = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>(new Alea.LLVMInterop.AddAttributeBinder());
      RemoveAttribute = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>(new Alea.LLVMInterop.RemoveAttributeBinder());
      GetAttribute = LazyExtensions.Create<Func<IntPtr, __LLVMAttribute__>>(new Alea.LLVMInterop.GetAttributeBinder());
      SetParamAlignment = LazyExtensions.Create<Action<IntPtr, uint>>(new Alea.LLVMInterop.SetParamAlignmentBinder());
      // MDStringInContext and MDString take the text and its byte length, so a three-letter tag
      // passes 3. MDNodeInContext and MDNode take a pointer to an array of value handles and a
      // count. Nodes are uniqued, so building a node twice from the same operands yields the same
      // handle.
      MDStringInContext = LazyExtensions.Create<Func<IntPtr, string, uint, IntPtr>>(new Alea.LLVMInterop.MDStringInContextBinder());
      MDString = LazyExtensions.Create<Func<string, uint, IntPtr>>(new Alea.LLVMInterop.MDStringBinder());
      MDNodeInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.MDNodeInContextBinder());
      MDNode = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.MDNodeBinder());
      // GetMDString takes the metadata value and the address of an unsigned slot that receives the
      // text length. GetMDNodeNumOperands and GetMDNodeOperands follow the count-then-fill pattern
      // used for parameters and named metadata.
      GetMDString = LazyExtensions.Create<Func<IntPtr, IntPtr, string>>(new Alea.LLVMInterop.GetMDStringBinder());
      GetMDNodeNumOperands = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetMDNodeNumOperandsBinder());
      GetMDNodeOperands = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetMDNodeOperandsBinder());
      // A basic block has two handle forms. BasicBlockAsValue gives the value form used wherever a
      // value is expected, and ValueAsBasicBlock converts back. ValueIsBasicBlock is the test to
      // run before converting back, since a non-block value has no block form.
      BasicBlockAsValue = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.BasicBlockAsValueBinder());
      ValueIsBasicBlock = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.ValueIsBasicBlockBinder());
      ValueAsBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.ValueAsBasicBlockBinder());
      // GetBasicBlockTerminator returns IntPtr.Zero while a block has no terminator yet, which is
      // how an unfinished block can be recognized. GetEntryBasicBlock returns a function's first
      // block. CountBasicBlocks and GetBasicBlocks follow the count-then-fill pattern.
      GetBasicBlockParent = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetBasicBlockParentBinder());
      GetBasicBlockTerminator = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetBasicBlockTerminatorBinder());
      CountBasicBlocks = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.CountBasicBlocksBinder());
      GetBasicBlocks = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetBasicBlocksBinder());
      GetFirstBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetFirstBasicBlockBinder());
      GetLastBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetLastBasicBlockBinder());
      GetNextBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetNextBasicBlockBinder());
      GetPreviousBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetPreviousBasicBlockBinder());
      GetEntryBasicBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetEntryBasicBlockBinder());
      // AppendBasicBlock adds a block at the end of a function. InsertBasicBlock places the new
      // block before the block it is given, inside that block's function. The InContext forms take
      // the context as their first argument.
      AppendBasicBlockInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.AppendBasicBlockInContextBinder());
      AppendBasicBlock = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>(new Alea.LLVMInterop.AppendBasicBlockBinder());
      InsertBasicBlockInContext = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.InsertBasicBlockInContextBinder());
      InsertBasicBlock = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>(new Alea.LLVMInterop.InsertBasicBlockBinder());
      // DeleteBasicBlock unlinks a block and frees it. RemoveBasicBlockFromParent only unlinks it,
      // leaving the caller to reinsert or delete it. MoveBasicBlockBefore and MoveBasicBlockAfter
      // take the block to move first and the block to place it next to second.
      DeleteBasicBlock = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DeleteBasicBlockBinder());
      RemoveBasicBlockFromParent = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.RemoveBasicBlockFromParentBinder());
      MoveBasicBlockBefore = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.MoveBasicBlockBeforeBinder());
      MoveBasicBlockAfter = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.MoveBasicBlockAfterBinder());
      // GetFirstInstruction and GetLastInstruction return IntPtr.Zero for an empty block, and
      // GetNextInstruction walks forward until zero. InstructionEraseFromParent frees the
      // instruction, so when erasing during a walk, fetch the successor first.
      GetFirstInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetFirstInstructionBinder());
      GetLastInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetLastInstructionBinder());
      // Instruction metadata is keyed by the IDs from GetMDKindID. SetMetadata(inst, id, node)
      // attaches a node, and GetMetadata returns IntPtr.Zero when nothing is attached under that
      // ID. HasMetadata is nonzero when any metadata is attached at all.
      HasMetadata = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.HasMetadataBinder());
      GetMetadata = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.GetMetadataBinder());
      SetMetadata = LazyExtensions.Create<Action<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.SetMetadataBinder());
      GetInstructionParent = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetInstructionParentBinder());
      GetNextInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetNextInstructionBinder());
      GetPreviousInstruction = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetPreviousInstructionBinder());
      InstructionEraseFromParent = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.InstructionEraseFromParentBinder());
      // GetInstructionOpcode returns an __LLVMOpcode__, and GetICmpPredicate applies to integer
      // comparisons. In the call-site attribute entries, index 0 is the return value and 1 the
      // first argument, so marking the second argument uses index 2.
      GetInstructionOpcode = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__>>(new Alea.LLVMInterop.GetInstructionOpcodeBinder());
      GetICmpPredicate = LazyExtensions.Create<Func<IntPtr, __LLVMIntPredicate__>>(new Alea.LLVMInterop.GetICmpPredicateBinder());
      SetInstructionCallConv = LazyExtensions.Create<Action<IntPtr, uint>>(new Alea.LLVMInterop.SetInstructionCallConvBinder());
      GetInstructionCallConv = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetInstructionCallConvBinder());
      AddInstrAttribute = LazyExtensions.Create<Action<IntPtr, uint, __LLVMAttribute__>>(new Alea.LLVMInterop.AddInstrAttributeBinder());
      RemoveInstrAttribute = LazyExtensions.Create<Action<IntPtr, uint, __LLVMAttribute__>>(new Alea.LLVMInterop.RemoveInstrAttributeBinder());
      SetInstrParamAlignment = LazyExtensions.Create<Action<IntPtr, uint, uint>>(new Alea.LLVMInterop.SetInstrParamAlignmentBinder());
      // IsTailCall and SetTailCall read and set the tail marker on a call as an LLVMBool.
      // GetSwitchDefaultDest returns the block a switch jumps to when no case matches.
      IsTailCall = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.IsTailCallBinder());
      SetTailCall = LazyExtensions.Create<Action<IntPtr, int>>(new Alea.LLVMInterop.SetTailCallBinder());
      GetSwitchDefaultDest = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetSwitchDefaultDestBinder());
      // AddIncoming takes a phi, two parallel native arrays and one count; value i arrives from
      // block i. With values {a, b}, blocks {b1, b2} and count 2, the phi yields a when entered
      // from b1 and b when entered from b2. CountIncoming, GetIncomingValue and GetIncomingBlock
      // read the pairs back by the same index.
      AddIncoming = LazyExtensions.Create<Action<IntPtr, IntPtr, IntPtr, uint>>(new Alea.LLVMInterop.AddIncomingBinder());
      CountIncoming = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.CountIncomingBinder());
      GetIncomingValue = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.GetIncomingValueBinder());
      GetIncomingBlock = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.GetIncomingBlockBinder());
      // The caller owns a builder from CreateBuilder or CreateBuilderInContext and frees it with
      // DisposeBuilder. A new builder has no position until a Position entry sets one, and the
      // Build* entries then insert at that position. PositionBuilderAtEnd is the usual way to
      // start filling a new block.
      CreateBuilderInContext = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.CreateBuilderInContextBinder());
      CreateBuilder = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.CreateBuilderBinder());
      PositionBuilder = LazyExtensions.Create<Action<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.PositionBuilderBinder());
      PositionBuilderBefore = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.PositionBuilderBeforeBinder());
      PositionBuilderAtEnd = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.PositionBuilderAtEndBinder());
      // GetInsertBlock returns IntPtr.Zero after ClearInsertionPosition. InsertIntoBuilder places
      // an instruction created elsewhere at the current position, and the WithName form also names
      // it as it goes in.
      GetInsertBlock = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetInsertBlockBinder());
      ClearInsertionPosition = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.ClearInsertionPositionBinder());
      InsertIntoBuilder = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.InsertIntoBuilderBinder());
      InsertIntoBuilderWithName = LazyExtensions.Create<Action<IntPtr, IntPtr, string>>(new Alea.LLVMInterop.InsertIntoBuilderWithNameBinder());
      DisposeBuilder = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DisposeBuilderBinder());
      // SetCurrentDebugLocation stores a location node that later Build* calls attach to the
      // instructions they create. GetCurrentDebugLocation reads it back. SetInstDebugLocation
      // applies the current location to an instruction that was built before the location was set.
      SetCurrentDebugLocation = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.SetCurrentDebugLocationBinder());
      GetCurrentDebugLocation = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetCurrentDebugLocationBinder());
      SetInstDebugLocation = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.SetInstDebugLocationBinder());
      // Terminators end a block. BuildRet takes a single return value. BuildAggregateRet takes an
      // array of values and a count and returns them together as one struct. BuildCondBr takes the
      // condition, then the true block, then the false block.
      BuildRetVoid = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.BuildRetVoidBinder());
      BuildRet = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.BuildRetBinder());
      BuildAggregateRet = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.BuildAggregateRetBinder());
      BuildBr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.BuildBrBinder());
      BuildCondBr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.BuildCondBrBinder());
      // BuildSwitch takes the tested value, the default block and a case count that only reserves
      // space; cases are added afterwards with AddCase(switch, constant, block). BuildIndirectBr
      // likewise takes a reservation count, and AddDestination registers each possible target.
      BuildSwitch = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.BuildSwitchBinder());
      BuildIndirectBr = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.BuildIndirectBrBinder());
      // BuildInvoke makes a call that resumes at the normal block on return and at the unwind
      // block on an exception. Its arguments are the callee, the argument array and count, the
      // normal block, the unwind block and the result name.
      BuildInvoke = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildInvokeBinder());
      // BuildLandingPad takes the result type, the personality function, a clause-count
      // reservation and a name. Clauses are added one at a time with AddClause, and SetCleanup
      // marks the pad as a cleanup. BuildResume rethrows the value a landing pad caught.
      BuildLandingPad = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>(new Alea.LLVMInterop.BuildLandingPadBinder());
      BuildResume = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.BuildResumeBinder());
      BuildUnreachable = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.BuildUnreachableBinder());
      AddCase = LazyExtensions.Create<Action<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.AddCaseBinder());
      AddDestination = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.AddDestinationBinder());
      AddClause = LazyExtensions.Create<Action<IntPtr, IntPtr>>(new Alea.LLVMInterop.AddClauseBinder());
      SetCleanup = LazyExtensions.Create<Action<IntPtr, int>>(new Alea.LLVMInterop.SetCleanupBinder());
      // The binary builders take the builder, two operands of one type and a name for the result.
      // An empty name leaves the result unnamed, and a name already in use gets a numeric suffix.
      // When both operands are constants, the builder may return a folded constant instead of a
      // new instruction.
      BuildAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildAddBinder());
      BuildNSWAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNSWAddBinder());
      BuildNUWAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNUWAddBinder());
      BuildFAdd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFAddBinder());
      BuildSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildSubBinder());
      BuildNSWSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNSWSubBinder());
      BuildNUWSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNUWSubBinder());
      BuildFSub = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFSubBinder());
      BuildMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildMulBinder());
      BuildNSWMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNSWMulBinder());
      BuildNUWMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNUWMulBinder());
      BuildFMul = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFMulBinder());
      BuildUDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildUDivBinder());
      BuildSDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildSDivBinder());
      BuildExactSDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildExactSDivBinder());
      BuildFDiv = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFDivBinder());
      BuildURem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildURemBinder());
      BuildSRem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildSRemBinder());
      BuildFRem = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFRemBinder());
      BuildShl = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildShlBinder());
      BuildLShr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildLShrBinder());
      BuildAShr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildAShrBinder());
      BuildAnd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildAndBinder());
      BuildOr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildOrBinder());
      BuildXor = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildXorBinder());
      // BuildBinOp takes the opcode as an __LLVMOpcode__ value and builds the same instructions as
      // the specific entries above. It lets a caller choose the operation at run time instead of
      // picking an entry.
      BuildBinOp = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildBinOpBinder());
      // The unary builders take one operand. Neg builds 0 − x, and FNeg is its floating-point
      // counterpart. Not builds x xor all-ones, so Not on an i8 holding 5 yields 250.
      BuildNeg = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNegBinder());
      BuildNSWNeg = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNSWNegBinder());
      BuildNUWNeg = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNUWNegBinder());
      BuildFNeg = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFNegBinder());
      BuildNot = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildNotBinder());
      // BuildMalloc and BuildArrayMalloc emit a call to the C allocator sized for the type,
      // multiplied by the count value in the array form. BuildAlloca and BuildArrayAlloca reserve
      // stack space in the current function. BuildFree emits the matching release call for a
      // pointer obtained from malloc.
      BuildMalloc = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildMallocBinder());
      BuildArrayMalloc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildArrayMallocBinder());
      BuildAlloca = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildAllocaBinder());
      BuildArrayAlloca = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildArrayAllocaBinder());
      BuildFree = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.BuildFreeBinder());
      // BuildLoad takes the address to read from. BuildStore takes the value first and the address
      // second, and returns the store instruction. GetVolatile and SetVolatile read and set the
      // volatile flag of a load or store as an LLVMBool.
      BuildLoad = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildLoadBinder());
      BuildStore = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.BuildStoreBinder());
      // BuildGEP and BuildInBoundsGEP take a pointer, a native index array and its count.
      // BuildStructGEP takes a single field number as a uint: for a pointer to { i32, double },
      // field 1 yields a double* to the second member.
      BuildGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>(new Alea.LLVMInterop.BuildGEPBinder());
      BuildInBoundsGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>(new Alea.LLVMInterop.BuildInBoundsGEPBinder());
      BuildStructGEP = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, string, IntPtr>>(new Alea.LLVMInterop.BuildStructGEPBinder());
      // BuildGlobalString creates a private global array holding the text and returns that global,
      // whose type is a pointer to the array. BuildGlobalStringPtr returns an i8* to the first
      // character instead, ready for a C-string parameter. Both need a builder positioned inside a
      // function, since the new global is added to that function's module.
      BuildGlobalString = LazyExtensions.Create<Func<IntPtr, string, string, IntPtr>>(new Alea.LLVMInterop.BuildGlobalStringBinder());
      BuildGlobalStringPtr = LazyExtensions.Create<Func<IntPtr, string, string, IntPtr>>(new Alea.LLVMInterop.BuildGlobalStringPtrBinder());
      GetVolatile = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.GetVolatileBinder());
      SetVolatile = LazyExtensions.Create<Action<IntPtr, int>>(new Alea.LLVMInterop.SetVolatileBinder());
      // The cast builders take the value, the target type and a name. The *OrBitCast forms pick a
      // bit cast when source and target widths match. BuildCast takes the cast opcode explicitly,
      // and BuildPointerCast and BuildFPCast choose the right cast for pointer and floating-point
      // operands.
      BuildTrunc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildTruncBinder());
      BuildZExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildZExtBinder());
      BuildSExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildSExtBinder());
      BuildFPToUI = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFPToUIBinder());
      BuildFPToSI = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFPToSIBinder());
      BuildUIToFP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildUIToFPBinder());
      BuildSIToFP = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildSIToFPBinder());
      BuildFPTrunc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFPTruncBinder());
      BuildFPExt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFPExtBinder());
      BuildPtrToInt = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildPtrToIntBinder());
      BuildIntToPtr = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildIntToPtrBinder());
      BuildBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildBitCastBinder());
      BuildAddrSpaceCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildAddrSpaceCastBinder());
      BuildZExtOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildZExtOrBitCastBinder());
      BuildSExtOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildSExtOrBitCastBinder());
      BuildTruncOrBitCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildTruncOrBitCastBinder());
      BuildCast = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildCastBinder());
      BuildPointerCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildPointerCastBinder());
      BuildIntCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildIntCastBinder());
      BuildFPCast = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFPCastBinder());
      // BuildICmp and BuildFCmp take the builder, then the predicate, then the two operands and a
      // name. The result is i1, or a vector of i1 when the operands are vectors.
      BuildICmp = LazyExtensions.Create<Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildICmpBinder());
      BuildFCmp = LazyExtensions.Create<Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildFCmpBinder());
      // BuildPhi takes only a result type and a name. The new phi has no incoming pairs until
      // AddIncoming supplies them, and it has to stand at the start of its block, before any
      // non-phi instruction.
      BuildPhi = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildPhiBinder());
      // BuildCall takes the callee, a native array of argument handles and the argument count. A
      // call to a function returning void must get an empty name, because LLVM refuses to name a
      // void value.
      BuildCall = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>(new Alea.LLVMInterop.BuildCallBinder());
      // BuildSelect takes the condition, then the value for true, then the value for false.
      // BuildVAArg reads the next variadic argument of the given type from a va_list pointer.
      BuildSelect = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildSelectBinder());
      BuildVAArg = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildVAArgBinder());
      // The vector element builders take index values, so a constant i32 2 selects the third lane.
      // BuildExtractValue and BuildInsertValue take a single field number as a uint. The insert
      // forms return a new vector or aggregate and leave the original unchanged.
      BuildExtractElement = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildExtractElementBinder());
      BuildInsertElement = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildInsertElementBinder());
      BuildShuffleVector = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildShuffleVectorBinder());
      BuildExtractValue = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, string, IntPtr>>(new Alea.LLVMInterop.BuildExtractValueBinder());
      BuildInsertValue = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>(new Alea.LLVMInterop.BuildInsertValueBinder());
      // BuildIsNull and BuildIsNotNull compare a value with zero and yield an i1. BuildPtrDiff
      // subtracts two pointers of one type and divides by the element size, so two i32* values 8
      // bytes apart give 2.
      BuildIsNull = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildIsNullBinder());
      BuildIsNotNull = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildIsNotNullBinder());
      BuildPtrDiff = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.BuildPtrDiffBinder());
      // BuildAtomicRMW takes the operation enum, the pointer, the operand, the ordering enum and a
      // singleThread LLVMBool, in that order. Its result is the value that was in memory before
      // the update.
      BuildAtomicRMW = LazyExtensions.Create<Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr>>(new Alea.LLVMInterop.BuildAtomicRMWBinder());
      // A module provider wraps an existing module, and DisposeModuleProvider frees that module. A
      // module handed to a provider is therefore not disposed a second time with DisposeModule.
      CreateModuleProviderForExistingModule = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.CreateModuleProviderForExistingModuleBinder());
      DisposeModuleProvider = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DisposeModuleProviderBinder());
      // The memory-buffer constructors report through out-parameters. Their IntPtr arguments are
      // addresses that receive a buffer handle and a char* error message. The int result is
      // nonzero on failure; in that case the message slot is set and is later released through
      // DisposeMessage.
      CreateMemoryBufferWithContentsOfFile = LazyExtensions.Create<Func<string, IntPtr, IntPtr, int>>(new Alea.LLVMInterop.CreateMemoryBufferWithContentsOfFileBinder());
      CreateMemoryBufferWithSTDIN = LazyExtensions.Create<Func<IntPtr, IntPtr, int>>(new Alea.LLVMInterop.CreateMemoryBufferWithSTDINBinder());
      // CreateMemoryBufferWithMemoryRange takes the data, its length as an IntPtr because the C
      // type is size_t, a buffer name, and an LLVMBool requiring the data to end in a zero byte.
      // The Copy form takes no such flag and keeps its own copy of the bytes.
      CreateMemoryBufferWithMemoryRange = LazyExtensions.Create<Func<string, IntPtr, string, int, IntPtr>>(new Alea.LLVMInterop.CreateMemoryBufferWithMemoryRangeBinder());
      CreateMemoryBufferWithMemoryRangeCopy = LazyExtensions.Create<Func<string, IntPtr, string, IntPtr>>(new Alea.LLVMInterop.CreateMemoryBufferWithMemoryRangeCopyBinder());
      // GetBufferStart resolves through Carried and returns the contents as a string.
      // GetBufferSize returns the byte count as an IntPtr because the C type is size_t; reading it
      // with ToInt64 keeps sizes above 2 GB intact in a 64-bit process.
      GetBufferStart = LazyExtensions.Create<Func<IntPtr, string>>(new Alea.LLVMInterop.GetBufferStartBinder());
      GetBufferSize = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.GetBufferSizeBinder());
      DisposeMemoryBuffer = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DisposeMemoryBufferBinder());
      // GetGlobalPassRegistry yields the registry that InitializeCore expects. CreatePassManager
      // makes a module-level manager. The function-level managers are created from a module or, in
      // the older form, from a module provider.
      GetGlobalPassRegistry = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.GetGlobalPassRegistryBinder());
      CreatePassManager = LazyExtensions.Create<Func<IntPtr>>(new Alea.LLVMInterop.CreatePassManagerBinder());
      CreateFunctionPassManagerForModule = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.CreateFunctionPassManagerForModuleBinder());
      CreateFunctionPassManager = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.CreateFunctionPassManagerBinder());
      // RunPassManager returns nonzero when any pass changed the module. A function pass manager
      // is used in a fixed order: InitializeFunctionPassManager once, RunFunctionPassManager for
      // each function, FinalizeFunctionPassManager once, and then DisposePassManager. Each of the
      // first three returns nonzero if something changed.
      RunPassManager = LazyExtensions.Create<Func<IntPtr, IntPtr, int>>(new Alea.LLVMInterop.RunPassManagerBinder());
      InitializeFunctionPassManager = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.InitializeFunctionPassManagerBinder());
      RunFunctionPassManager = LazyExtensions.Create<Func<IntPtr, IntPtr, int>>(new Alea.LLVMInterop.RunFunctionPassManagerBinder());
      FinalizeFunctionPassManager = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.FinalizeFunctionPassManagerBinder());
      DisposePassManager = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DisposePassManagerBinder());
      // StartMultithreaded returns nonzero when LLVM is running in thread-safe mode, and
      // IsMultithreaded reports the current state. These switches are process-wide and affect no
      // particular context or module.
      StartMultithreaded = LazyExtensions.Create<Func<int>>(new Alea.LLVMInterop.StartMultithreadedBinder());
      StopMultithreaded = LazyExtensions.Create<Action>(new Alea.LLVMInterop.StopMultithreadedBinder());
      IsMultithreaded = LazyExtensions.Create<Func<int>>(new Alea.LLVMInterop.IsMultithreadedBinder());
      // The bitcode writers return 0 on success. WriteBitcodeToFile takes a path. WriteBitcodeToFD
      // takes a file descriptor followed by two LLVMBool flags, whether to close it and whether to
      // write unbuffered. WriteBitcodeToFileHandle takes a bare handle.
      WriteBitcodeToFile = LazyExtensions.Create<Func<IntPtr, string, int>>(new Alea.LLVMInterop.WriteBitcodeToFileBinder());
      WriteBitcodeToFD = LazyExtensions.Create<Func<IntPtr, int, int, int, int>>(new Alea.LLVMInterop.WriteBitcodeToFDBinder());
      WriteBitcodeToFileHandle = LazyExtensions.Create<Func<IntPtr, int, int>>(new Alea.LLVMInterop.WriteBitcodeToFileHandleBinder());
      // The load, store and alloca alignment entries resolve through Carried rather than by symbol
      // name, and they carry alignments as plain uints. GetInstructionFlags is bound by name and
      // returns an int.
      SetLoadAlignment = LazyExtensions.Create<Action<IntPtr, uint>>(new Alea.LLVMInterop.SetLoadAlignmentBinder());
      GetLoadAlignment = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetLoadAlignmentBinder());
      SetStoreAlignment = LazyExtensions.Create<Action<IntPtr, uint>>(new Alea.LLVMInterop.SetStoreAlignmentBinder());
      GetStoreAlignment = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetStoreAlignmentBinder());
      SetAllocaAlignment = LazyExtensions.Create<Action<IntPtr, uint>>(new Alea.LLVMInterop.SetAllocaAlignmentBinder());
      GetAllocaAlignment = LazyExtensions.Create<Func<IntPtr, uint>>(new Alea.LLVMInterop.GetAllocaAlignmentBinder());
      GetInstructionFlags = LazyExtensions.Create<Func<IntPtr, int>>(new Alea.LLVMInterop.GetInstructionFlagsBinder());
      // AddCallAttribute takes an instruction handle and an __LLVMAttribute__ value. Like every
      // entry here that takes or returns that enum, it resolves through Carried.
      AddCallAttribute = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>(new Alea.LLVMInterop.AddCallAttributeBinder());
      // CreateDIBuilder maps one IntPtr to a debug-info builder handle that DisposeDIBuilder
      // releases; both come from Carried. The DIBuilder* entries after them all take an IntPtr as
      // their first argument.
      CreateDIBuilder = LazyExtensions.Create<Func<IntPtr, IntPtr>>(new Alea.LLVMInterop.CreateDIBuilderBinder());
      DisposeDIBuilder = LazyExtensions.Create<Action<IntPtr>>(new Alea.LLVMInterop.DisposeDIBuilderBinder());
      DIBuilderCreateCompileUnit = LazyExtensions.Create<Action<IntPtr, string, string>>(new Alea.LLVMInterop.DIBuilderCreateCompileUnitBinder());
      DIBuilderCreateFile = LazyExtensions.Create<Func<IntPtr, string, string, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateFileBinder());
      // The type-describing debug-info entries carry several ulong and uint arguments next to each
      // other. Swapping two of the same type still compiles, so their order has to be checked
      // against the native function by hand.
      DIBuilderCreateBasicType = LazyExtensions.Create<Func<IntPtr, string, ulong, ulong, uint, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateBasicTypeBinder());
      DIBuilderCreatePointerType = LazyExtensions.Create<Func<IntPtr, IntPtr, ulong, ulong, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreatePointerTypeBinder());
      DIBuilderCreateQualifiedType = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateQualifiedTypeBinder());
      DIBuilderCreateSubroutineType = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateSubroutineTypeBinder());
      // DIBuilderCreateMethod is one of four debug-info entries that resolve through NotCarried<T>
      // with a symbol name instead of a Carried member. The other three are
      // DIBuilderCreateGlobalVariable, DIBuilderCreateStaticVariable and DIBuilderCreateFunction.
      DIBuilderCreateMethod = LazyExtensions.Create<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateMethodBinder());
      DIBuilderCreateLocalVariable = LazyExtensions.Create<Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateLocalVariableBinder());
      DIBuilderCreateGlobalVariable = LazyExtensions.Create<Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateGlobalVariableBinder());
      DIBuilderCreateStaticVariable = LazyExtensions.Create<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateStaticVariableBinder());
      // The two declare inserters share one delegate shape, four IntPtr arguments and an IntPtr
      // result. Only the entry chosen decides whether the result is placed at the end of a block
      // or before an instruction.
      DIBuilderInsertDeclareAtEnd = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderInsertDeclareAtEndBinder());
      DIBuilderInsertDeclareBefore = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderInsertDeclareBeforeBinder());
      DIBuilderCreateLexicalBlock = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateLexicalBlockBinder());
      DIBuilderCreateArrayType = LazyExtensions.Create<Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateArrayTypeBinder());
      DIBuilderGetOrCreateSubrange = LazyExtensions.Create<Func<IntPtr, ulong, ulong, IntPtr>>(new Alea.LLVMInterop.DIBuilderGetOrCreateSubrangeBinder());
      // DIBuilderGetOrCreateArray and DIBuilderGetOrCreateTypeArray take a uint count before the
      // IntPtr array. That is the reverse of the IR-building entries above, which take the array
      // pointer first and the count after it.
      DIBuilderGetOrCreateArray = LazyExtensions.Create<Func<IntPtr, uint, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderGetOrCreateArrayBinder());
      DIBuilderGetOrCreateTypeArray = LazyExtensions.Create<Func<IntPtr, uint, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderGetOrCreateTypeArrayBinder());
      DIBuilderCreateStructType = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateStructTypeBinder());
      DIBuilderCreateMemberType = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateMemberTypeBinder());
      // DIBuilderCreateFunction is the last entry. Adding another entry takes an assignment here
      // with the right Create<T> type, a binder class below whose FSharpFunc<Unit, T> matches it,
      // and the symbol name or Carried member that it resolves.
      DIBuilderCreateFunction = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>>(new Alea.LLVMInterop.DIBuilderCreateFunctionBinder());
    }

    // The closures handed to the table entries above: each binds its entry of the LLVM C API
    // when the entry is first read.
    [Serializable]
    internal sealed class InitializeCoreBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      /// <summary>
      /// Invoke never reads its unit argument, which F# represents as null. It returns whatever
      /// Bind yields for the named C function and requested delegate type, and the enclosing Lazy
      /// keeps that result. If Bind throws, the Lazy rethrows the same exception on every later
      /// read, so a failed lookup is not retried.
      /// </summary>
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMInitializeCore");
    }

    /// <summary>
    /// [Serializable] allows a binder to be serialized. It holds no fields, so only its type is
    /// recorded, and a deserialized copy resolves the same entry again when invoked.
    /// </summary>
    [Serializable]
    internal sealed class ShutdownBinder : FSharpFunc<Unit, Action>
    {
      /// <summary>
      /// Shutdown takes no arguments and returns nothing, so its delegate type is the plain Action.
      /// </summary>
      public override Action Invoke(Unit unitVar) => Bind<Action>("LLVMShutdown");
    }

    [Serializable]
    internal sealed class CreateMessageBinder : FSharpFunc<Unit, Func<string, StringBuilder>>
    {
      /// <summary>
      /// The delegate comes ready-made from Carried, so this binder performs no name lookup of its
      /// own and only hands that delegate to the Lazy.
      /// </summary>
      public override Func<string, StringBuilder> Invoke(Unit unitVar) => Carried.CreateMessage();
    }

    [Serializable]
    internal sealed class DisposeMessageBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      /// <summary>
      /// DisposeMessage takes the raw IntPtr of a message, which is the form in which out-parameter
      /// error messages arrive from PrintModuleToFile and the memory-buffer constructors.
      /// </summary>
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeMessage");
    }

    [Serializable]
    internal sealed class ResetFatalErrorHandlerBinder : FSharpFunc<Unit, Action>
    {
      public override Action Invoke(Unit unitVar) => Bind<Action>("LLVMResetFatalErrorHandler");
    }

    [Serializable]
    internal sealed class EnablePrettyStackTraceBinder : FSharpFunc<Unit, Action>
    {
      public override Action Invoke(Unit unitVar) => Bind<Action>("LLVMEnablePrettyStackTrace");
    }

    [Serializable]
    internal sealed class ContextCreateBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      /// <summary>
      /// Each call of the bound delegate creates a fresh context, while the Lazy around it resolves
      /// the entry point only once.
      /// </summary>
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMContextCreate");
    }

    [Serializable]
    internal sealed class GetGlobalContextBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMGetGlobalContext");
    }

    [Serializable]
    internal sealed class ContextDisposeBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMContextDispose");
    }

    [Serializable]
    internal sealed class GetMDKindIDInContextBinder : FSharpFunc<Unit, Func<IntPtr, string, uint, uint>>
    {
      /// <summary>
      /// The uint is the byte length of the kind name, so passing a length shorter than the text
      /// looks up a prefix of the name.
      /// </summary>
      public override Func<IntPtr, string, uint, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, uint>>("LLVMGetMDKindIDInContext");
    }

    [Serializable]
    internal sealed class GetMDKindIDBinder : FSharpFunc<Unit, Func<string, uint, uint>>
    {
      public override Func<string, uint, uint> Invoke(Unit unitVar) => Bind<Func<string, uint, uint>>("LLVMGetMDKindID");
    }

    [Serializable]
    internal sealed class ModuleCreateWithNameBinder : FSharpFunc<Unit, Func<string, IntPtr>>
    {
      public override Func<string, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, IntPtr>>("LLVMModuleCreateWithName");
    }

    [Serializable]
    internal sealed class ModuleCreateWithNameInContextBinder : FSharpFunc<Unit, Func<string, IntPtr, IntPtr>>
    {
      public override Func<string, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, IntPtr, IntPtr>>("LLVMModuleCreateWithNameInContext");
    }

    [Serializable]
    internal sealed class DisposeModuleBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeModule");
    }

    [Serializable]
    internal sealed class GetDataLayoutBinder : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      /// <summary>
      /// BindString takes no type argument, because its result is fixed at Func&lt;IntPtr,
      /// string&gt;. That shape is shared by GetDataLayout, GetTarget, GetStructName, GetValueName,
      /// GetSection and GetGC, whose C results are text owned by LLVM.
      /// </summary>
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetDataLayout");
    }

    [Serializable]
    internal sealed class SetDataLayoutBinder : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetDataLayout");
    }

    [Serializable]
    internal sealed class GetTargetBinder : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetTarget");
    }

    [Serializable]
    internal sealed class SetTargetBinder : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetTarget");
    }

    [Serializable]
    internal sealed class DumpModuleBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDumpModule");
    }

    [Serializable]
    internal sealed class PrintModuleToFileBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr, int>>
    {
      /// <summary>
      /// The third delegate argument is an IntPtr rather than an out parameter. The caller supplies
      /// the address of a pointer-sized slot and reads the message pointer from it after a nonzero
      /// result.
      /// </summary>
      public override Func<IntPtr, string, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr, int>>("LLVMPrintModuleToFile");
    }

    [Serializable]
    internal sealed class PrintModuleToStringBinder : FSharpFunc<Unit, Func<IntPtr, StringBuilder>>
    {
      /// <summary>
      /// BindMessage likewise takes only a name and yields Func&lt;IntPtr, StringBuilder&gt;. It
      /// serves PrintModuleToString, PrintTypeToString and PrintValueToString, whose C results are
      /// heap copies that LLVM expects to be returned through LLVMDisposeMessage.
      /// </summary>
      public override Func<IntPtr, StringBuilder> Invoke(Unit unitVar) => BindMessage("LLVMPrintModuleToString");
    }

    [Serializable]
    internal sealed class SetModuleInlineAsmBinder : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetModuleInlineAsm");
    }

    [Serializable]
    internal sealed class GetModuleContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetModuleContext");
    }

    [Serializable]
    internal sealed class GetTypeByNameBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMGetTypeByName");
    }

    [Serializable]
    internal sealed class GetNamedMetadataNumOperandsBinder : FSharpFunc<Unit, Func<IntPtr, string, uint>>
    {
      public override Func<IntPtr, string, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint>>("LLVMGetNamedMetadataNumOperands");
    }

    [Serializable]
    internal sealed class GetNamedMetadataOperandsBinder : FSharpFunc<Unit, Action<IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// The third argument is the destination buffer, which must already have room for the count
      /// that GetNamedMetadataNumOperands reported for the same name.
      /// </summary>
      public override Action<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, string, IntPtr>>("LLVMGetNamedMetadataOperands");
    }

    [Serializable]
    internal sealed class AddNamedMetadataOperandBinder : FSharpFunc<Unit, Action<IntPtr, string, IntPtr>>
    {
      public override Action<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, string, IntPtr>>("LLVMAddNamedMetadataOperand");
    }

    [Serializable]
    internal sealed class AddFunctionBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr, IntPtr>>("LLVMAddFunction");
    }

    [Serializable]
    internal sealed class GetNamedFunctionBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMGetNamedFunction");
    }

    [Serializable]
    internal sealed class GetFirstFunctionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstFunction");
    }

    [Serializable]
    internal sealed class GetLastFunctionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastFunction");
    }

    [Serializable]
    internal sealed class GetNextFunctionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextFunction");
    }

    [Serializable]
    internal sealed class GetPreviousFunctionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousFunction");
    }

    [Serializable]
    internal sealed class GetTypeKindBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMTypeKind__>>
    {
      /// <summary>
      /// The delegate returns the enum type directly, so its numbering must follow the C enum of
      /// the loaded library.
      /// </summary>
      public override Func<IntPtr, __LLVMTypeKind__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMTypeKind__>>("LLVMGetTypeKind");
    }

    [Serializable]
    internal sealed class TypeIsSizedBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMTypeIsSized");
    }

    [Serializable]
    internal sealed class GetTypeContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetTypeContext");
    }

    [Serializable]
    internal sealed class DumpTypeBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDumpType");
    }

    [Serializable]
    internal sealed class PrintTypeToStringBinder : FSharpFunc<Unit, Func<IntPtr, StringBuilder>>
    {
      public override Func<IntPtr, StringBuilder> Invoke(Unit unitVar) => BindMessage("LLVMPrintTypeToString");
    }

    [Serializable]
    internal sealed class Int1TypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt1TypeInContext");
    }

    [Serializable]
    internal sealed class Int8TypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt8TypeInContext");
    }

    [Serializable]
    internal sealed class Int16TypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt16TypeInContext");
    }

    [Serializable]
    internal sealed class Int32TypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt32TypeInContext");
    }

    [Serializable]
    internal sealed class Int64TypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMInt64TypeInContext");
    }

    [Serializable]
    internal sealed class IntTypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMIntTypeInContext");
    }

    [Serializable]
    internal sealed class Int1TypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt1Type");
    }

    [Serializable]
    internal sealed class Int8TypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt8Type");
    }

    [Serializable]
    internal sealed class Int16TypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt16Type");
    }

    [Serializable]
    internal sealed class Int32TypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt32Type");
    }

    [Serializable]
    internal sealed class Int64TypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMInt64Type");
    }

    [Serializable]
    internal sealed class IntTypeBinder : FSharpFunc<Unit, Func<uint, IntPtr>>
    {
      public override Func<uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<uint, IntPtr>>("LLVMIntType");
    }

    [Serializable]
    internal sealed class GetIntTypeWidthBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetIntTypeWidth");
    }

    [Serializable]
    internal sealed class HalfTypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMHalfTypeInContext");
    }

    [Serializable]
    internal sealed class FloatTypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMFloatTypeInContext");
    }

    [Serializable]
    internal sealed class DoubleTypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMDoubleTypeInContext");
    }

    [Serializable]
    internal sealed class X86FP80TypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMX86FP80TypeInContext");
    }

    [Serializable]
    internal sealed class FP128TypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMFP128TypeInContext");
    }

    [Serializable]
    internal sealed class PPCFP128TypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMPPCFP128TypeInContext");
    }

    [Serializable]
    internal sealed class HalfTypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMHalfType");
    }

    [Serializable]
    internal sealed class FloatTypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMFloatType");
    }

    [Serializable]
    internal sealed class DoubleTypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMDoubleType");
    }

    [Serializable]
    internal sealed class X86FP80TypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMX86FP80Type");
    }

    [Serializable]
    internal sealed class FP128TypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMFP128Type");
    }

    [Serializable]
    internal sealed class PPCFP128TypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMPPCFP128Type");
    }

    [Serializable]
    internal sealed class FunctionTypeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>
    {
      /// <summary>
      /// Argument order is return type, parameter array, count, vararg flag. A function with no
      /// parameters passes count 0, and its array pointer can be IntPtr.Zero.
      /// </summary>
      public override Func<IntPtr, IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, int, IntPtr>>("LLVMFunctionType");
    }

    [Serializable]
    internal sealed class IsFunctionVarArgBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsFunctionVarArg");
    }

    [Serializable]
    internal sealed class GetReturnTypeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetReturnType");
    }

    [Serializable]
    internal sealed class CountParamTypesBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountParamTypes");
    }

    [Serializable]
    internal sealed class GetParamTypesBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetParamTypes");
    }

    [Serializable]
    internal sealed class StructTypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>
    {
      /// <summary>
      /// Same shape as StructType plus a leading context. A struct with count 0 is a valid empty
      /// struct.
      /// </summary>
      public override Func<IntPtr, IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, int, IntPtr>>("LLVMStructTypeInContext");
    }

    [Serializable]
    internal sealed class StructTypeBinder : FSharpFunc<Unit, Func<IntPtr, uint, int, IntPtr>>
    {
      public override Func<IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, int, IntPtr>>("LLVMStructType");
    }

    [Serializable]
    internal sealed class StructCreateNamedBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMStructCreateNamed");
    }

    [Serializable]
    internal sealed class GetStructNameBinder : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetStructName");
    }

    [Serializable]
    internal sealed class StructSetBodyBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr, uint, int>>
    {
      /// <summary>
      /// LLVM accepts a body only on a struct that is still opaque, so StructSetBody is called once
      /// per named struct.
      /// </summary>
      public override Action<IntPtr, IntPtr, uint, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, uint, int>>("LLVMStructSetBody");
    }

    [Serializable]
    internal sealed class CountStructElementTypesBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountStructElementTypes");
    }

    [Serializable]
    internal sealed class GetStructElementTypesBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetStructElementTypes");
    }

    [Serializable]
    internal sealed class IsPackedStructBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsPackedStruct");
    }

    [Serializable]
    internal sealed class IsOpaqueStructBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsOpaqueStruct");
    }

    [Serializable]
    internal sealed class GetElementTypeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetElementType");
    }

    [Serializable]
    internal sealed class ArrayTypeBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      /// <summary>
      /// ArrayType takes the element count as a uint; a count of 0 is allowed and gives a
      /// zero-length array.
      /// </summary>
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMArrayType");
    }

    [Serializable]
    internal sealed class GetArrayLengthBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetArrayLength");
    }

    [Serializable]
    internal sealed class PointerTypeBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      /// <summary>
      /// The uint is the address space. Pointers into different spaces are different types, so an
      /// i8* in space 0 and an i8* in space 1 are distinct handles.
      /// </summary>
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMPointerType");
    }

    [Serializable]
    internal sealed class GetPointerAddressSpaceBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetPointerAddressSpace");
    }

    [Serializable]
    internal sealed class VectorTypeBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMVectorType");
    }

    [Serializable]
    internal sealed class GetVectorSizeBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetVectorSize");
    }

    [Serializable]
    internal sealed class VoidTypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMVoidTypeInContext");
    }

    [Serializable]
    internal sealed class LabelTypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMLabelTypeInContext");
    }

    [Serializable]
    internal sealed class X86MMXTypeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMX86MMXTypeInContext");
    }

    [Serializable]
    internal sealed class VoidTypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMVoidType");
    }

    [Serializable]
    internal sealed class LabelTypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMLabelType");
    }

    [Serializable]
    internal sealed class X86MMXTypeBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMX86MMXType");
    }

    [Serializable]
    internal sealed class TypeOfBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMTypeOf");
    }

    [Serializable]
    internal sealed class GetValueNameBinder : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetValueName");
    }

    [Serializable]
    internal sealed class SetValueNameBinder : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      /// <summary>
      /// SetValueName takes the value and then the new name.
      /// </summary>
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetValueName");
    }

    [Serializable]
    internal sealed class DumpValueBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDumpValue");
    }

    [Serializable]
    internal sealed class PrintValueToStringBinder : FSharpFunc<Unit, Func<IntPtr, StringBuilder>>
    {
      /// <summary>
      /// This returns the same text DumpValue prints, but to the caller through BindMessage rather
      /// than to standard error.
      /// </summary>
      public override Func<IntPtr, StringBuilder> Invoke(Unit unitVar) => BindMessage("LLVMPrintValueToString");
    }

    [Serializable]
    internal sealed class ReplaceAllUsesWithBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMReplaceAllUsesWith");
    }

    [Serializable]
    internal sealed class IsConstantBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsConstant");
    }

    [Serializable]
    internal sealed class IsUndefBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsUndef");
    }

    [Serializable]
    internal sealed class IsAArgumentBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      /// <summary>
      /// IsAArgument passes only for function parameters, the handles that GetParam and the
      /// parameter iterators return.
      /// </summary>
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAArgument");
    }

    [Serializable]
    internal sealed class IsABasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABasicBlock");
    }

    [Serializable]
    internal sealed class IsAInlineAsmBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInlineAsm");
    }

    [Serializable]
    internal sealed class IsAMDNodeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMDNode");
    }

    [Serializable]
    internal sealed class IsAMDStringBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMDString");
    }

    [Serializable]
    internal sealed class IsAUserBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUser");
    }

    [Serializable]
    internal sealed class IsAConstantBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstant");
    }

    [Serializable]
    internal sealed class IsABlockAddressBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABlockAddress");
    }

    [Serializable]
    internal sealed class IsAConstantAggregateZeroBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantAggregateZero");
    }

    [Serializable]
    internal sealed class IsAConstantArrayBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantArray");
    }

    [Serializable]
    internal sealed class IsAConstantDataSequentialBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantDataSequential");
    }

    [Serializable]
    internal sealed class IsAConstantDataArrayBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantDataArray");
    }

    [Serializable]
    internal sealed class IsAConstantDataVectorBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantDataVector");
    }

    [Serializable]
    internal sealed class IsAConstantExprBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantExpr");
    }

    [Serializable]
    internal sealed class IsAConstantFPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantFP");
    }

    [Serializable]
    internal sealed class IsAConstantIntBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantInt");
    }

    [Serializable]
    internal sealed class IsAConstantPointerNullBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantPointerNull");
    }

    [Serializable]
    internal sealed class IsAConstantStructBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantStruct");
    }

    [Serializable]
    internal sealed class IsAConstantVectorBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAConstantVector");
    }

    [Serializable]
    internal sealed class IsAGlobalValueBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAGlobalValue");
    }

    [Serializable]
    internal sealed class IsAFunctionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFunction");
    }

    [Serializable]
    internal sealed class IsAGlobalAliasBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAGlobalAlias");
    }

    [Serializable]
    internal sealed class IsAGlobalVariableBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAGlobalVariable");
    }

    [Serializable]
    internal sealed class IsAUndefValueBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUndefValue");
    }

    [Serializable]
    internal sealed class IsAInstructionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInstruction");
    }

    [Serializable]
    internal sealed class IsABinaryOperatorBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABinaryOperator");
    }

    [Serializable]
    internal sealed class IsACallInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsACallInst");
    }

    [Serializable]
    internal sealed class IsAIntrinsicInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAIntrinsicInst");
    }

    [Serializable]
    internal sealed class IsADbgInfoIntrinsicBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsADbgInfoIntrinsic");
    }

    [Serializable]
    internal sealed class IsADbgDeclareInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsADbgDeclareInst");
    }

    [Serializable]
    internal sealed class IsAMemIntrinsicBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMemIntrinsic");
    }

    [Serializable]
    internal sealed class IsAMemCpyInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMemCpyInst");
    }

    [Serializable]
    internal sealed class IsAMemMoveInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMemMoveInst");
    }

    [Serializable]
    internal sealed class IsAMemSetInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAMemSetInst");
    }

    [Serializable]
    internal sealed class IsACmpInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsACmpInst");
    }

    [Serializable]
    internal sealed class IsAFCmpInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFCmpInst");
    }

    [Serializable]
    internal sealed class IsAICmpInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAICmpInst");
    }

    [Serializable]
    internal sealed class IsAExtractElementInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAExtractElementInst");
    }

    [Serializable]
    internal sealed class IsAGetElementPtrInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAGetElementPtrInst");
    }

    [Serializable]
    internal sealed class IsAInsertElementInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInsertElementInst");
    }

    [Serializable]
    internal sealed class IsAInsertValueInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInsertValueInst");
    }

    [Serializable]
    internal sealed class IsALandingPadInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsALandingPadInst");
    }

    [Serializable]
    internal sealed class IsAPHINodeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAPHINode");
    }

    [Serializable]
    internal sealed class IsASelectInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsASelectInst");
    }

    [Serializable]
    internal sealed class IsAShuffleVectorInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAShuffleVectorInst");
    }

    [Serializable]
    internal sealed class IsAStoreInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAStoreInst");
    }

    [Serializable]
    internal sealed class IsATerminatorInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsATerminatorInst");
    }

    [Serializable]
    internal sealed class IsABranchInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABranchInst");
    }

    [Serializable]
    internal sealed class IsAIndirectBrInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAIndirectBrInst");
    }

    [Serializable]
    internal sealed class IsAInvokeInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAInvokeInst");
    }

    [Serializable]
    internal sealed class IsAReturnInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAReturnInst");
    }

    [Serializable]
    internal sealed class IsASwitchInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsASwitchInst");
    }

    [Serializable]
    internal sealed class IsAUnreachableInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUnreachableInst");
    }

    [Serializable]
    internal sealed class IsAResumeInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAResumeInst");
    }

    [Serializable]
    internal sealed class IsAUnaryInstructionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUnaryInstruction");
    }

    [Serializable]
    internal sealed class IsAAllocaInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAAllocaInst");
    }

    [Serializable]
    internal sealed class IsACastInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsACastInst");
    }

    [Serializable]
    internal sealed class IsAAddrSpaceCastInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAAddrSpaceCastInst");
    }

    [Serializable]
    internal sealed class IsABitCastInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsABitCastInst");
    }

    [Serializable]
    internal sealed class IsAFPExtInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFPExtInst");
    }

    [Serializable]
    internal sealed class IsAFPToSIInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFPToSIInst");
    }

    [Serializable]
    internal sealed class IsAFPToUIInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFPToUIInst");
    }

    [Serializable]
    internal sealed class IsAFPTruncInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAFPTruncInst");
    }

    [Serializable]
    internal sealed class IsAIntToPtrInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAIntToPtrInst");
    }

    [Serializable]
    internal sealed class IsAPtrToIntInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAPtrToIntInst");
    }

    [Serializable]
    internal sealed class IsASExtInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsASExtInst");
    }

    [Serializable]
    internal sealed class IsASIToFPInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsASIToFPInst");
    }

    [Serializable]
    internal sealed class IsATruncInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsATruncInst");
    }

    [Serializable]
    internal sealed class IsAUIToFPInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAUIToFPInst");
    }

    [Serializable]
    internal sealed class IsAZExtInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAZExtInst");
    }

    [Serializable]
    internal sealed class IsAExtractValueInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAExtractValueInst");
    }

    [Serializable]
    internal sealed class IsALoadInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsALoadInst");
    }

    [Serializable]
    internal sealed class IsAVAArgInstBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMIsAVAArgInst");
    }

    [Serializable]
    internal sealed class GetFirstUseBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      /// <summary>
      /// Use handles are not values; GetUser and GetUsedValue turn a use into the two value handles
      /// it links.
      /// </summary>
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstUse");
    }

    [Serializable]
    internal sealed class GetNextUseBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextUse");
    }

    [Serializable]
    internal sealed class GetUserBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetUser");
    }

    [Serializable]
    internal sealed class GetUsedValueBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetUsedValue");
    }

    [Serializable]
    internal sealed class GetOperandBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetOperand");
    }

    [Serializable]
    internal sealed class SetOperandBinder : FSharpFunc<Unit, Action<IntPtr, uint, IntPtr>>
    {
      public override Action<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint, IntPtr>>("LLVMSetOperand");
    }

    [Serializable]
    internal sealed class GetNumOperandsBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      /// <summary>
      /// GetNumOperands returns an int while GetOperand and SetOperand take a uint index, so a loop
      /// from 0 to the count converts at the index.
      /// </summary>
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMGetNumOperands");
    }

    [Serializable]
    internal sealed class ConstNullBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNull");
    }

    [Serializable]
    internal sealed class ConstAllOnesBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstAllOnes");
    }

    [Serializable]
    internal sealed class GetUndefBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetUndef");
    }

    [Serializable]
    internal sealed class IsNullBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsNull");
    }

    [Serializable]
    internal sealed class ConstPointerNullBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstPointerNull");
    }

    [Serializable]
    internal sealed class ConstIntBinder : FSharpFunc<Unit, Func<IntPtr, ulong, int, IntPtr>>
    {
      /// <summary>
      /// The ulong carries the bit pattern. For −1 as an i32, pass ulong.MaxValue or 0xFFFFFFFF;
      /// both have the low 32 bits set.
      /// </summary>
      public override Func<IntPtr, ulong, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, ulong, int, IntPtr>>("LLVMConstInt");
    }

    [Serializable]
    internal sealed class ConstIntOfArbitraryPrecisionBinder : FSharpFunc<Unit, Func<IntPtr, uint, ulong[], IntPtr>>
    {
      /// <summary>
      /// The managed ulong[] should hold exactly as many words as the uint count says, least
      /// significant word first.
      /// </summary>
      public override Func<IntPtr, uint, ulong[], IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, ulong[], IntPtr>>("LLVMConstIntOfArbitraryPrecision");
    }

    [Serializable]
    internal sealed class ConstIntOfStringBinder : FSharpFunc<Unit, Func<IntPtr, string, byte, IntPtr>>
    {
      /// <summary>
      /// The radix byte selects the base; LLVM's integer parser accepts radixes 2, 8, 10, 16 and
      /// 36.
      /// </summary>
      public override Func<IntPtr, string, byte, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, byte, IntPtr>>("LLVMConstIntOfString");
    }

    [Serializable]
    internal sealed class ConstIntOfStringAndSizeBinder : FSharpFunc<Unit, Func<IntPtr, string, uint, byte, IntPtr>>
    {
      public override Func<IntPtr, string, uint, byte, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, byte, IntPtr>>("LLVMConstIntOfStringAndSize");
    }

    [Serializable]
    internal sealed class ConstRealBinder : FSharpFunc<Unit, Func<IntPtr, double, IntPtr>>
    {
      public override Func<IntPtr, double, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, double, IntPtr>>("LLVMConstReal");
    }

    [Serializable]
    internal sealed class ConstRealOfStringBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMConstRealOfString");
    }

    [Serializable]
    internal sealed class ConstRealOfStringAndSizeBinder : FSharpFunc<Unit, Func<IntPtr, string, uint, IntPtr>>
    {
      public override Func<IntPtr, string, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, IntPtr>>("LLVMConstRealOfStringAndSize");
    }

    [Serializable]
    internal sealed class ConstIntGetZExtValueBinder : FSharpFunc<Unit, Func<IntPtr, ulong>>
    {
      public override Func<IntPtr, ulong> Invoke(Unit unitVar) => Bind<Func<IntPtr, ulong>>("LLVMConstIntGetZExtValue");
    }

    [Serializable]
    internal sealed class ConstIntGetSExtValueBinder : FSharpFunc<Unit, Func<IntPtr, long>>
    {
      public override Func<IntPtr, long> Invoke(Unit unitVar) => Bind<Func<IntPtr, long>>("LLVMConstIntGetSExtValue");
    }

    [Serializable]
    internal sealed class ConstStringInContextBinder : FSharpFunc<Unit, Func<IntPtr, string, uint, int, IntPtr>>
    {
      /// <summary>
      /// The int is DontNullTerminate, so 0 appends a zero byte. The context comes first, unlike
      /// ConstString, which uses the global context.
      /// </summary>
      public override Func<IntPtr, string, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, int, IntPtr>>("LLVMConstStringInContext");
    }

    [Serializable]
    internal sealed class ConstStringBinder : FSharpFunc<Unit, Func<string, uint, int, IntPtr>>
    {
      public override Func<string, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, uint, int, IntPtr>>("LLVMConstString");
    }

    [Serializable]
    internal sealed class ConstStructInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, int, IntPtr>>("LLVMConstStructInContext");
    }

    [Serializable]
    internal sealed class ConstStructBinder : FSharpFunc<Unit, Func<IntPtr, uint, int, IntPtr>>
    {
      public override Func<IntPtr, uint, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, int, IntPtr>>("LLVMConstStruct");
    }

    [Serializable]
    internal sealed class ConstArrayBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      /// <summary>
      /// ConstArray takes the element type first, then the constants and their count. Three i32
      /// constants give an array of type [3 x i32].
      /// </summary>
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstArray");
    }

    [Serializable]
    internal sealed class ConstNamedStructBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstNamedStruct");
    }

    [Serializable]
    internal sealed class ConstVectorBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMConstVector");
    }

    [Serializable]
    internal sealed class GetConstOpcodeBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__>>
    {
      public override Func<IntPtr, __LLVMOpcode__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMOpcode__>>("LLVMGetConstOpcode");
    }

    [Serializable]
    internal sealed class AlignOfBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMAlignOf");
    }

    [Serializable]
    internal sealed class SizeOfBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMSizeOf");
    }

    [Serializable]
    internal sealed class ConstNegBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNeg");
    }

    [Serializable]
    internal sealed class ConstNSWNegBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNSWNeg");
    }

    [Serializable]
    internal sealed class ConstNUWNegBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNUWNeg");
    }

    [Serializable]
    internal sealed class ConstFNegBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstFNeg");
    }

    [Serializable]
    internal sealed class ConstNotBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMConstNot");
    }

    [Serializable]
    internal sealed class ConstAddBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstAdd");
    }

    [Serializable]
    internal sealed class ConstNSWAddBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNSWAdd");
    }

    [Serializable]
    internal sealed class ConstNUWAddBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNUWAdd");
    }

    [Serializable]
    internal sealed class ConstFAddBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFAdd");
    }

    [Serializable]
    internal sealed class ConstSubBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSub");
    }

    [Serializable]
    internal sealed class ConstNSWSubBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNSWSub");
    }

    [Serializable]
    internal sealed class ConstNUWSubBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNUWSub");
    }

    [Serializable]
    internal sealed class ConstFSubBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFSub");
    }

    [Serializable]
    internal sealed class ConstMulBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstMul");
    }

    [Serializable]
    internal sealed class ConstNSWMulBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNSWMul");
    }

    [Serializable]
    internal sealed class ConstNUWMulBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstNUWMul");
    }

    [Serializable]
    internal sealed class ConstFMulBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFMul");
    }

    [Serializable]
    internal sealed class ConstUDivBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstUDiv");
    }

    [Serializable]
    internal sealed class ConstSDivBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSDiv");
    }

    [Serializable]
    internal sealed class ConstExactSDivBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstExactSDiv");
    }

    [Serializable]
    internal sealed class ConstFDivBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFDiv");
    }

    [Serializable]
    internal sealed class ConstURemBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstURem");
    }

    [Serializable]
    internal sealed class ConstSRemBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSRem");
    }

    [Serializable]
    internal sealed class ConstFRemBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFRem");
    }

    [Serializable]
    internal sealed class ConstAndBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstAnd");
    }

    [Serializable]
    internal sealed class ConstOrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstOr");
    }

    [Serializable]
    internal sealed class ConstXorBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstXor");
    }

    [Serializable]
    internal sealed class ConstICmpBinder : FSharpFunc<Unit, Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>>
    {
      /// <summary>
      /// The predicate enum comes first in this delegate, matching the C signature.
      /// </summary>
      public override Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>>("LLVMConstICmp");
    }

    [Serializable]
    internal sealed class ConstFCmpBinder : FSharpFunc<Unit, Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>>("LLVMConstFCmp");
    }

    [Serializable]
    internal sealed class ConstShlBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstShl");
    }

    [Serializable]
    internal sealed class ConstLShrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstLShr");
    }

    [Serializable]
    internal sealed class ConstAShrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstAShr");
    }

    [Serializable]
    internal sealed class ConstGEPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      /// <summary>
      /// The index count is a uint placed after the pointer to the index array.
      /// </summary>
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstGEP");
    }

    [Serializable]
    internal sealed class ConstInBoundsGEPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstInBoundsGEP");
    }

    [Serializable]
    internal sealed class ConstTruncBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstTrunc");
    }

    [Serializable]
    internal sealed class ConstSExtBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSExt");
    }

    [Serializable]
    internal sealed class ConstZExtBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstZExt");
    }

    [Serializable]
    internal sealed class ConstFPTruncBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPTrunc");
    }

    [Serializable]
    internal sealed class ConstFPExtBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPExt");
    }

    [Serializable]
    internal sealed class ConstUIToFPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstUIToFP");
    }

    [Serializable]
    internal sealed class ConstSIToFPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSIToFP");
    }

    [Serializable]
    internal sealed class ConstFPToUIBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPToUI");
    }

    [Serializable]
    internal sealed class ConstFPToSIBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPToSI");
    }

    [Serializable]
    internal sealed class ConstPtrToIntBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstPtrToInt");
    }

    [Serializable]
    internal sealed class ConstIntToPtrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstIntToPtr");
    }

    [Serializable]
    internal sealed class ConstBitCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstBitCast");
    }

    [Serializable]
    internal sealed class ConstAddrSpaceCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstAddrSpaceCast");
    }

    [Serializable]
    internal sealed class ConstZExtOrBitCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstZExtOrBitCast");
    }

    [Serializable]
    internal sealed class ConstSExtOrBitCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstSExtOrBitCast");
    }

    [Serializable]
    internal sealed class ConstTruncOrBitCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstTruncOrBitCast");
    }

    [Serializable]
    internal sealed class ConstPointerCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstPointerCast");
    }

    [Serializable]
    internal sealed class ConstIntCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, int, IntPtr>>
    {
      /// <summary>
      /// The int is isSigned. With 1, widening an i8 holding 200 to i32 yields −56; with 0 it
      /// yields 200.
      /// </summary>
      public override Func<IntPtr, IntPtr, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, int, IntPtr>>("LLVMConstIntCast");
    }

    [Serializable]
    internal sealed class ConstFPCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstFPCast");
    }

    [Serializable]
    internal sealed class ConstSelectBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMConstSelect");
    }

    [Serializable]
    internal sealed class ConstExtractElementBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMConstExtractElement");
    }

    [Serializable]
    internal sealed class ConstInsertElementBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMConstInsertElement");
    }

    [Serializable]
    internal sealed class ConstShuffleVectorBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMConstShuffleVector");
    }

    [Serializable]
    internal sealed class ConstExtractValueBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMConstExtractValue");
    }

    [Serializable]
    internal sealed class ConstInsertValueBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>("LLVMConstInsertValue");
    }

    [Serializable]
    internal sealed class ConstInlineAsmBinder : FSharpFunc<Unit, Func<IntPtr, string, string, int, int, IntPtr>>
    {
      /// <summary>
      /// Both trailing ints are LLVMBool flags, side effects then align-stack. Passing them in the
      /// opposite order still compiles, with the flags exchanged.
      /// </summary>
      public override Func<IntPtr, string, string, int, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, string, int, int, IntPtr>>("LLVMConstInlineAsm");
    }

    [Serializable]
    internal sealed class BlockAddressBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBlockAddress");
    }

    [Serializable]
    internal sealed class GetGlobalParentBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetGlobalParent");
    }

    [Serializable]
    internal sealed class IsDeclarationBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsDeclaration");
    }

    [Serializable]
    internal sealed class GetLinkageBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMLinkage__>>
    {
      /// <summary>
      /// Linkage is read and written as the same __LLVMLinkage__ enum, so a value read here can be
      /// written back through SetLinkage unchanged.
      /// </summary>
      public override Func<IntPtr, __LLVMLinkage__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMLinkage__>>("LLVMGetLinkage");
    }

    [Serializable]
    internal sealed class SetLinkageBinder : FSharpFunc<Unit, Action<IntPtr, __LLVMLinkage__>>
    {
      public override Action<IntPtr, __LLVMLinkage__> Invoke(Unit unitVar) => Bind<Action<IntPtr, __LLVMLinkage__>>("LLVMSetLinkage");
    }

    [Serializable]
    internal sealed class GetSectionBinder : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetSection");
    }

    [Serializable]
    internal sealed class SetSectionBinder : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetSection");
    }

    [Serializable]
    internal sealed class GetVisibilityBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMVisibility__>>
    {
      public override Func<IntPtr, __LLVMVisibility__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMVisibility__>>("LLVMGetVisibility");
    }

    [Serializable]
    internal sealed class SetVisibilityBinder : FSharpFunc<Unit, Action<IntPtr, __LLVMVisibility__>>
    {
      public override Action<IntPtr, __LLVMVisibility__> Invoke(Unit unitVar) => Bind<Action<IntPtr, __LLVMVisibility__>>("LLVMSetVisibility");
    }

    [Serializable]
    internal sealed class GetAlignmentBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetAlignment");
    }

    [Serializable]
    internal sealed class SetAlignmentBinder : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint>>("LLVMSetAlignment");
    }

    [Serializable]
    internal sealed class AddGlobalBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// AddGlobal takes the module, then the value type, then the name. The new global starts
      /// without an initializer.
      /// </summary>
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMAddGlobal");
    }

    [Serializable]
    internal sealed class AddGlobalInAddressSpaceBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, uint, IntPtr>>("LLVMAddGlobalInAddressSpace");
    }

    [Serializable]
    internal sealed class GetNamedGlobalBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMGetNamedGlobal");
    }

    [Serializable]
    internal sealed class GetFirstGlobalBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstGlobal");
    }

    [Serializable]
    internal sealed class GetLastGlobalBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastGlobal");
    }

    [Serializable]
    internal sealed class GetNextGlobalBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextGlobal");
    }

    [Serializable]
    internal sealed class GetPreviousGlobalBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousGlobal");
    }

    [Serializable]
    internal sealed class DeleteGlobalBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDeleteGlobal");
    }

    [Serializable]
    internal sealed class GetInitializerBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetInitializer");
    }

    [Serializable]
    internal sealed class SetInitializerBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMSetInitializer");
    }

    [Serializable]
    internal sealed class IsThreadLocalBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsThreadLocal");
    }

    [Serializable]
    internal sealed class SetThreadLocalBinder : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetThreadLocal");
    }

    [Serializable]
    internal sealed class IsGlobalConstantBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsGlobalConstant");
    }

    [Serializable]
    internal sealed class SetGlobalConstantBinder : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetGlobalConstant");
    }

    [Serializable]
    internal sealed class GetThreadLocalModeBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMThreadLocalMode__>>
    {
      public override Func<IntPtr, __LLVMThreadLocalMode__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMThreadLocalMode__>>("LLVMGetThreadLocalMode");
    }

    [Serializable]
    internal sealed class SetThreadLocalModeBinder : FSharpFunc<Unit, Action<IntPtr, __LLVMThreadLocalMode__>>
    {
      public override Action<IntPtr, __LLVMThreadLocalMode__> Invoke(Unit unitVar) => Bind<Action<IntPtr, __LLVMThreadLocalMode__>>("LLVMSetThreadLocalMode");
    }

    [Serializable]
    internal sealed class IsExternallyInitializedBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsExternallyInitialized");
    }

    [Serializable]
    internal sealed class SetExternallyInitializedBinder : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetExternallyInitialized");
    }

    [Serializable]
    internal sealed class AddAliasBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// The aliased constant is the third argument and the name comes last.
      /// </summary>
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMAddAlias");
    }

    [Serializable]
    internal sealed class DeleteFunctionBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDeleteFunction");
    }

    [Serializable]
    internal sealed class GetIntrinsicIDBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetIntrinsicID");
    }

    [Serializable]
    internal sealed class GetFunctionCallConvBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetFunctionCallConv");
    }

    [Serializable]
    internal sealed class SetFunctionCallConvBinder : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint>>("LLVMSetFunctionCallConv");
    }

    [Serializable]
    internal sealed class GetGCBinder : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      public override Func<IntPtr, string> Invoke(Unit unitVar) => BindString("LLVMGetGC");
    }

    [Serializable]
    internal sealed class SetGCBinder : FSharpFunc<Unit, Action<IntPtr, string>>
    {
      public override Action<IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string>>("LLVMSetGC");
    }

    [Serializable]
    internal sealed class AddFunctionAttrBinder : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      /// <summary>
      /// Every entry that takes or returns __LLVMAttribute__ gets its delegate from Carried; this
      /// one is the first of them.
      /// </summary>
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.AddFunctionAttr();
    }

    [Serializable]
    internal sealed class AddTargetDependentFunctionAttrBinder : FSharpFunc<Unit, Action<IntPtr, string, string>>
    {
      public override Action<IntPtr, string, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, string, string>>("LLVMAddTargetDependentFunctionAttr");
    }

    [Serializable]
    internal sealed class GetFunctionAttrBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMAttribute__>>
    {
      public override Func<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.GetFunctionAttr();
    }

    [Serializable]
    internal sealed class RemoveFunctionAttrBinder : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.RemoveFunctionAttr();
    }

    [Serializable]
    internal sealed class CountParamsBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountParams");
    }

    [Serializable]
    internal sealed class GetParamsBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetParams");
    }

    [Serializable]
    internal sealed class GetParamBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      /// <summary>
      /// GetParam indexes from 0, so the index must stay below CountParams for the same function.
      /// </summary>
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetParam");
    }

    [Serializable]
    internal sealed class GetParamParentBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetParamParent");
    }

    [Serializable]
    internal sealed class GetFirstParamBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstParam");
    }

    [Serializable]
    internal sealed class GetLastParamBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastParam");
    }

    [Serializable]
    internal sealed class GetNextParamBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextParam");
    }

    [Serializable]
    internal sealed class GetPreviousParamBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousParam");
    }

    [Serializable]
    internal sealed class AddAttributeBinder : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.AddAttribute();
    }

    [Serializable]
    internal sealed class RemoveAttributeBinder : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.RemoveAttribute();
    }

    [Serializable]
    internal sealed class GetAttributeBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMAttribute__>>
    {
      public override Func<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.GetAttribute();
    }

    [Serializable]
    internal sealed class SetParamAlignmentBinder : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint>>("LLVMSetParamAlignment");
    }

    [Serializable]
    internal sealed class MDStringInContextBinder : FSharpFunc<Unit, Func<IntPtr, string, uint, IntPtr>>
    {
      /// <summary>
      /// The uint is the byte count that LLVM copies, so the same text passed with two different
      /// lengths makes two different metadata strings.
      /// </summary>
      public override Func<IntPtr, string, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, uint, IntPtr>>("LLVMMDStringInContext");
    }

    [Serializable]
    internal sealed class MDStringBinder : FSharpFunc<Unit, Func<string, uint, IntPtr>>
    {
      public override Func<string, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, uint, IntPtr>>("LLVMMDString");
    }

    [Serializable]
    internal sealed class MDNodeInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMMDNodeInContext");
    }

    [Serializable]
    internal sealed class MDNodeBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMMDNode");
    }

    [Serializable]
    internal sealed class GetMDStringBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string>>
    {
      /// <summary>
      /// GetMDString resolves through Carried. Its second IntPtr is where the length is written,
      /// and the returned string covers that many bytes.
      /// </summary>
      public override Func<IntPtr, IntPtr, string> Invoke(Unit unitVar) => Carried.GetMDString();
    }

    [Serializable]
    internal sealed class GetMDNodeNumOperandsBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetMDNodeNumOperands");
    }

    [Serializable]
    internal sealed class GetMDNodeOperandsBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetMDNodeOperands");
    }

    [Serializable]
    internal sealed class BasicBlockAsValueBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMBasicBlockAsValue");
    }

    [Serializable]
    internal sealed class ValueIsBasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMValueIsBasicBlock");
    }

    [Serializable]
    internal sealed class ValueAsBasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMValueAsBasicBlock");
    }

    [Serializable]
    internal sealed class GetBasicBlockParentBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetBasicBlockParent");
    }

    [Serializable]
    internal sealed class GetBasicBlockTerminatorBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetBasicBlockTerminator");
    }

    [Serializable]
    internal sealed class CountBasicBlocksBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountBasicBlocks");
    }

    [Serializable]
    internal sealed class GetBasicBlocksBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMGetBasicBlocks");
    }

    [Serializable]
    internal sealed class GetFirstBasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstBasicBlock");
    }

    [Serializable]
    internal sealed class GetLastBasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastBasicBlock");
    }

    [Serializable]
    internal sealed class GetNextBasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextBasicBlock");
    }

    [Serializable]
    internal sealed class GetPreviousBasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousBasicBlock");
    }

    [Serializable]
    internal sealed class GetEntryBasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetEntryBasicBlock");
    }

    [Serializable]
    internal sealed class AppendBasicBlockInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// The context comes first, then the function, then the name. The new block starts empty and
      /// without a terminator.
      /// </summary>
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMAppendBasicBlockInContext");
    }

    [Serializable]
    internal sealed class AppendBasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMAppendBasicBlock");
    }

    [Serializable]
    internal sealed class InsertBasicBlockInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMInsertBasicBlockInContext");
    }

    [Serializable]
    internal sealed class InsertBasicBlockBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, IntPtr>>("LLVMInsertBasicBlock");
    }

    [Serializable]
    internal sealed class DeleteBasicBlockBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDeleteBasicBlock");
    }

    [Serializable]
    internal sealed class RemoveBasicBlockFromParentBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMRemoveBasicBlockFromParent");
    }

    [Serializable]
    internal sealed class MoveBasicBlockBeforeBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMMoveBasicBlockBefore");
    }

    [Serializable]
    internal sealed class MoveBasicBlockAfterBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMMoveBasicBlockAfter");
    }

    [Serializable]
    internal sealed class GetFirstInstructionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetFirstInstruction");
    }

    [Serializable]
    internal sealed class GetLastInstructionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetLastInstruction");
    }

    [Serializable]
    internal sealed class HasMetadataBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMHasMetadata");
    }

    [Serializable]
    internal sealed class GetMetadataBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      /// <summary>
      /// GetMetadata takes the kind ID as the uint that GetMDKindID returned for the kind's name.
      /// </summary>
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetMetadata");
    }

    [Serializable]
    internal sealed class SetMetadataBinder : FSharpFunc<Unit, Action<IntPtr, uint, IntPtr>>
    {
      public override Action<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint, IntPtr>>("LLVMSetMetadata");
    }

    [Serializable]
    internal sealed class GetInstructionParentBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetInstructionParent");
    }

    [Serializable]
    internal sealed class GetNextInstructionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetNextInstruction");
    }

    [Serializable]
    internal sealed class GetPreviousInstructionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetPreviousInstruction");
    }

    [Serializable]
    internal sealed class InstructionEraseFromParentBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMInstructionEraseFromParent");
    }

    [Serializable]
    internal sealed class GetInstructionOpcodeBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__>>
    {
      public override Func<IntPtr, __LLVMOpcode__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMOpcode__>>("LLVMGetInstructionOpcode");
    }

    [Serializable]
    internal sealed class GetICmpPredicateBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMIntPredicate__>>
    {
      public override Func<IntPtr, __LLVMIntPredicate__> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMIntPredicate__>>("LLVMGetICmpPredicate");
    }

    [Serializable]
    internal sealed class SetInstructionCallConvBinder : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint>>("LLVMSetInstructionCallConv");
    }

    [Serializable]
    internal sealed class GetInstructionCallConvBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMGetInstructionCallConv");
    }

    [Serializable]
    internal sealed class AddInstrAttributeBinder : FSharpFunc<Unit, Action<IntPtr, uint, __LLVMAttribute__>>
    {
      public override Action<IntPtr, uint, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.AddInstrAttribute();
    }

    [Serializable]
    internal sealed class RemoveInstrAttributeBinder : FSharpFunc<Unit, Action<IntPtr, uint, __LLVMAttribute__>>
    {
      public override Action<IntPtr, uint, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.RemoveInstrAttribute();
    }

    [Serializable]
    internal sealed class SetInstrParamAlignmentBinder : FSharpFunc<Unit, Action<IntPtr, uint, uint>>
    {
      public override Action<IntPtr, uint, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, uint, uint>>("LLVMSetInstrParamAlignment");
    }

    [Serializable]
    internal sealed class IsTailCallBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMIsTailCall");
    }

    [Serializable]
    internal sealed class SetTailCallBinder : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetTailCall");
    }

    [Serializable]
    internal sealed class GetSwitchDefaultDestBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetSwitchDefaultDest");
    }

    [Serializable]
    internal sealed class AddIncomingBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr, uint>>
    {
      /// <summary>
      /// The two IntPtr arguments are the parallel value and block arrays, and both must hold at
      /// least the uint count of handles.
      /// </summary>
      public override Action<IntPtr, IntPtr, IntPtr, uint> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, IntPtr, uint>>("LLVMAddIncoming");
    }

    [Serializable]
    internal sealed class CountIncomingBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint>>("LLVMCountIncoming");
    }

    [Serializable]
    internal sealed class GetIncomingValueBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetIncomingValue");
    }

    [Serializable]
    internal sealed class GetIncomingBlockBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, uint, IntPtr>>("LLVMGetIncomingBlock");
    }

    [Serializable]
    internal sealed class CreateBuilderInContextBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMCreateBuilderInContext");
    }

    [Serializable]
    internal sealed class CreateBuilderBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMCreateBuilder");
    }

    [Serializable]
    internal sealed class PositionBuilderBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr>>
    {
      /// <summary>
      /// PositionBuilder takes the builder, the block and the instruction to insert before.
      /// IntPtr.Zero for the instruction positions the builder at the end of the block.
      /// </summary>
      public override Action<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, IntPtr>>("LLVMPositionBuilder");
    }

    [Serializable]
    internal sealed class PositionBuilderBeforeBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMPositionBuilderBefore");
    }

    [Serializable]
    internal sealed class PositionBuilderAtEndBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMPositionBuilderAtEnd");
    }

    [Serializable]
    internal sealed class GetInsertBlockBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetInsertBlock");
    }

    [Serializable]
    internal sealed class ClearInsertionPositionBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMClearInsertionPosition");
    }

    [Serializable]
    internal sealed class InsertIntoBuilderBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMInsertIntoBuilder");
    }

    [Serializable]
    internal sealed class InsertIntoBuilderWithNameBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr, string>>
    {
      public override Action<IntPtr, IntPtr, string> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, string>>("LLVMInsertIntoBuilderWithName");
    }

    [Serializable]
    internal sealed class DisposeBuilderBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      /// <summary>
      /// DisposeBuilder frees only the builder; the instructions it created stay in their blocks.
      /// </summary>
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeBuilder");
    }

    [Serializable]
    internal sealed class SetCurrentDebugLocationBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMSetCurrentDebugLocation");
    }

    [Serializable]
    internal sealed class GetCurrentDebugLocationBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetCurrentDebugLocation");
    }

    [Serializable]
    internal sealed class SetInstDebugLocationBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMSetInstDebugLocation");
    }

    [Serializable]
    internal sealed class BuildRetVoidBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMBuildRetVoid");
    }

    [Serializable]
    internal sealed class BuildRetBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBuildRet");
    }

    [Serializable]
    internal sealed class BuildAggregateRetBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMBuildAggregateRet");
    }

    [Serializable]
    internal sealed class BuildBrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBuildBr");
    }

    [Serializable]
    internal sealed class BuildCondBrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMBuildCondBr");
    }

    [Serializable]
    internal sealed class BuildSwitchBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>("LLVMBuildSwitch");
    }

    [Serializable]
    internal sealed class BuildIndirectBrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, IntPtr>>("LLVMBuildIndirectBr");
    }

    [Serializable]
    internal sealed class BuildInvokeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// The order is builder, callee, argument array, argument count, normal block, unwind block,
      /// name. Both blocks are IntPtr, so swapping them compiles.
      /// </summary>
      public override Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildInvoke");
    }

    [Serializable]
    internal sealed class BuildLandingPadBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildLandingPad");
    }

    [Serializable]
    internal sealed class BuildResumeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBuildResume");
    }

    [Serializable]
    internal sealed class BuildUnreachableBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMBuildUnreachable");
    }

    [Serializable]
    internal sealed class AddCaseBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr, IntPtr>>("LLVMAddCase");
    }

    [Serializable]
    internal sealed class AddDestinationBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMAddDestination");
    }

    [Serializable]
    internal sealed class AddClauseBinder : FSharpFunc<Unit, Action<IntPtr, IntPtr>>
    {
      public override Action<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr, IntPtr>>("LLVMAddClause");
    }

    [Serializable]
    internal sealed class SetCleanupBinder : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetCleanup");
    }

    [Serializable]
    internal sealed class BuildAddBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// BuildAdd is the plain wrapping integer add, and the name string becomes the result's name
      /// in the IR.
      /// </summary>
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAdd");
    }

    [Serializable]
    internal sealed class BuildNSWAddBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNSWAdd");
    }

    [Serializable]
    internal sealed class BuildNUWAddBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNUWAdd");
    }

    [Serializable]
    internal sealed class BuildFAddBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFAdd");
    }

    [Serializable]
    internal sealed class BuildSubBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSub");
    }

    [Serializable]
    internal sealed class BuildNSWSubBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNSWSub");
    }

    [Serializable]
    internal sealed class BuildNUWSubBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNUWSub");
    }

    [Serializable]
    internal sealed class BuildFSubBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFSub");
    }

    [Serializable]
    internal sealed class BuildMulBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildMul");
    }

    [Serializable]
    internal sealed class BuildNSWMulBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNSWMul");
    }

    [Serializable]
    internal sealed class BuildNUWMulBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNUWMul");
    }

    [Serializable]
    internal sealed class BuildFMulBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFMul");
    }

    [Serializable]
    internal sealed class BuildUDivBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildUDiv");
    }

    [Serializable]
    internal sealed class BuildSDivBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSDiv");
    }

    [Serializable]
    internal sealed class BuildExactSDivBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildExactSDiv");
    }

    [Serializable]
    internal sealed class BuildFDivBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFDiv");
    }

    [Serializable]
    internal sealed class BuildURemBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildURem");
    }

    [Serializable]
    internal sealed class BuildSRemBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSRem");
    }

    [Serializable]
    internal sealed class BuildFRemBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFRem");
    }

    [Serializable]
    internal sealed class BuildShlBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildShl");
    }

    [Serializable]
    internal sealed class BuildLShrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildLShr");
    }

    [Serializable]
    internal sealed class BuildAShrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAShr");
    }

    [Serializable]
    internal sealed class BuildAndBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAnd");
    }

    [Serializable]
    internal sealed class BuildOrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildOr");
    }

    [Serializable]
    internal sealed class BuildXorBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildXor");
    }

    [Serializable]
    internal sealed class BuildBinOpBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// The opcode sits second, right after the builder and before the two operands.
      /// </summary>
      public override Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildBinOp");
    }

    [Serializable]
    internal sealed class BuildNegBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNeg");
    }

    [Serializable]
    internal sealed class BuildNSWNegBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNSWNeg");
    }

    [Serializable]
    internal sealed class BuildNUWNegBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNUWNeg");
    }

    [Serializable]
    internal sealed class BuildFNegBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFNeg");
    }

    [Serializable]
    internal sealed class BuildNotBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildNot");
    }

    [Serializable]
    internal sealed class BuildMallocBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// BuildMalloc emits a call to malloc sized for the type and adds a malloc declaration to the
      /// module when one is missing.
      /// </summary>
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildMalloc");
    }

    [Serializable]
    internal sealed class BuildArrayMallocBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildArrayMalloc");
    }

    [Serializable]
    internal sealed class BuildAllocaBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAlloca");
    }

    [Serializable]
    internal sealed class BuildArrayAllocaBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildArrayAlloca");
    }

    [Serializable]
    internal sealed class BuildFreeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMBuildFree");
    }

    [Serializable]
    internal sealed class BuildLoadBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// The result type of the load is the pointee type of the pointer argument.
      /// </summary>
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildLoad");
    }

    [Serializable]
    internal sealed class BuildStoreBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      /// <summary>
      /// The value comes before the address: BuildStore(builder, value, pointer).
      /// </summary>
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMBuildStore");
    }

    [Serializable]
    internal sealed class BuildGEPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      /// <summary>
      /// When the pointer points to an array, the first index steps over whole arrays and the
      /// second selects the element. Indices (0, 3) reach element 3 of the pointed-to array.
      /// </summary>
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildGEP");
    }

    [Serializable]
    internal sealed class BuildInBoundsGEPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildInBoundsGEP");
    }

    [Serializable]
    internal sealed class BuildStructGEPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildStructGEP");
    }

    [Serializable]
    internal sealed class BuildGlobalStringBinder : FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>
    {
      public override Func<IntPtr, string, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, string, IntPtr>>("LLVMBuildGlobalString");
    }

    [Serializable]
    internal sealed class BuildGlobalStringPtrBinder : FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>
    {
      /// <summary>
      /// The returned pointer equals a GEP with indices (0, 0) into the new global, which is the
      /// address of its first character.
      /// </summary>
      public override Func<IntPtr, string, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, string, IntPtr>>("LLVMBuildGlobalStringPtr");
    }

    [Serializable]
    internal sealed class GetVolatileBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMGetVolatile");
    }

    [Serializable]
    internal sealed class SetVolatileBinder : FSharpFunc<Unit, Action<IntPtr, int>>
    {
      public override Action<IntPtr, int> Invoke(Unit unitVar) => Bind<Action<IntPtr, int>>("LLVMSetVolatile");
    }

    [Serializable]
    internal sealed class BuildTruncBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildTrunc");
    }

    [Serializable]
    internal sealed class BuildZExtBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildZExt");
    }

    [Serializable]
    internal sealed class BuildSExtBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSExt");
    }

    [Serializable]
    internal sealed class BuildFPToUIBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPToUI");
    }

    [Serializable]
    internal sealed class BuildFPToSIBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPToSI");
    }

    [Serializable]
    internal sealed class BuildUIToFPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildUIToFP");
    }

    [Serializable]
    internal sealed class BuildSIToFPBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSIToFP");
    }

    [Serializable]
    internal sealed class BuildFPTruncBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPTrunc");
    }

    [Serializable]
    internal sealed class BuildFPExtBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPExt");
    }

    [Serializable]
    internal sealed class BuildPtrToIntBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildPtrToInt");
    }

    [Serializable]
    internal sealed class BuildIntToPtrBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildIntToPtr");
    }

    [Serializable]
    internal sealed class BuildBitCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildBitCast");
    }

    [Serializable]
    internal sealed class BuildAddrSpaceCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildAddrSpaceCast");
    }

    [Serializable]
    internal sealed class BuildZExtOrBitCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildZExtOrBitCast");
    }

    [Serializable]
    internal sealed class BuildSExtOrBitCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSExtOrBitCast");
    }

    [Serializable]
    internal sealed class BuildTruncOrBitCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildTruncOrBitCast");
    }

    [Serializable]
    internal sealed class BuildCastBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildCast");
    }

    [Serializable]
    internal sealed class BuildPointerCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildPointerCast");
    }

    [Serializable]
    internal sealed class BuildIntCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// This delegate has no signedness argument, and the C function casts as signed, so widening
      /// sign-extends: an i8 holding 200 becomes −56 as an i32.
      /// </summary>
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildIntCast");
    }

    [Serializable]
    internal sealed class BuildFPCastBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFPCast");
    }

    [Serializable]
    internal sealed class BuildICmpBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// The builder comes first and the predicate second, unlike ConstICmp, which has no builder
      /// and takes the predicate first.
      /// </summary>
      public override Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildICmp");
    }

    [Serializable]
    internal sealed class BuildFCmpBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildFCmp");
    }

    [Serializable]
    internal sealed class BuildPhiBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildPhi");
    }

    [Serializable]
    internal sealed class BuildCallBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      /// <summary>
      /// The argument array and count must match the callee's parameter types; only a vararg callee
      /// accepts additional arguments after them.
      /// </summary>
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildCall");
    }

    [Serializable]
    internal sealed class BuildSelectBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildSelect");
    }

    [Serializable]
    internal sealed class BuildVAArgBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildVAArg");
    }

    [Serializable]
    internal sealed class BuildExtractElementBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildExtractElement");
    }

    [Serializable]
    internal sealed class BuildInsertElementBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildInsertElement");
    }

    [Serializable]
    internal sealed class BuildShuffleVectorBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildShuffleVector");
    }

    [Serializable]
    internal sealed class BuildExtractValueBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildExtractValue");
    }

    [Serializable]
    internal sealed class BuildInsertValueBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>("LLVMBuildInsertValue");
    }

    [Serializable]
    internal sealed class BuildIsNullBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// BuildIsNull yields an i1 that is true when the value equals its type's zero value.
      /// </summary>
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildIsNull");
    }

    [Serializable]
    internal sealed class BuildIsNotNullBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, string, IntPtr>>("LLVMBuildIsNotNull");
    }

    [Serializable]
    internal sealed class BuildPtrDiffBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>
    {
      /// <summary>
      /// Both pointers must have the same type, because the byte difference is divided by that
      /// element size.
      /// </summary>
      public override Func<IntPtr, IntPtr, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>("LLVMBuildPtrDiff");
    }

    [Serializable]
    internal sealed class BuildAtomicRMWBinder : FSharpFunc<Unit, Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr>>
    {
      /// <summary>
      /// The singleThread int comes last; 0 makes the operation atomic across threads.
      /// </summary>
      public override Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr>>("LLVMBuildAtomicRMW");
    }

    [Serializable]
    internal sealed class CreateModuleProviderForExistingModuleBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMCreateModuleProviderForExistingModule");
    }

    [Serializable]
    internal sealed class DisposeModuleProviderBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeModuleProvider");
    }

    [Serializable]
    internal sealed class CreateMemoryBufferWithContentsOfFileBinder : FSharpFunc<Unit, Func<string, IntPtr, IntPtr, int>>
    {
      /// <summary>
      /// The result is 0 when the file was read. The two IntPtr arguments are the addresses that
      /// receive the buffer handle and, on failure, a message that is later given to
      /// DisposeMessage.
      /// </summary>
      public override Func<string, IntPtr, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<string, IntPtr, IntPtr, int>>("LLVMCreateMemoryBufferWithContentsOfFile");
    }

    [Serializable]
    internal sealed class CreateMemoryBufferWithSTDINBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>
    {
      public override Func<IntPtr, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, int>>("LLVMCreateMemoryBufferWithSTDIN");
    }

    [Serializable]
    internal sealed class CreateMemoryBufferWithMemoryRangeBinder : FSharpFunc<Unit, Func<string, IntPtr, string, int, IntPtr>>
    {
      /// <summary>
      /// The first string is the data, the IntPtr its size_t length, the second string a buffer
      /// name, and the int asks LLVM to require a trailing zero byte.
      /// </summary>
      public override Func<string, IntPtr, string, int, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, IntPtr, string, int, IntPtr>>("LLVMCreateMemoryBufferWithMemoryRange");
    }

    [Serializable]
    internal sealed class CreateMemoryBufferWithMemoryRangeCopyBinder : FSharpFunc<Unit, Func<string, IntPtr, string, IntPtr>>
    {
      public override Func<string, IntPtr, string, IntPtr> Invoke(Unit unitVar) => Bind<Func<string, IntPtr, string, IntPtr>>("LLVMCreateMemoryBufferWithMemoryRangeCopy");
    }

    [Serializable]
    internal sealed class GetBufferStartBinder : FSharpFunc<Unit, Func<IntPtr, string>>
    {
      /// <summary>
      /// GetBufferStart resolves through Carried and yields the buffer's contents; GetBufferSize
      /// supplies their length in bytes.
      /// </summary>
      public override Func<IntPtr, string> Invoke(Unit unitVar) => Carried.GetBufferStart();
    }

    [Serializable]
    internal sealed class GetBufferSizeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMGetBufferSize");
    }

    [Serializable]
    internal sealed class DisposeMemoryBufferBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposeMemoryBuffer");
    }

    [Serializable]
    internal sealed class GetGlobalPassRegistryBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMGetGlobalPassRegistry");
    }

    [Serializable]
    internal sealed class CreatePassManagerBinder : FSharpFunc<Unit, Func<IntPtr>>
    {
      public override Func<IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr>>("LLVMCreatePassManager");
    }

    [Serializable]
    internal sealed class CreateFunctionPassManagerForModuleBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMCreateFunctionPassManagerForModule");
    }

    [Serializable]
    internal sealed class CreateFunctionPassManagerBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr>>("LLVMCreateFunctionPassManager");
    }

    [Serializable]
    internal sealed class RunPassManagerBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>
    {
      /// <summary>
      /// RunPassManager runs every pass added to the module manager over the module and returns
      /// nonzero if any of them changed it.
      /// </summary>
      public override Func<IntPtr, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, int>>("LLVMRunPassManager");
    }

    [Serializable]
    internal sealed class InitializeFunctionPassManagerBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      /// <summary>
      /// InitializeFunctionPassManager must be called once before RunFunctionPassManager is used on
      /// any function.
      /// </summary>
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMInitializeFunctionPassManager");
    }

    [Serializable]
    internal sealed class RunFunctionPassManagerBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>
    {
      public override Func<IntPtr, IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, IntPtr, int>>("LLVMRunFunctionPassManager");
    }

    [Serializable]
    internal sealed class FinalizeFunctionPassManagerBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMFinalizeFunctionPassManager");
    }

    [Serializable]
    internal sealed class DisposePassManagerBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Bind<Action<IntPtr>>("LLVMDisposePassManager");
    }

    [Serializable]
    internal sealed class StartMultithreadedBinder : FSharpFunc<Unit, Func<int>>
    {
      /// <summary>
      /// The int is an LLVMBool, nonzero when multithreaded mode is on after the call.
      /// </summary>
      public override Func<int> Invoke(Unit unitVar) => Bind<Func<int>>("LLVMStartMultithreaded");
    }

    [Serializable]
    internal sealed class StopMultithreadedBinder : FSharpFunc<Unit, Action>
    {
      public override Action Invoke(Unit unitVar) => Bind<Action>("LLVMStopMultithreaded");
    }

    [Serializable]
    internal sealed class IsMultithreadedBinder : FSharpFunc<Unit, Func<int>>
    {
      public override Func<int> Invoke(Unit unitVar) => Bind<Func<int>>("LLVMIsMultithreaded");
    }

    [Serializable]
    internal sealed class WriteBitcodeToFileBinder : FSharpFunc<Unit, Func<IntPtr, string, int>>
    {
      /// <summary>
      /// The string is the path of the file to write, and 0 is returned on success.
      /// </summary>
      public override Func<IntPtr, string, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, string, int>>("LLVMWriteBitcodeToFile");
    }

    [Serializable]
    internal sealed class WriteBitcodeToFDBinder : FSharpFunc<Unit, Func<IntPtr, int, int, int, int>>
    {
      /// <summary>
      /// After the module come the file descriptor and then two LLVMBool ints, close-when-done and
      /// unbuffered, and the result is 0 on success.
      /// </summary>
      public override Func<IntPtr, int, int, int, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int, int, int, int>>("LLVMWriteBitcodeToFD");
    }

    [Serializable]
    internal sealed class WriteBitcodeToFileHandleBinder : FSharpFunc<Unit, Func<IntPtr, int, int>>
    {
      public override Func<IntPtr, int, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int, int>>("LLVMWriteBitcodeToFileHandle");
    }

    [Serializable]
    internal sealed class SetLoadAlignmentBinder : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      /// <summary>
      /// Alignments here are uint byte counts, and the delegate comes from Carried rather than from
      /// a symbol name.
      /// </summary>
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Carried.SetLoadAlignment();
    }

    [Serializable]
    internal sealed class GetLoadAlignmentBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Carried.GetLoadAlignment();
    }

    [Serializable]
    internal sealed class SetStoreAlignmentBinder : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Carried.SetStoreAlignment();
    }

    [Serializable]
    internal sealed class GetStoreAlignmentBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Carried.GetStoreAlignment();
    }

    [Serializable]
    internal sealed class SetAllocaAlignmentBinder : FSharpFunc<Unit, Action<IntPtr, uint>>
    {
      public override Action<IntPtr, uint> Invoke(Unit unitVar) => Carried.SetAllocaAlignment();
    }

    [Serializable]
    internal sealed class GetAllocaAlignmentBinder : FSharpFunc<Unit, Func<IntPtr, uint>>
    {
      public override Func<IntPtr, uint> Invoke(Unit unitVar) => Carried.GetAllocaAlignment();
    }

    [Serializable]
    internal sealed class GetInstructionFlagsBinder : FSharpFunc<Unit, Func<IntPtr, int>>
    {
      public override Func<IntPtr, int> Invoke(Unit unitVar) => Bind<Func<IntPtr, int>>("LLVMGetInstructionFlags");
    }

    [Serializable]
    internal sealed class AddCallAttributeBinder : FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>
    {
      public override Action<IntPtr, __LLVMAttribute__> Invoke(Unit unitVar) => Carried.AddCallAttribute();
    }

    [Serializable]
    internal sealed class CreateDIBuilderBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr>>
    {
      /// <summary>
      /// CreateDIBuilder and DisposeDIBuilder resolve through Carried as a pair; a builder made by
      /// one is released by the other.
      /// </summary>
      public override Func<IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.CreateDIBuilder();
    }

    [Serializable]
    internal sealed class DisposeDIBuilderBinder : FSharpFunc<Unit, Action<IntPtr>>
    {
      public override Action<IntPtr> Invoke(Unit unitVar) => Carried.DisposeDIBuilder();
    }

    [Serializable]
    internal sealed class DIBuilderCreateCompileUnitBinder : FSharpFunc<Unit, Action<IntPtr, string, string>>
    {
      public override Action<IntPtr, string, string> Invoke(Unit unitVar) => Carried.DIBuilderCreateCompileUnit();
    }

    [Serializable]
    internal sealed class DIBuilderCreateFileBinder : FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>
    {
      public override Func<IntPtr, string, string, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateFile();
    }

    [Serializable]
    internal sealed class DIBuilderCreateBasicTypeBinder : FSharpFunc<Unit, Func<IntPtr, string, ulong, ulong, uint, IntPtr>>
    {
      /// <summary>
      /// Two ulongs precede a uint in this delegate. Swapping the two ulongs still type-checks, so
      /// their order has to match the native function exactly.
      /// </summary>
      public override Func<IntPtr, string, ulong, ulong, uint, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateBasicType();
    }

    [Serializable]
    internal sealed class DIBuilderCreatePointerTypeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, ulong, ulong, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, ulong, ulong, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreatePointerType();
    }

    [Serializable]
    internal sealed class DIBuilderCreateQualifiedTypeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateQualifiedType();
    }

    [Serializable]
    internal sealed class DIBuilderCreateSubroutineTypeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateSubroutineType();
    }

    [Serializable]
    internal sealed class DIBuilderCreateMethodBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>>
    {
      /// <summary>
      /// NotCarried&lt;T&gt; receives the C symbol name and the delegate type, the same inputs
      /// Bind&lt;T&gt; receives, instead of a ready delegate from Carried.
      /// </summary>
      public override Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => NotCarried<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>>("LLVMDIBuilderCreateMethod");
    }

    [Serializable]
    internal sealed class DIBuilderCreateLocalVariableBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr>>
    {
      /// <summary>
      /// This delegate has nine arguments, several of them uint. A reordering among same-typed
      /// arguments would compile without error.
      /// </summary>
      public override Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateLocalVariable();
    }

    [Serializable]
    internal sealed class DIBuilderCreateGlobalVariableBinder : FSharpFunc<Unit, Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>
    {
      /// <summary>
      /// The second of the four NotCarried binders; its int argument sits between two IntPtr
      /// arguments.
      /// </summary>
      public override Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr> Invoke(Unit unitVar) => NotCarried<Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>("LLVMDIBuilderCreateGlobalVariable");
    }

    [Serializable]
    internal sealed class DIBuilderCreateStaticVariableBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>
    {
      /// <summary>
      /// The third NotCarried binder; it takes two strings in a row, and their order has to match
      /// the native function.
      /// </summary>
      public override Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr> Invoke(Unit unitVar) => NotCarried<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>("LLVMDIBuilderCreateStaticVariable");
    }

    [Serializable]
    internal sealed class DIBuilderInsertDeclareAtEndBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      /// <summary>
      /// The declare inserter for the end of a block shares its delegate shape with the one for
      /// inserting before an instruction.
      /// </summary>
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderInsertDeclareAtEnd();
    }

    [Serializable]
    internal sealed class DIBuilderInsertDeclareBeforeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderInsertDeclareBefore();
    }

    [Serializable]
    internal sealed class DIBuilderCreateLexicalBlockBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateLexicalBlock();
    }

    [Serializable]
    internal sealed class DIBuilderCreateArrayTypeBinder : FSharpFunc<Unit, Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr>>
    {
      /// <summary>
      /// Two ulongs follow the leading handle, then two IntPtr arguments, and the result is an
      /// IntPtr.
      /// </summary>
      public override Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateArrayType();
    }

    [Serializable]
    internal sealed class DIBuilderGetOrCreateSubrangeBinder : FSharpFunc<Unit, Func<IntPtr, ulong, ulong, IntPtr>>
    {
      public override Func<IntPtr, ulong, ulong, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderGetOrCreateSubrange();
    }

    [Serializable]
    internal sealed class DIBuilderGetOrCreateArrayBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderGetOrCreateArray();
    }

    [Serializable]
    internal sealed class DIBuilderGetOrCreateTypeArrayBinder : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderGetOrCreateTypeArray();
    }

    [Serializable]
    internal sealed class DIBuilderCreateStructTypeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateStructType();
    }

    [Serializable]
    internal sealed class DIBuilderCreateMemberTypeBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr>>
    {
      public override Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr> Invoke(Unit unitVar) => Carried.DIBuilderCreateMemberType();
    }

    [Serializable]
    internal sealed class DIBuilderCreateFunctionBinder : FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>>
    {
      /// <summary>
      /// The last binder and the fourth one using NotCarried; its two int arguments sit together in
      /// the middle of the argument list.
      /// </summary>
      public override Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr> Invoke(Unit unitVar) => NotCarried<Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>>("LLVMDIBuilderCreateFunction");
    }
  }
}
