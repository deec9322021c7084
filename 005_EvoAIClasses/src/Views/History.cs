using EvoAI.Classes;
using EvoAI.Classes.Model;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System;
using System.Windows.Forms;

namespace EvoAI.Views
{
    /// <summary>
    /// Lists the symbols of HistoryManager; downloads the selected one's history from the download
    /// start date, and exports it to MT4 over the export dates and timeframes of the settings.
    /// </summary>
    public class History : UserControl
    {
        private Model _model = Model.GetInstance();
        private ExportManager _exportManager = new ExportManager();
        private DataGridView symbolsGrid = new DataGridView();
        private Button btnDownload = new Button();
        private Button btnExport = new Button();
        private CheckBox chkHst = new CheckBox();

        public History()
        {
            symbolsGrid.Dock = DockStyle.Fill;
            symbolsGrid.ReadOnly = true;
            symbolsGrid.AllowUserToAddRows = false;
            symbolsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            symbolsGrid.MultiSelect = false;
            btnDownload.Text = "Download";
            btnDownload.Click += btnDownload_Click;
            btnExport.Text = "Export MT4";
            btnExport.Click += btnExport_Click;
            chkHst.Text = "with .hst";

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 32;
            buttons.Controls.Add(btnDownload);
            buttons.Controls.Add(btnExport);
            buttons.Controls.Add(chkHst);

            Controls.Add(symbolsGrid);
            Controls.Add(buttons);
        }

        internal void Setup()
        {
            symbolsGrid.DataSource = _model.history.symbols;
        }

        private ObjHistorySymbol SelectedSymbol()
        {
            return symbolsGrid.CurrentRow == null ? null : symbolsGrid.CurrentRow.DataBoundItem as ObjHistorySymbol;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (SelectedSymbol() != null)
            {
                _model.history.DownloadSymbol(GeneralUtils.StringToDate(_model.settings.downloadStartDate), false, SelectedSymbol());
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (SelectedSymbol() != null)
            {
                _exportManager.MT4Export(SelectedSymbol(), GeneralUtils.StringToDate(_model.settings.exportStartDate),
                    GeneralUtils.StringToDate(_model.settings.exportEndDate), chkHst.Checked);
            }
        }
    }
}
