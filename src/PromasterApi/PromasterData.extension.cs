/*
 * Turns raw table rows, each a Dictionary<string, string> keyed by column name, into immutable
 * typed records, one class per table. Each constructor reads its keys by exact name, converts
 * numeric text to int, decimal or double, and stores the results in readonly fields exposed
 * through getter-only properties. The classes share no state and do not refer to one another, so a
 * caller builds one object per raw row in any order. Decimal and double values are parsed with the
 * invariant culture, while most integer values use the current culture. A missing key or badly
 * formed number throws inside the constructor, so no partly filled row is ever returned.
 */
using System;
using System.Collections.Generic;
using PromasterApi;
using System.Globalization;
using PromasterApi.RawTypes;

namespace PromasterApi
{
    /// <summary>
    /// Read-only accessory row. Every key except includePrice must be present, or the dictionary
    /// indexer throws KeyNotFoundException and the row is not created.
    /// </summary>
    public class Ct_AccessoriesRow
    {
        private readonly string _code;
        private readonly string _name;
        private readonly int _min;
        private readonly int _max;
        /// <summary>
        /// Stored exactly as given. The constructor does not check that it lies between _min and
        /// _max, so any such rule must be enforced where rows are used.
        /// </summary>
        private readonly int _default;
        private readonly string _format;
        private readonly bool _includePrice;
        private readonly string _info;
        private readonly string _image;

        public Ct_AccessoriesRow(Dictionary<string, string> raw)
        {
            _code = raw["code"];
            _name = raw["name"];
            // Convert.ToInt32 on a string uses the current culture. It returns 0 for a null value
            // and throws FormatException for empty or non-numeric text: "3" gives 3, "" throws.
            _min = Convert.ToInt32(raw["min"]);
            _max = Convert.ToInt32(raw["max"]);
            _default = Convert.ToInt32(raw["default"]);
            _format = raw["format"];
            // includePrice is the only optional key in this class; when it is absent the flag is
            // false. Present text is read as an integer first, so "0" gives false, "1" or "2"
            // gives true, and "true" throws FormatException.
            _includePrice = raw.ContainsKey("includePrice") ? Convert.ToBoolean(Convert.ToInt32(raw["includePrice"])) : false;
            _info = raw["info"];
            _image = raw["image"];
        }

        public string Code { get { return _code; } }
        public string Name { get { return _name; } }
        public int Min { get { return _min; } }
        public int Max { get { return _max; } }
        public int Default { get { return _default; } }
        public string Format { get { return _format; } }
        public bool IncludePrice { get { return _includePrice; } }
        public string Info { get { return _info; } }
        public string Image { get { return _image; } }
    }

    /// <summary>
    /// Read-only fan row. All nine keys are required; the four identifiers and voltage stay as
    /// text, count is an int and weight and kfactor are decimals.
    /// </summary>
    public class Ct_FansRow
    {
        private readonly string _group;
        private readonly string _supplier;
        private readonly string _catalogId;
        private readonly string _calculateId;
        private readonly string _artno;
        private readonly int _count;
        private readonly decimal _weight;
        private readonly decimal _kFactor;
        private readonly string _voltage;

        public Ct_FansRow(Dictionary<string, string> raw)
        {
            _group = raw["group"];
            _supplier = raw["supplier"];
            // These two keys are written with underscores, unlike the property names, so a lookup
            // must use "catalog_id" and "calculate_id" exactly as spelled here.
            _catalogId = raw["catalog_id"];
            _calculateId = raw["calculate_id"];
            _artno = raw["artno"];
            _count = Convert.ToInt32(raw["count"]);
            // Invariant culture makes a point the decimal separator on every machine: "12.5" gives
            // 12.5, while "12,5" reads the comma as a group separator and gives 125.
            _weight = Convert.ToDecimal(raw["weight"], CultureInfo.InvariantCulture);
            // The key is "kfactor" in lower case even though the property is KFactor; a null value
            // yields 0 rather than throwing.
            _kFactor = Convert.ToDecimal(raw["kfactor"], CultureInfo.InvariantCulture);
            _voltage = raw["voltage"];
        }

