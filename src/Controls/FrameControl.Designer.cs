namespace AirCon.Controls
{
    partial class FrameControl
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
            this.SuspendLayout();
            // 
            // FrameControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Name = "FrameControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(184, 100);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.Enter += new System.EventHandler(this.Frame_Enter);
            this.Leave += new System.EventHandler(this.Frame_Leave);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.UserControl1_Validating);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
