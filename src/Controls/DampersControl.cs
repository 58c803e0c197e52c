/*
 * Maps the four damper fields of AirDimData to four check boxes, where a damper counts as present
 * when its mount is anything but None. Loading Data sets the ticks and shows the outdoor box only
 * for a rotor exchanger. Every tick change rebuilds all four mounts through Mount and raises
 * DataChanged.
 */
using System;
using System.Windows.Forms;
using AirCon.Data;

namespace AirCon.Controls
{
    /// <summary>
    /// Shut-off dampers on outdoor (UL), exhaust (AL), supply (TL) and extract (FL) air. An
    /// exchanger other than a rotor cannot have an outdoor damper, so that box is hidden.
    /// </summary>
    public class DampersControl : FrameControl
    {
        private Label labelCaption;
        private Label[] labelStreams;
        private AirStreamCheckBoxesControl airStreamCheckBoxesControl1;

        public event EventHandler DataChanged;

        public override AirDimData Data
        {
            get { return base.Data; }
            set
            {
                // Unbound while the boxes are set, so loading raises no DataChanged.
                base.Data = null;
                if (value != null)
                {
                    // Visibility is set before the ticks. Hiding the outdoor box leaves the stored
                    // OutdoorDamper as it was.
                    airStreamCheckBoxesControl1.OutdoorAirVisible = value.AggType == ExchangerType.Rotor;
                    airStreamCheckBoxesControl1.OutdoorAir = value.OutdoorDamper != MountTypes.None;
                    airStreamCheckBoxesControl1.ExhaustAir = value.ExhaustDamper != MountTypes.None;
                    airStreamCheckBoxesControl1.SupplyAir = value.SupplyDamper != MountTypes.None;
                    airStreamCheckBoxesControl1.ExtractAir = value.ExtractDamper != MountTypes.None;
                }
                base.Data = value;
            }
        }

        public DampersControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A damper that is ticked keeps its mount, a new one is built in (Normal).
        /// </summary>
        private static MountTypes Mount(bool on, MountTypes mount)
        {
            // An unticked box always gives None, so the mount is lost. Ticking it again then gives
            // Normal, not the earlier mount.
            if (!on) return MountTypes.None;
            return mount == MountTypes.None ? MountTypes.Normal : mount;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (data != null)
            {
                // All four are rewritten on any change, but an unchanged tick keeps its mount, so
                // only the toggled damper really changes.
                data.OutdoorDamper = Mount(airStreamCheckBoxesControl1.OutdoorAir, data.OutdoorDamper);
                data.ExhaustDamper = Mount(airStreamCheckBoxesControl1.ExhaustAir, data.ExhaustDamper);
                data.SupplyDamper = Mount(airStreamCheckBoxesControl1.SupplyAir, data.SupplyDamper);
                data.ExtractDamper = Mount(airStreamCheckBoxesControl1.ExtractAir, data.ExtractDamper);

                if (DataChanged != null)
                    DataChanged(this, e);
            }
        }

        private void InitializeComponent()
        {
            this.labelCaption = NewCaption("Avstängningsspjäll");
            this.labelStreams = new Label[] { NewLabel("UL", 3, 17), NewLabel("AL", 24, 17), NewLabel("TL", 45, 17), NewLabel("FL", 66, 17) };
            this.airStreamCheckBoxesControl1 = new AirStreamCheckBoxesControl();
            this.SuspendLayout();
            foreach (Label label in this.labelStreams)
            {
                label.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
                label.Width = 21;
                this.Controls.Add(label);
            }
            // 
            // airStreamCheckBoxesControl1
            // 
            this.airStreamCheckBoxesControl1.Location = new System.Drawing.Point(0, 31);
            this.airStreamCheckBoxesControl1.TabIndex = 1;
            this.airStreamCheckBoxesControl1.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // DampersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.airStreamCheckBoxesControl1);
            this.Controls.Add(this.labelCaption);
            this.Name = "DampersControl";
            this.Size = new System.Drawing.Size(182, 56);
            this.ResumeLayout(false);
        }
    }
}