        public string Group { get { return _group; } }
        public string Supplier { get { return _supplier; } }
        public string CatalogId { get { return _catalogId; } }
        public string CalculateId { get { return _calculateId; } }
        public string Artno { get { return _artno; } }
        public int Count { get { return _count; } }
        public decimal Weight { get { return _weight; } }
        public decimal KFactor { get { return _kFactor; } }
        public string Voltage { get { return _voltage; } }
    }

    /// <summary>
    /// Read-only plate geometry row. All ten keys are required; every value except size and ducts
    /// is an invariant-culture decimal.
    /// </summary>
    public class Ct_PlatesRow
    {
        private readonly string _size;
        private readonly decimal _length;
        private readonly decimal _width;
        private readonly decimal _height;
        private readonly int _ducts;
        private readonly decimal _eaductwidth;
        private readonly decimal _saductheight;
        private readonly decimal _saductwidth;
        private readonly decimal _wallthick;
        private readonly decimal _thermalconductivity;

        public Ct_PlatesRow(Dictionary<string, string> raw)
        {
            _size = raw["size"];
            _length = Convert.ToDecimal(raw["length"], CultureInfo.InvariantCulture);
            _width = Convert.ToDecimal(raw["width"], CultureInfo.InvariantCulture);
            _height = Convert.ToDecimal(raw["height"], CultureInfo.InvariantCulture);
            // ducts must be whole-number text, so "4" gives 4 while "4.0" throws FormatException
            // instead of being truncated.
            _ducts = Convert.ToInt32(raw["ducts"]);
            _eaductwidth = Convert.ToDecimal(raw["eaductwidth"], CultureInfo.InvariantCulture);
            _saductheight = Convert.ToDecimal(raw["saductheight"], CultureInfo.InvariantCulture);
            _saductwidth = Convert.ToDecimal(raw["saductwidth"], CultureInfo.InvariantCulture);
            _wallthick = Convert.ToDecimal(raw["wallthick"], CultureInfo.InvariantCulture);
            // Parsed like the other dimensions, so a value such as "0.2" keeps its exact decimal
            // digits instead of becoming a binary double.
            _thermalconductivity = Convert.ToDecimal(raw["thermalconductivity"], CultureInfo.InvariantCulture);
        }

        public string Size { get { return _size; } }
        public decimal Length { get { return _length; } }
        public decimal Width { get { return _width; } }
        public decimal Height { get { return _height; } }
        public int Ducts { get { return _ducts; } }
        public decimal Eaductwidth { get { return _eaductwidth; } }
        public decimal Saductheight { get { return _saductheight; } }
        public decimal Saductwidth { get { return _saductwidth; } }
        public decimal Wallthick { get { return _wallthick; } }
        public decimal Thermalconductivity { get { return _thermalconductivity; } }
    }

    /// <summary>
    /// Read-only size row that mixes three numeric types: flow limits as decimal, dimensions and
    /// weight as int, and area as double.
    /// </summary>
    public class Ct_SizesRow
    {
        private readonly string _size;
        private readonly decimal _flowMin;
        private readonly decimal _flowMax;
        private readonly int _length;
        private readonly int _width;
        private readonly int _height;
        private readonly int _weight;
        private readonly double _area;
        private readonly string _fans;
        private readonly string _drawing;
        private readonly string _pcode;

