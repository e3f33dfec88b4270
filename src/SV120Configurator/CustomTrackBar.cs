using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using SolvoZa;

namespace SV120Configurator
{
    [Designer(typeof(CustomTrackBarDesigner))]
    public partial class CustomTrackBar : UserControl
    {
        public class CustomTrackBarDesigner : ControlDesigner
        {
            public override IList SnapLines
            {
                get
                {
                    IList snapLines = base.SnapLines;

                    CustomTrackBar ct = Control as CustomTrackBar;

                    if (ct == null) return snapLines;

                    // This borrows the label's own designer to find its text baseline, so the
                    // whole control snaps to text baselines in the form designer.
                    IDesigner designer = TypeDescriptor.CreateDesigner(ct.lValue, typeof(IDesigner));

                    if (designer == null) return snapLines;

                    designer.Initialize(ct.lValue);

                    // The temporary designer is disposed here so it does not stay attached to the
                    // label after the snap lines are read.
                    using (designer)
                    {
                        ControlDesigner controlDesigner = designer as ControlDesigner;

                        if (controlDesigner == null) return snapLines;

                        foreach (SnapLine snapLine in controlDesigner.SnapLines)
                        {
                            if (snapLine.SnapLineType == SnapLineType.Baseline)
                            {
                                // The label's baseline offset is relative to the label, so the
                                // label's Top is added to shift it into this control's
                                // coordinates. Only the first baseline is used.
                                snapLines.Add(new SnapLine(SnapLineType.Baseline, snapLine.Offset + ct.lValue.Top, snapLine.Filter, snapLine.Priority));
                                break;
                            }
                        }
                    }

                    return snapLines;
                }
            }
        }

        public CustomTrackBar()
        {
            InitializeComponent();
            
            ResetLabelWidth();
        }

        private void ResetLabelWidth()
        {
            //current label text
            string strValueText = esTrackBar.Maximum.ToString();

            //Creat a graphics object to measure the text's width
            Graphics g = this.CreateGraphics();

            //Calculate the width of the text, plus 7 pixels of padding
            int iHorizontalTextPadding = 7;
            int iTextWidth = (int)g.MeasureString(strValueText, this.lValue.Font).Width + iHorizontalTextPadding;

            //dispose of the graphics objects
            g.Dispose();

            this.SuspendLayout();

            //Reset the width of the label and move it so it stays on the right edge.            
            lValue.Width = iTextWidth;
            // The label is kept flush with the right edge, and the track bar fills the space to
            // its left.
            lValue.Location = new Point(this.Width - lValue.Width, lValue.Location.Y);

            //Adjust the width/height of the TrackBar accordingly.*/
            esTrackBar.Width = lValue.Location.X;

            this.ResumeLayout(true);
        }

        #region Properties

        //The font for the value label
        public System.Drawing.Font Font
        {
            get
            {
                return this.lValue.Font;
            }
            set
            {
                //Set the font for the label, then move and resize the
                //trackbar to adjust for the extra size the label needs */
                this.lValue.Font = value;
                this.ResetLabelWidth();
            }
        }

        public int Maximum
        {
            get
            {
                return esTrackBar.Maximum;
            }
            set
            {
                //Flag if the value will fall within the new Maximum     
                bool blnWithinRange = (esTrackBar.Value <= value);

                //Set the new Maximum
                esTrackBar.Maximum = value;
                this.ResetLabelWidth();

                //Fire OnValueChanged if we altered the value             
                if (!blnWithinRange)
                    this.OnValueChanged();

            }
        }

        public int Minimum
        {
            get
            {
                return esTrackBar.Minimum;
            }
            set
            {
                //Flag if the value will fall within the new Minimum     
                bool blnWithinRange = (esTrackBar.Value >= value);

                //Set the new Minimum
                esTrackBar.Minimum = value;
                this.ResetLabelWidth();

                //Fire OnValueChanged if we altered the value             
                if (!blnWithinRange)
                    this.OnValueChanged();
            }
        }

        public int Value
        {
            get
            {
                return esTrackBar.Value;
            }
            set
            {
                //Set the track bar value, then fire OnValueChanged
                esTrackBar.Value = value;
                this.OnValueChanged();
            }
        }

        #endregion

        #region Events

        public event EventHandler ValueChanged;

        /// <summary>
        /// Called when the trackbar fires its ValueChanged event.
        /// Updates the value label and signals our own ValueChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void esTrackBar_ValueChanged(object sender, System.EventArgs e)
        {
            // The label is updated before outside handlers run, so a handler that reads the label
            // sees the new value.
            this.OnValueChanged();

            //Fire the event if its set up and wired to the proper event.
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        //Updates the value label so it reflects the current trackbar value
        private void OnValueChanged()
        {
            //Update the value label
            this.lValue.Text = esTrackBar.Value.ToString();
        }

        #endregion
    }
}
