/*
 * Key and value structs for the tables read by series and size. SizeKey and PlateKey name a series
 * and a size string, and RotorKey adds a rotor type. SizeValues and PlateValues hold the figures
 * for one such key. PlatePart looks up its PlateValues through the unit's AggSerie and AggSize and
 * turns the decimal measures into doubles.
 */
namespace AirCon.Data
{
    /// <summary>
    /// As a struct it gets field-wise Equals by default, so two keys built from the same series and
    /// the same size string compare equal. The size comparison is exact and case-sensitive.
    /// </summary>
    public struct SizeKey
    {
        public AggSeries serie;
        public string size;

        public SizeKey(AggSeries aSerie, string aSize)
        {
            serie = aSerie;
            size = aSize;
        }
    }

    /// <summary>
    /// Flows in m3/s, measures in mm, weight in kg.
    /// </summary>
    public struct SizeValues
    {
        public decimal flowmin;
        public decimal flowmax;
        public int length;
        public int width;
        public int height;
        /// <summary>
        /// The weight is in whole kilograms, and the measures above are in whole millimetres.
        /// </summary>
        public int weight;
        public double area;
        public string fans;
        public string drawing;
        public string pcode;

        public SizeValues(decimal aFlowMin, decimal aFlowMax, int aLength, int aWidth, int aHeight, int aWeight, double aArea, string aFans, string aDrawing, string aPcode)
        {
            flowmin = aFlowMin;
            flowmax = aFlowMax;
            length = aLength;
            width = aWidth;
            height = aHeight;
            weight = aWeight;
            area = aArea;
            fans = aFans;
            drawing = aDrawing;
            pcode = aPcode;
        }
    }

    public struct PlateKey
    {
        public AggSeries serie;
        public string size;

        public PlateKey(AggSeries aSerie, string aSize)
        {
            serie = aSerie;
            size = aSize;
        }
    }

    /// <summary>
    /// Exchanger measures in metres.
    /// </summary>
    public struct PlateValues
    {
        public decimal length;
        public decimal width;
        public decimal height;

        /// <summary>
        /// PlatePart converts each of these measures to double for its Length, Width and Height.
        /// </summary>
        public PlateValues(decimal aLength, decimal aWidth, decimal aHeight)
        {
            length = aLength;
            width = aWidth;
            height = aHeight;
        }
    }

    /// <summary>
    /// The rotor type is part of the key, so the same series and size with another rotor type is a
    /// different entry.
    /// </summary>
    public struct RotorKey
    {
        public AggSeries serie;
        public string size;
        public RotVvxTypes type;

        public RotorKey(AggSeries aSerie, string aSize, RotVvxTypes aType)
        {
            serie = aSerie;
            size = aSize;
            type = aType;
        }
    }

    public struct RotorValues
    {
    }

    public struct DrawingKey
    {
        public AggSeries serie;
        public string size;
    }
}
