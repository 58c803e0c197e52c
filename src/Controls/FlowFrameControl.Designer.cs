namespace AirCon.Controls
{
    partial class FlowFrameControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }       

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowFrameControl));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCaption = new System.Windows.Forms.Label();
            this.labelFlowUnit = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edSAflow = new AirCon.Controls.NumericEditBox();
            this.edEAflow = new AirCon.Controls.NumericEditBox();
            this.edSApa = new AirCon.Controls.NumericEditBox();
            this.edEApa = new AirCon.Controls.NumericEditBox();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.edSAflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEAflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSApa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEApa)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(38, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Tilluft";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(93, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Frånluft";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCaption
            // 
            this.labelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCaption.Location = new System.Drawing.Point(3, 3);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(146, 17);
            this.labelCaption.TabIndex = 6;
            this.labelCaption.Text = "Caption";
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelFlowUnit
            // 
            this.labelFlowUnit.AutoSize = true;
            this.labelFlowUnit.Location = new System.Drawing.Point(6, 42);
            this.labelFlowUnit.Name = "labelFlowUnit";
            this.labelFlowUnit.Size = new System.Drawing.Size(31, 13);
            this.labelFlowUnit.TabIndex = 7;
            this.labelFlowUnit.Text = "m3/s";
            this.labelFlowUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Pa";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edSAflow
            // 
            this.edSAflow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edSAflow.DecimalPlaces = 2;
            this.edSAflow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSAflow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.edSAflow.Location = new System.Drawing.Point(39, 37);
            this.edSAflow.Name = "edSAflow";
            this.edSAflow.Size = new System.Drawing.Size(48, 22);
            this.edSAflow.TabIndex = 72;
            this.edSAflow.ValueChanged += new System.EventHandler(this.edSAflow_ValueChanged);
            // 
            // edEAflow
            // 
            this.edEAflow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edEAflow.DecimalPlaces = 2;
            this.edEAflow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edEAflow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.edEAflow.Location = new System.Drawing.Point(94, 37);
            this.edEAflow.Name = "edEAflow";
            this.edEAflow.Size = new System.Drawing.Size(48, 22);
            this.edEAflow.TabIndex = 73;
            this.edEAflow.ValueChanged += new System.EventHandler(this.edEAflow_ValueChanged);
            // 
            // edSApa
            // 
            this.edSApa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edSApa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edSApa.Location = new System.Drawing.Point(39, 67);
            this.edSApa.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.edSApa.Name = "edSApa";
            this.edSApa.Size = new System.Drawing.Size(48, 22);
            this.edSApa.TabIndex = 74;
            this.edSApa.ValueChanged += new System.EventHandler(this.edSApa_ValueChanged);
            // 
            // edEApa
            // 
            this.edEApa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.edEApa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edEApa.Location = new System.Drawing.Point(94, 67);
            this.edEApa.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.edEApa.Name = "edEApa";
            this.edEApa.Size = new System.Drawing.Size(48, 22);
            this.edEApa.TabIndex = 75;
            this.edEApa.ValueChanged += new System.EventHandler(this.edEApa_ValueChanged);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(16, 16);
            this.button1.TabIndex = 76;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FlowFrameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.edEApa);
            this.Controls.Add(this.edSApa);
            this.Controls.Add(this.edEAflow);
            this.Controls.Add(this.edSAflow);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelFlowUnit);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FlowFrameControl";
            this.Size = new System.Drawing.Size(152, 100);
            this.Enter += new System.EventHandler(this.FlowFrameControl_Enter);
            this.Leave += new System.EventHandler(this.FlowFrameControl_Leave);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.FlowFrameControl_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.edSAflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEAflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSApa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEApa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.Label labelFlowUnit;
        private System.Windows.Forms.Label label3;
        private NumericEditBox edSAflow;
        private NumericEditBox edEAflow;
        private NumericEditBox edSApa;
        private NumericEditBox edEApa;
        private System.Windows.Forms.Button button1;
    }
}
