namespace EvoAI.Classes.Contants
{
    /// <summary>
    /// Types of an EA input, as held in ObjParameter.type.
    /// </summary>
    public class ParameterTypes
    {
        public const string STRING = "STRING";
        public const string INT = "INT";
        public const string DECIMAL = "DECIMAL";
    }
}
