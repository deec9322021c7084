// Stand-in for the third-party licensing library that 006 is built on (that library is not served
// by a package registry). Only the members that 006 calls are here. It never finds a valid licence:
// no licence is ever loaded, so every licence check of 006 fails as it would without one.
using System;

/// <summary>
/// Keeps the licence of one product in a file. The stand-in holds no licence: GetLicense finds
/// none and IsLicenseValid accepts none.
/// </summary>
internal class LicenseManager
{
    private License installedLicense;

    /// <summary>The stand-in reads no licence file, so the product name and path are not kept.</summary>
    public LicenseManager(string productName, string licenseFilePath)
    {
    }

    /// <summary>The licence installed for the product; the stand-in never finds one.</summary>
    public License GetLicense(bool validate)
    {
        return installedLicense != null && (!validate || IsLicenseValid(installedLicense)) ? installedLicense : null;
    }

    /// <summary>Reads a licence from a licence file; the stand-in reads none.</summary>
    public License qVko0KT0AAZ(string licenseFile)
    {
        return null;
    }

    /// <summary>Makes the given licence the one installed for the product.</summary>
    public void hLfoKxarbQF(License license)
    {
        installedLicense = license;
    }

    /// <summary>The stand-in accepts no licence as valid.</summary>
    public bool IsLicenseValid(License license)
    {
        return false;
    }

    /// <summary>Whether a computer id recorded in a licence names this computer.</summary>
    public virtual bool IsThisComputer(string serializedStateID)
    {
        return string.Equals(serializedStateID, GetComputerID(), StringComparison.OrdinalIgnoreCase);
    }

    public virtual string GetComputerID()
    {
        return Environment.MachineName;
    }

    public virtual string GetApplicationData()
    {
        return string.Empty;
    }
}

/// <summary>A licence as the library hands it out; the stand-in never makes one.</summary>
internal class License
{
}
