/*
 * Mutable value type for one article row: number, configuration filter, text, translation key,
 * weight and price, with decimal used for weight and price.
 */
namespace AirCon.Data
{
    public struct Article
    {
        public string artno;
        public string configurationFilter;
        public string text;
        public string translate;
        public decimal weight;
        public decimal price;

        public Article(string aArtno, string aConfigurationFilter, string aText,string aTranslate, decimal aWeight, decimal aPrice)
        {
            artno = aArtno;
            configurationFilter = aConfigurationFilter;
            text = aText;
            translate = aTranslate;
            weight = aWeight;
            price = aPrice;
        }
    }
}
