/*
 * Shows the input parameters of one MT4 expert advisor in an editable grid so their values and
 * optimisation ranges can be set, saved and exported as a .set file. SetupForm first tries the
 * settings saved in the model; without them it asks the MT4 manager to produce an ini file and
 * reads it in GetEASettingsComplete, which also runs after the Load button. That method merges any
 * saved values into the freshly read parameters before SetupGrid binds the list. The optimisation
 * count label is recomputed each time the grid is bound or a cell edit ends.
 */
using EvoAI.Classes;
using EvoAI.Classes.Contants;
using EvoAI.Classes.Model;
using EvoAI.Classes.Utils;
using EvoAI.Classes.ValueObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvoAI.PopupWindows
{
    public class PopupWindowMT4Settings : Form
    {
        Model _model = Model.GetInstance();
        Classes.Helpers.HelperMT4GenEAParamIni _helperMT4GenEAParamIni = new Classes.Helpers.HelperMT4GenEAParamIni();
        /// <summary>
        /// Path of the expert advisor file being configured.
        /// </summary>
        string _ea;
        MT4Manager _mt4Manager;
        BindingSource _bindingSourceSettings = new BindingSource();
        /// <summary>
        /// Parameter list bound to the grid; edits in the grid change these objects, which Save and
        /// Export then write out.
        /// </summary>
        List<ObjParameter> _settings;     

        private IContainer components = null;

        private DataGridView eaSettingsGrid;
        private Button btnCancel;
        private Button btnSave;
        private Button btnLoad;
        private Label lblOptCount;
        private Button btnExportSet;

        public PopupWindowMT4Settings()
        {
            InitializeComponent();
        }

        public void SetupForm(string ea, MT4Manager mt4Manager)
        {
            _ea = ea;
            _mt4Manager = mt4Manager;

            // A null result means nothing is saved for this EA yet.
            _settings = _model.mt4EASettings.LoadSettings(_ea);

            if (_settings != null)
            {
                SetupGrid();
            }
            else
            {
                // The handler is attached before the request is made, so a completion raised
                // straight away is still caught.
                _mt4Manager.OnGetEASettingsComplete += GetEASettingsComplete;
                _mt4Manager.GetEASettings(_ea);
            }
        }

        void GetEASettingsComplete()
        {
            // Detached first so repeated loads do not stack up handlers; btnLoad_Click attaches it
            // again.
            _mt4Manager.OnGetEASettingsComplete -= GetEASettingsComplete;

            string filenameWithoutExtension = Path.GetFileName(_ea);
            // Drops the last four characters, the extension, for example "C:\Experts\MyEA.ex4"
            // becomes "MyEA", so the ini file read is settings\MyEA.ini.
            filenameWithoutExtension = filenameWithoutExtension.Substring(0, filenameWithoutExtension.Length -4);

            string path = _model.settings.dataFolder + "\\settings\\" + filenameWithoutExtension + ".ini";
            
            if (!File.Exists(path))
            {
                string message = "Unable to get settings for EA, please check the EA functions in the MT4 Tester.";
                string title = "Error";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                MessageBox.Show(message, title, buttons);

                this.Close();
                return;
            }

            _settings = GeneralUtils.GetMT4Parameters(path);

            List<ObjParameter> savedSettings = _model.mt4EASettings.LoadSettings(_ea);

            // Saved values are laid over the parameters just read; parameters missing from the
            // saved set keep the ini values, and saved keys no longer in the ini are dropped.
            if (savedSettings != null)
            {
                for (int i = 0; i < _settings.Count; i++)
                {
                    ObjParameter p = ObjParameter.GetFromKey(savedSettings, _settings[i].key);

                    if (p != null)
                    {
                        // The optimise flag is always taken from the saved entry.
                        _settings[i].optimise = p.optimise;

                        if (_settings[i].type == ParameterTypes.STRING)
                        {
                            _settings[i].value = p.value;
                            _settings[i].start = p.start;
                            _settings[i].step = p.step;
                            _settings[i].stop = p.stop;
                        }
                        else if (_settings[i].type == ParameterTypes.DECIMAL)
                        {
                            // For numeric types a saved field is taken only when it parses as a
                            // number, so bad saved text keeps the value from the ini.
                            if (GeneralUtils.IsDecimalNumber(p.value))
                            {
                                _settings[i].value = p.value;
                            }
                            if (GeneralUtils.IsDecimalNumber(p.start))
                            {
                                _settings[i].start = p.start;
                            }
                            if (GeneralUtils.IsDecimalNumber(p.step))
                            {
                                _settings[i].step = p.step;
                            }
                            if (GeneralUtils.IsDecimalNumber(p.stop))
                            {
                                _settings[i].stop = p.stop;
                            }
                        }
                        else if (_settings[i].type == ParameterTypes.INT)
                        {
                            if (GeneralUtils.IsNumber(p.value))
                            {
                                _settings[i].value = p.value;
                            }
                            if (GeneralUtils.IsNumber(p.start))
                            {
                                _settings[i].start = p.start;
                            }
                            if (GeneralUtils.IsNumber(p.step))
                            {
                                _settings[i].step = p.step;
                            }
                            if (GeneralUtils.IsNumber(p.stop))
                            {
                                _settings[i].stop = p.stop;
                            }
                        }
                    }
                    // Runs for every parameter, whether or not a saved entry matched it.
                    _settings[i].Validate();
                }
            }
            else
            {
                // First load for this EA: the values read from the ini become the saved baseline.
                _model.mt4EASettings.SaveSettings(_ea, _settings);
            }

            SetupGrid();
        }

        void SetupGrid()
        {
            _bindingSourceSettings.DataSource = _settings;

            eaSettingsGrid.DataSource = _bindingSourceSettings;

            eaSettingsGrid.ForeColor = SystemColors.ControlText;
            eaSettingsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            for (int i = 0; i < eaSettingsGrid.Columns.Count; ++i)
            {
                // Header defaults to the upper-cased bound property name; the switch below then
                // adjusts particular columns.
                eaSettingsGrid.Columns[i].HeaderText = eaSettingsGrid.Columns[i].DataPropertyName.ToUpper();

                switch (eaSettingsGrid.Columns[i].DataPropertyName)
                {
                    case "type":
                        // The type column is hidden but stays bound, since the optimisation count
                        // needs the type.
                        eaSettingsGrid.Columns[i].Visible = false;
                        break;
                    case "key":
                        // Parameter names cannot be edited, so rows keep matching the EA's inputs
                        // by key.
                        eaSettingsGrid.Columns[i].HeaderText = "INPUT";
                        eaSettingsGrid.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        eaSettingsGrid.Columns[i].MinimumWidth = 200;
                        eaSettingsGrid.Columns[i].ReadOnly = true;
                        break;
                    case "optimise":
                        eaSettingsGrid.Columns[i].ReadOnly = false;
                        eaSettingsGrid.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        eaSettingsGrid.Columns[i].Width = 80;
                        break;
                    default:
                        eaSettingsGrid.Columns[i].ReadOnly = false;
                        break;
                }
            }

            UpdateOptimisationCount();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            _mt4Manager.OnGetEASettingsComplete += GetEASettingsComplete;
            _mt4Manager.GetEASettings(_ea);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_settings != null)
            {
                _model.mt4EASettings.SaveSettings(_ea, _settings);
            }

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void eaSettingsGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            UpdateOptimisationCount();
        }

        void UpdateOptimisationCount()
        {
            if (_settings != null)
            {
                int i;

                int optimisationCount = 0;

                for (i = 0; i < _settings.Count; i++)
                {
                    if (_settings[i].optimise)
                    {
                        // Only DECIMAL and INT parameters with optimise ticked count; string
                        // parameters are skipped.
                        if (_settings[i].type == ParameterTypes.DECIMAL || _settings[i].type == ParameterTypes.INT)
                        {
                            double difference = Math.Abs(Convert.ToDouble(_settings[i].stop) - Convert.ToDouble(_settings[i].start));
                            double step = Math.Abs(Convert.ToDouble(_settings[i].step));

                            // A zero step would divide by zero, so such a parameter is left out of
                            // the count.
                            if (step > 0)
                            {
                                if (optimisationCount == 0)
                                {
                                    // Values tried for one parameter are floor(|stop - start| /
                                    // |step|) + 1, and the total is the product over parameters.
                                    // For example start 10, stop 50, step 10 gives 5, a second
                                    // range 0 to 1 with step 0.5 gives 3, for a total of 15. The
                                    // count shows 0 when no parameter qualifies.
                                    optimisationCount = (int)Math.Floor(difference / step) + 1;
                                }
                                else
                                {
                                    optimisationCount = ((int)Math.Floor(difference / step) + 1) * optimisationCount;
                                }
                            }
                        }
                    }
                }

                lblOptCount.Text = "Optimisation Count: " + optimisationCount.ToString();
            }
        }

        private void btnExportSet_Click(object sender, EventArgs e)
        {
            if (_settings != null)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Title = "Save .set";
                fileDialog.InitialDirectory = @"c:\";
                fileDialog.Filter = "MT4 Reports (*.set)|*.set";
                fileDialog.FilterIndex = 1;
                fileDialog.RestoreDirectory = true;

                string selected = "";

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    selected = fileDialog.FileName;

                    // The last four characters are compared case-insensitively, and ".set" is
                    // appended only when they differ, so "run.SET" is kept as typed.
                    if (selected.Substring(selected.Length - 4, 4).ToLower() != ".set")
                    {
                        selected += ".set";
                    }

                    GeneralUtils.SaveSetFile(selected, _settings);
                }
            }
            else
            {
                MessageBox.Show("Please select a result to export the .set file.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.eaSettingsGrid = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.lblOptCount = new System.Windows.Forms.Label();
            this.btnExportSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.eaSettingsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // eaSettingsGrid
            // 
            this.eaSettingsGrid.AllowUserToAddRows = false;
            this.eaSettingsGrid.AllowUserToDeleteRows = false;
            this.eaSettingsGrid.AllowUserToResizeColumns = false;
            this.eaSettingsGrid.AllowUserToResizeRows = false;
            this.eaSettingsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eaSettingsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.eaSettingsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.eaSettingsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.eaSettingsGrid.Location = new System.Drawing.Point(12, 12);
            this.eaSettingsGrid.MultiSelect = false;
            this.eaSettingsGrid.Name = "eaSettingsGrid";
            this.eaSettingsGrid.Size = new System.Drawing.Size(860, 507);
            this.eaSettingsGrid.TabIndex = 2;
            this.eaSettingsGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.eaSettingsGrid_CellEndEdit);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(767, 525);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 24);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(656, 525);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 24);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Location = new System.Drawing.Point(12, 525);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(105, 24);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load From EA";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lblOptCount
            // 
            this.lblOptCount.AutoSize = true;
            this.lblOptCount.Location = new System.Drawing.Point(133, 531);
            this.lblOptCount.Name = "lblOptCount";
            this.lblOptCount.Size = new System.Drawing.Size(98, 13);
            this.lblOptCount.TabIndex = 11;
            this.lblOptCount.Text = "Optimisation Count:";
            // 
            // btnExportSet
            // 
            this.btnExportSet.Location = new System.Drawing.Point(545, 525);
            this.btnExportSet.Name = "btnExportSet";
            this.btnExportSet.Size = new System.Drawing.Size(105, 24);
            this.btnExportSet.TabIndex = 12;
            this.btnExportSet.Text = "Export .set";
            this.btnExportSet.UseVisualStyleBackColor = true;
            this.btnExportSet.Click += new System.EventHandler(this.btnExportSet_Click);
            // 
            // PopupWindowMT4Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.btnExportSet);
            this.Controls.Add(this.lblOptCount);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.eaSettingsGrid);
            this.Name = "PopupWindowMT4Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MT4 Opitmisation Settings";
            ((System.ComponentModel.ISupportInitialize)(this.eaSettingsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
