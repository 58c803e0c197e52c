/*
 * Edits supply and extract air flow and pressure for one AirDimData, writing either the normal
 * values or the second set (the ...2 properties) depending on IsForceFlow. The Data setter loads
 * the four boxes with their handlers detached and then sets unit-specific ranges and steps. Each
 * box's handler writes all four values back through updateData and raises DataChanged. Flows are
 * shown in m3/s or m3/h but stored in m3/s, converting by 3600. A non-forced frame pushes its data
 * into Sibling after each write, and its pressure edits replay the sibling's flow handlers.
 */
using System;
using System.Windows.Forms;
using AirCon.Data;

namespace AirCon.Controls
{
    public partial class FlowFrameControl : FrameControl
    {
        private bool isforceflow = false;
        private bool autoSapa = true, autoEapa = true;
        private FlowUnits flowunit = FlowUnits.m3s;

        public event EventHandler DataChanged;
        public FlowFrameControl Sibling { get; set; }
       
        public bool IsForceFlow
        {
            get
            {
                return isforceflow;
            }
            set
            {
                isforceflow = value;
                // Setting the mode also sets both auto-pressure flags to the same value.
                autoSapa = isforceflow; autoEapa = isforceflow;
            }
        }

        /// <summary>
        /// While true, a supply flow edit is copied into the extract box, so the two flows move
        /// together until extract is given a different value.
        /// </summary>
        private bool sameFlow = true;

        public FlowUnits FlowUnit
        {
            get
            {
                return flowunit;
            }
            set
            {
                flowunit = value;
                // The unit is stored in data too, because the Data setter takes it from there.
                // Reapplying data rebuilds ranges, steps and the unit label.
                if (data != null) data.FlowUnit = value;
                this.Data = data;
            }
        }

        /// <summary>
        /// Compares the cached m3/s flows, not the display values; for example, saflow 1.2 and
        /// eaflow 0.9 give 0.9.
        /// </summary>
        public decimal MinAirFlow
        {
            get
            {
                if (saflow < eaflow) return saflow;
                else return eaflow;
            }
        }

        public decimal MaxAirFlow
        {
            get
            {
                if (saflow > eaflow) return saflow;
                else return eaflow;
            }
        }

        /// <summary>
        /// Converts m3/s to the display unit; for example, 0.5 becomes 1800 in m3h mode.
        /// </summary>
        private decimal m3x(decimal aflow)
        {
            return flowunit == FlowUnits.m3h ? aflow * 3600 : aflow;
        }

        private decimal m3s(decimal aflow)
        {
            return flowunit == FlowUnits.m3h ? aflow / 3600 : aflow;
        }

        /// <summary>
        /// Any unit other than m3s gives 3600.
        /// </summary>
        public decimal FlowUnitFactor(FlowUnits u)
        {            
            return u == FlowUnits.m3s ? 1 : 3600;
        }

        public string Caption { get { return labelCaption.Text; } set { labelCaption.Text = value; } }

        public bool Mandatory { get; set; }

