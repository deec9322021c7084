/*
 * Holds one backtest result (its settings, symbol and orders) and computes the statistics from
 * them in CalcResult. CalcResult makes two passes over the bars. The first pass, run per order,
 * fills commission, worst open loss and final profit, and counts wins, losses and streaks. The
 * second pass walks the bars once, adds each closed order's profit to a running balance, and
 * records the balance and equity curve in accountResults together with the maximum drawdowns. The
 * Str properties give display texts, money with two decimals and percentages with one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjMT4Result
    {
        private int _id;
        private double _initialBalance = 0;
        private double _balance = 0;
        private double _profit = 0;
        private double _grossProfit = 0;
        private double _grossLoss = 0;
        private double _drawDown = 0;
        private double _drawDownPercent = 0;
        private double _equityDrawDown = 0;
        private double _equityDrawDownPercent = 0;
        private string _param = "";
        private List<ObjParameter> _parameters = new List<ObjParameter>();
        /// <summary>
        /// Must be set before CalcResult, which divides price distances by its point.
        /// </summary>
        private ObjHistorySymbol _symbol;
        private int _spread = 0;
        private int _ticksModelled = 0;
        private int _totalTrades = 0;
        private int _shortWins;
        private int _shortLosses;
        private int _longWins;
        private int _longLosses;
        private int _losses = 0;
        private int _wins = 0;
        /// <summary>
        /// Percentages of closed trades, written at the end of CalcResult.
        /// </summary>
        private double _winP = 0;
        private double _lossP = 0;
        /// <summary>
        /// Longest win and loss streaks and their money totals, filled by CalcResult.
        /// </summary>
        private int _consecutiveLosses = 0;
        private int _consecutiveWins = 0;
        private double _consecutiveLossesValue = 0;
        private double _consecutiveWinsValue = 0;
        private List<ObjMT4Order> _orders = new List<ObjMT4Order>();
        private List<ObjMT4AccountResult> _accountResults = new List<ObjMT4AccountResult>();

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public double initialBalance
        {
            get { return _initialBalance; }
            set { _initialBalance = value; }
        }
        public string initialBalanceStr
        {
            get { return initialBalance.ToString("0.00"); }
        }
        public double balance
        {
            get { return _balance; }
            set { _balance = value; }
        }
        public string balanceStr
        {
            get { return balance.ToString("0.00"); }
        }
        public double profit
        {
            get { return _profit; }
            set { _profit = value; }
        }
        public string profitStr
        {
            get { return profit.ToString("0.00"); }
        }
        public double grossProfit
        {
            get { return _grossProfit; }
            set { _grossProfit = value; }
        }
        public string grossProfitStr
        {
            get { return grossProfit.ToString("0.00"); }
        }
        public double grossLoss
        {
            get { return _grossLoss; }
            set { _grossLoss = value; }
        }
        public string grossLossStr
        {
            get { return grossLoss.ToString("0.00"); }
        }
        public double drawDown
        {
            get { return _drawDown; }
            set { _drawDown = value; }
        }
        public string drawDownStr
        {
            get { return drawDown.ToString("0.00"); }
        }
        public double drawDownPercent
        {
            get { return _drawDownPercent; }
            set { _drawDownPercent = value; }
        }
        public string drawDownPercentStr
        {
            get { return drawDownPercent.ToString("0.0"); }
        }
        public double equityDrawDown
        {
            get { return _equityDrawDown; }
            set { _equityDrawDown = value; }
        }
        public string equityDrawDownStr
        {
            get { return equityDrawDown.ToString("0.00"); }
        }
        public double equityDrawDownPercent
        {
            get { return _equityDrawDownPercent; }
            set { _equityDrawDownPercent = value; }
        }
        public string equityDrawDownPercentStr
        {
            get { return equityDrawDownPercent.ToString("0.0"); }
        }
        public string param
        {
            get { return _param; }
            set { _param = value; }
        }
        public List<ObjParameter> parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        public ObjHistorySymbol symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        /// <summary>
        /// Gives empty text rather than null when no symbol is attached.
        /// </summary>
        public string symbolStr
        {
            get
            {
                if (symbol != null) return symbol.name;
                return "";
            }
        }
        public List<ObjMT4Order> orders
        {
            get { return _orders; }
            set { _orders = value; }
        }
        public List<ObjMT4AccountResult> accountResults
        {
            get { return _accountResults; }
            set { _accountResults = value; }
        }
        public int spread
        {
            get { return _spread; }
            set { _spread = value; }
        }
        public string spreadStr
        {
            get { return spread.ToString(); }
        }
        public int ticksModelled
        {
            get { return _ticksModelled; }
            set { _ticksModelled = value; }
        }
        public string ticksModelledStr
        {
            get { return ticksModelled.ToString(); }
        }
        public int totalTrades
        {
            get { return _totalTrades; }
            set { _totalTrades = value; }
        }
        public string totalTradesStr
        {
            get { return totalTrades.ToString(); }
        }
        public int shortWins
        {
            get { return _shortWins; }
            set { _shortWins = value; }
        }
        public string shortWinsStr
        {
            get { return shortWins.ToString(); }
        }
        public int shortLosses
        {
            get { return _shortLosses; }
            set { _shortLosses = value; }
        }
        public string shortLossesStr
        {
            get { return shortLosses.ToString(); }
        }
        public int longWins
        {
            get { return _longWins; }
            set { _longWins = value; }
        }
        public string longWinsStr
        {
            get { return longWins.ToString(); }
        }
        public int longLosses
        {
            get { return _longLosses; }
            set { _longLosses = value; }
        }
        public string longLossesStr
        {
            get { return longLosses.ToString(); }
        }
        public int losses
        {
            get { return _losses; }
            set { _losses = value; }
        }
        public string lossesStr
        {
            get { return losses.ToString(); }
        }
        public int wins
        {
            get { return _wins; }
            set { _wins = value; }
        }
        public string winsStr
        {
            get { return wins.ToString(); }
        }
        public double winP
        {
            get { return _winP; }
            set { _winP = value; }
        }
        public string winPStr
        {
            get { return winP.ToString("0.0"); }
        }
        public double lossP
        {
            get { return _lossP; }
            set { _lossP = value; }
        }
        public string lossPStr
        {
            get { return lossP.ToString("0.0"); }
        }
        public int consecutiveLosses
        {
            get { return _consecutiveLosses; }
            set { _consecutiveLosses = value; }
        }
        public string consecutiveLossesStr
        {
            get { return consecutiveLosses.ToString(); }
        }
        public int consecutiveWins
        {
            get { return _consecutiveWins; }
            set { _consecutiveWins = value; }
        }
        public string consecutiveWinsStr
        {
            get { return consecutiveWins.ToString(); }
        }
        public double consecutiveLossesValue
        {
            get { return _consecutiveLossesValue; }
            set { _consecutiveLossesValue = value; }
        }
        public string consecutiveLossesValueStr
        {
            get { return consecutiveLossesValue.ToString("0.00"); }
        }
        public double consecutiveWinsValue
        {
            get { return _consecutiveWinsValue; }
            set { _consecutiveWinsValue = value; }
        }
        public string consecutiveWinsValueStr
        {
            get { return consecutiveWinsValue.ToString("0.00"); }
        }

        /// <summary>
        /// Linear scan that returns the first order with the given id, or null when none matches.
        /// </summary>
        public ObjMT4Order GetOrder(int id) {
            ObjMT4Order result = null;
            foreach (ObjMT4Order order in orders) {
                if (order.id == id) return order;
            }
            return result;
        }

        /// <summary>
        /// Recomputes the statistics from orders and priceData, starting from accountBalance.
        /// tickValue is the money value of one point per lot, and commission is a per-lot figure
        /// scaled by 0.01. Bars are read in list order, so the first matching bar in the list
        /// decides when an order becomes active and when it closes. Orders already marked applied
        /// do not reach the balance.
        /// </summary>
        public void CalcResult(List<ObjTimeSeriesBar> priceData, double tickValue, double accountBalance, int accountMargin, int commission)
        {
            balance = accountBalance;

            drawDown = 0;
            equityDrawDown = 0;
            initialBalance = accountBalance;
            totalTrades = 0;
            grossLoss = 0;
            grossProfit = 0;
            wins = 0;
            losses = 0;
            longWins = 0;
            longLosses = 0;
            shortWins = 0;
            shortLosses = 0;
            consecutiveWins = 0;
            consecutiveLosses = 0;

            // Length and money total of the current win and loss streaks; the record fields change
            // only when a streak ends, or after the loop.
            int consW = 0;
            int consL = 0;
            double consWT = 0;
            double consLT = 0;
            foreach (ObjMT4Order order in orders)
            {
                bool orderActive = false;
                foreach (ObjTimeSeriesBar bar in priceData)
                {
                    // The first bar inside [openTime, closeTime] switches the order on. Later bars
                    // stay active until the close test below matches.
                    if (!orderActive && bar.Time >= order.openTime && bar.Time <= order.closeTime) // order active
                    {
                        // For example, commission 7 with 0.5 lots gives 7 × 0.01 × 0.5 = 0.035.
                        orderActive = true;
                        // set initial commission
                        order.commission = commission * 0.01 * order.lots;
                    }
                    if (orderActive)
                    {
                        double profitPips = 0;
                        double equityDrawDownPips = 0;
                        // An order whose type is neither BUY nor SELL keeps zero pips here, so it
                        // adds no drawdown.
                        if (order.type == "BUY")
                        {
                            profitPips = (bar.High - order.openPrice) / symbol.point;
                            equityDrawDownPips = (bar.Low - order.openPrice) / symbol.point;
                        }
                        else if (order.type == "SELL")
                        {
                            profitPips = (order.openPrice - bar.Low) / symbol.point;
                            equityDrawDownPips = (order.openPrice - bar.High) / symbol.point;
                        }
                        // The adverse move in money, positive when the price went against the
                        // order. A BUY opened at 1.10000 with a bar low of 1.09950 and point
                        // 0.00001 is -50 pips; with tickValue 1 and 2 lots this gives 100.
                        double equityDrawDown = -equityDrawDownPips * tickValue * order.lots;
                        // Keeps the largest loss over bars strictly between open and close. The
                        // stored value starts at 0, so bars in profit never lower it.
                        if (equityDrawDown > order.equityDrawDown && bar.Time > order.openTime && bar.Time < order.closeTime) // lowest equity
                        {
                            order.equityDrawDown = equityDrawDown;
                        }

                        // A default closeTime marks the order as still open: it never completes
                        // here and is skipped in the second pass.
                        if (bar.Time >= order.closeTime && order.closeTime != new DateTime()) // we are at the closing bar for the order
                        {
                            order.complete = true;
                            if (order.type == "BUY")
                            {
                                order.profitPips = (order.closePrice - order.openPrice) / symbol.point;
                            }
                            else if (order.type == "SELL")
                            {
                                order.profitPips = (order.openPrice - order.closePrice) / symbol.point;
                            }

                            // The profit is net of the commission set on activation. For example,
                            // a SELL from 1.20000 to 1.19900 with point 0.00001 is 100 pips; times
                            // tickValue 1 and 1 lot, minus 0.035, that gives 99.965.
                            order.profit = order.profitPips * tickValue * order.lots - order.commission;

                            // Zero profit counts as a loss. A win ends any running loss streak,
                            // and that streak's length and total are recorded only if it beats the
                            // record.
                            if (order.profit > 0) // profit wins
                            {
                                if (consL > consecutiveLosses)
                                {
                                    consecutiveLosses = consL;
                                    consecutiveLossesValue = consLT;
                                }
                                consL = 0;
                                consLT = 0;

                                consW++;
                                consWT = consWT + order.profit;
                                grossProfit += order.profit;
                                wins++;
                                if (order.type == "BUY")
                                {
                                    longWins++;
                                }
                                else if (order.type == "SELL")
                                {
                                    shortWins++;
                                }
                            }
                            else // profit looses
                            {
                                // Mirrors the win branch: a loss first ends the current win
                                // streak, keeping it if it is the longest so far.
                                if (consW > consecutiveWins)
                                {
                                    consecutiveWins = consW;
                                    consecutiveWinsValue = consWT;
                                }
                                consW = 0;
                                consWT = 0;

                                consL++;
                                consLT = consLT + order.profit;
                                grossLoss += order.profit;
                                losses++;
                                if (order.type == "BUY")
                                {
                                    longLosses++;
                                }
                                else if (order.type == "SELL")
                                {
                                    shortLosses++;
                                }
                            }
                            totalTrades++;
                            orderActive = false;
                            // Leaves the bar loop so that each order is closed and counted once.
                            break;
                        }
                    }
                }
            }

            // Covers a run still going at the last order, along with the run's value total.
            if (consW > consecutiveWins) { consecutiveWins = consW; consecutiveWinsValue = consWT; }
            if (consL > consecutiveLosses) { consecutiveLosses = consL; consecutiveLossesValue = consLT; }

            // For example, 6 wins out of 8 trades gives 100 / 8 × 6 = 75. With no trades, both are
            // 0 instead of a division by zero.
            if (totalTrades > 0)
            {
                winP = 100.0 / totalTrades * wins;
                lossP = 100.0 / totalTrades * losses;
            }
            else
            {
                winP = 0.0;
                lossP = 0.0;
            }

            // Peak balance, the previous bar's total open drawdown and the previous balance, used
            // to spot new drawdowns and changes worth a curve point.
            double maxBalance = balance;
            double bdd = 0;
            double prevDD = 0;
            double prevBal = balance;

            // The starting point of the curve, timed at the open of the first order in the list,
            // with equity equal to balance.
            if (orders.Count > 0) {
                ObjMT4AccountResult accountResult = new ObjMT4AccountResult();
                accountResult.time = orders[0].openTime;
                accountResult.equityDrawDown = balance;
                accountResult.balance = balance;
                accountResults.Add(accountResult);
            }

            // loop through all the orders for each bar and add up all P/L and equity drawdown for the bar.
            foreach (ObjTimeSeriesBar bar in priceData)
            {
                // dd stays 0 on bars where no order closes, so balance drawdown is measured only
                // on closing bars. ed sums the worst open losses of the orders spanning this bar.
                double dd = 0;
                double ed = 0;
                foreach (ObjMT4Order order in orders) // check orders to see if any are at this time
                {
                    // Only orders completed in the first pass count, and applied lets each order's
                    // profit reach the balance once.
                    if (order.complete && !order.applied)
                    {
                        // Close time is excluded so that an order's drawdown does not add to the
                        // bar where its profit is booked.
                        if (bar.Time >= order.openTime && bar.Time < order.closeTime) // is this bar on the order range
                        {
                            ed += order.equityDrawDown;
                        }
                        if (bar.Time >= order.closeTime) // we are at the closing bar for the order
                        {
                            order.applied = true;
                            balance += order.profit;

                            if (maxBalance < balance) maxBalance = balance;
                            // The distance below the peak after this close; for example, a peak of
                            // 10500 and a balance of 10200 give 300.
                            dd = maxBalance - balance;
                        }
                    }
                }
                
                // A curve point is written only when the balance or the open drawdown changed, so
                // flat bars add nothing.
                if (prevDD != ed || prevBal != balance) {
                    ObjMT4AccountResult accountResult = new ObjMT4AccountResult();
                    accountResult.time = bar.Time;
                    accountResult.equityDrawDown = balance - ed;
                    accountResult.balance = balance;
                    // Skipped at zero or negative balance, so there is no division by zero. The
                    // largest percentage seen is kept; for example, 150 of open drawdown on a
                    // balance of 10000 is 1.5.
                    if (balance > 0)
                    {
                        double equityDrawDownPercent = 100.0 / balance * ed;
                        if (this.equityDrawDownPercent < equityDrawDownPercent) this.equityDrawDownPercent = equityDrawDownPercent;
                    }
                    accountResults.Add(accountResult);
                }
                prevDD = ed;
                prevBal = balance;
                bdd = dd; 
                // The percentage is taken against the peak at that time, so 300 below a 10500 peak
                // is about 2.857.
                if (drawDown < bdd)
                {
                    drawDown = bdd;
                    drawDownPercent = 100.0 / maxBalance * bdd;
                }
                // The worst total open drawdown over all bars.
                if(equityDrawDown < prevDD)
                {
                    equityDrawDown = prevDD;
                }
            }
            // net profit = the balance, rather than only what the wins and lose value are, what is left is the net profit
            // this makes it so commissions are deducted.

            profit = balance - accountBalance;
        }
    }
}