        public Ct_SizesRow(Dictionary<string, string> raw)
        {
            _size = raw["size"];
            _flowMin = Convert.ToDecimal(raw["flowmin"], CultureInfo.InvariantCulture);
            _flowMax = Convert.ToDecimal(raw["flowmax"], CultureInfo.InvariantCulture);
            // Length, width, height and weight must be whole-number text: "1200" parses, while
            // "1200.5" throws FormatException.
            _length = Convert.ToInt32(raw["length"]);
            _width = Convert.ToInt32(raw["width"]);
            _height = Convert.ToInt32(raw["height"]);
            _weight = Convert.ToInt32(raw["weight"]);
            // double.Parse behaves differently from the Convert calls around it: a null area
            // throws ArgumentNullException instead of yielding 0. With the invariant culture,
            // "0.36" gives 0.36.
            _area = double.Parse(raw["area"], CultureInfo.InvariantCulture);
            // fans is kept as raw text and is neither split nor checked against any fan row here.
            _fans = raw["fans"];
            _drawing = raw["drawing"];
            _pcode = raw["pcode"];
        }

        public string Size { get { return _size; } }
        public decimal FlowMin { get { return _flowMin; } }
        public decimal FlowMax { get { return _flowMax; } }
        public int Length { get { return _length; } }
        public int Width { get { return _width; } }
        public int Height { get { return _height; } }
        public int Weight { get { return _weight; } }
        public double Area { get { return _area; } }
        public string Fans { get { return _fans; } }
        public string Drawing { get { return _drawing; } }
        public string Pcode { get { return _pcode; } }
    }

    /// <summary>
    /// Immutable article row; several rows may share one code.
    /// </summary>
    public class Ct_ArticlesRow
    {
        private readonly string _code;
        private readonly string _artno;
        private readonly string _configurationFilter;
        private readonly string _text;
        private readonly string _translate;
        private readonly decimal _weight;

        public Ct_ArticlesRow(Dictionary<string, string> raw)
        {
            _code = raw["code"];
            _artno = raw["artno"];
            // configurationFilter is the only camelCase key in this class. Its value is stored
            // unparsed, so its format is interpreted only where it is used.
            _configurationFilter = raw["configurationFilter"];
            _text = raw["text"];
            _translate = raw["translate"];
            // Invariant-culture decimal: "2.75" gives 2.75 on any locale, and a null value gives
            // 0.
            _weight = Convert.ToDecimal(raw["weight"], CultureInfo.InvariantCulture);
        }

        public string Code { get { return _code; } }
        public string Artno { get { return _artno; } }
        public string ConfigurationFilter { get { return _configurationFilter; } }
        public string Text { get { return _text; } }
        public string Translate { get { return _translate; } }
        public decimal Weight { get { return _weight; } }
    }

    /// <summary>
    /// Immutable coil row; serie and type hold the enum descriptions, size a comma list of product codes.
    /// </summary>
    public class Ct_CoilsRow
    {
        private readonly string _serie;
        private readonly string _type;
        /// <summary>
        /// The comma list is kept as one string and not split here, so every consumer has to split
        /// it itself.
        /// </summary>
        private readonly string _size;
        private readonly string _code;
        private readonly string _artno;
        private readonly int _count;
        private readonly string _soundId;

        public Ct_CoilsRow(Dictionary<string, string> raw)
        {
            _serie = raw["serie"];
            _type = raw["type"];
            _size = raw["size"];
            _code = raw["code"];
            _artno = raw["artno"];
            // count uses the current culture like the other integer fields, so it needs
            // whole-number text.
            _count = Convert.ToInt32(raw["count"]);
            // This is the same raw key, "soundid", that Ct_FiltersRow and Ct_SoundRow read, and it
            // is stored as text without conversion.
            _soundId = raw["soundid"];
        }

        public string Serie { get { return _serie; } }
        public string Type { get { return _type; } }
        public string Size { get { return _size; } }
        public string Code { get { return _code; } }
        public string Artno { get { return _artno; } }
        public int Count { get { return _count; } }
        public string SoundId { get { return _soundId; } }
    }

    /// <summary>
    /// Immutable drawing-tag row; side, outlet and layer hold the enum names.
    /// </summary>
    public class Ct_TemplatesRow
    {
        /// <summary>
        /// Every template value is a plain string with no conversion, so the constructor can fail
        /// only on a missing key.
        /// </summary>
        private readonly string _tag;
        private readonly string _size;
        private readonly string _side;
        private readonly string _outlet;
        private readonly string _text;
        private readonly string _layer;

