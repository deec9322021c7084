/*
 * Downloads a new version of the application with a progress bar, into a fixed folder under the
 * user's application data. The constructor removes any earlier download and starts an asynchronous
 * download; progress events store the percentage in the shared model and update the bar on the UI
 * thread. A successful download just closes the form. On failure, cancellation or the Cancel
 * button, the model's exit flag is set and the application exits; that flag also stops the retry
 * loop in CurrencyExchange.
 */
using EvoAI.Classes.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace EvoAI.PopupWindows
{
    public class PopupWindowUpdate : Form
    {
        private Model _model = Model.GetInstance();
        private string _path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EvoAI\\Update\\";
        private WebClient _webClient;

        private IContainer components = null;

        private PictureBox pictureBox1;
        private Label lblUpdate;
        private ProgressBar pBar;
        private Button btnCancel;

        public PopupWindowUpdate()
        {
            InitializeComponent();

            lblUpdate.Text = "Update Required - Downloading V" + _model.updateVersion;

            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }

            // A leftover file from an earlier run is deleted so the new download does not sit
            // beside it; a failed delete is ignored.
            if (File.Exists(_path + "EvoAIUpdate.exe"))
            {
                try
                {
                    File.Delete(_path + "EvoAIUpdate.exe");
                }
                catch (Exception){ }
            }

            _webClient = new WebClient();
            _webClient.DownloadProgressChanged += DownloadProgressChanged;
            _webClient.DownloadFileCompleted += DownloadFileCompleted;
            _webClient.DownloadFileAsync(new Uri(_model.updateURL), _path + "EvoAIUpdate.exe");
        }

        void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            _model.loadedPercent = e.ProgressPercentage;

            // WebClient can raise progress on a non-UI thread, so the update is marshalled through
            // Invoke when required, and skipped on that path once the form is disposed.
            if (InvokeRequired && !this.IsDisposed)
            {
                Invoke((Action)(() =>
                {
                    UpdateProgress();
                }));
            }
            else
            {
                UpdateProgress();
            }
        }

        void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A failed or cancelled download deletes the partial file, ignoring delete errors,
            // then shuts the application down.
            if (e.Error != null || e.Cancelled)
            {
                try
                {
                    File.Delete(_path + "EvoAIUpdate.exe");
                }
                catch (Exception) { }

                _model.exit = true;
                Application.Exit();
                return;
            }

            Close();
        }

        void UpdateProgress()
        {
            pBar.Value = _model.loadedPercent;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_webClient != null)
            {
                _webClient.CancelAsync();
                // Handlers are detached after CancelAsync so the cancelled completion does not
                // also run DownloadFileCompleted.
                _webClient.DownloadProgressChanged -= DownloadProgressChanged;
                _webClient.DownloadFileCompleted -= DownloadFileCompleted;
                _webClient = null;
            }

            _model.exit = true;
            Application.Exit();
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

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EvoAI.Properties.Resources.LoadingScreen;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 250);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblUpdate
            // 
            this.lblUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdate.Location = new System.Drawing.Point(40, 141);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(322, 16);
            this.lblUpdate.TabIndex = 9;
            this.lblUpdate.Text = "Update Required - Version ";
            this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pBar
            // 
            this.pBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pBar.Location = new System.Drawing.Point(40, 166);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(322, 23);
            this.pBar.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(143, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 24);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PopupWindowUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.lblUpdate);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PopupWindowUpdate";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PopupWindowUpdate";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
