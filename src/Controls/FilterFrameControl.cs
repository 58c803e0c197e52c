/*
 * Edits the supply and extract filter types of the frame's AirDimData through two enum combos and
 * reports user changes through DataChanged. Assigning Data shows both stored filters with
 * OnValueChanged detached, and OnValueChanged writes both back together.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using AirCon.Data;
using AirCon.Configurator.Controls;

#endregion


namespace AirCon.Controls
{
    /// <summary>
    /// Summary description for FilterFrameControl.
    /// </summary>
    public class FilterFrameControl : FrameControl
    {
        private EnumCombo enumComboEA;
        private EnumCombo enumComboSA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public event EventHandler DataChanged;

        public override AirDimData Data
        {
            get { return base.Data; }
            set
            {
                base.Data = value;

                if (data != null)
                {
                    // Each remove-then-add pair leaves one OnValueChanged subscription per combo.
                    // For enumComboEA, which the designer code does not wire, this subscription
                    // starts with the first non-null Data.
                    enumComboSA.ValueChanged -= new EventHandler(OnValueChanged);
                    enumComboSA.Value = (FilterTypesSA)data.SupplyFilter;
                    enumComboSA.ValueChanged += new EventHandler(OnValueChanged);

                    enumComboEA.ValueChanged -= new EventHandler(OnValueChanged);
                    enumComboEA.Value = (FilterTypesEA)data.ExtractFilter;
                    enumComboEA.ValueChanged += new EventHandler(OnValueChanged);
                }
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        public FilterFrameControl()
        {
            InitializeComponent();

            enumComboSA.Initialize(typeof(AirDimData), typeof(FilterTypesSA), "SupplyFilter");
            enumComboEA.Initialize(typeof(AirDimData), typeof(FilterTypesEA), "ExtractFilter");

            // The mode is read once here, so the combos keep this enabled state for the control's
            // lifetime.
            enumComboSA.Enabled = Program.ProgramMode == ProgramModes.Advanced;
            enumComboEA.Enabled = Program.ProgramMode == ProgramModes.Advanced;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if (data != null)
            {
                // Both filters are written on every change, converted from their SA and EA enums
                // to FilterTypes, whichever combo fired.
                data.SupplyFilter = (FilterTypes)enumComboSA.Value;
                data.ExtractFilter = (FilterTypes)enumComboEA.Value;

                if (this.DataChanged != null)
                    DataChanged(this, e);
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.enumComboEA = new AirCon.Configurator.Controls.EnumCombo();
            this.enumComboSA = new AirCon.Configurator.Controls.EnumCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // enumComboEA
            // 
            this.enumComboEA.AutoSize = true;
            this.enumComboEA.BackColor = System.Drawing.Color.Transparent;
            this.enumComboEA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enumComboEA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enumComboEA.Location = new System.Drawing.Point(10, 66);
            this.enumComboEA.Margin = new System.Windows.Forms.Padding(4);
            this.enumComboEA.Name = "enumComboEA";
            this.enumComboEA.Size = new System.Drawing.Size(170, 25);
            this.enumComboEA.TabIndex = 3;
            this.enumComboEA.Value = null;
            // 
            // enumComboSA
            // 
            this.enumComboSA.AutoSize = true;
            this.enumComboSA.BackColor = System.Drawing.Color.Transparent;
            this.enumComboSA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enumComboSA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enumComboSA.Location = new System.Drawing.Point(10, 20);
            this.enumComboSA.Margin = new System.Windows.Forms.Padding(4);
            this.enumComboSA.Name = "enumComboSA";
            this.enumComboSA.Size = new System.Drawing.Size(170, 25);
            this.enumComboSA.TabIndex = 2;
            this.enumComboSA.Value = null;
            this.enumComboSA.ValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Tilluftsfilter";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Frånluftsfilter";
            // 
            // FilterFrameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.enumComboEA);
            this.Controls.Add(this.enumComboSA);
            this.Name = "FilterFrameControl";
            this.Size = new System.Drawing.Size(184, 105);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
    #endregion
}
