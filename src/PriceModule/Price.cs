using System.Collections.Generic;
using System.Linq;
using AirCon.Data;
using PromasterApi;

namespace AirCon.PriceModule
{
    /// <summary>
    /// Prices of a series from the "ct_Prices" table of its product ("Zize_i", "Zize_ia",
    /// "Zize_t") in the product data.
    /// </summary>
    public class Price
    {
        private static IEnumerable<Ct_PricesRow> Prices(string productKey)
        {
            return StaticDataManager.GetTable<Ct_PricesRow>("ct_Prices", productKey);
        }

        /// <summary>
        /// The unit's rows: those whose code the product code begins with; null when there are none.
        /// </summary>
        public List<PriceRow> GetAHUPriceData(string serieCode, string productCode)
        {
            List<PriceRow> rows = Prices(serieCode)
                .Where(r => r.Code != "" && productCode.StartsWith(r.Code))
                .Select(r => new PriceRow(r.Article, r.Number, r.Description, r.Price, r.Comment))
                .ToList();
            return rows.Count == 0 ? null : rows;
        }

        /// <summary>
        /// An accessory for each of the articles that has a price, in the order asked for.
        /// </summary>
        public List<Accessory> GetAccessoryPrices(string productKey, List<string> articleNumbers)
        {
            List<Ct_PricesRow> prices = Prices(productKey).ToList();
            return articleNumbers
                .Select(a => prices.FirstOrDefault(r => r.Code == "" && r.Article == a))
                .Where(r => r != null)
                .Select(r => new Accessory(r.Article, r.Article, r.Description, r.Number, r.Price, r.Comment))
                .ToList();
        }

        /// <summary>
        /// Null when the article has no price.
        /// </summary>
        public double? GetArticlePrice(string productKey, string articleNo)
        {
            Ct_PricesRow row = Prices(productKey).FirstOrDefault(r => r.Code == "" && r.Article == articleNo);
            return row == null ? (double?)null : row.Price;
        }
    }

    /// <summary>
    /// One line of the price list; the grid shows the properties in this order.
    /// </summary>
    public class PriceRow
    {
        public PriceRow(string article, int? number, string description, double? unitPrice, string comment)
        {
            Article = article;
            Number = number;
            Description = description;
            UnitPrice = unitPrice;
            Comment = comment;
        }

        public string Article { get; private set; }
        public int? Number { get; private set; }
        public string Description { get; private set; }
        public double? UnitPrice { get; private set; }
        public string Comment { get; private set; }
    }
}
