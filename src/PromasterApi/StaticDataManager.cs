using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PromasterApi.RawTypes;

namespace PromasterApi
{
    /// <summary>
    /// Downloads the product data of an account from the product-data service once and answers
    /// table look-ups from memory. A product is found by its key ("Zize_i") or its name ("Zize-i",
    /// "StaticData"); rows are built from their values as invariant-culture strings.
    /// </summary>
    public static class StaticDataManager
    {
        private static List<RawProduct> products = new List<RawProduct>();

        public static string ServiceUrl
        {
            get { return ConfigurationManager.AppSettings["ProductDataServiceUrl"]; }
        }

        /// <summary>
        /// Throws when the service cannot be reached or answers with something else than products.
        /// </summary>
        public static void DownloadJson(string account)
        {
            using (var client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                string json = client.DownloadString(ServiceUrl + "products?account=" + Uri.EscapeDataString(account));
                products = JsonConvert.DeserializeObject<List<RawProduct>>(json) ?? new List<RawProduct>();
            }
        }

        /// <summary>
        /// The rows of one product's table; empty when the product or the table is missing.
        /// </summary>
        public static IEnumerable<T> GetTable<T>(string table, string productKey)
        {
            RawProduct product = products.FirstOrDefault(p => string.Equals(p.key, productKey, StringComparison.OrdinalIgnoreCase)
                                                           || string.Equals(p.name, productKey, StringComparison.OrdinalIgnoreCase));
            return product == null ? new List<T>() : Rows<T>(product, table);
        }

        /// <summary>
        /// The table of every product that has it, keyed by the product's name.
        /// </summary>
        public static Dictionary<string, IEnumerable<T>> GetTablesForAllProducts<T>(string table)
        {
            var result = new Dictionary<string, IEnumerable<T>>();
            foreach (RawProduct product in products)
                if (product.data != null && product.data.ContainsKey(table))
                    result.Add(product.name, Rows<T>(product, table));
            return result;
        }

        private static List<T> Rows<T>(RawProduct product, string table)
        {
            IEnumerable<object> items;
            if (product.data == null || !product.data.TryGetValue(table, out items))
                return new List<T>();
            return items.Select(item => (T)Activator.CreateInstance(typeof(T), RowValues((JObject)item))).ToList();
        }

        private static Dictionary<string, string> RowValues(JObject item)
        {
            var values = new Dictionary<string, string>();
            foreach (JProperty property in item.Properties())
            {
                var value = property.Value as JValue;
                values[property.Name] = value == null || value.Value == null ? null : Convert.ToString(value.Value, CultureInfo.InvariantCulture);
            }
            return values;
        }
    }
}
