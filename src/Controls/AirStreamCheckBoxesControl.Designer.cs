namespace AirCon.Controls
{
    partial class AirStreamCheckBoxesControl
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
            this.checkBoxOutdoor = new System.Windows.Forms.CheckBox();
            this.checkBoxExhaust = new System.Windows.Forms.CheckBox();
            this.checkBoxSupply = new System.Windows.Forms.CheckBox();
            this.checkBoxExtract = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxOutdoor
            // 
            this.checkBoxOutdoor.AutoSize = true;
            this.checkBoxOutdoor.BackColor = System.Drawing.Color.White;
            this.checkBoxOutdoor.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxOutdoor.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.checkBoxOutdoor.FlatAppearance.CheckedBackColor = System.Drawing.Color.Orange;
            this.checkBoxOutdoor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxOutdoor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxOutdoor.ForeColor = System.Drawing.Color.Black;
            this.checkBoxOutdoor.Location = new System.Drawing.Point(7, 7);
            this.checkBoxOutdoor.Name = "checkBoxOutdoor";
            this.checkBoxOutdoor.Size = new System.Drawing.Size(12, 11);
            this.checkBoxOutdoor.TabIndex = 0;
            this.checkBoxOutdoor.Tag = "UL";
            this.checkBoxOutdoor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxOutdoor.UseVisualStyleBackColor = false;
            this.checkBoxOutdoor.CheckedChanged += new System.EventHandler(this.checkBoxOutdoor_CheckedChanged);
            // 
            // checkBoxExhaust
            // 
            this.checkBoxExhaust.AutoSize = true;
            this.checkBoxExhaust.BackColor = System.Drawing.Color.White;
            this.checkBoxExhaust.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxExhaust.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.checkBoxExhaust.FlatAppearance.CheckedBackColor = System.Drawing.Color.Orange;
            this.checkBoxExhaust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxExhaust.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxExhaust.ForeColor = System.Drawing.Color.Black;
            this.checkBoxExhaust.Location = new System.Drawing.Point(28, 7);
            this.checkBoxExhaust.Name = "checkBoxExhaust";
            this.checkBoxExhaust.Size = new System.Drawing.Size(12, 11);
            this.checkBoxExhaust.TabIndex = 1;
            this.checkBoxExhaust.Tag = "AL";
            this.checkBoxExhaust.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxExhaust.UseVisualStyleBackColor = false;
            this.checkBoxExhaust.CheckedChanged += new System.EventHandler(this.checkBoxExhaust_CheckedChanged);
            // 
            // checkBoxSupply
            // 
            this.checkBoxSupply.AutoSize = true;
            this.checkBoxSupply.BackColor = System.Drawing.Color.White;
            this.checkBoxSupply.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSupply.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.checkBoxSupply.FlatAppearance.CheckedBackColor = System.Drawing.Color.Orange;
            this.checkBoxSupply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxSupply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSupply.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSupply.Location = new System.Drawing.Point(49, 7);
            this.checkBoxSupply.Name = "checkBoxSupply";
            this.checkBoxSupply.Size = new System.Drawing.Size(12, 11);
            this.checkBoxSupply.TabIndex = 2;
            this.checkBoxSupply.Tag = "TL";
            this.checkBoxSupply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxSupply.UseVisualStyleBackColor = false;
            this.checkBoxSupply.CheckedChanged += new System.EventHandler(this.checkBoxSupply_CheckedChanged);
            // 
            // checkBoxExtract
            // 
            this.checkBoxExtract.AutoSize = true;
            this.checkBoxExtract.BackColor = System.Drawing.Color.White;
            this.checkBoxExtract.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxExtract.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.checkBoxExtract.FlatAppearance.CheckedBackColor = System.Drawing.Color.Orange;
            this.checkBoxExtract.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxExtract.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxExtract.ForeColor = System.Drawing.Color.Black;
            this.checkBoxExtract.Location = new System.Drawing.Point(70, 7);
            this.checkBoxExtract.Name = "checkBoxExtract";
            this.checkBoxExtract.Size = new System.Drawing.Size(12, 11);
            this.checkBoxExtract.TabIndex = 3;
            this.checkBoxExtract.Tag = "FL";
            this.checkBoxExtract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxExtract.UseVisualStyleBackColor = false;
            this.checkBoxExtract.CheckedChanged += new System.EventHandler(this.checkBoxExtract_CheckedChanged);
            // 
            // AirStreamCheckBoxesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.checkBoxExtract);
            this.Controls.Add(this.checkBoxSupply);
            this.Controls.Add(this.checkBoxExhaust);
            this.Controls.Add(this.checkBoxOutdoor);
            this.Name = "AirStreamCheckBoxesControl";
            this.Size = new System.Drawing.Size(85, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxOutdoor;
        private System.Windows.Forms.CheckBox checkBoxExhaust;
        private System.Windows.Forms.CheckBox checkBoxSupply;
        private System.Windows.Forms.CheckBox checkBoxExtract;
    }
}
