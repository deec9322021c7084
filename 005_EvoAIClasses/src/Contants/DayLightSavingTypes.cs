namespace EvoAI.Classes.Contants
{
    /// <summary>
    /// Daylight saving rules for the dayLightSavings setting; GeneralUtils.IsDST applies them.
    /// </summary>
    public class DayLightSavingTypes
    {
        public const string NONE = "NONE";
        // Last Sunday of March to last Sunday of October, changing at 01:00.
        public const string EUROPE = "EUROPE";
        // Second Sunday of March to first Sunday of November, changing at 02:00.
        public const string USA = "USA";
    }
}
