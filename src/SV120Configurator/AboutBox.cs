/*
 * Shows an About dialog whose two labels carry the application's product name and the executing
 * assembly's version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace SV120Configurator
{
    /// <summary>
    /// Окно "О программе": название и версия программы.
    /// </summary>
    public class AboutBox : Form
    {
        private Label lProductName;
        private Label lVersion;
        private Button btnOk;

        public AboutBox()
        {
            // Creates the labels, so it must run before their Text is set.
            InitializeComponent();
            lProductName.Text = Application.ProductName;
            lVersion.Text = "Версия " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.lProductName = new System.Windows.Forms.Label();
            this.lVersion = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lProductName
            // 
            this.lProductName.AutoSize = true;
            this.lProductName.Location = new System.Drawing.Point(12, 15);
            this.lProductName.Name = "lProductName";
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Location = new System.Drawing.Point(12, 40);
            this.lVersion.Name = "lVersion";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(177, 70);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(264, 105);
            this.Controls.Add(this.lProductName);
            this.Controls.Add(this.lVersion);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "О программе";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
