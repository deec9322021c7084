/*
 * Provides attributes that implement ICustomCallBuilder, so that a call to a marked managed method
 * is replaced by IR while a device module is being built. Each Build receives the building
 * context, an optional instance, the called method's MethodInfo and the IR argument values. It
 * returns Some(value) when it handles the call and null (F# None) when it does not. The intrinsic
 * and libdevice attributes check the required arch against the compile options, declare an
 * external function typed from the arguments and return type, and emit a call to it. The remaining
 * attributes emit a constant or a nop, set a flag on the context, print at build time, or use the
 * Prefetch and Attach helpers to emit a labelled llvm.prefetch call.
 */
using System;
using System.IO;
using System.Reflection;
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Value = Alea.Constructs.IRValue;

namespace Alea
{
    public static partial class Intrinsic____
    {
        internal partial class IntrinsicFunctionAttribute : System.Attribute, ICustomCallBuilder
        {
            /// <summary>
            /// When not set, this defaults to 0, which Build reads as arch 10.
            /// </summary>
            [DefaultValue]
            internal int MinimalArch;
            /// <summary>
            /// Name under which the external function is declared in the module; it comes from the
            /// constructor and is never derived from the managed method.
            /// </summary>
            internal string functionName;

            public IntrinsicFunctionAttribute(string functionName)
            {
                this.functionName = functionName;
            }

