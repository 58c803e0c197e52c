/*
 * Binds the heater and cooler combos to AirDimData: loading copies HeaterType and CoolerType into
 * them, and a change in either combo writes both back and raises DataChanged.
 */
using System;
using System.Windows.Forms;
using AirCon.Data;
using AirCon.Configurator.Controls;

namespace AirCon.Controls
{
    /// <summary>
    /// Heater and cooler of the supply air.
    /// </summary>
    public class CoilFrameControl : FrameControl
    {
        private EnumCombo enumComboHeater;
        private EnumCombo enumComboCooler;
        private Label label1;
        private Label label2;

        public event EventHandler DataChanged;

        public override AirDimData Data
        {
            get { return base.Data; }
            set
            {
                // Unbound while the combos are filled, so loading raises no DataChanged.
                base.Data = null;
                if (value != null)
                {
                    enumComboHeater.Value = value.HeaterType;
                    enumComboCooler.Value = value.CoolerType;
                }
                base.Data = value;
            }
        }

        public CoilFrameControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both fields are rewritten on either combo's change. Each combo must have a selection
        /// here, because a null Value cannot be cast to the enum.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (data != null)
            {
                data.HeaterType = (HeaterTypes)enumComboHeater.Value;
                data.CoolerType = (CoolerTypes)enumComboCooler.Value;

                if (DataChanged != null)
                    DataChanged(this, e);
            }
        }

        /// <summary>
        /// The ValueChanged handlers are attached here, so every later Value assignment in the Data
        /// setter fires OnValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = NewLabel("Värmare", 10, 5);
            this.label2 = NewLabel("Kylare", 10, 52);
            this.enumComboHeater = NewCombo(typeof(HeaterTypes), "HeaterType", 20, 1);
            this.enumComboCooler = NewCombo(typeof(CoolerTypes), "CoolerType", 67, 2);
            this.SuspendLayout();
            this.label1.TextAlign = this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.enumComboHeater.ValueChanged += new EventHandler(OnValueChanged);
            this.enumComboCooler.ValueChanged += new EventHandler(OnValueChanged);
            // 
            // CoilFrameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.enumComboCooler);
            this.Controls.Add(this.enumComboHeater);
            this.Name = "CoilFrameControl";
            this.Size = new System.Drawing.Size(184, 106);
            this.ResumeLayout(false);
        }
    }
}
