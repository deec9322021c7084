/*
 * Six custom type builders, each implementing ICustomTypeBuilder.Build to turn a CLR type into an
 * IR type within the module's IR context. Every builder first gets that IR context from
 * moduleContext. The simplest two pair it with one fixed value. The rest also read generic
 * arguments of the requested type, convert each through one shared helper, and pass the results
 * on. Every return wraps its result in Some, so none declines a type, though bxb can throw. None
 * reads typeContext or keeps fields between calls.
 */
using System;

namespace Alea
{
    public static partial class Overrides
    {
        public static partial class CustomTypeBuilders
        {
            [Serializable]
            internal sealed class bww : Builders.ICustomTypeBuilder
            {
                /// <summary>
                /// Gets the IR context from moduleContext, builds a type from it and a fixed second
                /// argument, and casts the result to IRType before wrapping it. The type parameter
                /// is never read, so the result does not depend on which CLR type is being mapped.
                /// </summary>
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext moduleContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var irContext = A.cddf9c2fa2b5efffe9d0126f991e45bb2.c19891eb7025ab5a35d29efa4f1cf754f(moduleContext);
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>.Some((Constructs.IRType)A.cc77c03266b7dda7f7c558f68b8db9289.cb7f686060b01cb1bdc8f1b3ceac472ad(irContext, A.c5704116cced91f1d224aeafb060ce1c1.cb7f686060b01cb1bdc8f1b3ceac472ad()));
                }
            }

            [Serializable]
            internal sealed class bwx : Builders.ICustomTypeBuilder
            {
                /// <summary>
                /// Takes the same steps as bww and differs only in the fixed second argument, so
                /// the requested CLR type again plays no part.
                /// </summary>
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext moduleContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var irContext = A.cddf9c2fa2b5efffe9d0126f991e45bb2.c19891eb7025ab5a35d29efa4f1cf754f(moduleContext);
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>.Some((Constructs.IRType)A.cc77c03266b7dda7f7c558f68b8db9289.cb7f686060b01cb1bdc8f1b3ceac472ad(irContext, A.cee055ced46946250a0a7cb36c045c703.cb7f686060b01cb1bdc8f1b3ceac472ad()));
                }
            }

