/*
 * Runs two background helper jobs, tester initialisation and EA parameter generation, and reports
 * each completion through an event. Each job's helper field is non-null only while the job runs,
 * so a second start request during a run is ignored. The completion handler unhooks and clears the
 * field before raising the event, which is marshalled onto the model's window thread when needed.
 * The CPU count and MT4 path of the last successful initialisation are kept so that
 * RequiresInitialisation can tell whether the settings have changed.
 */
using EvoAI.Classes.Helpers;
using EvoAI.Classes.Model;
using EvoAI.Classes.ValueObjects;
using EvoAI.PopupWindows;

namespace EvoAI.Classes
{
    public class MT4Manager
    {
        private Model.Model _model = Model.Model.GetInstance();
        /// <summary>
        /// Hold the values from the last successful initialisation; they stay empty and zero until
        /// one succeeds.
        /// </summary>
        private string _initialisedMT4 = "";
        private int _initialisedCPUs = 0;
        private HelperMT4Initialise _helperInitialise;
        private HelperMT4GenEAParamIni _helperGenParamIni;

        internal delegate void InitialisationCompleteHandler();
        internal delegate void GetEASettingsCompleteHandler();
        internal event InitialisationCompleteHandler OnInitialisationComplete;
        internal event GetEASettingsCompleteHandler OnGetEASettingsComplete;

        public void Initialise()
        {
            if (_helperInitialise != null) { return; }

            _helperInitialise = new HelperMT4Initialise();
            _helperInitialise.OnComplete += HelperInitialiseCompleteHandler;
            _helperInitialise.Execute(_model.settings.mt4TesterCPUCores, _model.settings.mt4Path, _model.settings.dataFolder);
        }

        /// <summary>
        /// For example, after initialising with 4 cores, a setting of 6 returns true but a setting
        /// of 2 returns false, since only more cores than were prepared need a new run; any change
        /// of mt4Path returns true.
        /// </summary>
        public bool RequiresInitialisation()
        {
            return (((_initialisedCPUs == 0) ||
                    (_initialisedCPUs < _model.settings.mt4TesterCPUCores)) || 
                    (_initialisedMT4 != _model.settings.mt4Path));
        }

        private void HelperInitialiseCompleteHandler()
        {
            _model.settings.mt4TesterRequiresInitialisation = !_helperInitialise.WasSuccessful();
            if (_helperInitialise.WasSuccessful())
            {
                _initialisedCPUs = _model.settings.mt4TesterCPUCores;
                _initialisedMT4 = _model.settings.mt4Path;
            }
            // The helper is released before the event is raised, so a handler may call Initialise
            // again and start a new run.
            _helperInitialise.OnComplete -= HelperInitialiseCompleteHandler;
            _helperInitialise = null;
            InitialisationComplete();
        }

        internal void InitialisationComplete()
        {
            if (OnInitialisationComplete != null)
            {
                if (_model.window.InvokeRequired)
                {
                    // Invoke blocks the calling worker thread until the handlers finish on the
                    // window's thread.
                    _model.window.Invoke(OnInitialisationComplete);
                }
                else
                {
                    OnInitialisationComplete();
                }
            }
        }

        public void GetEASettings(string ea)
        {
            if (_helperGenParamIni == null)
            {
                _helperGenParamIni = new HelperMT4GenEAParamIni();
                _helperGenParamIni.OnComplete += HelperGenEAParamIniCompleteHandler;
                _helperGenParamIni.Execute(ea, _model.settings.mt4Path, _model.settings.dataFolder);
            }
        }

        private void HelperGenEAParamIniCompleteHandler()
        {
            _helperGenParamIni.OnComplete -= HelperGenEAParamIniCompleteHandler;
            _helperGenParamIni = null;
            GetEASettingsComplete();

        }

        internal void GetEASettingsComplete()
        {
            if (OnGetEASettingsComplete != null)
            {
                if (_model.window.InvokeRequired)
                {
                    _model.window.Invoke(OnGetEASettingsComplete);
                }
                else
                {
                    OnGetEASettingsComplete();
                }
            }
        }
    }
}
