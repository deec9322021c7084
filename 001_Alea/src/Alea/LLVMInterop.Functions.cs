/*
 * Binds the LLVM C library as a table of lazily created delegates, declares the enums whose
 * numbers cross that boundary, and adapts older call shapes to the LLVM 14 functions. Bind reads a
 * delegate type's Invoke signature and asks InteropUtil for the matching native method.
 * BindString, BindMessage and TakeMessage copy native text into managed strings, and the *Ex
 * helpers pin managed arrays into the pointer-and-count pairs the table entries take. Carried
 * rebuilds attribute, alignment, string and debug-info calls on top of LLVM 14 entries: debug
 * handles travel as values and are turned into metadata by Md and back by Val. Val and Declare
 * need the builder-to-context map, which Carried.CreateDIBuilder fills and
 * Carried.DisposeDIBuilder clears after finalizing, so every debug builder must be created through
 * the former before any debug call.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class LLVMInterop
    {
        /// <summary>
        /// Each entry holds a delegate whose parameter and return types mirror one LLVM C function.
        /// Handles of every kind (context, module, type, value, block, builder, pass manager) cross
        /// as IntPtr, and LLVMBool results and flags cross as int, where zero means false. Callers
        /// read an entry through Value, as the helpers further down do, so no delegate exists until
        /// something asks for it.
        /// </summary>
        internal static readonly Lazy<Action<IntPtr>> InitializeCore;
        internal static readonly Lazy<Action> Shutdown;
        /// <summary>
        /// Returns a StringBuilder rather than a string. Carried.CreateMessage builds a delegate of
        /// exactly this type, which copies the text back and releases the native copy straight
        /// away.
        /// </summary>
        internal static readonly Lazy<Func<string, System.Text.StringBuilder>> CreateMessage;
        internal static readonly Lazy<Action<IntPtr>> DisposeMessage;
        internal static readonly Lazy<Action> ResetFatalErrorHandler;
        internal static readonly Lazy<Action> EnablePrettyStackTrace;
        internal static readonly Lazy<Func<IntPtr>> ContextCreate;
        internal static readonly Lazy<Func<IntPtr>> GetGlobalContext;
        internal static readonly Lazy<Action<IntPtr>> ContextDispose;
        internal static readonly Lazy<Func<IntPtr, string, uint, uint>> GetMDKindIDInContext;
        internal static readonly Lazy<Func<string, uint, uint>> GetMDKindID;
        internal static readonly Lazy<Func<string, IntPtr>> ModuleCreateWithName;
        internal static readonly Lazy<Func<string, IntPtr, IntPtr>> ModuleCreateWithNameInContext;
        internal static readonly Lazy<Action<IntPtr>> DisposeModule;
        internal static readonly Lazy<Func<IntPtr, string>> GetDataLayout;
        internal static readonly Lazy<Action<IntPtr, string>> SetDataLayout;
        internal static readonly Lazy<Func<IntPtr, string>> GetTarget;
        internal static readonly Lazy<Action<IntPtr, string>> SetTarget;
        internal static readonly Lazy<Action<IntPtr>> DumpModule;
        /// <summary>
        /// The third argument is the address of a char* that receives LLVM's error text.
        /// LLVMPrintModuleToFileEx passes the address of a local for it and treats a zero result as
        /// success.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, string, IntPtr, int>> PrintModuleToFile;
        /// <summary>
        /// BindMessage produces delegates of this Func&lt;IntPtr, StringBuilder&gt; shape, which
        /// copy the printed text and then dispose of the native message.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, System.Text.StringBuilder>> PrintModuleToString;
        internal static readonly Lazy<Action<IntPtr, string>> SetModuleInlineAsm;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetModuleContext;
        internal static readonly Lazy<Func<IntPtr, string, IntPtr>> GetTypeByName;
        internal static readonly Lazy<Func<IntPtr, string, uint>> GetNamedMetadataNumOperands;
        /// <summary>
        /// Fills a caller-supplied buffer of value handles, which must have room for as many
        /// entries as GetNamedMetadataNumOperands reports for the same name.
        /// </summary>
        internal static readonly Lazy<Action<IntPtr, string, IntPtr>> GetNamedMetadataOperands;
        internal static readonly Lazy<Action<IntPtr, string, IntPtr>> AddNamedMetadataOperand;
        internal static readonly Lazy<Func<IntPtr, string, IntPtr, IntPtr>> AddFunction;
        internal static readonly Lazy<Func<IntPtr, string, IntPtr>> GetNamedFunction;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetFirstFunction;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetLastFunction;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetNextFunction;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetPreviousFunction;
        /// <summary>
        /// The int LLVM returns is cast to the enum, so it matches by number and not by member
        /// order. __LLVMTypeKind__ below runs from 0 to 19 in step with the C header.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMTypeKind__>> GetTypeKind;
        internal static readonly Lazy<Func<IntPtr, int>> TypeIsSized;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetTypeContext;
        internal static readonly Lazy<Action<IntPtr>> DumpType;
        internal static readonly Lazy<Func<IntPtr, System.Text.StringBuilder>> PrintTypeToString;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> Int1TypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> Int8TypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> Int16TypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> Int32TypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> Int64TypeInContext;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> IntTypeInContext;
        internal static readonly Lazy<Func<IntPtr>> Int1Type;
        internal static readonly Lazy<Func<IntPtr>> Int8Type;
        internal static readonly Lazy<Func<IntPtr>> Int16Type;
        internal static readonly Lazy<Func<IntPtr>> Int32Type;
        internal static readonly Lazy<Func<IntPtr>> Int64Type;
        internal static readonly Lazy<Func<uint, IntPtr>> IntType;
        internal static readonly Lazy<Func<IntPtr, uint>> GetIntTypeWidth;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> HalfTypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> FloatTypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> DoubleTypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> X86FP80TypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> FP128TypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> PPCFP128TypeInContext;
        internal static readonly Lazy<Func<IntPtr>> HalfType;
        internal static readonly Lazy<Func<IntPtr>> FloatType;
        internal static readonly Lazy<Func<IntPtr>> DoubleType;
        internal static readonly Lazy<Func<IntPtr>> X86FP80Type;
        internal static readonly Lazy<Func<IntPtr>> FP128Type;
        internal static readonly Lazy<Func<IntPtr>> PPCFP128Type;
        /// <summary>
        /// The second and third arguments are a pointer to the parameter types and their count.
        /// LLVMFunctionTypeEx supplies both from a managed array. The last int is the var-arg flag.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, int, IntPtr>> FunctionType;
        internal static readonly Lazy<Func<IntPtr, int>> IsFunctionVarArg;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetReturnType;
        internal static readonly Lazy<Func<IntPtr, uint>> CountParamTypes;
        /// <summary>
        /// Writes CountParamTypes handles into the buffer it is given, so the buffer has to be
        /// sized from that count first.
        /// </summary>
        internal static readonly Lazy<Action<IntPtr, IntPtr>> GetParamTypes;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, int, IntPtr>> StructTypeInContext;
        internal static readonly Lazy<Func<IntPtr, uint, int, IntPtr>> StructType;
        internal static readonly Lazy<Func<IntPtr, string, IntPtr>> StructCreateNamed;
        internal static readonly Lazy<Func<IntPtr, string>> GetStructName;
        internal static readonly Lazy<Action<IntPtr, IntPtr, uint, int>> StructSetBody;
        internal static readonly Lazy<Func<IntPtr, uint>> CountStructElementTypes;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> GetStructElementTypes;
        internal static readonly Lazy<Func<IntPtr, int>> IsPackedStruct;
        internal static readonly Lazy<Func<IntPtr, int>> IsOpaqueStruct;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetElementType;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> ArrayType;
        internal static readonly Lazy<Func<IntPtr, uint>> GetArrayLength;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> PointerType;
        internal static readonly Lazy<Func<IntPtr, uint>> GetPointerAddressSpace;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> VectorType;
        internal static readonly Lazy<Func<IntPtr, uint>> GetVectorSize;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> VoidTypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> LabelTypeInContext;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> X86MMXTypeInContext;
        internal static readonly Lazy<Func<IntPtr>> VoidType;
        internal static readonly Lazy<Func<IntPtr>> LabelType;
        internal static readonly Lazy<Func<IntPtr>> X86MMXType;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> TypeOf;
        internal static readonly Lazy<Func<IntPtr, string>> GetValueName;
        internal static readonly Lazy<Action<IntPtr, string>> SetValueName;
        internal static readonly Lazy<Action<IntPtr>> DumpValue;
        internal static readonly Lazy<Func<IntPtr, System.Text.StringBuilder>> PrintValueToString;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> ReplaceAllUsesWith;
        internal static readonly Lazy<Func<IntPtr, int>> IsConstant;
        internal static readonly Lazy<Func<IntPtr, int>> IsUndef;
        /// <summary>
        /// Each IsA entry returns its argument when the value belongs to that class and IntPtr.Zero
        /// otherwise. Test the result against IntPtr.Zero, not against 0 or 1 as with the
        /// int-valued Is entries.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAArgument;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsABasicBlock;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAInlineAsm;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAMDNode;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAMDString;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAUser;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstant;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsABlockAddress;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantAggregateZero;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantArray;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantDataSequential;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantDataArray;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantDataVector;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantExpr;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantFP;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantInt;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantPointerNull;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantStruct;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAConstantVector;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAGlobalValue;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAFunction;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAGlobalAlias;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAGlobalVariable;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAUndefValue;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAInstruction;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsABinaryOperator;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsACallInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAIntrinsicInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsADbgInfoIntrinsic;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsADbgDeclareInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAMemIntrinsic;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAMemCpyInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAMemMoveInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAMemSetInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsACmpInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAFCmpInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAICmpInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAExtractElementInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAGetElementPtrInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAInsertElementInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAInsertValueInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsALandingPadInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAPHINode;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsASelectInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAShuffleVectorInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAStoreInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsATerminatorInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsABranchInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAIndirectBrInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAInvokeInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAReturnInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsASwitchInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAUnreachableInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAResumeInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAUnaryInstruction;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAAllocaInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsACastInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAAddrSpaceCastInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsABitCastInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAFPExtInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAFPToSIInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAFPToUIInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAFPTruncInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAIntToPtrInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAPtrToIntInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsASExtInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsASIToFPInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsATruncInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAUIToFPInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAZExtInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAExtractValueInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsALoadInst;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> IsAVAArgInst;
        /// <summary>
        /// Uses form a chain: GetFirstUse starts it, GetNextUse advances it until IntPtr.Zero, and
        /// GetUser and GetUsedValue read the two ends of each use handle.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetFirstUse;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetNextUse;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetUser;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetUsedValue;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> GetOperand;
        internal static readonly Lazy<Action<IntPtr, uint, IntPtr>> SetOperand;
        internal static readonly Lazy<Func<IntPtr, int>> GetNumOperands;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> ConstNull;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> ConstAllOnes;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetUndef;
        internal static readonly Lazy<Func<IntPtr, int>> IsNull;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> ConstPointerNull;
        internal static readonly Lazy<Func<IntPtr, ulong, int, IntPtr>> ConstInt;
        /// <summary>
        /// The words of the value, least significant first, with their count in the uint. The count
        /// should not exceed the array's length.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, uint, ulong[], IntPtr>> ConstIntOfArbitraryPrecision;
        internal static readonly Lazy<Func<IntPtr, string, byte, IntPtr>> ConstIntOfString;
        internal static readonly Lazy<Func<IntPtr, string, uint, byte, IntPtr>> ConstIntOfStringAndSize;
        internal static readonly Lazy<Func<IntPtr, double, IntPtr>> ConstReal;
        internal static readonly Lazy<Func<IntPtr, string, IntPtr>> ConstRealOfString;
        internal static readonly Lazy<Func<IntPtr, string, uint, IntPtr>> ConstRealOfStringAndSize;
        internal static readonly Lazy<Func<IntPtr, ulong>> ConstIntGetZExtValue;
        internal static readonly Lazy<Func<IntPtr, long>> ConstIntGetSExtValue;
        /// <summary>
        /// The uint is the byte length of the text, and the int is LLVM's DontNullTerminate flag: 0
        /// makes the constant one byte longer with a trailing zero.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, string, uint, int, IntPtr>> ConstStringInContext;
        internal static readonly Lazy<Func<string, uint, int, IntPtr>> ConstString;
        /// <summary>
        /// Fed by LLVMConstStructInContextEx, which pins a managed array of element values.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, int, IntPtr>> ConstStructInContext;
        internal static readonly Lazy<Func<IntPtr, uint, int, IntPtr>> ConstStruct;
        /// <summary>
        /// Fed by LLVMConstArrayEx.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, IntPtr>> ConstArray;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, IntPtr>> ConstNamedStruct;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> ConstVector;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMOpcode__>> GetConstOpcode;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> AlignOf;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> SizeOf;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> ConstNeg;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> ConstNSWNeg;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> ConstNUWNeg;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> ConstFNeg;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> ConstNot;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstAdd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstNSWAdd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstNUWAdd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFAdd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstSub;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstNSWSub;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstNUWSub;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFSub;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstMul;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstNSWMul;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstNUWMul;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFMul;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstUDiv;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstSDiv;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstExactSDiv;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFDiv;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstURem;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstSRem;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFRem;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstAnd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstOr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstXor;
        /// <summary>
        /// The predicate comes first here but second in BuildICmp, after the builder.
        /// </summary>
        internal static readonly Lazy<Func<Alea.LLVMInterop.__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>> ConstICmp;
        internal static readonly Lazy<Func<Alea.LLVMInterop.__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>> ConstFCmp;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstShl;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstLShr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstAShr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, IntPtr>> ConstGEP;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, IntPtr>> ConstInBoundsGEP;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstTrunc;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstSExt;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstZExt;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFPTrunc;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFPExt;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstUIToFP;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstSIToFP;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFPToUI;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFPToSI;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstPtrToInt;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstIntToPtr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstBitCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstAddrSpaceCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstZExtOrBitCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstSExtOrBitCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstTruncOrBitCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstPointerCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, int, IntPtr>> ConstIntCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstFPCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr>> ConstSelect;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> ConstExtractElement;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr>> ConstInsertElement;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr>> ConstShuffleVector;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, IntPtr>> ConstExtractValue;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>> ConstInsertValue;
        internal static readonly Lazy<Func<IntPtr, string, string, int, int, IntPtr>> ConstInlineAsm;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> BlockAddress;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetGlobalParent;
        internal static readonly Lazy<Func<IntPtr, int>> IsDeclaration;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMLinkage__>> GetLinkage;
        internal static readonly Lazy<Action<IntPtr, Alea.LLVMInterop.__LLVMLinkage__>> SetLinkage;
        internal static readonly Lazy<Func<IntPtr, string>> GetSection;
        internal static readonly Lazy<Action<IntPtr, string>> SetSection;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMVisibility__>> GetVisibility;
        internal static readonly Lazy<Action<IntPtr, Alea.LLVMInterop.__LLVMVisibility__>> SetVisibility;
        /// <summary>
        /// Read and written by Carried's load, store and alloca alignment delegates as well as for
        /// globals.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, uint>> GetAlignment;
        internal static readonly Lazy<Action<IntPtr, uint>> SetAlignment;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> AddGlobal;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, uint, IntPtr>> AddGlobalInAddressSpace;
        internal static readonly Lazy<Func<IntPtr, string, IntPtr>> GetNamedGlobal;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetFirstGlobal;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetLastGlobal;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetNextGlobal;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetPreviousGlobal;
        internal static readonly Lazy<Action<IntPtr>> DeleteGlobal;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetInitializer;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> SetInitializer;
        internal static readonly Lazy<Func<IntPtr, int>> IsThreadLocal;
        internal static readonly Lazy<Action<IntPtr, int>> SetThreadLocal;
        internal static readonly Lazy<Func<IntPtr, int>> IsGlobalConstant;
        internal static readonly Lazy<Action<IntPtr, int>> SetGlobalConstant;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMThreadLocalMode__>> GetThreadLocalMode;
        internal static readonly Lazy<Action<IntPtr, Alea.LLVMInterop.__LLVMThreadLocalMode__>> SetThreadLocalMode;
        internal static readonly Lazy<Func<IntPtr, int>> IsExternallyInitialized;
        internal static readonly Lazy<Action<IntPtr, int>> SetExternallyInitialized;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> AddAlias;
        internal static readonly Lazy<Action<IntPtr>> DeleteFunction;
        internal static readonly Lazy<Func<IntPtr, uint>> GetIntrinsicID;
        internal static readonly Lazy<Func<IntPtr, uint>> GetFunctionCallConv;
        internal static readonly Lazy<Action<IntPtr, uint>> SetFunctionCallConv;
        internal static readonly Lazy<Func<IntPtr, string>> GetGC;
        internal static readonly Lazy<Action<IntPtr, string>> SetGC;
        /// <summary>
        /// Carried.AddFunctionAttr returns a delegate of exactly this type. Only the bits listed in
        /// Carried.attributeNames reach LLVM through it.
        /// </summary>
        internal static readonly Lazy<Action<IntPtr, Alea.LLVMInterop.__LLVMAttribute__>> AddFunctionAttr;
        internal static readonly Lazy<Action<IntPtr, string, string>> AddTargetDependentFunctionAttr;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMAttribute__>> GetFunctionAttr;
        internal static readonly Lazy<Action<IntPtr, Alea.LLVMInterop.__LLVMAttribute__>> RemoveFunctionAttr;
        internal static readonly Lazy<Func<IntPtr, uint>> CountParams;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> GetParams;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> GetParam;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetParamParent;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetFirstParam;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetLastParam;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetNextParam;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetPreviousParam;
        internal static readonly Lazy<Action<IntPtr, Alea.LLVMInterop.__LLVMAttribute__>> AddAttribute;
        internal static readonly Lazy<Action<IntPtr, Alea.LLVMInterop.__LLVMAttribute__>> RemoveAttribute;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMAttribute__>> GetAttribute;
        internal static readonly Lazy<Action<IntPtr, uint>> SetParamAlignment;
        internal static readonly Lazy<Func<IntPtr, string, uint, IntPtr>> MDStringInContext;
        internal static readonly Lazy<Func<string, uint, IntPtr>> MDString;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, IntPtr>> MDNodeInContext;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> MDNode;
        /// <summary>
        /// The second argument is either zero or the address of an unsigned that receives the
        /// string's length. Carried.GetMDString builds a delegate of this type.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, string>> GetMDString;
        internal static readonly Lazy<Func<IntPtr, uint>> GetMDNodeNumOperands;
        /// <summary>
        /// Fills a buffer sized by GetMDNodeNumOperands. Carried.Elements uses the two entries
        /// together.
        /// </summary>
        internal static readonly Lazy<Action<IntPtr, IntPtr>> GetMDNodeOperands;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> BasicBlockAsValue;
        internal static readonly Lazy<Func<IntPtr, int>> ValueIsBasicBlock;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> ValueAsBasicBlock;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetBasicBlockParent;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetBasicBlockTerminator;
        internal static readonly Lazy<Func<IntPtr, uint>> CountBasicBlocks;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> GetBasicBlocks;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetFirstBasicBlock;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetLastBasicBlock;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetNextBasicBlock;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetPreviousBasicBlock;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetEntryBasicBlock;
        /// <summary>
        /// Appends at the end of the function, whereas InsertBasicBlockInContext inserts before the
        /// given block. LLVMInsertBasicBlockAfterInContext chooses between the two.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> AppendBasicBlockInContext;
        internal static readonly Lazy<Func<IntPtr, string, IntPtr>> AppendBasicBlock;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> InsertBasicBlockInContext;
        internal static readonly Lazy<Func<IntPtr, string, IntPtr>> InsertBasicBlock;
        internal static readonly Lazy<Action<IntPtr>> DeleteBasicBlock;
        internal static readonly Lazy<Action<IntPtr>> RemoveBasicBlockFromParent;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> MoveBasicBlockBefore;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> MoveBasicBlockAfter;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetFirstInstruction;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetLastInstruction;
        internal static readonly Lazy<Func<IntPtr, int>> HasMetadata;
        /// <summary>
        /// The uint is a metadata kind ID as returned by GetMDKindID or GetMDKindIDInContext for a
        /// kind name.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> GetMetadata;
        internal static readonly Lazy<Action<IntPtr, uint, IntPtr>> SetMetadata;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetInstructionParent;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetNextInstruction;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetPreviousInstruction;
        internal static readonly Lazy<Action<IntPtr>> InstructionEraseFromParent;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMOpcode__>> GetInstructionOpcode;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMIntPredicate__>> GetICmpPredicate;
        internal static readonly Lazy<Action<IntPtr, uint>> SetInstructionCallConv;
        internal static readonly Lazy<Func<IntPtr, uint>> GetInstructionCallConv;
        /// <summary>
        /// The uint is an attribute index: 0 is the return value, 1 and up are the call's
        /// arguments, and uint.MaxValue (Carried.FunctionIndex) is the function itself.
        /// </summary>
        internal static readonly Lazy<Action<IntPtr, uint, Alea.LLVMInterop.__LLVMAttribute__>> AddInstrAttribute;
        internal static readonly Lazy<Action<IntPtr, uint, Alea.LLVMInterop.__LLVMAttribute__>> RemoveInstrAttribute;
        internal static readonly Lazy<Action<IntPtr, uint, uint>> SetInstrParamAlignment;
        internal static readonly Lazy<Func<IntPtr, int>> IsTailCall;
        internal static readonly Lazy<Action<IntPtr, int>> SetTailCall;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetSwitchDefaultDest;
        /// <summary>
        /// Two parallel pointers, to values and to blocks, plus one count. LLVMAddIncomingEx
        /// derives all three from managed arrays.
        /// </summary>
        internal static readonly Lazy<Action<IntPtr, IntPtr, IntPtr, uint>> AddIncoming;
        internal static readonly Lazy<Func<IntPtr, uint>> CountIncoming;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> GetIncomingValue;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr>> GetIncomingBlock;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> CreateBuilderInContext;
        internal static readonly Lazy<Func<IntPtr>> CreateBuilder;
        internal static readonly Lazy<Action<IntPtr, IntPtr, IntPtr>> PositionBuilder;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> PositionBuilderBefore;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> PositionBuilderAtEnd;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetInsertBlock;
        internal static readonly Lazy<Action<IntPtr>> ClearInsertionPosition;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> InsertIntoBuilder;
        internal static readonly Lazy<Action<IntPtr, IntPtr, string>> InsertIntoBuilderWithName;
        internal static readonly Lazy<Action<IntPtr>> DisposeBuilder;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> SetCurrentDebugLocation;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetCurrentDebugLocation;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> SetInstDebugLocation;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> BuildRetVoid;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> BuildRet;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, IntPtr>> BuildAggregateRet;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> BuildBr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>> BuildCondBr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>> BuildSwitch;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, IntPtr>> BuildIndirectBr;
        /// <summary>
        /// After the argument pointer and count come the normal destination block, the unwind
        /// destination block and the name, as in LLVMBuildInvoke.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>> BuildInvoke;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>> BuildLandingPad;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> BuildResume;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> BuildUnreachable;
        internal static readonly Lazy<Action<IntPtr, IntPtr, IntPtr>> AddCase;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> AddDestination;
        internal static readonly Lazy<Action<IntPtr, IntPtr>> AddClause;
        internal static readonly Lazy<Action<IntPtr, int>> SetCleanup;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildAdd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildNSWAdd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildNUWAdd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFAdd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildSub;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildNSWSub;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildNUWSub;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFSub;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildMul;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildNSWMul;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildNUWMul;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFMul;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildUDiv;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildSDiv;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildExactSDiv;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFDiv;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildURem;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildSRem;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFRem;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildShl;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildLShr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildAShr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildAnd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildOr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildXor;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>> BuildBinOp;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildNeg;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildNSWNeg;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildNUWNeg;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildFNeg;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildNot;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildMalloc;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildArrayMalloc;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildAlloca;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildArrayAlloca;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> BuildFree;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildLoad;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr>> BuildStore;
        /// <summary>
        /// The third and fourth arguments are a pointer to index values and their count.
        /// LLVMBuildInBoundsGEPEx fills them for the in-bounds form below.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>> BuildGEP;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>> BuildInBoundsGEP;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, string, IntPtr>> BuildStructGEP;
        internal static readonly Lazy<Func<IntPtr, string, string, IntPtr>> BuildGlobalString;
        internal static readonly Lazy<Func<IntPtr, string, string, IntPtr>> BuildGlobalStringPtr;
        internal static readonly Lazy<Func<IntPtr, int>> GetVolatile;
        internal static readonly Lazy<Action<IntPtr, int>> SetVolatile;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildTrunc;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildZExt;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildSExt;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFPToUI;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFPToSI;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildUIToFP;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildSIToFP;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFPTrunc;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFPExt;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildPtrToInt;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildIntToPtr;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildBitCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildAddrSpaceCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildZExtOrBitCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildSExtOrBitCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildTruncOrBitCast;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>> BuildCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildPointerCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildIntCast;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildFPCast;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>> BuildICmp;
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>> BuildFCmp;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildPhi;
        /// <summary>
        /// Fed by LLVMBuildCallEx, which pins the argument array for the length of the call.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>> BuildCall;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildSelect;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildVAArg;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildExtractElement;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildInsertElement;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildShuffleVector;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, string, IntPtr>> BuildExtractValue;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>> BuildInsertValue;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildIsNull;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr>> BuildIsNotNull;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>> BuildPtrDiff;
        /// <summary>
        /// The trailing int is the single-thread flag; nonzero asks for ordering only against the
        /// same thread.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, Alea.LLVMInterop.__LLVMAtomicRMWBinOp__, IntPtr, IntPtr, Alea.LLVMInterop.__LLVMAtomicOrdering__, int, IntPtr>> BuildAtomicRMW;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> CreateModuleProviderForExistingModule;
        internal static readonly Lazy<Action<IntPtr>> DisposeModuleProvider;
        /// <summary>
        /// The two IntPtr arguments are addresses that receive the buffer handle and, on failure,
        /// an error message. A nonzero result signals failure.
        /// </summary>
        internal static readonly Lazy<Func<string, IntPtr, IntPtr, int>> CreateMemoryBufferWithContentsOfFile;
        internal static readonly Lazy<Func<IntPtr, IntPtr, int>> CreateMemoryBufferWithSTDIN;
        internal static readonly Lazy<Func<string, IntPtr, string, int, IntPtr>> CreateMemoryBufferWithMemoryRange;
        internal static readonly Lazy<Func<string, IntPtr, string, IntPtr>> CreateMemoryBufferWithMemoryRangeCopy;
        internal static readonly Lazy<Func<IntPtr, string>> GetBufferStart;
        /// <summary>
        /// The size is a size_t carried as IntPtr. Carried.GetBufferStart converts it to int to
        /// read exactly that many bytes.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr>> GetBufferSize;
        internal static readonly Lazy<Action<IntPtr>> DisposeMemoryBuffer;
        internal static readonly Lazy<Func<IntPtr>> GetGlobalPassRegistry;
        internal static readonly Lazy<Func<IntPtr>> CreatePassManager;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> CreateFunctionPassManagerForModule;
        internal static readonly Lazy<Func<IntPtr, IntPtr>> CreateFunctionPassManager;
        /// <summary>
        /// A module pass manager runs once over a whole module. A function pass manager is
        /// initialized, run once per function, and then finalized, each step returning an int flag.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, int>> RunPassManager;
        internal static readonly Lazy<Func<IntPtr, int>> InitializeFunctionPassManager;
        internal static readonly Lazy<Func<IntPtr, IntPtr, int>> RunFunctionPassManager;
        internal static readonly Lazy<Func<IntPtr, int>> FinalizeFunctionPassManager;
        internal static readonly Lazy<Action<IntPtr>> DisposePassManager;
        internal static readonly Lazy<Func<int>> StartMultithreaded;
        internal static readonly Lazy<Action> StopMultithreaded;
        internal static readonly Lazy<Func<int>> IsMultithreaded;
        /// <summary>
        /// Returns 0 when the file was written.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, string, int>> WriteBitcodeToFile;
        internal static readonly Lazy<Func<IntPtr, int, int, int, int>> WriteBitcodeToFD;
        internal static readonly Lazy<Func<IntPtr, int, int>> WriteBitcodeToFileHandle;
        /// <summary>
        /// Carried supplies delegates of these six shapes, all routed to the SetAlignment and
        /// GetAlignment entries above.
        /// </summary>
        internal static readonly Lazy<Action<IntPtr, uint>> SetLoadAlignment;
        internal static readonly Lazy<Func<IntPtr, uint>> GetLoadAlignment;
        internal static readonly Lazy<Action<IntPtr, uint>> SetStoreAlignment;
        internal static readonly Lazy<Func<IntPtr, uint>> GetStoreAlignment;
        internal static readonly Lazy<Action<IntPtr, uint>> SetAllocaAlignment;
        internal static readonly Lazy<Func<IntPtr, uint>> GetAllocaAlignment;
        internal static readonly Lazy<Func<IntPtr, int>> GetInstructionFlags;
        internal static readonly Lazy<Action<IntPtr, Alea.LLVMInterop.__LLVMAttribute__>> AddCallAttribute;
        /// <summary>
        /// Carried.CreateDIBuilder and Carried.DisposeDIBuilder have these exact types and keep the
        /// builder-to-context map that every later debug-info call looks up.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr>> CreateDIBuilder;
        internal static readonly Lazy<Action<IntPtr>> DisposeDIBuilder;
        /// <summary>
        /// Takes a file name and a directory and returns nothing, so the compile unit handle never
        /// reaches the caller.
        /// </summary>
        internal static readonly Lazy<Action<IntPtr, string, string>> DIBuilderCreateCompileUnit;
        internal static readonly Lazy<Func<IntPtr, string, string, IntPtr>> DIBuilderCreateFile;
        internal static readonly Lazy<Func<IntPtr, string, ulong, ulong, uint, IntPtr>> DIBuilderCreateBasicType;
        internal static readonly Lazy<Func<IntPtr, IntPtr, ulong, ulong, IntPtr>> DIBuilderCreatePointerType;
        internal static readonly Lazy<Func<IntPtr, IntPtr, uint, IntPtr>> DIBuilderCreateQualifiedType;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr>> DIBuilderCreateSubroutineType;
        /// <summary>
        /// From here on the debug-info entries take and return value handles. The Carried versions
        /// turn them into metadata for LLVM 14 and wrap the results back.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>> DIBuilderCreateMethod;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr>> DIBuilderCreateLocalVariable;
        internal static readonly Lazy<Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>> DIBuilderCreateGlobalVariable;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>> DIBuilderCreateStaticVariable;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>> DIBuilderInsertDeclareAtEnd;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>> DIBuilderInsertDeclareBefore;
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>> DIBuilderCreateLexicalBlock;
        internal static readonly Lazy<Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr>> DIBuilderCreateArrayType;
        internal static readonly Lazy<Func<IntPtr, ulong, ulong, IntPtr>> DIBuilderGetOrCreateSubrange;
        /// <summary>
        /// The count precedes the element pointer, the reverse of LLVM 14's order.
        /// Carried.DIBuilderGetOrCreateArray takes this order and swaps it.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr, IntPtr>> DIBuilderGetOrCreateArray;
        internal static readonly Lazy<Func<IntPtr, uint, IntPtr, IntPtr>> DIBuilderGetOrCreateTypeArray;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr>> DIBuilderCreateStructType;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr>> DIBuilderCreateMemberType;
        internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>> DIBuilderCreateFunction;
        internal static int LoadCount;
    }
}

// Beside the table: the enums of the C API, the binder, the *Ex helpers that take managed arrays,
// and the class Carried, which carries the entries that libLLVM-14 lacks, or holds with another
// signature, to the LLVM 14 functions that do the same work.
namespace Alea
{
    public static partial class LLVMInterop
    {
        /// <summary>The old attribute bit set of the LLVM C API (LLVMAttribute), as the callers use it.</summary>
        [Flags]
        public enum __LLVMAttribute__
        {
            /// <summary>
            /// Zero sets no bit, so EachAttribute applies nothing for it, and AttributesAt returns
            /// this value when none of the table's attributes is present.
            /// </summary>
            LLVMAttributeNoneST = 0,
            /// <summary>
            /// Each named bit also appears in Carried.attributeNames: 1 &lt;&lt; 1 is signext, 1
            /// &lt;&lt; 5 nounwind, 1 &lt;&lt; 11 noinline and 1 &lt;&lt; 12 alwaysinline.
            /// Combining them, for example 32 | 2048 = 2080, adds nounwind and then noinline.
            /// </summary>
            LLVMSExtAttribute = 1 << 1,
            LLVMNoUnwindAttribute = 1 << 5,
            LLVMNoInlineAttribute = 1 << 11,
            LLVMAlwaysInlineAttribute = 1 << 12
        }

        /// <summary>Tags of local variables for DIBuilderCreateLocalVariable (DW_TAG_auto_variable, DW_TAG_arg_variable).</summary>
        public enum LLVMVarType
        {
            /// <summary>
            /// DIBuilderCreateLocalVariable tests only for LLVMVarTypeArgument. 0x100, or any other
            /// tag, builds an auto variable.
            /// </summary>
            LLVMVarTypeAuto = 0x100,
            LLVMVarTypeArgument = 0x101
        }

        /// <summary>DWARF tags used in the debug nodes built by hand.</summary>
        public enum LLVMDWTag
        {
            LLVMDWTagStructureType = 0x13
        }

        /// <summary>LLVMOpcode of the LLVM C API (llvm-c/Core.h of LLVM 14, the library bound here).</summary>
        public enum __LLVMOpcode__
        {
            /// <summary>
            /// Values cross the native boundary as ints, so the numbers must match, not the member
            /// order. LLVMCallBr (67) and LLVMFNeg (66) sit among earlier opcodes out of numeric
            /// order. No member has the value 6, so a native 6 would cast to an unnamed enum value.
            /// </summary>
            LLVMRet = 1,
            LLVMBr = 2,
            LLVMSwitch = 3,
            LLVMIndirectBr = 4,
            LLVMInvoke = 5,
            LLVMUnreachable = 7,
            LLVMCallBr = 67,
            LLVMFNeg = 66,
            LLVMAdd = 8,
            LLVMFAdd = 9,
            LLVMSub = 10,
            LLVMFSub = 11,
            LLVMMul = 12,
            LLVMFMul = 13,
            LLVMUDiv = 14,
            LLVMSDiv = 15,
            LLVMFDiv = 16,
            LLVMURem = 17,
            LLVMSRem = 18,
            LLVMFRem = 19,
            LLVMShl = 20,
            LLVMLShr = 21,
            LLVMAShr = 22,
            LLVMAnd = 23,
            LLVMOr = 24,
            LLVMXor = 25,
            LLVMAlloca = 26,
            LLVMLoad = 27,
            LLVMStore = 28,
            LLVMGetElementPtr = 29,
            LLVMTrunc = 30,
            LLVMZExt = 31,
            LLVMSExt = 32,
            LLVMFPToUI = 33,
            LLVMFPToSI = 34,
            LLVMUIToFP = 35,
            LLVMSIToFP = 36,
            LLVMFPTrunc = 37,
            LLVMFPExt = 38,
            LLVMPtrToInt = 39,
            LLVMIntToPtr = 40,
            LLVMBitCast = 41,
            LLVMAddrSpaceCast = 60,
            LLVMICmp = 42,
            LLVMFCmp = 43,
            LLVMPHI = 44,
            LLVMCall = 45,
            LLVMSelect = 46,
            LLVMUserOp1 = 47,
            LLVMUserOp2 = 48,
            LLVMVAArg = 49,
            LLVMExtractElement = 50,
            LLVMInsertElement = 51,
            LLVMShuffleVector = 52,
            LLVMExtractValue = 53,
            LLVMInsertValue = 54,
            LLVMFreeze = 68,
            LLVMFence = 55,
            LLVMAtomicCmpXchg = 56,
            LLVMAtomicRMW = 57,
            LLVMResume = 58,
            LLVMLandingPad = 59,
            LLVMCleanupRet = 61,
            LLVMCatchRet = 62,
            LLVMCatchPad = 63,
            LLVMCleanupPad = 64,
            LLVMCatchSwitch = 65
        }

        /// <summary>LLVMTypeKind of the LLVM C API (llvm-c/Core.h of LLVM 14, the library bound here).</summary>
        public enum __LLVMTypeKind__
        {
            LLVMVoidTypeKind = 0,
            LLVMHalfTypeKind = 1,
            LLVMFloatTypeKind = 2,
            LLVMDoubleTypeKind = 3,
            LLVMX86_FP80TypeKind = 4,
            LLVMFP128TypeKind = 5,
            LLVMPPC_FP128TypeKind = 6,
            LLVMLabelTypeKind = 7,
            LLVMIntegerTypeKind = 8,
            LLVMFunctionTypeKind = 9,
            LLVMStructTypeKind = 10,
            LLVMArrayTypeKind = 11,
            LLVMPointerTypeKind = 12,
            LLVMVectorTypeKind = 13,
            LLVMMetadataTypeKind = 14,
            LLVMX86_MMXTypeKind = 15,
            LLVMTokenTypeKind = 16,
            LLVMScalableVectorTypeKind = 17,
            LLVMBFloatTypeKind = 18,
            LLVMX86_AMXTypeKind = 19
        }

        /// <summary>LLVMLinkage of the LLVM C API (llvm-c/Core.h of LLVM 14, the library bound here).</summary>
        public enum __LLVMLinkage__
        {
            LLVMExternalLinkage = 0,
            LLVMAvailableExternallyLinkage = 1,
            LLVMLinkOnceAnyLinkage = 2,
            LLVMLinkOnceODRLinkage = 3,
            LLVMLinkOnceODRAutoHideLinkage = 4,
            LLVMWeakAnyLinkage = 5,
            LLVMWeakODRLinkage = 6,
            LLVMAppendingLinkage = 7,
            LLVMInternalLinkage = 8,
            LLVMPrivateLinkage = 9,
            LLVMDLLImportLinkage = 10,
            LLVMDLLExportLinkage = 11,
            LLVMExternalWeakLinkage = 12,
            LLVMGhostLinkage = 13,
            LLVMCommonLinkage = 14,
            LLVMLinkerPrivateLinkage = 15,
            LLVMLinkerPrivateWeakLinkage = 16
        }

        /// <summary>LLVMVisibility of the LLVM C API (llvm-c/Core.h of LLVM 14, the library bound here).</summary>
        public enum __LLVMVisibility__
        {
            LLVMDefaultVisibility = 0,
            LLVMHiddenVisibility = 1,
            LLVMProtectedVisibility = 2
        }

        /// <summary>LLVMIntPredicate of the LLVM C API (llvm-c/Core.h of LLVM 14, the library bound here).</summary>
        public enum __LLVMIntPredicate__
        {
            /// <summary>
            /// Integer predicates start at 32, not 0, so each value is 32 plus its position in this
            /// list; LLVMIntSLT, the ninth, is 32 + 8 = 40. A zero-based index cast straight to
            /// this enum names no member.
            /// </summary>
            LLVMIntEQ = 32,
            LLVMIntNE = 33,
            LLVMIntUGT = 34,
            LLVMIntUGE = 35,
            LLVMIntULT = 36,
            LLVMIntULE = 37,
            LLVMIntSGT = 38,
            LLVMIntSGE = 39,
            LLVMIntSLT = 40,
            LLVMIntSLE = 41
        }

        /// <summary>LLVMRealPredicate of the LLVM C API (llvm-c/Core.h of LLVM 14, the library bound here).</summary>
        public enum __LLVMRealPredicate__
        {
            /// <summary>
            /// Real predicates run from 0 to 15, including the always-false and always-true ones at
            /// both ends.
            /// </summary>
            LLVMRealPredicateFalse = 0,
            LLVMRealOEQ = 1,
            LLVMRealOGT = 2,
            LLVMRealOGE = 3,
            LLVMRealOLT = 4,
            LLVMRealOLE = 5,
            LLVMRealONE = 6,
            LLVMRealORD = 7,
            LLVMRealUNO = 8,
            LLVMRealUEQ = 9,
            LLVMRealUGT = 10,
            LLVMRealUGE = 11,
            LLVMRealULT = 12,
            LLVMRealULE = 13,
            LLVMRealUNE = 14,
            LLVMRealPredicateTrue = 15
        }

        /// <summary>LLVMThreadLocalMode of the LLVM C API (llvm-c/Core.h of LLVM 14, the library bound here).</summary>
        public enum __LLVMThreadLocalMode__
        {
            LLVMNotThreadLocal = 0,
            LLVMGeneralDynamicTLSModel = 1,
            LLVMLocalDynamicTLSModel = 2,
            LLVMInitialExecTLSModel = 3,
            LLVMLocalExecTLSModel = 4
        }

        /// <summary>LLVMAtomicOrdering of the LLVM C API (llvm-c/Core.h of LLVM 14, the library bound here).</summary>
        public enum __LLVMAtomicOrdering__
        {
            /// <summary>
            /// No member has the value 3, so LLVMAtomicOrderingAcquire is 4 and the stronger
            /// orderings follow at 5, 6 and 7.
            /// </summary>
            LLVMAtomicOrderingNotAtomic = 0,
            LLVMAtomicOrderingUnordered = 1,
            LLVMAtomicOrderingMonotonic = 2,
            LLVMAtomicOrderingAcquire = 4,
            LLVMAtomicOrderingRelease = 5,
            LLVMAtomicOrderingAcquireRelease = 6,
            LLVMAtomicOrderingSequentiallyConsistent = 7
        }

        /// <summary>LLVMAtomicRMWBinOp of the LLVM C API (llvm-c/Core.h of LLVM 14, the library bound here).</summary>
        public enum __LLVMAtomicRMWBinOp__
        {
            LLVMAtomicRMWBinOpXchg = 0,
            LLVMAtomicRMWBinOpAdd = 1,
            LLVMAtomicRMWBinOpSub = 2,
            LLVMAtomicRMWBinOpAnd = 3,
            LLVMAtomicRMWBinOpNand = 4,
            LLVMAtomicRMWBinOpOr = 5,
            LLVMAtomicRMWBinOpXor = 6,
            LLVMAtomicRMWBinOpMax = 7,
            LLVMAtomicRMWBinOpMin = 8,
            LLVMAtomicRMWBinOpUMax = 9,
            LLVMAtomicRMWBinOpUMin = 10,
            /// <summary>
            /// The floating-point operations come last, at 11 and 12, after the integer ones.
            /// </summary>
            LLVMAtomicRMWBinOpFAdd = 11,
            LLVMAtomicRMWBinOpFSub = 12
        }

        /// <summary>
        /// Binds one entry point of the LLVM library as a delegate of type TDelegate through
        /// InteropUtil, whose parameter and return types are the delegate's own.
        /// </summary>
        internal static TDelegate Bind<TDelegate>(string entryPoint) where TDelegate : Delegate
        {
            // The delegate's Invoke method carries its signature. For Func<IntPtr, string,
            // IntPtr>, parameterTypes becomes [IntPtr, string] and the return type is IntPtr, and
            // both go to readLLVMDllMethod together with the entry-point name.
            var invoke = typeof(TDelegate).GetMethod("Invoke");
            var parameterTypes = Array.ConvertAll(invoke.GetParameters(), p => p.ParameterType);
            return InteropUtil.Instance.readLLVMDllMethod<TDelegate>(entryPoint, invoke.ReturnType, parameterTypes);
        }

        /// <summary>
        /// A function returning a string that LLVM keeps owning: the native result is read as a
        /// pointer and copied, so the marshaller never frees LLVM's memory.
        /// </summary>
        internal static Func<IntPtr, string> BindString(string entryPoint)
        {
            // The native result is typed as IntPtr, and PtrToStringAnsi then copies up to the
            // first zero byte. When LLVM returns IntPtr.Zero, the managed result is null.
            var native = Bind<Func<IntPtr, IntPtr>>(entryPoint);
            return handle => Marshal.PtrToStringAnsi(native(handle));
        }

        /// <summary>
        /// A function returning a message that the caller owns: it is copied and then released
        /// with LLVMDisposeMessage.
        /// </summary>
        internal static Func<IntPtr, StringBuilder> BindMessage(string entryPoint)
        {
            // Binding happens once, when BindMessage runs. The returned lambda reuses that
            // delegate on every call and passes each result through TakeMessage.
            var native = Bind<Func<IntPtr, IntPtr>>(entryPoint);
            return handle => TakeMessage(native(handle));
        }

        /// <summary>
        /// Copies before disposing, because reading after DisposeMessage would touch released
        /// memory. A zero pointer yields an empty builder, since PtrToStringAnsi returns null for
        /// it and StringBuilder treats a null string as empty.
        /// </summary>
        internal static StringBuilder TakeMessage(IntPtr message)
        {
            var text = new StringBuilder(Marshal.PtrToStringAnsi(message));
            DisposeMessage.Value(message);
            return text;
        }

        /// <summary>
        /// An entry whose namesake in libLLVM-14 has another signature, and that no caller uses:
        /// it is not bound, since a call through the old signature would corrupt the native stack.
        /// </summary>
        internal static TDelegate NotCarried<TDelegate>(string entryPoint) where TDelegate : Delegate
        {
            // The generic parameter only fixes the static type the caller expects. No delegate is
            // ever produced, and every call throws with the entry-point name in the message.
            throw new EntryPointNotFoundException(entryPoint + " is not carried to libLLVM-14");
        }

        /// <summary>
        /// Answered in managed code with no native call: 1 for any nonzero handle and 0 for
        /// IntPtr.Zero, following the same int-as-bool convention as the native entries.
        /// </summary>
        internal static readonly Lazy<Func<IntPtr, int>> IsValidValue = new Lazy<Func<IntPtr, int>>(() => value => value != IntPtr.Zero ? 1 : 0);

        /// <summary>Builds llvm.dbg.value; libLLVM-14 has no such entry (see the README).</summary>
        internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>> LLVMBuildDbgValue = new Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>(() => Bind<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMBuildDbgValue"));

        // The *Ex helpers take managed arrays where the C API takes a pointer and a count.

        internal static unsafe void LLVMAddIncomingEx(IntPtr phi, IntPtr[] values, IntPtr[] blocks)
        {
            // Both arrays stay pinned only while the fixed statements run, which covers the native
            // call. values and blocks are parallel, so values[i] flows in from blocks[i]. The
            // count comes from values alone, so blocks needs at least as many entries; an empty
            // values array pins as a null pointer with count 0.
            fixed (IntPtr* v = values)
            fixed (IntPtr* b = blocks)
                AddIncoming.Value(phi, (IntPtr)v, (IntPtr)b, (uint)values.Length);
        }

        internal static unsafe IntPtr LLVMBuildCallEx(IntPtr builder, IntPtr function, IntPtr[] args, string name)
        {
            // An args array of length n becomes a pointer with count n. An empty array gives a
            // null pointer and 0, which is a call with no arguments; a null array makes
            // args.Length throw NullReferenceException.
            fixed (IntPtr* a = args)
                return BuildCall.Value(builder, function, (IntPtr)a, (uint)args.Length, name);
        }

        internal static unsafe IntPtr LLVMBuildInBoundsGEPEx(IntPtr builder, IntPtr pointer, IntPtr[] indices, string name)
        {
            // Indices are value handles. For a pointer to a struct, the indices [i32 0, i32 2]
            // address the third field of the pointed-to struct.
            fixed (IntPtr* i = indices)
                return BuildInBoundsGEP.Value(builder, pointer, (IntPtr)i, (uint)indices.Length, name);
        }

        internal static unsafe IntPtr LLVMConstArrayEx(IntPtr elementType, IntPtr[] values)
        {
            // Every value is expected to have elementType, and the array length is values.Length.
            fixed (IntPtr* v = values)
                return ConstArray.Value(elementType, (IntPtr)v, (uint)values.Length);
        }

        internal static unsafe IntPtr LLVMConstStructInContextEx(IntPtr context, IntPtr[] values, int packed)
        {
            // packed is an int flag: nonzero lays out the struct constant with no padding between
            // fields.
            fixed (IntPtr* v = values)
                return ConstStructInContext.Value(context, (IntPtr)v, (uint)values.Length, packed);
        }

        internal static unsafe IntPtr LLVMDIBuilderGetOrCreateArrayEx(IntPtr builder, IntPtr[] elements)
        {
            // Passes the count before the pointer, matching the table entry's order.
            // Carried.DIBuilderGetOrCreateArray copies out of this pinned array before LLVM sees
            // the elements.
            fixed (IntPtr* e = elements)
                return DIBuilderGetOrCreateArray.Value(builder, (uint)elements.Length, (IntPtr)e);
        }

        internal static unsafe IntPtr LLVMFunctionTypeEx(IntPtr returnType, IntPtr[] paramTypes, int isVarArg)
        {
            // For a function of type i32 (i8*, ...), paramTypes is [i8*] and isVarArg is 1.
            fixed (IntPtr* p = paramTypes)
                return FunctionType.Value(returnType, (IntPtr)p, (uint)paramTypes.Length, isVarArg);
        }

        internal static unsafe IntPtr LLVMMDNodeInContextEx(IntPtr context, IntPtr[] values)
        {
            // Builds an MDNode in the given context whose operands are the values, in array order.
            fixed (IntPtr* v = values)
                return MDNodeInContext.Value(context, (IntPtr)v, (uint)values.Length);
        }

        internal static unsafe IntPtr LLVMStructTypeInContextEx(IntPtr context, IntPtr[] elementTypes, int packed)
        {
            // packed works as in LLVMConstStructInContextEx.
            fixed (IntPtr* e = elementTypes)
                return StructTypeInContext.Value(context, (IntPtr)e, (uint)elementTypes.Length, packed);
        }

        /// <summary>Prints the module to a file; the result is LLVM's error text, or None.</summary>
        internal static unsafe FSharpOption<string> LLVMPrintModuleToFileEx(IntPtr module, string fileName)
        {
            // message is a local on the stack, so its address needs no pinning. LLVM writes an
            // error-text pointer into it when printing fails.
            IntPtr message = IntPtr.Zero;
            // A zero result means success, and null is how F# sees None, so the caller gets None.
            // Otherwise the text is copied, released by TakeMessage and returned as Some.
            if (PrintModuleToFile.Value(module, fileName, (IntPtr)(&message)) == 0)
                return null;
            return FSharpOption<string>.Some(TakeMessage(message).ToString());
        }

        /// <summary>Adds a block right after the given one in its function.</summary>
        internal static IntPtr LLVMInsertBasicBlockAfterInContext(IntPtr context, IntPtr block, string name)
        {
            // With blocks A, B and C in a function, inserting after B inserts before C. Inserting
            // after C finds no next block and appends to the function instead.
            var next = GetNextBasicBlock.Value(block);
            return next != IntPtr.Zero
                ? InsertBasicBlockInContext.Value(context, next, name)
                : AppendBasicBlockInContext.Value(context, GetBasicBlockParent.Value(block), name);
        }

        /// <summary>Debug subprogram for a function, attached to the function itself.</summary>
        internal static IntPtr LLVMDIBuilderCreateFunction(IntPtr builder, IntPtr scope, string name, string linkageName, IntPtr file, uint line, IntPtr type, uint scopeLine, IntPtr function)
        {
            // Value handles are turned into metadata and each string is followed by its UTF-8 byte
            // length. The four trailing constants are, in LLVM 14's order, not local to the unit
            // (0), a definition (1), no flags (0) and not optimized (0).
            var subprogram = Carried.CreateFunction.Value(builder, Carried.Md(scope), name, Carried.Len(name), linkageName, Carried.Len(linkageName),
                Carried.Md(file), line, Carried.Md(type), 0, 1, scopeLine, 0, 0);
            // Attaching the subprogram to the function is what ties the function's debug locations
            // to this scope.
            Carried.SetSubprogram.Value(function, subprogram);
            // Val looks up the builder's context, so the builder must have come through
            // Carried.CreateDIBuilder, or this line throws KeyNotFoundException.
            return Carried.Val(builder, subprogram);
        }

        /// <summary>Debug entry of a global variable (in any address space), attached to the global.</summary>
        internal static IntPtr LLVMDIBuilderNVVMCreateGlobalVariable(IntPtr builder, IntPtr scope, string name, IntPtr file, uint line, IntPtr type, int isDefinition, int isLocalToUnit, IntPtr global, uint addressSpace)
        {
            // A null operand pointer and zero length make the empty expression, which describes
            // the global's own storage.
            var expression = Carried.CreateExpression.Value(builder, IntPtr.Zero, IntPtr.Zero);
            // name serves as both name and linkage name. The trailing IntPtr.Zero and 0 are no
            // declaration and no stated alignment.
            var variable = Carried.CreateGlobalVariableExpression.Value(builder, Carried.Md(scope), name, Carried.Len(name), name, Carried.Len(name),
                Carried.Md(file), line, Carried.Md(type), isLocalToUnit, expression, IntPtr.Zero, 0);
            // The "dbg" kind is looked up in the builder's context, and 3 is the byte length of
            // "dbg". The global then carries the variable expression under that kind.
            Carried.GlobalSetMetadata.Value(global, GetMDKindIDInContext.Value(Carried.Context(builder), "dbg", 3), variable);
            return Carried.Val(builder, variable);
        }

        /// <summary>
        /// The table entries that libLLVM-14 lacks or holds with another signature, carried to the
        /// LLVM 14 functions that do their work. Debug handles stay values (LLVMValueRef) on the
        /// managed side, as they were in the old API; they are turned into metadata for LLVM 14.
        /// </summary>
        internal static class Carried
        {
            /// <summary>
            /// Has 19 parameters, more than the 16 a Func can carry, so it needs a delegate type of
            /// its own. Each string parameter is followed by its byte length as IntPtr (size_t).
            /// </summary>
            private delegate IntPtr CompileUnitFunc(IntPtr builder, int language, IntPtr file, string producer, IntPtr producerLength, int isOptimized,
                string flags, IntPtr flagsLength, uint runtimeVersion, string splitName, IntPtr splitNameLength, int kind, uint dwoId,
                int splitDebugInlining, int debugInfoForProfiling, string sysRoot, IntPtr sysRootLength, string sdk, IntPtr sdkLength);

            /// <summary>
            /// Each field built this way binds only on its first Value, so an entry point the
            /// library lacks surfaces at first use and not when Carried is initialized.
            /// </summary>
            private static Lazy<T> Entry<T>(string entryPoint) where T : Delegate => new Lazy<T>(() => Bind<T>(entryPoint));

            /// <summary>
            /// Maps each debug builder handle to the context of the module it was created for. Val
            /// and Declare need that context, and a builder handle alone cannot yield it.
            /// </summary>
            private static readonly ConcurrentDictionary<IntPtr, IntPtr> builderContexts = new ConcurrentDictionary<IntPtr, IntPtr>();

            /// <summary>
            /// The delegate types here follow LLVM 14's C signatures, where most strings are
            /// followed by their byte length (see Len) and debug nodes are metadata handles rather
            /// than values.
            /// </summary>
            private static readonly Lazy<Func<IntPtr, IntPtr>> createDIBuilder = Entry<Func<IntPtr, IntPtr>>("LLVMCreateDIBuilder");
            private static readonly Lazy<Action<IntPtr>> finalize = Entry<Action<IntPtr>>("LLVMDIBuilderFinalize");
            private static readonly Lazy<Action<IntPtr>> disposeDIBuilder = Entry<Action<IntPtr>>("LLVMDisposeDIBuilder");
            private static readonly Lazy<Func<IntPtr, IntPtr, IntPtr>> metadataAsValue = Entry<Func<IntPtr, IntPtr, IntPtr>>("LLVMMetadataAsValue");
            private static readonly Lazy<Func<IntPtr, IntPtr>> valueAsMetadata = Entry<Func<IntPtr, IntPtr>>("LLVMValueAsMetadata");
            private static readonly Lazy<CompileUnitFunc> createCompileUnit = Entry<CompileUnitFunc>("LLVMDIBuilderCreateCompileUnit");
            private static readonly Lazy<Func<IntPtr, string, IntPtr, string, IntPtr, IntPtr>> createFile = Entry<Func<IntPtr, string, IntPtr, string, IntPtr, IntPtr>>("LLVMDIBuilderCreateFile");
            private static readonly Lazy<Func<IntPtr, string, IntPtr, ulong, uint, int, IntPtr>> createBasicType = Entry<Func<IntPtr, string, IntPtr, ulong, uint, int, IntPtr>>("LLVMDIBuilderCreateBasicType");
            private static readonly Lazy<Func<IntPtr, IntPtr, ulong, uint, uint, string, IntPtr, IntPtr>> createPointerType = Entry<Func<IntPtr, IntPtr, ulong, uint, uint, string, IntPtr, IntPtr>>("LLVMDIBuilderCreatePointerType");
            private static readonly Lazy<Func<IntPtr, uint, IntPtr, IntPtr>> createQualifiedType = Entry<Func<IntPtr, uint, IntPtr, IntPtr>>("LLVMDIBuilderCreateQualifiedType");
            private static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, int, IntPtr>> createSubroutineType = Entry<Func<IntPtr, IntPtr, IntPtr, uint, int, IntPtr>>("LLVMDIBuilderCreateSubroutineType");
            private static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr, IntPtr, uint, IntPtr, int, int, uint, IntPtr>> createAutoVariable = Entry<Func<IntPtr, IntPtr, string, IntPtr, IntPtr, uint, IntPtr, int, int, uint, IntPtr>>("LLVMDIBuilderCreateAutoVariable");
            private static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, uint, IntPtr, int, int, IntPtr>> createParameterVariable = Entry<Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, uint, IntPtr, int, int, IntPtr>>("LLVMDIBuilderCreateParameterVariable");
            /// <summary>
            /// Called with a null operand pointer and zero count, it yields the empty expression
            /// used by Declare and by global variables.
            /// </summary>
            internal static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr>> CreateExpression = Entry<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMDIBuilderCreateExpression");
            private static readonly Lazy<Func<IntPtr, uint, uint, IntPtr, IntPtr, IntPtr>> createDebugLocation = Entry<Func<IntPtr, uint, uint, IntPtr, IntPtr, IntPtr>>("LLVMDIBuilderCreateDebugLocation");
            private static readonly Lazy<Func<IntPtr, uint>> variableLine = Entry<Func<IntPtr, uint>>("LLVMDIVariableGetLine");
            private static readonly Lazy<Func<IntPtr, IntPtr>> variableScope = Entry<Func<IntPtr, IntPtr>>("LLVMDIVariableGetScope");
            private static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>> insertDeclareAtEnd = Entry<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMDIBuilderInsertDeclareAtEnd");
            private static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>> insertDeclareBefore = Entry<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMDIBuilderInsertDeclareBefore");
            private static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>> createLexicalBlock = Entry<Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>>("LLVMDIBuilderCreateLexicalBlock");
            private static readonly Lazy<Func<IntPtr, ulong, uint, IntPtr, IntPtr, uint, IntPtr>> createArrayType = Entry<Func<IntPtr, ulong, uint, IntPtr, IntPtr, uint, IntPtr>>("LLVMDIBuilderCreateArrayType");
            /// <summary>
            /// Takes signed bounds. DIBuilderGetOrCreateSubrange casts its unsigned inputs to
            /// these.
            /// </summary>
            private static readonly Lazy<Func<IntPtr, long, long, IntPtr>> getOrCreateSubrange = Entry<Func<IntPtr, long, long, IntPtr>>("LLVMDIBuilderGetOrCreateSubrange");
            private static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr>> getOrCreateArray = Entry<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMDIBuilderGetOrCreateArray");
            private static readonly Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr>> getOrCreateTypeArray = Entry<Func<IntPtr, IntPtr, IntPtr, IntPtr>>("LLVMDIBuilderGetOrCreateTypeArray");
            private static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr, IntPtr, uint, ulong, uint, int, IntPtr, IntPtr, uint, uint, IntPtr, string, IntPtr, IntPtr>> createStructType = Entry<Func<IntPtr, IntPtr, string, IntPtr, IntPtr, uint, ulong, uint, int, IntPtr, IntPtr, uint, uint, IntPtr, string, IntPtr, IntPtr>>("LLVMDIBuilderCreateStructType");
            private static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr, IntPtr, uint, ulong, uint, ulong, int, IntPtr, IntPtr>> createMemberType = Entry<Func<IntPtr, IntPtr, string, IntPtr, IntPtr, uint, ulong, uint, ulong, int, IntPtr, IntPtr>>("LLVMDIBuilderCreateMemberType");
            internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr, string, IntPtr, IntPtr, uint, IntPtr, int, int, uint, int, int, IntPtr>> CreateFunction = Entry<Func<IntPtr, IntPtr, string, IntPtr, string, IntPtr, IntPtr, uint, IntPtr, int, int, uint, int, int, IntPtr>>("LLVMDIBuilderCreateFunction");
            internal static readonly Lazy<Action<IntPtr, IntPtr>> SetSubprogram = Entry<Action<IntPtr, IntPtr>>("LLVMSetSubprogram");
            internal static readonly Lazy<Func<IntPtr, IntPtr, string, IntPtr, string, IntPtr, IntPtr, uint, IntPtr, int, IntPtr, IntPtr, uint, IntPtr>> CreateGlobalVariableExpression = Entry<Func<IntPtr, IntPtr, string, IntPtr, string, IntPtr, IntPtr, uint, IntPtr, int, IntPtr, IntPtr, uint, IntPtr>>("LLVMDIBuilderCreateGlobalVariableExpression");
            internal static readonly Lazy<Action<IntPtr, uint, IntPtr>> GlobalSetMetadata = Entry<Action<IntPtr, uint, IntPtr>>("LLVMGlobalSetMetadata");
            /// <summary>
            /// Takes a name and its byte length and returns the numeric kind LLVM 14 uses for that
            /// attribute.
            /// </summary>
            private static readonly Lazy<Func<string, IntPtr, uint>> attributeKind = Entry<Func<string, IntPtr, uint>>("LLVMGetEnumAttributeKindForName");
            private static readonly Lazy<Func<IntPtr, uint, ulong, IntPtr>> createEnumAttribute = Entry<Func<IntPtr, uint, ulong, IntPtr>>("LLVMCreateEnumAttribute");
            private static readonly Lazy<Action<IntPtr, uint, IntPtr>> addAttributeAtIndex = Entry<Action<IntPtr, uint, IntPtr>>("LLVMAddAttributeAtIndex");
            /// <summary>
            /// AttributesAt counts a kind as present when this returns a nonzero handle.
            /// </summary>
            private static readonly Lazy<Func<IntPtr, uint, uint, IntPtr>> getEnumAttributeAtIndex = Entry<Func<IntPtr, uint, uint, IntPtr>>("LLVMGetEnumAttributeAtIndex");
            private static readonly Lazy<Action<IntPtr, uint, uint>> removeEnumAttributeAtIndex = Entry<Action<IntPtr, uint, uint>>("LLVMRemoveEnumAttributeAtIndex");
            private static readonly Lazy<Action<IntPtr, uint, IntPtr>> addCallSiteAttribute = Entry<Action<IntPtr, uint, IntPtr>>("LLVMAddCallSiteAttribute");
            private static readonly Lazy<Action<IntPtr, uint, uint>> removeCallSiteEnumAttribute = Entry<Action<IntPtr, uint, uint>>("LLVMRemoveCallSiteEnumAttribute");

            /// <summary>
            /// The byte length LLVM 14 takes beside a string, counted as UTF-8 and 0 for null.
            /// "dbg" gives 3, and a two-byte character such as "é" counts 2.
            /// </summary>
            internal static IntPtr Len(string text) => (IntPtr)(text == null ? 0 : Encoding.UTF8.GetByteCount(text));

            /// <summary>
            /// The dictionary indexer throws KeyNotFoundException for a builder that was not
            /// created through CreateDIBuilder, or that has already been disposed.
            /// </summary>
            internal static IntPtr Context(IntPtr builder) => builderContexts[builder];

            /// <summary>The metadata behind a debug handle; a null handle stays null.</summary>
            internal static IntPtr Md(IntPtr value) => value == IntPtr.Zero ? IntPtr.Zero : valueAsMetadata.Value(value);

            /// <summary>A metadata result as a debug handle in the builder's context.</summary>
            internal static IntPtr Val(IntPtr builder, IntPtr metadata) => metadata == IntPtr.Zero ? IntPtr.Zero : metadataAsValue.Value(Context(builder), metadata);

            /// <summary>The metadata elements of an array made by DIBuilderGetOrCreateArray.</summary>
            private static IntPtr[] Elements(IntPtr array)
            {
                // A zero array handle stands for no elements, so callers such as a subroutine type
                // with no parameter list get count 0.
                if (array == IntPtr.Zero)
                    return new IntPtr[0];
                // The buffer is sized from the node's operand count, the size GetMDNodeOperands
                // expects to fill.
                var values = new IntPtr[GetMDNodeNumOperands.Value(array)];
                // Pinned so the GC cannot move the array while native code writes into it; the
                // finally frees the pin even if the call throws.
                var handle = GCHandle.Alloc(values, GCHandleType.Pinned);
                try { GetMDNodeOperands.Value(array, handle.AddrOfPinnedObject()); }
                finally { handle.Free(); }
                // The operands come back as value handles, so each is turned into metadata, and a
                // zero operand stays zero.
                return Array.ConvertAll(values, Md);
            }

            /// <summary>
            /// Unpacks an array node into a pinned metadata buffer and hands build the pointer and
            /// the count. The pin ends when build returns, so build must not keep the pointer.
            /// </summary>
            private static IntPtr WithElements(IntPtr array, Func<IntPtr, uint, IntPtr> build)
            {
                var elements = Elements(array);
                var handle = GCHandle.Alloc(elements, GCHandleType.Pinned);
                try { return build(handle.AddrOfPinnedObject(), (uint)elements.Length); }
                finally { handle.Free(); }
            }

            /// <summary>
            /// Serves the old (count, pointer-to-values) shape. For count 2, two value handles are
            /// read from native memory, turned into two metadata handles and passed on as a pointer
            /// with count 2.
            /// </summary>
            private static IntPtr MdArray(IntPtr count, IntPtr values, Func<IntPtr, IntPtr, IntPtr> build)
            {
                // count arrives as IntPtr and is widened to long to size the array; the same
                // IntPtr is passed on to build unchanged.
                var elements = new IntPtr[(long)count];
                // Reads count pointer-sized entries from values, so the native buffer must hold at
                // least that many.
                Marshal.Copy(values, elements, 0, elements.Length);
                // Conversion happens after the copy, so the native buffer is never written to.
                elements = Array.ConvertAll(elements, Md);
                var handle = GCHandle.Alloc(elements, GCHandleType.Pinned);
                try { return build(handle.AddrOfPinnedObject(), count); }
                finally { handle.Free(); }
            }

            // The old attribute bits that name a plain enum attribute of LLVM 14.
            private static readonly Tuple<int, string>[] attributeNames =
            {
                Tuple.Create(1 << 0, "zeroext"), Tuple.Create(1 << 1, "signext"), Tuple.Create(1 << 2, "noreturn"), Tuple.Create(1 << 3, "inreg"),
                Tuple.Create(1 << 5, "nounwind"), Tuple.Create(1 << 6, "noalias"), Tuple.Create(1 << 8, "nest"), Tuple.Create(1 << 9, "readnone"),
                Tuple.Create(1 << 10, "readonly"), Tuple.Create(1 << 11, "noinline"), Tuple.Create(1 << 12, "alwaysinline"), Tuple.Create(1 << 13, "optsize"),
                Tuple.Create(1 << 14, "ssp"), Tuple.Create(1 << 15, "sspreq"), Tuple.Create(1 << 21, "nocapture"), Tuple.Create(1 << 22, "noredzone"),
                Tuple.Create(1 << 23, "noimplicitfloat"), Tuple.Create(1 << 24, "naked"), Tuple.Create(1 << 25, "inlinehint"),
                Tuple.Create(1 << 29, "returns_twice"), Tuple.Create(1 << 30, "uwtable"), Tuple.Create(1 << 31, "nonlazybind")
            };

            /// <summary>
            /// ~0U is the C API's index for the function itself. Index 0 is the return value and
            /// indices from 1 are parameters, as ArgumentIndex returns them.
            /// </summary>
            private const uint FunctionIndex = uint.MaxValue;

            /// <summary>
            /// Asks the library on every call; nothing is cached, so AttributesAt makes one lookup
            /// for each of the 22 table entries.
            /// </summary>
            private static uint Kind(string name) => attributeKind.Value(name, Len(name));

            /// <summary>
            /// Walks the table in its own order. For 2080 (nounwind | noinline), apply runs for
            /// "nounwind" and then for "noinline", each with the kind number the library reports.
            /// </summary>
            private static void EachAttribute(__LLVMAttribute__ attributes, Action<uint> apply)
            {
                foreach (var attribute in attributeNames)
                    if (((int)attributes & attribute.Item1) != 0)
                        apply(Kind(attribute.Item2));
            }

            /// <summary>
            /// Rebuilds the bit set from presence tests. A function holding nounwind and
            /// alwaysinline gives 32 | 4096 = 4128, and attributes outside the table never show up.
            /// </summary>
            private static __LLVMAttribute__ AttributesAt(Func<uint, bool> has)
            {
                int attributes = 0;
                foreach (var attribute in attributeNames)
                    if (has(Kind(attribute.Item2)))
                        attributes |= attribute.Item1;
                return (__LLVMAttribute__)attributes;
            }

            /// <summary>
            /// The context comes from the value's type, so no builder or module is needed.
            /// </summary>
            private static IntPtr ContextOf(IntPtr value) => GetTypeContext.Value(TypeOf.Value(value));

            /// <summary>Attribute index of an argument: its position in its function, from 1.</summary>
            private static uint ArgumentIndex(IntPtr argument, out IntPtr function)
            {
                // A linear scan over the function's parameters. The third parameter matches at i =
                // 2 and gets index 3. A value that is not among them throws ArgumentException.
                function = GetParamParent.Value(argument);
                var count = CountParams.Value(function);
                for (uint i = 0; i < count; i++)
                    if (GetParam.Value(function, i) == argument)
                        return i + 1;
                throw new ArgumentException("argument not found in its function");
            }

            /// <summary>
            /// Each kind becomes an enum attribute with integer value 0 in the function's context,
            /// since the listed attributes carry no number, and is added at the given index.
            /// </summary>
            private static void AddAt(IntPtr function, uint index, __LLVMAttribute__ attributes)
            {
                var context = ContextOf(function);
                EachAttribute(attributes, kind => addAttributeAtIndex.Value(function, index, createEnumAttribute.Value(context, kind, 0)));
            }

            /// <summary>
            /// Each call returns a new delegate of the table entry's type, applying the bits at the
            /// function index.
            /// </summary>
            internal static Action<IntPtr, __LLVMAttribute__> AddFunctionAttr() => (function, attributes) => AddAt(function, FunctionIndex, attributes);

            /// <summary>
            /// Reports only table attributes present at the function index.
            /// </summary>
            internal static Func<IntPtr, __LLVMAttribute__> GetFunctionAttr() => function => AttributesAt(kind => getEnumAttributeAtIndex.Value(function, FunctionIndex, kind) != IntPtr.Zero);

            /// <summary>
            /// Removes by kind alone, so no context or attribute object is built.
            /// </summary>
            internal static Action<IntPtr, __LLVMAttribute__> RemoveFunctionAttr() => (function, attributes) => EachAttribute(attributes, kind => removeEnumAttributeAtIndex.Value(function, FunctionIndex, kind));

            /// <summary>
            /// Old-style argument calls name only the argument. ArgumentIndex recovers its function
            /// and index before the attribute is added there.
            /// </summary>
            internal static Action<IntPtr, __LLVMAttribute__> AddAttribute() => (argument, attributes) =>
            {
                var index = ArgumentIndex(argument, out var function);
                AddAt(function, index, attributes);
            };

            /// <summary>
            /// Uses the same argument-to-index lookup as AddAttribute, then removes each kind at
            /// that index.
            /// </summary>
            internal static Action<IntPtr, __LLVMAttribute__> RemoveAttribute() => (argument, attributes) =>
            {
                var index = ArgumentIndex(argument, out var function);
                EachAttribute(attributes, kind => removeEnumAttributeAtIndex.Value(function, index, kind));
            };

            /// <summary>
            /// Reports only the table attributes present on that argument.
            /// </summary>
            internal static Func<IntPtr, __LLVMAttribute__> GetAttribute() => argument =>
            {
                var index = ArgumentIndex(argument, out var function);
                return AttributesAt(kind => getEnumAttributeAtIndex.Value(function, index, kind) != IntPtr.Zero);
            };

            /// <summary>
            /// Unlike the argument forms, the caller gives the index directly: 0 for the return
            /// value, from 1 for arguments, FunctionIndex for the call itself. The context comes
            /// from the call's own type.
            /// </summary>
            internal static Action<IntPtr, uint, __LLVMAttribute__> AddInstrAttribute() => (call, index, attributes) =>
            {
                var context = ContextOf(call);
                EachAttribute(attributes, kind => addCallSiteAttribute.Value(call, index, createEnumAttribute.Value(context, kind, 0)));
            };

            /// <summary>
            /// Removes at the call site by kind, at the index the caller gives.
            /// </summary>
            internal static Action<IntPtr, uint, __LLVMAttribute__> RemoveInstrAttribute() => (call, index, attributes) => EachAttribute(attributes, kind => removeCallSiteEnumAttribute.Value(call, index, kind));

            /// <summary>
            /// Call attributes go to the function index of the call site, through a freshly made
            /// AddInstrAttribute delegate.
            /// </summary>
            internal static Action<IntPtr, __LLVMAttribute__> AddCallAttribute() => (call, attributes) => AddInstrAttribute()(call, FunctionIndex, attributes);

            // LLVMSetAlignment and LLVMGetAlignment of LLVM 14 serve loads, stores and allocas alike.
            internal static Action<IntPtr, uint> SetLoadAlignment() => (instruction, bytes) => SetAlignment.Value(instruction, bytes);
            /// <summary>
            /// Alignment is in bytes. The table's SetAlignment and GetAlignment entries are read
            /// through Value on each call rather than captured when the delegate is made.
            /// </summary>
            internal static Func<IntPtr, uint> GetLoadAlignment() => instruction => GetAlignment.Value(instruction);
            /// <summary>
            /// Stores and allocas reuse the same delegates as loads.
            /// </summary>
            internal static Action<IntPtr, uint> SetStoreAlignment() => SetLoadAlignment();
            internal static Func<IntPtr, uint> GetStoreAlignment() => GetLoadAlignment();
            internal static Action<IntPtr, uint> SetAllocaAlignment() => SetLoadAlignment();
            internal static Func<IntPtr, uint> GetAllocaAlignment() => GetLoadAlignment();

            /// <summary>
            /// The entry is bound when this factory runs. Each call then copies the text into
            /// native memory and straight back into a StringBuilder, releasing the native copy.
            /// </summary>
            internal static Func<string, StringBuilder> CreateMessage()
            {
                var native = Bind<Func<string, IntPtr>>("LLVMCreateMessage");
                return text => TakeMessage(native(text));
            }

            /// <summary>
            /// Keeps the old shape, where the second argument may be zero or the address of a
            /// length. A string is then read with its exact length, since metadata strings need not
            /// end with a zero byte.
            /// </summary>
            internal static unsafe Func<IntPtr, IntPtr, string> GetMDString()
            {
                var native = Bind<Func<IntPtr, IntPtr, IntPtr>>("LLVMGetMDString");
                return (value, length) =>
                {
                    // When the caller gives no length address, LLVM writes the length into this
                    // local, whose address is stable because locals do not move.
                    uint size = 0;
                    // Uses the caller's address when it is nonzero, so the caller also sees the
                    // length LLVM wrote.
                    var text = native(value, length != IntPtr.Zero ? length : (IntPtr)(&size));
                    // Reads the length back from whichever place LLVM wrote it. For a 5-byte
                    // string, exactly five bytes are copied.
                    return Marshal.PtrToStringAnsi(text, (int)(length != IntPtr.Zero ? (uint)Marshal.ReadInt32(length) : size));
                };
            }

            /// <summary>
            /// Reads exactly GetBufferSize bytes, so the text does not depend on a trailing zero
            /// byte and can include embedded zeros.
            /// </summary>
            internal static Func<IntPtr, string> GetBufferStart()
            {
                var native = Bind<Func<IntPtr, IntPtr>>("LLVMGetBufferStart");
                // Converting the IntPtr size to int throws OverflowException on 64-bit platforms
                // for buffers larger than int.MaxValue bytes.
                return buffer => Marshal.PtrToStringAnsi(native(buffer), (int)GetBufferSize.Value(buffer));
            }

            /// <summary>
            /// Registration has to happen here, because every later Val, Declare or global-variable
            /// call for this builder looks up its context.
            /// </summary>
            internal static Func<IntPtr, IntPtr> CreateDIBuilder() => module =>
            {
                var builder = createDIBuilder.Value(module);
                // The indexer overwrites any earlier entry for the same handle value instead of
                // failing.
                builderContexts[builder] = GetModuleContext.Value(module);
                return builder;
            };

            /// <summary>LLVM 14 writes the debug nodes of a builder out when it is finalized.</summary>
            internal static Action<IntPtr> DisposeDIBuilder() => builder =>
            {
                // Finalize comes before dispose, because it needs a live builder. Skipping it
                // would drop the nodes the builder has not yet written out.
                finalize.Value(builder);
                disposeDIBuilder.Value(builder);
                // After removal, Context on this handle throws, so no debug call can reach a
                // disposed builder through its stale context.
                builderContexts.TryRemove(builder, out _);
            };

            /// <summary>
            /// Creates the file node first, because the compile unit refers to it. The language is
            /// C (1), the emission kind is full (1), and every string is empty with a zero length.
            /// </summary>
            internal static Action<IntPtr, string, string> DIBuilderCreateCompileUnit() => (builder, fileName, directory) =>
            {
                // File name and directory each carry their UTF-8 byte length.
                var file = createFile.Value(builder, fileName, Len(fileName), directory, Len(directory));
                // The compile unit handle is not returned, which matches the Action shape of the
                // table entry.
                createCompileUnit.Value(builder, 1 /* LLVMDWARFSourceLanguageC */, file, "", IntPtr.Zero, 0, "", IntPtr.Zero, 0, "", IntPtr.Zero,
                    1 /* LLVMDWARFEmissionFull */, 0, 0, 0, "", IntPtr.Zero, "", IntPtr.Zero);
            };

            /// <summary>
            /// Returned as a value handle, so later calls pass it back through Md.
            /// </summary>
            internal static Func<IntPtr, string, string, IntPtr> DIBuilderCreateFile() => (builder, fileName, directory) =>
                Val(builder, createFile.Value(builder, fileName, Len(fileName), directory, Len(directory)));

            /// <summary>
            /// encoding is passed on as the type's DWARF encoding, and the trailing 0 means no
            /// flags.
            /// </summary>
            internal static Func<IntPtr, string, ulong, ulong, uint, IntPtr> DIBuilderCreateBasicType() => (builder, name, sizeInBits, alignInBits, encoding) =>
                Val(builder, createBasicType.Value(builder, name, Len(name), sizeInBits, encoding, 0));

            /// <summary>
            /// Address space 0 and no name. Narrowing alignInBits to uint keeps only the low 32
            /// bits, which is enough for any real alignment.
            /// </summary>
            internal static Func<IntPtr, IntPtr, ulong, ulong, IntPtr> DIBuilderCreatePointerType() => (builder, pointee, sizeInBits, alignInBits) =>
                Val(builder, createPointerType.Value(builder, Md(pointee), sizeInBits, (uint)alignInBits, 0, null, IntPtr.Zero));

            /// <summary>
            /// The old shape has the type before the tag, while LLVM 14 takes the tag first, so the
            /// arguments are swapped here.
            /// </summary>
            internal static Func<IntPtr, IntPtr, uint, IntPtr> DIBuilderCreateQualifiedType() => (builder, type, tag) =>
                Val(builder, createQualifiedType.Value(builder, tag, Md(type)));

            /// <summary>
            /// parameterTypes is an array node, such as one from DIBuilderGetOrCreateTypeArray,
            /// unpacked into a pinned metadata buffer. The trailing 0 means no flags.
            /// </summary>
            internal static Func<IntPtr, IntPtr, IntPtr, IntPtr> DIBuilderCreateSubroutineType() => (builder, file, parameterTypes) =>
                Val(builder, WithElements(parameterTypes, (types, count) => createSubroutineType.Value(builder, Md(file), types, count, 0)));

            /// <summary>
            /// Only the argument tag builds a parameter variable, and only that form uses argNo.
            /// Both forms always preserve the variable (1), and the auto form gives no alignment
            /// (0).
            /// </summary>
            internal static Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr> DIBuilderCreateLocalVariable() =>
                (builder, tag, scope, name, file, line, type, flags, argNo) => Val(builder, tag == (uint)LLVMVarType.LLVMVarTypeArgument
                    ? createParameterVariable.Value(builder, Md(scope), name, Len(name), argNo, Md(file), line, Md(type), 1, (int)flags)
                    : createAutoVariable.Value(builder, Md(scope), name, Len(name), Md(file), line, Md(type), 1, (int)flags, 0));

            /// <summary>LLVM 14 wants an expression and a location for a declare: the empty expression, and the variable's own line and scope.</summary>
            private static IntPtr Declare(IntPtr builder, IntPtr variable, Func<IntPtr, IntPtr, IntPtr, IntPtr> insert)
            {
                // The variable arrives as a value handle and is turned into metadata once, since
                // the location and the insertion both need it.
                var variableMd = Md(variable);
                var location = createDebugLocation.Value(Context(builder), variableLine.Value(variableMd), 0, variableScope.Value(variableMd), IntPtr.Zero);
                // The empty expression declares the storage itself, with no offset or piece.
                return insert(variableMd, CreateExpression.Value(builder, IntPtr.Zero, IntPtr.Zero), location);
            }

            /// <summary>
            /// The result is the inserted instruction, already a value handle, so it is not passed
            /// through Val.
            /// </summary>
            internal static Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> DIBuilderInsertDeclareAtEnd() => (builder, storage, variable, block) =>
                Declare(builder, variable, (v, expression, location) => insertDeclareAtEnd.Value(builder, storage, v, expression, location, block));

            /// <summary>
            /// Same as the at-end form, but inserts before the given instruction instead of at the
            /// end of a block.
            /// </summary>
            internal static Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> DIBuilderInsertDeclareBefore() => (builder, storage, variable, instruction) =>
                Declare(builder, variable, (v, expression, location) => insertDeclareBefore.Value(builder, storage, v, expression, location, instruction));

            /// <summary>
            /// Scope and file are turned into metadata, and the new block is wrapped back into a
            /// value handle.
            /// </summary>
            internal static Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr> DIBuilderCreateLexicalBlock() => (builder, scope, file, line, column) =>
                Val(builder, createLexicalBlock.Value(builder, Md(scope), Md(file), line, column));

            /// <summary>
            /// subscripts is an array node, typically of subranges, unpacked into a pinned buffer.
            /// alignInBits is narrowed to uint as for pointer types.
            /// </summary>
            internal static Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr> DIBuilderCreateArrayType() => (builder, sizeInBits, alignInBits, elementType, subscripts) =>
                Val(builder, WithElements(subscripts, (elements, count) => createArrayType.Value(builder, sizeInBits, (uint)alignInBits, Md(elementType), elements, count)));

            /// <summary>
            /// Casting to long is unchecked, so ulong.MaxValue arrives as -1, and values above
            /// long.MaxValue become negative.
            /// </summary>
            internal static Func<IntPtr, ulong, ulong, IntPtr> DIBuilderGetOrCreateSubrange() => (builder, lowerBound, count) =>
                Val(builder, getOrCreateSubrange.Value(builder, (long)lowerBound, (long)count));

            /// <summary>
            /// Takes the count first and a native pointer to value handles, the same order
            /// LLVMDIBuilderGetOrCreateArrayEx uses.
            /// </summary>
            internal static Func<IntPtr, uint, IntPtr, IntPtr> DIBuilderGetOrCreateArray() => (builder, count, elements) =>
                Val(builder, MdArray((IntPtr)count, elements, (data, n) => getOrCreateArray.Value(builder, data, n)));

            /// <summary>
            /// Same conversion as DIBuilderGetOrCreateArray, producing a type array for subroutine
            /// types.
            /// </summary>
            internal static Func<IntPtr, uint, IntPtr, IntPtr> DIBuilderGetOrCreateTypeArray() => (builder, count, elements) =>
                Val(builder, MdArray((IntPtr)count, elements, (data, n) => getOrCreateTypeArray.Value(builder, data, n)));

            /// <summary>
            /// members is an array node unpacked into a pinned buffer. The struct has no base type,
            /// runtime language 0, no vtable holder and no unique identifier (null with length 0).
            /// </summary>
            internal static Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr> DIBuilderCreateStructType() =>
                (builder, scope, name, file, line, sizeInBits, alignInBits, flags, members) => Val(builder, WithElements(members, (elements, count) =>
                    createStructType.Value(builder, Md(scope), name, Len(name), Md(file), line, sizeInBits, (uint)alignInBits, (int)flags, IntPtr.Zero,
                        elements, count, 0, IntPtr.Zero, null, IntPtr.Zero)));

            /// <summary>
            /// offsetInBits passes through unchanged. Scope, file and member type are turned into
            /// metadata, and flags are cast to int.
            /// </summary>
            internal static Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr> DIBuilderCreateMemberType() =>
                (builder, scope, name, file, line, sizeInBits, alignInBits, offsetInBits, flags, type) =>
                    Val(builder, createMemberType.Value(builder, Md(scope), name, Len(name), Md(file), line, sizeInBits, (uint)alignInBits, offsetInBits, (int)flags, Md(type)));
        }
    }
}
