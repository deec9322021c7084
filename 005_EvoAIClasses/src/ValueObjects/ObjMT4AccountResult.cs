/*
 * Holds one point on the account curve built by ObjMT4Result.CalcResult. CalcResult fills time and
 * balance, and writes equity (balance minus the open drawdown) into equityDrawDown.
 */
using System;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjMT4AccountResult
    {
        private DateTime _time;
        private double _balance;
        private double _drawDown;
        private double _equityDrawDown;

        public DateTime time
        {
            get { return _time; }
            set { _time = value; }
        }
        public double balance
        {
            get { return _balance; }
            set { _balance = value; }
        }
        public double drawDown
        {
            get { return _drawDown; }
            set { _drawDown = value; }
        }
        public double equityDrawDown
        {
            get { return _equityDrawDown; }
            set { _equityDrawDown = value; }
        }
    }
}
