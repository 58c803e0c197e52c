/*
 * Edits the fan supplier, the minimum and maximum speed reserve, and a lock on the chosen fans,
 * for the frame's AirDimData. Assigning Data picks the supplier list for the unit series, shows
 * the stored values, and restores the lock from the stored supply-fan id. Edits flow back through
 * onDataChanged. Locking copies the calculated fans' ids and article numbers into the data, and
 * unlocking clears them. ToggleSelectionLocked enables or disables the editors and the parent
 * ConfigPage's size selection to match.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using AirCon.Data;
using AirCon.Configurator.Controls;
using AirCon.Pages;

#endregion


namespace AirCon.Controls
{
    /// <summary>
    /// Summary description for FanFrameControl.
    /// </summary>
    public class FanFrameControl : FrameControl
    {
        private EnumCombo enumComboSupplier;
        private NumericEditBox numericEditBoxMin;
        private NumericEditBox numericEditBoxMax;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private CheckBox checkBoxFanSelectionLocked;

        public event EventHandler DataChanged;

        public override AirDimData Data
        {
            get { return base.Data; }
            set
            {
                if (value != null)
                {
                    // Clearing the data first makes the onDataChanged calls fired by the
                    // assignments below find no data. Without this, the half-loaded values would
                    // be written into the old data and DataChanged would be raised.
                    base.Data = null;
                    if (value.AggSerie == AggSeries.ZizeT)
                        enumComboSupplier.Initialize(typeof(AirDimData), typeof(FanSuppliersUI_t), "SelectedFanSupplier");
                    else if (value.AggSerie == AggSeries.ZizeIa)
                        enumComboSupplier.Initialize(typeof(AirDimData), typeof(FanSuppliersUI_ia), "SelectedFanSupplier");
                    else
                        enumComboSupplier.Initialize(typeof(AirDimData), typeof(FanSuppliersUI), "SelectedFanSupplier");

                    enumComboSupplier.Value = (FanSuppliersUI)value.FanSupplier;

                    numericEditBoxMin.Value = value.MinFanReserve;
                    numericEditBoxMax.Value = value.MaxFanReserve;
                    
                    // Assigned only after the editors show the stored values, so later user edits
                    // go into this data.
                    base.Data = value;



                    // Toggle locked state. The box is set without its handler, so a restored lock
                    // is not checked as a user's new lock.
                    checkBoxFanSelectionLocked.CheckedChanged -= checkBoxFanSelectionLocked_CheckedChanged;
                    // A stored supply-fan id means the fans were locked when saved. When there is
                    // no id, the unlock path also sets Calculated to false on the newly loaded
                    // data.
                    ToggleSelectionLocked((value.FanSupplyCalculateId != null), true);
                    checkBoxFanSelectionLocked.CheckedChanged += checkBoxFanSelectionLocked_CheckedChanged;
                }
                else
                {
                    // With no data, only the supplier choice is re-enabled, and edits are no
                    // longer written into the previous data.
                    base.Data = null;
                    enumComboSupplier.Enabled = true;
                }                          
            }
        }

        private void onDataChanged(object sender, EventArgs e)
        {
            if (data != null)
            {
                // The supplier is stored as FanSuppliers, while the setter shows it as
                // FanSuppliersUI.
                data.FanSupplier = (FanSuppliers)enumComboSupplier.Value;
                data.MinFanReserve = numericEditBoxMin.Value;
                data.MaxFanReserve = numericEditBoxMax.Value;
                
                // Invoke event
                if (this.DataChanged != null)
                    this.DataChanged(this, e);
            }
        }

        private System.ComponentModel.IContainer components = null;

        public FanFrameControl()
        {
            InitializeComponent();

            enumComboSupplier.Initialize(typeof(AirDimData), typeof(FanSuppliersUI), "SelectedFanSupplier");
        }

        /// <summary>
        /// Assumes data is assigned, since both branches write into it.
        /// </summary>
        private void checkBoxFanSelectionLocked_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxFanSelectionLocked.Checked)
            {
                if (!this.Data.Calculated || data.AirUnit.SupplyFan.CalculateId == null)
                {
                    // Unchecking here re-enters this handler, which runs the unlock branch and
                    // raises DataChanged before the message appears. This call then raises
                    // DataChanged again.
                    checkBoxFanSelectionLocked.Checked = false;
                    MessageBox.Show("Systemet måste vara beräknat innan komponenter kan låsas", "Kan inte låsa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Both the supply and exhaust fans are recorded, so a saved lock can be
                    // restored. The Data setter keys only on the supply id.
                    data.FanSupplyCalculateId = data.AirUnit.SupplyFan.CalculateId;
                    data.FanSupplyArticleNumber = data.AirUnit.SupplyFan.SupplierArtNo;

                    data.FanExhaustCalculateId = data.AirUnit.ExhaustFan.CalculateId;
                    data.FanExhaustArticleNumber = data.AirUnit.ExhaustFan.SupplierArtNo;
                    ToggleSelectionLocked(true, false);	
                }
            }
            else
            {
                data.FanSupplyCalculateId = null;
                data.FanSupplyArticleNumber = null;

                data.FanExhaustCalculateId = null;
                data.FanExhaustArticleNumber = null;
                ToggleSelectionLocked(false, false);
            }

            // Invoke event
            if (this.DataChanged != null)
                this.DataChanged(this, e);
        }

        /// <summary>
        /// Requires a non-null Parent, because Parent.Parent is read without a check. setSelection
        /// is true only from the Data setter, where the box must be made to match stored state.
        /// From the checkbox handler the box already shows the user's choice.
        /// </summary>
        private void ToggleSelectionLocked(bool isLocked, bool setSelection)
        {
            var configPage = this.Parent.Parent as ConfigPage;

            if (isLocked)
            {
                enumComboSupplier.Enabled = false;
                numericEditBoxMin.Enabled = false;
                numericEditBoxMax.Enabled = false;
                if (configPage != null)
                    configPage.DisableSizeSelection();
                if (setSelection)
                    checkBoxFanSelectionLocked.Checked = true;
            }
            else
            {
                enumComboSupplier.Enabled = true;
                numericEditBoxMin.Enabled = true;
                numericEditBoxMax.Enabled = true;
                if (configPage != null)
                    configPage.EnableSizeSelection();
                if (setSelection)
                    checkBoxFanSelectionLocked.Checked = false;

                // Any unlock marks the data as not calculated, so it must be calculated again
                // before it can be locked.
                this.Data.Calculated = false;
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
            this.enumComboSupplier = new EnumCombo();
            this.numericEditBoxMin = new AirCon.Controls.NumericEditBox();
            this.numericEditBoxMax = new AirCon.Controls.NumericEditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxFanSelectionLocked = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditBoxMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditBoxMax)).BeginInit();
            this.SuspendLayout();
            // 
            // enumComboSupplier
            // 
            this.enumComboSupplier.AutoSize = true;
            this.enumComboSupplier.BackColor = System.Drawing.Color.Transparent;
            this.enumComboSupplier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enumComboSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enumComboSupplier.Location = new System.Drawing.Point(7, 9);
            this.enumComboSupplier.Margin = new System.Windows.Forms.Padding(4);
            this.enumComboSupplier.Name = "enumComboSupplier";
            this.enumComboSupplier.Size = new System.Drawing.Size(169, 25);
            this.enumComboSupplier.TabIndex = 1;
            this.enumComboSupplier.Value = null;
            this.enumComboSupplier.ValueChanged += new System.EventHandler(this.onDataChanged);
            // 
            // numericEditBoxMin
            // 
            this.numericEditBoxMin.Location = new System.Drawing.Point(37, 56);
            this.numericEditBoxMin.Name = "numericEditBoxMin";
            this.numericEditBoxMin.Size = new System.Drawing.Size(44, 20);
            this.numericEditBoxMin.TabIndex = 2;
            this.numericEditBoxMin.ValueChanged += new System.EventHandler(this.onDataChanged);
            // 
            // numericEditBoxMax
            // 
            this.numericEditBoxMax.Location = new System.Drawing.Point(131, 56);
            this.numericEditBoxMax.Name = "numericEditBoxMax";
            this.numericEditBoxMax.Size = new System.Drawing.Size(44, 20);
            this.numericEditBoxMax.TabIndex = 3;
            this.numericEditBoxMax.ValueChanged += new System.EventHandler(this.onDataChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Önskad varvtalsreserv";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "min";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(99, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 17);
            this.label3.TabIndex = 10;
            this.label3.Text = "max";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxFanSelectionLocked
            // 
            this.checkBoxFanSelectionLocked.AutoSize = true;
            this.checkBoxFanSelectionLocked.Location = new System.Drawing.Point(7, 85);
            this.checkBoxFanSelectionLocked.Name = "checkBoxFanSelectionLocked";
            this.checkBoxFanSelectionLocked.Size = new System.Drawing.Size(104, 17);
            this.checkBoxFanSelectionLocked.TabIndex = 4;
            this.checkBoxFanSelectionLocked.Text = "Lås valda fläktar";
            this.checkBoxFanSelectionLocked.UseVisualStyleBackColor = true;
            this.checkBoxFanSelectionLocked.CheckedChanged += new System.EventHandler(this.checkBoxFanSelectionLocked_CheckedChanged);
            // 
            // FanFrameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxFanSelectionLocked);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericEditBoxMax);
            this.Controls.Add(this.numericEditBoxMin);
            this.Controls.Add(this.enumComboSupplier);
            this.Name = "FanFrameControl";
            this.Size = new System.Drawing.Size(184, 108);
            ((System.ComponentModel.ISupportInitialize)(this.numericEditBoxMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditBoxMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
