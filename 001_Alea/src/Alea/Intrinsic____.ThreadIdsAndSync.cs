/*
 * Provides the device intrinsics of this partial static class: a reinterpret lowering, placeholder
 * bodies for reinterpret, warp, lane, barrier and fence operations, and arithmetic that flattens
 * multi-part indices into one linear id. ReinterpretValue is the only member that takes a building
 * context. It resolves the IR type of the incoming value and the IR type of the method's return
 * type, compares their layouts field by field, and then converts a value derived from the input to
 * the return type. Each placeholder body builds a string through F#
 * PrintfModule.PrintFormatToStringThen and returns whatever its supplied continuation produces for
 * that string. The linear id methods are plain integer arithmetic over values read from helper
 * members.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;

namespace Alea
{
    using static Alea.Constructs;

    public static partial class Intrinsic____
    {
        /// <summary>
        /// Lowers a reinterpret of value to the return type of methodInfo. Size, alignment and
        /// natural alignment are checked in that order, and each mismatch formats its own message
        /// with both types. No check returns early, so if a continuation returns normally, the
        /// later checks and the conversion still run.
        /// </summary>
        internal static IRValue ReinterpretValue(MethodInfo methodInfo, IRModuleBuildingContext context, IRValue value)
        {
            // valueType comes from the IR value itself, while returnType is resolved against the
            // same context from the CLR return type of methodInfo.
            var valueType = A.cded7df13590ef2be780a494ab69caa91.c19891eb7025ab5a35d29efa4f1cf754f(value);
            var returnType = A.cc8cafd51850cc687509c18b7bd607887.c19891eb7025ab5a35d29efa4f1cf754f(A.c4863d341079ad4c68d418ed3f3b4c81c.cb7f686060b01cb1bdc8f1b3ceac472ad(), context, methodInfo.ReturnType);
            FSharpFunc<IRType, FSharpFunc<IRType, Unit>> c;
            // Each comparison calls the layout helper again on both types. For example, a 4-byte
            // value reinterpreted as an 8-byte type differs in size and takes this branch.
            if (A.c8e5618fd5a73f5c7de8979c0fdfe581c.c19891eb7025ab5a35d29efa4f1cf754f(valueType).size != A.c8e5618fd5a73f5c7de8979c0fdfe581c.c19891eb7025ab5a35d29efa4f1cf754f(returnType).size)
            {
                // PrintFormatToStringThen formats a string and hands it to the given continuation.
                // The format takes two IRType arguments, so c is a curried function that waits for
                // valueType and then returnType.
                c = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRType, FSharpFunc<IRType, Unit>>>(A.c3ac1b9e38321c09df227f6b131ace136.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<IRType, FSharpFunc<IRType, Unit>>,Unit,string,Unit,Tuple<IRType,IRType>>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0xe96c)));
                // c is passed through a helper, and the result is applied to both types in one
                // InvokeFast call instead of two nested Invoke calls. The Unit result is
                // discarded, so this branch has an effect only through what the continuation does.
                FSharpFunc<IRType, IRType>.InvokeFast<Unit>(A.c84a9de34fba0522cc8cd34600415d478.cb7f686060b01cb1bdc8f1b3ceac472ad(c), valueType, returnType);
            }
            // Equal sizes do not imply equal alignment, so this check is separate from the size
            // check. c is reassigned here with a different format.
            if (A.c8e5618fd5a73f5c7de8979c0fdfe581c.c19891eb7025ab5a35d29efa4f1cf754f(valueType).alignment != A.c8e5618fd5a73f5c7de8979c0fdfe581c.c19891eb7025ab5a35d29efa4f1cf754f(returnType).alignment)
            {
                c = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRType, FSharpFunc<IRType, Unit>>>(A.c8576ad989a8ac972647c77c1047e1e9d.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<IRType, FSharpFunc<IRType, Unit>>,Unit,string,Unit,Tuple<IRType,IRType>>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0xe9cf)));
                FSharpFunc<IRType, IRType>.InvokeFast<Unit>(A.cfc8e4da64f641cde01e4c8ef44c14aaf.cb7f686060b01cb1bdc8f1b3ceac472ad(c), valueType, returnType);
            }
            // Natural alignment is a third field, compared on its own. The single variable c is
            // reused because each branch needs only one formatter at a time.
            if (A.c8e5618fd5a73f5c7de8979c0fdfe581c.c19891eb7025ab5a35d29efa4f1cf754f(valueType).naturalAlignment != A.c8e5618fd5a73f5c7de8979c0fdfe581c.c19891eb7025ab5a35d29efa4f1cf754f(returnType).naturalAlignment)
            {
                c = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRType, FSharpFunc<IRType, Unit>>>(A.cb72994541fa7f389eefa28d2e9a84ed8.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<IRType, FSharpFunc<IRType, Unit>>,Unit,string,Unit,Tuple<IRType,IRType>>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0xea3c)));
                FSharpFunc<IRType, IRType>.InvokeFast<Unit>(A.cae754670b6026cce1dff0fd6442d7ab9.cb7f686060b01cb1bdc8f1b3ceac472ad(c), valueType, returnType);
            }
            // The operand to convert is derived from value through two helper calls. The checks
            // above inspect only the types, not this operand.
            var source = A.cf384023d14d4709f908db874b85371f1.c19891eb7025ab5a35d29efa4f1cf754f(A.c64dd5e205fc5709f08b91eb35bd9e914.c19891eb7025ab5a35d29efa4f1cf754f(value));
            // The conversion uses the same context and targets returnType, the type resolved from
            // methodInfo, not valueType.
            var converted = A.c80963c04f96a30fc94c98aa40c6cb345.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), context, source, returnType);
            // The converted value is passed on with a null final argument, and that call's result
            // becomes the method's IR result.
            return A.cd72e165489a811d3d883a752a44728a9.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), context, converted, null);
        }

        /// <summary>
        /// The host-side body does no reinterpretation itself. It formats a message and returns
        /// whatever the FailWithValue4&lt;U&gt; continuation yields for it.
        /// </summary>
        [ObjReinterpretFunction]
        public static U __obj_reinterpret<T, U>(T obj)
        {
            return PrintfModule.PrintFormatToStringThen<U, FSharpFunc<string, U>>(new FailWithValue4<U>(), new PrintfFormat<FSharpFunc<string, U>,Unit,string,U,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0xeab9));
        }

        /// <summary>
        /// A pointer typed by T is obtained from the FailWithDevicePtr3&lt;T&gt; continuation. Its
        /// handle is then re-wrapped as deviceptr&lt;U&gt;, which keeps the address and changes
        /// only the element type.
        /// </summary>
        [ReflectedDefinition]
        public static FSharpRef<U> __ref_reinterpret<T, U>(FSharpRef<T> @var)
        {
            var v = PrintfModule.PrintFormatToStringThen<deviceptr<T>, FSharpFunc<string, deviceptr<T>>>(new FailWithDevicePtr3<T>(), new PrintfFormat<FSharpFunc<string, deviceptr<T>>,Unit,string,deviceptr<T>,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0xe74e));
            deviceptr<U> v0;
            // r aliases v rather than copying it, so r.handle reads the handle stored in v.
            ref var r = ref v;
            // Only the handle carries over. For example, a pointer to int re-wrapped for float
            // keeps the same address but is now typed as float.
            v0 = new deviceptr<U>(r.handle);
            return PrintfModule.PrintFormatToStringThen<FSharpRef<U>, FSharpFunc<string, FSharpRef<U>>>(new cei<U>(), new PrintfFormat<FSharpFunc<string, FSharpRef<U>>,Unit,string,FSharpRef<U>,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1b86));
        }

        /// <summary>
        /// The body only formats a message and returns the int its continuation yields. __laneid
        /// and __warpid below follow the same shape with their own continuations and messages.
        /// </summary>
        [WarpSizeAttribute]
        public static int __warp_size()
        {
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(A.c67204e94e220ed0d1ad000c72f4f1f70.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, int>,Unit,string,int,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x27c2));
        }

        /// <summary>
        /// The one-part form is a single helper value with no arithmetic.
        /// </summary>
        [ReflectedDefinition]
        public static int __lineartid1()
        {
            return A.cc0ff7db94bed6165a6a6fc23b8e65ccf.cb7f686060b01cb1bdc8f1b3ceac472ad();
        }

        /// <summary>
        /// Computes a * b + c from three helper values, which is the row-major flattening of a
        /// two-part index. With a = 2, b = 32 and c = 5, the result is 69. Distinct (a, c) pairs
        /// give distinct results only while c stays below b. int arithmetic is unchecked by
        /// default, so very large products wrap instead of throwing.
        /// </summary>
        [ReflectedDefinition]
        public static int __lineartid2()
        {
            return A.cf9051e519a1ce5b67e6226a44a482919.cb7f686060b01cb1bdc8f1b3ceac472ad() * A.c055f13ef6b165d40ab59c783db7823d0.cb7f686060b01cb1bdc8f1b3ceac472ad() + A.cc0ff7db94bed6165a6a6fc23b8e65ccf.cb7f686060b01cb1bdc8f1b3ceac472ad();
        }

        /// <summary>
        /// Computes p * q * r + s * q + t, which equals q * (p * r + s) + t, so the multiplier q is
        /// shared by both higher terms. For example, p = 1, q = 4, r = 3, s = 2 and t = 1 give 12 +
        /// 8 + 1 = 21.
        /// </summary>
        [ReflectedDefinition]
        public static int __lineartid3()
        {
            return A.cdf400155c911bdef211e3bf04dda0e91.cb7f686060b01cb1bdc8f1b3ceac472ad() * A.c055f13ef6b165d40ab59c783db7823d0.cb7f686060b01cb1bdc8f1b3ceac472ad() * A.c6c1a550ae0f0fee9d9ef00d4f3a76daa.cb7f686060b01cb1bdc8f1b3ceac472ad() + A.cf9051e519a1ce5b67e6226a44a482919.cb7f686060b01cb1bdc8f1b3ceac472ad() * A.c055f13ef6b165d40ab59c783db7823d0.cb7f686060b01cb1bdc8f1b3ceac472ad() + A.cc0ff7db94bed6165a6a6fc23b8e65ccf.cb7f686060b01cb1bdc8f1b3ceac472ad();
        }

        /// <summary>
        /// Returns one helper value directly instead of choosing among the one-, two- or three-part
        /// forms above.
        /// </summary>
        [ReflectedDefinition]
        public static int __lineartid()
        {
            return A.caf08b6b904878a0253cd85f408c71035.cb7f686060b01cb1bdc8f1b3ceac472ad();
        }

        /// <summary>
        /// Same shape as the thread id forms, but every factor is read from a different set of
        /// helper members.
        /// </summary>
        [ReflectedDefinition]
        public static int __linearbid1()
        {
            return A.c2d4c8836dda7cc03b28414ec0f4b218a.cb7f686060b01cb1bdc8f1b3ceac472ad();
        }

        /// <summary>
        /// Again a * b + c; for example, 3 * 10 + 4 = 34. As above, results stay distinct only
        /// while c is below b.
        /// </summary>
        [ReflectedDefinition]
        public static int __linearbid2()
        {
            return A.c3d8a8eac3729e1a2536559e6cc1d5880.cb7f686060b01cb1bdc8f1b3ceac472ad() * A.c8163233d8aaf3cc2452f5af205af0f6f.cb7f686060b01cb1bdc8f1b3ceac472ad() + A.c2d4c8836dda7cc03b28414ec0f4b218a.cb7f686060b01cb1bdc8f1b3ceac472ad();
        }

        /// <summary>
        /// Three-part form with the multiplier shared by both higher terms; for example, 2 * 10 * 5
        /// + 3 * 10 + 4 = 134.
        /// </summary>
        [ReflectedDefinition]
        public static int __linearbid3()
        {
            return A.c990e90c313292c4cf1bf68d6c68a7b68.cb7f686060b01cb1bdc8f1b3ceac472ad() * A.c8163233d8aaf3cc2452f5af205af0f6f.cb7f686060b01cb1bdc8f1b3ceac472ad() * A.c95df8fe7a8b0d41a96e8216eac33dd2d.cb7f686060b01cb1bdc8f1b3ceac472ad() + A.c3d8a8eac3729e1a2536559e6cc1d5880.cb7f686060b01cb1bdc8f1b3ceac472ad() * A.c8163233d8aaf3cc2452f5af205af0f6f.cb7f686060b01cb1bdc8f1b3ceac472ad() + A.c2d4c8836dda7cc03b28414ec0f4b218a.cb7f686060b01cb1bdc8f1b3ceac472ad();
        }

        [ReflectedDefinition]
        public static int __linearbid()
        {
            return A.cff1777b13f6a08fc23d84ffeb409e8cf.cb7f686060b01cb1bdc8f1b3ceac472ad();
        }

        /// <summary>
        /// Same body shape as __warp_size. Only the continuation and the message differ.
        /// </summary>
        [LaneID]
        public static int __laneid()
        {
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(A.ce04f13cf64fbb459e2b3e2b2c116d352.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, int>,Unit,string,int,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x27d9));
        }

        [WarpID]
        public static int __warpid()
        {
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(A.cacdd4c361c7460fddff51780a9d5cd3a.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, int>,Unit,string,int,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x27ea));
        }

        /// <summary>
        /// The string given to LaneMask (lt, le, gt or ge) names a comparison. The four mask
        /// methods share one body shape and differ only in continuation and message.
        /// </summary>
        [LaneMask("lt")]
        public static uint __lanemask_lt()
        {
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(A.c9f4c3c8a3d8f0c348983069622b8b1fd.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, uint>,Unit,string,uint,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x28ec));
        }

        [LaneMask("le")]
        public static uint __lanemask_le()
        {
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(A.c3fcdcb7946065a7e0bbca8da86294a87.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, uint>,Unit,string,uint,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x2907));
        }

        [LaneMask("gt")]
        public static uint __lanemask_gt()
        {
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(A.c34e0d0886a794a5b7fd15fd710c91585.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, uint>,Unit,string,uint,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x2922));
        }

        [LaneMask("ge")]
        public static uint __lanemask_ge()
        {
            return PrintfModule.PrintFormatToStringThen<uint, FSharpFunc<string, uint>>(A.cba996b56b7a730a488695cbfdcba4404.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, uint>,Unit,string,uint,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x293d));
        }

        /// <summary>
        /// The attribute names the NVVM block-wide barrier intrinsic. On the host, the body only
        /// formats a message and discards the continuation's Unit result.
        /// </summary>
        [IntrinsicFunction("llvm.cuda.syncthreads")]
        public static void __syncthreads()
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(A.c4f209325380c22fe6cc83ff712132d88.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, Unit>,Unit,string,Unit,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x27fb));
        }

        /// <summary>
        /// In NVVM, barrier0.popc returns how many threads of the block passed a nonzero predicate.
        /// The host body returns only its continuation's int.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.barrier0.popc")]
        public static int __syncthreads_count(int predicate)
        {
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(A.c493a8e865f81de59cb27fd062d8fe035.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, int>,Unit,string,int,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x2816));
        }

        /// <summary>
        /// barrier0.and returns nonzero only when every thread's predicate is nonzero. The host
        /// body has the same shape as the count form.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.barrier0.and")]
        public static int __syncthreads_and(int predicate)
        {
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(A.ccc1329564fa5e6aa27d8e01f88f66bc4.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, int>,Unit,string,int,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x283d));
        }

        /// <summary>
        /// barrier0.or returns nonzero when any thread's predicate is nonzero.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.barrier0.or")]
        public static int __syncthreads_or(int predicate)
        {
            return PrintfModule.PrintFormatToStringThen<int, FSharpFunc<string, int>>(A.c4f3aa8ce49676d01a6b07aa9379b664d.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, int>,Unit,string,int,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x2860));
        }

        /// <summary>
        /// The three fence methods differ by scope in their intrinsic names: membar.cta covers the
        /// block, membar.gl the device and membar.sys the system.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.membar.cta")]
        public static void __threadfence_block()
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(A.c392c4d6300faf325c253478a119ea435.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, Unit>,Unit,string,Unit,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x2881));
        }

        /// <summary>
        /// Device-scope fence. The body shape matches __threadfence_block.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.membar.gl")]
        public static void __threadfence()
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(A.cea9f3908863071764b00534f4569f3a9.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, Unit>,Unit,string,Unit,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x28a8));
        }

        /// <summary>
        /// System-scope fence, the widest of the three. Like the others, the body discards the
        /// continuation's Unit result.
        /// </summary>
        [IntrinsicFunction("llvm.nvvm.membar.sys")]
        public static void __threadfence_system()
        {
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(A.c106a6b98d20374ddd5d29c69b886cf94.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<string, Unit>,Unit,string,Unit,string>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x1956))).Invoke(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(0x28c3));
        }
    }
}