        public override AirDimData Data
        {
            get
            {
                return base.Data;
            }

            set
            {                
                base.Data = value;
                if (data != null)
                {
                    // Handlers are detached so that loading values neither writes them back
                    // through updateData, raises DataChanged nor mirrors supply into extract.
                    edSAflow.ValueChanged -= edSAflow_ValueChanged;
                    edEAflow.ValueChanged -= edEAflow_ValueChanged;
                    edSApa.ValueChanged   -= edSApa_ValueChanged;
                    edEApa.ValueChanged   -= edEApa_ValueChanged;

                    flowunit = data.FlowUnit;

                    // Ranges are widened before values are assigned, so a value valid in m3/h fits
                    // even if the boxes last held the m3/s limits.
                    edSAflow.Minimum = 0;
                    edSAflow.Maximum = 360000;
                    edEAflow.Minimum = 0;
                    edEAflow.Maximum = 360000;
                    
                    if (IsForceFlow)
                    {
                        edSAflow.Value = data.SupplyAirFlowDisplay2;
                        saflow = data.SupplyAirFlow2;

                        edEAflow.Minimum = 0;
                        edEAflow.Value = data.ExhaustAirFlowDisplay2;
                        eaflow = data.ExhaustAirFlow2;
                        edSApa.Value = data.SupplyAirPressure2;
                        edEApa.Value = data.ExtractAirPressure2;
                    }
                    else
                    {
                        edSAflow.Value = data.SupplyAirFlowDisplay;

                        edEAflow.Value = data.ExhaustAirFlowDisplay;

                        saflow = data.SupplyAirFlow;

                        edSApa.Value = data.SupplyAirPressure;
                        edEApa.Value = data.ExtractAirPressure;

                        eaflow = data.ExhaustAirFlow;
                    }                    
                    // Loaded flows that differ start with mirroring off, as an extract edit would.
                    sameFlow = edEAflow.Value == edSAflow.Value && !IsForceFlow;

                    // In m3/s the boxes show two decimals stepping by 0.1, with supply capped at
                    // 100. In m3/h they show whole numbers stepping by 360, which is 0.1 m3/s
                    // times 3600. Extract keeps the 360000 maximum in both cases.
                    switch (data.FlowUnit)
                    {
                        case FlowUnits.m3s:
                            edSAflow.DecimalPlaces = 2;
                            edSAflow.Increment = 0.1m;
                            edSAflow.Maximum = 100;
                            edEAflow.DecimalPlaces = 2;
                            edEAflow.Increment = 0.1m;
                            labelFlowUnit.Text = "m3/s";
                            break;
                        case FlowUnits.m3h:
                            edSAflow.DecimalPlaces = 0;
                            edSAflow.Increment = 360;
                            edSAflow.Maximum = 360000;
                            edEAflow.DecimalPlaces = 0;
                            edEAflow.Increment = 360;
                            labelFlowUnit.Text = "m3/h";
                            break;
                    }
                    edSAflow.ValueChanged += edSAflow_ValueChanged;
                    edEAflow.ValueChanged += edEAflow_ValueChanged;
                    edSApa.ValueChanged += edSApa_ValueChanged;
                    edEApa.ValueChanged += edEApa_ValueChanged;
                }

                // The clear button shows only in forced mode while either flow is above zero.
                button1.Visible = IsForceFlow && (edSAflow.Value > 0 || edEAflow.Value>0);
            }
        }

        

        /// <summary>
        /// Converts flows to m3/s, so 1800 in m3h mode stores 0.5. In normal mode, any nonzero
        /// second flow below the new normal flow is raised to match it. The same data object is
        /// then handed to Sibling, whose Data setter reloads its boxes without firing their
        /// handlers.
        /// </summary>
        private void updateData()
        {
            if (data == null) return;
            
            if (IsForceFlow)
            {
                data.SupplyAirFlow2 = m3s(edSAflow.Value);
                data.ExhaustAirFlow2 = m3s(edEAflow.Value);
                data.SupplyAirPressure2 = edSApa.Value;
                data.ExtractAirPressure2 = edEApa.Value;
            }
            else
            {
                data.SupplyAirFlow = m3s(edSAflow.Value);
                data.ExhaustAirFlow = m3s(edEAflow.Value);
                data.SupplyAirPressure = edSApa.Value;
                data.ExtractAirPressure = edEApa.Value;

                if (Sibling != null)
                {
                    // For example, SupplyAirFlow 1.5 with SupplyAirFlow2 at 1.2 lifts the second
                    // flow to 1.5, while a zero second flow stays zero.
                    if (data.SupplyAirFlow2 > 0 && data.SupplyAirFlow2 < data.SupplyAirFlow) data.SupplyAirFlow2 = data.SupplyAirFlow;
                    if (data.ExhaustAirFlow2 > 0 && data.ExhaustAirFlow2 < data.ExhaustAirFlow) data.ExhaustAirFlow2 = data.ExhaustAirFlow;

                    Sibling.Data = data;
                }
            }
        }

        public FlowFrameControl() : base()
        {
            InitializeComponent();            
        }

        private void FlowFrameControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        
        /// <summary>
        /// Scales pressure by the squared flow ratio: p1 = 100 at q1 = 1.0 gives 400 at q2 = 2.0. A
        /// zero q1 returns 0 instead of dividing by zero.
        /// </summary>
        private decimal ForcePressure(decimal p1, decimal q1, decimal q2)
        {
            return q1 == 0 ? 0 : p1 * (q2 * q2 / (q1 * q1));
        }

        private decimal saflow;
        private decimal eaflow;