            /// <summary>
            /// Builds the replacement for a static call: after the arch check it declares
            /// functionName with parameter types taken from the argument values and a return type
            /// built from the managed method, then emits a call to it.
            /// </summary>
            FSharpOption<Value> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Value> instance, MethodInfo info, FSharpList<Value> args)
            {
                // Writes the default into the attribute's own field, so every later Build on this
                // instance sees 10 rather than 0.
                if (MinimalArch == 0)
                    MinimalArch = 10;

                // The requested arch is compared with the compile options' arch; for example
                // MinimalArch 30 with a compile arch of 20 throws, while 20 against 35 passes.
                if (MinimalArch > context.CompileOptions.MinimalArch.number)
                    throw new Exception(string.Format("function {0} is only available on arch >= {1}", functionName, MinimalArch));

                // Only static calls are handled here; for an instance call the method returns None
                // and emits nothing.
                if (instance == null)
                {
                    // Parameter types follow the IR values actually passed, so the declared
                    // signature matches the call site rather than the managed parameter list.
                    var argTypes = ListModule.Map(FSharpFunc<Value, IRType>.FromConverter(value => value.Type), args);
                    var retType = IRTypeBuilder.Instance.Build(context, info.ReturnType);
                    var funcType = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, retType, argTypes);
                    var func = IRFunctionBuilder.Instance.Declare(context, functionName, funcType);
                    return FSharpOption<Value>.Some(IRCommonInstructionBuilder.Instance.BuildCall(context, func, args));
                }
                return null;
            }
        }

        /// <summary>
        /// DeviceOnly attribute is used to mark a method, which only should be executed on device. 
        /// It would be a runtime error when the method is invoked on host
        /// </summary>
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        public class DeviceOnlyAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            FSharpOption<Value> Alea.Builders.ICustomCallBuilder.Build(IRModuleBuildingContext cnt, FSharpOption<Value> instance, MethodInfo info, FSharpList<Value> args)
            {
                return FSharpOption<Value>.Some(IRCommonInstructionBuilder.Instance.BuildNop(cnt));
            }
        }

        /// <summary>
        /// Marks a method that maps to a libdevice function; the constructors make both the
        /// required arch and the function name optional.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Serializable]
        internal class LibDeviceFunctionAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            internal LibDeviceFunctionAttribute()
            { }            
      
            internal LibDeviceFunctionAttribute(int minimalArch)
            {
                this.minimalArch = minimalArch;
            }

            internal LibDeviceFunctionAttribute(string functionName)
            {
                this.functionName = functionName;
            }

            internal LibDeviceFunctionAttribute(int minimalArch, string functionName)
            {
                this.minimalArch = minimalArch;
                this.functionName = functionName;
            }

            internal int minimalArch;
            /// <summary>
            /// Raises any value below 10 to 10 on read without changing the field; for example 0
            /// reads as 10 and 35 reads as 35.
            /// </summary>
            internal int MinimalArch
            {
                get { return minimalArch < 10? 10 : minimalArch; }
            }

            internal string functionName;
            internal string FunctionName
            {
                get { return functionName; }
            }

            /// <summary>
            /// Convenience overload for callers without an arch requirement: it uses arch 10 and
            /// builds the IR return type from the managed type.
            /// </summary>
            internal static Value MakeExternalCall(IRModuleBuildingContext context, string funcName, Type retType, FSharpList<Value> args)
            {
                return LibDeviceFunctionAttribute.MakeExternalCall(context, 10, funcName,
                    IRTypeBuilder.Instance.Build(context, retType), args);
            }

            internal static Value MakeExternalCall(IRModuleBuildingContext context, int minimalArch, string funcName, Type retType, 
                FSharpList<Value> args)
            {
                return LibDeviceFunctionAttribute.MakeExternalCall(context, minimalArch, funcName, 
                    IRTypeBuilder.Instance.Build(context, retType), args);
            }

            /// <summary>
            /// Core overload that all the others reach; besides the arch check it marks the context
            /// as using libdevice and declares funcName with a type built from the argument values.
            /// </summary>
            internal static Value MakeExternalCall(IRModuleBuildingContext context, int minimalArch, string funcName, IRType retType,
                FSharpList<Value> args)
            {
                // The libdevice flag is set before the arch check, so it is already on the context
                // when the check throws.
                context.SetLibDeviceFlag();

                if (minimalArch > context.CompileOptions.MinimalArch.number)
                    throw new Exception(string.Format("function {0} is only available on arch >= {1}", funcName, minimalArch));
                var argTypes = ListModule.Map(FSharpFunc<Value, IRType>.FromConverter(value => value.Type), args);
                var funcType = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, retType, argTypes);
                var func = IRFunctionBuilder.Instance.Declare(context, funcName, funcType);

                return IRCommonInstructionBuilder.Instance.BuildCall(context, func, args);
            }

            FSharpOption<Value> ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Value> instance, MethodInfo info, FSharpList<Value> args)
            {
                // With no name from the constructor, the managed method's own name is used and
                // stored in the field, so later builds on this instance reuse it.
                if (this.functionName == null)
                {
                    // if function name is not given, we get it from name of 
                    // managed method 
                    var managed = info.Name;
                    // Only names with the "__nv_" prefix are taken as libdevice names; any other
                    // name throws.
                    if (managed.StartsWith("__nv_"))
                        functionName = managed;
                    else
                        throw new InvalidOperationException("Function name is not does not exist in the functionname table. Maybe it is not support yet?");
                }

                // Uses the clamped MinimalArch property, so an attribute built without an arch
                // requires arch 10.
                return FSharpOption<Value>.Some(MakeExternalCall(context, MinimalArch, functionName, info.ReturnType, args));
            }
        }

        /// <summary>
        /// Size of function is a fundemantal function used to get the size of a type
        /// </summary>
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Serializable]
        internal class SizeOfFunctionAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Handles only a static call with no arguments and reads the type from the method's
            /// first generic argument; for a call like SizeOf&lt;int&gt;() it emits the byte size
            /// of the IR type built for int as a constant.
            /// </summary>
            FSharpOption<Value> Alea.Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Value> instance, MethodInfo info, FSharpList<Value> args)
            {
                if (instance == null && args.IsEmpty)
                {
                    var t = info.GetGenericArguments()[0];
                    var irType = IRTypeBuilder.Instance.Build(context, t);
                    var irValue = irType.SizeInfo.size;
                    return FSharpOption<Value>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(context, irValue));
                }
                return null;

            }
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        internal class LabAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            /// <summary>
            /// For a static call with no arguments, emits a prefetch of a null byte pointer that
            /// carries the label "loop" as alea.label metadata; the call itself is replaced by a
            /// nop.
            /// </summary>
            FSharpOption<Value> Alea.Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Value> instance, MethodInfo info, FSharpList<Value> args)
            {
                if (instance == null && args.IsEmpty)
                {
                    // The terminator is written into the string explicitly.
                    var formatString = IRCommonInstructionBuilder.Instance.BuildConstant(context, "loop\0");
                    var prefetch = Prefetch(context,
                        IRTypeBuilder.Instance.Build(context, typeof (byte)),
                        true, true);
                    // The result is not used; Attach works by setting metadata on the prefetch
                    // instruction in place.
                    var res = Attach(context, formatString, prefetch);
                    return FSharpOption<Value>.Some(IRCommonInstructionBuilder.Instance.BuildNop(context));
                }
                return null;
            }
        }

        /// <summary>
        /// Emits llvm.prefetch of a null pointer to the given type: write or read, and high or no
        /// temporal locality, on the data cache.
        /// </summary>
        internal static Value Prefetch(IRModuleBuildingContext context, IRType irType, bool write, bool keep)
        {
            // Unqualified pointer in the generic address space, sized by the compile options'
            // address size.
            var irPointerType = Alea.Constructs.IRPointerType.Create(context.IRContext, context.CompileOptions.AddressSize, irType, new TypeQualifier(false, false), FSharpOption<AddressSpace>.Some(AddressSpace.Generic), null);
            var irInt32 = IRTypeBuilder.Instance.Build(context, typeof(int));
            // Declared signature is void(ptr, i32, i32, i32), the form llvm.prefetch takes.
            var irFunctionType = IRTypeBuilder.Instance.BuildDeviceFunctionType(context, IRTypeBuilder.Instance.Build(context, typeof(void)), ListModule.OfArray(new[] { irPointerType, irInt32, irInt32, irInt32 }));
            var func = IRFunctionBuilder.Instance.Declare(context, "llvm.prefetch", irFunctionType);
            var builder = IRCommonInstructionBuilder.Instance;
            // The arguments are the address, the read/write flag (1 for write), the locality (3
            // for keep, else 0) and the cache type, where 1 selects the data cache.
            return builder.BuildCall(context, func, ListModule.OfArray(new[] { builder.BuildNullPointer(context, irType, new TypeQualifier(false, false), AddressSpace.Generic), builder.BuildConstant(context, write ? 1 : 0), builder.BuildConstant(context, keep ? 3 : 0), builder.BuildConstant(context, 1) }));
        }

        /// <summary>Attaches a string to an instruction as its alea.label metadata.</summary>
        internal static Value Attach(IRModuleBuildingContext context, Value label, Value instruction)
        {
            // The kind name is passed with its length; 10 is the character count of "alea.label".
            var kind = LLVMInterop.GetMDKindIDInContext.Value.Invoke(context.IRContext.LLVM, "alea.label", 10u);
            // Wraps the label value in a metadata node with a single element.
            var node = LLVMInterop.LLVMMDNodeInContextEx(context.IRContext.LLVM, new[] { label.LLVM });
            LLVMInterop.SetMetadata.Value.Invoke(instruction.LLVM, kind, node);
            return instruction;
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        internal class DebugAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Handles a static call with exactly one argument: a non-null tail means the list is
            /// not empty, and a null tail of that tail means the list ends after the first element.
            /// </summary>
            FSharpOption<Value> Alea.Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Value> instance, MethodInfo info, FSharpList<Value> args)
            {
                if (instance == null 
                    && args.TailOrNull != null && args.TailOrNull.TailOrNull == null)
                {
                    var value = args.HeadOrDefault;
                    // Prints the IR value to standard output with F#'s "%+A" formatting while the
                    // module is built; no device code is produced for it.
                    PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Value, Unit>>(Console.Out, 
                        new PrintfFormat<FSharpFunc<Value, Unit>, TextWriter, Unit, Unit, Value>("%+A")).Invoke(value);
                    
                    var type = value.Type;
                    // For a struct-typed value the struct type is printed as well.
                    if (type.TryStruct != null)
                        Console.WriteLine(value.Type.Struct);
                    
                    return FSharpOption<Value>.Some(IRCommonInstructionBuilder.Instance.BuildNop(context));
                }
                return null;
            }
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [System.AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
        [Serializable]
        internal class UnrollAttribute : System.Attribute, Alea.Builders.ICustomCallBuilder
        {
            /// <summary>
            /// For a static call with no arguments, sets UnrollFlag on the building context and
            /// replaces the call with a nop; any other call shape returns None and leaves the flag
            /// unchanged.
            /// </summary>
            FSharpOption<Value> Alea.Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Value> instance, MethodInfo info, FSharpList<Value> args)
            {
                if (instance == null && args.IsEmpty)
                {
                    context.UnrollFlag = true;
                    return FSharpOption<Value>.Some(IRCommonInstructionBuilder.Instance.BuildNop(context));
                }
                return null;
            }
        }
    }
}
