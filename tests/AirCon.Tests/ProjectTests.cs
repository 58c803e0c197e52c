/*
 * Tests for the project document and what the main window does with it: saving and opening a
 * project, reordering units, technical-data templates, the report page and translation. Most tests
 * run on the window thread through CalculationTests.OnWindowThread and drive the form by control
 * names with the ConfigPageTests helpers. AHUXdocument is also exercised without a window. Some
 * tests change static state: DefaultTechData.TemplateFile, Settings.FlowUnit,
 * Language.CurrentLanguage and the saved language. They put it back in finally blocks, because
 * later tests in the collection assert Swedish texts and default settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AirCon.Controls;
using AirCon.Data;
using AirCon.Pages;
using AirCon.Reports;
using Xunit;
using static AirCon.Tests.ConfigPageTests;

namespace AirCon.Tests
{
    /// <summary>
    /// Project files, technical-data templates, reports and the language of the main window.
    /// </summary>
    [Collection("ProductData")]
    public class ProjectTests
    {
        /// <summary>
        /// Reads the unit names shown in the list box, in display order. The items are cast to
        /// string, so an item of another type would throw InvalidCastException.
        /// </summary>
        private static string[] Units(Form1 form)
        {
            return Find<ListBox>(form, "listUnits").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void AProjectWithTwoUnitsIsSavedAndOpenedAgain()
        {
            // A temporary project path with the .ahux extension; it is deleted once the window
            // work has run.
            string path = TempFiles.Get(".ahux");
            CalculationTests.OnWindowThread(form =>
            {
                Unit(form, "Zize-i", 0.5m, "ZIZE-060i-PX");
                Find<CheckBox>(form, "FSF").Checked = true;
                // Checking the fan frame's only check box locks the supply fan. Its calculated id
                // is kept so it can be compared after the project is reopened.
                All<CheckBox>(Find<FanFrameControl>(form, "fanFrameControl1")).Single().Checked = true;
                string fan = form.CurrentUnit.FanSupplyCalculateId;
                // Goes back to the first tab, which holds the comment box and the new-unit button.
                All<TabControl>(form).Single().SelectedIndex = 0;
                Find<TextBox>(form, "textComment").Text = "Kv. Linden";
                // Adds a second unit, which Serie then sets to another serie.
                Find<Button>(form, "buttonNewUnit").PerformClick();
                Serie(form, "Zize-ia");
                // Edits mark the project as changed. SaveProject clears the flag and writes
                // FileVersion 1 into the file.
                Assert.True(form.AHUX.Changed);
                form.SaveProject(path);
                Assert.False(form.AHUX.Changed);
                Assert.Contains("<FileVersion>1</FileVersion>", File.ReadAllText(path));

                // NewProject leaves one fresh unit named Aggregat 1, so the two names seen after
                // opening must come from the file.
                form.NewProject();
                Assert.Equal(new[] { "Aggregat 1" }, Units(form));
                Assert.True(form.OpenProject(path));
                Assert.False(form.AHUX.Changed);
                Assert.Equal(new[] { "Aggregat 1", "Aggregat 2" }, Units(form));
                Assert.Equal("Kv. Linden", form.AHUX.Comment);
                // After opening, the first unit is current with its size, flow, accessory count
                // and locked fan, and the config page shows that same object.
                AirDimData first = form.CurrentUnit;
                Assert.Equal("ZIZE-060i-PX", first.AggSize);
                Assert.Equal(0.5m, first.SupplyAirFlow);
                Assert.Equal(1, first.Accessories.Single(a => a.Code == "FSF").Count);
                // The fans stay locked.
                Assert.Equal(fan, first.FanSupplyCalculateId);
                Assert.True(All<CheckBox>(Find<FanFrameControl>(form, "fanFrameControl1")).Single().Checked);
                Assert.Same(first, Find<ConfigPage>(form, "configPage").Data);

                // The current unit is picked by name and moved up.
                form.SelectUnit("Aggregat 2");
                All<TabControl>(form).Single().SelectedIndex = 0;
                Assert.Equal(AggSeries.ZizeIa, Find<ConfigPage>(form, "configPage").Data.AggSerie);
                // Moving Aggregat 2 up puts it first in the list and marks the project changed
                // again.
                Find<Button>(form, "buttonMoveUp").PerformClick();
                Assert.Equal(new[] { "Aggregat 2", "Aggregat 1" }, Units(form));
                Assert.True(form.AHUX.Changed);
            });
            File.Delete(path);
        }

        [Fact]
        public void OpeningAProjectRemovesDoubleAccessoriesAndAnotherFileIsRefused()
        {
            string path = TempFiles.Get(".ahux");
            CalculationTests.OnWindowThread(form =>
            {
                // Builds a document straight from AHUXdocument, without the window, and writes it
                // to the temporary file.
                var doc = new AHUXdocument();
                AirDimData unit = doc.AddNewAggregate();
                unit.Accessories.Add(new AccessoryPart(unit) { Code = "FOT", Count = 4 });
                unit.Accessories.Add(new AccessoryPart(unit) { Code = "UTGÅTT", Count = 1 });
                string message = "";
                doc.WriteToXML(path, ref message);

                Assert.True(doc.ReadFromXML(path, ref message));
                // Exactly one FOT comes back, and it carries the count of 4 that was added.
                Assert.Equal(4, doc.Aggregate(0).Accessories.Single(a => a.Code == "FOT").Count);
                // An accessory no longer in the catalogue has no article number.
                Assert.Equal("", doc.Aggregate(0).Accessories.Single(a => a.Code == "UTGÅTT").ArtNo);

                // A file that another program holds is refused with a message.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    Assert.False(doc.ReadFromXML(path, ref message));
                // A read that fails on the locked file leaves a message.
                Assert.NotEqual("", message);

                // A readable XML file that is not a project, the program's own config, is refused
                // with a message. The document keeps its single unit.
                Assert.False(doc.ReadFromXML(Path.Combine(Environment.CurrentDirectory, "AirCon.exe.config"), ref message));
                Assert.NotEqual("", message);
                Assert.Single(doc.Aggregates);
                // A missing file is refused as well.
                Assert.False(doc.ReadFromXML(path + ".none", ref message));
            });
            File.Delete(path);
        }

        [Fact]
        public void MoveAggregatePlacesAUnitBeforeAnother()
        {
            var doc = new AHUXdocument();
            for (int i = 0; i < 4; i++) doc.AddNewAggregate();
            // MoveAggregate(a, b) takes a out and inserts it just before b. Moving 4 before 2
            // turns 1,2,3,4 into 1,4,2,3; moving 1 before 3 then gives 4,2,1,3.
            doc.MoveAggregate("Aggregat 4", "Aggregat 2");
            Assert.Equal(new[] { "Aggregat 1", "Aggregat 4", "Aggregat 2", "Aggregat 3" }, doc.AggregateNames());
            doc.MoveAggregate("Aggregat 1", "Aggregat 3");
            Assert.Equal(new[] { "Aggregat 4", "Aggregat 2", "Aggregat 1", "Aggregat 3" }, doc.AggregateNames());
            // Moving a unit before itself, or before a name that doesn't exist, leaves the order
            // as it was.
            doc.MoveAggregate("Aggregat 3", "Aggregat 3");
            doc.MoveAggregate("Aggregat 3", "Aggregat 9");
            Assert.Equal(new[] { "Aggregat 4", "Aggregat 2", "Aggregat 1", "Aggregat 3" }, doc.AggregateNames());
        }

        [Fact]
        public void TechnicalDataTemplatesAndSettingsFillUnits()
        {
            string path = TempFiles.Get(".xml");
            CalculationTests.OnWindowThread(form =>
            {
                try
                {
                    AirDimData unit = form.CurrentUnit;
                    unit.OutDoorAirTempWinter = -25;
                    unit.HeaterFluidTempIn = 55;
                    unit.ExtractAirHumiditySummer = 45;
                    // Writes the current unit, with three values changed, as the template file.
                    unit.WriteToXML(path);

                    // A new unit gets the template and the default settings.
                    DefaultTechData.TemplateFile = path;
                    Settings.FlowUnit = FlowUnits.m3h;
                    AirDimData next = form.AHUX.AddNewAggregate();
                    Assert.Equal(-25, next.OutDoorAirTempWinter);
                    Assert.Equal(55, next.HeaterFluidTempIn);
                    Assert.Equal(45, next.ExtractAirHumiditySummer);
                    Assert.Equal(FlowUnits.m3h, next.FlowUnit);

                    // A template is loaded into the current unit.
                    form.SelectUnit(next.AggId);
                    form.CurrentUnit.OutDoorAirTempWinter = -5;
                    // LoadTemplate overwrites the current unit's values, so -5 becomes -25 again.
                    form.LoadTemplate(path);
                    Assert.Equal(-25, form.CurrentUnit.OutDoorAirTempWinter);

                    // A template that cannot be read is no longer used.
                    DefaultTechData.TemplateFile = path + ".none";
                    // With a template that can't be read, a new unit gets a winter temperature of
                    // -18, and TemplateFile is cleared to an empty string.
                    Assert.Equal(-18, form.AHUX.AddNewAggregate().OutDoorAirTempWinter);
                    Assert.Equal("", DefaultTechData.TemplateFile);
                }
                finally
                {
                    // Resets the template to null and the flow unit to m3s, so neither carries
                    // into other tests.
                    DefaultTechData.TemplateFile = null;
                    Settings.FlowUnit = FlowUnits.m3s;
                }
            });
            File.Delete(path);
        }

        [Fact]
        public void TheReportOfTheCalculatedUnitIsShownInTheProgramsLanguage()
        {
            CalculationTests.OnWindowThread(form =>
            {
                Serie(form, "Zize-i");
                var tabs = All<TabControl>(form).Single();
                // Before any unit is calculated the report tab can't be chosen, and the selection
                // stays on another tab.
                tabs.SelectedTab = Find<TabPage>(form, "tabReport");
                Assert.NotEqual("tabReport", tabs.SelectedTab.Name);

                // Once a size and flow are calculated, the report tab can be selected.
                Unit(form, "Zize-i", 0.5m, "ZIZE-060i-PX");
                tabs.SelectedTab = Find<TabPage>(form, "tabReport");
                ReportPage page = Find<ReportPage>(form, "reportPage");
                // MakeReport returns the report data and fills reportPanel, here with five grids
                // and two pictures.
                ReportData report = page.MakeReport();
                Panel panel = Find<FlowLayoutPanel>(page, "reportPanel");
                Assert.Equal("ZIZE-060i-PX Modell höger", report.HeaderData[0].Caption);
                Assert.True(report.HeaderData[0].ShowSummit);
                Assert.Equal(5, All<DataGridView>(panel).Count());
                Assert.Equal(2, All<PictureBox>(panel).Count());
                // The base flow of 0.5 appears as the text 0.50.
                Assert.Contains(report.BaseData, r => r.Text == "Grundflöde" && r.Supply == "0.50");
                Assert.Contains(report.MaterialData, r => r.Text.Contains("Aggregatet levereras med skyddsplast."));

                try
                {
                    // A report made after switching the language has English texts, caption and
                    // SelectedLanguage. The finally sets Swedish back for later tests.
                    Language.CurrentLanguage = LanguageCode.GBR;
                    report = page.MakeReport();
                    Assert.Equal(LanguageCode.GBR, report.SelectedLanguage);
                    Assert.Contains(report.BaseData, r => r.Text == "Base flow");
                    Assert.Contains(report.MaterialData, r => r.Text.Contains("The unit is delivered wrapped in plastic."));
                    Assert.Equal("ZIZE-060i-PX Right-hand model", report.HeaderData[0].Caption);
                }
                finally
                {
                    Language.CurrentLanguage = LanguageCode.SWE;
                }

                // A unit changed since it was calculated gets no report until it is calculated again.
                Flow(Find<ConfigPage>(form, "configPage"), "flowFrameControl1", "edSAflow", 0.55m);
                // Setting the supply flow to 0.55 leaves the unit uncalculated. MakeReport then
                // returns null, and the panel holds only one label.
                Assert.Null(page.MakeReport());
                Assert.Single(All<Label>(panel));
            });
        }

        [Fact]
        public void ZizeTAndZizeIaReportsLeaveOutTheirExcludedAccessories()
        {
            CalculationTests.OnWindowThread(form =>
            {
                Unit(form, "Zize-t", 0.45m, "12");
                Find<CheckBox>(form, "PTAK").Checked = true;
                Find<NumericUpDown>(form, "MM").Value = 1;
                // ReportData is built straight from the calculated unit, without the report page.
                var report = new ReportData(form.CurrentUnit.AirUnit);
                Assert.Equal("Zize-12t Modell höger, Tak lutar mot avluft", report.HeaderData[0].Caption);
                // Some material rows have no article number, so ArtNo is checked for null before
                // StartsWith is called on it.
                Assert.DoesNotContain(report.MaterialData, r => r.ArtNo != null && (r.ArtNo.StartsWith("PTAK") || r.ArtNo.StartsWith("MM")));
                // The unit itself keeps them.
                Assert.Equal(2, form.CurrentUnit.AirUnit.Extras.Parts.Count(p => p.ArtNo == "PTAK" || p.ArtNo.StartsWith("MM")));

                Unit(form, "Zize-ia", 1.0m, "ZIZE-12ia");
                Find<CheckBox>(form, "PTAK").Checked = true;
                Find<NumericUpDown>(form, "PFLOW").Value = 1;
                Find<NumericUpDown>(form, "MM").Value = 1;
                report = new ReportData(form.CurrentUnit.AirUnit);
                // This serie adds a material row containing Platsbyggt.
                Assert.Contains(report.MaterialData, r => r.Text.Contains("Platsbyggt"));
                // The gauge is listed by its article for the size.
                Assert.Contains(report.MaterialData, r => r.ArtNo == "MM-2");
                Assert.DoesNotContain(report.MaterialData, r => r.ArtNo != null && (r.ArtNo.StartsWith("PTAK") || r.ArtNo.StartsWith("PFLOW")));
            });
        }

        [Fact]
        public void TheWindowsAreTranslatedAndTheLanguageIsSaved()
        {
            // GetLanguageValue translates a known Swedish text and returns an unknown text
            // unchanged.
            Assert.Equal("Supply air", StaticData.GetLanguageValue("Tilluft"));
            Assert.Equal("Ingen sådan text", StaticData.GetLanguageValue("Ingen sådan text"));
            try
            {
                Language.CurrentLanguage = LanguageCode.GBR;
                // Saving English, switching to Swedish and reading back brings English again,
                // which shows the language is stored and read.
                Language.SaveToRegistry();
                Language.CurrentLanguage = LanguageCode.SWE;
                Language.ReadFromRegistry();
                Assert.Equal(LanguageCode.GBR, Language.CurrentLanguage);
                // A window created now is built in English, as its menu, tab, label and button
                // texts show.
                CalculationTests.OnWindowThread(form =>
                {
                    Assert.Equal("File", All<MenuStrip>(form).Single().Items[0].Text);
                    Assert.Equal("Configuration", Find<TabPage>(form, "tabConfig").Text);
                    Assert.Contains(All<Label>(Find<FlowFrameControl>(form, "flowFrameControl1")), l => l.Text == "Base flow");
                    Assert.Equal("New unit", Find<Button>(form, "buttonNewUnit").Text);
                });
            }
            finally
            {
                // Swedish is set and saved again, so both the stored value and later tests start
                // in Swedish.
                Language.CurrentLanguage = LanguageCode.SWE;
                Language.SaveToRegistry();
            }
        }
    }
}
