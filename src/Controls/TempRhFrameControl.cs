/*
 * Shows winter and summer temperature and humidity bound to either the outdoor-air or the
 * extract-air fields of AirDimData, as OutDoorAir selects. Loading Data reads the chosen set, and
 * any box change writes all four values to that set and raises DataChanged. OutDoorAir must be set
 * before Data, because changing it only relabels the caption and does not reload the boxes.
 */
using System;
using System.Windows.Forms;
using AirCon.Data;

namespace AirCon.Controls
{
    /// <summary>
    /// Design climate, winter and summer temperature and relative humidity: of the outdoor air
    /// when OutDoorAir is true, else of the extract air.
    /// </summary>
    public class TempRhFrameControl : FrameControl
    {
        private bool outdoorair = true;
        private Label labelCaption;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private NumericEditBox edTempWinter;
        private NumericEditBox edTempSummer;
        private NumericEditBox edRhWinter;
        private NumericEditBox edRhSummer;

        public event EventHandler DataChanged;

        public bool OutDoorAir
        {
            get { return outdoorair; }
            set
            {
                outdoorair = value;
                labelCaption.Text = outdoorair ? "Uteluft" : "Frånluft";
            }
        }

        public override AirDimData Data
        {
            get { return base.Data; }
            set
            {
                // Unbound while the boxes are filled, so loading raises no DataChanged.
                base.Data = null;
                if (value != null)
                {
                    // The set is chosen at load time. If OutDoorAir is switched afterwards, the
                    // next edit writes the shown values into the other set.
                    edTempWinter.Value = outdoorair ? value.OutDoorAirTempWinter : value.ExtractAirTempWinter;
                    edRhWinter.Value = outdoorair ? value.OutDoorAirHumidityWinter : value.ExtractAirHumidityWinter;
                    edTempSummer.Value = outdoorair ? value.OutDoorAirTempSummer : value.ExtractAirTempSummer;
                    edRhSummer.Value = outdoorair ? value.OutDoorAirHumiditySummer : value.ExtractAirHumiditySummer;
                }
                base.Data = value;
            }
        }

        public TempRhFrameControl()
        {
            InitializeComponent();
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if (data == null) return;
            // All four fields of the chosen set are written on any one box's change.
            if (outdoorair)
            {
                data.OutDoorAirTempWinter = edTempWinter.Value;
                data.OutDoorAirHumidityWinter = edRhWinter.Value;
                data.OutDoorAirTempSummer = edTempSummer.Value;
                data.OutDoorAirHumiditySummer = edRhSummer.Value;
            }
            else
            {
                data.ExtractAirTempWinter = edTempWinter.Value;
                data.ExtractAirHumidityWinter = edRhWinter.Value;
                data.ExtractAirTempSummer = edTempSummer.Value;
                data.ExtractAirHumiditySummer = edRhSummer.Value;
            }
            if (DataChanged != null)
                DataChanged(this, e);
        }

        /// <summary>
        /// Temperature boxes accept down to -50 with one decimal place. The values passed to NewBox
        /// differ per row: 60 for temperatures, 100 for humidity.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelCaption = NewCaption("Uteluft");
            this.label1 = NewLabel("Vinter", 39, 20);
            this.label2 = NewLabel("Sommar", 94, 20);
            this.label3 = NewLabel("°C", 0, 40);
            this.label4 = NewLabel("RF %", 0, 70);
            this.label3.Size = this.label4.Size = new System.Drawing.Size(38, 16);
            this.edTempWinter = NewBox(39, 37, 60, 1);
            this.edTempSummer = NewBox(94, 37, 60, 2);
            this.edRhWinter = NewBox(39, 67, 100, 3);
            this.edRhSummer = NewBox(94, 67, 100, 4);
            this.SuspendLayout();
            foreach (NumericEditBox box in new NumericEditBox[] { edTempWinter, edTempSummer, edRhWinter, edRhSummer })
            {
                box.Size = new System.Drawing.Size(52, 22);
                box.ValueChanged += new EventHandler(OnValueChanged);
            }
            this.edTempWinter.Minimum = this.edTempSummer.Minimum = -50;
            this.edTempWinter.DecimalPlaces = this.edTempSummer.DecimalPlaces = 1;
            // 
            // TempRhFrameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.edRhSummer);
            this.Controls.Add(this.edRhWinter);
            this.Controls.Add(this.edTempSummer);
            this.Controls.Add(this.edTempWinter);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelCaption);
            this.Name = "TempRhFrameControl";
            this.Size = new System.Drawing.Size(156, 100);
            this.ResumeLayout(false);
        }
    }
}
