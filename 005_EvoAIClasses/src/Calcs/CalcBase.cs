namespace EvoAI.Classes.Calcs
{
    /// <summary>
    /// Base of the calculation a rule (RuleBase.calc) holds.
    /// </summary>
    public class CalcBase
    {
    }
}
