using EvoAI.Classes.Helpers;
using System;
using System.Windows.Forms;

namespace EvoAI.Views
{
    /// <summary>
    /// Loads an MT4 tester report through HelperLoadMT4Report and shows the scored result.
    /// </summary>
    public class MT4Reports : UserControl
    {
        private HelperLoadMT4Report _helper;
        private Button btnLoad = new Button();
        private Label lblStatus = new Label();
        private PropertyGrid resultGrid = new PropertyGrid();

        public MT4Reports()
        {
            btnLoad.Text = "Load Report";
            btnLoad.Width = 100;
            btnLoad.Click += btnLoad_Click;
            lblStatus.AutoSize = true;
            resultGrid.Dock = DockStyle.Fill;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Top;
            buttons.Height = 32;
            buttons.Controls.Add(btnLoad);
            buttons.Controls.Add(lblStatus);

            Controls.Add(resultGrid);
            Controls.Add(buttons);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "Load MT4 Report";
            fileDialog.Filter = "MT4 Reports (*.htm;*.html)|*.htm;*.html";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadReport(fileDialog.FileName);
            }
        }

        internal void LoadReport(string file)
        {
            _helper = new HelperLoadMT4Report();
            _helper.OnProgress += (progress, text) => { lblStatus.Text = text + " " + Math.Round(progress) + "%"; };
            _helper.OnComplete += () => { resultGrid.SelectedObject = _helper.result; lblStatus.Text = "PROFIT " + _helper.result.profitStr; };
            lblStatus.Text = "LOADING REPORT";
            _helper.Execute(file);
        }
    }
}
