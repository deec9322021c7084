using System;
using System.Linq;

namespace Alea.IL.Assembler
{
    /// <summary>
    /// Tells whether the code runs inside a unit test runner, by the test framework assemblies
    /// loaded into the current domain.
    /// </summary>
    internal static class UnitTestDetector
    {
        private static readonly string[] TestFrameworks = { "xunit", "nunit.framework", "Microsoft.VisualStudio.QualityTools.UnitTestFramework" };

        internal static bool IsInUnitTest
        {
            get
            {
                return AppDomain.CurrentDomain.GetAssemblies().Any(assembly =>
                    TestFrameworks.Any(name => assembly.FullName.StartsWith(name, StringComparison.OrdinalIgnoreCase)));
            }
        }
    }
}
