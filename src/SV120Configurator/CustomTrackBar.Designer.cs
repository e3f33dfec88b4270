namespace SV120Configurator
{
    partial class CustomTrackBar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lValue = new System.Windows.Forms.Label();
            this.esTrackBar = new SolvoZa.ESTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.esTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // lValue
            // 
            this.lValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lValue.Location = new System.Drawing.Point(125, -1);
            this.lValue.Name = "lValue";
            this.lValue.Size = new System.Drawing.Size(20, 24);
            this.lValue.TabIndex = 6;
            this.lValue.Text = "0";
            this.lValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // esTrackBar
            // 
            this.esTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.esTrackBar.AutoSize = false;
            this.esTrackBar.Location = new System.Drawing.Point(0, 0);
            this.esTrackBar.Name = "esTrackBar";
            this.esTrackBar.Size = new System.Drawing.Size(127, 26);
            this.esTrackBar.TabIndex = 7;
            this.esTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.esTrackBar.ValueChanged += new System.EventHandler(this.esTrackBar_ValueChanged);
            // 
            // CustomTrackBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.esTrackBar);
            this.Controls.Add(this.lValue);
            this.Name = "CustomTrackBar";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(145, 26);
            ((System.ComponentModel.ISupportInitialize)(this.esTrackBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lValue;
        private SolvoZa.ESTrackBar esTrackBar;


    }
}
