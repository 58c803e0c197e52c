/*
 * Runs the main window: it keeps the open project and one current unit from it, hands that unit to
 * the configuration, accessories, report and property pages, and tracks whether the project has
 * unsaved changes. Every action that would drop the open project (new, open, language change,
 * closing) first goes through AskToSave. Any change of current unit is followed by ShowUnit and
 * ShowProject. ShowUnit restores the Changed flag it found, so code that really edits the project
 * sets Changed after calling it. The progress methods let long work on the UI thread repaint the
 * status strip while it runs.
 */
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
        /// <summary>
        /// The open project. NewProject replaces the whole object, while OpenProject reads a file
        /// into this same object.
        /// </summary>
        public AHUXdocument AHUX = new AHUXdocument();
        public CalculateForm CalcForm;

        /// <summary>
        /// The picture of the current unit, as the configuration page shows it, in a file.
        /// </summary>
        public string DrawingImageUri
        {
            get { return configPage.Data == null ? "" : configPage.DrawingImageUri; }
        }

        /// <summary>
        /// After the constructor this is always a unit taken from AHUX, through AddNewAggregate,
        /// Aggregate(0) or Aggregate(name). Several methods rely on it not being null, such as
        /// pagePanel_Selecting reading its AggSize.
        /// </summary>
        private AirDimData currentUnit;

        private TabControl pagePanel;
        private TabPage tabSerie;
        private TabPage tabConfig;
        private TabPage tabTechData;
        private TabPage tabExtras;
        private TabPage tabPrice;
        private TabPage tabReport;
        private ReportPage reportPage;
        private Panel projectPanel;
        private Label labelProject;
        private TextBox textComment;
        private Label labelComment;
        private ListBox listUnits;
        private Button buttonNewUnit;
        private Button buttonMoveUp;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuSettings;
        /// <summary>
        /// True while ShowProject refills the unit list and comment box, so that their change
        /// events neither select a unit nor mark the project changed.
        /// </summary>
        private bool refreshing;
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
            // The first unit becomes current, but the constructor calls ShowProject and not
            // ShowUnit. configPage.Data therefore stays null, and only the series page can be
            // opened until a series is chosen.
            currentUnit = AHUX.AddNewAggregate();
            foreach (AggSeries serie in new AggSeries[] { AggSeries.ZizeI, AggSeries.ZizeIa, AggSeries.ZizeT })
            {
                Button button = new Button();
                button.Size = new System.Drawing.Size(160, 60);
                button.Text = EnumConverterEx.GetEnumDescription(serie);
                // The series rides in the button's Tag, and serieButton_Click casts it back to
                // pass it to SelectSerie.
                button.Tag = serie;
                button.Click += new EventHandler(serieButton_Click);
                seriePanel.Controls.Add(button);
            }
            // Prices are offered only to those who may see them.
            if (Program.PriceMode != PriceModes.Enabled)
                pagePanel.TabPages.Remove(tabPrice);
            CreateMenus();
            Language.TranslateControl(this);
            foreach (TabPage page in pagePanel.TabPages)
                page.Text = Language._(page.Text);
            ShowProject();
        }

        private void CreateMenus()
        {
            menuFile.DropDownItems.Add("Nytt projekt", null, (s, e) => { if (AskToSave()) NewProject(); });
            // The path is asked before the save question, so cancelling the file dialog never
            // brings up that question. Answering Cancel to the question leaves the open project as
            // it is.
            menuFile.DropDownItems.Add("Öppna...", null, (s, e) => { string path = AskPath(new OpenFileDialog(), "Projekt|*.ahux"); if (path != null && AskToSave()) OpenProject(path); });
            menuFile.DropDownItems.Add("Spara", null, (s, e) => Save());
            menuFile.DropDownItems.Add("Spara som...", null, (s, e) => SaveAs());
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            // Only the current unit is written, not the whole project.
            menuFile.DropDownItems.Add("Spara teknisk data som mall...", null, (s, e) => { string path = AskPath(new SaveFileDialog(), "Mall|*.xml"); if (path != null) currentUnit.WriteToXML(path); });
            menuFile.DropDownItems.Add("Läs in mall...", null, (s, e) => { string path = AskPath(new OpenFileDialog(), "Mall|*.xml"); if (path != null) LoadTemplate(path); });
            // This only records the path in DefaultTechData.TemplateFile; nothing is loaded into
            // the current unit now.
            menuFile.DropDownItems.Add("Mall för nya aggregat...", null, (s, e) => { string path = AskPath(new OpenFileDialog(), "Mall|*.xml"); if (path != null) DefaultTechData.TemplateFile = path; });
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            menuFile.DropDownItems.Add("Avsluta", null, (s, e) => Close());

            // The defaults that new units get, and the language of the program.
            ToolStripMenuItem flowUnit = new ToolStripMenuItem("Flödesenhet");
            foreach (FlowUnits unit in Enum.GetValues(typeof(FlowUnits)))
                flowUnit.DropDownItems.Add(new ToolStripMenuItem(unit == FlowUnits.m3h ? "m3/h" : "m3/s", null, (s, e) => Settings.FlowUnit = unit) { Checked = Settings.FlowUnit == unit, CheckOnClick = true });
            ToolStripMenuItem fanSupplier = new ToolStripMenuItem("Fläktleverantör");
            foreach (FanSuppliers supplier in Enum.GetValues(typeof(FanSuppliers)))
                fanSupplier.DropDownItems.Add(new ToolStripMenuItem(EnumConverterEx.GetEnumDescription((FanSuppliersUI)supplier), null, (s, e) => Settings.FanSupplier = supplier) { Checked = Settings.FanSupplier == supplier, CheckOnClick = true });
            ToolStripMenuItem language = new ToolStripMenuItem("Språk");
            // These items are not CheckOnClick. Their ticks show the language at start only, since
            // choosing another one restarts the program.
            language.DropDownItems.Add(new ToolStripMenuItem("Svenska", null, (s, e) => ChangeLanguage(LanguageCode.SWE)) { Checked = Language.CurrentLanguage == LanguageCode.SWE });
            language.DropDownItems.Add(new ToolStripMenuItem("English", null, (s, e) => ChangeLanguage(LanguageCode.GBR)) { Checked = Language.CurrentLanguage == LanguageCode.GBR });
            menuSettings.DropDownItems.AddRange(new ToolStripItem[] { flowUnit, fanSupplier, language });
            // A chosen default is the only one ticked.
            foreach (ToolStripMenuItem menu in new[] { flowUnit, fanSupplier })
                foreach (ToolStripMenuItem item in menu.DropDownItems)
                    item.Click += (s, e) => { foreach (ToolStripMenuItem other in menu.DropDownItems) other.Checked = other == s; };
        }

        private static string AskPath(FileDialog dialog, string filter)
        {
            dialog.Filter = filter;
            // Null means the dialog was cancelled, and every caller tests for it before using the
            // path.
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        }

        /// <summary>
        /// False when unsaved work is to be kept: the user cancelled, or did not save it.
        /// </summary>
        private bool AskToSave()
        {
            if (!AHUX.Changed) return true;
            switch (MessageBox.Show(Language._("Vill du spara ändringarna i projektet?"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                // Save can itself return false, for example when the Save As dialog is cancelled.
                // The caller then stops, just as on Cancel.
                case DialogResult.Yes: return Save();
                case DialogResult.No: return true;
                default: return false;
            }
        }

        private bool Save()
        {
            // A project that was never saved has no path, so Save falls through to Save As.
            if (AHUX.FilePath == null) return SaveAs();
            SaveProject(AHUX.FilePath);
            return true;
        }

        private bool SaveAs()
        {
            string path = AskPath(new SaveFileDialog(), "Projekt|*.ahux");
            if (path == null) return false;
            SaveProject(path);
            return true;
        }

        public void NewProject()
        {
            AHUX = new AHUXdocument();
            currentUnit = AHUX.AddNewAggregate();
            NewUnits();
        }

        public void SaveProject(string path)
        {
            string message = "";
            AHUX.WriteToXML(path, ref message);
            // The path is set only after writing, so the title and project label shown by
            // ShowProject name the file just written.
            AHUX.FilePath = path;
            ShowProject();
        }

        /// <summary>
        /// A file that is not a project leaves the open one as it was.
        /// </summary>
        public bool OpenProject(string path)
        {
            string message = "";
            if (!AHUX.ReadFromXML(path, ref message))
            {
                MessageBox.Show(message, Language._("Projektet kunde inte öppnas"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The first unit of the opened project becomes current.
            currentUnit = AHUX.Aggregate(0);
            NewUnits();
            return true;
        }

        /// <summary>
        /// Another project's units: the configuration page keeps nothing of the earlier ones and
        /// shows the current unit.
        /// </summary>
        private void NewUnits()
        {
            configPage.Caching = false;
            configPage.Caching = true;
            ShowUnit();
            // Returns to the series page, since the other pages showed units that are now gone.
            pagePanel.SelectedTab = tabSerie;
            ShowProject();
        }

        public void LoadTemplate(string path)
        {
            string message = "";
            // The template is read into the current unit. On failure the method returns before
            // anything is refreshed.
            if (!currentUnit.ReadFromXML(path, ref message))
            {
                MessageBox.Show(message, Language._("Mallen kunde inte läsas"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowUnit();
            // The configuration page is told of the new values as if the user had edited them, so
            // it reacts to the template's data.
            configPage.CalcDependent_DataChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Saving the language restarts the program, which shows its windows in that language.
        /// </summary>
        private void ChangeLanguage(LanguageCode language)
        {
            // Choosing the language already in use, or cancelling the save question, does nothing.
            if (language == Language.CurrentLanguage || !AskToSave()) return;
            // Cleared so that AskToSave, which FormClosing calls, does not ask again if the
            // restart closes this window.
            AHUX.Changed = false;
            Language.CurrentLanguage = language;
            Language.SaveToRegistry();
            Program.Restart();
        }

        /// <summary>
        /// The project's file, comment and units.
        /// </summary>
        private void ShowProject()
        {
            refreshing = true;
            Text = "AirCon - " + (AHUX.FilePath ?? Language._("Nytt projekt"));
            labelProject.Text = AHUX.FileName ?? Language._("Nytt projekt");
            textComment.Text = AHUX.Comment ?? "";
            listUnits.Items.Clear();
            listUnits.Items.AddRange(AHUX.AggregateNames());
            // Setting SelectedItem raises SelectedIndexChanged, and the refreshing flag keeps that
            // from calling SelectUnit back.
            listUnits.SelectedItem = currentUnit.AggId;
            refreshing = false;
            ShowPCode();
        }

        /// <summary>
        /// Makes the unit of that name the current unit.
        /// </summary>
        public void SelectUnit(string name)
        {
            currentUnit = AHUX.Aggregate(name);
            ShowUnit();
            ShowProject();
        }

        /// <summary>
        /// Showing a unit does not change the project.
        /// </summary>
        private void ShowUnit()
        {
            // Giving the pages a unit can raise their ValueChanged, which page_ValueChanged turns
            // into Changed = true. The saved flag is put back afterwards.
            bool changed = AHUX.Changed;
            configPage.Data = currentUnit;
            accessoriesPage.Data = currentUnit;
            reportPage.Data = currentUnit;
            propertyGrid1.SelectedObject = currentUnit;
            // The unit is told which grid shows it.
            currentUnit.ActiveGrid = propertyGrid1;
            ShowPCode();
            AHUX.Changed = changed;
        }

        private void listUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!refreshing && listUnits.SelectedItem != null)
                SelectUnit((string)listUnits.SelectedItem);
        }

        private void buttonNewUnit_Click(object sender, EventArgs e)
        {
            // Changed is set before ShowUnit, which saves and restores that same true value, so
            // the project stays marked as changed.
            currentUnit = AHUX.AddNewAggregate();
            AHUX.Changed = true;
            ShowUnit();
            ShowProject();
        }

        /// <summary>
        /// Moves the current unit one place up in the project.
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            int index = AHUX.Aggregates.IndexOf(currentUnit);
            // An index of 0 (already first) or -1 (not found) leaves the order as it is. From
            // index 2, the unit is moved using the id of the unit at index 1.
            if (index < 1) return;
            AHUX.MoveAggregate(currentUnit.AggId, AHUX.Aggregate(index - 1).AggId);
            AHUX.Changed = true;
            ShowProject();
        }

        private void textComment_TextChanged(object sender, EventArgs e)
        {
            // Ignores the text that ShowProject itself puts into the box.
            if (refreshing) return;
            AHUX.Comment = textComment.Text;
            AHUX.Changed = true;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A false answer from AskToSave keeps the window open.
            if (!AskToSave())
                e.Cancel = true;
        }

        /// <summary>
        /// Sets the series of the current unit and shows its configuration. A size and fans of
        /// another series do not stay chosen.
        /// </summary>
        public void SelectSerie(AggSeries serie)
        {
            // Choosing the series the unit already has keeps its size and fans. Any other series
            // clears them.
            if (currentUnit.AggSerie != serie)
            {
                currentUnit.AggSize = "";
                currentUnit.FanSupplyCalculateId = currentUnit.FanExhaustCalculateId = null;
                currentUnit.FanSupplyArticleNumber = currentUnit.FanExhaustArticleNumber = null;
            }
            currentUnit.AggSerie = serie;
            ShowUnit();
            // Set after ShowUnit, because ShowUnit restores the flag it found.
            AHUX.Changed = true;
            pagePanel.SelectedTab = tabConfig;
        }

        private void serieButton_Click(object sender, EventArgs e)
        {
            SelectSerie((AggSeries)((Button)sender).Tag);
        }

        private void pagePanel_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The unit is configured only once its series is chosen, and priced once its size is.
            if (e.TabPage != tabSerie && configPage.Data == null || (e.TabPage == tabPrice || e.TabPage == tabReport) && currentUnit.AggSize == "")
                e.Cancel = true;
        }

        private void page_ValueChanged(object sender, EventArgs e)
        {
            AHUX.Changed = true;
            propertyGrid1.Refresh();
            ShowPCode();
            // The price page has data only once the price tab has been shown, so before that it is
            // not updated.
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
            // Edits in the property grid reach the configuration page the same way as edits made
            // on the page itself.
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
            // Shows an empty text while no unit is set.
            statusLabelPCode.Text = currentUnit != null ? currentUnit.ProductCode : "";
        }

        public void ShowProgress(string text)
        {
            statusLabelProgress.Text = text;
            // Refresh repaints the strip at once. DoEvents then handles pending window messages
            // during long work on the UI thread, which can also run other event handlers.
            statusStrip1.Refresh();
            Application.DoEvents();
        }

        public void StartProgress(int max)
        {
            // The maximum is at least 1, so StartProgress(0) gives a bar with Maximum 1.
            progressBar1.Maximum = Math.Max(max, 1);
            progressBar1.Value = 0;
            progressBar1.Visible = true;
        }

        public void StepProgress()
        {
            // Steps past the maximum are ignored: a ProgressBar throws when Value exceeds Maximum,
            // so after 3 steps with a maximum of 3, a fourth leaves the value at 3.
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
            // Resets the bar and hides it, ready for the next StartProgress.
            progressBar1.Value = 0;
            progressBar1.Visible = false;
            statusLabelProgress.Text = "";
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The tabs are added in the order series, configuration, accessories, technical data,
        /// price, report. The constructor may remove the price tab afterwards.
        /// </summary>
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
            this.tabReport = new System.Windows.Forms.TabPage();
            this.reportPage = new AirCon.Pages.ReportPage();
            this.projectPanel = new System.Windows.Forms.Panel();
            this.labelProject = new System.Windows.Forms.Label();
            this.textComment = new System.Windows.Forms.TextBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.listUnits = new System.Windows.Forms.ListBox();
            this.buttonNewUnit = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSettings = new System.Windows.Forms.ToolStripMenuItem();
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
            this.pagePanel.Controls.Add(this.tabReport);
            this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.pagePanel_Selecting);
            this.pagePanel.Selected += new System.Windows.Forms.TabControlEventHandler(this.pagePanel_Selected);
            // 
            // tabSerie
            // 
            this.tabSerie.Controls.Add(this.seriePanel);
            this.tabSerie.Controls.Add(this.projectPanel);
            this.tabSerie.Name = "tabSerie";
            this.tabSerie.Text = "Serie";
            // 
            // seriePanel
            // 
            this.seriePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seriePanel.Name = "seriePanel";
            this.seriePanel.Padding = new System.Windows.Forms.Padding(20);
            // 
            // projectPanel: the project's file, comment and units
            // 
            this.projectPanel.Controls.Add(this.listUnits);
            this.projectPanel.Controls.Add(this.buttonMoveUp);
            this.projectPanel.Controls.Add(this.buttonNewUnit);
            this.projectPanel.Controls.Add(this.textComment);
            this.projectPanel.Controls.Add(this.labelComment);
            this.projectPanel.Controls.Add(this.labelProject);
            this.projectPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.projectPanel.Name = "projectPanel";
            this.projectPanel.Padding = new System.Windows.Forms.Padding(10);
            this.projectPanel.Width = 260;
            this.labelProject.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelProject.Name = "labelProject";
            this.labelComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelComment.Name = "labelComment";
            this.labelComment.Text = "Kommentar";
            this.textComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.textComment.Height = 80;
            this.textComment.Multiline = true;
            this.textComment.Name = "textComment";
            this.textComment.TextChanged += new System.EventHandler(this.textComment_TextChanged);
            this.buttonNewUnit.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonNewUnit.Name = "buttonNewUnit";
            this.buttonNewUnit.Text = "Nytt aggregat";
            this.buttonNewUnit.Click += new System.EventHandler(this.buttonNewUnit_Click);
            this.buttonMoveUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Text = "Flytta upp";
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            this.listUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listUnits.Name = "listUnits";
            this.listUnits.SelectedIndexChanged += new System.EventHandler(this.listUnits_SelectedIndexChanged);
            // 
            // tabReport
            // 
            this.tabReport.Controls.Add(this.reportPage);
            this.tabReport.Name = "tabReport";
            this.tabReport.Text = "Rapport";
            this.reportPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportPage.Name = "reportPage";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuFile, this.menuSettings });
            this.menuStrip1.Name = "menuStrip1";
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "Arkiv";
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Text = "Inställningar";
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
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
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
            // Each call appends one line at the end of the text box.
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
