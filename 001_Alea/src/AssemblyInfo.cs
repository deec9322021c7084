using System.Reflection;

[assembly: AssemblyTitle("Alea")]
[assembly: AssemblyVersion("3.0.0.19")]
