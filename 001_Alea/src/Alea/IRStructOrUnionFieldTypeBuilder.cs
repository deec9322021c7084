/*
 * Builds IR types for the fields of structs and unions from reflection data. Each TryBuild method
 * of the shared IRStructOrUnionFieldTypeBuilder checks one source: custom builder attributes on
 * the field, such attributes on the type the field was reflected from, a C# fixed-size buffer, or
 * a MarshalAs ByValArray array. Each method returns None when its source does not apply. Element
 * types are built by calling back into the loopState type-builder function, so nested types go
 * through the same pipeline. The Create and Phase methods wrap the builder and the type-builder
 * function in closures of the curried shape the module-building code takes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using static Alea.Constructs;

namespace Alea
{
    public static partial class Builders
    {
        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> CreateFieldTypeBuilder(IRStructOrUnionFieldTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeBuilder)
        {
            return new StructFieldTypeClosure(typeBuilder, builder);
        }

        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> FieldTypeBuildPhase1(IRStructOrUnionFieldTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeBuilder)
        {
            return new UnionFieldTypeClosure(typeBuilder, builder);
        }

        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> FieldTypeBuildPhase2(IRStructOrUnionFieldTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeBuilder)
        {
            return new StructFieldBuilderInvokeClosure(typeBuilder, builder);
        }

        internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<FieldInfo, FSharpOption<IRType>>>> FieldTypeBuildPhase3(IRStructOrUnionFieldTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> typeBuilder)
        {
            return new StructFieldBuilderFunctionClosure(typeBuilder, builder);
        }

        [Serializable]
        [Sealed]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed partial class IRStructOrUnionFieldTypeBuilder
        {
            internal static int InitState;
            /// <summary>
            /// Created on the first read of Instance, so every caller shares one builder.
            /// </summary>
            internal static Lazy<IRStructOrUnionFieldTypeBuilder> InstanceLazy = 
                new Lazy<IRStructOrUnionFieldTypeBuilder>(() => new IRStructOrUnionFieldTypeBuilder());

            public static IRStructOrUnionFieldTypeBuilder Instance
            {
                get { return InstanceLazy.Value; }
            }

            internal FSharpOption<IRType> TryBuildCustomField(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> loopState, IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, FieldInfo info)
            {
                // TryPick returns the first Some that the filter produces over the field's
                // ICustomStructOrUnionFieldTypeBuilder attributes, inherited ones included. If no
                // attribute yields a type, the result is None.
                return ArrayModule.TryPick(new CustomFieldBuilderFilter(ctx, tctx, info), info.GetCustomAttributes(typeof(ICustomStructOrUnionFieldTypeBuilder), true));
            }

            internal FSharpOption<IRType> TryBuildFromDeclaringType(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> loopState, IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, FieldInfo info)
            {
                // Runs the same search as TryBuildCustomField, but over the attributes of
                // ReflectedType, the type the FieldInfo was obtained through.
                return ArrayModule.TryPick(new DeclaringTypeBuilderFilter(ctx, tctx, info), info.ReflectedType.GetCustomAttributes(typeof(ICustomStructOrUnionFieldTypeBuilder), true));
            }

            internal FSharpOption<IRType> TryBuildFixedBuffer(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> loopState, IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, FieldInfo info)
            {
                var attrs = info.GetCustomAttributes(typeof(FixedBufferAttribute), true);
                // Exactly one FixedBufferAttribute is required; otherwise the result is None. The
                // attribute supplies both element type and length, so a fixed int buf[4] field
                // gives an IR array of four IR ints.
                if (attrs != null && attrs.Length == 1)
                {
                    var attr = ((FixedBufferAttribute)attrs[0]);
                    var len = attr.Length;
                    if (len <= 0) throw new Exception("length of arry must be greater than zero level");
                    var etype = attr.ElementType;
                    // The element type is built through loopState with a fresh context based on
                    // GlobalContextProvider, keeping the caller's closure set.
                    var eIRType = loopState.Invoke(new IRTypeBuilderContext(LazyExtensions.Create<FSharpOption<object>>(new GlobalContextProvider()), tctx.closureSet)).Invoke(etype);
                    
                    return FSharpOption<IRType>.Some(IRArrayType.Create(ctx.IRContext, eIRType, len, null));
                }

                return null;
            }

            internal FSharpOption<IRType> TryBuildMarshalAsArray(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> loopState, IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, FieldInfo info)
            {
                // Only single-dimension array fields qualify. SizeConst from a ByValArray
                // MarshalAs attribute fixes the length: SizeConst = 8 on an int[] field yields an
                // IR array of eight IR ints. Any other MarshalAs kind, or a missing attribute,
                // gives None.
                if (info.FieldType.IsArray && info.FieldType.GetArrayRank() == 1)
                {

                    var attrs = info.GetCustomAttributes(typeof(MarshalAsAttribute), true);
                    if (attrs != null && attrs.Length == 1)
                    {
                        var attr = (MarshalAsAttribute)attrs[0];
                        if (attr.Value == System.Runtime.InteropServices.UnmanagedType.ByValArray)
                        {
                            var len = attr.SizeConst;
                            if (len <= 0) throw new Exception("length of arry must be greater than zero level");
                            var etype = info.FieldType.GetElementType();
                            // Unlike the fixed-buffer case, this element context uses
                            // ArrayElementTypeProvider.
                            var eIRType = loopState.Invoke(new IRTypeBuilderContext(LazyExtensions.Create<FSharpOption<object>>(new ArrayElementTypeProvider()), tctx.closureSet)).Invoke(etype);

                            return FSharpOption<IRType>.Some(IRArrayType.Create(ctx.IRContext, eIRType, len, null));
                        }
                        
                        return null;
                    }
                    return null;
                }
                
                return null;
            }
            
            /// <summary>
            /// Public entry point; it passes the same arguments on to BuildFieldType.
            /// </summary>
            public IRType Build(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> loopState, IRModuleBuildingContext ctx, IRTypeBuilderContext tctx, System.Reflection.FieldInfo info)
            {
                return BuildFieldType(loopState, ctx, tctx, info);
            }
        }
    }
}
