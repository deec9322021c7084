/*
 * Holds one price bar of time, open, close, high, low, bid volume and ask volume, each with a
 * read-write property and a matching read-only string property for display.
 */
using System;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjTimeSeriesBar
    {
        private DateTime _time; public DateTime Time { get { return _time; } set { _time = value; } }
        /// <summary>
        /// Day comes first, with a two-digit year and 24-hour time; '/' and ':' are replaced by the
        /// current culture's date and time separators.
        /// </summary>
        public string TimeStr { get { return _time.ToString("dd/MM/yy HH:mm"); } }
        private double _open; public double Open { get { return _open; } set { _open = value; } }
        /// <summary>
        /// Prices always show five decimals, so 1.2 becomes 1.20000, while the volumes show three.
        /// </summary>
        public string OpenStr { get { return _open.ToString("0.00000"); } }
        private double _close; public double Close { get { return _close; } set { _close = value; } }
        public string CloseStr { get { return _close.ToString("0.00000"); } }
        private double _high; public double High { get { return _high; } set { _high = value; } }
        public string HighStr { get { return _high.ToString("0.00000"); } }
        private double _low; public double Low { get { return _low; } set { _low = value; } }
        public string LowStr { get { return _low.ToString("0.00000"); } }
        private double _bidVolume; public double BidVolume { get { return _bidVolume; } set { _bidVolume = value; } }
        public string BidVolumeStr { get { return _bidVolume.ToString("0.000"); } }
        private double _askVolume; public double AskVolume { get { return _askVolume; } set { _askVolume = value; } }
        public string AskVolumeStr { get { return _askVolume.ToString("0.000"); } }

        /// <summary>
        /// Arguments run open, close, high, low rather than open, high, low, close, so callers must
        /// pass them in this order.
        /// </summary>
        public ObjTimeSeriesBar(DateTime time, double open, double close, double high, double low, double bidVolume, double askVolume)
        {
            this.Time = time;
            this.Open = open;
            this.Close = close;
            this.High = high;
            this.Low = low;
            this.BidVolume = bidVolume;
            this.AskVolume = askVolume;
        }

    }
}
