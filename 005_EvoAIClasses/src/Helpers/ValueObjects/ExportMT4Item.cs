using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System.IO;

namespace EvoAI.Classes.Helpers.ValueObjects
{
    /// <summary>
    /// One timeframe of an MT4 export, fed tick by tick by HelperExportMT4, which keeps the open bar
    /// in the last* fields. Every tick goes to the tester's tick file historyFolder\SYMBOLperiod_0.fxt
    /// (format 405: a 728-byte header, then 56-byte ticks) and, with exportHst, every bar to the
    /// history file hstFolder\SYMBOLperiod.hst (format 401: a 148-byte header, then 60-byte bars).
    /// </summary>
    public class ExportMT4Item
    {
        private const int FXT_HEADER_SIZE = 728;

        private Model.Model _model = Model.Model.GetInstance();
        private ObjHistorySymbol _symbol;
        private string _server;
        private BinaryWriter _fxt;
        private BinaryWriter _hst;
        private int _ticks = 0;

        public int timeFrame;
        public long periodSeconds;
        public int bars = 0;
        public long lastBarTime = 0;
        public double lastOpen;
        public double lastHigh;
        public double lastLow;
        public double lastClose;
        public long lastVolume;
        public long curVolume;
        public long startTickTime = 0;
        public long endTickTime = 0;

        public ExportMT4Item(ObjHistorySymbol symbol, int timeFrame, string historyFolder, bool exportHst, string hstFolder, string server)
        {
            _symbol = symbol;
            _server = server;
            this.timeFrame = timeFrame;
            periodSeconds = timeFrame * 60L;

            Directory.CreateDirectory(historyFolder);
            _fxt = new BinaryWriter(File.Create(historyFolder + "\\" + symbol.name + timeFrame + "_0.fxt"));
            WriteFXTHeader();
            if (exportHst)
            {
                Directory.CreateDirectory(hstFolder);
                _hst = new BinaryWriter(File.Create(hstFolder + "\\" + symbol.name + timeFrame + ".hst"));
                WriteHSTHeader();
            }
        }

        /// <summary>
        /// Adds the bar held in the last* fields to the history file; nothing before the first bar.
        /// </summary>
        public void WriteBar()
        {
            if (_hst == null || bars == 0)
            {
                return;
            }
            _hst.Write(lastBarTime);
            _hst.Write(lastOpen);
            _hst.Write(lastHigh);
            _hst.Write(lastLow);
            _hst.Write(lastClose);
            _hst.Write(lastVolume);
            _hst.Write(0);      // spread
            _hst.Write(0L);     // real volume
        }

        /// <summary>
        /// Adds one tick: the open bar as it stands after the tick, and the tick's time.
        /// </summary>
        public void WriteTick()
        {
            _fxt.Write(lastBarTime);
            _fxt.Write(lastOpen);
            _fxt.Write(lastHigh);
            _fxt.Write(lastLow);
            _fxt.Write(lastClose);
            _fxt.Write((ulong)lastVolume);
            _fxt.Write((int)endTickTime);
            _fxt.Write(4);      // flag: a tick of the data
            _ticks++;
        }

        /// <summary>
        /// Writes the tick file's header again with the counts and dates now known, and closes both files.
        /// </summary>
        public void Complete()
        {
            _fxt.Seek(0, SeekOrigin.Begin);
            WriteFXTHeader();
            _fxt.Close();
            if (_hst != null)
            {
                _hst.Close();
            }
        }

        private void WriteFXTHeader()
        {
            string currency = _symbol.name.Substring(0, 3);
            BinaryWriter w = _fxt;
            w.Write(405);
            w.Write(BinaryUtils.StringToBytes("", 64));         // copyright
            w.Write(BinaryUtils.StringToBytes(_server, 128));
            w.Write(BinaryUtils.StringToBytes(_symbol.name, 12));
            w.Write(timeFrame);
            w.Write(0);                                         // model: every tick
            w.Write(bars);
            w.Write((int)startTickTime);
            w.Write((int)endTickTime);
            w.Write(_ticks);
            w.Write(99.9);                                      // modelling quality
            w.Write(BinaryUtils.StringToBytes(currency, 12));
            w.Write(0);                                         // spread: current
            w.Write(_symbol.digits);
            w.Write(0);
            w.Write(_symbol.point);
            w.Write(1);                                         // lot min, max and step in hundredths
            w.Write(50000);
            w.Write(1);
            w.Write(0);                                         // stops level
            w.Write(0);                                         // pending orders good till cancelled
            w.Write(0);
            w.Write(_symbol.lotSize);                           // contract size
            w.Write(_symbol.tickValue);
            w.Write(_symbol.point);                             // tick size
            w.Write(_symbol.profitMode);
            w.Write(0);                                         // swaps off
            w.Write(_symbol.swapType);
            w.Write(0);
            w.Write(0.0);                                       // swap long, short
            w.Write(0.0);
            w.Write(3);                                         // triple swap on Wednesday
            w.Write(_model.settings.accountMargin);             // leverage
            w.Write(1);                                         // free margin mode
            w.Write(_symbol.marginCalcMode);
            w.Write(30);                                        // stop out at 30 percent
            w.Write(0);
            w.Write(0.0);                                       // margin initial, maintenance, hedged, divider
            w.Write(0.0);
            w.Write(0.0);
            w.Write(1.0);
            w.Write(BinaryUtils.StringToBytes(currency, 12));  // margin currency
            w.Write(0);
            w.Write(0.0);                                       // commission base, type, per lot
            w.Write(0);
            w.Write(0);
            w.Write(0);                                         // from bar, to bar
            w.Write(bars);
            for (int i = 0; i < 6; i++)
            {
                w.Write(0);                                     // start of each smaller period
            }
            w.Write((int)startTickTime);                        // tester's from and to dates
            w.Write((int)endTickTime);
            w.Write(0);                                         // end of test, freeze level, errors
            w.Write(0);
            w.Write(0);
            w.Write(new byte[FXT_HEADER_SIZE - (int)w.BaseStream.Position]);
        }

        private void WriteHSTHeader()
        {
            _hst.Write(401);
            _hst.Write(BinaryUtils.StringToBytes("", 64));      // copyright
            _hst.Write(BinaryUtils.StringToBytes(_symbol.name, 12));
            _hst.Write(timeFrame);
            _hst.Write(_symbol.digits);
            _hst.Write(0);                                      // time sign
            _hst.Write(0);                                      // last sync
            _hst.Write(new byte[52]);                           // unused
        }
    }
}
