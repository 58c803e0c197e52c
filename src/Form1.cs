using System;
using System.Windows.Forms;
using AirCon.Data;
using AirCon.Pages;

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

        private TabControl pagePanel;
        private TabPage tabSerie;
        private TabPage tabConfig;
        private TabPage tabTechData;
        private TabPage tabExtras;
        private TabPage tabPrice;
        private AccessoriesPage accessoriesPage;
        private PricePage pricePage;
        private FlowLayoutPanel seriePanel;
        private ConfigPage configPage;
        private PropertyGrid propertyGrid1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusLabelPCode;
        private ToolStripProgressBar progressBar1;
        private ToolStripStatusLabel statusLabelProgress;

        public Form1()
        {
            InitializeComponent();
            currentUnit = AHUX.AddNewAggregate();
            foreach (AggSeries serie in new AggSeries[] { AggSeries.ZizeI, AggSeries.ZizeIa, AggSeries.ZizeT })
            {
                Button button = new Button();
                button.Size = new System.Drawing.Size(160, 60);
                button.Text = EnumConverterEx.GetEnumDescription(serie);
                button.Tag = serie;
                button.Click += new EventHandler(serieButton_Click);
                seriePanel.Controls.Add(button);
            }
            // Prices are offered only to those who may see them.
            if (Program.PriceMode != PriceModes.Enabled)
                pagePanel.TabPages.Remove(tabPrice);
            ShowPCode();
        }

        /// <summary>
        /// Sets the series of the current unit and shows its configuration. A size and fans of
        /// another series do not stay chosen.
        /// </summary>
        public void SelectSerie(AggSeries serie)
        {
            if (currentUnit.AggSerie != serie)
            {
                currentUnit.AggSize = "";
                currentUnit.FanSupplyCalculateId = currentUnit.FanExhaustCalculateId = null;
                currentUnit.FanSupplyArticleNumber = currentUnit.FanExhaustArticleNumber = null;
            }
            currentUnit.AggSerie = serie;
            configPage.Data = currentUnit;
            accessoriesPage.Data = currentUnit;
            propertyGrid1.SelectedObject = currentUnit;
            currentUnit.ActiveGrid = propertyGrid1;
            AHUX.Changed = true;
            pagePanel.SelectedTab = tabConfig;
            ShowPCode();
        }

        private void serieButton_Click(object sender, EventArgs e)
        {
            SelectSerie((AggSeries)((Button)sender).Tag);
        }

        private void pagePanel_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The unit is configured only once its series is chosen, and priced once its size is.
            if (e.TabPage != tabSerie && configPage.Data == null || e.TabPage == tabPrice && currentUnit.AggSize == "")
                e.Cancel = true;
        }

        private void page_ValueChanged(object sender, EventArgs e)
        {
            AHUX.Changed = true;
            propertyGrid1.Refresh();
            ShowPCode();
            if (pricePage.Data != null)
                pricePage.OnDataChanged(sender, e);
        }

        private void pagePanel_Selected(object sender, TabControlEventArgs e)
        {
            // The price list is made for the unit as it is when the page is shown.
            if (e.TabPage == tabPrice)
            {
                // The grid's window is made before the grid is filled: made later, it is bound
                // again and loses its headers and styles.
                foreach (Control c in pricePage.Controls)
                {
                    IntPtr handle = c.Handle;
                }
                pricePage.Data = currentUnit;
            }
        }

        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            configPage.CalcDependent_DataChanged(propertyGrid1, e);
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // The trace window opens after the main window, which stays the first open form, in
            // its lower right corner.
            if (Program.ProgramMode == ProgramModes.Advanced)
            {
                TraceForm trace = new TraceForm();
                trace.StartPosition = FormStartPosition.Manual;
                trace.Location = new System.Drawing.Point(Right - trace.Width, Bottom - trace.Height);
                trace.Show(this);
            }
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
            this.pagePanel = new System.Windows.Forms.TabControl();
            this.tabSerie = new System.Windows.Forms.TabPage();
            this.tabConfig = new System.Windows.Forms.TabPage();
            this.tabTechData = new System.Windows.Forms.TabPage();
            this.seriePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tabExtras = new System.Windows.Forms.TabPage();
            this.tabPrice = new System.Windows.Forms.TabPage();
            this.accessoriesPage = new AirCon.Pages.AccessoriesPage();
            this.pricePage = new AirCon.Pages.PricePage();
            this.configPage = new AirCon.Pages.ConfigPage();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelPCode = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabelProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pagePanel
            // 
            this.pagePanel.Controls.Add(this.tabSerie);
            this.pagePanel.Controls.Add(this.tabConfig);
            this.pagePanel.Controls.Add(this.tabExtras);
            this.pagePanel.Controls.Add(this.tabTechData);
            this.pagePanel.Controls.Add(this.tabPrice);
            this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.pagePanel_Selecting);
            this.pagePanel.Selected += new System.Windows.Forms.TabControlEventHandler(this.pagePanel_Selected);
            // 
            // tabSerie
            // 
            this.tabSerie.Controls.Add(this.seriePanel);
            this.tabSerie.Name = "tabSerie";
            this.tabSerie.Text = "Serie";
            // 
            // seriePanel
            // 
            this.seriePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seriePanel.Name = "seriePanel";
            this.seriePanel.Padding = new System.Windows.Forms.Padding(20);
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.configPage);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Text = "Konfigurering";
            // 
            // configPage
            // 
            this.configPage.Name = "configPage";
            this.configPage.ValueChanged += new System.EventHandler(this.page_ValueChanged);
            // 
            // tabExtras
            // 
            this.tabExtras.Controls.Add(this.accessoriesPage);
            this.tabExtras.Name = "tabExtras";
            this.tabExtras.Text = "Tillbehör";
            // 
            // accessoriesPage
            // 
            this.accessoriesPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accessoriesPage.Name = "accessoriesPage";
            this.accessoriesPage.ValueChanged += new System.EventHandler(this.page_ValueChanged);
            // 
            // tabPrice
            // 
            this.tabPrice.Controls.Add(this.pricePage);
            this.tabPrice.Name = "tabPrice";
            this.tabPrice.Text = "Pris";
            // 
            // pricePage
            // 
            this.pricePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pricePage.Name = "pricePage";
            // 
            // tabTechData
            // 
            this.tabTechData.Controls.Add(this.propertyGrid1);
            this.tabTechData.Name = "tabTechData";
            this.tabTechData.Text = "Teknisk data";
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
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
            this.ClientSize = new System.Drawing.Size(1240, 880);
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AirCon";
            this.Shown += new System.EventHandler(this.Form1_Shown);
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
