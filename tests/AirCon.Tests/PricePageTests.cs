/*
 * Tests for the accessory editors and the price tab of the main window. Each test runs on the
 * window thread through CalculationTests.OnWindowThread and picks a serie or a unit with the
 * ConfigPageTests helpers. It then sets accessory counts through controls found by their codes as
 * names. Results are read back from form.CurrentUnit, or from the PriceRow objects bound to the
 * price grid. Priced turns Program.PriceMode on around a test, so the price tab exists only inside
 * those tests, and PriceList opens that tab before reading the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AirCon.Configurator.Controls;
using AirCon.Controls;
using AirCon.Data;
using AirCon.Pages;
using AirCon.PriceModule;
using Xunit;
using static AirCon.Tests.ConfigPageTests;

namespace AirCon.Tests
{
    /// <summary>
    /// Accessories and the price list of the main window.
    /// </summary>
    [Collection("ProductData")]
    public class PricePageTests
    {
        /// <summary>
        /// Runs job on the window thread with prices enabled. The finally sets the mode back to
        /// Disabled even when an assertion throws, so tests run without Priced see no price tab, as
        /// AccessoriesAreChosenWithinTheirCounts asserts.
        /// </summary>
        private static void Priced(Action<Form1> job)
        {
            // No activation code is made: the try sets the mode as the price function would.
            Program.PriceMode = PriceModes.Enabled;
            try { CalculationTests.OnWindowThread(job); }
            finally { Program.PriceMode = PriceModes.Disabled; }
        }

        /// <summary>
        /// Selects the price tab through the window's only TabControl and returns the grid rows as
        /// their bound PriceRow objects, in grid order. Tests index these rows by position, so the
        /// order is part of what they check.
        /// </summary>
        private static List<PriceRow> PriceList(Form1 form)
        {
            All<TabControl>(form).Single().SelectedTab = Find<TabPage>(form, "tabPrice");
            var grid = Find<DataGridView>(form, "dgrPrice");
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (PriceRow)r.DataBoundItem).ToList();
        }

        [Fact]
        public void AccessoriesAreChosenWithinTheirCounts()
        {
            CalculationTests.OnWindowThread(form =>
            {
                Serie(form, "Zize-i");
                AirDimData unit = form.CurrentUnit;
                // Outside Priced the price tab is not among the window's tab pages.
                Assert.DoesNotContain(All<TabPage>(form), t => t.Name == "tabPrice");
                // Pins the catalogue order of the accessory codes; the controls used below are
                // found by these codes.
                Assert.Equal(new[] { "FSF", "PTAK", "MM", "PFLOW", "FOT", "DOK" }, StaticData.AllAccessoryCodes);

                Find<CheckBox>(form, "FSF").Checked = true;
                var mm = Find<NumericUpDown>(form, "MM");
                // The up-down's Maximum caps the count, so 2 is the highest count MM takes here.
                Assert.Equal(2, mm.Maximum);
                mm.Value = 2;
                // A checked box stands for a count of one.
                Assert.Equal(1, unit.Accessories.Single(a => a.Code == "FSF").Count);
                Assert.Equal(2, unit.Accessories.Single(a => a.Code == "MM").Count);
                // The chosen accessory also reaches the unit's extra parts, which are cast to
                // AccessoryPart to read their code.
                Assert.Contains(unit.AirUnit.Extras.Parts, p => ((AccessoryPart)p).Code == "MM");
                // The product code takes the fire bypass from the FSF accessory.
                Assert.NotNull(unit.ProductCode);
                Assert.Equal(Data.Boolean.Yes, unit.FireByPass);

                // A count of zero removes the accessory from the unit; it is not kept with count
                // 0.
                mm.Value = 0;
                Assert.DoesNotContain(unit.Accessories, a => a.Code == "MM");
                // The accessories not touched keep their start values: FOT has a count of 2, and
                // DOK is checked but disabled, so it can't be unticked.
                Assert.Equal(2, Find<NumericUpDown>(form, "FOT").Value);
                Assert.False(Find<CheckBox>(form, "DOK").Enabled);
                Assert.True(Find<CheckBox>(form, "DOK").Checked);
            });
        }

        [Fact]
        public void ACountTypedWithOneKeyIsTakenWhenTheBoxIsLeft()
        {
            // A NumericEditBox takes a typed count only when focus leaves it. The loop types into
            // its single inner TextBox and then focuses FOT, as a Tab would.
            CalculationTests.OnWindowThread(form =>
            {
                Serie(form, "Zize-i");
                All<TabControl>(form).Single().SelectedTab = Find<TabPage>(form, "tabExtras");
                var mm = Find<NumericEditBox>(form, "MM");
                // Each count is typed as one key, then the box is left as with Tab.
                foreach (int count in new[] { 1, 2 })
                {
                    mm.Focus();
                    All<TextBox>(mm).Single().Text = count.ToString();
                    Find<NumericEditBox>(form, "FOT").Focus();
                    // Checked on each pass, so both the first count and the change from 1 to 2
                    // must reach the unit.
                    Assert.Equal(count, form.CurrentUnit.Accessories.Single(a => a.Code == "MM").Count);
                }
            });
        }

        [Fact]
        public void ThePriceListSumsTheUnitAndItsAccessories()
        {
            Priced(form =>
            {
                ConfigPage page = Serie(form, "Zize-i");
                // The first editor in the coil frame picks the heater type. With supply air on,
                // the heater coil's article becomes one of the rows priced.
                Editors<EnumCombo>(Find<CoilFrameControl>(page, "coilFrameControl1"))[0].Value = HeaterTypes.HW;
                All<AirStreamCheckBoxesControl>(page).Single().SupplyAir = true;
                Unit(form, "Zize-i", 0.5m, "ZIZE-060i-PX");
                Find<CheckBox>(form, "FSF").Checked = true;
                Find<NumericUpDown>(form, "MM").Value = 2;
                AirDimData unit = form.CurrentUnit;

                List<PriceRow> rows = PriceList(form);
                // Row layout: unit header, unit article, unit subtotal (index 2), accessory
                // header, five accessory rows (indexes 4 to 8, the heater coil included),
                // accessory subtotal (9) and total (10).
                Assert.Equal(new[] { "AGGREGAT", "ZI060", "DELTOTAL", "TILLBEHÖR", "FOT-I", "FSF-I-60A", "MM-1", "P-STL-ZI060", unit.AirUnit.HeaterCoil.ArtNo, "DELTOTAL", "TOTAL" },
                    rows.Select(r => r.Article));
                // Counts multiply the prices: two feet at 850, two gauges at 650.
                Assert.Equal(1700, rows[4].UnitPrice);
                // Row 4 is FOT-I and row 6 is MM-1; each UnitPrice already holds the count times
                // the price.
                Assert.Equal(1300, rows[6].UnitPrice);
                Assert.Equal(96000, rows[2].UnitPrice);
                // The heater coil article is taken into the accessory subtotal together with the
                // four accessory rows.
                List<PriceRow> accessories = rows.Skip(4).Take(5).ToList();
                Assert.Equal(accessories.Sum(r => r.UnitPrice), rows[9].UnitPrice);
                Assert.Equal(accessories.Sum(r => r.Number), rows[9].Number);
                // The total is the unit subtotal plus the accessory subtotal, for the price and
                // for the number.
                Assert.Equal(rows[2].UnitPrice + rows[9].UnitPrice, rows[10].UnitPrice);
                Assert.Equal(rows[2].Number + rows[9].Number, rows[10].Number);

                // A changed unit is priced again.
                Find<CheckBox>(form, "FSF").Checked = false;
                // PriceList is read again after the change, and the FSF row is gone, so the list
                // follows the current unit.
                Assert.DoesNotContain(PriceList(form), r => r.Article == "FSF-I-60A");
            });
        }

        [Fact]
        public void ZizeIaIsPricedInPartsWithoutRoofAndFlowSensor()
        {
            Priced(form =>
            {
                // The unit is calculated at flow 1.0 in size ZIZE-12ia before the accessories are
                // chosen.
                Unit(form, "Zize-ia", 1.0m, "ZIZE-12ia");
                Find<CheckBox>(form, "PTAK").Checked = true;
                Find<NumericUpDown>(form, "PFLOW").Value = 1;
                Find<NumericUpDown>(form, "MM").Value = 1;

                List<PriceRow> rows = PriceList(form);
                PriceRow sections = rows.Single(r => r.Article == "ZIA12-SEK");
                // The unit is listed as one sections row with Number 2, and its UnitPrice of 6400
                // covers both sections.
                Assert.Equal(2, sections.Number);
                Assert.Equal(6400, sections.UnitPrice);
                // The gauge article depends on the size: MM-2 here, against MM-1 for ZIZE-060i-PX
                // in the test above.
                Assert.Contains(rows, r => r.Article == "MM-2");
                Assert.Contains(rows, r => r.Article == "P-PLM_ZIZEI_12");
                // PTAK and PFLOW are chosen on the unit, yet no row for them is priced.
                Assert.DoesNotContain(rows, r => r.Article.StartsWith("PTAK") || r.Article.StartsWith("PFLOW"));
            });
        }

        [Fact]
        public void ZizeTIsPricedWithoutRoofAndGaugesAndASizeWithoutPriceGivesAnEmptyList()
        {
            Priced(form =>
            {
                // This serie takes its size as a bare "12" rather than a full size name.
                Unit(form, "Zize-t", 0.45m, "12");
                Find<CheckBox>(form, "PTAK").Checked = true;
                Find<NumericUpDown>(form, "MM").Value = 1;
                Find<NumericUpDown>(form, "PFLOW").Value = 1;
                List<PriceRow> rows = PriceList(form);
                // Row 1 holds the unit's own article, after the header row.
                Assert.Equal("ZT12", rows[1].Article);
                Assert.Contains(rows, r => r.Article == "PFLOW-S");
                // Here the roof and the gauges are left out while PFLOW is priced, which is the
                // opposite of the ZIZE-12ia case.
                Assert.DoesNotContain(rows, r => r.Article.StartsWith("PTAK") || r.Article.StartsWith("MM"));

                Unit(form, "Zize-t", 0.2m, "08");
                // A size with no price gives no rows at all, not even headers or totals.
                Assert.Empty(PriceList(form));
            });
        }
    }
}