        public Ct_TemplatesRow(Dictionary<string, string> raw)
        {
            _tag = raw["tag"];
            _size = raw["size"];
            _side = raw["side"];
            _outlet = raw["outlet"];
            _text = raw["text"];
            _layer = raw["layer"];
        }

        public string Tag { get { return _tag; } }
        public string Size { get { return _size; } }
        public string Side { get { return _side; } }
        public string Outlet { get { return _outlet; } }
        public string Text { get { return _text; } }
        public string Layer { get { return _layer; } }
    }

    /// <summary>
    /// Immutable fan-code row: the product-code digits of a fan.
    /// </summary>
    public class Ct_FanCodesRow
    {
        /// <summary>
        /// All five fan-code values are kept as strings, so codes with leading zeros keep their
        /// digits.
        /// </summary>
        private readonly string _fan;
        private readonly string _tf;
        private readonly string _ff;
        private readonly string _tft;
        private readonly string _fft;

        public Ct_FanCodesRow(Dictionary<string, string> raw)
        {
            _fan = raw["fan"];
            _tf = raw["tf"];
            _ff = raw["ff"];
            _tft = raw["tft"];
            _fft = raw["fft"];
        }

        public string Fan { get { return _fan; } }
        public string Tf { get { return _tf; } }
        public string Ff { get { return _ff; } }
        public string Tft { get { return _tft; } }
        public string Fft { get { return _fft; } }
    }

    /// <summary>
    /// Immutable filter row; a, b and c are the pressure-drop coefficients.
    /// </summary>
    public class Ct_FiltersRow
    {
        private readonly string _type;
        private readonly string _size;
        /// <summary>
        /// area is a decimal here but a double in Ct_SizesRow, so comparing the two needs an
        /// explicit conversion.
        /// </summary>
        private readonly decimal _area;
        private readonly decimal _a;
        private readonly decimal _b;
        private readonly decimal _c;
        private readonly string _artno;
        private readonly string _soundId;
        /// <summary>
        /// Parsed with the invariant culture like the other decimals in this row; a null weight
        /// yields 0.
        /// </summary>
        private readonly decimal _weight;

        public Ct_FiltersRow(Dictionary<string, string> raw)
        {
            _type = raw["type"];
            _size = raw["size"];
            _area = Convert.ToDecimal(raw["area"], CultureInfo.InvariantCulture);
            _a = Convert.ToDecimal(raw["a"], CultureInfo.InvariantCulture);
            _b = Convert.ToDecimal(raw["b"], CultureInfo.InvariantCulture);
            _c = Convert.ToDecimal(raw["c"], CultureInfo.InvariantCulture);
            _artno = raw["artno"];
            _soundId = raw["soundid"];
            _weight = Convert.ToDecimal(raw["weight"], CultureInfo.InvariantCulture);
        }

        public string Type { get { return _type; } }
        public string Size { get { return _size; } }
        public decimal Area { get { return _area; } }
        public decimal A { get { return _a; } }
        public decimal B { get { return _b; } }
        public decimal C { get { return _c; } }
        public string Artno { get { return _artno; } }
        public string SoundId { get { return _soundId; } }
        public decimal Weight { get { return _weight; } }
    }

    /// <summary>
    /// Immutable sound row: a level in dB per octave band.
    /// </summary>
    public class Ct_SoundRow
    {
        private readonly string _soundId;
        private readonly double _f63;
        private readonly double _f125;
        private readonly double _f250;
        private readonly double _f500;
        private readonly double _f1000;
        private readonly double _f2000;
        private readonly double _f4000;
        private readonly double _f8000;

