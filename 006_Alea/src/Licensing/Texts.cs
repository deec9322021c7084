namespace Licensing
{
    /// <summary>The messages that LicenseManager prints when a licence check fails.</summary>
    internal static class Texts
    {
        internal const string LicenseLimitationConsole = "Licence limitation: {0}";

        internal const string LicenseLimitationException = "Licence limitation: {0}";

        internal const string TimeLimitationExpiration = "The licence time limit has expired.";
    }
}
