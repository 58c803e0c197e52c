/*
 * Binds three numeric boxes to MaxLength, MaxWidth and MaxHeight of AirDimData. Loading fills the
 * boxes, and a change in any box writes all three back and raises DataChanged.
 */
using System;
using System.Windows.Forms;
using AirCon.Data;

namespace AirCon.Controls
{
    /// <summary>
    /// The largest length, width and height in mm the unit may have; 0 means no limit.
    /// </summary>
    public class MeasureFrameControl : FrameControl
    {
        private Label labelCaption;
        private Label label1;
        private Label label2;
        private Label label3;
        private NumericEditBox edLength;
        private NumericEditBox edWidth;
        private NumericEditBox edHeight;

        public event EventHandler DataChanged;

        public override AirDimData Data
        {
            get { return base.Data; }
            set
            {
                // Unbound while the boxes are filled, so loading raises no DataChanged.
                base.Data = null;
                if (value != null)
                {
                    // NumericUpDown throws when a stored value lies outside the box's
                    // Minimum–Maximum range, so stored limits must fit the boxes.
                    edLength.Value = value.MaxLength;
                    edWidth.Value = value.MaxWidth;
                    edHeight.Value = value.MaxHeight;
                }
                base.Data = value;
            }
        }

        public MeasureFrameControl()
        {
            InitializeComponent();
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if (data != null)
            {
                // One edit also stores the other two boxes' current values, because all three are
                // written together.
                data.MaxLength = edLength.Value;
                data.MaxWidth = edWidth.Value;
                data.MaxHeight = edHeight.Value;

                if (DataChanged != null)
                    DataChanged(this, e);
            }
        }

        private void InitializeComponent()
        {
            this.labelCaption = NewCaption("Maxmått (mm)");
            this.label1 = NewLabel("Längd", 4, 20);
            this.label2 = NewLabel("Bredd", 56, 20);
            this.label3 = NewLabel("Höjd", 108, 20);
            this.edLength = NewBox(4, 37, 99999, 1);
            this.edWidth = NewBox(56, 37, 99999, 2);
            this.edHeight = NewBox(108, 37, 99999, 3);
            this.edLength.ValueChanged += new EventHandler(OnValueChanged);
            this.edWidth.ValueChanged += new EventHandler(OnValueChanged);
            this.edHeight.ValueChanged += new EventHandler(OnValueChanged);
            this.SuspendLayout();
            // 
            // MeasureFrameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.edHeight);
            this.Controls.Add(this.edWidth);
            this.Controls.Add(this.edLength);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelCaption);
            this.Name = "MeasureFrameControl";
            this.Size = new System.Drawing.Size(162, 100);
            this.ResumeLayout(false);
        }
    }
}
