// Stand-in for the third-party licensing library that 006 is built on (not served by a package
// registry): the texts of its forms that 006 uses.
namespace Infralution.Licensing.Forms
{
    internal static class LicenseResources
    {
        internal const string InvalidILSFile = "The file is not a valid licence file.";

        internal const string UninstallErrorTitle = "Uninstall error";

        internal const string UninstallErrorMsg = "Could not delete the licence file {1}: {0}";
    }
}
