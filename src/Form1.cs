using System;
using System.Windows.Forms;
using AirCon.Data;

namespace AirCon
{
    /// <summary>
    /// Main window: holds the open project, the page area and the status strip with the product
    /// code and the calculation progress.
    /// </summary>
    public class Form1 : Form
    {
        public AHUXdocument AHUX = new AHUXdocument();
        public CalculateForm CalcForm;
        public string DrawingImageUri = "";

        private AirDimData currentUnit;

        private Panel pagePanel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabelPCode;
        private ToolStripProgressBar progressBar1;
        private ToolStripStatusLabel statusLabelProgress;

        public Form1()
        {
            InitializeComponent();
            currentUnit = AHUX.AddNewAggregate();
            ShowPCode();
        }

        public AirDimData CurrentUnit { get { return currentUnit; } }

        public void ShowPCode()
        {
            statusLabelPCode.Text = currentUnit != null ? currentUnit.ProductCode : "";
        }

        public void ShowProgress(string text)
        {
            statusLabelProgress.Text = text;
            statusStrip1.Refresh();
            Application.DoEvents();
        }

        public void StartProgress(int max)
        {
            progressBar1.Maximum = Math.Max(max, 1);
            progressBar1.Value = 0;
            progressBar1.Visible = true;
        }

        public void StepProgress()
        {
            if (progressBar1.Value < progressBar1.Maximum)
                progressBar1.Value += 1;
            statusStrip1.Refresh();
            Application.DoEvents();
        }

        public void LabelProgress(string text)
        {
            ShowProgress(text);
        }

        public void EndProgress()
        {
            progressBar1.Value = 0;
            progressBar1.Visible = false;
            statusLabelProgress.Text = "";
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pagePanel = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelPCode = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabelProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pagePanel
            // 
            this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePanel.Name = "pagePanel";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelPCode,
            this.progressBar1,
            this.statusLabelProgress});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // statusLabelPCode
            // 
            this.statusLabelPCode.Name = "statusLabelPCode";
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(200, 16);
            this.progressBar1.Visible = false;
            // 
            // statusLabelProgress
            // 
            this.statusLabelProgress.Name = "statusLabelProgress";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AirCon";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Trace window for the fan selection; the callers find it by its name "TraceForm".
    /// </summary>
    public class TraceForm : Form
    {
        private TextBox textBox1 = new TextBox();

        public TraceForm()
        {
            Name = "TraceForm";
            Text = "Trace";
            ClientSize = new System.Drawing.Size(600, 500);
            textBox1.Multiline = true;
            textBox1.ScrollBars = ScrollBars.Both;
            textBox1.WordWrap = false;
            textBox1.Dock = DockStyle.Fill;
            Controls.Add(textBox1);
        }

        public void Add(string line)
        {
            textBox1.AppendText(line + Environment.NewLine);
        }
    }

    /// <summary>
    /// Window for a selected drawing object.
    /// </summary>
    public class DwgObjectForm : Form
    {
        public DwgObjectForm()
        {
            Name = "DwgObjectForm";
            Text = "Objekt";
        }
    }
}
