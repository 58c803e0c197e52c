/*
 * Provides property-grid type converters and the air-handling part classes that read their inputs
 * from an AirDimData set. The decimal converters parse text and clamp it to a range that each
 * subclass sets in its constructor. The enum converter maps enum members to and from the text of
 * their Description attributes. Parts read winter and summer air conditions, flows and coil
 * settings from the airdimdata field on each access; filter coefficients are instead loaded once
 * in the constructor. The key and value structs group the fields used to look up and hold table
 * rows for fans and filters.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace AirCon.Data
{
    #region Decimal Converters
    /// <summary>
    /// Clamps parsed decimals into [MinValue, MaxValue]; subclass constructors run after this one,
    /// so their assignments replace these defaults.
    /// </summary>
    public class RangeDecimalConverter : DecimalConverter
    {
        protected decimal MinValue = -1000;
        protected decimal MaxValue = 1000;

        protected RangeDecimalConverter()
        {
            MinValue = -1000;
            MaxValue = 1000;
        }

        /// <summary>
        /// Ignores culture and destType and returns value.ToString(), so value must not be null.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            return value.ToString();
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            decimal result;

            // The value is cast to String before parsing, so a non-string value throws. For
            // unparseable text, only MinValue is compared: zero is returned whenever MinValue is
            // at most zero, otherwise MinValue. With FluidTempConverter, "abc" gives 0.
            if (!Decimal.TryParse((String)value, out result))
                return decimal.Zero >= MinValue ? decimal.Zero : MinValue;

            // Clamping example with AirTempConverter: "75" returns 50 and "-60" returns -50;
            // "12.5" passes through unchanged.
            if (result < MinValue)
                return MinValue;

            if (result > MaxValue)
                return MaxValue;

            return result;
        }
    }

    /// <summary>
    /// Accepts -50 to 50.
    /// </summary>
    internal class AirTempConverter : RangeDecimalConverter
    {
        protected AirTempConverter()
        {
            MinValue = -50;
            MaxValue = 50;
        }
    }

    /// <summary>
    /// Accepts 0 to 95.
    /// </summary>
    internal class FluidTempConverter : RangeDecimalConverter
    {
        protected FluidTempConverter()
        {
            MinValue = 0;
            MaxValue = 95;
        }
    }

    /// <summary>
    /// Accepts 0 to 39.
    /// </summary>
    internal class FluidPercentageConverter : RangeDecimalConverter
    {
        protected FluidPercentageConverter()
        {
            MinValue = 0;
            MaxValue = 39;
        }
    }
    #endregion

    #region Enum converter
    /// <summary>
    /// Shows an enum member as its Description text and parses that text back to the member,
    /// falling back to the member name.
    /// </summary>
    internal class EnumConverterEx : EnumConverter
    {
        private readonly Type _enumType;

        public EnumConverterEx(Type type) : base(type)
        {
            _enumType = type;
        }

        /// <summary>
        /// Only string targets are reported, matching the string-only ConvertTo.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            // Enum.GetName gives null for a value that is not a defined member, so value must be a
            // single defined member of _enumType.
            FieldInfo fi = _enumType.GetField(Enum.GetName(_enumType, value));
            DescriptionAttribute dna = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));

            // Returns the raw Description, without passing it through Language._ as
            // GetEnumDescription does.
            if (dna != null)
                return dna.Description;
            else
                return value.ToString();
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
        {
            return srcType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // The first field whose Description equals the text wins, so two members with the same
            // Description always resolve to the earlier field.
            foreach (FieldInfo fi in _enumType.GetFields())
            {
                DescriptionAttribute dna = (DescriptionAttribute)Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute));

                if ((dna != null) && ((string)value == dna.Description))
                    return Enum.Parse(_enumType, fi.Name);
            }

            // If no Description matches, the text is parsed as a member name; Enum.Parse throws
            // when that fails too.
            return Enum.Parse(_enumType, (string)value);
        }

        /// <summary>
        /// Unlike ConvertTo, this passes the Description through Language._; members without one
        /// yield their name, and null yields an empty string.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            //Get the Description attribute value for the enum value
            if (value != null)
            {
                FieldInfo fi = value.GetType().GetField(value.ToString());
                DescriptionAttribute attributes = Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute)) as DescriptionAttribute;
                
                return attributes == null ? value.ToString() : Language._(attributes.Description);
            }
            else
                return "";
        }

        public static string[] GetEnumDescriptions(Type aEnumType)
        {
            // The result array is parallel to Enum.GetValues, so index i describes the i-th value
            // in that order.
            Array ar = Enum.GetValues(aEnumType);
            String[] result = new String[ar.Length];
            int ix = 0;

            foreach (Enum aEnum in ar)
            {
                result[ix++] = GetEnumDescription(aEnum);
            }

            return result;
        }

        /// <summary>
        /// Reverse of GetEnumDescription: SourceString must match the text produced by
        /// GetEnumDescription, including the Language._ step, or null is returned.
        /// </summary>
        public static object EnumValueFromDescription(string SourceString, Type enumtype)
        {
            Array ar = Enum.GetValues(enumtype);

            foreach (Enum aEnum in ar)
            {
                string s = GetEnumDescription(aEnum);
                if (SourceString == s)
                    return aEnum;
            }
            return null;
        }

    }
    #endregion

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class DisplayModeAttribute : Attribute
    {
        private readonly string mode;

        public DisplayModeAttribute(string mode)
        {
            // A null mode is stored as an empty string, so the IndexOf and Split calls in Match
            // never see null.
            this.mode = mode ?? "";
        }

        /// <summary>
        /// Whole strings match first; otherwise one side's comma list is searched for the other's
        /// single mode. "A,B" matches "B", and "A" matches "A,C". When both sides hold commas, as
        /// with "A,B" and "B,C", only this side is split, and the whole "B,C" is looked for, so the
        /// result is false. Spaces are not trimmed, so "A, B" yields " B".
        /// </summary>
        public override bool Match(object obj)
        {
            var attr = obj as DisplayModeAttribute;
            if (attr == null)
                return false;
            
            if (attr.mode == mode)
                return true;

            // Support for multiple modes, separated by commas
            if (mode.IndexOf(',') >= 0) // Actual mode have commas. Support for app with full mode set
            {
                string[] cm = mode.Split(',');
                if (Array.IndexOf(cm, attr.mode) >= 0)
                    return true;
            }
            else if (attr.mode.IndexOf(',') >= 0)    // Attribute mode have commas. Attr modes singelton actual mode
            {
                string[] am = attr.mode.Split(',');
                if (Array.IndexOf(am, mode) >= 0)
                    return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Inputs come from airdimdata on each access, while the public ...Obt, pressure drop and
    /// efficiency fields are plain results that the caller writes; the power properties combine the
    /// two.
    /// </summary>
    public class ExchangerPart : BasePart
    {
        public decimal ExchangerWeight = 0;
        /// <summary>
        /// Density factor used by all three power properties.
        /// </summary>
        public double AirDensity = 1.2;
        public double SupplyAirTempObt;
        public double ExhaustAirTempObt;
        public double SupplyAirHumidityObt;
        public double ExhaustAirHumidityObt;
        public double SupplyAirPressDrop;
        public double ExhaustAirPressDrop;
        public double TempEfficiency;
        public double SupplyAirTempObtSummer;
        public double ExhaustAirTempObtSummer;
        public double SupplyAirHumidityObtSummer;
        public double ExhaustAirHumidityObtSummer;
        public double TempEfficiencySummer;
        public double SupplyAirTempObtSVV;
        public double ExhaustAirTempObtSVV;
        public double SupplyAirHumidityObtSVV;
        public double ExhaustAirHumidityObtSVV;
        public double TempEfficiencySVV;
        public double SupplyAirForcePressDrop;
        public double ExhaustAirForcePressDrop;
        public double CleanLeakFlow;
        public double DSTRYP;
        public double Power;
        public double Condensate;

        /// <summary>
        /// Each read converts the current airdimdata decimal to double, so later changes to the
        /// data are seen at once.
        /// </summary>
        public double SupplyAirTemp
        {
            get
            {
                return (double)airdimdata.OutDoorAirTempWinter;
            }
        }
        public double SupplyAirHumidity
        {
            get
            {
                return (double)airdimdata.OutDoorAirHumidityWinter;
            }
        }
        public double ExhaustAirTemp
        {
            get
            {
                return (double)airdimdata.ExtractAirTempWinter;
            }
        }
        public double ExhaustAirHumidity
        {
            get
            {
                return (double)airdimdata.ExtractAirHumidityWinter;
            }
        }
        public double SupplyAirTempSummer
        {
            get
            {
                return (double)airdimdata.OutDoorAirTempSummer;
            }
        }
        public double SupplyAirHumiditySummer
        {
            get
            {
                return (double)airdimdata.OutDoorAirHumiditySummer;
            }
        }
        public double ExhaustAirTempSummer
        {
            get
            {
                return (double)airdimdata.ExtractAirTempSummer;
            }
        }
        public double ExhaustAirHumiditySummer
        {
            get
            {
                return (double)airdimdata.ExtractAirHumiditySummer;
            }
        }
        public double SupplyAirflow
        {
            get
            {
                return (double)airdimdata.SupplyAirFlow;
            }
        }

        public override string PartName
        {
            get
            {
                return "Odefinierad växlare";
            }
        }

        /// <summary>
        /// Every shorter constructor chains here, passing null for the stream or data it lacks.
        /// </summary>
        public ExchangerPart(AirStream aStream, AirDimData Data) : base(aStream, Data)
        { }

        public ExchangerPart(AirStream aStream) : this(aStream, null)
        { }

        public ExchangerPart(AirDimData Data) : this(null, Data)
        { }

        public ExchangerPart() : this(null, null)
        { }

        public override SoundData SoundImpact(AirFlows point)
        {
            SoundData result = new SoundData();

            // The point that gets sound depends on the series: ZizeI and ZizeIa use Outdoor and
            // Extract, ZizeT uses Outdoor and Exhaust. Any other series or point returns the new
            // SoundData without a table lookup.
            switch (airdimdata.AggSerie)
            {
                case AggSeries.ZizeI:
                    if (point == AirFlows.Outdoor || point == AirFlows.Extract)
                        StaticData.TryGetSoundFromTable(SoundId, result);
                    break;
                case AggSeries.ZizeIa:
                    if (point == AirFlows.Outdoor || point == AirFlows.Extract)
                        StaticData.TryGetSoundFromTable(SoundId, result);
                    break;
                case AggSeries.ZizeT:
                    if (point == AirFlows.Outdoor || point == AirFlows.Exhaust)
                        StaticData.TryGetSoundFromTable(SoundId, result);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Värmeeffekt
        /// </summary>
        public double HeatingPower
        {
            get
            {
                // Flow times density times the temperature rise over winter outdoor air. Example:
                // flow 1.0, density 1.2, SupplyAirTempObt 15, outdoor -20 gives 1.2 × 35 = 42.
                // SupplyAirTempObt must be written before reading.
                return (this.SupplyAirflow * this.AirDensity) * (this.SupplyAirTempObt - (double)airdimdata.OutDoorAirTempWinter);
            }
        }

        /// <summary>
        /// Värmeeffekt
        /// </summary>
        public double HeatingPowerSVV
        {
            get
            {
                // Same formula with SupplyAirTempObtSVV, still measured against winter outdoor
                // temperature.
                return (this.SupplyAirflow * this.AirDensity) * (this.SupplyAirTempObtSVV - (double)airdimdata.OutDoorAirTempWinter);
            }
        }

        /// <summary>
        /// Kyleeffekt
        /// </summary>
        public double CoolingPower
        {
            get
            {
                // Operands are reversed so cooling is positive when the obtained supply
                // temperature is below summer outdoor. Example: flow 2, density 1.2, outdoor 28,
                // obtained 20 gives 2.4 × 8 = 19.2.
                return (this.SupplyAirflow * this.AirDensity) * ((double)airdimdata.OutDoorAirTempSummer - this.SupplyAirTempObtSummer);
            }
        }
    }

    /// <summary>
    /// Struct key; default struct equality compares all three fields, so equal series, size and
    /// alternative give equal keys.
    /// </summary>
    public struct FanKey
    {
        public AggSeries serie;
        public string size;
        public FanAlternatives alt;

        public FanKey(AggSeries aSerie, string aSize, FanAlternatives aAlt)
        {
            serie = aSerie;
            size = aSize;
            alt = aAlt;
        }
    }

    /// <summary>
    /// One fan table row returned for a FanKey.
    /// </summary>
    public struct FanValues
    {
        public FanSuppliers supplier;
        public String catalog_id;
        public String calculate_id;
        public String artno;
        public Int32 count;
        public decimal weight;
        public decimal kfactor;
        public string voltage;
        
        public FanValues(FanSuppliers aSupplier, 
            string aCatalog_id, 
            string aCalculate_id, 
            string aArtNo, 
            Int32 aCount, 
            decimal aWeight, 
            decimal aKfactor, 
            string aVoltage)
        {
            supplier = aSupplier;
            catalog_id = aCatalog_id;
            calculate_id = aCalculate_id;
            artno = aArtNo;
            count = aCount;
            weight = aWeight;
            kfactor = aKfactor;
            voltage = aVoltage;
        }
    }

    public struct FanSelectKey
    {
        public AggSeries serie;
        public string size;

        public FanSelectKey(AggSeries aSerie, string aSize)
        {
            serie = aSerie;
            size = aSize;
        }
    }

    public struct FanCodeValues
    {
        public string TF;
        public string FF;
        public string TFt;
        public string FFt;

        public FanCodeValues(string aTF, string aFF, string aTFt, string aFFt)
        {
            TF = aTF;
            FF = aFF;
            TFt = aTFt;
            FFt = aFFt;
        }
    }

    public class FilterPart : BasePart
    {
        /// <summary>
        /// Filled only when Data is given; otherwise it stays the default struct, with zero
        /// coefficients and null strings.
        /// </summary>
        private FilterValues xml;

        /// <summary>
        /// Operating flow and the flow used for the forced pressure drop, taken from the stream's
        /// side.
        /// </summary>
        private decimal Flow { get; set;}
        private decimal MaxFlow { get; set; }

        public override string ArtNo
        {
            get
            {
                return xml.artno;
            }
        }

        public override string PartName
        {
            get
            {
                return "Filter " + FilterType.ToString();
            }
        }

        public FilterTypes FilterType { get; set; }

        /// <summary>
        /// Fixed at 250; the constructor sets the same value again when Data is given.
        /// </summary>
        private decimal endpressuredrop = 250;

        public FilterPart(AirStream aStream, AirDimData Data) : base(aStream, Data)
        {
            if (Data != null)
            {
                // Only an Exhaust stream selects the extract filter and exhaust flows; a null
                // stream or any other type falls to the supply side.
                if (aStream != null && aStream.Type == AirStreamType.Exhaust)
                {
                    FilterType = Data.ExtractFilter;
                    Flow = Data.ExhaustAirFlow;
                    MaxFlow = Data.ExhaustAirFlow2;
                }
                else
                {
                    FilterType = Data.SupplyFilter;
                    Flow = Data.SupplyAirFlow;
                    MaxFlow = Data.SupplyAirFlow2;
                }
                // The lookup runs after FilterType is chosen, so the row matches the side picked
                // above.
                xml = StaticData.GetFilterValues(airdimdata.AggSerie, airdimdata.AggSize, FilterType);
                endpressuredrop = 250;
            }
        }

        public FilterPart(AirStream aStream) : this(aStream, null)
        { }

        public FilterPart(AirDimData Data) : this(null, Data)
        { }

        public FilterPart() : this(null, null)
        { }

        public decimal EndPressureDrop
        {
            get
            {
                return endpressuredrop;
            }
        }

        /// <summary>
        /// Tryckfall vid drifttillfället
        /// </summary>
        public override decimal PressureDrop
        {
            get 
            {
                if (airdimdata != null)
                {
                    // Quadratic a·Q² + b·Q + c, rounded to an integer with decimal Math.Round
                    // (half to even) and floored at 10. Example: a 0.5, b 2, c 20, Q 4 gives 8 + 8
                    // + 20 = 36. Without airdimdata a flat 50 is returned.
                    decimal res = Math.Round(xml.a * (Flow * Flow) + xml.b * Flow + xml.c);
                    return Math.Max(res, 10);
                }
                else
                    return 50;
            }
        }

        public override decimal ForcePressureDrop
        {
            get
            {
                if (airdimdata != null)
                {
                    // Same curve evaluated at MaxFlow.
                    decimal res = Math.Round(xml.a * (MaxFlow * MaxFlow) + xml.b * MaxFlow + xml.c);
                    return Math.Max(res, 10);
                }
                else
                    return 50;
            }
        }

        public decimal DimPressureDrop
        {
            get
            {
                // Adds a fixed 50 to the operating drop, so a part without data gives 100.
                return PressureDrop + 50;
            }
        }

        public decimal Area
        {
            get
            {
                return xml.area;
            }
        }

        public override string SoundId
        {
            get
            {
                return xml.soundid;
            }
        }

        public override SoundData SoundImpact(AirFlows point)
        {
            SoundData result = new SoundData();

            // Unlike ExchangerPart, the series is not checked; Outdoor and Extract always get the
            // table sound.
            if (point == AirFlows.Outdoor || point == AirFlows.Extract)
                StaticData.TryGetSoundFromTable(SoundId, result);
            
            return result;
        }
    }

    /// <summary>
    /// Key for a filter row: series, size and filter type.
    /// </summary>
    public struct FilterKey
    {
        public AggSeries serie;
        public string size;
        public FilterTypes type;

        public FilterKey(AggSeries aSerie, string aSize, FilterTypes aType)
        {
            serie = aSerie;
            size = aSize;
            type = aType;
        }
    }

    /// <summary>
    /// area, the a/b/c pressure-curve coefficients, article number, sound-table id and weight of
    /// one filter row.
    /// </summary>
    public struct FilterValues
    {
        public decimal area;
        public decimal a;
        public decimal b;
        public decimal c;
        public string artno;
        public string soundid;
        public decimal weight;

        public FilterValues(decimal FA,
                            decimal A,
                            decimal B,
                            decimal C,
                            string ArtNo,
                            string SoundId,
                            decimal aWeight)
        {
            area = FA;
            a = A;
            b = B;
            c = C;
            artno = ArtNo;
            soundid = SoundId;
            weight = aWeight;
        }
    }

    /// <summary>
    /// Maps each CoilPart property onto the heater fields of airdimdata; every value is read live,
    /// not copied.
    /// </summary>
    public class HeaterCoilPart : CoilPart
    {
        public override CoilTypes Coiltype
        {
            get
            {
                return CoilTypes.Heater;
            }
        }

        public override MountTypes Mount
        {
            get
            {
                return airdimdata.HeaterCoilMount;
            }
        }

        public override decimal AirInTemp
        {
            get
            {
                // In Manual mode the entered inlet temperature is used; otherwise the stream's
                // accumulated temperature is converted from double to decimal.
                return airdimdata.HeaterAirTempType == AirTempTypes.Manual ? airdimdata.HeaterAirTempIn : (decimal)airstream.AccumulatedTemperature;
            }
        }

        public override string LayerName
        {
            get
            {
                // Channel and ChannelSS share one layer; None and any other mount get an empty
                // name.
                switch (Mount)
                {
                    case MountTypes.Channel:
                    case MountTypes.ChannelSS:
                        return StaticData.GetLayerName("HCC");
                    case MountTypes.Normal:
                        return StaticData.GetLayerName("HCU");
                    case MountTypes.None:
                        return "";
                    default:
                        return "";
                }
            }
        }

        public override decimal AirInRelHumidity
        {
            get
            {
                // Inlet humidity is the winter outdoor humidity, not a value taken from the
                // stream.
                return airdimdata.OutDoorAirHumidityWinter;
            }
        }

        public override decimal AirOutTemp
        {
            get
            {
                return airdimdata.HeaterAirTempOut;
            }
        }

        public override decimal FluidOutTemp
        {
            get
            {
                return airdimdata.HeaterFluidTempOut;
            }
        }

        public override decimal FluidInTemp
        {
            get
            {
                return airdimdata.HeaterFluidTempIn;
            }
        }

        public override decimal FluidFlow
        {
            get
            {
                return airdimdata.HeaterFluidFlow;
            }
        }

        public override decimal Efficiency
        {
            get
            {
                // Efficiency reports HeaterPower.
                return airdimdata.HeaterPower;
            }
        }

        public override FluidTypes FluidType
        {
            get
            {
                return (FluidTypes)airdimdata.HeaterFluidType;
            }
        }

        public override decimal FluidPercent
        {
            get
            {
                return airdimdata.HeaterFluidPercent;
            }
        }

        public override decimal FluidPressDropMax
        {
            get
            {
                return airdimdata.HeaterFluidPressDropMax;
            }
        }

        public override bool IsDX
        {
            get
            {
                // A heater coil is never DX.
                return false;
            }
        }

        public HeaterCoilPart(AirStream aStream, AirDimData data) : base(aStream, data) 
        {
        }
    }
}
