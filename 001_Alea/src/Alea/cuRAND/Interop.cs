/*
 * Resolves native random-number functions into typed .NET delegates and exposes them, plus a few
 * pointer-typed wrappers, to the rest of the library. Each internal property hands out a Lazy
 * delegate held in a CuRandRuntime field, so a caller reads .Value to get a Func and invokes it;
 * the Lazy computes its value on first access and reuses it afterwards. Each nested factory
 * closure builds one such delegate when applied to unit: it reads an entry-point name from
 * StringPool, fills an argument-type array whose length and slot indices come from EmbeddedData,
 * and asks the InteropUtil singleton for a delegate of the matching Func type. Every delegate
 * returns a Status, which curandSafeCall can turn into an exception, and the unsafe wrappers at
 * the end cast typed output pointers to IntPtr before calling the lazy delegates.
 */
namespace Alea.cuRAND
{
    using System;
    using Microsoft.FSharp.Core;
    using Licensing;

    /// <summary>
    /// Represents interop with native library.
    /// </summary>
    [Microsoft.FSharp.Core.AutoOpenAttribute]
    [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 7)]
    public static partial class Interop
    {

        /// <summary>
        /// Lazy delegate taking a native-sized integer and an RngType and returning a Status.
        /// Reading .Value resolves the function on first access and hands back the same delegate
        /// afterwards, so the lookup cost is paid once per process rather than once per call.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, RngType, Status>> CreateGenerator
        {
            get 
            { 
                // The getter returns the shared static field every time, so all callers see one
                // Lazy instance and share its cached delegate; nothing here creates or resets it.
                return CuRandRuntime.CreateGeneratorLazy; 
            }
        }

        /// <summary>
        /// Abstract F# function from string to unit with no Invoke of its own, so any concrete
        /// subclass must supply one; the internal constructor limits subclasses to this assembly.
        /// </summary>
        [Serializable]
        internal abstract class NameLookupClosure : FSharpFunc<string, Unit> {

            internal NameLookupClosure(){}
        }

        /// <summary>
        /// F# closure whose result type is exactly the Func held by the CreateGenerator property's
        /// Lazy, so it can serve wherever a unit -&gt; delegate function of that shape is expected.
        /// </summary>
        [Serializable]
        internal class CreateGeneratorFactory : FSharpFunc<Unit, System.Func<nint, RngType, Status>> {

            internal CreateGeneratorFactory(){}

            /// <summary>
            /// Builds the delegate in three steps: read the entry-point name, describe the
            /// signature as a Status return plus argument types, and ask InteropUtil for a Func of
            /// that shape. The unit argument is ignored, and every call repeats the whole lookup;
            /// caching happens only where the result is stored in a Lazy.
            /// </summary>
            public override System.Func<nint, RngType, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              // The entry-point name is read from the shared string pool by offset instead of
              // being written as a literal, so this offset and the pool contents have to stay in
              // step.
              string entryPoint = StringPool.ReadString(41798);
              System.Type returnType = typeof(Status);
              // Both the array length and the slot indices below come from EmbeddedData rather
              // than inline constants; the types are placed in the same order as the Func type
              // parameters, nint then RngType, so the runtime description matches the requested
              // delegate.
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44816)];
              argTypes[EmbeddedData.ReadInt32(44820)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44824)] = typeof(RngType);
              // The generic argument fixes the returned delegate type at compile time, while
              // returnType and argTypes repeat the same signature as runtime Type values for
              // InteropUtil to work with.
              return util.readCuRANDDllMethod<System.Func<nint, RngType, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Same delegate signature as CreateGenerator, nint plus RngType to Status, but backed by a
        /// separate Lazy field, so the two functions are resolved and cached independently of each
        /// other.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, RngType, Status>> CreateHostGenerator
        {
            get 
            { 
                return CuRandRuntime.CreateGeneratorHostLazy; 
            }
        }

        [Serializable]
        internal class CreateHostGeneratorFactory : FSharpFunc<Unit, System.Func<nint, RngType, Status>> {

            internal CreateHostGeneratorFactory(){}

            /// <summary>
            /// Identical in shape to the CreateGenerator factory; only the string-pool offset and
            /// the EmbeddedData offsets differ, and those alone decide which function is resolved.
            /// </summary>
            public override System.Func<nint, RngType, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(41841);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44828)];
              argTypes[EmbeddedData.ReadInt32(44832)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44836)] = typeof(RngType);
              return util.readCuRANDDllMethod<System.Func<nint, RngType, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Lazy delegate with a single native-sized integer argument, the smallest signature in
        /// this class; several other properties below share it but each uses its own Lazy field.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, Status>> DestroyGenerator
        {
            get 
            { 
                return CuRandRuntime.DestroyGeneratorLazy; 
            }
        }

        [Serializable]
        internal class DestroyGeneratorFactory : FSharpFunc<Unit, System.Func<nint, Status>> {

            internal DestroyGeneratorFactory(){}

            /// <summary>
            /// A one-slot signature: only a single typed entry is written into the argument array
            /// before the lookup.
            /// </summary>
            public override System.Func<nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(41892);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44840)];
              argTypes[EmbeddedData.ReadInt32(44844)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Another single-nint to Status delegate; because the Func type is the same as
        /// DestroyGenerator's, the compiler cannot catch a property being wired to the wrong Lazy
        /// field, so the returned field is what decides which function runs.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, Status>> GenerateSeeds
        {
            get 
            { 
                return CuRandRuntime.GetVersionLazy; 
            }
        }

        [Serializable]
        internal class GenerateSeedsFactory : FSharpFunc<Unit, System.Func<nint, Status>> {

            internal GenerateSeedsFactory(){}

            public override System.Func<nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              // Entry-point offset for this factory; the remaining steps repeat the
              // single-argument pattern of the DestroyGenerator factory.
              string entryPoint = StringPool.ReadString(41937);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44848)];
              argTypes[EmbeddedData.ReadInt32(44852)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate taking two native-sized integers; with both arguments typed nint, a swapped
        /// argument order at a call site compiles without complaint.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, Status>> SetStream
        {
            get 
            { 
                return CuRandRuntime.SetStreamLazy; 
            }
        }

        [Serializable]
        internal class SetStreamFactory : FSharpFunc<Unit, System.Func<nint, nint, Status>> {

            internal SetStreamFactory(){}

            public override System.Func<nint, nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              // Both argument slots receive typeof(nint), so only the EmbeddedData indices
              // separate the first argument from the second.
              string entryPoint = StringPool.ReadString(41970);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44856)];
              argTypes[EmbeddedData.ReadInt32(44860)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44864)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate taking a native-sized integer and a 64-bit unsigned value; ulong carries values
        /// above long.MaxValue without a sign change, so the full 0 to 18446744073709551615 range
        /// reaches the callee.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, ulong, Status>> SetSeed
        {
            get 
            { 
                return CuRandRuntime.SetSeedLazy; 
            }
        }

        [Serializable]
        internal class SetSeedFactory : FSharpFunc<Unit, System.Func<nint, ulong, Status>> {

            internal SetSeedFactory(){}

            public override System.Func<nint, ulong, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42001);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44868)];
              argTypes[EmbeddedData.ReadInt32(44872)] = typeof(nint);
              // The second slot is typed ulong, matching the Func's second type parameter; a
              // mismatch here would describe a different signature from the generic argument.
              argTypes[EmbeddedData.ReadInt32(44876)] = typeof(ulong);
              return util.readCuRANDDllMethod<System.Func<nint, ulong, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Same nint plus ulong signature as SetSeed, held in its own Lazy field so the two are
        /// resolved separately.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, ulong, Status>> SetOffset
        {
            get 
            { 
                return CuRandRuntime.SetOffsetLazy; 
            }
        }

        [Serializable]
        internal class SetOffsetFactory : FSharpFunc<Unit, System.Func<nint, ulong, Status>> {

            internal SetOffsetFactory(){}

            public override System.Func<nint, ulong, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              // Only the string-pool and EmbeddedData offsets separate this factory from the
              // SetSeed factory above.
              string entryPoint = StringPool.ReadString(42070);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44880)];
              argTypes[EmbeddedData.ReadInt32(44884)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44888)] = typeof(ulong);
              return util.readCuRANDDllMethod<System.Func<nint, ulong, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate taking a native-sized integer and an Ordering enum value; the enum is described
        /// by its own Type, so its underlying integer type goes into the signature.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, Ordering, Status>> SetOrdering
        {
            get 
            { 
                return CuRandRuntime.SetOrderingLazy; 
            }
        }

        [Serializable]
        internal class SetOrderingFactory : FSharpFunc<Unit, System.Func<nint, Ordering, Status>> {

            internal SetOrderingFactory(){}

            public override System.Func<nint, Ordering, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42119);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44892)];
              argTypes[EmbeddedData.ReadInt32(44896)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44900)] = typeof(Ordering);
              return util.readCuRANDDllMethod<System.Func<nint, Ordering, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate taking a native-sized integer and a 32-bit unsigned count; negative counts
        /// cannot be expressed, and a value above uint.MaxValue has to be narrowed by the caller
        /// first.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, uint, Status>> SetDimensions
        {
            get 
            { 
                return CuRandRuntime.SetDimensionsLazy; 
            }
        }

        [Serializable]
        internal class SetDimensionsFactory : FSharpFunc<Unit, System.Func<nint, uint, Status>> {

            internal SetDimensionsFactory(){}

            public override System.Func<nint, uint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42172);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44904)];
              argTypes[EmbeddedData.ReadInt32(44908)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44912)] = typeof(uint);
              return util.readCuRANDDllMethod<System.Func<nint, uint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate taking three native-sized integers and returning a Status; the GenerateBits,
        /// GenerateUniformInts and GenerateUniformBytes properties below share this exact Func type
        /// but use separate Lazy fields.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, Status>> GenerateUniform
        {
            get 
            { 
                return CuRandRuntime.GenerateRawLazy; 
            }
        }

        [Serializable]
        internal class GenerateUniformFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, Status>> {

            internal GenerateUniformFactory(){}

            /// <summary>
            /// Three nint slots are filled; because they share one type, the EmbeddedData indices
            /// alone fix which position each occupies.
            /// </summary>
            public override System.Func<nint, nint, nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42251);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44916)];
              argTypes[EmbeddedData.ReadInt32(44920)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44924)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44928)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Three-nint delegate like GenerateUniform, cached in its own Lazy field.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, Status>> GenerateBits
        {
            get 
            { 
                return CuRandRuntime.GenerateRawLongLazy; 
            }
        }

        [Serializable]
        internal class GenerateBitsFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, Status>> {

            internal GenerateBitsFactory(){}

            public override System.Func<nint, nint, nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42280);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44932)];
              argTypes[EmbeddedData.ReadInt32(44936)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44940)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44944)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Another three-nint delegate with its own Lazy field; callers must pass integers or
        /// addresses already converted to nint.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, Status>> GenerateUniformInts
        {
            get 
            { 
                return CuRandRuntime.GenerateUIntLazy; 
            }
        }

        [Serializable]
        internal class GenerateUniformIntsFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, Status>> {

            internal GenerateUniformIntsFactory(){}

            public override System.Func<nint, nint, nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42325);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44948)];
              argTypes[EmbeddedData.ReadInt32(44952)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44956)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44960)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Three-nint delegate sharing GenerateUniform's shape; its entry-point offset is the only
        /// thing that separates it from the factories above.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, Status>> GenerateUniformBytes
        {
            get 
            { 
                return CuRandRuntime.GenerateULongLazy; 
            }
        }

        [Serializable]
        internal class GenerateUniformBytesFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, Status>> {

            internal GenerateUniformBytesFactory(){}

            public override System.Func<nint, nint, nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42368);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44964)];
              argTypes[EmbeddedData.ReadInt32(44968)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44972)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44976)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate taking three native-sized integers and two floats; curandGenerateNormal below
        /// calls it with handle, output address, count, mean and stddev in that order.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, float, float, Status>> GenerateNormalSingle
        {
            get 
            { 
                return CuRandRuntime.GenerateUniformSingleLazy; 
            }
        }

        [Serializable]
        internal class GenerateNormalSingleFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, float, float, Status>> {

            internal GenerateNormalSingleFactory(){}

            /// <summary>
            /// Five slots are filled: three nint followed by two float, mirroring the Func type
            /// parameters left to right.
            /// </summary>
            public override System.Func<nint, nint, nint, float, float, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42423);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(44980)];
              argTypes[EmbeddedData.ReadInt32(44984)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44988)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44992)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(44996)] = typeof(float);
              argTypes[EmbeddedData.ReadInt32(45000)] = typeof(float);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, float, float, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Double-precision counterpart of GenerateNormalSingle, invoked by
        /// curandGenerateNormalDouble; the two trailing arguments are doubles, so the described
        /// signature differs from the single-precision one only in those slots.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, double, double, Status>> GenerateNormalDouble
        {
            get 
            { 
                return CuRandRuntime.GenerateUniformDoubleLazy; 
            }
        }

        [Serializable]
        internal class GenerateNormalDoubleFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, double, double, Status>> {

            internal GenerateNormalDoubleFactory(){}

            /// <summary>
            /// Same five-slot layout as the single-precision factory, with typeof(double) in the
            /// last two positions.
            /// </summary>
            public override System.Func<nint, nint, nint, double, double, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42464);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45004)];
              argTypes[EmbeddedData.ReadInt32(45008)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45012)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45016)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45020)] = typeof(double);
              argTypes[EmbeddedData.ReadInt32(45024)] = typeof(double);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, double, double, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Three nint plus two float arguments; curandGenerateLogNormal below forwards handle,
        /// output address, count, mean and stddev to it.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, float, float, Status>> GenerateLogNormalSingle
        {
            get 
            { 
                return CuRandRuntime.GenerateNormalSingleLazy; 
            }
        }

        [Serializable]
        internal class GenerateLogNormalSingleFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, float, float, Status>> {

            internal GenerateLogNormalSingleFactory(){}

            public override System.Func<nint, nint, nint, float, float, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42517);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45028)];
              argTypes[EmbeddedData.ReadInt32(45032)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45036)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45040)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45044)] = typeof(float);
              argTypes[EmbeddedData.ReadInt32(45048)] = typeof(float);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, float, float, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Double-precision three-nint-plus-two-double delegate used by
        /// curandGenerateLogNormalDouble.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, double, double, Status>> GenerateLogNormalDouble
        {
            get 
            { 
                return CuRandRuntime.GenerateNormalDoubleLazy; 
            }
        }

        [Serializable]
        internal class GenerateLogNormalDoubleFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, double, double, Status>> {

            internal GenerateLogNormalDoubleFactory(){}

            public override System.Func<nint, nint, nint, double, double, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42564);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45052)];
              argTypes[EmbeddedData.ReadInt32(45056)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45060)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45064)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45068)] = typeof(double);
              argTypes[EmbeddedData.ReadInt32(45072)] = typeof(double);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, double, double, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate whose first argument is a double and second a native-sized integer, the reverse
        /// of the nint-first order used everywhere else in this class; call sites and argTypes both
        /// have to keep that order.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<double, nint, Status>> CreatePoissonDistribution
        {
            get 
            { 
                return CuRandRuntime.SetScalarLazy; 
            }
        }

        [Serializable]
        internal class CreatePoissonDistributionFactory : FSharpFunc<Unit, System.Func<double, nint, Status>> {

            internal CreatePoissonDistributionFactory(){}

            public override System.Func<double, nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42623);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45076)];
              // The double is written before the nint, so this factory's slot order differs from
              // every other factory here.
              argTypes[EmbeddedData.ReadInt32(45080)] = typeof(double);
              argTypes[EmbeddedData.ReadInt32(45084)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<double, nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Single-nint to Status delegate with its own Lazy field.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, Status>> DestroyDistribution
        {
            get 
            { 
                return CuRandRuntime.ResetLazy; 
            }
        }

        [Serializable]
        internal class DestroyDistributionFactory : FSharpFunc<Unit, System.Func<nint, Status>> {

            internal DestroyDistributionFactory(){}

            public override System.Func<nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42686);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45088)];
              argTypes[EmbeddedData.ReadInt32(45092)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate taking three native-sized integers and a double and returning a Status;
        /// GeneratePoissonMethod extends the same signature with a trailing Method argument.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, double, Status>> GeneratePoisson
        {
            get 
            { 
                return CuRandRuntime.GeneratePoissonLazy; 
            }
        }

        [Serializable]
        internal class GeneratePoissonFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, double, Status>> {

            internal GeneratePoissonFactory(){}

            /// <summary>
            /// Four slots: three nint then one double, in the order of the Func type parameters.
            /// </summary>
            public override System.Func<nint, nint, nint, double, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42737);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45096)];
              argTypes[EmbeddedData.ReadInt32(45100)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45104)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45108)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45112)] = typeof(double);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, double, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate taking three native-sized integers, a double and a Method enum value;
        /// curandGeneratePoissonMethod below forwards handle, output address, count, lambda and
        /// method to it.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, nint, nint, double, Method, Status>> GeneratePoissonMethod
        {
            get 
            { 
                return CuRandRuntime.GeneratePoissonMethodLazy; 
            }
        }

        [Serializable]
        internal class GeneratePoissonMethodFactory : FSharpFunc<Unit, System.Func<nint, nint, nint, double, Method, Status>> {

            internal GeneratePoissonMethodFactory(){}

            public override System.Func<nint, nint, nint, double, Method, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42780);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45116)];
              argTypes[EmbeddedData.ReadInt32(45120)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45124)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45128)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45132)] = typeof(double);
              // The fifth slot carries the Method enum Type, the only enum argument among the
              // three-nint generators.
              argTypes[EmbeddedData.ReadInt32(45136)] = typeof(Method);
              return util.readCuRANDDllMethod<System.Func<nint, nint, nint, double, Method, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Single-nint to Status delegate held in its own Lazy field.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, Status>> DestroyDiscreteDistribution
        {
            get 
            { 
                return CuRandRuntime.GetStatusLazy; 
            }
        }

        [Serializable]
        internal class DestroyDiscreteDistributionFactory : FSharpFunc<Unit, System.Func<nint, Status>> {

            internal DestroyDiscreteDistributionFactory(){}

            public override System.Func<nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42835);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45140)];
              argTypes[EmbeddedData.ReadInt32(45144)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Delegate taking a native-sized integer and a DirectionVectorSet enum value;
        /// CreateSobolDirections below has the same Func type but a separate Lazy field and
        /// entry-point offset.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, DirectionVectorSet, Status>> SetDirectionVectors
        {
            get 
            { 
                return CuRandRuntime.SetDirectionVectorsLazy; 
            }
        }

        [Serializable]
        internal class SetDirectionVectorsFactory : FSharpFunc<Unit, System.Func<nint, DirectionVectorSet, Status>> {

            internal SetDirectionVectorsFactory(){}

            public override System.Func<nint, DirectionVectorSet, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42874);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45148)];
              argTypes[EmbeddedData.ReadInt32(45152)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45156)] = typeof(DirectionVectorSet);
              return util.readCuRANDDllMethod<System.Func<nint, DirectionVectorSet, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Single-nint to Status delegate; as with the other one-argument properties, the Lazy
        /// field it returns decides which resolved function is called.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, Status>> ResetGenerator
        {
            get 
            { 
                return CuRandRuntime.GetDefaultLazy; 
            }
        }

        [Serializable]
        internal class ResetGeneratorFactory : FSharpFunc<Unit, System.Func<nint, Status>> {

            internal ResetGeneratorFactory(){}

            public override System.Func<nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42929);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45160)];
              argTypes[EmbeddedData.ReadInt32(45164)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Same nint plus DirectionVectorSet signature as SetDirectionVectors; the two are resolved
        /// and cached independently.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, DirectionVectorSet, Status>> CreateSobolDirections
        {
            get 
            { 
                return CuRandRuntime.SetQuasiDirectionLazy; 
            }
        }

        [Serializable]
        internal class CreateSobolDirectionsFactory : FSharpFunc<Unit, System.Func<nint, DirectionVectorSet, Status>> {

            internal CreateSobolDirectionsFactory(){}

            public override System.Func<nint, DirectionVectorSet, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(42986);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45168)];
              argTypes[EmbeddedData.ReadInt32(45172)] = typeof(nint);
              argTypes[EmbeddedData.ReadInt32(45176)] = typeof(DirectionVectorSet);
              return util.readCuRANDDllMethod<System.Func<nint, DirectionVectorSet, Status>>(entryPoint, returnType, argTypes); }
        }


        /// <summary>
        /// Single-nint to Status delegate, the last of the lazily resolved entries in this class.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute((Microsoft.FSharp.Core.SourceConstructFlags) 9)]
        internal static System.Lazy<System.Func<nint, Status>> ReleaseGeneratorState
        {
            get 
            { 
                return CuRandRuntime.CleanupLazy; 
            }
        }

        [Serializable]
        internal class ReleaseGeneratorStateFactory : FSharpFunc<Unit, System.Func<nint, Status>> {

            internal ReleaseGeneratorStateFactory(){}

            public override System.Func<nint, Status> Invoke(Unit _arg1){ 
              InteropUtil util = InteropUtil.Instance;
              string entryPoint = StringPool.ReadString(43041);
              System.Type returnType = typeof(Status);
              System.Type[] argTypes = new System.Type[EmbeddedData.ReadInt32(45180)];
              argTypes[EmbeddedData.ReadInt32(45184)] = typeof(nint);
              return util.readCuRANDDllMethod<System.Func<nint, Status>>(entryPoint, returnType, argTypes); }
        }
    }
}

