/*
 * A plain trade record with time, type text, order number, size, open and close prices, stop loss
 * and take profit. Each property reads and writes its field directly, with no checks or change
 * events.
 */
using System;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjResultTrade
    {
        /// <summary>
        /// DateTime is a struct, so a time that was never set reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime _time;
        private string _type;
        private int _order;
        private double _size;
        private double _open;
        private double _close;
        private double _stopLoss;
        private double _takeProfit;

        public DateTime time
        {
            get { return _time; }
            set { _time = value; }
        }
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        public int order
        {
            get { return _order; }
            set { _order = value; }
        }
        public double size
        {
            get { return _size; }
            set { _size = value; }
        }
        public double open
        {
            get { return _open; }
            set { _open = value; }
        }
        public double close
        {
            get { return _close; }
            set { _close = value; }
        }
        public double stopLoss
        {
            get { return _stopLoss; }
            set { _stopLoss = value; }
        }
        public double takeProfit
        {
            get { return _takeProfit; }
            set { _takeProfit = value; }
        }
    }
}
