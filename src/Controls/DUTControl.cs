/*
 * Lets the user pick a town's DUT value or type one, and pick an operating-hours preset that fills
 * an hours box. The town list starts with one entry. The first time the list drops down, it is
 * filled from the StaticData climate table. Choosing a town writes its DUT into edDUT, and editing
 * edDUT moves the list back to its first entry. Each handler detaches the other while it writes,
 * so the two never trigger each other.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using AirCon.Configurator.Controls;
using AirCon.Data;
using System.Globalization;


#endregion

namespace AirCon.Controls
{
    /// <summary>
    /// Summary description for DUTControl.
    /// </summary>
    public class DUTControl : FrameControl
    {
        private Label label1;
        private Label label2;
        private NumericEditBox edHours;
        private NumericEditBox edDUT;
        private ComboBox comboBoxCity;
        private ComboBox comboBoxHours;

        private string PROGRAM_DATA_PATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\SyvoLix\" + "SystemApplication";


        /// <summary>
        /// Maps each town list entry to its DUT. The first key is the localized default entry,
        /// whose value is 0.
        /// </summary>
        private Dictionary<string, decimal> DutData = new Dictionary<string,decimal>();

        private System.ComponentModel.IContainer components = null;

        public DUTControl()
        {
            InitializeComponent();
            comboBoxCity.SelectedIndex = 0;
            // Moving from no selection to index 0 fires comboBoxHours_SelectedIndexChanged, so
            // edHours starts at 0. The town selection finds no DutData entry yet and leaves edDUT
            // alone.
            comboBoxHours.SelectedIndex = 0;
        }

        private void LoadDutData()
        {
            DutData.Clear();

            DutData.Add(Language._("Ortens DUT"), 0.0M);

            IEnumerable<PromasterApi.Ct_ClimateDataRow> rows = PromasterApi.StaticDataManager.GetTable<PromasterApi.Ct_ClimateDataRow>("ct_ClimateData", "StaticData");
            foreach (PromasterApi.Ct_ClimateDataRow row in rows)
            {
                string city = row.City;
                // A town name already present makes Add throw ArgumentException.
                DutData.Add(city, Convert.ToDecimal(row.Dut, CultureInfo.InvariantCulture));
            }

            comboBoxCity.Items.Clear();
            foreach (string key in DutData.Keys)
                comboBoxCity.Items.Add(key);

            comboBoxCity.SelectedIndex = 0;
            // After Clear the selection is -1, so setting index 0 fires
            // comboBoxCity_SelectedValueChanged and sets edDUT to 0. If another hours preset was
            // chosen, resetting it also sets edHours to 0.
            comboBoxHours.SelectedIndex = 0;
        }

        private void comboBoxCity_SelectedValueChanged(object sender, EventArgs e)
        {
            decimal dut = 0;
            // Text that is not a DutData key, as before the table is loaded, leaves edDUT
            // unchanged.
            if (DutData.TryGetValue(comboBoxCity.Text, out dut))
            {
                edDUT.ValueChanged -= new EventHandler(edDUT_ValueChanged);                                                                   
                edDUT.Value = dut;                
                edDUT.ValueChanged += new EventHandler(edDUT_ValueChanged);
            }                      
        }

        private void edDUT_ValueChanged(object sender, EventArgs e)
        {
            comboBoxCity.SelectedValueChanged -= new EventHandler(comboBoxCity_SelectedValueChanged);                        
            comboBoxCity.SelectedIndex = 0;                             
            comboBoxCity.SelectedValueChanged += new EventHandler(comboBoxCity_SelectedValueChanged);            
        }

        private void comboBoxHours_SelectedIndexChanged(object sender, EventArgs e)
        {        
            // Index 1 is every hour of a 365-day year (365 × 24 = 8760), which is also edHours'
            // Maximum.
            switch (comboBoxHours.SelectedIndex)
            {
                case 0: // Drifttimmar/år
                    edHours.Value = 0;
                    break;
                case 1:
                    edHours.Value = 8760;
                    break;
                case 2:
                    edHours.Value = 3000;                    
                    break;
            }
        }

        private void comboBoxCity_DropDown(object sender, EventArgs e)
        {
            // A list holding only the designer's single entry means the table is not loaded yet.
            // Later drops reuse the list.
            if (comboBoxCity.Items.Count < 2)
                LoadDutData();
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edHours = new AirCon.Controls.NumericEditBox();
            this.edDUT = new AirCon.Controls.NumericEditBox();
            this.comboBoxCity = new System.Windows.Forms.ComboBox();
            this.comboBoxHours = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.edHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDUT)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Energiberäkning";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "DUT";
            this.label2.Visible = false;
            // 
            // edHours
            // 
            this.edHours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edHours.Increment = new decimal(new int[] {
            91,
            0,
            0,
            0});
            this.edHours.Location = new System.Drawing.Point(116, 66);
            this.edHours.Maximum = new decimal(new int[] {
            8760,
            0,
            0,
            0});
            this.edHours.Name = "edHours";
            this.edHours.Size = new System.Drawing.Size(59, 22);
            this.edHours.TabIndex = 76;
            // 
            // edDUT
            // 
            this.edDUT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edDUT.DecimalPlaces = 1;
            this.edDUT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDUT.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.edDUT.Location = new System.Drawing.Point(116, 36);
            this.edDUT.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.edDUT.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.edDUT.Name = "edDUT";
            this.edDUT.Size = new System.Drawing.Size(59, 22);
            this.edDUT.TabIndex = 75;
            this.edDUT.ValueChanged += new System.EventHandler(this.edDUT_ValueChanged);
            // 
            // comboBoxCity
            // 
            this.comboBoxCity.BackColor = System.Drawing.Color.DimGray;
            this.comboBoxCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCity.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.comboBoxCity.FormattingEnabled = true;
            this.comboBoxCity.Items.AddRange(new object[] {
            "Ortens DUT"});
            this.comboBoxCity.Location = new System.Drawing.Point(11, 37);
            this.comboBoxCity.MaxDropDownItems = 21;
            this.comboBoxCity.Name = "comboBoxCity";
            this.comboBoxCity.Size = new System.Drawing.Size(99, 21);
            this.comboBoxCity.TabIndex = 77;
            this.comboBoxCity.DropDown += new System.EventHandler(this.comboBoxCity_DropDown);
            this.comboBoxCity.SelectedValueChanged += new System.EventHandler(this.comboBoxCity_SelectedValueChanged);
            // 
            // comboBoxHours
            // 
            this.comboBoxHours.BackColor = System.Drawing.Color.DimGray;
            this.comboBoxHours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHours.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxHours.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.comboBoxHours.FormattingEnabled = true;
            this.comboBoxHours.Items.AddRange(new object[] {
            "Drifttimmar / år",
            "Bostad",
            "Kontor"});
            this.comboBoxHours.Location = new System.Drawing.Point(11, 67);
            this.comboBoxHours.MaxDropDownItems = 21;
            this.comboBoxHours.Name = "comboBoxHours";
            this.comboBoxHours.Size = new System.Drawing.Size(99, 21);
            this.comboBoxHours.TabIndex = 78;
            this.comboBoxHours.SelectedIndexChanged += new System.EventHandler(this.comboBoxHours_SelectedIndexChanged);
            // 
            // DUTControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxHours);
            this.Controls.Add(this.comboBoxCity);
            this.Controls.Add(this.edHours);
            this.Controls.Add(this.edDUT);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "DUTControl";
            this.Size = new System.Drawing.Size(184, 100);
            ((System.ComponentModel.ISupportInitialize)(this.edHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edDUT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }


}
