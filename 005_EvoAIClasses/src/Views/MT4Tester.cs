using EvoAI.Classes;
using EvoAI.Classes.Helpers;
using EvoAI.Classes.Model;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using EvoAI.PopupWindows;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace EvoAI.Views
{
    /// <summary>
    /// Initialises the MT4 tester threads, lists the EAs of the MT4 in the settings, opens an EA's
    /// settings and runs an optimisation of it with the tester settings, listing the results.
    /// </summary>
    public class MT4Tester : UserControl
    {
        private Model _model = Model.GetInstance();
        private MT4Manager _mt4Manager = new MT4Manager();
        private HelperMT4Optimisation _optimisation;
        private ComboBox cmbEA = new ComboBox();
        private ComboBox cmbType = new ComboBox();
        private Button btnInitialise = new Button();
        private Button btnSettings = new Button();
        private Button btnOptimise = new Button();
        private Label lblStatus = new Label();
        private DataGridView resultsGrid = new DataGridView();

        public MT4Tester()
        {
            cmbEA.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEA.Width = 200;
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.Width = 200;
            btnInitialise.Text = "Initialise MT4";
            btnInitialise.Width = 100;
            btnInitialise.Click += btnInitialise_Click;
            btnSettings.Text = "EA Settings";
            btnSettings.Click += btnSettings_Click;
            btnOptimise.Text = "Optimise";
            btnOptimise.Click += btnOptimise_Click;
            lblStatus.AutoSize = true;
            resultsGrid.Dock = DockStyle.Fill;
            resultsGrid.ReadOnly = true;
            resultsGrid.AllowUserToAddRows = false;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 32;
            buttons.Controls.Add(btnInitialise);
            buttons.Controls.Add(cmbEA);
            buttons.Controls.Add(btnSettings);
            buttons.Controls.Add(cmbType);
            buttons.Controls.Add(btnOptimise);
            buttons.Controls.Add(lblStatus);

            Controls.Add(resultsGrid);
            Controls.Add(buttons);
        }

        internal void Setup()
        {
            List<ObjOptimisationType> types = new List<ObjOptimisationType>();
            types.Add(new ObjOptimisationType("ONE_STAGE_100", "One stage (100%)"));
            types.Add(new ObjOptimisationType("TWO_STAGE_80_20", "Two stages (80% / 20%)"));
            types.Add(new ObjOptimisationType("TWO_STAGE_60_40", "Two stages (60% / 40%)"));
            types.Add(new ObjOptimisationType("TWO_STAGE_25_75", "Two stages (25% / 75%)"));
            types.Add(new ObjOptimisationType("THREE_STAGE_40_40_20", "Three stages (40% / 40% / 20%)"));
            types.Add(new ObjOptimisationType("THREE_STAGE_20_60_20", "Three stages (20% / 60% / 20%)"));
            cmbType.DisplayMember = "label";
            cmbType.ValueMember = "id";
            cmbType.DataSource = types;
            if (_model.settings.mt4TesterOptimisationType != null)
            {
                cmbType.SelectedValue = _model.settings.mt4TesterOptimisationType;
            }
            LoadEAs();
        }

        /// <summary>
        /// The EAs are the .ex4 files in the MQL4\Experts folder of the MT4 data folder.
        /// </summary>
        private void LoadEAs()
        {
            cmbEA.Items.Clear();
            string experts = GeneralUtils.GetDataPathForMT4(_model.settings.mt4Path) + "\\MQL4\\Experts";
            if (experts != "\\MQL4\\Experts" && Directory.Exists(experts))
            {
                foreach (string file in Directory.GetFiles(experts, "*.ex4"))
                {
                    cmbEA.Items.Add(Path.GetFileName(file));
                }
            }
            cmbEA.SelectedItem = _model.settings.mt4TesterExpertAdvisor;
        }

        private void btnInitialise_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "INITIALISING MT4";
            _mt4Manager.OnInitialisationComplete += InitialisationComplete;
            _mt4Manager.Initialise();
        }

        private void InitialisationComplete()
        {
            _mt4Manager.OnInitialisationComplete -= InitialisationComplete;
            lblStatus.Text = _model.settings.mt4TesterRequiresInitialisation ? "MT4 INITIALISATION FAILED" : "MT4 INITIALISED";
            LoadEAs();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            if (cmbEA.SelectedItem != null)
            {
                PopupWindowMT4Settings popup = new PopupWindowMT4Settings();
                popup.SetupForm((string)cmbEA.SelectedItem, _mt4Manager);
                popup.ShowDialog();
            }
        }

        private void btnOptimise_Click(object sender, EventArgs e)
        {
            if (cmbEA.SelectedItem == null || cmbType.SelectedValue == null)
            {
                return;
            }
            if (_model.settings.mt4TesterRequiresInitialisation)
            {
                lblStatus.Text = "INITIALISE MT4 FIRST";
                return;
            }
            _model.settings.mt4TesterExpertAdvisor = (string)cmbEA.SelectedItem;
            _model.settings.mt4TesterOptimisationType = (string)cmbType.SelectedValue;
            _optimisation = new HelperMT4Optimisation();
            _optimisation.OnProgress += (progress, text) => { lblStatus.Text = text; };
            _optimisation.OnComplete += () => { resultsGrid.DataSource = _optimisation.results; };
            _optimisation.Execute();
        }
    }
}