// The entry points that callers use as functions.
namespace Alea.cuRAND
{
    /// <summary>
    /// The cuRAND entry points that the generator closures call with typed pointers.
    /// </summary>
    public static partial class Interop
    {
        /// <summary>
        /// Raises when a cuRAND call returns anything but SUCCESS, so the caller stops at the failing call.
        /// </summary>
        internal static void curandSafeCall(Status status)
        {
            // SUCCESS returns without effect; any other value, including a numeric code with no
            // named member, is formatted through the enum's ToString, so an undefined code appears
            // as its number. The thrown type is plain System.Exception, so a catch block can tell
            // the failing status apart only by the message text.
            if (status != Status.SUCCESS)
                throw new System.Exception(string.Format("cuRAND error: {0}", status));
        }

        /// <summary>
        /// The float pointer is cast to IntPtr, which carries the address unchanged; since nint and
        /// IntPtr are the same type, handle and num pass straight through. Only the address crosses
        /// the call, so the buffer must stay valid and unmoved until it returns. The Status is
        /// returned unchecked, and passing it to curandSafeCall turns a failure into an exception.
        /// </summary>
        internal static unsafe Status curandGenerateLogNormal(System.IntPtr handle, float* outputPtr, System.IntPtr num, float mean, float stddev)
        {
            return GenerateLogNormalSingle.Value.Invoke(handle, (System.IntPtr)outputPtr, num, mean, stddev);
        }

