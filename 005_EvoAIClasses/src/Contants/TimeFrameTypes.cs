namespace EvoAI.Classes.Contants
{
    /// <summary>
    /// MT4 timeframes, each the length of its bar in minutes (the MT4 period number).
    /// </summary>
    public class TimeFrameTypes
    {
        public const int M1 = 1;
        public const int M5 = 5;
        public const int M15 = 15;
        public const int M30 = 30;
        public const int H1 = 60;
        public const int H4 = 240;
        public const int D1 = 1440;
        public const int W1 = 10080;
        public const int MN = 43200;

        /// <summary>
        /// Name of a timeframe given in minutes, e.g. 5 gives "M5"; "" for any other number.
        /// </summary>
        public static string FromIdx(int idx)
        {
            switch (idx)
            {
                case M1: return "M1";
                case M5: return "M5";
                case M15: return "M15";
                case M30: return "M30";
                case H1: return "H1";
                case H4: return "H4";
                case D1: return "D1";
                case W1: return "W1";
                case MN: return "MN";
            }
            return "";
        }
    }
}
