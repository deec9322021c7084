namespace System
{
    internal static class AssemblyVersionInformation
    {
        internal const string AssemblyProduct = "Alea GPU";
        internal const string AssemblyCompany = "AlvaVan AG.";
        internal const string AssemblyCopyright = "AlvaVan AG. 2010-2017";
        internal const string AssemblyVersion = "3.0.0.0";
        internal const string AssemblyFileVersion = "3.0.4.5";
        internal const string AssemblyInformationalVersion = "3.0.4.5";
    }
}
