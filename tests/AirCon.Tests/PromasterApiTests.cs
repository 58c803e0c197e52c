/*
 * Tests for the product-data tables: how StaticDataManager finds a table by product key, and how
 * typed rows parse the string dictionaries they are built from. They cover underscore and dash
 * keys, tables that a product lacks, the invariant culture for numbers, and the exceptions thrown
 * for a malformed or missing column.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using PromasterApi;
using Xunit;

namespace AirCon.Tests
{
    [Collection("ProductData")]
    public class PromasterApiTests
    {
        [Fact]
        public void TablesAreFoundByProductKeyOrNameAndOnlyWhereTheyExist()
        {
            // The key matches with an underscore or a dash and in lower case: Zize_i and zize-i
            // both give the three sizes. StaticData has no sizes table, and an unknown product
            // gives an empty sequence rather than an error.
            Assert.Equal(3, StaticDataManager.GetTable<Ct_SizesRow>("ct_Sizes", "Zize_i").Count());
            Assert.Equal(3, StaticDataManager.GetTable<Ct_SizesRow>("ct_Sizes", "zize-i").Count());
            Assert.Empty(StaticDataManager.GetTable<Ct_SizesRow>("ct_Sizes", "StaticData"));
            Assert.Empty(StaticDataManager.GetTable<Ct_SizesRow>("ct_Sizes", "Zize_x"));

            // The all-products lookup keys by the dashed product name and holds only products that
            // have the table, StaticData included for templates.
            Assert.Equal(new[] { "Zize-i", "Zize-ia", "Zize-t" }, StaticDataManager.GetTablesForAllProducts<Ct_SizesRow>("ct_Sizes").Keys.OrderBy(k => k));
            Assert.Contains("StaticData", StaticDataManager.GetTablesForAllProducts<Ct_TemplatesRow>("ct_Templates").Keys);
        }

        [Fact]
        public void RowsParseDecimalsWithTheInvariantCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            // Swedish uses a comma as its decimal separator, so reading 200.5 as 200.5 shows the
            // rows parse with the invariant culture. The finally restores the thread's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("sv-SE");
            try
            {
                var size = new Ct_SizesRow(new Dictionary<string, string> {
                    { "size", "ZIZE-040i-PX" }, { "flowmin", "200.5" }, { "flowmax", "450" }, { "length", "1700" }, { "width", "1000" },
                    { "height", "1220" }, { "weight", "420" }, { "area", "0.36" }, { "fans", "ZI040" }, { "drawing", "zi040.dxf" }, { "pcode", "ZI040" } });
                Assert.Equal(200.5m, size.FlowMin);
                Assert.Equal(0.36, size.Area);
                var sound = new Ct_SoundRow(new Dictionary<string, string> {
                    { "soundid", "X" }, { "f63", "-2.5" }, { "f125", "0" }, { "f250", "0" }, { "f500", "0" }, { "f1000", "0" }, { "f2000", "0" }, { "f4000", "0" }, { "f8000", "1" } });
                Assert.Equal(-2.5, sound.F63);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void AccessoryRowIncludePriceIsOptionalAndNumeric()
        {
            var raw = new Dictionary<string, string> {
                { "code", "MM" }, { "name", "Manometer" }, { "min", "0" }, { "max", "2" }, { "default", "0" }, { "format", "MM" }, { "info", "" }, { "image", "" } };
            // Without an includePrice column the flag is false. With a number such as 2 it is
            // true.
            Assert.False(new Ct_AccessoriesRow(raw).IncludePrice);
            raw["includePrice"] = "2";
            Assert.True(new Ct_AccessoriesRow(raw).IncludePrice);
            raw["includePrice"] = "true";
            // A non-numeric value like true throws FormatException rather than being read as a
            // flag.
            Assert.Throws<FormatException>(() => new Ct_AccessoriesRow(raw));
            raw.Remove("name");
            // A required column such as name that is missing throws KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => new Ct_AccessoriesRow(raw));
        }
    }
}
