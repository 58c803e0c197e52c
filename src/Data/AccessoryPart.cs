/*
 * Describes an accessory chosen by code. Setting Code looks the code up in the StaticData
 * accessory catalogue and caches the entry. The read-only properties read their name, format,
 * limits and price flag from that cached entry, so only Code and Count need to be serialized.
 * ArtNo builds the article number from the entry's format. It fills in placeholders using the
 * series and size from the part's dimension data and the article numbers of the supply and extract
 * filters.
 */
using System;
using AirCon.Data;
using System.Drawing;
using System.Xml.Serialization;



namespace AirCon.Data
{
    public class AccessoryPart : BasePart
    {
        /// <summary>
        /// Catalogue entry for the current Code. It is replaced on every Code assignment, including
        /// the empty code that the constructor sets.
        /// </summary>
        private AccessoriesValues xml;
        private string code;

        public string Code
        {
            get { return code; }
            // Each assignment looks the code up again, including one made by XmlSerializer while
            // loading, so the ignored properties below always match the code. An empty code skips
            // the table and yields the default entry, which has blank texts, zero limits and
            // IncludePrice true.
            set
            {
                code = value;
                xml = StaticData.GetAccessoriesValues(code);
            }
        }

        /// <summary>
        /// Chosen quantity. It is serialized alongside Code, while the catalogue-derived properties
        /// are not.
        /// </summary>
        public int Count { get; set; }

        [XmlIgnore]
        public string Name
        {
            get { return xml.name; }
        }

        [XmlIgnore]
        public string Format
        {
            get { return xml.format; }
        }

        [XmlIgnore]
        public string Info
        {
            get { return xml.info; }
        }

        [XmlIgnore]
        public string Image
        {
            get { return xml.image; }
        }

        [XmlIgnore]
        public int MinCount
        {
            get { return xml.min; }
        }

        [XmlIgnore]
        public int MaxCount
        {
            get { return xml.max; }
        }

        [XmlIgnore]
        public int DefCount
        {
            get { return xml.def; }
        }

        /// <summary>
        /// A maximum of exactly 1 makes the accessory a yes/no choice.
        /// </summary>
        [XmlIgnore]
        public bool IsBool
        {
            get { return xml.max == 1; }
        }

        [XmlIgnore]
        public bool IncludePrice
        {
            get { return xml.includePrice; }
        }

        [XmlIgnore]
        public override string ArtNo
        {
            // Reads airdimdata, so the part must have been built with dimension data before this
            // is read.
            get
            {
                // Series without a case below leave both codes as "-?".
                string serieCode = "-?";
                string sizeCode = "-?";

                switch (airdimdata.AggSerie)
                {
                    // Example: AggSize "ZIZE-040i-PX" loses "ZIZE-" and "i-PX" and then its
                    // leading zeros, giving "-40A".
                    case AggSeries.ZizeI:
                        serieCode = "-I";
                        sizeCode = airdimdata.AggSize.Replace("ZIZE-", "");
                        sizeCode = sizeCode.Replace("i-PX", "");
                        sizeCode = sizeCode.TrimStart(new char[] { '0' });
                        sizeCode = "-" + sizeCode + "A";
                        break;
                    // Same steps with the "ia" suffix: "ZIZE-025ia" becomes "-25IA".
                    case AggSeries.ZizeIa:
                        serieCode = "-Ia";
                        sizeCode = airdimdata.AggSize.Replace("ZIZE-", "");
                        sizeCode = sizeCode.Replace("ia", "");
                        sizeCode = sizeCode.TrimStart(new char[] { '0' });
                        sizeCode = "-" + sizeCode + "IA";
                        break;
                    case AggSeries.ZizeT:
                        serieCode = "-T";
                        // The T series uses the size unchanged, with only a leading dash.
                        sizeCode = "-" + airdimdata.AggSize;
                        break;
                }

                // A code missing from the catalogue has no format and gives an empty number.
                string format = xml.format ?? "";

                format = format.Replace("<CODE>", Code);
                format = format.Replace("<SERIE>", serieCode);
                format = format.Replace("<SIZE>", sizeCode);
                // Both filter lookups run even when the format has no filter placeholder.
                format = format.Replace("<SUPPLY_FILTER>", GetSupplyFilterCode());
                format = format.Replace("<EXTRACT_FILTER>", GetExtractFilterCode());

                return format;
            }
        }

        /// <summary>
        /// Article number of the filter row for the unit's series, size and supply filter type.
        /// StaticData falls back to a size-independent row when the exact size has none.
        /// </summary>
        private string GetSupplyFilterCode()
        {
           return StaticData.GetFilterValues(airdimdata.AggSerie, airdimdata.AggSize, airdimdata.SupplyFilter).artno;
        }

        private string GetExtractFilterCode()
        {
            return StaticData.GetFilterValues(airdimdata.AggSerie, airdimdata.AggSize, airdimdata.ExtractFilter).artno;     
        }

        #region Constructors
        public AccessoryPart(AirStream aStream, AirDimData aData) : base(aStream, aData)
        {
            // Runs the Code setter so that xml is set before any property reads it.
            Code = "";
			airstream = aStream;
			airdimdata = aData;
        }
        public AccessoryPart(AirStream aStream) : this(aStream, null) { }
        public AccessoryPart(AirDimData aData) : this(null, aData) { }
        public AccessoryPart() : this(null, null) { }
        #endregion
    }
}
