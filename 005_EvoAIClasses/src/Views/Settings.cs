using EvoAI.Classes.Model;
using System;
using System.Windows.Forms;

namespace EvoAI.Views
{
    /// <summary>
    /// Edits the settings in a property grid (each change is saved at once) and activates a licence.
    /// </summary>
    public class Settings : UserControl
    {
        private Model _model = Model.GetInstance();
        private PropertyGrid settingsGrid = new PropertyGrid();
        private TextBox txtEmail = new TextBox();
        private TextBox txtKey = new TextBox();
        private Button btnActivate = new Button();
        private Label lblLicense = new Label();

        public Settings()
        {
            settingsGrid.Dock = DockStyle.Fill;
            txtEmail.Width = 200;
            txtKey.Width = 250;
            btnActivate.Text = "Activate";
            btnActivate.Click += btnActivate_Click;
            lblLicense.AutoSize = true;

            FlowLayoutPanel license = new FlowLayoutPanel();
            license.Dock = DockStyle.Bottom;
            license.Height = 32;
            license.Controls.Add(new Label { Text = "Email", AutoSize = true });
            license.Controls.Add(txtEmail);
            license.Controls.Add(new Label { Text = "Key", AutoSize = true });
            license.Controls.Add(txtKey);
            license.Controls.Add(btnActivate);
            license.Controls.Add(lblLicense);

            Controls.Add(settingsGrid);
            Controls.Add(license);
        }

        internal void Setup()
        {
            settingsGrid.SelectedObject = _model.settings;
            txtEmail.Text = _model.license.email;
            lblLicense.Text = _model.license.identifier != "" ? "Licensed" : "Not licensed";
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            _model.license.Activate(txtEmail.Text, txtKey.Text);
            lblLicense.Text = _model.license.identifier != "" ? "Licensed" : "Activation refused";
        }
    }
}
