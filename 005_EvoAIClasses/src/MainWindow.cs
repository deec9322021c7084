using EvoAI.Classes.Model;
using System.Drawing;
using System.Windows.Forms;

namespace EvoAI
{
    /// <summary>
    /// The main window, one tab for each view. Creating it starts the model, which raises
    /// OnInitComplete here once its managers are loaded; the views are then set up and a
    /// required update is shown.
    /// </summary>
    public class MainWindow : Form
    {
        private Model _model = Model.GetInstance();
        private Label lblStatus;

        public MainWindow()
        {
            _model.window = this;
            _model.OnInitComplete += InitComplete;

            _model.viewSettings = new Views.Settings();
            _model.viewHistory = new Views.History();
            _model.viewMT4Tester = new Views.MT4Tester();
            _model.viewMT4Reports = new Views.MT4Reports();

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            AddView(tabs, "Settings", _model.viewSettings);
            AddView(tabs, "History", _model.viewHistory);
            AddView(tabs, "MT4 Tester", _model.viewMT4Tester);
            AddView(tabs, "MT4 Reports", _model.viewMT4Reports);

            lblStatus = new Label();
            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Text = "Loading...";

            Controls.Add(tabs);
            Controls.Add(lblStatus);
            ClientSize = new Size(1000, 640);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "EvoAI " + _model.version;
        }

        private void AddView(TabControl tabs, string title, Control view)
        {
            TabPage page = new TabPage(title);
            view.Dock = DockStyle.Fill;
            page.Controls.Add(view);
            tabs.TabPages.Add(page);
        }

        private void InitComplete()
        {
            _model.OnInitComplete -= InitComplete;
            lblStatus.Text = "Ready";
            _model.viewSettings.Setup();
            _model.viewHistory.Setup();
            _model.viewMT4Tester.Setup();
            if (_model.updateManager.updateRequired)
            {
                _model.updateManager.ShowUpdate();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            _model.exit = true;
            base.OnFormClosing(e);
        }
    }
}
