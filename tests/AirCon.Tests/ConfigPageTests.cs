/*
 * Drives the configuration page of the main window through its real controls, as a user would, and
 * checks what reaches the current unit, the size grid, the size chart, the drawing view and the
 * status-bar product code. Each test runs its steps on the window handed to it by
 * CalculationTests.OnWindowThread. Helpers find controls by name or type, set editor values, click
 * buttons and raise protected event methods by reflection. Serie must come first, because it picks
 * the series and returns the page that the other helpers work on. Program.ProgramMode is static
 * state, so WithMode sets it around a run and restores Normal afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AirCon.Configurator.Controls;
using AirCon.Controls;
using AirCon.Data;
using AirCon.Pages;
using WW.Cad.Model.Entities;
using Xunit;

namespace AirCon.Tests
{
    /// <summary>
    /// The configuration page in the main window, driven through its controls as a user drives it.
    /// </summary>
    [Collection("ProductData")]
    public class ConfigPageTests
    {
        /// <summary>
        /// Controls.Find with true searches the whole control tree. Single throws when the name is
        /// missing or appears twice, so a renamed or duplicated control fails the test at the
        /// lookup.
        /// </summary>
        internal static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Walks the tree depth first and yields each match before its own children. The root
        /// itself is never yielded, and the order is tree order, not screen order.
        /// </summary>
        internal static IEnumerable<T> All<T>(Control root)
        {
            foreach (Control c in root.Controls)
            {
                // T has no Control constraint, so the cast goes through object.
                if (c is T) yield return (T)(object)c;
                foreach (T t in All<T>(c)) yield return t;
            }
        }

        /// <summary>The editors of a frame in reading order.</summary>
        internal static T[] Editors<T>(Control frame) where T : Control
        {
            // Sorts by Top, then Left, so index 0 is the upper-left editor. Tests index these
            // arrays, so moving an editor in a frame changes which index means which value.
            return All<T>(frame).OrderBy(c => c.Top).ThenBy(c => c.Left).ToArray();
        }

        /// <summary>Raises a control's protected event method, as Windows does for a click.</summary>
        internal static void Raise(object control, string method, object args)
        {
            // Looks up the non-public instance method whose single parameter has exactly the
            // runtime type of args, for example OnCellContentClick(DataGridViewCellEventArgs). If
            // nothing matches, GetMethod returns null and the Invoke call throws.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new[] { args });
        }

        internal static ConfigPage Serie(Form1 form, string name)
        {
            // The first tab is selected before the series button is clicked. Single requires the
            // series name to be the text of exactly one button in the whole form.
            All<TabControl>(form).Single().SelectedIndex = 0;
            All<Button>(form).Single(b => b.Text == name).PerformClick();
            return Find<ConfigPage>(form, "configPage");
        }

        internal static void Flow(ConfigPage page, string frame, string box, decimal value)
        {
            // The tests read the unit right after this call, so setting Value is expected to write
            // through at once.
            Find<NumericEditBox>(Find<FlowFrameControl>(page, frame), box).Value = value;
        }

        internal static string[] Rows(ConfigPage page)
        {
            // Row Ids in display order, read from each row's bound SizeData. The array is empty
            // when no size fits.
            return Find<DataGridView>(page, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => ((SizeData)r.DataBoundItem).Id).ToArray();
        }

        internal static SizeData Row(ConfigPage page, string id)
        {
            // Single throws if the id is not shown in the grid.
            return Find<DataGridView>(page, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (SizeData)r.DataBoundItem).Single(s => s.Id == id);
        }

        internal static void Select(ConfigPage page, string id)
        {
            var grid = Find<DataGridView>(page, "dataGridView1");
            // An id that is not in the grid gives -1, which is the header row index, so the click
            // is raised for the header rather than failing here.
            int row = Rows(page).ToList().IndexOf(id);
            // Raised on column 0 of the row, as a click on that cell's content.
            Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(0, row));
        }

        /// <summary>Picks the size after calculating the sizes that fit the flow.</summary>
        internal static ConfigPage Unit(Form1 form, string serie, decimal flow, string size)
        {
            // The order matters: the flow must be set before calculating, and the calculation
            // fills the grid that Select then searches.
            ConfigPage page = Serie(form, serie);
            Flow(page, "flowFrameControl1", "edSAflow", flow);
            CalcButton(page).PerformClick();
            Select(page, size);
            return page;
        }

        internal static BarStates[] Bars(ConfigPage page)
        {
            // One state per chart bar, in the chart's bar order.
            return Find<AggSizeMultiControl>(page, "aggSizeMultiControl1").Bars.Select(b => b.state).ToArray();
        }

        internal static string PCode(Form1 form)
        {
            // The product code is read from the first item of the form's only status strip.
            return All<StatusStrip>(form).Single().Items[0].Text;
        }

        internal static Button CalcButton(ConfigPage page)
        {
            return Find<Button>(page, "buttonCalc");
        }

        private static void WithMode(ProgramModes mode, Action job)
        {
            // The finally block restores Normal even when the job fails, so a failing test cannot
            // leave later tests in another mode.
            Program.ProgramMode = mode;
            try { job(); }
            finally { Program.ProgramMode = ProgramModes.Normal; }
        }

        [Fact]
        public void ChoosingASeriesSetsItOnTheUnitAndShowsItsSizesAndPicture()
        {
            CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-t");
                AirDimData unit = form.CurrentUnit;
                // The page is bound to the very unit object the form holds.
                Assert.Same(unit, page.Data);
                Assert.Equal(AggSeries.ZizeT, unit.AggSerie);
                Assert.Equal(Insulations.Eps, unit.Insulation);
                // For this series its own control is shown in place of the drawing view.
                Assert.True(Find<ZizeTControl>(page, "zizeTControl1").Visible);
                Assert.False(Find<ViewControl>(page, "viewControl1").Visible);
                Assert.Equal(2, Bars(page).Length);
                // DrawingImageUri is a file URI, and the picture must exist on disk.
                Assert.True(System.IO.File.Exists(new Uri(page.DrawingImageUri).LocalPath));

                page = Serie(form, "Zize-ia");
                // The unit read before the switch is checked again, so choosing another series
                // updates that same instance.
                Assert.Equal(FanSuppliers.gebhardt, unit.FanSupplier);
                Assert.True(Find<ViewControl>(page, "viewControl1").Visible);
                Assert.Contains(Find<ViewControl>(page, "viewControl1").Model.Entities.OfType<DxfMText>(), t => t.Text == "Aggregat ia höger");
                // The chart labels are the series' size names, in bar order.
                Assert.Equal(new[] { "ZIZE-12ia", "ZIZE-17ia" }, Find<AggSizeMultiControl>(page, "aggSizeMultiControl1").Bars.Select(b => b.label));
            });
        }

        [Fact]
        public void FlowsPressuresAndMeasuresChooseTheSizesThatFit()
        {
            CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-i");
                AirDimData unit = form.CurrentUnit;
                Flow(page, "flowFrameControl1", "edSAflow", 0.5m);
                Flow(page, "flowFrameControl1", "edSApa", 300);
                Assert.Equal(0.5m, unit.SupplyAirFlow);
                // One supply flow edit also sets the exhaust flow while both are equal.
                Assert.Equal(0.5m, unit.ExhaustAirFlow);
                Assert.Equal(300, unit.SupplyAirPressure);
                Assert.Equal(new[] { "ZIZE-060i-PX" }, Rows(page));
                // Only the middle bar of the three Zize-i sizes is valid at 0.5, which matches the
                // single grid row.
                Assert.Equal(new[] { BarStates.invalid, BarStates.valid, BarStates.invalid }, Bars(page));
                Assert.Equal(0.5m, Find<AggSizeMultiControl>(page, "aggSizeMultiControl1").MaxFlow);

                // A forced flow widens the range the size must cover.
                Flow(page, "flowFrameControl2", "edSAflow", 0.65m);
                // Both forced flows are set, so each of them widens the range.
                Flow(page, "flowFrameControl2", "edEAflow", 0.65m);
                Assert.Equal(0.65m, unit.SupplyAirFlow2);
                // A forced flow of 0.65 is still covered by the same size. At 0.8 it is not.
                Assert.Equal(new[] { "ZIZE-060i-PX" }, Rows(page));
                Flow(page, "flowFrameControl2", "edSAflow", 0.8m);
                Assert.Empty(Rows(page));
                // Setting the forced flows back to zero restores the plain flow's result.
                Flow(page, "flowFrameControl2", "edSAflow", 0);
                Flow(page, "flowFrameControl2", "edEAflow", 0);
                Assert.Equal(new[] { "ZIZE-060i-PX" }, Rows(page));

                // ZIZE-060i-PX is 1900 x 1200 x 1420 mm; heights are allowed 35 mm over the limit.
                NumericEditBox[] measures = Editors<NumericEditBox>(Find<MeasureFrameControl>(page, "measureFrameControl1"));
                // Height limit 1390 plus 35 is 1425, which is at least 1420, so the size still
                // fits. 1380 plus 35 is 1415, which is below 1420, so the size is dropped.
                measures[2].Value = 1390;
                Assert.Equal(1390, unit.MaxHeight);
                Assert.Equal(new[] { "ZIZE-060i-PX" }, Rows(page));
                measures[2].Value = 1380;
                Assert.Empty(Rows(page));
                // Each limit is reset to zero before the next case, so only one limit acts at a
                // time. A length limit of 1800 is under the 1900 mm length.
                measures[2].Value = 0;
                measures[0].Value = 1800;
                Assert.Equal(1800, unit.MaxLength);
                Assert.Empty(Rows(page));
                measures[0].Value = 0;

                // A flow outside every size's range leaves no size valid.
                Flow(page, "flowFrameControl1", "edSAflow", 5m);
                Assert.Empty(Rows(page));
                Assert.All(Bars(page), b => Assert.Equal(BarStates.invalid, b));
                CalcButton(page).PerformClick();
                // With no valid size, calculating leaves the unit's size as the empty string.
                Assert.Equal("", unit.AggSize);

                // Loaded flows that differ are kept apart when the supply flow is edited.
                var frame = Find<FlowFrameControl>(page, "flowFrameControl1");
                unit.SupplyAirFlow = 0.5m;
                unit.ExhaustAirFlow = 0.4m;
                // Rebinding the frame loads the unequal flows into its editors before the supply
                // flow is edited.
                frame.Data = unit;
                Flow(page, "flowFrameControl1", "edSAflow", 0.55m);
                Assert.Equal(0.4m, unit.ExhaustAirFlow);

                // Another flow unit shows the same flows in it.
                frame.FlowUnit = FlowUnits.m3h;
                // The edited supply flow is 0.55 m3/s, and 0.55 times 3600 is 1980 m3/h.
                Assert.Equal(1980, Find<NumericEditBox>(frame, "edSAflow").Value);
                Assert.Equal("m3/h", Find<Label>(frame, "labelFlowUnit").Text);
            });
        }

        [Fact]
        public void InAdvancedModeEverySizeFitsOnceAFlowIsSet()
        {
            WithMode(ProgramModes.Advanced, () => CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-i");
                // Even here no size is listed before any flow is set. A flow of 5, which fits no
                // size in Normal mode, lists all three.
                Assert.Empty(Rows(page));
                Flow(page, "flowFrameControl1", "edSAflow", 5m);
                Assert.Equal(3, Rows(page).Length);
            }));
        }

        [Fact]
        public void ClimateDeliveryCoilsDampersAndMemoReachTheUnitAndTheDrawing()
        {
            CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-i");
                AirDimData unit = form.CurrentUnit;
                ViewControl view = Find<ViewControl>(page, "viewControl1");

                // Indexes follow the reading order of Editors. The asserts show outdoor [0] as
                // winter temperature and [3] as summer humidity, and extract [1] as summer
                // temperature.
                NumericEditBox[] outdoor = Editors<NumericEditBox>(Find<TempRhFrameControl>(page, "tempRhFrameControl1"));
                NumericEditBox[] extract = Editors<NumericEditBox>(Find<TempRhFrameControl>(page, "tempRhFrameControl2"));
                outdoor[0].Value = -25;
                outdoor[3].Value = 60;
                extract[1].Value = 24;
                Assert.Equal(-25, unit.OutDoorAirTempWinter);
                Assert.Equal(60, unit.OutDoorAirHumiditySummer);
                Assert.Equal(24, unit.ExtractAirTempSummer);

                EnumCombo[] delivery = Editors<EnumCombo>(Find<DeliveryComboControl>(page, "deliveryComboControl1"));
                // delivery[0] is left untouched. Indexes 1 to 3 are side, outlet and control
                // system.
                delivery[1].Value = InspectionSide.Left;
                delivery[2].Value = OutletSide.Top;
                delivery[3].Value = ControlSystems.FlowControlled;
                Assert.Equal(InspectionSide.Left, unit.Side);
                Assert.Equal(OutletSide.Top, unit.Outlet);
                Assert.Equal(ControlSystems.FlowControlled, unit.ControlSystem);
                // The side and outlet choices reach the drawing at once: its text changes, and the
                // top-connection layer replaces the side one.
                Assert.Contains(view.Model.Entities.OfType<DxfMText>(), t => t.Text == "Aggregat vänster");
                Assert.True(view.Model.Layers["anslutningar-top"].Enabled);
                Assert.False(view.Model.Layers["anslutningar-sida"].Enabled);

                EnumCombo[] coils = Editors<EnumCombo>(Find<CoilFrameControl>(page, "coilFrameControl1"));
                coils[0].Value = HeaterTypes.HW;
                coils[1].Value = CoolerTypes.CW;
                Assert.True(unit.HasHeater && unit.HasCooler);
                // Each chosen coil switches on its own drawing layer. Setting the cooler back to
                // None switches its layer off again.
                Assert.True(view.Model.Layers["LV"].Enabled && view.Model.Layers["LK"].Enabled);
                coils[1].Value = CoolerTypes.None;
                Assert.False(view.Model.Layers["LK"].Enabled);

                // A plate exchanger has no outdoor damper, so that box is hidden.
                AirStreamCheckBoxesControl dampers = All<AirStreamCheckBoxesControl>(page).Single();
                Assert.False(dampers.OutdoorAirVisible);
                dampers.SupplyAir = true;
                dampers.ExhaustAir = true;
                // Only the dampers that were ticked get Normal. The extract damper stays None.
                Assert.Equal(MountTypes.Normal, unit.SupplyDamper);
                Assert.Equal(MountTypes.Normal, unit.ExhaustDamper);
                Assert.Equal(MountTypes.None, unit.ExtractDamper);
                Assert.True(view.Model.Layers["SP TL"].Enabled && view.Model.Layers["SP AL-top"].Enabled);
                dampers.SupplyAir = false;
                Assert.Equal(MountTypes.None, unit.SupplyDamper);

                // The memo frame holds a single text box, and its text is copied to the unit.
                All<TextBox>(Find<MemoControl>(page, "memoControl1")).Single().Text = "Plan 3";
                Assert.Equal("Plan 3", unit.Memo);
            });
        }

        [Fact]
        public void FiltersAndExchangerMaterialAreChosenInAdvancedModeAndFansAlways()
        {
            CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-i");
                // In Normal mode every filter combo is disabled, and no exchanger control is added
                // to the panel.
                Assert.All(All<EnumCombo>(Find<FilterFrameControl>(page, "filterFrameControl1")), c => Assert.False(c.Enabled));
                Assert.Empty(All<ExchangerControl>(Find<FlowLayoutPanel>(page, "flowLayoutPanel1")));

                FanFrameControl fans = Find<FanFrameControl>(page, "fanFrameControl1");
                // The UI enum value chosen in the frame is stored on the unit as the matching
                // FanSuppliers value.
                All<EnumCombo>(fans).Single().Value = FanSuppliersUI.gebhardt;
                // In reading order, reserve[0] is the minimum reserve and reserve[1] the maximum.
                NumericEditBox[] reserve = Editors<NumericEditBox>(fans);
                reserve[0].Value = 10;
                reserve[1].Value = 40;
                Assert.Equal(FanSuppliers.gebhardt, form.CurrentUnit.FanSupplier);
                Assert.Equal(10, form.CurrentUnit.MinFanReserve);
                Assert.Equal(40, form.CurrentUnit.MaxFanReserve);

                // Unbound, the frame's edits reach no unit.
                fans.Data = null;
                reserve[0].Value = 12;
                Assert.Equal(10, form.CurrentUnit.MinFanReserve);
            });
            // The same checks run again in Advanced mode, where filters can be chosen and one
            // exchanger control is present.
            WithMode(ProgramModes.Advanced, () => CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-i");
                EnumCombo[] filters = Editors<EnumCombo>(Find<FilterFrameControl>(page, "filterFrameControl1"));
                filters[0].Value = FilterTypesSA.F9;
                // The supply filter combo uses its own enum, and its F9 is stored as
                // FilterTypes.F9.
                Assert.Equal(FilterTypes.F9, form.CurrentUnit.SupplyFilter);
                ExchangerControl exchanger = All<ExchangerControl>(Find<FlowLayoutPanel>(page, "flowLayoutPanel1")).Single();
                All<EnumCombo>(exchanger).Single().Value = ExchangerMaterial.Polypropylen;
                Assert.Equal(ExchangerMaterial.Polypropylen, form.CurrentUnit.ExchangerMaterial);
            }));
        }

        [Fact]
        public void TechnicalDataShowsTheClimateAndTheCoilsTheUnitHas()
        {
            CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-i");
                PropertyGrid grid = All<PropertyGrid>(form).Single();
                Assert.Same(form.CurrentUnit, grid.SelectedObject);
                // The grid shows the current unit, and the unit keeps a reference back to that
                // grid.
                Assert.Same(grid, form.CurrentUnit.ActiveGrid);
                // Lists the unit's property names that pass the grid's browsable filter. It is
                // rebuilt on each call, so it follows the unit's current state.
                Func<string[]> shown = () => TypeDescriptor.GetProperties(form.CurrentUnit, grid.BrowsableAttributes.Cast<Attribute>().ToArray()).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
                Assert.Contains("OutDoorAirTempWinter", shown());
                Assert.DoesNotContain("HeaterFluidTempIn", shown());
                Editors<EnumCombo>(Find<CoilFrameControl>(page, "coilFrameControl1"))[0].Value = HeaterTypes.HW;
                // The heater fluid property becomes browsable only once a water heater is chosen.
                Assert.Contains("HeaterFluidTempIn", shown());
            });
        }

        [Fact]
        public void CalculatingAllSizesFillsTheGridAndPickingOneShowsItsProductCode()
        {
            CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-i");
                AirDimData unit = form.CurrentUnit;
                Flow(page, "flowFrameControl1", "edSAflow", 0.4m);
                Editors<EnumCombo>(Find<CoilFrameControl>(page, "coilFrameControl1"))[0].Value = HeaterTypes.HW;
                // With no fans locked, the button's text offers to calculate all sizes.
                Assert.Equal("Beräkna samtliga aggregat", CalcButton(page).Text);
                CalcButton(page).PerformClick();
                // At 0.4 two sizes fit, and they are listed with 060 first.
                Assert.Equal(new[] { "ZIZE-060i-PX", "ZIZE-040i-PX" }, Rows(page));
                foreach (string id in Rows(page))
                {
                    Assert.EndsWith("%", Row(page, id).Vgrad);
                    Assert.True(double.Parse(Row(page, id).Sfp) > 0);
                }

                // Picking a size in the grid calculates it and shows its product code.
                Select(page, "ZIZE-060i-PX");
                Assert.Equal("ZIZE-060i-PX", unit.AggSize);
                Assert.True(unit.AirUnit.Calculated);
                Assert.StartsWith("ZI060", PCode(form));
                // Bar 1 is the 060 size, the middle of the three Zize-i bars.
                Assert.Equal(BarStates.selected, Bars(page)[1]);

                // A chart bar picks a size too.
                var chart = Find<AggSizeMultiControl>(page, "aggSizeMultiControl1");
                // The chart is repainted before the bar bounds are read, and the click is raised
                // at the centre of bar 0.
                chart.Refresh();
                var bar = chart.Bars[0].bounds;
                Raise(chart, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, bar.X + bar.Width / 2, bar.Y + bar.Height / 2, 0));
                // Bar 0 is the 040 size.
                Assert.Equal("ZIZE-040i-PX", unit.AggSize);
                Assert.StartsWith("ZI040", PCode(form));
                Assert.Equal(DeliveryTypes.OnePiece, unit.DeliveryType);

                // Locked fans: the button recalculates the chosen size with the same fans.
                string fan = unit.AirUnit.SupplyFan.ArtNo;
                // Ticking the frame's only check box locks the fans and stores the supply fan's
                // calculation id on the unit. While locked, the button's text changes and the grid
                // is disabled.
                All<CheckBox>(Find<FanFrameControl>(page, "fanFrameControl1")).Single().Checked = true;
                Assert.Equal(unit.AirUnit.SupplyFan.CalculateId, unit.FanSupplyCalculateId);
                Assert.Equal("Räkna om valt aggregat", CalcButton(page).Text);
                Assert.False(Find<DataGridView>(page, "dataGridView1").Enabled);
                Flow(page, "flowFrameControl1", "edSAflow", 0.42m);
                // Editing a flow marks the unit as not calculated until the button is pressed
                // again.
                Assert.False(unit.Calculated);
                CalcButton(page).PerformClick();
                Assert.True(unit.AirUnit.Calculated);
                Assert.Equal(fan, unit.AirUnit.SupplyFan.ArtNo);
            });
        }

        [Fact]
        public void TheGridIsSortedByTheClickedColumnAndMarksReservesOutOfRange()
        {
            CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-i");
                Flow(page, "flowFrameControl1", "edSAflow", 0.4m);
                // Sets the maximum speed reserve to 30, the limit the red marking is checked
                // against.
                Editors<NumericEditBox>(Find<FanFrameControl>(page, "fanFrameControl1"))[1].Value = 30;
                CalcButton(page).PerformClick();
                var grid = Find<DataGridView>(page, "dataGridView1");

                // Speed reserves above the wanted range are shown in red.
                grid.Refresh();
                foreach (DataGridViewRow row in grid.Rows)
                    foreach (int column in new[] { 8, 9 })
                        Assert.Equal(decimal.Parse(((string)row.Cells[column].Value).Trim().TrimEnd('%')) > 30, row.Cells[column].Style.ForeColor == System.Drawing.Color.Red);

                // Row index -1 addresses the column header.
                Func<int, DataGridViewCellMouseEventArgs> header = c => new DataGridViewCellMouseEventArgs(c, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                // Column 8 is the supply fan's speed reserve.
                Raise(grid, "OnColumnHeaderMouseClick", header(8));
                string[] reserves = Rows(page).Select(id => Row(page, id).ReserveSa).ToArray();
                // The reserves are compared as strings with the default ordering, so ascending
                // means text order.
                Assert.Equal(reserves.OrderBy(r => r).ToArray(), reserves);
                Assert.Equal(SortOrder.Ascending, grid.Columns[8].HeaderCell.SortGlyphDirection);
                // A second click on the same header reverses the order.
                Raise(grid, "OnColumnHeaderMouseClick", header(8));
                Assert.Equal(reserves.Reverse().ToArray(), Rows(page).Select(id => Row(page, id).ReserveSa).ToArray());
                // The sort glyph is checked on column 1, which is not the clicked column.
                Assert.Equal(SortOrder.None, grid.Columns[1].HeaderCell.SortGlyphDirection);

                // Sorting by column 5 lists 040 before 060.
                Raise(grid, "OnColumnHeaderMouseClick", header(5));
                Assert.Equal(new[] { "ZIZE-040i-PX", "ZIZE-060i-PX" }, Rows(page));
            });
        }

        [Fact]
        public void ASizeWhoseFansCannotRunShowsNAAndIsNoLongerOffered()
        {
            WithMode(ProgramModes.Advanced, () => CalculationTests.OnWindowThread(form =>
            {
                ConfigPage page = Serie(form, "Zize-t");
                Flow(page, "flowFrameControl1", "edSAflow", 0.5m);
                Flow(page, "flowFrameControl1", "edSApa", 3000);
                // In Advanced mode at 3000 Pa the grid lists 12 and 08 before any calculation.
                Assert.Equal(new[] { "12", "08" }, Rows(page));
                // A picked size whose fans cannot run is not kept as the unit's size.
                Select(page, "12");
                Assert.Equal("", form.CurrentUnit.AggSize);
                // After a calculation, sizes whose fans cannot run drop out of the grid, and every
                // chart bar turns invalid.
                CalcButton(page).PerformClick();
                Assert.Empty(Rows(page));
                Assert.All(Bars(page), b => Assert.Equal(BarStates.invalid, b));
            }));
        }

        [Fact]
        public void ZizeIaIsDeliveredInPartsAndZizeTInOnePiece()
        {
            CalculationTests.OnWindowThread(form =>
            {
                Unit(form, "Zize-ia", 1.0m, "ZIZE-12ia");
                // A Zize-ia size is delivered in parts. The Zize-t size picked next is delivered
                // in one piece.
                Assert.Equal(DeliveryTypes.Parts, form.CurrentUnit.DeliveryType);

                Unit(form, "Zize-t", 0.5m, "12");
                Assert.Equal(DeliveryTypes.OnePiece, form.CurrentUnit.DeliveryType);
                Assert.StartsWith("Z-12t", PCode(form));
            });
        }

        [Fact]
        public void InAdvancedModeTheFanSelectionIsTraced()
        {
            WithMode(ProgramModes.Advanced, () => CalculationTests.OnWindowThread(form =>
            {
                // Pending window messages are processed before the trace form is looked up by
                // name.
                Application.DoEvents();
                var trace = (TraceForm)Application.OpenForms["TraceForm"];
                Assert.NotNull(trace);
                // The main form stays the first open form.
                Assert.Same(form, Application.OpenForms[0]);
                ConfigPage page = Serie(form, "Zize-i");
                Flow(page, "flowFrameControl1", "edSAflow", 0.5m);
                CalcButton(page).PerformClick();
                // After the calculation, the trace form's single text box holds an entry for
                // ZIZE-060i-PX.
                Assert.Contains("ZIZE-060i-PX - Tilluft", All<TextBox>(trace).Single().Text);
            }));
        }
    }
}