        public Ct_SoundRow(Dictionary<string, string> raw)
        {
            _soundId = raw["soundid"];
            _f63 = Convert.ToDouble(raw["f63"], CultureInfo.InvariantCulture);
            _f125 = Convert.ToDouble(raw["f125"], CultureInfo.InvariantCulture);
            _f250 = Convert.ToDouble(raw["f250"], CultureInfo.InvariantCulture);
            _f500 = Convert.ToDouble(raw["f500"], CultureInfo.InvariantCulture);
            _f1000 = Convert.ToDouble(raw["f1000"], CultureInfo.InvariantCulture);
            _f2000 = Convert.ToDouble(raw["f2000"], CultureInfo.InvariantCulture);
            _f4000 = Convert.ToDouble(raw["f4000"], CultureInfo.InvariantCulture);
            _f8000 = Convert.ToDouble(raw["f8000"], CultureInfo.InvariantCulture);
        }

        public string SoundId { get { return _soundId; } }
        public double F63 { get { return _f63; } }
        public double F125 { get { return _f125; } }
        public double F250 { get { return _f250; } }
        public double F500 { get { return _f500; } }
        public double F1000 { get { return _f1000; } }
        public double F2000 { get { return _f2000; } }
        public double F4000 { get { return _f4000; } }
        public double F8000 { get { return _f8000; } }
    }

    /// <summary>
    /// Immutable climate row; dut is kept as invariant-culture text.
    /// </summary>
    public class Ct_ClimateDataRow
    {
        private readonly string _city;
        private readonly string _dut;

        public Ct_ClimateDataRow(Dictionary<string, string> raw)
        {
            _city = raw["city"];
            // No parsing happens here, so malformed text only fails later, where callers convert
            // it.
            _dut = raw["dut"];
        }

        public string City { get { return _city; } }
        public string Dut { get { return _dut; } }
    }

    /// <summary>
    /// Immutable text row: a named text in one language.
    /// </summary>
    public class TextRow
    {
        /// <summary>
        /// Name and language are stored independently; nothing here checks that a name occurs only
        /// once per language.
        /// </summary>
        private readonly string _name;
        private readonly string _language;
        private readonly string _text;

        public TextRow(Dictionary<string, string> raw)
        {
            _name = raw["name"];
            _language = raw["language"];
            _text = raw["text"];
        }

        public string Name { get { return _name; } }
        public string Language { get { return _language; } }
        public string Text { get { return _text; } }
    }

    /// <summary>
    /// Immutable price row of a series: code is the product-code beginning a unit row applies to
    /// (empty for an article price), number the count on a unit row.
    /// </summary>
    public class Ct_PricesRow
    {
        private readonly string _code;
        private readonly string _article;
        private readonly int _number;
        private readonly string _description;
        private readonly double _price;
        private readonly string _comment;

        public Ct_PricesRow(Dictionary<string, string> raw)
        {
            _code = raw["code"];
            _article = raw["article"];
            // Unlike the other integer fields in this file, number is parsed with an explicit
            // invariant culture, so the machine locale cannot change how it is read.
            _number = Convert.ToInt32(raw["number"], CultureInfo.InvariantCulture);
            _description = raw["description"];
            // Prices are held as double rather than decimal, so sums of several prices may show
            // small binary rounding differences.
            _price = Convert.ToDouble(raw["price"], CultureInfo.InvariantCulture);
            _comment = raw["comment"];
        }

        public string Code { get { return _code; } }
        public string Article { get { return _article; } }
        public int Number { get { return _number; } }
        public string Description { get { return _description; } }
        public double Price { get { return _price; } }
        public string Comment { get { return _comment; } }
    }

    /// <summary>
    /// Immutable language row: a Swedish text and its English translation.
    /// </summary>
    public class Ct_LanguageRow
    {
        /// <summary>
        /// Both values are plain text with no conversion; either key missing throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly string _swe;
        private readonly string _gbr;

        public Ct_LanguageRow(Dictionary<string, string> raw)
        {
            _swe = raw["swe"];
            _gbr = raw["gbr"];
        }

        public string Swe { get { return _swe; } }
        public string Gbr { get { return _gbr; } }
    }
}
