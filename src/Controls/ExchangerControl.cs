/*
 * Edits the exchanger material of the frame's AirDimData through one enum combo and reports each
 * user change through DataChanged. Assigning Data copies the stored material into the combo, and
 * OnValueChanged copies user choices back.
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
    /// Summary description for ExchangerControl.
    /// </summary>
    public class ExchangerControl : FrameControl
    {
        private EnumCombo enumComboMaterial;

        public event EventHandler DataChanged;

        public override AirDimData Data
        {
            get { return base.Data; }
            set
            {
                base.Data = value;

                // With null data the combo keeps whatever value it showed before.
                if (data != null)
                {
                    // Detaching OnValueChanged while the stored value is shown keeps loading from
                    // writing back or raising DataChanged.
                    enumComboMaterial.ValueChanged -= new EventHandler(OnValueChanged);
                    enumComboMaterial.Value = data.ExchangerMaterial;
                    enumComboMaterial.ValueChanged += new EventHandler(OnValueChanged);
                }
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        public ExchangerControl()
        {
            InitializeComponent();

            enumComboMaterial.Initialize(typeof(AirDimData), typeof(ExchangerMaterial), "Exchanger material");
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            // A choice made while no data is assigned is neither stored nor reported.
            if (data != null)
            {
                data.ExchangerMaterial = (ExchangerMaterial)enumComboMaterial.Value;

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
            this.enumComboMaterial = new EnumCombo();
            this.SuspendLayout();
            // 
            // enumComboMaterial
            // 
            this.enumComboMaterial.AutoSize = true;
            this.enumComboMaterial.BackColor = System.Drawing.Color.Transparent;
            this.enumComboMaterial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enumComboMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enumComboMaterial.Location = new System.Drawing.Point(7, 7);
            this.enumComboMaterial.Margin = new System.Windows.Forms.Padding(4);
            this.enumComboMaterial.Name = "enumComboMaterial";
            this.enumComboMaterial.Size = new System.Drawing.Size(170, 25);
            this.enumComboMaterial.TabIndex = 2;
            this.enumComboMaterial.Value = null;
            this.enumComboMaterial.ValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // ExchangerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.enumComboMaterial);
            this.Name = "ExchangerControl";
            this.Size = new System.Drawing.Size(184, 39);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
