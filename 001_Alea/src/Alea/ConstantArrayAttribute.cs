/*
 * Builds the device value for a constant array while an IR module is built. The first request for
 * a key runs the initializer and registers the resulting array as a resource. Every request then
 * reads that resource's recorded type and dimensions and assembles a struct from a pointer to the
 * data and an array of the dimensions.
 */
using System;
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    /// <summary>
    /// A constant array
    /// </summary>
    [Serializable]
    public partial class ConstantArrayAttribute : Attribute, ICustomPropertyGetBuilder, ICustomFieldGetBuilder
    {
        internal static FSharpOption<IRValue> BuildConstantArrayResource(IRModuleBuildingContext ctx, GlobalResourceKey key, FSharpFunc<Unit, object> initializer)
        {
            // The initializer runs only when the key is absent, so a context builds each key's
            // array once and reuses it afterward.
            if (!ctx.IRResources.ContainsKey(key))
            {
                var value = initializer.Invoke(null);
                if (value == null) throw new Exception("bug!");
                var array = value as Array;
                if (array == null) throw new Exception("expected array but found ");
                TypedConstants.CreateArray(ctx, key, array);
            }
            var res = ctx.IRResources[key];
            var typedConstOpt = res.extraInfo;
            // A resource without a recorded (type, dimensions) pair gives None (null) instead of a
            // value.
            if (typedConstOpt == null) return null;
            var typedConst = typedConstOpt.Value as Tuple<IRType, FSharpList<long>>;
            if (typedConst == null) return null;
            var type = typedConst.Item1;
            var dims = typedConst.Item2;
            var data = res.pointer;
            var i0 = IRCommonInstructionBuilder.Instance.BuildConstant(ctx, 0);
            // Indices (0, 0) step into the global and then to its first element, which gives a
            // pointer to element zero.
            var dptr = IRCommonInstructionBuilder.Instance.BuildGEP(ctx, data, FSharpList<IRValue>.Cons(i0, FSharpList<IRValue>.Cons(i0, FSharpList<IRValue>.Empty)));
            var dptr_handle = IRCommonInstructionBuilder.Instance.BuildPointerConvert(ctx, dptr, AddressSpace.Generic);
            var dims_handles = ListModule.Map(FSharpFunc<long, IRValue>.FromConverter(d => IRCommonInstructionBuilder.Instance.BuildConstant(ctx, d)), dims);
            // The element type comes from the first dimension's constant, so the dimension list
            // must not be empty.
            var dimsArray = IRCommonInstructionBuilder.Instance.BuildArrayNew(ctx, dims_handles[0].Type, dims_handles);
            var constArray = IRCommonInstructionBuilder.Instance.BuildStructNew(ctx, type, FSharpList<IRValue>.Cons(dptr_handle, FSharpList<IRValue>.Cons(dimsArray, FSharpList<IRValue>.Empty)));
            return FSharpOption<IRValue>.Some(constArray);
        }

    }
}
