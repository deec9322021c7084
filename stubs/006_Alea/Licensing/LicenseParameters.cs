// Stand-in for the third-party licensing library that 006 is built on (not served by a package
// registry): the product's licence parameters and the evaluation dialog. Only the members that 006
// calls are here; with no licence the parameters grant no days and no unlimited use.
internal class LicenseParameters
{
    /// <summary>The stand-in grants nothing whatever the parameters say, so they are not kept.</summary>
    public LicenseParameters(string parametersXml)
    {
    }

    /// <summary>Whether the licence in force has no time limit; there is none in force.</summary>
    public bool IsUnlimited()
    {
        return false;
    }

    /// <summary>Days the licence in force is valid for; there is none in force.</summary>
    public int GetValidDays()
    {
        return 0;
    }
}

/// <summary>Licence parameters whose licences are authenticated by a server.</summary>
internal class AuthenticatedLicenseParameters : LicenseParameters
{
    public AuthenticatedLicenseParameters(string parametersXml) : base(parametersXml)
    {
    }
}

/// <summary>The evaluation dialog: product name, length of the evaluation and days left.</summary>
internal class EvaluationDialog
{
    public string ProductName { get; set; }

    public int EvaluationDays { get; private set; }

    public int RemainingDays { get; private set; }

    public void SetEvaluationDays(int days)
    {
        EvaluationDays = days;
    }

    public void SetRemainingDays(int days)
    {
        RemainingDays = days;
    }
}
