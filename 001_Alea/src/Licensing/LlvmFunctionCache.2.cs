namespace Licensing
{
  using System;
  using System.Text;
  using Alea.LLVMInterop;
  using Microsoft.FSharp.Control;
  using Microsoft.FSharp.Core;
  
  internal static partial class LlvmFunctionCache
  {
    /// <summary>
    /// Runs once, before the first use of any static member of this class. The runtime guarantees
    /// it runs on only one thread, so the fields need no locking. Every assignment here only wraps
    /// a factory in a lazy value; no native function is looked up until some caller reads that lazy
    /// value's Value. A throw anywhere in this body surfaces as a TypeInitializationException, and
    /// the whole class then stays unusable for the rest of the process. So keep this body free of
    /// work that can fail.
    /// </summary>
    static LlvmFunctionCache()
    {
      // Pattern for every line below: the type argument of Create and the target of the cast must
      // name the same delegate type. A mismatch still compiles, because the cast is explicit, but
      // it fails with an InvalidCastException during type initialization and takes the whole class
      // down with it.
      cd5e8eae89d35cade2673700ff5a2bca4 = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.ffq());
      // Create from FSharp.Core builds a thread-safe lazy value, so concurrent first readers share
      // one evaluation of the factory. If the factory throws, that exception is cached and
      // rethrown on every later read instead of being retried.
      c476e9f0b5357bd85cabb9aae3128881c = LazyExtensions.Create<Action>((FSharpFunc<Unit, Action>)new Alea.LLVMInterop.ffr());
      // The StringBuilder result means the native side fills a buffer that the managed side then
      // reads. When a signature like this is changed, the buffer capacity and who allocates it
      // must stay in agreement with the native declaration.
      cafdf996eb4a86254ede21f7f5c6825df = LazyExtensions.Create<Func<string, StringBuilder>>((FSharpFunc<Unit, Func<string, StringBuilder>>)new Alea.LLVMInterop.ffs());
      c77152f381c103d8a83ac9a686cf362ee = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fft());
      cd7c14c605a67cc08be62b8fe4c96cc6d = LazyExtensions.Create<Action>((FSharpFunc<Unit, Action>)new Alea.LLVMInterop.ffu());
      c0823cff7c3e806148c470d4c82e0fd28 = LazyExtensions.Create<Action>((FSharpFunc<Unit, Action>)new Alea.LLVMInterop.ffv());
      // Parameterless getters such as this one are still lazy, so the native call happens only
      // when a caller invokes the delegate after forcing the value.
      c68f25bb48f5568ce527b1230b97d91ba = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.ffw());
      c563f189e3420bf5b3415086b41aca6d9 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.ffx());
      cbfea12d649f9fa328b5f53c5e9a850e2 = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.ffy());
      // Argument order in these delegates is positional and must match the native declaration
      // exactly. A string and a uint swapped here would compile but hand the native code garbage.
      c25b282b4522ba1a67c5e32ee529788d2 = LazyExtensions.Create<Func<IntPtr, string, uint, uint>>((FSharpFunc<Unit, Func<IntPtr, string, uint, uint>>)new Alea.LLVMInterop.ffz());
      c34ee512cb2e0d9baf0f1e3891ffb6f83 = LazyExtensions.Create<Func<string, uint, uint>>((FSharpFunc<Unit, Func<string, uint, uint>>)new Alea.LLVMInterop.fga());
      c48db8c47498991efed16695938d44cba = LazyExtensions.Create<Func<string, IntPtr>>((FSharpFunc<Unit, Func<string, IntPtr>>)new Alea.LLVMInterop.fgb());
      c5ccca10cb27b8307668b0a6bf754a0fd = LazyExtensions.Create<Func<string, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<string, IntPtr, IntPtr>>)new Alea.LLVMInterop.fgc());
      c5c28d0e5c2cc92b62d48b57cd3b08484 = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fgd());
      c16f789467ec72dd924cfa9996a560ebd = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fge());
      c0e9a9677c3cddc30c2c53e93793e43aa = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fgf());
      cfe92283ce786b48d9cf0011a6eaa847b = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fgg());
      cc484bf6bbc458718f617f2a957f47820 = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fgh());
      c1b562b570c66a3ecb97d91b931261aeb = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fgi());
      // An int return from a native function is taken as a status value by its callers. Replacing
      // int with bool here would change how the value is marshalled.
      cf18f3fa131e6352920ff17e4c627c709 = LazyExtensions.Create<Func<IntPtr, string, IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr, int>>)new Alea.LLVMInterop.fgj());
      c8bb927d4a30ca4e391a4ac061a6fa4c9 = LazyExtensions.Create<Func<IntPtr, StringBuilder>>((FSharpFunc<Unit, Func<IntPtr, StringBuilder>>)new Alea.LLVMInterop.fgk());
      c5542accb434e0fcef770310004436388 = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fgl());
      cd52f9f44174d8092e0772bf53e17131e = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgm());
      c06460418953af48b3d219b3b827eec9c = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fgn());
      c473d1c597cfb30901a9f9fed9bc2d08f = LazyExtensions.Create<Func<IntPtr, string, uint>>((FSharpFunc<Unit, Func<IntPtr, string, uint>>)new Alea.LLVMInterop.fgo());
      cec2ff9241da6daf355a62b8f3f273ffd = LazyExtensions.Create<Action<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fgp());
      c847a81a39b29422eb3bf347922c19af3 = LazyExtensions.Create<Action<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fgq());
      c727b16e6adb549e2d65eb5e1699461f5 = LazyExtensions.Create<Func<IntPtr, string, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr, IntPtr>>)new Alea.LLVMInterop.fgr());
      cb793594605c273654cfc6f6ea1d4d35f = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fgs());
      c1dc937d06bcfa0b2c4804ac91b704f5b = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgt());
      c38d6d2dbdd70ed9f7831f39ec5f193aa = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgu());
      c2aaff4cd3499e6ef911d7722632c443f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgv());
      cc49f1372de5ee43eacb4b14a8f681c76 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgw());
      // An enum in a delegate signature crosses the boundary at its underlying integer width. That
      // underlying type has to match the native enum's size or the result is misread.
      c2777301be17dde0acf9b0e5720cb1d02 = LazyExtensions.Create<Func<IntPtr, __LLVMTypeKind__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMTypeKind__>>)new Alea.LLVMInterop.fgx());
      ce9124839d8a63150f89a6c3d248131ca = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fgy());
      c22dc76c73d98ba92e2945fe322264de2 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fgz());
      ca42abe562bead57f33230df72bfa0c64 = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fha());
      ce55d5c0b848641cb3588a56e9ede59cd = LazyExtensions.Create<Func<IntPtr, StringBuilder>>((FSharpFunc<Unit, Func<IntPtr, StringBuilder>>)new Alea.LLVMInterop.fhb());
      c5ec050b5435eb0012e2b08db4c678693 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhc());
      c02a8e80691bca9e2281c1ff3e04de8f2 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhd());
      c0e6d563e032ee0829d89d62251584071 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhe());
      c63279905b1b805620dae27611d83840a = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhf());
      c7fda393de64d0931e13db02e335f79af = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhg());
      // The uint here is an unsigned 32-bit value. Widening it to ulong or narrowing it to ushort
      // changes how the argument is laid out and breaks the call on 32-bit processes.
      c1a8687bece85ba890e5bd6267df243d2 = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fhh());
      cc7ca2f7b174fb26a31cf35c72646becc = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhi());
      c5c8f573fe200dddf6fcaca0b7c5a74fb = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhj());
      c81dc8587025f9984d56414969b5dd41d = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhk());
      c63fc094f5c488fac7bf88a6a51a91e7c = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhl());
      cf04a2eb37765a4aee5a6158dff6ba8f8 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhm());
      ca8658623ab01aed6c9fc004012a5e1a2 = LazyExtensions.Create<Func<uint, IntPtr>>((FSharpFunc<Unit, Func<uint, IntPtr>>)new Alea.LLVMInterop.fhn());
      ca36715d672b79d390af3fe210cfb381d = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fho());
      c9affc7298352084682d7a8b22cf606aa = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhp());
      c7ccf69bb545291b447bf9a228e79753f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhq());
      c3ec4a051c01f2489b92f05087eeb46de = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhr());
      c6118af46923425a13df632ea2c445c23 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhs());
      cbb7753dbd296105f81bd384e9bd5203f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fht());
      c58e1569d68a87fcf33402eecb8e444f9 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fhu());
      c003a4945fad46801d9f7204f10264113 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhv());
      c03b33eb0feb548cf29c06742704333a3 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhw());
      cf3b44819afb5f574c9a4faed83aba46e = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhx());
      ced69e57967bfc5896639196f045586cc = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhy());
      c26743d8a36b5cbd51dc009ea2b55d620 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fhz());
      cbcf6fa19dc65dec365ce28bcea513e79 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fia());
      // In this shape the int after the uint is a separate native argument, not part of the uint.
      // The two widths must be kept distinct.
      c76fc708a670c8d78f8d79c81af19b3a1 = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fib());
      c2dc3f819ac430d55461c182984ec8035 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fic());
      c42332302ca6220e33a846126ec1e7077 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fid());
      c5e03fa618a2bb0378f8010ce50209eb2 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fie());
      c718c45a5517225d96579edade526991c = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fif());
      c784f2ffab0c4f7259d8b10d3a210dd09 = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fig());
      cd75bb4b65b2043d683717881ac8251a5 = LazyExtensions.Create<Func<IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fih());
      c360303fbf5669d675ff1456dad0bbf1d = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fii());
      c421e8641a6b46d15453ddbdf6aff03c0 = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fij());
      c36cbe95b2421d993a915ab48599d3c86 = LazyExtensions.Create<Action<IntPtr, IntPtr, uint, int>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, uint, int>>)new Alea.LLVMInterop.fik());
      c0a4fa4477bfd43e9dd6445c0313f8a28 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fil());
      c32771db2fa586896d0716a4582070005 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fim());
      cf488d63cc8e02788757e7481ec99137c = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fin());
      c8861d5d2cf3da50840179454f339e66b = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fio());
      cc2045b0c23ab9e33fa26c646b25e6b24 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fip());
      ccc16b35636cc9649f40d0369785b5ab7 = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fiq());
      c7ad8d86bf5549a9ea997c687a9227d3d = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fir());
      c5716ba864a8e716829156f6066fa3491 = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fis());
      c11b06dade1372b638205f42276bc2a33 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fit());
      cb76f62022147488335d5927b045e52ad = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fiu());
      c9a0ec1eef0458d3669e82f88819a9a8a = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fiv());
      c617dbe4c1d4cc800f8918ab1f602a0d1 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fiw());
      cf378aeff86d78c7d59255f31861bcd22 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fix());
      c6a48cd4d43785577f0e28b074e220fda = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fiy());
      c7d418a8ef3b3640759054d4d0f05dd85 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fiz());
      cd5a07c38d597704d0fa459890470c155 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fja());
      c917eba1572f630e3b33264d22083c8a5 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fjb());
      c40d3126c620ac3466013b275e0d33668 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjc());
      c4246275ad782d66e28be413b498c8945 = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fjd());
      c3817978e2e562e4bdcd1b443f9bbd0c8 = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fje());
      c89ecc24ef35f6ce4ecce83a65a8b680e = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fjf());
      cf8247b1f600b4f18ab929d18f7347635 = LazyExtensions.Create<Func<IntPtr, StringBuilder>>((FSharpFunc<Unit, Func<IntPtr, StringBuilder>>)new Alea.LLVMInterop.fjg());
      c51f9f5a851f551092af2bab8d0ace2f2 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjh());
      c3b3b12297040377306c465e794801a94 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fji());
      c5a642b5c02f66cd658d839c0cc87fabd = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fjj());
      ce780a17353b4b99834b5139ace8eba7e = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjk());
      c1e61b56996f55fde6924c4e6959e08dd = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjl());
      c083449f5c559c732ae10ffa09b77824b = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjm());
      ca17283fcade6a0c16dc1a1f4cfd0979f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjn());
      c6ffa5c1b94237e2e1a2c839e0269cc3f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjo());
      c84aa173707bd48423b3c80442b09508f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjp());
      c676831b251eabcbf8a91e637627acc7d = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjq());
      c680a06f11f87aa8d404814835e50aa23 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjr());
      c96639312d1065a307b4b43a78ad27651 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjs());
      c1aa0770e2c5f335e46b6d69e877c6a94 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjt());
      c91237f869dff8e35c915d465456a7710 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fju());
      cf9e3a4ac3d5296b6eebbe7392a14f70c = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjv());
      cf64733da110a853f8f7e6ed91dcb4bf5 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjw());
      ca03d6d5e17b7bd363a653442ca8a7cb2 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjx());
      c7e6e31e0150f7e9dc4cc6fb22f4de671 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjy());
      c6c8e4c80c7ab34ff9241157b27bdbd9a = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fjz());
      c096cfddea0dde5382b4e3122e613ddb5 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fka());
      c30e555e244e97ac77cc77a4ffe921615 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkb());
      c359b3efcd47d58ca937baa015e8b39d8 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkc());
      c9cb5cd586d0c44f41a9f1a680468119c = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkd());
      c548d47608a20c7a868e9873b9909e404 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fke());
      cb614fd1e004b281ff3daf9e6eee4fe47 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkf());
      c35a92863cd1982db80dd9a9ba80a130e = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkg());
      c72b84c91a6a132431064d8104bbc6e0f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkh());
      c215f05e0307589648146f0bd0e09a3bb = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fki());
      c7e48d2b09751a2a6288f9552e682d6d8 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkj());
      cc7eedb39dd2f20ccc99569d8065b68f8 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkk());
      ccd76e10f320721eb49c9fd41eb43f5d2 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkl());
      c064a1e29a102979b5380befecebea08f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkm());
      c6ef7ebb033808b21523d4be04e5fc9b0 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkn());
      c079ebc68a2e03c5561bfeb3d2884372b = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fko());
      c3d482fb637f9d907bbd28dbb9b33de81 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkp());
      cd22d5ce1b192f448290396c902ebcf63 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkq());
      c8d2e455a71b8e5c1151679e512a4a51e = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkr());
      c74afe5e9ea9b950ec165d7d7b05c42c5 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fks());
      c7db0a759566c2c0e49b2ab7467b6e782 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkt());
      c763410210671cd98d705fb4ee8793a55 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fku());
      c88b0ddaebb359552c96e65d19068dfc0 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkv());
      c05fd7a6d2e6db3f00e628ec9222fe7a4 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkw());
      c368b8dcae1861362eb0131138fd2050c = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkx());
      c868182684be2cd38d86cccb280716a14 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fky());
      c4e195369b73520ce950c02513603a05d = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fkz());
      cf49eaaf2cc28c5b0da687b9ffd0be9be = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fla());
      cbd623a18d7c8acde9b7ae42fbbb41451 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flb());
      c6e89b1b526e526ad25d6d72ef876a94c = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flc());
      cfabec6b7221704b4c444a8865eb4ae71 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fld());
      c9e53b8302b141e57e8372d4f0f826187 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fle());
      c6939e96ebfc6a2527655a4db8114e434 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flf());
      cc7038780f48e861c7b87fac29092869a = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flg());
      c26a89cdbb080de5c1f49c88b189bc34e = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flh());
      c31ee71f737183abc69693888b05033be = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fli());
      ce36b8c3265127ee198dd1489dd61e4e3 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flj());
      c005bd50e3bd53cde67bdb8db298232ae = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flk());
      cd8fbfc22742a2e15938b0490a9142039 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fll());
      c47873ca0b661ea52c87b02a37592baa8 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flm());
      cb6a16b19e849c478546d2abe34bb3d1e = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fln());
      c9b36c08eb64449bfa87b4877cedd6ed9 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flo());
      c4d80a22d62e231a66210e929ed52b909 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flp());
      cbf8c546284a4a0a7414106fbb60bf68e = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flq());
      c76eefe0e254d5d26816cd632c1843af2 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flr());
      cd5a52e19942a5838930ac8a1eea9e8d3 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fls());
      c8c11d90ad30ca8cbf863dfff24089b98 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flt());
      c60203920b22b7a982fc60610bd904b51 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flu());
      c03ab7ed5cede74af19c8fd8cac7d41f9 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flv());
      c6afecd56ac0a606a0eaf489119373150 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flw());
      c2ddf6aa4648f1901795cef0d93051b83 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flx());
      c88add7d22798e97437a4248ca732d315 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fly());
      c076d88b264d6d697dd7b74e43036523b = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.flz());
      cb7edfbf8e5587ab59963879247f48f82 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmb());
      cb9b43c00b0f0ea0ff95b2693845f33c9 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmc());
      c62ae7a09aea25b8da43c86d8c63dc24b = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmd());
      cdde575c7071d98154877c38cc67db604 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fme());
      cdd2567bd3dd69ba0c97c6e727c780f28 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmf());
      c6cb81c5ca8e22bdadcec0d7596db4d9a = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmg());
      c80df96a3deb025d796716f950c9b5ee4 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmh());
      c2b5e5d298adeb5c06f4643fedbf655ff = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmi());
      c0936ce6aeb69e569832a932f03ac1fd8 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmj());
      // A getter and setter pair follows: the index-taking getter here and the Action on the next
      // line. The two fields are independent lazy values, so forcing one never forces the other.
      c9a576d0dee2f0421221db1303d64b63b = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fmk());
      c52c56b2e5d0226cb302760e48226ea02 = LazyExtensions.Create<Action<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fml());
      c568c62cd4723badd6f0bb5b7c98ed20d = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fmm());
      c6fc31fe15e90dfd84d77a9028aa40166 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmn());
      c775d21078a46639b1510c680d987455a = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmo());
      c7bc7f6a37ccf09e1461293d2f4a785fa = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmp());
      c1f4d78fda610b325d96b5db5e66224ec = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fmq());
      c4ef74ceb10e7ef2d13aa44a6630368ce = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fmr());
      // The ulong carries a full 64-bit value. Narrowing it to uint would silently drop the high
      // 32 bits of a constant, for example 0x1_0000_0000 becomes 0.
      c90780323562a27adbf1c6bff1cd4eb02 = LazyExtensions.Create<Func<IntPtr, ulong, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, ulong, int, IntPtr>>)new Alea.LLVMInterop.fms());
      // The native side receives only a pointer to the first element of the ulong array, not its
      // length. Any element count it needs has to come through the separate uint argument.
      cfde5ffa6e8291f9da2d800ec9d8b1042 = LazyExtensions.Create<Func<IntPtr, uint, ulong[], IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, ulong[], IntPtr>>)new Alea.LLVMInterop.fmt());
      // The byte is passed as a single byte. Replacing it with bool would change the marshalled
      // width unless the binding pins the width.
      cb5ef9ac67b4fbf07b52e2ba910efc0dd = LazyExtensions.Create<Func<IntPtr, string, byte, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, byte, IntPtr>>)new Alea.LLVMInterop.fmu());
      cb3aa971230bacf469fadab4c42592fb4 = LazyExtensions.Create<Func<IntPtr, string, uint, byte, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, uint, byte, IntPtr>>)new Alea.LLVMInterop.fmv());
      // The double is passed by value at 64-bit width. Switching it to float would lose precision
      // before the native code sees it.
      c3f96f993843400f107eaba821c8b7f32 = LazyExtensions.Create<Func<IntPtr, double, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, double, IntPtr>>)new Alea.LLVMInterop.fmw());
      c5830612e43569dc8936cfe7d650d5e11 = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fmx());
      c8485024fcb686432488a8b35d925b10a = LazyExtensions.Create<Func<IntPtr, string, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, uint, IntPtr>>)new Alea.LLVMInterop.fmy());
      // This pair returns the same 64-bit quantity as unsigned and signed. A caller picks one of
      // the two getters; they are not interchangeable when the top bit is set.
      cda5abb2c11226bfb9d9deb80af7c2c0c = LazyExtensions.Create<Func<IntPtr, ulong>>((FSharpFunc<Unit, Func<IntPtr, ulong>>)new Alea.LLVMInterop.fmz());
      c7b028e97fdb68ee1c77f70c27040ca1c = LazyExtensions.Create<Func<IntPtr, long>>((FSharpFunc<Unit, Func<IntPtr, long>>)new Alea.LLVMInterop.fna());
      c8b0301fe887eff3151e937dc551d25b4 = LazyExtensions.Create<Func<IntPtr, string, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, uint, int, IntPtr>>)new Alea.LLVMInterop.fnb());
      c7d355c7296fff5523e7c978bb857fd3c = LazyExtensions.Create<Func<string, uint, int, IntPtr>>((FSharpFunc<Unit, Func<string, uint, int, IntPtr>>)new Alea.LLVMInterop.fnc());
      c46076a8f798e5bf6912e3d447bb4c07d = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fnd());
      c3dbc4a047ce7ccd5006ae42148b48fd6 = LazyExtensions.Create<Func<IntPtr, uint, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, int, IntPtr>>)new Alea.LLVMInterop.fne());
      cac72fecb4ff17395902a0cdc0133b663 = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fnf());
      cfd20e3ab396ad60cc138610f027cff55 = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fng());
      c1f590a31f33e91a2a16df091b98ec03a = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fnh());
      // The opcode enum must keep the same numbering as the native library's list. A reorder on
      // either side maps one instruction to another without any error.
      c723a45ed543fdd810f3107db48811974 = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__>>)new Alea.LLVMInterop.fni());
      c69632c22d2b4de0c5c2d6029425a8c01 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnj());
      ca70a439bc31363c58b8ab4d7bca8b6d2 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnk());
      c5b6cb889223d1de19828bc009aeabe0f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnl());
      c0567610d4667f16aac314f61b7414de8 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnm());
      ca71aa8f4ec6188aa3b7dc533a92e880e = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnn());
      ce1c0a393f447f90f932516189a2ce0c4 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fno());
      c90ea58f04498576a8f4f5e6d3d188756 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fnp());
      c2496882382e935e14ec2d22077203a48 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnq());
      c0835e63bd094a0e437144c4f1ff87deb = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnr());
      ce8124a02d1df6a9bcfe0b1be19ee70b8 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fns());
      c529521bccc768124dde417760a7ef68d = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnt());
      c88e62d84a26b5daa3193980b36a1a481 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnu());
      c0d1427375ce9492d7ee5c39ca9d0f647 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnv());
      ca6b72a038db1c60579e93694b0c8eb64 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnw());
      cfa368aa5118c40b5a227a5f03caf50ac = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnx());
      c52affbdcaf0dcc1023fa2411251cb723 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fny());
      c3859f1e43c18c236c0cf4b50458556e4 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fnz());
      c7c25bfb469c01b280ec3d1685f3994c6 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foa());
      c871ee431dc9c0499340b2e3d6127dbe8 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fob());
      ce7dd33012cdf89c7a8c0097f8b3b738d = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foc());
      c5227a3c004291bcd7dc433117f327e7e = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fod());
      c03fc15f6f3bb42a4b2bebae16b471e6e = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foe());
      c23c765c72ef2cd88f413941ff0e45015 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fof());
      c3ec23260503fb93448c7ad13f862fd05 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fog());
      c0f2b4971ce6c00b5ee6aec0d001cb86f = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foh());
      c33f359cde875f3d317e029b356df1f57 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foi());
      c06f5b5b80db61c91f61d646d7eb11994 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foj());
      cdae17d999f35ab8fe285add9e2191468 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fok());
      cc825f336e229c3afd9e90d51da539985 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fol());
      // The predicate enum comes first, ahead of the two operands. Callers that build comparisons
      // rely on this order rather than on names.
      c5687c298389838d4f07263e7f519bb2e = LazyExtensions.Create<Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<__LLVMIntPredicate__, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fom());
      cb79cfcd8437139025b36c82c5bc871a1 = LazyExtensions.Create<Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<__LLVMRealPredicate__, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fon());
      cac67fca92ac848c18d6926b1a3d9d3bf = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foo());
      ca4064e298241a56f4ad2c3c50aa0370d = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fop());
      c24cb40af6a3a647db12d963c60f7d6ad = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foq());
      c9daed19cc3375dbb101fcc8b09d82555 = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fos());
      c8703a70876ac0baf55bac5c3f77ae564 = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fot());
      c0aaeabe914ecc2b1eb0162607e63de02 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fou());
      c582c4470b86f923bf82702cfe439ee7d = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fov());
      cf953b72f3e92487705a684f6afb15fe6 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fow());
      cdaa59fb048af60e1decf36d774b4f581 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fox());
      c4ee481a771518918f0979a86fa55bac0 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foy());
      cb1b1efb1223d5ad9df7da4927db7b531 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.foz());
      c507e276ba246bd81707772913f8cc84a = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpa());
      c99c47755c3aeebc1bc7667bc2eab4f8b = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpb());
      c92fb26c7a02534cc7406fb707e9b75dc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpc());
      cde0299e51bbaee9869abc9c89b6793db = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpd());
      c58346207a0618d2fdd0a0d05ad143aa3 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpe());
      ce9970c07557ae8c45d31438058c759c8 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpf());
      c785f3511fa40fea380a2c3ffebdaa436 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpg());
      cdcebbd05c314d2071ddf0df888f28207 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fph());
      c5cd10d8acee41ebae0e3499a78ca9397 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpi());
      cc2e7669b20f4da2fb96e58e655065d4d = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpj());
      c4cfd61b4632f566cdf5e7d9d788dadad = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpk());
      cfd32b63cd024b6a40201fb69f6fd3cc5 = LazyExtensions.Create<Func<IntPtr, IntPtr, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, int, IntPtr>>)new Alea.LLVMInterop.fpl());
      cfd05804bc60f41637fc8c29d9156bbe2 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpm());
      c7e20691c7bbd8bc57f9426aacdc802a0 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpn());
      c4327644596002168bd52b5725732324f = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpo());
      c598b78b575f42d4d8e905f0c82f18f4f = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpp());
      cc1630913f6367322715930ac821eb3d2 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpq());
      c088f1ef11711a28a7a03c66f53ddf62a = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fpr());
      c41cd45bb0e0376b45d1744b9cc6cb2c6 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fps());
      c2b654592a7946ad5a08589d5ef5197e9 = LazyExtensions.Create<Func<IntPtr, string, string, int, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, string, int, int, IntPtr>>)new Alea.LLVMInterop.fpt());
      c013fa60a274752e12752ee4ca2e0216c = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fpu());
      c70b704e2ec025c0dd365928e0516655e = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fpv());
      ce723c123b6a63fca7d8f5b249fb0d412 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fpw());
      // The linkage, visibility and thread-local mode enums on the following lines round-trip
      // through get/set pairs. A value read with one getter should be written back with the
      // matching setter of the same enum type.
      ce22b7f920e7fefa8c8b3dcdf3e7f8551 = LazyExtensions.Create<Func<IntPtr, __LLVMLinkage__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMLinkage__>>)new Alea.LLVMInterop.fpx());
      c34e994a114268ee011d4a52c5439dbe6 = LazyExtensions.Create<Action<IntPtr, __LLVMLinkage__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMLinkage__>>)new Alea.LLVMInterop.fpy());
      cd4a1936a9837d77d6c7cb8fcc44056f3 = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fpz());
      cbe6d424fc8510f64ea47d136f06af1a4 = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.fqa());
      cd83f913ccb57e5259f856eea6b4776d8 = LazyExtensions.Create<Func<IntPtr, __LLVMVisibility__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMVisibility__>>)new Alea.LLVMInterop.fqb());
      cf103ae2cbdbca4c4e86f36baed88a792 = LazyExtensions.Create<Action<IntPtr, __LLVMVisibility__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMVisibility__>>)new Alea.LLVMInterop.fqc());
      cd8f6b85acb1b07425a9e27b876b2f91a = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fqd());
      ce832ace68117c374304dcecb7764cf7c = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.fqe());
      c8439a5fb6d7ce80935f97875ed45896a = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fqf());
      c6598bd9a8be52be3199f01880232561b = LazyExtensions.Create<Func<IntPtr, IntPtr, string, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, uint, IntPtr>>)new Alea.LLVMInterop.fqg());
      c7d57c956c49be557ed2f584489cd37f3 = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fqh());
      c73a354f614d10d8728366130621c794c = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqi());
      c93837212288042179829c3cdbf67d01f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqj());
      c540ab3c2b2d16a9cb9430cb6283e367b = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqk());
      cb487b71c467c4043e7a76b7116696dad = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fql());
      c09911b4583f56044a301710424b3370a = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fqm());
      c52d94e8d0791ef3b4b70c4786e60b6a2 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqn());
      cbc6d9ca84d95d7a6818e21de43fd11ab = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fqo());
      c452201f52fd26f16a0f8a35f60427ed8 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fqp());
      cb4a14704887d26282e17caf9d1149304 = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fqq());
      c19d807132ce5c3e6396b9241e57d1287 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fqr());
      c78af5e75d093aa3fe255b288a26255ca = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fqs());
      cd47fda2827c019de74c10639bcccc6f6 = LazyExtensions.Create<Func<IntPtr, __LLVMThreadLocalMode__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMThreadLocalMode__>>)new Alea.LLVMInterop.fqt());
      c89f872dae85dac11bcefeed40dfff309 = LazyExtensions.Create<Action<IntPtr, __LLVMThreadLocalMode__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMThreadLocalMode__>>)new Alea.LLVMInterop.fqu());
      c84f01dd50c171c45b3166ad2e61c72cb = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fqv());
      c1f579319d84d9609ca1b8a5651958af6 = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fqw());
      // A string argument at the end of the builder shapes from here on is passed as a name for
      // the result. An empty string is still passed through rather than replaced with null.
      cbcc0994f725be30682b54c002bc99a6a = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fqx());
      cf04a37b40312ad145af2f3a6d5bfd39f = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fqy());
      cfefa9fec3d5595afb025cca50fa87a0f = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fqz());
      cbff88e2af788776ce028c0db80403a26 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fra());
      c0f7cd732c35d94922deb8b2ec3b88a20 = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.frb());
      c61e987b66dadb3cfaf273c3f27ece295 = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.frc());
      cc1f7f3e6b0b14261e64711a45107235a = LazyExtensions.Create<Action<IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, string>>)new Alea.LLVMInterop.frd());
      // Attribute enum values are combined and passed as one integer, so the enum's width must
      // cover every flag the native side defines.
      c1bce03f24fa18c2aca1d9b2b2e97375e = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.fre());
      c0ae468a0d09cb0bb974ba3765838fb45 = LazyExtensions.Create<Action<IntPtr, string, string>>((FSharpFunc<Unit, Action<IntPtr, string, string>>)new Alea.LLVMInterop.frf());
      c7bac646eae9a51caea1e5a407600288e = LazyExtensions.Create<Func<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frg());
      c7285eb80e4dc76f370e62268d85979fa = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frh());
      c1678679cd78366636484007a94b34463 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fri());
      c962781579872c93d59b37c672847c4b5 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.frj());
      c3ff59d4519d68efc44d6923ff7a0038b = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.frk());
      c987d599b9105cc35b9bc2a8b67d75926 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.frl());
      c4b351e8d8abb0877e83cfd9a3749081d = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.frm());
      ccac3dc9f090ef9a05da381cd90deb2ad = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.frn());
      c1816bec37c08ab2d34010e58be3b5418 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fro());
      c55be6b6cb222e554ff493e471fe96f28 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.frp());
      c58ac6a21ba8e0c7105fa1eb553bf2683 = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frq());
      c0ae81dfa1885db8d70cc1a1fe4a10965 = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frr());
      cc2d6f84d1e07d15b99a5bfce49ebea3a = LazyExtensions.Create<Func<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.frs());
      c8e4c7e1d9e4acbd614b8bbaa6c6cca3d = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.frt());
      c3d998a0542b304499243997035ebc525 = LazyExtensions.Create<Func<IntPtr, string, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, uint, IntPtr>>)new Alea.LLVMInterop.fru());
      c70c24329ab41e83f5a6cd61b6d8acf1f = LazyExtensions.Create<Func<string, uint, IntPtr>>((FSharpFunc<Unit, Func<string, uint, IntPtr>>)new Alea.LLVMInterop.frv());
      c866996753901911a73e90957722577e2 = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.frw());
      c378ca318cac25b1610c32c10290b0449 = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.frx());
      c5f1dfd90dc82eff1f2fa1b6df5e517d4 = LazyExtensions.Create<Func<IntPtr, IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string>>)new Alea.LLVMInterop.fry());
      cf777f803de42ae4aa20d7ea54436f6c8 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.frz());
      cdc378be6732a2f422d3296644c899591 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsa());
      cb4e69cbb40ae8ca6ec9e5bf3fe2cc589 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsb());
      c6176ac9e51b511e9d6fa35ea6d4698d8 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fsc());
      c8894f2ac0e897c186f026176b8fadac4 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsd());
      c631787360bba35b166b4281296f78224 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fse());
      c1ed0da2a36f6df68a3c9889b7dcc576c = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsf());
      c1c7e9935be8a9a28deea6178fcf51753 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fsg());
      ccda0f9677558880ee1ff84452a5b6ae5 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsh());
      cece33e4cc391cd1afbba69a1107acd40 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsi());
      c38251d3fe623f459210dfa2cd37790cd = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsj());
      cfa225ff166f060dcb4ec9ba3c20ebb91 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsk());
      c89b0f426c4bcd46cc072b8495a2cc443 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsl());
      ca0b712da514c1d4848fc8ad290bdbb82 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsm());
      c8cdafb8310d770da241ae5fc4ba51170 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fsn());
      cbfe7415162ac5d4bc382d8d6a6c9f674 = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fso());
      ccb510ef18f60d9be00c912afb5be29d2 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fsp());
      cfd95e9b57399b3c64da118cedaa57ed5 = LazyExtensions.Create<Func<IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fsq());
      c1f3c9274cf37d0db9772c7e74a8e0bbb = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fsr());
      c813548d3d16cc1e9f8548a245108ead9 = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fss());
      c8ac7bec387434f16a10136e09acc1265 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fst());
      cd09a542d64321c767f5a0be65eeee71b = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsu());
      c9fd3df807c3a8d7a040bb7bc48f8a454 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsv());
      c3c638e44bea02157e5e670bbd3205051 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fsw());
      c6a43ac819e829e56750834bdd80a1b5c = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fsx());
      cc07b39eee3f65c13630f970df2dff777 = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fsy());
      c4268023277f86f9dc31c82f048d034b7 = LazyExtensions.Create<Action<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fsz());
      c30e97b7ab24709a1774446fe17153447 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fta());
      c827e346bba9b8546c45cae21a6611486 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftb());
      cfce30bc1a8b63f8807ab730ab1ded116 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftc());
      c3b3e6a2558e5252a50ff6a8dbd0f72da = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.ftd());
      c72f3ac2547d97563dbcb3a6ea3476a3a = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__>>)new Alea.LLVMInterop.fte());
      c1c9693957b486d235e55d624df2383a7 = LazyExtensions.Create<Func<IntPtr, __LLVMIntPredicate__>>((FSharpFunc<Unit, Func<IntPtr, __LLVMIntPredicate__>>)new Alea.LLVMInterop.ftf());
      c71707ed8c405297afb3ab3a94dc5bb23 = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.ftg());
      c15279ea3b61cb098b6e4cf3c3ddafae2 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fth());
      c23c46196c5deb9b8ab53645aa0fbda25 = LazyExtensions.Create<Action<IntPtr, uint, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, uint, __LLVMAttribute__>>)new Alea.LLVMInterop.fti());
      c9d899137dc19f734a648dd7ac34c744e = LazyExtensions.Create<Action<IntPtr, uint, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, uint, __LLVMAttribute__>>)new Alea.LLVMInterop.ftj());
      c8434702a25bfa9c1a78b1f9450b7b776 = LazyExtensions.Create<Action<IntPtr, uint, uint>>((FSharpFunc<Unit, Action<IntPtr, uint, uint>>)new Alea.LLVMInterop.ftk());
      cf3363f7578ebcee53b9e5df50c960935 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.ftl());
      cf6f48c7a8d9ffaa71dd5533f591bbb93 = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.ftm());
      c14f21e75f1caa4686146ef89c0c74e17 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftn());
      c5aaded23d940a63f467567f6974f16dd = LazyExtensions.Create<Action<IntPtr, IntPtr, IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr, uint>>)new Alea.LLVMInterop.fto());
      c91971b5017792b71aa43b908d28bc987 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.ftp());
      c03ce58889d5be426d91d1e29c8be6128 = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.ftq());
      cd95a3d1cb5b56b95aa6c622be6eaaa45 = LazyExtensions.Create<Func<IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.ftr());
      c400ad916ab2f2785d8add7ac1147728b = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fts());
      cb29d09c8a0e04445aab83e51d57bc4ca = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.ftt());
      c2cdf9afba4e76efb9905fbad09530c8b = LazyExtensions.Create<Action<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.ftu());
      c81dd4cddc3ca258479d912f3ebfb97d3 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftv());
      c0bd46c6d7ce123888e13890ad6a0a4ab = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftw());
      c71d115e7522a022df9066f28c5c16a94 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.ftx());
      cb385fca31a1507200871d0d6f790ce33 = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fty());
      c22a09cdf127386497b7f008c77fe88b1 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fua());
      c4515d5c1b2daab79e8f38fd9499f1500 = LazyExtensions.Create<Action<IntPtr, IntPtr, string>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, string>>)new Alea.LLVMInterop.fub());
      cccb0eeface3c712c560d39d9001a574a = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fuc());
      cd68d52caddfa5a93b55d50699bf07d49 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fud());
      c5d8e14bf4092f66db44497d0f8eae4df = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fue());
      cd08c9f9bc7ebe023a8dffd629df55358 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fuf());
      cbe31aa5bbe1742331bb4d259be4dcabe = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fug());
      cf3c4d6f43b406dcc86fc037666ed30dc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fuh());
      c850c5f154327a3ee2f0d213b5844892f = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fui());
      c0a9720e11e706fb40a958267d24b5dfa = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fuj());
      cc8314429a77e0c8968e6b9cd2fd9103a = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fuk());
      c1a3f68f65a7b4b4a98cdec71cc28183c = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.ful());
      c0ab3deacf6ec55283003ca106b188db4 = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fum());
      // This delegate takes eight arguments, several of them of the same IntPtr type. The compiler
      // cannot catch two of them being swapped, so any edit must be checked against the native
      // parameter order.
      c2a3320e6d09276439afdebf6345aa7c3 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fun());
      c8b26294bb311a0e6eca2c0aca313f415 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fuo());
      c9a3d6bf7d334a14e3edd0593703a45f5 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fup());
      c06476da50fe90bde79883b1e5859f742 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fuq());
      cd3a59cbae55a16e59596af36de09ed92 = LazyExtensions.Create<Action<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fur());
      c9ffed5d4f42aebb3760e2b7a0d3f392a = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fus());
      c21f964faa71aacb68228f8bb8068b211 = LazyExtensions.Create<Action<IntPtr, IntPtr>>((FSharpFunc<Unit, Action<IntPtr, IntPtr>>)new Alea.LLVMInterop.fut());
      c770cea3576910528bf6ca63944ef00ec = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fuu());
      c0e95528767a3f81aea2ed60e742a0220 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fuv());
      c4e31b41a0c0066d609d2aa43ab3cfe1f = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fuw());
      cff03a4d8b29b2b029bff5d6e51d301c4 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fux());
      c3d135d7240489288c86751bad70dd5c8 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fuy());
      c9c5044835b3a31e5cccd23d3cd721336 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fuz());
      c95b412cc398cd56a2c59828bf9fc7431 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fva());
      c97a643260c5b4d976a2c592af6bf4ee0 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvb());
      c16699846ac0fe10ee45e83b7a615686d = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvc());
      cb35cdaef8d661a53bd48b93d2f2fa911 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvd());
      c33f3ed2c1c03694314ded3e92304d5b5 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fve());
      c55bb6a6200ce49a0d251876067446e7a = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvf());
      c6b02e42a82958975c7ee9774e5719c80 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvg());
      c932bcd65f1e11f86d8d0e25f4b2a6aa7 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvh());
      c6503fa6f2d467b1e7c2338396cef499c = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvi());
      cbc7360ce540dac921aa034d3fb8ec704 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvj());
      c01cf69226c6f660026f8fb6004b0f21c = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvk());
      c1ab750f286b60468ebb2c21b6f34d73c = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvl());
      ca878c3e4355888b3b0e735b7ff0a1714 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvm());
      c18de4e570ea7aa7d2bd498d14e65e761 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvn());
      cb7ee92faadc0e3240bfaa96ef4d6bd84 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvo());
      c8395f7925ae9aa2287b0c19075c94bd0 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvp());
      c94b3b0d1508560560ed097e21cdc6a64 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvq());
      cbd8b344a7c7c882ad60366cf84fb5106 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvr());
      c20b1a5db2ce0e1174a566f66d32a340c = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvs());
      c4b172beb3993be6eefdcb2ab7c56ed76 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvt());
      // The opcode argument selects which binary operation the native builder emits. It sits
      // second, after the builder handle, ahead of both operands.
      c52db8ee3167dd9937c6783f23b04f91b = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvu());
      c4beba2f0e0514ed0ff19737c2aa5f099 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvv());
      c913ee2bf3285c39ec890b8f34abc2f92 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvw());
      ca22c70d5f7f9fed1c5bc1b506ff1c2e3 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvx());
      c72c70ec7b46c3125f9b117c96c2959a9 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvy());
      cfcc8324152631cee41153cfe5b66c646 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fvz());
      cc869131254555d10ba6f1de6e63be3bc = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwa());
      cd65ca03074cdb00bbf4398072b39c9ad = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwb());
      cd3b710829aa47ce80d4c533fec3560b2 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwc());
      cb13c8b8804d9d769f0daa6f757d779fb = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwd());
      cb6caa18efeb3ad4b9dfa46f800b026fe = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fwe());
      c8d68f8c46efd5aadf890a182b8b87c48 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwf());
      cee96276186ed6e63d0f382f4b34ca967 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fwg());
      c9914b098a74c964d954b3dc263c067bb = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fwh());
      cd1371e2a9bce66cea018c0f31a8e9208 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fwi());
      cdd1e71f993a417b7abb85c7262e4ba4d = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fwj());
      c36dd3c642951f2cf72deb602dabec27a = LazyExtensions.Create<Func<IntPtr, string, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>)new Alea.LLVMInterop.fwk());
      c7c6daa453ffa56c0e8fd24ed0c852f18 = LazyExtensions.Create<Func<IntPtr, string, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>)new Alea.LLVMInterop.fwl());
      c2de1af8f34ee1a092a4c956174cb4777 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fwm());
      c29ea5f3e72293a17955777cfa09c1d16 = LazyExtensions.Create<Action<IntPtr, int>>((FSharpFunc<Unit, Action<IntPtr, int>>)new Alea.LLVMInterop.fwn());
      ce060e4a42d48bbbb1224bb85b403a6b9 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwo());
      c663f9accd2df9f68258c47bbca91a3fc = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwp());
      c8a73145d7cd3f966c23e7f6e987b76fb = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwq());
      c99ad1bd555f31f32a35945d9fbbd3998 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwr());
      c345fdee7bbf72a8e45b80643465d910f = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fws());
      c44ea8170871e8d571c06fb209ee819b2 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwt());
      ce948c31c30fe0e282d1040dd3ee6c9a6 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwu());
      c67c5c041e3b8e10638a2d35863c81fa6 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwv());
      c192371157042e4058618dbe90452e2e0 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fww());
      c80ef4d3ee0ffe999abc894b096759a73 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwx());
      c0a30172ad5392a1335c73002fbc3fac7 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwy());
      cd4a0118e6f84db09f2afa6f31db48a25 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fwz());
      c0240962dfd0c5386b297b99d445234f4 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxa());
      c3d195c6651fa1ef4b609fc8a67998cef = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxb());
      ccbdd7b755864b8ab437c81cf2c9f8881 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxc());
      c13dce037071162e113ca77da0d295b70 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxd());
      cd0499e43ff8de1af38897022a3eb6b96 = LazyExtensions.Create<Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMOpcode__, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxe());
      ccef55acb132917c2a5ed27b90c10c5b5 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxf());
      c5fb928866da1ebdae26bab4b99e181d5 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxg());
      ced2364863015a5bd65064ae8ba9e2f07 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxh());
      // Integer and real comparison builders take different predicate enums. Passing one kind of
      // predicate to the other builder does not compile, which keeps the two apart.
      c1f2370e75643f6d27f15a1bbc41b6000 = LazyExtensions.Create<Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMIntPredicate__, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxi());
      c44c4f2321f7e7e41d08e37636f65a245 = LazyExtensions.Create<Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMRealPredicate__, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxj());
      c68326179f573fd50a207f95d96941ea5 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxk());
      c0167597e2afaa236fae757eb27b3e05f = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fxl());
      cce140c888c4c957f7dc5e0fab834d171 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxm());
      c8ed946ecc9137775edfdddea5e19fcba = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxn());
      cf176288d6ae4a9bdd3d7ff3cef171b20 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxo());
      ce9f2a680df706100bf1799bfcca24056 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxp());
      c1a50dc0d460586bf2881067085785192 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxq());
      c293584a1218dd17cc32d7c3cb4cab389 = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fxr());
      cfa761cdd16b2552520c69b13d05035fa = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, string, IntPtr>>)new Alea.LLVMInterop.fxs());
      ca7bc63465861fed24765c6079160f42f = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxt());
      ce79365fe4ee74678611bb93a27bd0e9d = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxu());
      c6cf831c99ccc9a9ede44b9cd17bc88b7 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fxv());
      // This is the widest enum-bearing shape: the operation kind and the ordering are both enums,
      // and the trailing int is a separate native flag argument. Each must match its native width.
      c83bbbd5482dd58b78cb490f3df527a83 = LazyExtensions.Create<Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, __LLVMAtomicRMWBinOp__, IntPtr, IntPtr, __LLVMAtomicOrdering__, int, IntPtr>>)new Alea.LLVMInterop.fxw());
      c76034ed203d57c40d48441bd39b18049 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fxx());
      cddd4bfb448af8ea0db342c02ca2bd567 = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fxy());
      // A string first argument with an int result is a lookup that reports failure through the
      // return code, not through an exception. Callers check the int.
      cb2df985cc5c0129887e32a6c3551ffd9 = LazyExtensions.Create<Func<string, IntPtr, IntPtr, int>>((FSharpFunc<Unit, Func<string, IntPtr, IntPtr, int>>)new Alea.LLVMInterop.fxz());
      c943fa739998f94c5109730a23e5fb072 = LazyExtensions.Create<Func<IntPtr, IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>)new Alea.LLVMInterop.fya());
      cecfa2859e6cdeaa9cbdaf706801edc55 = LazyExtensions.Create<Func<string, IntPtr, string, int, IntPtr>>((FSharpFunc<Unit, Func<string, IntPtr, string, int, IntPtr>>)new Alea.LLVMInterop.fyb());
      cb46086da979da96ae77cba57ac0dca9d = LazyExtensions.Create<Func<string, IntPtr, string, IntPtr>>((FSharpFunc<Unit, Func<string, IntPtr, string, IntPtr>>)new Alea.LLVMInterop.fyc());
      c4858ecc8663a94de822c58e4ec497aa8 = LazyExtensions.Create<Func<IntPtr, string>>((FSharpFunc<Unit, Func<IntPtr, string>>)new Alea.LLVMInterop.fyd());
      c5c7cc3013823e379c2ce68a46632b619 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fye());
      c2fdd44b542de0cd22e81a716f5181701 = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fyf());
      c00a73741d484f8460f39c5dca5343049 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fyg());
      c2bb635f417096dfa182cf22b53315c94 = LazyExtensions.Create<Func<IntPtr>>((FSharpFunc<Unit, Func<IntPtr>>)new Alea.LLVMInterop.fyh());
      c36003a372ec0a2ac4035d7dbbb22998c = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fyi());
      cf256cb149b5fc05fe22b7dd5ad614947 = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fyj());
      c2fbe8963528481a59b33d2899863c254 = LazyExtensions.Create<Func<IntPtr, IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>)new Alea.LLVMInterop.fyk());
      c21aae71f64fdbda1b5d091d612f36e40 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fyl());
      ca50ef0f378dacd75612266334458eb37 = LazyExtensions.Create<Func<IntPtr, IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, int>>)new Alea.LLVMInterop.fym());
      c8a3344aace7bf7d5794845b465c95674 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fyn());
      ccbd82597c92fd14e1d16ab2522fa4389 = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fyo());
      // Parameterless int getters and the parameterless Action between them are each forced on
      // their own. Reading one does not run the others.
      c1b7f4ac7f0f39bcbcaadd09beeb4f1a1 = LazyExtensions.Create<Func<int>>((FSharpFunc<Unit, Func<int>>)new Alea.LLVMInterop.fyp());
      c1a3270c2d1219619e72bbbbf66282d3f = LazyExtensions.Create<Action>((FSharpFunc<Unit, Action>)new Alea.LLVMInterop.fyq());
      c02733ff5cf8fcd987c94c1d60dab6290 = LazyExtensions.Create<Func<int>>((FSharpFunc<Unit, Func<int>>)new Alea.LLVMInterop.fyr());
      c89f77c09b838b79068af7b552b8d7cd8 = LazyExtensions.Create<Func<IntPtr, string, int>>((FSharpFunc<Unit, Func<IntPtr, string, int>>)new Alea.LLVMInterop.fys());
      // The four int arguments are positional and of one type, so the compiler cannot catch a swap
      // between them. Their order follows the native declaration.
      cb7063c1467db720780ead0d3f88a8dec = LazyExtensions.Create<Func<IntPtr, int, int, int, int>>((FSharpFunc<Unit, Func<IntPtr, int, int, int, int>>)new Alea.LLVMInterop.fyt());
      cd970819c662c6dedbcd402a6ef2f5b6a = LazyExtensions.Create<Func<IntPtr, int, int>>((FSharpFunc<Unit, Func<IntPtr, int, int>>)new Alea.LLVMInterop.fyu());
      c1a09708f3f1ec9be9659b9ed46c0ec04 = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.fyv());
      cb7aa10c72033d78c096e13624e3caa02 = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fyw());
      c8c1728c5106e490bb6277d43607fb9f1 = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.fyx());
      c25d669ec461a3f4abdc8217e078be05c = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fyy());
      c6f0e36027507f519c9031bbe9c4848b1 = LazyExtensions.Create<Action<IntPtr, uint>>((FSharpFunc<Unit, Action<IntPtr, uint>>)new Alea.LLVMInterop.fyz());
      c2da6dc926541ca67f19b1d59d101d8da = LazyExtensions.Create<Func<IntPtr, uint>>((FSharpFunc<Unit, Func<IntPtr, uint>>)new Alea.LLVMInterop.fza());
      cf121827cec17e201eaf82ae9675c1881 = LazyExtensions.Create<Func<IntPtr, int>>((FSharpFunc<Unit, Func<IntPtr, int>>)new Alea.LLVMInterop.fzb());
      c1bda92ddec255a5bafd811b39a78d7df = LazyExtensions.Create<Action<IntPtr, __LLVMAttribute__>>((FSharpFunc<Unit, Action<IntPtr, __LLVMAttribute__>>)new Alea.LLVMInterop.fzc());
      c01e4f266e84c83de733144cd56ae5f2f = LazyExtensions.Create<Func<IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr>>)new Alea.LLVMInterop.fzd());
      c6cd99fcb8da5d107e41aae05b2b4659f = LazyExtensions.Create<Action<IntPtr>>((FSharpFunc<Unit, Action<IntPtr>>)new Alea.LLVMInterop.fze());
      c65dbbdf4da5bf672aa66b628efdce149 = LazyExtensions.Create<Action<IntPtr, string, string>>((FSharpFunc<Unit, Action<IntPtr, string, string>>)new Alea.LLVMInterop.fzf());
      ceffb35e0ae8b0b8a1b21d3a22f746f34 = LazyExtensions.Create<Func<IntPtr, string, string, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, string, IntPtr>>)new Alea.LLVMInterop.fzg());
      // The debug-information shapes from here to the end take many positional arguments that mix
      // strings, handles and 32- and 64-bit integers. Every width and position must match the
      // native declaration, since a mistake corrupts the call instead of failing cleanly.
      c9f32b7f0e878b32b5bf1a1cddd477a33 = LazyExtensions.Create<Func<IntPtr, string, ulong, ulong, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, ulong, ulong, uint, IntPtr>>)new Alea.LLVMInterop.fzh());
      c741e5331af5b9b91cd2d5bd31be5bcc5 = LazyExtensions.Create<Func<IntPtr, IntPtr, ulong, ulong, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, ulong, ulong, IntPtr>>)new Alea.LLVMInterop.fzi());
      c30ca5647f3e5b9de50781487bcab182f = LazyExtensions.Create<Func<IntPtr, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fzj());
      caaccdc5b241bac0163701c16aa0bab3b = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzk());
      // Two adjacent string parameters here are easy to transpose. Both compile either way, so
      // their order is kept only by matching the native signature.
      c73d473bb0a455f6c613f9926ecac9408 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzl());
      c74431ee2232f16556859b8e70544a818 = LazyExtensions.Create<Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, string, IntPtr, uint, IntPtr, uint, uint, IntPtr>>)new Alea.LLVMInterop.fzm());
      c2d87d18fd3c9d67f9f42234377c4c509 = LazyExtensions.Create<Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzn());
      c7fe89fc7384dbfc28373c155295c1912 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, string, IntPtr, uint, IntPtr, int, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzo());
      ca2704fb436da4b0e664e9e89c0d3a311 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzp());
      c1075de0c442a1775e4e92b9c23139694 = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzq());
      c91de31ba4cb22cd20a1f9c17653f861b = LazyExtensions.Create<Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, uint, IntPtr>>)new Alea.LLVMInterop.fzr());
      // The two ulong values are passed before the two handles. Keeping them 64-bit preserves
      // values above 4294967295.
      c964b5b164ef38bc09d83eecd9678aaf0 = LazyExtensions.Create<Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, ulong, ulong, IntPtr, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzs());
      c446da4082c710a6b9c712278c7c832bf = LazyExtensions.Create<Func<IntPtr, ulong, ulong, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, ulong, ulong, IntPtr>>)new Alea.LLVMInterop.fzt());
      ccd487f975d512cd39e5a9d91a7c8d9f1 = LazyExtensions.Create<Func<IntPtr, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzu());
      cac7c29832fd099be449e5d5c9f832e8a = LazyExtensions.Create<Func<IntPtr, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzv());
      // This shape and the next differ only by one extra ulong, inserted before the uint. Code
      // that calls the wrong one of the two shifts every later argument by one.
      c8fed5b1fcc0931bccfed85ad000885eb = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzw());
      c21fceafe7dfb2bb3c77f33d7215cf206 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, ulong, ulong, ulong, uint, IntPtr, IntPtr>>)new Alea.LLVMInterop.fzx());
      // This is the last and widest lazy handle, taking eleven arguments. Like every other field
      // it is left unforced until first use, so a missing native entry point for it shows up only
      // on that first use.
      c25aab2ce8c71fed3e039f249cbc3fba9 = LazyExtensions.Create<Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>>((FSharpFunc<Unit, Func<IntPtr, IntPtr, string, IntPtr, uint, IntPtr, int, int, IntPtr, uint, IntPtr>>)new Alea.LLVMInterop.fzy());
    }
  }
}