            [Serializable]
            internal sealed class bwy : Builders.ICustomTypeBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext moduleContext, IRTypeBuilderContext typeContext, Type type)
                {
                    // Builds from four inputs: the IR context, an address size read from the gos
                    // field of a value obtained from moduleContext, a qualifier made from two
                    // flags, and an address space wrapped in Some. Unlike bwz, no element type is
                    // supplied, so the requested CLR type is unused here too.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>.Some(
                        A.cb75be074d10d5f3fa216380fff8b5fbe.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cddf9c2fa2b5efffe9d0126f991e45bb2.c19891eb7025ab5a35d29efa4f1cf754f(moduleContext), 
                                                                                              A.c6cef2f0ca32788e83b06112e30197393.c19891eb7025ab5a35d29efa4f1cf754f(moduleContext).gos, 
                                                                                              A.c2b740406abf79ecd4433030529b2829e.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66377) != 0, A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66381) != 0),
                                                                                              Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(A.c0757233e109cae09400fc91aed8ef1dd.cb7f686060b01cb1bdc8f1b3ceac472ad())));
                }
            }

            [Serializable]
            internal sealed class bwz : Builders.ICustomTypeBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext moduleContext, IRTypeBuilderContext typeContext, Type type)
                {
                    // Reads one generic argument by index, so the type must be generic with enough
                    // arguments or the array indexer throws IndexOutOfRangeException.
                    var elementType = type.GetGenericArguments()[A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66385)];
                    // Converts the element through the same helper that bxa and bxb use for each
                    // of their generic arguments.
                    var elementIRType = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), moduleContext, elementType);
                    var qualifier = A.c2b740406abf79ecd4433030529b2829e.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66389) != 0, A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66393) != 0);
                    var addressSpace = A.c0757233e109cae09400fc91aed8ef1dd.cb7f686060b01cb1bdc8f1b3ceac472ad();
                    var addressSize = A.c6cef2f0ca32788e83b06112e30197393.c19891eb7025ab5a35d29efa4f1cf754f(moduleContext).gos;
                    // Builds the address size, qualifier and address space the same way as bwy.
                    // The converted element type and a trailing null argument are what this call
                    // adds.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>.Some(A.cea279f02b0b20576a403447fce238849.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cddf9c2fa2b5efffe9d0126f991e45bb2.c19891eb7025ab5a35d29efa4f1cf754f(moduleContext), addressSize, elementIRType, qualifier, Microsoft.FSharp.Core.FSharpOption<AddressSpace>.Some(addressSpace), null));
                }
            }

            [Serializable]
            internal sealed class bxa : Builders.ICustomTypeBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext moduleContext, IRTypeBuilderContext typeContext, Type type)
                {
                    // Reads two generic arguments and converts each separately before combining
                    // them. Both lookups throw if the type has too few generic arguments.
                    var genericArguments = type.GetGenericArguments();
                    var firstType = genericArguments[A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66397)];
                    var secondType = genericArguments[A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66401)];
                    var firstIRType = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), moduleContext, firstType);
                    var secondIRType = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), moduleContext, secondType);
                    // Passes the converted types in generic-argument order, so exchanging the two
                    // index lookups would exchange them in the result.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>.Some(A.c545449552888d29df6d57a24a4d3945b.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cddf9c2fa2b5efffe9d0126f991e45bb2.c19891eb7025ab5a35d29efa4f1cf754f(moduleContext), firstIRType, secondIRType));
                }
            }


            [Serializable]
            internal sealed class bxb : Builders.ICustomTypeBuilder
            {
                Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext moduleContext, IRTypeBuilderContext typeContext, Type type)
                {
                    var genericArguments = type.GetGenericArguments();
                    if (genericArguments == null)
                    {
                        throw new ArgumentNullException(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(3986));
                    }
                    var fieldTypes = default(Constructs.IRType[]);
                    var count = genericArguments.Length;
                    // Allocates one slot per generic argument, and the loop fills it in place so
                    // that converted[i] matches genericArguments[i]. Any slot the loop does not
                    // visit keeps its default null.
                    var converted = new Constructs.IRType[count];
                    var i = A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66405);
                    var last = count - A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66409);
                    // A do-while runs its body before testing its condition, so this guard keeps a
                    // type with too few generic arguments from indexing past the arrays.
                    if (last >= i)
                    {
                        do
                        {
                            var argument = genericArguments[i];
                            converted[i] = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), moduleContext, argument);
                            // The loop stops only when i equals last plus the step constant. The
                            // start index and the offset subtracted from count therefore decide
                            // exactly which arguments are converted.
                            i += A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66413);
                        } while (i != last + A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66417));
                    }
                    fieldTypes = converted;
                    // Puts the converted array into the building parameter as its first input and
                    // passes null for the other two.
                    var buildingParam = A.cbdc3bbd8c94ab4e9f472f31bf60da909.cb7f686060b01cb1bdc8f1b3ceac472ad(fieldTypes, null, null);
                    var irContext = A.cddf9c2fa2b5efffe9d0126f991e45bb2.c19891eb7025ab5a35d29efa4f1cf754f(moduleContext);
                    // Builds the reference hint from a qualifier and an address space made as in
                    // bwy and bwz, so this type carries that hint alongside its field types.
                    var hint = Microsoft.FSharp.Core.FSharpOption<Constructs.IRRefTypeHint>.Some(A.cf9c2f0fac6f2a6de6dc05e4b02dd4d7d.cb7f686060b01cb1bdc8f1b3ceac472ad(A.c2b740406abf79ecd4433030529b2829e.cb7f686060b01cb1bdc8f1b3ceac472ad(A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66421) != 0, A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66425) != 0), A.c0757233e109cae09400fc91aed8ef1dd.cb7f686060b01cb1bdc8f1b3ceac472ad()));
                    // Casts the result to IRType before wrapping it in Some, as bww and bwx also
                    // do.
                    return Microsoft.FSharp.Core.FSharpOption<Constructs.IRType>.Some((Constructs.IRType)A.c0e03be3028438ecd1fa4d65dd5b843ae.cb7f686060b01cb1bdc8f1b3ceac472ad(irContext, buildingParam, hint));
                }
            }
        }
    }
}