        /// <summary>
        /// Double-pointer variant of curandGenerateLogNormal. The first call triggers resolution
        /// through .Value, and later calls reuse the cached delegate.
        /// </summary>
        internal static unsafe Status curandGenerateLogNormalDouble(System.IntPtr handle, double* outputPtr, System.IntPtr num, double mean, double stddev)
        {
            return GenerateLogNormalDouble.Value.Invoke(handle, (System.IntPtr)outputPtr, num, mean, stddev);
        }

        /// <summary>
        /// Forwards to GenerateNormalSingle with the same argument order, handle, output address,
        /// count, mean, stddev; only the output pointer needs a cast.
        /// </summary>
        internal static unsafe Status curandGenerateNormal(System.IntPtr handle, float* outputPtr, System.IntPtr num, float mean, float stddev)
        {
            return GenerateNormalSingle.Value.Invoke(handle, (System.IntPtr)outputPtr, num, mean, stddev);
        }

        /// <summary>
        /// Double-precision version of curandGenerateNormal; mean and stddev stay double all the
        /// way, so no precision is lost in the call.
        /// </summary>
        internal static unsafe Status curandGenerateNormalDouble(System.IntPtr handle, double* outputPtr, System.IntPtr num, double mean, double stddev)
        {
            return GenerateNormalDouble.Value.Invoke(handle, (System.IntPtr)outputPtr, num, mean, stddev);
        }

        /// <summary>
        /// Poisson output goes to a uint buffer addressed by outputPtr, and the Method value is
        /// passed through untouched as the last argument. As with the other wrappers, the returned
        /// Status is not checked here.
        /// </summary>
        internal static unsafe Status curandGeneratePoissonMethod(System.IntPtr handle, uint* outputPtr, System.IntPtr num, double lambda, Method method)
        {
            return GeneratePoissonMethod.Value.Invoke(handle, (System.IntPtr)outputPtr, num, lambda, method);
        }
    }
}
