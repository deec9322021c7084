using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.CSharp;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Xunit;

namespace Alea.Instrumentation.Tests
{
    /// <summary>
    /// Compiles a small Alea assembly (the attributes and a GlobalImplicitMemoryTracker that
    /// records its calls) and a user assembly that uses it, then instruments the user assembly
    /// once and writes it beside them.
    /// </summary>
    public class InstrumentedAssembly : IDisposable
    {
        const string AleaSource = @"
using System; using System.Collections.Generic;
namespace Alea {
  public class GpuManagedAttribute : Attribute {}
  public class GpuManagedHostAccessAttribute : Attribute { public GpuManagedHostAccessAttribute(bool read, bool write) {} }
  public class GpuManagedParamAttribute : Attribute { public GpuManagedParamAttribute(int depth, bool dumpModule, bool debug) {} }
  public class __GpuManagedInstrumentedAttribute : Attribute {}
  public static class GlobalImplicitMemoryTracker {
    public static List<string> Calls = new List<string>();
    public static void HostReadBarrier(object o) { Calls.Add(""HostReadBarrier""); }
    public static void HostWriteBarrier(object o) { Calls.Add(""HostWriteBarrier""); }
    public static void HostReadWriteBarrier(object o) { Calls.Add(""HostReadWriteBarrier""); }
    public static void HostReadBarrierAll() { Calls.Add(""HostReadBarrierAll""); }
    public static void HostWriteBarrierAll() { Calls.Add(""HostWriteBarrierAll""); }
    public static void HostReadWriteBarrierAll() { Calls.Add(""HostReadWriteBarrierAll""); }
    public static bool GetInManagedFlag() { Calls.Add(""GetInManagedFlag""); return false; }
    public static void SetInManagedFlag() { Calls.Add(""SetInManagedFlag""); }
  }
}";

        const string UserSource = @"
using Alea;
public static class Helper {
  public static void Touch(int[] a) { }
  [GpuManagedHostAccess(true, false)] public static void ReadOnly(int[] a) { }
  [GpuManagedHostAccess(false, false)] public static void NoAccess(int[] a) { }
}
public static class Kernels {
  [GpuManaged] public static int Bump(int[] a) { a[0] = a[1] + 1; return a[0]; }
  [GpuManaged] public static void CallsHost(int[] a) { Helper.Touch(a); }
  [GpuManaged] public static void CallsReadOnly(int[] a) { Helper.ReadOnly(a); }
  [GpuManaged] public static void CallsNoAccess(int[] a) { Helper.NoAccess(a); }
  [GpuManaged] public static void CallsConsole() { System.Console.WriteLine(); }
  [GpuManaged] public static void CallsManaged(int[] a) { Bump(a); }
  [GpuManaged] public static int TouchThenRead(int[] a) { Helper.Touch(a); return a[0]; }
  [GpuManaged] public static int MaybeTouchThenRead(int[] a, bool c) { if (c) Helper.Touch(a); return a[0]; }
  public static int Plain(int[] a) { return a[0]; }
}";

        public readonly string Directory = Path.Combine(Path.GetTempPath(), "instrumentation-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Log = new List<string>();
        public readonly ModuleDefinition Module;

        public InstrumentedAssembly()
        {
            System.IO.Directory.CreateDirectory(Path.Combine(Directory, "Instrumented"));
            string version = "[assembly: System.Reflection.AssemblyVersion(\"" + typeof(Instrumentor).Assembly.GetName().Version + "\")]\n";
            string alea = Compile("Alea", AleaSource.Replace("namespace Alea {", version + "namespace Alea {"));
            string user = Compile("User", UserSource, alea);
            Module = Instrument(user, Log);
            Module.Write(Path.Combine(Directory, "Instrumented", "User.dll"));
            File.Copy(alea, Path.Combine(Directory, "Instrumented", "Alea.dll"));
        }

        public void Dispose()
        {
            System.IO.Directory.Delete(Directory, true);
        }

        public string Compile(string name, string source, params string[] references)
        {
            var parameters = new CompilerParameters(new[] { "System.dll" }.Concat(references).ToArray(), Path.Combine(Directory, name + ".dll"));
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            Assert.DoesNotContain(results.Errors.Cast<CompilerError>(), e => !e.IsWarning);
            return results.PathToAssembly;
        }

        public ModuleDefinition Instrument(string path, List<string> log)
        {
            var resolver = new DefaultAssemblyResolver();
            resolver.AddSearchDirectory(Directory);
            ModuleDefinition module = ModuleDefinition.ReadModule(path, new ReaderParameters { AssemblyResolver = resolver });
            new Instrumentor { ModuleDefinition = module, LogInfoDel = log.Add, LogErrorDel = message => log.Add("error: " + message) }.Instrument();
            return module;
        }

        /// <summary>Names of the methods that a method of Kernels calls, in IL order.</summary>
        public string Calls(string method)
        {
            MethodDefinition definition = Module.GetType("Kernels").Methods.Single(m => m.Name == method);
            return string.Join(",", definition.Body.Instructions.Where(i => i.OpCode == OpCodes.Call).Select(i => ((MethodReference)i.Operand).Name));
        }
    }

