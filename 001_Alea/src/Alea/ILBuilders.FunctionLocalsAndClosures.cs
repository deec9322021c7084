/*
 * Builds the IR function for a CLR method and supplies the small F# function objects that the
 * function builder hands to F# option, list, sequence and printf helpers. The two static
 * BuildFunction overloads turn instance and parameter descriptions, either plain objects or
 * IRValues, into ILFunctionParameterMetadata and pass them to the instance BuildFunction of a new
 * CIRFunctionBuilder. DeclareLocals walks the disassembled method's local types with their
 * positions, and GetSourceInfo looks up PDB-based source information for the method's assembly.
 * The remaining classes are FSharpFunc subclasses: key selectors, wrappers that pair a native LLVM
 * handle with an IRType, continuations that throw formatted messages, adapters for curried
 * functions and deferred builders for constructors and struct defaults.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Alea.Constructs;
using System.IO;

namespace Alea
{
    public static partial class ILBuilders
    {
        internal sealed partial class CIRFunctionBuilder
        {
            /// <summary>
            /// Entry point for callers whose instance and parameter descriptions are untyped
            /// objects. OptionModule.Map leaves an absent instance absent, and ListModule.Map
            /// yields one metadata entry per parameter in the same order, so an empty list gives
            /// empty metadata; name, flag and optionalFlag pass through unchanged.
            /// </summary>
            internal static Tuple<IRValue, IRFunctionBuildingContext> BuildFunction(
            IRModuleBuildingContext moduleContext,
            MethodInfo method,
            string name,
            bool flag,
            FSharpOption<bool> optionalFlag,
            FSharpOption<object> instanceParameter,
            FSharpList<object> parameters)
            {
                FSharpOption<ILFunctionParameterMetadata>
                instanceMetadata =
                    OptionModule.Map<object, ILFunctionParameterMetadata>
                    (new ObjectParameterMetadataFactory(), instanceParameter);
                FSharpList<ILFunctionParameterMetadata> parametersMetadata = ListModule.Map<object, ILFunctionParameterMetadata>(new ObjectParameterMetadataFactoryAlt(), parameters);
                // A fresh builder is made for every call, so one build's module context and method
                // never leak into another build.
                return new CIRFunctionBuilder
                (moduleContext, method).BuildFunction(name, flag, optionalFlag, instanceMetadata, parametersMetadata);
            }

            /// <summary>
            /// Same flow as the object overload, but the instance and parameters are already
            /// IRValues and are mapped through the IRValue-based metadata factories instead.
            /// </summary>
            internal static Tuple<IRValue, IRFunctionBuildingContext> BuildFunction(
            IRModuleBuildingContext moduleContext,
            MethodInfo method,
            string name,
            bool flag,
            FSharpOption<bool> optionalFlag,
            FSharpOption<IRValue> instanceParameter,
            FSharpList<IRValue> parameters)
            {
                FSharpOption<ILFunctionParameterMetadata>
                instanceMetadata =
                    OptionModule.Map<IRValue, ILFunctionParameterMetadata>
                    (new IRValueParameterMetadataFactory(), instanceParameter);
                FSharpList<ILFunctionParameterMetadata> parametersMetadata = ListModule.Map<IRValue, ILFunctionParameterMetadata>(new IRValueParameterMetadataFactoryAlt(), parameters);
                return new CIRFunctionBuilder
                (moduleContext, method).BuildFunction(name, flag, optionalFlag, instanceMetadata, parametersMetadata);
            }

            /// <summary>
            /// IterateIndexed counts from zero, so LocalTypeBuildAction receives each local's type
            /// together with its index in the disassembled local list; a method with no locals
            /// declares nothing.
            /// </summary>
            internal void DeclareLocals()
            {
                List <Type> locals = ilMethodDisassembly.Locals;
                SeqModule.IterateIndexed<Type>(new LocalTypeBuildAction(this),
                (locals));
            }

            /// <summary>
            /// Returns a pair of optional module and method source information; either part may be
            /// None, and the method part can only be present when the module part is.
            /// </summary>
            internal Tuple<FSharpOption<Alea.IL.PDB.ModuleSourceInfo>, FSharpOption<Alea.IL.PDB.MethodSourceInfo>> GetSourceInfo()
            {
                if (methodInfo.Module.Assembly.IsDynamic)
                {
                    // In F#, null is None, so a dynamic assembly, which has no file on disk,
                    // yields no source information at all.
                    return new Tuple<FSharpOption<Alea.IL.PDB.ModuleSourceInfo>,FSharpOption <Alea.IL.PDB.MethodSourceInfo>>(null,null);
                }
                string location = methodInfo.Module.Assembly.Location;
                // Assembly.Location is empty for assemblies loaded from memory; both null and
                // empty map to None, and any real location is normalised to a full path before the
                // PDB lookup.
                FSharpOption<string> assemblyPath = (location == null) ? null : string.Equals(location, "") ? null : FSharpOption<string>.Some(Path.GetFullPath(location));
                FSharpOption<Alea.IL.PDB.ModuleSourceInfo> moduleSourceInfo = null;
                if (assemblyPath != null)
                {
                    // Item1 of the result is a path string handed to the candidate enumeration,
                    // and Item2 is a Guid handed to PdbSourceLookup to check each candidate.
                    FSharpOption<Tuple<string, Guid>> pdbFileInfo = PlatformUtil.GetModulePdbFileInfo(assemblyPath.Value);
                    if (pdbFileInfo != null)
                    {
                        // TryPick stops at the first candidate path for which PdbSourceLookup
                        // returns Some; if no candidate matches, or the enumeration is empty,
                        // moduleSourceInfo stays None.
                        moduleSourceInfo = SeqModule.TryPick<string, Alea.IL.PDB.ModuleSourceInfo>(new PdbSourceLookup(pdbFileInfo.Value.Item2),
                        new PdbPathEnumerable(assemblyPath.Value, pdbFileInfo.Value.Item1, null, Licensing.EmbeddedData.ReadInt32(50695), null));
                    }
                }
                // OptionModule.Map only runs MethodSourceInfoSelector when module information was
                // found, so a missing PDB gives (None, None) rather than an exception.
                return new Tuple<FSharpOption<Alea.IL.PDB.ModuleSourceInfo>, FSharpOption<Alea.IL.PDB.MethodSourceInfo>>(moduleSourceInfo, OptionModule.Map<Alea.IL.PDB.ModuleSourceInfo, Alea.IL.PDB.MethodSourceInfo>(new MethodSourceInfoSelector(this), moduleSourceInfo));
            }
        }

        /// <summary>
        /// Maps an IL instruction to its Offset so F# collection functions can order or look up
        /// instructions by offset.
        /// </summary>
        [Serializable]
        internal class InstructionOffsetKey : FSharpFunc <Alea.IL.Instruction, int>
        {
            internal InstructionOffsetKey()
            {
            }
            public override int Invoke(Alea.IL.Instruction ilInstruction)
            {
                return ilInstruction.Offset;
            }
        }

        /// <summary>
        /// Takes a name-to-block pair and returns the block's IL instruction array; collecting it
        /// over every block gives all instructions of the function.
        /// </summary>
        [Serializable]
        internal class BlockInstructionsSelector : FSharpFunc <KeyValuePair <string, ILBuilders.CIRBasicBlockBuilder>, Alea.IL.Instruction []>
        {
            internal BlockInstructionsSelector()
            {
            }
            public override Alea.IL.Instruction[] Invoke(KeyValuePair<string, ILBuilders.CIRBasicBlockBuilder> pair)
            {
                return pair.Value.ILInstructions;
            }
        }

        /// <summary>
        /// Pairs a native LLVM value handle with the IRType captured when the closure was made;
        /// each call builds a new IRValue, so one closure can wrap many handles of the same type.
        /// </summary>
        [Serializable]
        internal class ReturnValueFactory : FSharpFunc <IntPtr, IRValue>
        {
            public IRType irReturnType;
            internal ReturnValueFactory(IRType returnType)
            {
                irReturnType = returnType;
            }
            public override IRValue Invoke(IntPtr llvmReturnValue)
            {
                return new IRValue(llvmReturnValue, irReturnType);
            }
        }

        /// <summary>
        /// Same wrapping as ReturnValueFactory: a native handle plus the captured IRType.
        /// </summary>
        [Serializable]
        internal class ReturnValueWrapper : FSharpFunc <IntPtr, IRValue>
        {
            public IRType irReturnType;
            internal ReturnValueWrapper(IRType returnType)
            {
                irReturnType = returnType;
            }
            public override IRValue Invoke(IntPtr llvmReturnValue)
            {
                return new IRValue(llvmReturnValue, irReturnType);
            }
        }

        /// <summary>
        /// Same wrapping as ReturnValueFactory: a native handle plus the captured IRType.
        /// </summary>
        [Serializable]
        internal class ResultValueFactory : FSharpFunc <IntPtr, IRValue>
        {
            public IRType irReturnType;
            internal ResultValueFactory(IRType returnType)
            {
                irReturnType = returnType;
            }
            public override IRValue Invoke(IntPtr llvmReturnValue)
            {
                return new IRValue(llvmReturnValue, irReturnType);
            }
        }

        /// <summary>
        /// Same wrapping as ReturnValueFactory: a native handle plus the captured IRType.
        /// </summary>
        [Serializable]
        internal class CallResultFactory : FSharpFunc <IntPtr, IRValue>
        {
            public IRType irReturnType;
            internal CallResultFactory(IRType returnType)
            {
                irReturnType = returnType;
            }
            public override IRValue Invoke(IntPtr llvmReturnValue)
            {
                return new IRValue(llvmReturnValue, irReturnType);
            }
        }

        /// <summary>
        /// Same wrapping as ReturnValueFactory: a native handle plus the captured IRType.
        /// </summary>
        [Serializable]
        internal class InvokeResultFactory : FSharpFunc <IntPtr, IRValue>
        {
            public IRType irReturnType;
            internal InvokeResultFactory(IRType returnType)
            {
                irReturnType = returnType;
            }
            public override IRValue Invoke(IntPtr llvmReturnValue)
            {
                return new IRValue(llvmReturnValue, irReturnType);
            }
        }

        /// <summary>
        /// Same wrapping as ReturnValueFactory: a native handle plus the captured IRType.
        /// </summary>
        [Serializable]
        internal class NativeResultWrapper : FSharpFunc <IntPtr, IRValue>
        {
            public IRType irReturnType;
            internal NativeResultWrapper(IRType returnType)
            {
                irReturnType = returnType;
            }
            public override IRValue Invoke(IntPtr llvmReturnValue)
            {
                return new IRValue(llvmReturnValue, irReturnType);
            }
        }

        /// <summary>
        /// Defers reading the constant object behind an IRValue until invoked; the Unit argument is
        /// ignored and the result is whatever Properties3.TryObject holds at call time.
        /// </summary>
        [Serializable]
        internal class ConstantValueFactory : FSharpFunc <Unit, FSharpOption <object>>
        {
            public IRValue irValue;
            internal ConstantValueFactory(IRValue value)
            {
                irValue = value;
            }
            public override FSharpOption <object> Invoke(Unit unitVar)
            {
                return irValue.Properties3.TryObject;
            }
        }

        /// <summary>
        /// Used as the final continuation of a formatted message: it throws, so its IRValue result
        /// type is only there to satisfy the caller's signature.
        /// </summary>
        [Serializable]
        internal class ErrorThrower : FSharpFunc <string, IRValue>
        {
            internal ErrorThrower()
            {
            }
            public override IRValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards its argument to the wrapped function unchanged; it is the second stage of the
        /// curried adapter below.
        /// </summary>
        [Serializable]
        internal class ChainedValueFunction : FSharpFunc <IRValue, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, IRValue> InnerFunction;
            internal ChainedValueFunction(FSharpFunc<IRValue, IRValue> innerFunction)
            {
                InnerFunction = innerFunction;
            }
            public override IRValue Invoke(IRValue arg20)
            {
                return InnerFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Adapts a curried int-then-IRValue function: applying the index first produces the
        /// partial function, which is then wrapped so the IRValue can be applied later.
        /// </summary>
        [Serializable]
        internal class IndexedValueFunction : FSharpFunc <int, FSharpFunc <IRValue, IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IRValue, IRValue>> PartialFunction;
            internal IndexedValueFunction(FSharpFunc<int, FSharpFunc<IRValue, IRValue>> partialFunction)
            {
                PartialFunction = partialFunction;
            }
            public override FSharpFunc<IRValue, IRValue> Invoke(int arg10)
            {
                FSharpFunc<IRValue, IRValue> clo = PartialFunction.Invoke(arg10);
                return new ChainedValueFunction(clo);
            }
        }

        /// <summary>
        /// Like ErrorThrower, this ends a formatted message by throwing, never by returning.
        /// </summary>
        [Serializable]
        internal class FailureThrower : FSharpFunc <string, IRValue>
        {
            internal FailureThrower()
            {
            }
            public override IRValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards its argument to the wrapped function; it is the second stage of
        /// BoolValueBuilder.
        /// </summary>
        [Serializable]
        internal class ComposedValueFunction : FSharpFunc <IRValue, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, IRValue> InnerFunction;
            internal ComposedValueFunction(FSharpFunc<IRValue, IRValue> innerFunction)
            {
                InnerFunction = innerFunction;
            }
            public override IRValue Invoke(IRValue arg20)
            {
                return InnerFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Same adapter pattern as IndexedValueFunction, with a bool as the first curried argument.
        /// </summary>
        [Serializable]
        internal class BoolValueBuilder : FSharpFunc <bool, FSharpFunc <IRValue, IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<bool, FSharpFunc<IRValue, IRValue>> PartialFunction;
            internal BoolValueBuilder(FSharpFunc<bool, FSharpFunc<IRValue, IRValue>> partialFunction)
            {
                PartialFunction = partialFunction;
            }
            public override FSharpFunc<IRValue, IRValue> Invoke(bool arg10)
            {
                FSharpFunc<IRValue, IRValue> clo = PartialFunction.Invoke(arg10);
                return new ComposedValueFunction(clo);
            }
        }

        /// <summary>
        /// Stores the given object in the phi's property bag under a key read from the string pool;
        /// the returned null is the F# unit value.
        /// </summary>
        [Serializable]
        internal class PhiRestoreAction : FSharpFunc <object, Unit>
        {
            public IRValue irPhi;
            internal PhiRestoreAction(IRValue phi)
            {
                irPhi = phi;
            }
            public override Unit Invoke(object restore)
            {
                irPhi.AddBagItem(Licensing.StringPool.ReadString(49091), restore);
               return null;
            }
        }

        /// <summary>
        /// Returns its argument unchanged, for helpers that need a string-to-string mapping.
        /// </summary>
        [Serializable]
        internal class IdentityStringFunction : FSharpFunc <string, string>
        {
            internal IdentityStringFunction()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Creates a stack value shaped by each parameter's declared CLR type, through the
        /// StackValue of the captured function context.
        /// </summary>
        [Serializable]
        internal class ParameterValueMapper : FSharpFunc <ParameterInfo, IRValue>
        {
            public CIRFunctionBuildingContext ctx;
            internal ParameterValueMapper(CIRFunctionBuildingContext context)
            {
                ctx = context;
            }
            public override IRValue Invoke(ParameterInfo param)
            {
                return ctx.StackValue.CreateValueForType(param.ParameterType);
            }
        }

        /// <summary>
        /// Turns an F# quotation into IR using the shared IRInstructionBuilder instance; only the
        /// captured context's module context is used.
        /// </summary>
        [Serializable]
        internal class QuotationValueBuilder : FSharpFunc <FSharpExpr, IRValue>
        {
            public CIRFunctionBuildingContext ctx;
            internal QuotationValueBuilder(CIRFunctionBuildingContext context)
            {
                ctx = context;
            }
            public override IRValue Invoke(FSharpExpr arg00)
            {
                Builders.IRInstructionBuilder Instance = Builders.IRInstructionBuilder.Instance;
                IRModuleBuildingContext moduleContext = ctx.ModuleContext;
                return Instance.BuildExpr(moduleContext, arg00);
            }
        }

        /// <summary>
        /// Defers building a new object until invoked: the new-object builder receives the target
        /// IR type, constructor, ready argument values and a QuotationValueBuilder bound to the
        /// same context, and its optional result is returned as is.
        /// </summary>
        [Serializable]
        internal class ConstructorBuilderThunk : FSharpFunc <Unit, FSharpOption <IRValue>>
        {
            public CIRFunctionBuildingContext ctx;
            public ConstructorInfo ctorInfo;
            public FSharpList <IRValue> irParams;
            public IRType irType;
            internal ConstructorBuilderThunk(CIRFunctionBuildingContext context, ConstructorInfo constructor, FSharpList <IRValue> parameterValues, IRType type)
            {
                ctx = context;
                ctorInfo = constructor;
                irParams = parameterValues;
                irType = type;
            }
            public override FSharpOption<IRValue> Invoke(Unit unitVar0)
            {
                return Builders.IRNewObjectBuilder.Instance.TryBuild(new QuotationValueBuilder(ctx), ctx.ModuleContext, irType, ctorInfo, irParams);
            }
        }

        /// <summary>
        /// Option-returning form of the throwing continuation; it ends the struct-constructor error
        /// message in DefaultStructBuilder.
        /// </summary>
        [Serializable]
        internal class OptionErrorThrower : FSharpFunc <string, FSharpOption <IRValue>>
        {
            internal OptionErrorThrower()
            {
            }
            public override FSharpOption<IRValue> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwards a Type to the wrapped function; it is the second stage of
        /// ConstructorTypeFunction.
        /// </summary>
        [Serializable]
        internal class TypeOptionFunction : FSharpFunc <Type, FSharpOption <IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpOption<IRValue>> InnerFunction;
            internal TypeOptionFunction(FSharpFunc<Type, FSharpOption<IRValue>> innerFunction)
            {
                InnerFunction = innerFunction;
            }
            public override FSharpOption<IRValue> Invoke(Type arg20)
            {
                return InnerFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Curried adapter taking a constructor first and a Type second, fed the printf partial
        /// application that formats the unsupported-constructor message.
        /// </summary>
        [Serializable]
        internal class ConstructorTypeFunction : FSharpFunc <ConstructorInfo, FSharpFunc <Type,
                                                                      FSharpOption <IRValue>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ConstructorInfo, FSharpFunc<Type, FSharpOption<IRValue>>> PartialFunction;
            internal ConstructorTypeFunction(FSharpFunc<ConstructorInfo, FSharpFunc<Type, FSharpOption<IRValue>>> partialFunction)
            {
                PartialFunction = partialFunction;
            }
            public override FSharpFunc<Type, FSharpOption<IRValue>> Invoke(ConstructorInfo arg10)
            {
                FSharpFunc<Type, FSharpOption<IRValue>> clo = PartialFunction.Invoke(arg10);
                return new TypeOptionFunction(clo);
            }
        }

        /// <summary>
        /// Deferred construction for value structs: when invoked it returns None for any
        /// non-value-struct IR type, the IR default value for a parameterless constructor, and an
        /// exception for every other constructor.
        /// </summary>
        [Serializable]
        internal class DefaultStructBuilder : FSharpFunc <Unit, FSharpOption <IRValue>>
        {
            public CIRFunctionBuildingContext ctx;
            public ConstructorInfo ctorInfo;
            public FSharpList <ParameterInfo> parameters;
            public Type clrType;
            public IRType irType;
            internal DefaultStructBuilder(CIRFunctionBuildingContext context, ConstructorInfo constructor, FSharpList <ParameterInfo> parameterInfos, Type type, IRType resolvedType)
            {
                ctx = context;
                ctorInfo = constructor;
                parameters = parameterInfos;
                clrType = type;
                irType = resolvedType;
            }
            public override FSharpOption<IRValue> Invoke(Unit unitVar0)
            {
                // Example: a value struct whose constructor has zero parameters returns
                // Some(default value), while one with two parameters reaches the error path below.
                if (irType.IsValStruct)
                {
                    if (parameters.Length == 0)
                    {
                        return FSharpOption<IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildDefaultValue(ctx.ModuleContext, irType));
                    }
                    // PrintFormatToStringThen hands the finished message to OptionErrorThrower, so
                    // once both the constructor and the type are applied the call throws instead
                    // of yielding a value.
                    FSharpFunc<ConstructorInfo, FSharpFunc<Type,
                    FSharpOption<IRValue>>>
                    clo = PrintfModule.PrintFormatToStringThen<FSharpOption<IRValue>, FSharpFunc<ConstructorInfo, FSharpFunc<Type, FSharpOption<IRValue>>>>(new OptionErrorThrower(),
                    new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<ConstructorInfo,
                    FSharpFunc<Type,
                    FSharpOption<IRValue>>>,
                    Microsoft.FSharp.Core.Unit,
                    string,
                    FSharpOption<IRValue>,
                    Tuple<ConstructorInfo,
                    Type>>(Licensing.StringPool.ReadString(53494)));
                    // InvokeFast supplies both curried arguments in one call; it completes the
                    // format and raises the exception, so this return is never reached normally.
                    return FSharpFunc<ConstructorInfo, Type>.InvokeFast(new ConstructorTypeFunction(clo), ctorInfo,
                    clrType);
                }
                else return null;
            }
        }

        [Serializable]
        internal partial class ConstructorParamsHolder : FSharpFunc <Unit, FSharpOption <IRValue>>
        {
            /// <summary>
            /// Captured function context, constructor and already built IR argument values, stored
            /// at construction for the deferred work done when the closure is invoked.
            /// </summary>
            public CIRFunctionBuildingContext ctx;
            public ConstructorInfo ctorInfo;
            public FSharpList <IRValue> irParams;
            internal ConstructorParamsHolder(CIRFunctionBuildingContext context, ConstructorInfo constructor, FSharpList <IRValue> parameterValues)
            {
                ctx = context;
                ctorInfo = constructor;
                irParams = parameterValues;
            }
        }
    }
}
