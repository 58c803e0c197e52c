/*
 * Runs the unit-size selection page: input frames feed one shared AirDimData, and the page keeps
 * one SizeData row per size of the current series in SizeList. Frame DataChanged events go to
 * three handlers in a chain. SizeDependent_DataChanged rechecks which sizes fit the flows and
 * limits, CalcDependent_DataChanged marks every size as not calculated, and Generic_DataChanged
 * updates the drawing and raises ValueChanged. Only the valid sizes are copied into bsGrid for the
 * grid, while the bar chart shows every size with a state. Assigning Data rebuilds all of this
 * when the series, the object or the flow unit changes. The calculate button, a bar click or the
 * grid checkbox runs the unit calculations and writes their results back into the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AirCon.Controls;
using AirCon.Data;
using WW.Cad.Model.Entities;

namespace AirCon.Pages
{
    public partial class ConfigPage : UserControl
    {
        /// <summary>
        /// Created once per page; it is not shown or used by any code on this page.
        /// </summary>
        private DwgObjectForm EntityForm = new DwgObjectForm();        
        /// <summary>
        /// The series the size list and chart were last built for. AggSeries.None forces the next
        /// Data assignment to rebuild, which the Caching setter relies on.
        /// </summary>
        private AggSeries currentserie = AggSeries.None;
        /// <summary>
        /// The inspection side of the loaded drawing, set by loadDrawing and compared in
        /// Generic_DataChanged to decide whether the file must be reloaded.
        /// </summary>
        private InspectionSide currentside = InspectionSide.Right;
        AirDimData data = null;
        /// <summary>
        /// Every size of the current series in the current sort order; each SizeData keeps its own
        /// index, so positions here change when the table is sorted.
        /// </summary>
        List<SizeData> SizeList = new List<SizeData>();
        /// <summary>
        /// Grid data source holding only the valid sizes, refilled by BuildValidSizes; grid row i
        /// is bsGrid item i.
        /// </summary>
        BindingSource bsGrid = new BindingSource() { DataSource = typeof(SizeData) };
        /// <summary>
        /// Saved size lists keyed by AggId, so a unit's calculated rows can come back when it is
        /// shown again. Each saved list holds the same SizeData objects as the list it was copied
        /// from.
        /// </summary>
        Dictionary<String, List<SizeData>> sizelists = new Dictionary<string, List<SizeData>>();
        bool _caching = true;


        /// <summary>
        /// Raised at the end of Generic_DataChanged after any frame change that reaches it.
        /// </summary>
        public event EventHandler ValueChanged;
        
        public ConfigPage()
        {
            InitializeComponent();
            // The grid shows the designed columns only, not every property of SizeData.
            dataGridView1.AutoGenerateColumns = false;
            // The exchanger frame is only added to the left panel in Advanced mode or when that
            // activation function is present.
            if (Program.ProgramMode == ProgramModes.Advanced || Program.ActivationCodes.HasFunction("exchanger_materials"))
            {
                flowLayoutPanel1.Controls.Add(exchangerControl1);
                // Moves it just before the last control, the calculate button: with six controls
                // plus this one, Count - 2 is 5, and the button stays at index 6.
                flowLayoutPanel1.Controls.SetChildIndex(exchangerControl1, flowLayoutPanel1.Controls.Count - 2);
            }

            this.Dock = DockStyle.Fill;
            // Data is still null here, so this loads the default right-hand drawing and the layer
            // update inside InvalidateDrawing does nothing.
            loadDrawing(true);
            this.ValidateChildren();
        }

        /// <summary>
        /// Returns the image for the series shown, or an empty string for any other series; data
        /// must already be set.
        /// </summary>
        public string DrawingImageUri
        {
            get 
            {
                switch (data.AggSerie)
                {
                    case AggSeries.ZizeI:
                        return viewControl1.DrawingToImageFileUri;
                    case AggSeries.ZizeIa:
                        return viewControl1.DrawingToImageFileUri;
                    case AggSeries.ZizeT:
                        return zizeTControl1.ImageUri();
                    default:
                        return "";
                }
            }
        }

        public AirDimData Data
        {
            get
            {
                return data;
            }
            set
            {
                // True only when the same non-null object is assigned again with an unchanged
                // series.
                bool sameData = (value == data) && (value != null) && (data != null) && (value.AggSerie == data.AggSerie);
                // The same object while currentserie differs, as after the Caching setter resets
                // it: drop its cached rows and reload the drawing file. In every other case the
                // current rows are saved under the previous unit's AggId before they are replaced.
                if (sameData && currentserie != data.AggSerie)
                {
                    sizelists.Remove(data.AggId);
                    InvalidateDrawing(true);
                }
                else saveSizeList(data);

                // Switches between the drawing view and the ZizeT control on a series change; on a
                // 500 pixel high split this puts the splitter at 230 for ZizeI and ZizeIa, or at
                // 320 for ZizeT.
                if (value != null && currentserie != value.AggSerie)
                {
                    switch (value.AggSerie)
                    {
                        case AggSeries.ZizeI:
                            viewControl1.Visible = true;
                            zizeTControl1.Visible = false;
                            this.splitContainerH.SplitterDistance = (int)Math.Round(this.splitContainerH.Height * 0.46);
                            zizeTControl1.Data = null;
                            break;
                        case AggSeries.ZizeIa:
                            viewControl1.Visible = true;
                            zizeTControl1.Visible = false;
                            this.splitContainerH.SplitterDistance = (int)Math.Round(this.splitContainerH.Height * 0.46);
                            zizeTControl1.Data = null;
                            break;
                        case AggSeries.ZizeT:
                            viewControl1.Visible = false;
                            zizeTControl1.Visible = true;
                            this.splitContainerH.SplitterDistance = (int)Math.Round(this.splitContainerH.Height * 0.64);
                            zizeTControl1.Data = value;
                            break;
                    }
                }
                // data must be replaced before the frames and the size list below read it.
                data = value;
                // Another unit of another series gets the drawing of its series.
                if (!sameData && data != null && currentserie != data.AggSerie) InvalidateDrawing(true);

                // Only subclasses of FrameControl get the data; a control of exactly that type
                // would be skipped by IsSubclassOf.
                Type vanilla = (new FrameControl()).GetType();
                foreach (Control c in this.flowLayoutPanel1.Controls)
                {
                    if (c.GetType().IsSubclassOf(vanilla))
                    {
                        FrameControl fc = (FrameControl)c;
                        fc.Data = data;
                    }
                }
                foreach (Control c in this.flowLayoutPanelTop.Controls)
                {
                    if (c.GetType().IsSubclassOf(vanilla))
                    {
                        FrameControl fc = (FrameControl)c;
                        fc.Data = data;
                    }
                }

                // Nothing that decides the size list has changed, so the frames are refreshed but
                // the rows, chart and grid are kept.
                if (sameData && currentserie == data.AggSerie && aggSizeMultiControl1.FlowUnit == data.FlowUnit) return;


                ShowPCode(); // Show savings
                aggSizeMultiControl1.FlowUnit = data.FlowUnit;
                // Rebuilds the rows for the new series, then marks any calculation in progress as
                // interrupted and resets each row to not calculated, selecting the row whose Id
                // equals AggSize.
                currentserie = data.AggSerie;
                SetupSizes();
                CalculationInterrupted = true;
                foreach (SizeData s in SizeList)
                {
                    s.calculated = false;
                    s.selected = s.Id == data.AggSize;
                }
                BuildValidSizes();
                // Rechecks validity against the new flows and limits, updates the chart, and marks
                // everything for recalculation.
                SizeDependent_DataChanged(this, new EventArgs());
                // A cached list for this AggId replaces the new rows only when its count matches,
                // so a list from a series of another length is ignored.
                if (loadSizeList(data)) BuildValidSizes();
                    this.dataGridView1.Refresh();
                UpdateChart();
                // The bold row and the chart bar reflect the restored or newly built selection.
                showSelectedInGrid();
            }
        }

        /// <summary>
        /// Saves a new list holding the current rows under this unit's AggId, replacing any earlier
        /// entry; nothing is saved when caching is off or data is null.
        /// </summary>
        private void saveSizeList(AirDimData data)
        {
            if (_caching && data != null)
            {
                if (sizelists.ContainsKey(data.AggId))
                {
                    sizelists.Remove(data.AggId);
                }

                List<SizeData> slist = new List<SizeData>();
                slist.AddRange(this.SizeList);

                sizelists.Add(data.AggId, slist);
            }

        }

        /// <summary>
        /// Restores the saved rows for this AggId into SizeList and returns true; it returns false
        /// when caching is off, data is null, nothing is saved or the counts differ.
        /// </summary>
        private bool loadSizeList(AirDimData data)
        {
            if (_caching && data != null)
            {
                if (sizelists.ContainsKey(data.AggId))
                {
                    List<SizeData> newlist = sizelists[data.AggId];
                    if (newlist.Count == SizeList.Count)
                    {
                        SizeList.Clear();
                        SizeList.AddRange(newlist);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Turning caching off empties the cache, and either way the series is reset so the next
        /// Data assignment rebuilds the page.
        /// </summary>
        public bool Caching
        {
            get
            {
                return _caching;
            }
            set
            {
                _caching = value;
                if (!_caching) sizelists.Clear();
                this.currentserie = AggSeries.None;
            }
        }

        /// <summary>
        /// Reselects the row whose Id equals AggSize and reruns the size checks. The grid and chart
        /// selection are only redrawn when a size is set.
        /// </summary>
        public void RefreshData()
        {
            foreach (SizeData s in SizeList)
            {
                s.selected = s.Id == data.AggSize;
            }
            SizeDependent_DataChanged(this, new EventArgs());
            if (data.AggSize != "")
            {
                showSelectedInGrid();
                UpdateChart();
            }
        }

        /// <summary>
        /// Returns the Id of the first selected row, or an empty string when none is selected.
        /// </summary>
        private string selectedSizeId()
        {
            foreach (SizeData s in SizeList)
            {
                if (s.selected) return s.Id;
            }
            return "";
        }

        /// <summary>
        /// Picks the DXF file by series and side from the DrawingsPath setting, loads it, and
        /// reapplies the layers. Passing false into InvalidateDrawing here stops the reload from
        /// calling back into loadDrawing.
        /// </summary>
        private void loadDrawing(bool changed)
        {
            string drawing = System.Configuration.ConfigurationManager.AppSettings["DrawingsPath"] + "generell aggregatritning-höger.dxf";

            if (data != null && data.AggSerie == AggSeries.ZizeIa)
            {
                if (data.Side == InspectionSide.Right) drawing = System.Configuration.ConfigurationManager.AppSettings["DrawingsPath"] + "generell aggregatritning-ia-höger.dxf";
                else drawing = System.Configuration.ConfigurationManager.AppSettings["DrawingsPath"] + "generell aggregatritning-ia-vänster.dxf";
                // Remembered so that a later side change is detected and the other file is loaded.
                this.currentside = data.Side;
            }
            else if (data != null)
            {
                if (data.Side == InspectionSide.Right) drawing = System.Configuration.ConfigurationManager.AppSettings["DrawingsPath"] + "generell aggregatritning-höger.dxf";
                else drawing = System.Configuration.ConfigurationManager.AppSettings["DrawingsPath"] + "generell aggregatritning-vänster.dxf";
                this.currentside = data.Side;
            }

            // The new model replaces the old one, so all layer states must be applied again.
            viewControl1.Model = WW.Cad.IO.DxfReader.Read(drawing);
            viewControl1.Zoom(3.0);
            this.InvalidateDrawing(changed);
            viewControl1.Regen();
        }

        /// <summary>
        /// Asks the main form to update its display; this does nothing while no form is open and
        /// otherwise expects the first open form to be Form1.
        /// </summary>
        private void ShowPCode()
        {
            if (Application.OpenForms.Count == 0) return;
            AirCon.Form1 f = (Form1)Application.OpenForms[0];
            f.ShowPCode();
        }

        /// <summary>
        /// Rebuilds SizeList and the chart bars from the static size table of the current series.
        /// It then filters the valid rows and binds the grid sorted by Id in descending order.
        /// </summary>
        private void SetupSizes()
        {
            List<string> sizes = StaticData.SizesInSerie(data.AggSerie);
            SizeList.Clear();
            int i = 0;
            foreach (string size in sizes)
            {
                SizeValues sizeValues = StaticData.GetSizeValues(data.AggSerie, size);
                // The constructor adds the new row to SizeList itself; index counts 0, 1, 2 in
                // table order.
                new SizeData(i, size, sizeValues.flowmin, sizeValues.flowmax, sizeValues.length, sizeValues.width, sizeValues.height, null, SizeList, dataGridView1);
                i++;
            }

            aggSizeMultiControl1.Clear();
            foreach (SizeData s in SizeList)
            {
                // Bars are added with index + 1, which OnBarClicked undoes by subtracting 1.
                aggSizeMultiControl1.AddAggSizeAbs(s.index + 1, new double[] { (double)s.MinFlow, (double)s.MaxFlow }, s.Id);
            }
            aggSizeMultiControl1.UpdateChart();
            
            BuildValidSizes();

            SortTable(1, SortOrder.Descending);
            dataGridView1.DataSource = bsGrid;

        }

        /// <summary>
        /// Looks rows up by their stable index rather than by list position, since sorting reorders
        /// SizeList.
        /// </summary>
        private SizeData SizeDataByIndex(int i)
        {
            foreach (SizeData s in SizeList)
            {
                if (s.index == i) return s;
            }
            return null;
        }

        /// <summary>
        /// Returns null for an unknown Id, including the empty AggSize.
        /// </summary>
        private SizeData SizeDataById(string id)
        {
            foreach (SizeData s in SizeList)
            {
                if (s.Id == id) return s;
            }
            return null;
        }

        /// <summary>
        /// Bolds the selected row and selects its first cell, and sets other rows back to regular.
        /// A new Font is made only when the weight has to change.
        /// </summary>
        private void showSelectedInGrid()
        {
            foreach (SizeData s in SizeList)
            {
                // Rows of invalid sizes are not in bsGrid, so IndexOf returns -1 and they are
                // skipped.
                int i = bsGrid.IndexOf(s);
                if (i >= 0)
                {
                    
                    if (s.selected)
                    {
                        if (dataGridView1.Rows[i].DefaultCellStyle.Font == null || !dataGridView1.Rows[i].DefaultCellStyle.Font.Bold)
                        {
                            dataGridView1.Rows[i].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Bold);
                        }
                        dataGridView1.Rows[i].Cells[0].Selected = true;
                    }
                    else
                    {
                        if (dataGridView1.Rows[i].DefaultCellStyle.Font != null && dataGridView1.Rows[i].DefaultCellStyle.Font.Bold)
                        {
                            dataGridView1.Rows[i].DefaultCellStyle.Font = new Font(dataGridView1.DefaultCellStyle.Font, FontStyle.Regular);
                        }

                    }
                }
            }
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Makes d the only selected size, or clears the choice when d was just deselected, then
        /// sets the delivery type and runs the full calculation.
        /// </summary>
        private void FixSelectedSize(SizeData d)
        {
            // Cleared first, so toggling a row off leaves the unit with no size.
            data.AggSize = "";

            if (d.selected)
            {
                foreach (SizeData s in SizeList)
                {
                    if (s.Id != d.Id) s.selected = false;
                }
                data.AggSize = d.Id;
                if (data.AggSerie == AggSeries.ZizeIa)
                {
                    data.DeliveryType = DeliveryTypes.Parts;
                }
                else if (data.AggSerie == AggSeries.ZizeT)
                {
                    data.DeliveryType = DeliveryTypes.OnePiece;
                }
                else if (data.AggSerie == AggSeries.ZizeI)
                {
                    // Of the ZizeI sizes, only these three are delivered in parts.
                    if (data.AggSize == "ZIZE-1960i-PX" || data.AggSize == "ZIZE-2340i-PX" || data.AggSize == "ZIZE-2670i-PX")
                    {
                        data.DeliveryType = DeliveryTypes.Parts;
                    }
                    else
                    {
                        data.DeliveryType = DeliveryTypes.OnePiece;
                    }
                }
                // Only a newly selected size is calculated in full.
                FinalCalc();
            }
            dataGridView1.Refresh();
            showSelectedInGrid();
            UpdateChart();
            ShowPCode(); // Show savings
        }

        private void OnBarClicked(object sender, EventArgs e)
        {
            // ClickedBarIndex is 1-based; a click toggles that size on or off.
            SizeData sd = SizeDataByIndex(this.aggSizeMultiControl1.ClickedBarIndex - 1);
            sd.selected = !sd.selected;

            FixSelectedSize(sd);
        }

        /// <summary>
        /// A zero minimum in the second flow frame means it is not used; with 1.2 and 0 the result
        /// is 1.2, and with 1.2 and 0.8 it is 0.8.
        /// </summary>
        private decimal MinFlow()
        {
            if (this.flowFrameControl2.MinAirFlow.Equals(decimal.Zero))
                return this.flowFrameControl1.MinAirFlow;
            else
                return Math.Min(this.flowFrameControl1.MinAirFlow, this.flowFrameControl2.MinAirFlow);
        }

        /// <summary>
        /// Same rule for the maximum: with 2.0 and 3.5 the result is 3.5, and a zero second value
        /// gives 2.0.
        /// </summary>
        private decimal MaxFlow()
        {
            if (this.flowFrameControl2.MaxAirFlow.Equals(decimal.Zero))
                return this.flowFrameControl1.MaxAirFlow;
            else
                return Math.Max(this.flowFrameControl1.MaxAirFlow, this.flowFrameControl2.MaxAirFlow);
        }

        /// <summary>
        /// Refills the grid source with the valid rows only, keeping their SizeList order.
        /// </summary>
        private void BuildValidSizes()
        {
            this.bsGrid.Clear();
            foreach (SizeData s in SizeList)
            {
                if (s.valid) bsGrid.Add(s);
            }
            this.dataGridView1.Refresh();
        }

        /// <summary>
        /// Sorts SizeList in place by the given grid column and rebuilds the grid from it. Columns
        /// 1 to 10 map to the properties below by their designer order; other columns fall back to
        /// Id.
        /// </summary>
        private void SortTable(int columnIndex, SortOrder sortorder)
        {
            // Clears the arrow on the column sorted before, before sortColumnIndex is overwritten.
            this.dataGridView1.Columns[sortColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.None;
            sortdirection = (sortorder == SortOrder.Ascending ? 1 : -1);
            sortColumnIndex = columnIndex;

            bsGrid.Clear();
            // Length, Width and Height compare as numbers; the other columns hold text and compare
            // as strings.
            SizeList.Sort((p1, p2) =>
            {
                int result = 0;
                switch (sortColumnIndex)
                {
                    case 1:
                        result = p1.Id.CompareTo(p2.Id) * sortdirection;
                        break;
                    case 2:
                        result = p1.Vgrad.CompareTo(p2.Vgrad) * sortdirection;
                        break;
                    case 3:
                        result = p1.VgradF.CompareTo(p2.VgradF) * sortdirection;
                        break;
                    case 4:
                        result = p1.Sfp.CompareTo(p2.Sfp) * sortdirection;
                        break;
                    case 5:
                        result = p1.Length.CompareTo(p2.Length) * sortdirection;
                        break;
                    case 6:
                        result = p1.Width.CompareTo(p2.Width) * sortdirection;
                        break;
                    case 7:
                        result = p1.Height.CompareTo(p2.Height) * sortdirection;
                        break;
                    case 8:
                        result = p1.ReserveSa.CompareTo(p2.ReserveSa) * sortdirection;
                        break;
                    case 9:
                        result = p1.ReserveEa.CompareTo(p2.ReserveEa) * sortdirection;
                        break;
                    case 10:
                        result = p1.MotorSize.CompareTo(p2.MotorSize) * sortdirection;
                        break;
                    default:
                        result = 0;
                        break;
                }
                
                // Ties are broken by Id in the same direction, so the order is stable from one
                // sort to the next.
                if (result == 0) result = p1.Id.CompareTo(p2.Id) * sortdirection;
                return result;
            });

            BuildValidSizes();
            dataGridView1.Columns[columnIndex].HeaderCell.SortGlyphDirection = sortorder;
            dataGridView1.Refresh();
        }

        /// <summary>
        /// Column and direction of the current sort; direction is 1 for ascending and -1 for
        /// descending.
        /// </summary>
        int sortColumnIndex = 1;
        int sortdirection = 1;
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the sorted column flips the direction, and a click on a new column starts
            // ascending. After SetupSizes, column 1 is descending, so clicking it once gives
            // ascending.
            sortdirection = (e.ColumnIndex == sortColumnIndex ? -1 * sortdirection : 1);

            SortTable(e.ColumnIndex, (sortdirection == 1 ? SortOrder.Ascending : SortOrder.Descending));
        }

        /// <summary>
        /// Sets each bar to selected, valid or invalid from its row, then scales the y axis to the
        /// largest MaxFlow rounded up (3.4 gives 4). SizeList must not be empty here, since Max
        /// needs at least one row.
        /// </summary>
        private void UpdateChart()
        {
            foreach (SizeData s in SizeList)
            {
                if (s.valid)
                {
                    if (s.selected) aggSizeMultiControl1.Bars[s.index].state = BarStates.selected;
                    else aggSizeMultiControl1.Bars[s.index].state = BarStates.valid;
                }
                else aggSizeMultiControl1.Bars[s.index].state = BarStates.invalid;
            }
            aggSizeMultiControl1.SetMaxYScale(Math.Ceiling(SizeList.Max(x => x.MaxFlow)));
            aggSizeMultiControl1.UpdateChart();
        }

        /// <summary>
        /// Finds the row by the Id in cell 1, since grid rows and SizeList positions differ; only
        /// clicks on the checkbox column act.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows.Count > 0 && e.RowIndex > -1)
            {
                SizeData s = SizeDataById(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString());
                if (s != null)
                {
                    if (e.ColumnIndex == 0)
                    {
                        s.selected = !s.selected;
                        // Commits the checkbox edit before FixSelectedSize refreshes the grid.
                        dataGridView1.EndEdit();
                        FixSelectedSize(s);
                    }
                }
            }
        }
     
        /// <summary>
        /// Common end of every frame change: updates the drawing, the button label and the linked
        /// controls, then raises ValueChanged.
        /// </summary>
        private void Generic_DataChanged(object sender, EventArgs e)
        {
            // The drawing file is reloaded only when the series or side differs from the loaded
            // one; otherwise only the layers are updated.
            this.InvalidateDrawing(data.AggSerie != currentserie || data.Side != currentside);
            bool recalc = false;




            foreach (SizeData s in SizeList)
            {
                if (s.calculated == false) recalc = true;
            }

            // With a fan calculation id set, the button label switches to recalculating the chosen
            // unit, and its click skips the all-sizes loop.
            if (data.FanSupplyCalculateId != null)
            {
                buttonCalc.Text = "Räkna om valt aggregat";
            }
            else
            {
                buttonCalc.Text = "Beräkna samtliga aggregat";
            }

            if (sender is FilterFrameControl || sender is DeliveryComboControl) ShowPCode(); // Energisparfunktionen påverkas

            // A damper change clears the unit's Calculated flag here, since it skips
            // CalcDependent_DataChanged.
            if (sender is DampersControl) this.Data.Calculated = false; // Spjällens storlek påverkas av filter, kyla/värme och spjällstorlek

            // Keeps the ZizeT control and the delivery frame on the same data, in whichever
            // direction the change came.
            if (sender is ZizeTControl) deliveryComboControl1.Data = this.Data;
            if (sender is DeliveryComboControl && zizeTControl1.Visible) zizeTControl1.Data = this.Data;


            if (this.ValueChanged != null) this.ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// Marks every row and the unit as needing recalculation and interrupts the all-sizes loop,
        /// then goes on to Generic_DataChanged.
        /// </summary>
        public void CalcDependent_DataChanged(object sender, EventArgs e)
        {
            bool needChartUpdate = false;
            CalculationInterrupted = true;
               
            foreach (SizeData s in SizeList)
            {
                s.calculated = false;
                this.data.Calculated = false;
            }
            dataGridView1.Refresh();

            if (needChartUpdate) UpdateChart();

            Generic_DataChanged(sender, e);
        }

        /// <summary>
        /// Rechecks which sizes fit, moves the chart flow band, and rebuilds the grid. Changes from
        /// any sender but the measure frame then also mark rows for recalculation.
        /// </summary>
        private void SizeDependent_DataChanged(object sender, EventArgs e)
        {
            CheckFlowAndSize();

            aggSizeMultiControl1.MinFlow = MinFlow();
            aggSizeMultiControl1.MaxFlow = MaxFlow();
            UpdateChart();
            BuildValidSizes();
            // Shows the current sort arrow again on the sorted column.
            dataGridView1.Columns[sortColumnIndex].HeaderCell.SortGlyphDirection = (sortdirection == 1 ? SortOrder.Ascending : SortOrder.Descending);
            // A measure change stops here, so it does not clear calculated results or raise
            // ValueChanged.
            if (sender != this.measureFrameControl1) CalcDependent_DataChanged(sender, e);
        }

        private void flowLayoutPanelTop_Resize(object sender, EventArgs e)
        {
        }

        private void viewControl1_EntitySelected(object sender, EntityEventArgs e)
        {
        }

        /// <summary>
        /// Set whenever inputs change; the all-sizes loop checks it after each size and stops when
        /// it is true.
        /// </summary>
        public bool CalculationInterrupted = false;

        /// <summary>
        /// Reloads the drawing file when changed is true, then turns each optional layer on or off
        /// from data. The view is regenerated if either step asked for it.
        /// </summary>
        void InvalidateDrawing(bool changed)
        {
            if (data != null)
            {
                bool redraw = changed;

                if (changed)
                {
                    loadDrawing(false);
                }


                // Top and TopCustom count as Top and everything else as Side, which the layer
                // choices below compare against.
                OutletSide oside = (data.Outlet == OutletSide.Top || data.Outlet == OutletSide.TopCustom ? OutletSide.Top : OutletSide.Side);

                // Every SetLayer runs, since |= does not short-circuit; any true result is enough
                // to regenerate.
                redraw |= viewControl1.SetLayer("LV", data.HasHeater);
                redraw |= viewControl1.SetLayer("LK", data.HasCooler);
                redraw |= viewControl1.SetLayer("LD TL", data.SupplyAbsorber != AbsorberTypes.None);
                redraw |= viewControl1.SetLayer("LD FL", data.ExtractAbsorber != AbsorberTypes.None);
                redraw |= viewControl1.SetLayer("LD UL", data.OutdoorAbsorber != AbsorberTypes.None);
                redraw |= viewControl1.SetLayer("LD AL-sida", data.ExhaustAbsorber != AbsorberTypes.None && oside == OutletSide.Side);
                redraw |= viewControl1.SetLayer("LD AL-top", data.ExhaustAbsorber != AbsorberTypes.None && oside == OutletSide.Top);
                redraw |= viewControl1.SetLayer("SP TL", data.SupplyDamper != MountTypes.None);
                redraw |= viewControl1.SetLayer("SP FL", data.ExtractDamper != MountTypes.None);
                redraw |= viewControl1.SetLayer("SP UL", data.OutdoorDamper != MountTypes.None);
                redraw |= viewControl1.SetLayer("SP AL-top", data.ExhaustDamper != MountTypes.None && oside == OutletSide.Top);
                redraw |= viewControl1.SetLayer("SP AL-sida", data.ExhaustDamper != MountTypes.None && oside == OutletSide.Side);
                redraw |= viewControl1.SetLayer("anslutningar-sida", oside == OutletSide.Side);
                redraw |= viewControl1.SetLayer("anslutningar-top", oside == OutletSide.Top);
                if (redraw) viewControl1.Regen();
            }
        }

        /// <summary>
        /// Sets valid on each row, and drops the selection and AggSize of a selected row that is no
        /// longer valid.
        /// </summary>
        public void CheckFlowAndSize()
        {
            decimal minFlow = MinFlow();
            decimal maxFlow = MaxFlow();

            foreach (SizeData s in SizeList)
            {
                // A MaxHeight of 0 means no limit, and a size may be up to 35 above it: with 1200,
                // heights up to 1235 pass.
                bool heightAllowance = (data.MaxHeight == 0M || s.Height <= data.MaxHeight + 35);
                // The size's range must cover both required flows, as 0.5 to 2.0 does for 0.8 to
                // 1.6 but not for 0.8 to 2.2. In Advanced mode any positive minimum flow is
                // enough, and length and width limits of 0 are ignored.
                s.valid = 
                    ((s.MinFlow <= minFlow && s.MaxFlow >= maxFlow) || 
                    (minFlow > 0 && Program.ProgramMode == ProgramModes.Advanced))
                    && (data.MaxLength == 0M || s.Length <= data.MaxLength) 
                    && (data.MaxWidth == 0M || s.Width <= data.MaxWidth)
                    && heightAllowance;
                if (!s.valid && s.selected)
                {
                    s.selected = false;
                    data.AggSize = "";
                    ShowPCode(); // Show savings
                }
            }
        }

        /// <summary>
        /// After a calculation, also rejects calculated rows whose Sfp is N/A, then refreshes the
        /// grid, chart and display.
        /// </summary>
        private void CheckResult()
        {
            CheckFlowAndSize();
            foreach (SizeData s in SizeList)
            {
                if (s.valid&& s.calculated)
                {
                    if (s.Sfp == "N/A") s.valid = false;
                    if (s.selected && !s.valid)
                    {
                        s.selected = false;
                        data.AggSize = "";
                    }
                }
            }
            BuildValidSizes();
            UpdateChart();
            ShowPCode(); // Show savings
        }

        /// <summary>
        /// Copies the results of one calculated unit into the row with the same Id; that row must
        /// exist.
        /// </summary>
        private void updateGridData(AirDimData ad)
        {
            SizeData s = SizeDataById(ad.AggSize);
            // An efficiency of -1 is shown as N/A, and any other value with two decimals, such as
            // 78.40%.
            s.Vgrad = (ad.AirUnit.VVX.TempEfficiencySVV == -1 ? "N/A" : String.Format("{0:0.00}%", ad.AirUnit.VVX.TempEfficiencySVV));
            s.VgradF = (ad.AirUnit.VVX.TempEfficiency == -1 ? "N/A" : String.Format("{0:0.00}%", ad.AirUnit.VVX.TempEfficiency));

            // A fan with zero speed or negative capacity makes the whole row N/A and deselects it;
            // ErpClass keeps its earlier value.
            if (ad.AirUnit.SupplyFan.Speed == 0 || ad.AirUnit.ExhaustFan.Speed == 0
                || ad.AirUnit.SupplyFan.CapacityLeft < 0 || ad.AirUnit.ExhaustFan.CapacityLeft < 0)
            {
                s.Sfp = "N/A";
                s.ReserveSa = "N/A";
                s.ReserveEa = "N/A";
                // A failed chosen size is no longer the unit's size.
                if (ad.AggSize == data.AggSize) data.AggSize = "";
                s.selected = false;
            }
            else
            {
                s.Sfp = ad.AirUnit.SFPv.ToString();
                s.ReserveSa = String.Format("{0:0.0}%", ad.AirUnit.SupplyFan.CapacityLeft).PadLeft(8);
                s.ReserveEa = String.Format("{0:0.0}%", ad.AirUnit.ExhaustFan.CapacityLeft).PadLeft(8);
                // A reserve such as 12.34 becomes "   12.3%" with its padding, unless the second
                // capacity value is zero or below, which gives N/A.
                if (ad.AirUnit.SupplyFan.CapacityLeft2 <= 0)
                    s.ReserveSa = String.Format("N/A");
                if (ad.AirUnit.ExhaustFan.CapacityLeft2 <= 0)
                    s.ReserveEa = String.Format("N/A");

                // 2018 conformity takes precedence over 2016, and neither gives "No".
                string erp = "No";
                if (ad.AirUnit.ConformsToErP2018) erp = "2018";
                else if (ad.AirUnit.ConformsToErP2016) erp = "2016";
                s.ErpClass = erp;
            }

        }

        /// <summary>
        /// Calculations performed for the selected size
        /// </summary>
        private void FinalCalc()
        {
            // Requires the first open form to be Form1 for progress display.
            AirCon.Form1 f = (Form1)Application.OpenForms[0];
            f.StartProgress(2);
            f.StepProgress();
            this.Cursor = Cursors.WaitCursor;
            // Cleared so a run is not treated as interrupted by a change made before it.
            CalculationInterrupted = false;

            f.LabelProgress("Beräknar " + data.AggSize);
            // Calculates the unit first, then both fans in full mode before the row is updated.
            this.data.AirUnit.Calculate();
            f.StepProgress();
 
            f.StartProgress(20);
            f.LabelProgress("Beräknar fläktar");
            FanSelectPart fpart = (FanSelectPart)data.AirUnit.SupplyFan;
            fpart.Quick = false;
            fpart.Quiet = true;
            fpart.Calculate();

            fpart = (FanSelectPart)data.AirUnit.ExhaustFan;
            fpart.Quick = false;
            fpart.Quiet = true;
            fpart.Calculate();
            
            f.EndProgress();
            // updateGridData may clear AggSize when the fans fail, and CheckResult then removes
            // that size from the valid rows.
            updateGridData(data);
            CheckResult();

            this.Cursor = Cursors.Default;

            

        }

        /// <summary>
        /// Without a fan calculation id, it calculates every valid, not yet calculated size on its
        /// own copy of the unit. It then calculates the fans, fills the rows and re-sorts. In both
        /// cases a chosen size then gets the full calculation on the real unit.
        /// </summary>
        private void buttonCalc_Click(object sender, EventArgs e)
        {

            if (this.Data.FanSupplyCalculateId == null) // Calculate a sertain size of all possible
            {
                CheckFlowAndSize();
                //Calc all
                List<AirDimData> calculates = new List<AirDimData>();

                AirCon.Form1 f = (Form1)Application.OpenForms[0];
                f.StartProgress(SizeList.Count);
                f.StepProgress();
                this.Cursor = Cursors.WaitCursor;
                CalculationInterrupted = false;

                // Rows already calculated keep their results; only their progress step is taken.
                foreach (SizeData s in SizeList)
                {
                    if (s.valid && !s.calculated) // Beräkna endast de valida
                    {
                        f.LabelProgress("Beräknar " + s.Id);
                        // Each size is calculated on a copy, so the page's own data keeps its
                        // chosen size.
                        AirDimData aggreg = new AirDimData();
                        aggreg.Assign(data);
                        aggreg.AggSize = s.Id;

                        aggreg.AirUnit.Calculate();
                            
                        s.calculated = true;
                        calculates.Add(aggreg);


                    }
                    f.StepProgress();
                    // An input change sets the flag; the fan step and row updates are then
                    // skipped, so rows marked calculated in this loop keep their old values.
                    if (CalculationInterrupted)
                    {
                        f.EndProgress();
                        this.Cursor = Cursors.Default;
                        return;
                    }

                }


                f.StartProgress(20);
                f.LabelProgress("Beräknar fläktar");
                for (int i = 0; i < calculates.Count; i++)
                {
                    AirDimData cad = calculates[i];
                    FanSelectPart fpart = (FanSelectPart)cad.AirUnit.SupplyFan;
                    fpart.Quick = false;
                    fpart.Quiet = true;
                    fpart.Calculate();
                    fpart = (FanSelectPart)cad.AirUnit.ExhaustFan;
                    fpart.Quick = false;
                    fpart.Quiet = true;
                    fpart.Calculate();
                    updateGridData(cad);
                }
                // Re-sorts because the results may have changed the order of the sorted column.
                SortTable(sortColumnIndex, (sortdirection == 1 ? SortOrder.Ascending : SortOrder.Descending));
                f.EndProgress();
                this.Cursor = Cursors.Default;
                CheckResult();

               
            }

            // The chosen size is recalculated on the real unit so that its own results are
            // current.
            if (this.Data.AggSize != "") FinalCalc();

            showSelectedInGrid();
            ShowPCode(); // Show savings
        }

        /// <summary>
        /// The control that had focus when the calculate button appeared; focus goes back to it
        /// when the button is hidden.
        /// </summary>
        Control ControlBeforeRecalc = null;
        private void buttonCalc_VisibleChanged(object sender, EventArgs e)
        {
            if (buttonCalc.Visible)
            {
                ControlBeforeRecalc = this.ActiveControl;

            }
            else
            {
                if (ControlBeforeRecalc != null) this.ActiveControl = ControlBeforeRecalc;
            }
        }

        /// <summary>
        /// Reruns the result check so rows are filtered again.
        /// </summary>
        private void sfpLimitControl1_ValueChanged(object sender, EventArgs e)
        {
            CheckResult();
        }

        /// <summary>
        /// Colours reserve cells red when they are outside the unit's allowed fan reserve range.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            // Columns 8 and 9 are ReserveSa and ReserveEa in the designer's column order.
            if (e.ColumnIndex == 8 || e.ColumnIndex == 9)
            {
                string content = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
                // Empty, "-" (not calculated) and "N/A" cells are left unformatted. The rest is
                // parsed in the current culture, the same culture used when the text was formatted.
                if (content != "" && content != "-" && content != "N/A")
                {
                    content = content.TrimEnd(new char[] { '%' });
                    // "   45.0%" is trimmed to 45.0; with limits of 10 to 40 that cell turns red.
                    decimal reserve = decimal.Parse(content);
                    if (e.ColumnIndex == 8 || e.ColumnIndex == 9)
                        if ((reserve < data.MinFanReserve || reserve > data.MaxFanReserve))
                        {

                            // Keeps the row's background so alternating row colours are not lost.
                            Color bc = dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                            dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = new DataGridViewCellStyle() { ForeColor = Color.Red, BackColor = bc };
                        }
                }
            }
        }

        /// <summary>
        /// Blocks choosing a size from both the chart and the grid; EnableSizeSelection undoes it.
        /// </summary>
        public void DisableSizeSelection()
        {
            this.aggSizeMultiControl1.Enabled = false;
            this.dataGridView1.Enabled = false;
        }

        public void EnableSizeSelection()
        {
            this.aggSizeMultiControl1.Enabled = true;
            this.dataGridView1.Enabled = true;
        }
    }


    /// <summary>
    /// One unit size: its fixed flow range and dimensions, the flags the page sets, and calculated
    /// results kept as display text.
    /// </summary>
    public class SizeData 
    {

        private string _id = "";
        private decimal _minflow = 0;
        private decimal _maxflow = 0;
        private DataGridView _grid = null;
        private List<SizeData> _valid = null;
        private int _index = 0;
        private int _length = 0;
        private int _width = 0;
        private int _height = 0;

        /// <summary>
        /// Registers itself in the given list, so creating a row is enough to add it to SizeList.
        /// </summary>
        public SizeData(int index, string id, decimal minflow, decimal maxflow, int length, int width, int height, string[] values, List<SizeData> valid, DataGridView grid) 
        {


            this.index = index;
            this.Id = id;
            this.MinFlow = minflow;
            this.MaxFlow = maxflow;
            this._grid = grid;
            this.Length = length;
            this.Width = width;
            this.Height = height;

            // The list that the row was added to is kept with it.
            _valid = valid;
            valid.Add(this);

            // Without values, every result shows "-", which the page treats as not calculated.
            if (values == null)
                values = new string[8] { "-", "-", "-", "-", "-", "-", "-", "-" };

            
            Vgrad = values[0];
            VgradF = values[1];
            Sfp = values[2];
            ReserveSa = values[3];
            ReserveEa = values[4];
            MotorSize = values[5];
            YearCost = values[6];
            ErpClass = values[7];
        }

        /// <summary>
        /// A float of exactly 0 is shown as N/A; other values get two decimals and a percent sign.
        /// </summary>
        public void SetValues(float vgrad, float vgradf, string sfp, string reservessa, string reserveea, string motorsize, string yearcost, bool calced, string erpclass)
        {
            Vgrad = (vgrad == 0 ? "N/A" : String.Format("{0:0.00}%", vgrad));
            VgradF = (vgradf == 0 ? "N/A" : String.Format("{0:0.00}%", vgradf));
            Sfp = sfp;
            ReserveSa = reservessa;
            ReserveEa = reserveea;
            MotorSize = motorsize;
            YearCost = yearcost;
            calculated = calced;
            ErpClass = erpclass;
        }

        /// <summary>
        /// Same as the full overload, with calculated set to true.
        /// </summary>
        public void SetValues(float vgrad, float vgradf, string sfp, string reservessa, string reserveea, string motorsize, string yearcost, string erpclass)
        {
            SetValues(vgrad, vgradf, sfp, reservessa, reserveea, motorsize, yearcost, true, erpclass);
        }

        /// <summary>
        /// Marks the row calculated and sets ErpClass to "None".
        /// </summary>
        public void SetValues(float vgrad, float vgradf, string sfp, string reservessa, string reserveea, string motorsize, string yearcost)
        {
            SetValues(vgrad, vgradf, sfp, reservessa, reserveea, motorsize, yearcost, true, "None");
        }

        /// <summary>
        /// Replaces the texts only; calculated and ErpClass keep their values.
        /// </summary>
        public void SetValues(string vgrad, string vgradf, string sfp, string reservessa, string reserveea, string motorsize, string yearcost)
        {
            Vgrad = vgrad;
            VgradF = vgradf;
            Sfp = sfp;
            ReserveSa = reservessa;
            ReserveEa = reserveea;
            MotorSize = motorsize;
            YearCost = yearcost;
        }

        public int Length
        {
            get
            {
                return _length;
            }
            set
            {
                _length = value;
            }
        }

        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }


        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public decimal MaxFlow
        {
            get
            {
                return _maxflow;
            }
            set
            {
                _maxflow = value;
            }
        }
        public decimal MinFlow
        {
            get
            {
                return _minflow;
            }
            set
            {
                _minflow = value;
            }
        }
        /// <summary>
        /// Position in the series' size table, fixed when the row is made and kept through sorting;
        /// chart bars are matched by it.
        /// </summary>
        public int index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }
        /// <summary>
        /// Set by the page's size checks; selected is kept unique by FixSelectedSize.
        /// </summary>
        public bool valid { set; get; }
        public bool calculated { set; get; }
        public bool selected { set; get; }
        public string Vgrad { set; get; }
        public string VgradF { set; get; }
        public string Sfp { set; get; }
        public string Sound { set; get; }
        public string ReserveSa { set; get; }
        public string ReserveEa { set; get; }
        public string MotorSize { set; get; }
        public string YearCost { set; get; }
        public string ErpClass { get; set; }
    }


}
