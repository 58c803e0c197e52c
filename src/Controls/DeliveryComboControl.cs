/*
 * Binds four enum combos to the matching AirDimData fields: delivery, inspection side, outlet and
 * control system. Loading Data selects each combo's entry, and a change in any combo writes all
 * four back and raises DataChanged.
 */
using System;
using System.Windows.Forms;
using AirCon.Data;
using AirCon.Configurator.Controls;

namespace AirCon.Controls
{
    /// <summary>
    /// The choices the product code and the drawing depend on: delivery, inspection side, outlet
    /// and control system.
    /// </summary>
    public class DeliveryComboControl : FrameControl
    {
        private EnumCombo enumComboDelivery;
        private EnumCombo enumComboSide;
        private EnumCombo enumComboOutlet;
        private EnumCombo enumComboControl;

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
                    // A value that matches no listed member leaves the combo unselected, and its
                    // Value then reads null.
                    enumComboDelivery.Value = value.DeliveryType;
                    enumComboSide.Value = value.Side;
                    enumComboOutlet.Value = value.Outlet;
                    enumComboControl.Value = value.ControlSystem;
                }
                base.Data = value;
            }
        }

        public DeliveryComboControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All four fields are written on any change, so every combo needs a selection. A null
        /// Value would fail the enum cast.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (data != null)
            {
                data.DeliveryType = (DeliveryTypes)enumComboDelivery.Value;
                data.Side = (InspectionSide)enumComboSide.Value;
                data.Outlet = (OutletSide)enumComboOutlet.Value;
                data.ControlSystem = (ControlSystems)enumComboControl.Value;

                if (DataChanged != null)
                    DataChanged(this, e);
            }
        }

        private void InitializeComponent()
        {
            this.enumComboDelivery = NewCombo(typeof(DeliveryTypes), "DeliveryType", 5, 1);
            this.enumComboSide = NewCombo(typeof(InspectionSide), "Side", 37, 2);
            this.enumComboOutlet = NewCombo(typeof(OutletSide), "Outlet", 69, 3);
            this.enumComboControl = NewCombo(typeof(ControlSystems), "ControlSystem", 101, 4);
            this.SuspendLayout();
            foreach (EnumCombo combo in new EnumCombo[] { enumComboDelivery, enumComboSide, enumComboOutlet, enumComboControl })
            {
                combo.ValueChanged += new EventHandler(OnValueChanged);
                this.Controls.Add(combo);
            }
            // 
            // DeliveryComboControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "DeliveryComboControl";
            this.Size = new System.Drawing.Size(184, 135);
            this.ResumeLayout(false);
        }
    }
}
