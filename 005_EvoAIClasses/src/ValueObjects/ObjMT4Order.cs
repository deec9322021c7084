/*
 * Holds one order of a backtest: its type, times, prices and size, plus the money figures that
 * ObjMT4Result.CalcResult fills in. The properties are plain fields with no checks, and the money
 * and price fields start at 0.
 */
using System;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjMT4Order
    {
        /// <summary>
        /// ObjMT4Result.GetOrder looks orders up by this value; nothing here keeps it unique.
        /// </summary>
        private int _id;
        /// <summary>
        /// CalcResult compares this with "BUY" and "SELL"; with any other text the order gets no
        /// pip or drawdown calculation.
        /// </summary>
        private string _type;
        private string _typeClose;
        private double _profit = 0;
        private double _profitPips = 0;
        private DateTime _openTime;
        /// <summary>
        /// If left at DateTime's default value, CalcResult treats the order as never closed.
        /// </summary>
        private DateTime _closeTime;
        private double _openPrice = 0;
        private double _closePrice = 0;
        private double _stopLoss = 0;
        private double _stopLossPips = 0;
        private double _takeProfit = 0;
        private double _takeProfitPips = 0;
        /// <summary>
        /// Set when CalcResult first finds a bar in the order's time range, and subtracted from
        /// profit.
        /// </summary>
        private double _commission = 0;
        private double _lots = 0;
        /// <summary>
        /// The largest adverse move in money while the order is open, stored as a positive amount.
        /// </summary>
        private double _equityDrawDown = 0;
        /// <summary>
        /// complete marks that CalcResult's first pass reached the closing bar. applied marks that
        /// the second pass has added the profit to the balance, which stops the profit from being
        /// added twice.
        /// </summary>
        private bool _complete;
        private bool _applied;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string typeClose
        {
            get { return _typeClose; }
            set { _typeClose = value; }
        }
        public double profit
        {
            get { return _profit; }
            set { _profit = value; }
        }
        public double profitPips
        {
            get { return _profitPips; }
            set { _profitPips = value; }
        }
        public DateTime openTime
        {
            get { return _openTime; }
            set { _openTime = value; }
        }
        public DateTime closeTime
        {
            get { return _closeTime; }
            set { _closeTime = value; }
        }
        public double openPrice
        {
            get { return _openPrice; }
            set { _openPrice = value; }
        }
        public double closePrice
        {
            get { return _closePrice; }
            set { _closePrice= value; }
        }
        public double stopLoss
        {
            get { return _stopLoss; }
            set { _stopLoss = value; }
        }
        public double stopLossPips
        {
            get { return _stopLossPips; }
            set { _stopLossPips = value; }
        }
        public double takeProfit
        {
            get { return _takeProfit; }
            set { _takeProfit = value; }
        }
        public double takeProfitPips
        {
            get { return _takeProfitPips; }
            set { _takeProfitPips = value; }
        }
        public double commission
        {
            get { return _commission; }
            set { _commission = value; }
        }
        public double lots
        {
            get { return _lots; }
            set { _lots = value; }
        }
        public double equityDrawDown
        {
            get { return _equityDrawDown; }
            set { _equityDrawDown = value; }
        }
        public bool complete
        {
            get { return _complete; }
            set { _complete = value; }
        }
        public bool applied
        {
            get { return _applied; }
            set { _applied = value; }
        }
    }
}
