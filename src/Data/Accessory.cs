/*
 * Immutable record of one accessory line with code, article, description, quantity, an optional
 * price and a comment. The constructor fixes all six values, and read-only properties expose them.
 */
namespace AirCon.Data
{
    public class Accessory
    {
        private readonly string _code;
        private readonly string _article;
        private readonly string _description;
        private readonly int _number;
        /// <summary>
        /// Nullable, so an accessory can carry no price at all; readers must check HasValue before
        /// using it.
        /// </summary>
        private readonly double? _price;
        private readonly string _comment;

        public Accessory(string code, string article, string description, int number, double? price, string comment)
        {
            _code = code;
            _article = article;
            _description = description;
            _number = number;
            _price = price;
            _comment = comment;
        }
        public string Code { get { return _code; } }
        public string Article { get { return _article; } }
        public string Description { get { return _description; } }
        public int Number { get { return _number; } }
        public double? Price { get { return _price; } }
        public string Comment { get { return _comment; } }

    }
}