        /// <summary>
        /// While mirroring, the extract handler is detached as its box is set, so the copy doesn't
        /// run a second updateData and DataChanged.
        /// </summary>
        private void edSAflow_ValueChanged(object sender, EventArgs e)
        {
            saflow = (FlowUnit==FlowUnits.m3h) ? edSAflow.Value / 3600 : edSAflow.Value;
            if (sameFlow)
            {
                edEAflow.ValueChanged -= edEAflow_ValueChanged;
                eaflow = saflow;
                edEAflow.Value = edSAflow.Value;
                edEAflow.ValueChanged += edEAflow_ValueChanged;
            }

            updateData();

            if (DataChanged != null) DataChanged(this,new EventArgs());
        }

        /// <summary>
        /// Each extract edit recomputes sameFlow: a value equal to supply resumes mirroring, and a
        /// different one stops it. In forced mode mirroring always stays off.
        /// </summary>
        private void edEAflow_ValueChanged(object sender, EventArgs e)
        {
            sameFlow = edEAflow.Value == edSAflow.Value && !IsForceFlow;
            eaflow = (FlowUnit == FlowUnits.m3h) ? edEAflow.Value / 3600 : edEAflow.Value;
            updateData();
            if (DataChanged != null) DataChanged(this, new EventArgs());
        }

        /// <summary>
        /// In forced mode, if either second flow is still zero, the boxes are seeded with the
        /// normal values. The handlers are attached at that point, so the seeding writes those
        /// values into the second set.
        /// </summary>
        private void FlowFrameControl_Enter(object sender, EventArgs e)
        {
            if (IsForceFlow)
            {
                sameFlow = false;
                if (data != null)
                {
                    if (data.SupplyAirFlow2.Equals(0) || data.ExhaustAirFlow2.Equals(0))
                    {
                        edSAflow.Minimum = 0;
                        edSAflow.Value = data.SupplyAirFlowDisplay;
                        edEAflow.Minimum = 0;
                        edEAflow.Value = data.ExhaustAirFlowDisplay;
                        edSApa.Value = data.SupplyAirPressure;
                        edEApa.Value = data.ExtractAirPressure;
                        autoSapa = true; autoEapa = true;
                    }
                }
            }
            button1.Visible = IsForceFlow && (edSAflow.Value > 0 || edEAflow.Value>0);
        }

        /// <summary>
        /// In normal mode, this replays the sibling's supply flow handler when that flow is
        /// nonzero, so the sibling writes its own box values into its data and raises its
        /// DataChanged.
        /// </summary>
        private void edSApa_ValueChanged(object sender, EventArgs e)
        {
            updateData();
            if (IsForceFlow) autoSapa = false;            
            else
            {
                if (Sibling != null && !Sibling.edSAflow.Value.Equals(0))
                {
                    Sibling.edSAflow_ValueChanged(sender, e);
                }
            }
            if (DataChanged != null) DataChanged(this, new EventArgs());
        }

        /// <summary>
        /// Mirrors the supply pressure handler, keyed on the sibling's extract flow.
        /// </summary>
        private void edEApa_ValueChanged(object sender, EventArgs e)
        {
            updateData();
            if (IsForceFlow) autoSapa = false;
            else
            {
                if (Sibling != null && !Sibling.edEAflow.Value.Equals(0))
                {
                    Sibling.edEAflow_ValueChanged(sender, e);
                }
            }
            if (DataChanged != null) DataChanged(this, new EventArgs());
        }

        /// <summary>
        /// Leaving a forced frame with any value at zero or any box empty resets all four boxes to
        /// zero. Through the handlers, this writes zeros into the second set.
        /// </summary>
        private void FlowFrameControl_Leave(object sender, EventArgs e)
        {
            if (isforceflow)
            {
                if (edSAflow.Value.Equals(0) || edEAflow.Value.Equals(0) || edSApa.Value.Equals(0) || edEApa.Value.Equals(0)
                    || edSAflow.Text.Equals("") || edEAflow.Text.Equals("") || edSApa.Text.Equals("") || edEApa.Text.Equals(""))
                {
                    edSAflow.Minimum = 0;
                    edSAflow.Value = 0;
                    edEAflow.Minimum = 0;
                    edEAflow.Value = 0;
                    edSApa.Value = 0;
                    edEApa.Value = 0;

                    button1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Zeroes all four boxes; their handlers write the zeros into data.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            edSAflow.Minimum = 0;
            edSAflow.Value = 0;
            edEAflow.Minimum = 0;
            edEAflow.Value = 0;
            edSApa.Value = 0;
            edEApa.Value = 0;

            button1.Visible = false;
        }
    }
}
