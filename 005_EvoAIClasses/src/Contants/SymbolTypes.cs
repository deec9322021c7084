namespace EvoAI.Classes.Contants
{
    /// <summary>
    /// The symbols whose history is kept, one folder each under dataFolder\history.
    /// </summary>
    public class SymbolTypes
    {
        public static string[] symbols = new string[] {
            "EURUSD", "GBPUSD", "USDJPY", "USDCHF", "USDCAD", "AUDUSD", "NZDUSD",
            "EURGBP", "EURJPY", "GBPJPY", "AUDJPY", "CADJPY", "CHFJPY", "NZDJPY",
            "XAUUSD", "XAGUSD", "DEUIDXEUR", "GBRIDXGBP"
        };
    }
}
