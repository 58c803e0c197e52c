/*
 * Edits AirDimData.Memo in a multiline box, writing each text change straight into Memo without
 * raising any change event of its own.
 */
using System;
using System.Windows.Forms;
using AirCon.Data;

namespace AirCon.Controls
{
    /// <summary>
    /// Free text about the unit (Memo).
    /// </summary>
    public class MemoControl : FrameControl
    {
        private Label labelCaption;
        private TextBox textBoxMemo;

        public override AirDimData Data
        {
            get { return base.Data; }
            set
            {
                base.Data = null;
                if (value != null)
                    textBoxMemo.Text = value.Memo ?? "";
                base.Data = value;
            }
        }

        public MemoControl()
        {
            InitializeComponent();
        }

        private void textBoxMemo_TextChanged(object sender, EventArgs e)
        {
            // Owners learn of memo edits only by reading Memo, since no event is raised here.
            if (data != null)
                data.Memo = textBoxMemo.Text;
        }

        private void InitializeComponent()
        {
            this.labelCaption = NewCaption("Kommentar");
            this.textBoxMemo = new TextBox();
            this.SuspendLayout();
            // 
            // textBoxMemo
            // 
            this.textBoxMemo.Dock = DockStyle.Fill;
            this.textBoxMemo.Multiline = true;
            this.textBoxMemo.ScrollBars = ScrollBars.Vertical;
            this.textBoxMemo.TabIndex = 1;
            this.textBoxMemo.TextChanged += new EventHandler(this.textBoxMemo_TextChanged);
            // 
            // MemoControl
            // 
            this.Controls.Add(this.textBoxMemo);
            this.Controls.Add(this.labelCaption);
            this.Name = "MemoControl";
            this.Size = new System.Drawing.Size(234, 100);
            this.ResumeLayout(false);
        }
    }
}