    public class InstrumentorTests : IClassFixture<InstrumentedAssembly>
    {
        readonly InstrumentedAssembly assembly;

        public InstrumentorTests(InstrumentedAssembly assembly)
        {
            this.assembly = assembly;
        }

        [Fact]
        public void InstrumentedMethodCallsTheBarriersAndStillRuns()
        {
            Assert.DoesNotContain(assembly.Log, line => line.StartsWith("error"));
            Assert.Contains(assembly.Module.Assembly.CustomAttributes, a => a.AttributeType.FullName == "Alea.__GpuManagedInstrumentedAttribute");

            Assembly alea = Assembly.LoadFrom(Path.Combine(assembly.Directory, "Instrumented", "Alea.dll"));
            MethodInfo bump = Assembly.LoadFrom(Path.Combine(assembly.Directory, "Instrumented", "User.dll")).GetType("Kernels").GetMethod("Bump");
            var calls = (IList)alea.GetType("Alea.GlobalImplicitMemoryTracker").GetField("Calls").GetValue(null);
            Assert.Equal(8, bump.Invoke(null, new object[] { new[] { 5, 7 } }));
            Assert.Equal("GetInManagedFlag,HostReadBarrier,HostReadWriteBarrier,HostReadBarrier,HostReadWriteBarrierAll", string.Join(",", calls.Cast<string>()));
        }

        /// <summary>
        /// A host call gets the "All" barrier its callee's access asks for, guarded by a flag; a
        /// call to GPU-managed code sets the in-managed flag instead. An element read right after
        /// a read-write "All" barrier needs no barrier of its own, unless a branch can skip that
        /// barrier. Methods without GpuManaged are left alone.
        /// </summary>
        [Theory]
        [InlineData("CallsHost", "GetInManagedFlag,HostReadWriteBarrierAll,Touch,HostReadWriteBarrierAll")]
        [InlineData("CallsReadOnly", "GetInManagedFlag,HostReadBarrierAll,ReadOnly,HostReadWriteBarrierAll")]
        [InlineData("CallsNoAccess", "GetInManagedFlag,NoAccess,HostReadWriteBarrierAll")]
        [InlineData("CallsConsole", "GetInManagedFlag,WriteLine,HostReadWriteBarrierAll")]
        [InlineData("CallsManaged", "GetInManagedFlag,SetInManagedFlag,Bump,HostReadWriteBarrierAll")]
        [InlineData("TouchThenRead", "GetInManagedFlag,HostReadWriteBarrierAll,Touch,HostReadWriteBarrierAll")]
        [InlineData("MaybeTouchThenRead", "GetInManagedFlag,HostReadWriteBarrierAll,Touch,HostReadBarrier,HostReadWriteBarrierAll")]
        [InlineData("Plain", "")]
        public void BarriersFollowTheAccessRules(string method, string calls)
        {
            Assert.Equal(calls, assembly.Calls(method));
        }

        [Fact]
        public void AssemblyWithoutAleaIsLeftAlone()
        {
            var log = new List<string>();
            ModuleDefinition module = assembly.Instrument(assembly.Compile("NoAlea", "public static class K { public static int F(int[] a) { return a[0]; } }"), log);
            Assert.Equal(new[] { "No Alea referenced, skip instrumentation." }, log);
            Assert.DoesNotContain(module.Assembly.CustomAttributes, a => a.AttributeType.Namespace == "Alea");
        }
    }
}
