/*
 * Loads a tester report and evaluates its orders against price data in three chained stages.
 * LoadReport runs on a worker thread, parses the report and, when there is a symbol and at least
 * one order, downloads ticks covering the orders' span. DownloadComplete then loads M1 bars over
 * that span, and TimeSeriesLoadComplete passes those bars and the account settings to CalcResult
 * and raises OnComplete. Each stage detaches from the previous helper before the next one starts.
 */
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;
using static EvoAI.Classes.Utils.GeneralUtils;
using EvoAI.Classes.Contants;
using EvoAI.Classes.Utils;
using System.Threading;

namespace EvoAI.Classes.Helpers
{
  public class HelperLoadMT4Report : HelperBase
  {
    private Thread _thread;

    private string _reportFile = "";
    private ObjMT4Result _result;

    public ObjMT4Result result { get { return _result; } }


    private Model.Model _model = Model.Model.GetInstance();
    private List<ObjTimeSeriesBar> _priceData;
    private HelperLoadTimeSeriesData _loadTimeSeriesHelper;

    private HelperTickDownload _downloadHelper;

    private DateTime _start;
    private DateTime _end;

    public void Execute(string reportFile)
    {
      _reportFile = reportFile;
      _thread = new Thread(() => LoadReport());
      _thread.Start();

    }

    private void LoadReport()
    {
      _result = GetResultsFromReport(_reportFile);

      // With no symbol or no orders, nothing is downloaded and Complete is not called.
      if (_result.symbol != null && _result.orders.Count > 0)
      {
        _start = _result.orders[0].openTime;
        _end = _result.orders[0].closeTime;

        // Finds the earliest open time and the latest close time across all orders.
        foreach (ObjMT4Order order in _result.orders)
        {
          if (order.openTime.Ticks < _start.Ticks)
          {
            _start = order.openTime;
          }

          if (order.closeTime.Ticks > _end.Ticks)
          {
            _end = order.closeTime;
          }
        }

        //call price action download
        _downloadHelper = new HelperTickDownload();
        _downloadHelper.OnComplete += DownloadComplete;
        _downloadHelper.OnProgress += DownloadProgress;

        // The range is truncated to midnight and widened by a day on each side. An earliest open
        // at 14:30 becomes midnight of the previous day, and a latest close becomes midnight of
        // the following day.
        _start = new DateTime(_start.Year, _start.Month, _start.Day);
        _end = new DateTime(_end.Year, _end.Month, _end.Day);

        _start = _start.AddDays(-1);
        _end = _end.AddDays(1);

        _downloadHelper.Execute(5, _result.symbol, _start, _end);
      }
    }



    private void DownloadProgress(double progress, string text)
    {
      // The download fills the first half of the overall progress, so a reported 40 shows as 20.
      Progress(progress * 0.5, "DOWNLOADING PRICE DATA");
    }

    private void DownloadComplete()
    {
      _downloadHelper.OnComplete -= DownloadComplete;
      _downloadHelper.OnProgress -= DownloadProgress;
      _downloadHelper = null;

      _loadTimeSeriesHelper = new HelperLoadTimeSeriesData();
      _loadTimeSeriesHelper.OnComplete += TimeSeriesLoadComplete;
      _loadTimeSeriesHelper.OnProgress += TimeSeriesLoadProgress;
      _loadTimeSeriesHelper.Execute(_result.symbol, TimeFrameTypes.M1, _start, _end, _model.settings.gmtOffset);
    }

    private void TimeSeriesLoadProgress(double progress, string text)
    {
      // Loading fills the second half, so a reported 40 shows as 50 + 20 = 70.
      Progress(50 + (progress * 0.5), "LOADING PRICE DATA");
    }

    private void TimeSeriesLoadComplete()
    {
      _loadTimeSeriesHelper.OnComplete -= TimeSeriesLoadComplete;
      _loadTimeSeriesHelper.OnProgress -= TimeSeriesLoadProgress;

      _priceData = _loadTimeSeriesHelper.GetData();
      _loadTimeSeriesHelper = null;

      _result.CalcResult(_priceData, _result.symbol.tickValue, _model.settings.mt4AccountBalance,
        _model.settings.accountMargin, _model.settings.accountCommission);

      Complete();
    }

  }
}
