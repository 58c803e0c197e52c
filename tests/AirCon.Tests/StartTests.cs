/*
 * Checks that the product data downloaded by the ProductData fixture reaches the StaticData
 * lookups, and that a new main window starts with one unit. The first part calls each kind of
 * lookup once and checks a known value or just that something was found. The second part creates
 * and shows Form1, which the using block disposes at the end.
 */
using System.Linq;
using System.Windows.Forms;
using AirCon.Data;
using PromasterApi;
using Xunit;

namespace AirCon.Tests
{
    [Collection("ProductData")]
    public class StartTests
    {
        [Fact]
        public void DownloadedProductDataReachesStaticDataAndTheMainWindow()
        {
            // The sizes of a serie come back in this order.
            Assert.Equal(new[] { "ZIZE-040i-PX", "ZIZE-060i-PX", "ZIZE-100i-PX" }, StaticData.SizesInSerie(AggSeries.ZizeI));
            Assert.Equal(2, StaticData.SizesInSerie(AggSeries.ZizeIa).Count);
            Assert.Equal(2, StaticData.SizesInSerie(AggSeries.ZizeT).Count);
            SizeValues size = StaticData.GetSizeValues(AggSeries.ZizeI, "ZIZE-040i-PX");
            Assert.Equal(0.2m, size.flowmin);
            Assert.Equal(0.45m, size.flowmax);
            Assert.Equal("ZI040", size.pcode);
            Assert.True(StaticData.GetFilterValues(AggSeries.ZizeIa, "ZIZE-12ia", FilterTypes.kammar).a > 0);
            // Exactly one fan selection is found for ZIA12, and it has the supplier asked for.
            Assert.Equal(FanSuppliers.gebhardt, Assert.Single(StaticData.GetFanSelectValues("ZIA12", FanSuppliers.gebhardt)).supplier);
            Assert.NotEmpty(StaticData.GetCoilValues(CoilTypes.Heater, CoilSuppliers.DBM, "ZT12"));
            Assert.NotEmpty(StaticData.GetArticleValues("P-SUL", "ZI060"));
            Assert.True(StaticData.GetPlateValues(AggSeries.ZizeT, "12").length > 0);
            // Only the first character of TF is checked.
            Assert.Equal("1", StaticData.GetFanCodes("R3G250-ZI040").TF.Substring(0, 1));
            var sound = new SoundData();
            // The lookup returns true for the key VVX, filling the SoundData that is passed in.
            Assert.True(StaticData.TryGetSoundFromTable("VVX", sound));
            Assert.Equal("ZIZE-12ia", StaticData.GetTagValues("#STORLEK", AggSeries.ZizeIa, "ZIZE-12ia", InspectionSideX.Left, OutletSideX.Top).text);
            Assert.NotEmpty(StaticDataManager.GetTable<Ct_ClimateDataRow>("ct_ClimateData", "StaticData"));
            Assert.NotEmpty(StaticDataManager.GetTable<TextRow>("text", "Zize_t"));

            using (var form = new Form1())
            {
                form.Show();
                // The shown form is the first open form.
                Assert.Same(form, Application.OpenForms[0]);
                // A new window holds exactly one unit, named Aggregat 1.
                AirDimData unit = Assert.Single(form.AHUX.Aggregates);
                Assert.Equal("Aggregat 1", unit.AggId);
                // Accessories whose count is fixed or has a default start in every new unit.
                Assert.Contains(unit.Accessories, a => a.Code == "DOK" && a.Count == 1);
                Assert.Contains(unit.Accessories, a => a.Code == "FOT" && a.Count == 2);
            }
        }
    }
}
