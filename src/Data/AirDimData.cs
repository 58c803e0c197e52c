/*
 * Holds the user's choices and design inputs for one air handling unit configuration, shows them
 * in a Windows Forms PropertyGrid, derives product codes from them, and saves or loads them as
 * XML. Setters for series, exchanger type, heater and cooler rewrite dependent fields. When a grid
 * is attached through ActiveGrid, they also rebuild the grid's visibility filter so that only the
 * relevant properties appear. Several paired inputs, such as outlet air temperature and power,
 * clear each other when one of them is given a positive value. ProductCode and productcodeT read
 * the series, size, side, outlet, control system, accessories and the linked AirHandlingUnit to
 * build a code string. Assign and AssignTechData copy another instance's values in a fixed order
 * that matters because the setters have side effects, and WriteToXML and ReadFromXML both go
 * through them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace AirCon.Data
{
    /// <summary>
    /// Air handling unit dimensioning data
    /// </summary>	
    [Serializable]
    public class AirDimData
    {
        // Airhandling unit
        AirHandlingUnit airunit;
        /// <summary>
        /// returns _(s)
        /// </summary>
        /// <param name="s"></param>
        /// <returns>_(s)</returns>
        public static string _(string s)
        {
            // Passes the text to Language._ and returns whatever it gives back, so code in this
            // class can call _(...) directly.
            return Language._(s);
        }
        #region FanSupplier
        /// <summary>
        /// Fläkt SR315SW Leverantör (Gebhardt eller EBM)
        /// </summary>
        public FanSuppliers FanSupplier { get; set; }
        /// <summary>
        /// Fläkt SR315SW Tillufts calculate id
        /// </summary>
        public string FanSupplyCalculateId { get; set; }
        /// <summary>
        /// Fläkt SR315SW Frånluft's calculate id
        /// </summary>
        public string FanExhaustCalculateId { get; set; }
        /// <summary>
        /// Fläkt SR315SW Tilluft's article number
        /// </summary>
        public string FanSupplyArticleNumber  { get; set; }
        /// <summary>
        /// Fläkt SR315SW Frånluft's article number
        /// </summary>
        public string FanExhaustArticleNumber { get; set; }
        #endregion


        #region Coil manufacture
        /// <summary>
        /// Every branch of the AggSerie setter overwrites this with the same coil supplier value.
        /// Assign therefore copies it from the source only after AggSerie has been set, so the
        /// source's choice wins.
        /// </summary>
        public CoilSuppliers CoilSupplier { get; set; }
        #endregion

        #region TraceUnit
        /// <summary>
        /// TraceUnit of created by
        /// </summary>
        [XmlIgnore]
        public  string TraceUnit { get; set; }
        #endregion

        #region Set defaults
        /// <summary>
        /// Initiate mount of dampers
        /// </summary>
        /// <param name="atype"></param>
        void SetDefaultDamperMounts(ExchangerType atype)
        {
            // Each of the three exchanger types listed sets all four damper mounts to None. An
            // exchanger type not named in the switch leaves the dampers unchanged. The AggType
            // setter calls this only when the type actually changes, and the constructor calls it
            // once more directly.
            switch (atype)
            {
                case ExchangerType.Rotor:
                    SupplyDamper        = MountTypes.None;
                    ExtractDamper       = MountTypes.None;
                    ExhaustDamper       = MountTypes.None;
                    OutdoorDamper       = MountTypes.None;
                    break;
                case ExchangerType.Plate:
                    SupplyDamper        = MountTypes.None;
                    ExtractDamper       = MountTypes.None;
                    ExhaustDamper       = MountTypes.None;
                    OutdoorDamper       = MountTypes.None;
                    break;
                case ExchangerType.Exhaust:
                    SupplyDamper        = MountTypes.None;
                    ExtractDamper       = MountTypes.None;
                    ExhaustDamper       = MountTypes.None;
                    OutdoorDamper       = MountTypes.None;
                    break;
            }
        }
        #endregion

        #region AirUnit
        /// <summary>
        /// Reference to AirUnit
        /// </summary>
        [XmlIgnore]
        public AirHandlingUnit AirUnit
        {
            // The unit is marked XmlIgnore, so it is never written to the file. The constructor
            // makes a new unit bound to this object, and XmlSerializer runs that constructor
            // during deserialization, so a loaded object gets its own fresh unit.
            get
            {
                return airunit;
            }
            set
            {
                airunit = value;
            }
        }

        #endregion

        #region ActiveGrid
        /// <summary>
        /// Reference to Active PropertyGrid
        /// </summary>        
        [XmlIgnore]
        public System.Windows.Forms.PropertyGrid ActiveGrid
        {
            set
            {
                // A non-null grid gets its visibility filter applied at once. After that, the
                // setters for type, heater and cooler reapply the filter whenever they change the
                // set of relevant properties.
                activegrid = value;
                // Assigning null only stores null and leaves the previous grid's filter as it was.
                if (activegrid != null) SetGridDisplayMode();
            }
            get
            {
                return activegrid;
            }
        }
        /// <summary>
        /// Also read directly by SetGridDisplayMode, which does nothing while this is null.
        /// </summary>
        private System.Windows.Forms.PropertyGrid activegrid = null;
        #endregion

        #region AggId
        /// <summary>
        /// Order id
        /// </summary>
        public string AggId { get; set; }

        public string AggIdAsFileName
        {
            get
            {
                // Each character that Path.GetInvalidFileNameChars reports is replaced with an
                // underscore, so an id of 12/34 becomes 12_34. AggId must not be null, because
                // Replace is called on it directly.
                string xa = AggId;
                foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                    xa = xa.Replace(c, '_');
                return xa;
            }
        }
        #endregion

        #region FlowUnit
        /// <summary>
        ///  Enheter for flöde, M3 / H eller l/S
        /// </summary>
        public FlowUnits FlowUnit { get; set; }
        #endregion

        #region Drawing2D (produktbild)
        /// <summary>
        /// Holds the product picture in memory; nothing in this class assigns it.
        /// </summary>
        public System.Drawing.Image Drawing2D { get; set; }

        /// <summary>
        /// Set to add a -custom.dxf til rotating drawing names (ex. ZIZE-R-TFFS-50-105-L-S-01.gif)
        /// </summary>
        public string CustomDrawingImageName { get; set; }

        /// <summary>
        /// AssignTechData copies this, so it travels with both Assign and ReadFromXML.
        /// </summary>
        public string TemplateFile { get; set; }
        #endregion

        #region Series
        /// <summary>
        /// The backing field starts as ZizeI without running the AggSerie setter. A new object
        /// therefore keeps the constructor's Insulation.Unknown and fan supplier until a series is
        /// assigned.
        /// </summary>
        AggSeries aggserie = AggSeries.ZizeI;
        /// <summary>
        /// Valt aggregat ZIZE-serig (i, iA eller t)
        /// </summary>
        public AggSeries AggSerie
        {
            get
            {
                return aggserie;
            }
            set
            {
                // Storing the series drives the supplier and insulation defaults below. Any
                // earlier FanSupplier, CoilSupplier or Insulation choice is overwritten on every
                // assignment, even when the same series is set again.
                aggserie = value;
                if (aggserie == AggSeries.ZizeT)
                {
                    // Each of ZizeT and ZizeIa forces its own fixed fan supplier. Other series
                    // keep whatever fan supplier was set before.
                    FanSupplier = FanSuppliers.ebm;
                    CoilSupplier = CoilSuppliers.DBM;
                }
                else if (aggserie == AggSeries.ZizeIa)
                {
                    FanSupplier = FanSuppliers.gebhardt;
                    CoilSupplier = CoilSuppliers.DBM;
                }
                else
                {
                    CoilSupplier = CoilSuppliers.DBM;
                }
                // ZizeT gets Eps insulation and every other series gets Normal. This runs after
                // the supplier branch and on each assignment.
                if (aggserie == AggSeries.ZizeT)
                    Insulation = Insulations.Eps;
                else
                    Insulation = Insulations.Normal;
            }
        }

        public string AggSerieProductKey
        {
            get
            {
                // Each of the three known series maps to its own fixed key. Any other series value
                // falls through all three checks and returns the empty string.
                string s = "";
                if (aggserie == AggSeries.ZizeT) { s = "Zize_t"; }
                if (aggserie == AggSeries.ZizeIa) { s = "Zize_ia"; }
                if (aggserie == AggSeries.ZizeI) { s = "Zize_i"; }
                return s;
            }
        }

        /// <summary>
        /// The backing field starts as Rotor, so the constructor's assignment of Plate counts as a
        /// change and runs the damper and mount logic once.
        /// </summary>
        ExchangerType aggtype = ExchangerType.Rotor;
        /// <summary>
        /// Valt aggregat (rotor, plate, pump)
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Aggregattyp"), TypeConverter(typeof(EnumConverterEx))]
        public ExchangerType AggType
        {
            get
            {
                return aggtype;
            }
            set
            {
                bool size_can_be_obsolete = false;
                // The mount changes run only on a real change of type, so reassigning the same
                // type keeps the user's damper and coil mounts. Storing the type and refreshing
                // the grid still happen in either case.
                if (aggtype != value)
                {
                    // The general damper defaults come first, so that the per-type assignments
                    // below can override them.
                    SetDefaultDamperMounts(value);
                    switch (value)
                    {
                        case ExchangerType.Rotor:
                            size_can_be_obsolete = (aggtype == ExchangerType.Exhaust);
                            break;
                        case ExchangerType.Plate:
                            OutdoorDamper = MountTypes.None; // VVX cant have damper
                            size_can_be_obsolete = (aggtype == ExchangerType.Exhaust);
                            break;
                        case ExchangerType.Exhaust:
                            OutdoorDamper = MountTypes.None; // no VVX no outdoor damper
                            // Switching to Exhaust clears the heater mount and sets the cooler
                            // mount to Normal. These setters also refresh the grid if one is
                            // attached.
                            HeaterCoilMount = MountTypes.None;
                            CoolerCoilMount = MountTypes.Normal;
                            size_can_be_obsolete = true; // all sizes allowed
                            break;
                    }
                }
                // The type is stored only after the switch, because each case compares against the
                // previous aggtype value.
                aggtype = value;
                // The grid refresh comes after the store because SetGridDisplayMode reads aggtype
                // to choose the rotor, plate or exhaust display codes.
                if (ActiveGrid != null)
                    SetGridDisplayMode();
            }
        }


        /// <summary>
        /// Typ av rotor
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Rotortyp"), TypeConverter(typeof(EnumConverterEx))]
        public RotVvxTypes RotorType { get; set; }

        /// <summary>
        /// Typ av plattvvx
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Växlartyp"), TypeConverter(typeof(EnumConverterEx))]
        public PlateVvxTypes PlateType { get; set; }

        /// <summary>
        /// Special
        /// </summary>
        /// <param name="size"></param>
        /// <param name="airstream"></param>
        /// <returns></returns>
        public bool IsSpecialFanSize(string size, AirStreamType airstream)
        {
            // With no linked unit there is no fan to check, so the answer is false.
            if (airunit == null)
                return false;
            string fan = "";
            // The caller picks the exhaust or supply fan, and that fan's CatalogId is compared.
            // Both fan objects on the unit must be non-null.
            if (airstream == AirStreamType.Exhaust)
                fan = airunit.ExhaustFan.CatalogId;
            else
                fan = airunit.SupplyFan.CatalogId;
            // Only sizes 08, 12 and 16 have a reference fan. The answer is true when the chosen
            // fan's catalog id differs from that size's fixed id, so a size 12 unit fitted with
            // exactly the listed fan gives false. Every other size gives false.
            switch (size)
            {
                case "08":
                    if (fan != "MXPC35RD-2140") return true;
                    break;
                case "12":
                    if (fan != "MXPC35RD-2600") return true;
                    break;
                case "16":
                    if (fan != "MXPC40RD-2500") return true;
                    break;
                default:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Returns an enum of VVX type
        /// </summary>
        /// <returns></returns>
        public Type VvxInputType()
        {
            // Plate and rotor each return the enum type for their exchanger variants. Exhaust, or
            // any other value, returns null, so callers must handle a null Type.
            switch (aggtype)
            {
                case ExchangerType.Plate:
                    return typeof(PlateVvxTypes);
                case ExchangerType.Rotor:
                    return typeof(RotVvxTypes);
            }
            return null;
        }


        /// <summary>
        /// Valt aggregats storlek
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Aggregatstorlek"), ReadOnly(true)]
        public string AggSize
        {
            get
            {
                return aggsize;
            }
            set
            {
                // The size string is stored exactly as given. AggSizeNumber, SizeCode, ProductCode
                // and productcodeT all read it.
                aggsize = value;
                switch (aggtype)
                {
                    case ExchangerType.Exhaust:
                        break;
                    case ExchangerType.Plate:
                        break;
                    case ExchangerType.Rotor:
                        break;
                }
            }
        }
        /// <summary>
        /// Starts as the empty string. ProductCode checks for that and returns just the series name
        /// until a size is chosen.
        /// </summary>
        string aggsize = "";


        // Size no
        // Get size no from serie ZIZE-500i ZIZE-17ia etc
        public string AggSizeNumber
        {
            get
            {
                string sn;
                // For ZizeI and ZizeIa, the two literals shown are removed and the number between
                // them is kept, so a size naming 500 in the i series gives 500 and one naming 17
                // in the ia series gives 17. For ZizeT a dash is added in front, so 08 gives -08.
                // Any other series returns the size unchanged. With the default empty size, ZizeI
                // gives the empty string and ZizeT gives just a dash.
                switch(AggSerie)
                {
                    case AggSeries.ZizeI:
                        sn = AggSize.Replace("ZIZE-", "");
                        sn = sn.Replace("i-PX", "");
                        return sn;
                    case AggSeries.ZizeIa:
                        sn = AggSize.Replace("ZIZE-", "");
                        sn = sn.Replace("ia", "");
                        return sn;
                    case AggSeries.ZizeT:
                        sn = "-" + AggSize;
                        return sn;
                    default:
                        return AggSize;
                }
            }
        }

        /// <summary>
        /// Inspektionssida
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Inspektionssida"), TypeConverter(typeof(EnumConverterEx))]
        public InspectionSide Side { get; set; }

        /// <summary>
        /// Sida/Topp
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Anslutning"), TypeConverter(typeof(EnumConverterEx))]
        public OutletSide Outlet { get; set; }
        /// <summary>
        /// Isolering
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Isolering"), TypeConverter(typeof(EnumConverterEx))]
        public Insulations Insulation { get; set; }

        /// <summary>
        /// Styrsystem
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Styrsystem"), TypeConverter(typeof(EnumConverterEx))]
        public ControlSystems ControlSystem { get; set; }
        /// <summary>
        /// Fläktalternativ
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Fläktalternativ"), TypeConverter(typeof(EnumConverterEx))]
        public FanAlternatives FanType { get; set; }

        /// <summary>
        /// FireByPass
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName(@"Förbigångsspjäll ""Fläkt-i-drift"""), TypeConverter(typeof(EnumConverterEx))]
        public Boolean FireByPass { get; set; }


        // Exchanger material
        public ExchangerMaterial ExchangerMaterial { get; set; }



        // Product code of the size
        public string SizeCode
        {
            get
            {
                // Looks up the size table entry for the current series and size and returns its
                // pcode. The same lookup supplies the first part of ProductCode.
                return StaticData.GetSizeValues( AggSerie, AggSize) .pcode;
            }
        }

        /// <summary>
        /// Produktkod
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Produktkod"), ReadOnly(true)]
        public string ProductCode
        {
            get
            {
                // set FireByPass
                AccessoryPart ap = Accessories.Find(x => x.Code == "FSF");
                FireByPass = (ap != null && ap.Count > 0) ? Boolean.Yes : Boolean.No;

                // The T series has a separate dash-separated format and returns here. FireByPass
                // has already been refreshed, so productcodeT sees the current accessory state.
                if (AggSerie == AggSeries.ZizeT) return productcodeT();

                // With no size chosen yet, only the series enum name is returned, such as ZizeI.
                if (AggSize == "") return AggSerie.ToString();
                // The code starts with the size table's pcode for this series and size, and every
                // later part is appended to it.
                SizeValues sv = StaticData.GetSizeValues( AggSerie, AggSize);
                string pcode = sv.pcode;

                // -
                pcode += "-";

                // Sida
                pcode += (Side == InspectionSide.Left) ? "L" : "R";
                pcode += (AggSerie == AggSeries.ZizeT)? "S": ""; 

                // Anslutning
                switch (Outlet)
                {
                    case OutletSide.Side:       //, Topp, Specialbreddning
                        pcode += "S";
                        break;
                    case OutletSide.Top: //, Topp, Specialbreddning
                        pcode += "T";
                        break;
                    case OutletSide.SideCustom:
                    case OutletSide.TopCustom:
                        pcode += "C";
                        break;
                }
                if (AggSerie == AggSeries.ZizeT) pcode += "-1-";

                // For the i and ia series, one exchanger digit follows. A plate exchanger adds 1
                // for polycarbonate or 2 for polypropylene. Anything else, including a rotor or
                // another plate material, adds a question mark. A fixed 1 and a dash come after
                // that digit.
                if (AggSerie == AggSeries.ZizeI || AggSerie == AggSeries.ZizeIa) // describes rotor or plate rotVVX PATVVX
                {
                    string vvxtype = "?";
                    // AirUnit must be non-null here, because its VVX is read without a check.
                    if (AirUnit.VVX is PlatePart)
                    {
                        switch ((AirUnit.VVX as PlatePart).Material)
                        {
                            case ExchangerMaterial.Polykarbonat:
                                vvxtype = "1";
                                break;
                            case ExchangerMaterial.Polypropylen:
                                vvxtype = "2";
                                break;
                        }
                    }
                    pcode += vvxtype;
                    pcode += "1";    // 1 - fixed
                    pcode += "-";
                }
                else
                {
                    // The filter enum names lose their letters, so an F7 supply filter adds 7 and
                    // an M5 extract filter adds 5.
                    pcode += SupplyFilter.ToString().Replace("F", "").Replace("M", "");
                    pcode += ExtractFilter.ToString().Replace("F", "").Replace("M", "");
                    pcode += "-";
                }

                // Fläkt varvtal  "Tilluftsfläkt" (TF) eller "Frånluftsfläkt"
                if (airunit != null && airunit.Calculated)
                {
                    switch (AggSerie)
                    {
                        case AggSeries.ZizeI:
                            pcode += StaticData.GetFanCodes(airunit.SupplyFan.ArtNo).TF;
                            pcode += StaticData.GetFanCodes(airunit.ExhaustFan.ArtNo).FF;
                            break;
                        case AggSeries.ZizeIa:
                            pcode += StaticData.GetFanCodes(airunit.SupplyFan.ArtNo).TF;
                            pcode += StaticData.GetFanCodes(airunit.ExhaustFan.ArtNo).FF;
                            break;
                        case AggSeries.ZizeT:
                            pcode += StaticData.GetFanCodes(airunit.SupplyFan.ArtNo).TFt;
                            pcode += StaticData.GetFanCodes(airunit.ExhaustFan.ArtNo).FFt;
                            break;
                    }
                }
                else
                {
                    pcode += "0000";
                }
                // After this dash come one control-system digit and one fire-bypass digit. Socket
                // control adds 0, pressure 1 and flow 2, and other values add no digit. The
                // fire-bypass digit is 1 or 0 from the FireByPass value set at the top of this
                // getter.
                pcode += "-";

                // Styrsystem
                switch (ControlSystem)
                {
                    case ControlSystems.SocketControlled:
                        pcode += "0";
                        break;
                    case ControlSystems.PressureControlled:
                        pcode += "1";
                        break;
                    case ControlSystems.FlowControlled:
                        pcode += "2";
                        break;
                }

                // Fireack förbikoppling (-0)
                pcode += (FireByPass == Boolean.Yes) ? "1" : "0";

                if (AggSerie == AggSeries.ZizeT)
                {
                    pcode += (DeliveryType == DeliveryTypes.OnePiece) ? "F" : "S";
                }
                else if (AggSerie == AggSeries.ZizeIa)
                {
                    // For the ia series, cp codes the exhaust filter and cx codes the supply
                    // filter. Each is read from the filter parts on AirUnit, not from this class's
                    // SupplyFilter and ExtractFilter. M5 gives 1, F7 gives 2 and F9 gives 3. A
                    // missing filter part or any other class stays 0.
                    string cp = "0";
                    string cx = "0";
                    if(AirUnit.ExhaustFilter != null)
                    {
                        switch(AirUnit.ExhaustFilter.FilterType)
                        {
                            case FilterTypes.M5:
                                cp = "1";
                                break;
                            case FilterTypes.F7:
                                cp = "2";
                                break;
                            case FilterTypes.F9:
                                cp = "3";
                                break;
                        }
                    }
                    if(AirUnit.SupplyFilter != null)
                    {
                        switch (AirUnit.SupplyFilter.FilterType)
                        {
                            case FilterTypes.M5:
                                cx = "1";
                                break;
                            case FilterTypes.F7:
                                cx = "2";
                                break;
                            case FilterTypes.F9:
                                cx = "3";
                                break;
                        }
                    }
                    // The block is a dash, the two filter digits and a fixed 00, so an M5 exhaust
                    // and F7 supply add -1200.
                    pcode += string.Format("-{0}{1}00", cp, cx);
                }
                else
                {
                    // Tillbehör
                    pcode += "-0000";
                }

                // Worked example for the ia series with size pcode X, right side, side outlet,
                // polypropylene plate, uncalculated unit, pressure control, no FSF accessory, M5
                // exhaust and F7 supply: X-RS21-0000-10-1200.
                return pcode;
            }
        }

        string productcodeT()
        {
            // T-series codes have their own layout: a fixed start plus the raw size and a t, then
            // dash-separated flags. For example, size 12, left side, exhaust roof slope, no
            // special fans, socket control, no bypass and Eps insulation give
            // Z-12t-L-S-E-0-0-2-0-EPS.
            string pcode = "Z-" + aggsize + "t";
            pcode += (Side == InspectionSide.Left) ? "-L" : "-R";
            pcode += "-S";
            // Only RoofSlopeExhaust gives E. Every other slope value gives I.
            pcode += (RoofSlope == RoofSlopeType.RoofSlopeExhaust) ? "-E" : "-I";
            // The supply fan flag comes first and the exhaust fan flag second. Each is 1 when
            // IsSpecialFanSize finds that fan differs from the size's reference fan.
            pcode += IsSpecialFanSize(aggsize, AirStreamType.Supply) ? "-1" : "-0";
            pcode += IsSpecialFanSize(aggsize, AirStreamType.Exhaust) ? "-1" : "-0";
            // The digits here differ from ProductCode's mapping: socket is 2, pressure is 0 and
            // flow is 1. Any other control system adds no segment.
            switch (ControlSystem)
            {
                case ControlSystems.SocketControlled:
                    pcode += "-2";
                    break;
                case ControlSystems.PressureControlled:
                    pcode += "-0";
                    break;
                case ControlSystems.FlowControlled:
                    pcode += "-1";
                    break;
            }
            pcode += (FireByPass == Boolean.Yes) ? "-1" : "-0";
            // Eps and Normal (mineral wool) exclude each other, so at most one insulation suffix is added,
            // and other insulation values add none.
            pcode += (Insulation == Insulations.Eps) ? "-EPS" : "";
            pcode += (Insulation == Insulations.Normal) ? "-MW" : "";

            return pcode;
        }

        #endregion
        #region Typ
        /// <summary>
        /// Starts as OnePiece. AssignTechData copies this field directly rather than through the
        /// property.
        /// </summary>
        DeliveryTypes deliverytype = DeliveryTypes.OnePiece;
        /// <summary>
        /// Leverans, hel eller i delar
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Typ"), ExDisplayName("Leverans"), TypeConverter(typeof(EnumConverterEx))]
        public DeliveryTypes DeliveryType 
        { get 
            { return deliverytype; } 
            set
            {
                deliverytype=value;
            } 
        }

        // Aggregatets specialutförande, eller standardutförande
        public CustomTypes Customized { get; set; }

        /// <summary>
        /// Taklutning
        /// </summary>
        [DisplayMode("-")]
        [ExCategory(""), ExDisplayName("Taklutning"), TypeConverter(typeof(EnumConverterEx))]
        public RoofSlopeType RoofSlope { get; set; }

        // Comment, Mera text
        public string Memo { get; set; }


        #endregion

        #region AirflowQ
        /// <summary>
        /// Tilluft i m³/s
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("1. Luftflöde"), ExDisplayName("Tilluft"), ReadOnly(true)]
        public decimal SupplyAirFlow { get; set; }

        /// <summary>
        /// A display-only view of SupplyAirFlow, which is stored in m³/s.
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("1. Luftflöde"), ExDisplayName("Tilluft"), ReadOnly(true)]
        public decimal SupplyAirFlowDisplay
        {
            get
            {
                // For m³/h the stored m³/s value is multiplied by 3600, so 0.5 shows as 1800. For
                // any other unit, the stored value is returned unchanged.
                return (FlowUnit == FlowUnits.m3h) ? SupplyAirFlow * 3600 : SupplyAirFlow;
            }
        }


        /// <summary>
        /// Frånluft i m³/s
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("1. Luftflöde"), ExDisplayName("Frånluft"), ReadOnly(true)]
        public decimal ExhaustAirFlow { get; set; }


        [DisplayMode("")]
        [ExCategory("1. Luftflöde"), ExDisplayName("Frånluft"), ReadOnly(true)]
        public decimal ExhaustAirFlowDisplay
        {
            get
            {
                // Same conversion as the supply view: 0.25 m³/s shows as 900 m³/h.
                return (FlowUnit == FlowUnits.m3h) ? ExhaustAirFlow * 3600 : ExhaustAirFlow;
            }
        }

        /// <summary>
        /// Tilluft i m³/s
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("1. Luftflöde"), ExDisplayName("Tilluft2"), ReadOnly(true)]
        public decimal SupplyAirFlow2 { get; set; }

        [DisplayMode("-")]
        [ExCategory("1. Luftflöde"), ExDisplayName("Tilluft2"), ReadOnly(true)]
        public decimal SupplyAirFlowDisplay2
        {
            get
            {
                // Converts the second supply flow the same way: 0.5 becomes 1800 when the unit is
                // m³/h.
                return (FlowUnit == FlowUnits.m3h) ? SupplyAirFlow2 * 3600 : SupplyAirFlow2;
            }
        }


        /// <summary>
        /// Frånluft i m³/s
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("1. Luftflöde"), ExDisplayName("Frånluft2"), ReadOnly(true)]
        public decimal ExhaustAirFlow2 { get; set; }


        [DisplayMode("-")]
        [ExCategory("1. Luftflöde"), ExDisplayName("Frånluft2"), ReadOnly(true)]
        public decimal ExhaustAirFlowDisplay2
        {
            get
            {
                // Converts the second extract flow the same way, with no rounding applied.
                return (FlowUnit == FlowUnits.m3h) ? ExhaustAirFlow2 * 3600 : ExhaustAirFlow2;
            }
        }
        #endregion
        #region Externt tryck

        /// <summary>
        /// RefreshProperties.All makes a PropertyGrid re-read every property after this value
        /// changes. The constructor starts this pressure at 0.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [DisplayMode("-")]
        [ExCategory("2. Externt tryck"), ExDisplayName("Uteluft, Pa"), ReadOnly(true)]
        public decimal OutDoorAirPressureZZ { get; set; }

        /// <summary>
        /// The constructor starts this at 200, and AssignTechData copies it.
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("2. Externt tryck"), ExDisplayName("Tilluft, Pa"), ReadOnly(true)]
        public decimal SupplyAirPressure { get; set; }

        [DisplayMode("-")]
        [ExCategory("2. Externt tryck"), ExDisplayName("Avluft, Pa"), ReadOnly(true)]
        public decimal ExhaustAirPressureZZ { get; set; }

        [DisplayMode("-")]
        [ExCategory("2. Externt tryck"), ExDisplayName("Frånluft, Pa"), ReadOnly(true)]
        public decimal ExtractAirPressure { get; set; }

        /// <summary>
        /// The second-unit pressures are copied only by AssignTechData, along with the second-unit
        /// flows.
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("2. Externt tryck"), ExDisplayName("Tilluft2, Pa"), ReadOnly(true)]
        public decimal SupplyAirPressure2 { get; set; }

        [DisplayMode("-")]
        [ExCategory("2. Externt tryck"), ExDisplayName("Frånluft2, Pa"), ReadOnly(true)]
        public decimal ExtractAirPressure2 { get; set; }
        #endregion
        #region MaxSize
        /// <summary>
        /// The three maximum dimensions are copied by AssignTechData, so ReadFromXML loads them
        /// too.
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("Maxmått"), ExDisplayName("Max längd"), ReadOnly(true)]
        public decimal MaxLength { get; set; }
        [DisplayMode("-")]
        [ExCategory("Maxmått"), ExDisplayName("Max bredd"), ReadOnly(true)]
        public decimal MaxWidth { get; set; }
        [DisplayMode("-")]
        [ExCategory("Maxmått"), ExDisplayName("Max höjd"), ReadOnly(true)]
        public decimal MaxHeight { get; set; }
        #endregion



        #region FilterClass
        /// <summary>
        /// In ProductCode's non-i, non-ia branch, this filter's enum name, with its letters
        /// stripped, becomes a code digit. The constructor starts it at F7.
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Filter"), ExDisplayName("Filter på tilluft")]
        public FilterTypes SupplyFilter { get; set; }

        /// <summary>
        /// The constructor starts this at M5, and Assign copies it.
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("3. Filter"), ExDisplayName("Filter på frånluft")]
        public FilterTypes ExtractFilter { get; set; }
        #endregion

        #region SpjällKitter
        /// <summary>
        /// Avstängningsspjäll
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("Spjäll"), ExDisplayName("Avstängningsspjäll på tilluft"), TypeConverter(typeof(EnumConverterEx))]
        public MountTypes SupplyDamper { get; set; }

        /// <summary>
        /// Avstängningsspjäll
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("Spjäll"), ExDisplayName("Avstängningsspjäll på frånluft"), TypeConverter(typeof(EnumConverterEx))]
        public MountTypes ExtractDamper { get; set; }

        /// <summary>
        /// Avstängningsspjäll
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("Spjäll"), ExDisplayName("Avstängningsspjäll på avluft"), TypeConverter(typeof(EnumConverterEx))]
        public MountTypes ExhaustDamper { get; set; }

        /// <summary>
        /// Avstängningsspjäll
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("Spjäll"), ExDisplayName("Avstängningsspjäll på uteluft"), TypeConverter(typeof(EnumConverterEx))]
        public MountTypes OutdoorDamper {get; set;}
        #endregion

        #region Ljuddämpare
        /// <summary>
        /// The four absorber selections start as None through their backing fields, and Assign
        /// copies each of them.
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("Ljuddämpare"), ExDisplayName("Ljuddämpare tilluft"), TypeConverter(typeof(EnumConverterEx))]
        public AbsorberTypes SupplyAbsorber
        {
            get { return supplyabsorber; }
            set { supplyabsorber = value; }
        }
        AbsorberTypes supplyabsorber = AbsorberTypes.None;

        [DisplayMode("-")]
        [ExCategory("Ljuddämpare"), ExDisplayName("Ljuddämpare frånluft"), TypeConverter(typeof(EnumConverterEx))]
        public AbsorberTypes ExtractAbsorber
        {
            get { return extractabsorber; }
            set { extractabsorber = value; }
        }
        AbsorberTypes extractabsorber = AbsorberTypes.None;

        [DisplayMode("-")]
        [ExCategory("Ljuddämpare"), ExDisplayName("Ljuddämpare avluft"), TypeConverter(typeof(EnumConverterEx))]
        public AbsorberTypes ExhaustAbsorber
        {
            get { return exhaustabsorber; }
            set { exhaustabsorber = value; }
        }
        AbsorberTypes exhaustabsorber = AbsorberTypes.None;

        [DisplayMode("-")]
        [ExCategory("Ljuddämpare"), ExDisplayName("Ljuddämpare uteluft"), TypeConverter(typeof(EnumConverterEx))]
        public AbsorberTypes OutdoorAbsorber
        {
            get { return outdoorabsorber; }
            set { outdoorabsorber = value; }
        }
        AbsorberTypes outdoorabsorber = AbsorberTypes.None;
        #endregion

        #region TechDataWinter
        /// <summary>
        /// Uteluftstemperatur °C vinter
        /// </summary>
        [DisplayMode("X")]
        [ExCategory("Vinter"), ExDisplayName("Uteluftstemperatur, °C")]
        [Description("Temperatur uteluft på vintern"), TypeConverter(typeof(AirTempConverter)), System.ComponentModel.DefaultValue(-18)]
        public decimal OutDoorAirTempWinter { get; set; }

        /// <summary>
        /// Relativ fukt uteluft %
        /// </summary>
        [DisplayMode("X")]
        [ExCategory("Vinter"), ExDisplayName("Relativ fukt uteluft, %")]
        [Description("Relativ fukt uteluft på vintern"), DefaultValue(80)]
        public decimal OutDoorAirHumidityWinter { get; set; }

        /// <summary>
        /// Frånluftstemperatur °C vinter
        /// </summary>
        [DisplayMode("A")]
        [ExCategory("Vinter"), ExDisplayName("Frånluftstemperatur, °C"), DefaultValue(22)]
        [Description("Frånluftstemperatur på vintern"), TypeConverter(typeof(AirTempConverter))]
        public decimal ExtractAirTempWinter { get; set; }

        /// <summary>
        /// Relativ fukt frånluft %
        /// </summary>
        [DisplayMode("A")]
        [ExCategory("Vinter"), ExDisplayName("Relativ fukt frånluft, %")]
        [Description("Relativ fukt frånluft på vintern"), DefaultValue(25)]
        public decimal ExtractAirHumidityWinter { get; set; }
        #endregion

        #region TechDataSummer
        /// <summary>
        /// Uteluftstemperatur °C sommar
        /// </summary>
        [DisplayMode("X")]
        [ExCategory("Sommar"), ExDisplayName("Uteluftstemperatur, °C")]
        [Description("Temperatur uteluft på sommaren"), TypeConverter(typeof(AirTempConverter)), System.ComponentModel.DefaultValue(-18)]
        public decimal OutDoorAirTempSummer { get; set; }
        /// <summary>
        /// Rel fukt uteluft % sommar
        /// </summary>
        [DisplayMode("X")]
        [ExCategory("Sommar"), ExDisplayName("Relativ fukt uteluft, %")]
        [Description("Relativ fukt uteluft på sommaren"), DefaultValue(80)]
        public decimal OutDoorAirHumiditySummer { get; set; }

        /// <summary>
        /// Frånluftstemperatur °C sommar
        /// </summary>
        [DisplayMode("A")]
        [ExCategory("Sommar"), ExDisplayName("Frånluftstemperatur, °C"), TypeConverter(typeof(AirTempConverter))]
        [Description("Frånluftstemperatur på sommaren"), DefaultValue(22)]
        public decimal ExtractAirTempSummer { get; set; }

        /// <summary>
        /// Relativ fukt frånluft %
        /// </summary>
        [DisplayMode("X")]
        [ExCategory("Sommar"), ExDisplayName("Relativ fukt frånluft, %")]
        [Description("Relativ fukt frånluft på sommaren"), DefaultValue(80)]
        public decimal ExtractAirHumiditySummer { get; set; }
        #endregion

        #region ReserveTempValsParam
        /// <summary>
        /// Min varvtalsreserv % vid max flöde
        /// </summary>
        [DisplayMode("A")]
        [ExCategory("Fläktval (maxflöde)"), ExDisplayName("Min vartalsreserv %")]
        [Description("Min varvtalsreserv % vid max flöde")]
        public decimal MinFanReserve { get; set; }

        /// <summary>
        /// Max varvtalsreserv % vid max flöde
        /// </summary>
        [DisplayMode("A")]
        [ExCategory("Fläktval (maxflöde)"), ExDisplayName("Max vartalsreserv %")]
        [Description("Max varvtalsreserv % vid max flöde")]
        public decimal MaxFanReserve { get; set; }
        #endregion

        #region Värmare


        /// <summary>
        /// Starts as None, so HasHeater is false and the grid filter has no H until a heater type
        /// is chosen.
        /// </summary>
        HeaterTypes heatertype = HeaterTypes.None;
        /// <summary>
        /// Luftvärmare Serie
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("4. Värmare"), ExDisplayName("Luftvärmare"), TypeConverter(typeof(EnumConverterEx))]
        public HeaterTypes HeaterType
        {
            get { return heatertype; }
            set
            {
                // A heater type change changes HasHeater, so the grid filter is rebuilt when a
                // grid is attached.
                heatertype = value;
                if (ActiveGrid != null)
                    SetGridDisplayMode();
            }
        }

        /// <summary>
        /// Switching the exchanger type to Exhaust sets this to None through the property, which
        /// also refreshes the grid.
        /// </summary>
        MountTypes heatermount = MountTypes.None;
        /// <summary>
        /// Vrid (BS eller BV) 
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("1 Värmare"), ExDisplayName("Luftvärmare"), TypeConverter(typeof(EnumConverterEx))]
        public MountTypes HeaterCoilMount
        {
            get { return heatermount; }
            set
            {
                heatermount = value;
                if (ActiveGrid != null)
                    SetGridDisplayMode();
            }
        }

        /// <summary>
        /// Luftvärmare ingår (är inte valt)
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("1 Värmare"), ExDisplayName("Luftvärmare ingår"), TypeConverter(typeof(IncludedConverter))]
        public bool HasHeater { get { return (heatertype != HeaterTypes.None); } }

        /// <summary>
        /// Lufttemperatur före luftvärmare
        /// </summary>
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Lufttemperatur in, °C"), TypeConverter( typeof(EnumConverterEx))]
        public AirTempTypes HeaterAirTempType { get; set; }

        /// <summary>
        /// Zero here means no manual temperature has been given yet, which the setter relies on.
        /// </summary>
        decimal heaterairtempin;
        /// <summary>
        /// Lufttemperatur manuellt inställd, före luftvärmare
        /// </summary> 
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Specifik lufttemperatur in, °C")]
        [Description("Manuellt angiven lufttemperatur före värmare")]
        public decimal HeaterAirTempIn
        {
            get
            {
                return heaterairtempin;
            }
            set
            {
                // The type switches to Manual only when moving from 0 to a non-zero value. For
                // example, 0 to 5 sets Manual, while 5 to 7, or any change back to 0, leaves the
                // type alone.
                if(heaterairtempin == 0 && value != 0)
                    HeaterAirTempType=AirTempTypes.Manual;
                heaterairtempin = value;
            }
        }

        /// <summary>
        /// This and _heaterPower form an either-or pair: giving one a positive value clears the
        /// other.
        /// </summary>
        decimal _heaterAirTempOut;
        /// <summary>
        /// Lufttemperatur efter luftvärmare
        /// </summary>
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Lufttemperatur ut, °C"), TypeConverter(typeof(AirTempConverter))]
        [Description("Önskad lufttemperatur efter värmare")]
        public decimal HeaterAirTempOut
        {
            get
            {
                return _heaterAirTempOut;
            }
            set
            {
                // Only a positive temperature clears the power. A zero or negative value, such as
                // -5, is stored and leaves the power as it was.
                if (value > 0)
                {
                    _heaterPower = 0;
                    // Reset heaterpower om lufttemperatur anges
                }
                _heaterAirTempOut = value;
            }
        }
        decimal _heaterPower;
        /// <summary>
        /// Värmeeffekt
        /// </summary>
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Värmeeffekt, kW")]
        [Description("Önskad värmeeffekt")]
        public decimal HeaterPower
        {
            get
            {
                return _heaterPower;
            }
            set
            {
                // A positive power clears the outlet temperature. For example, with 20 °C out,
                // setting 12 kW leaves 0 °C and 12 kW.
                if (value > 0)
                {
                    _heaterAirTempOut = 0;
                    // Reset lufttemperatur om heaterpower anges
                }
                _heaterPower = value;
            }
        }

        /// <summary>
        /// Vattentemperatur Fram värmebatteri
        /// </summary>
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Vätsketemperatur in, °C"), TypeConverter(typeof(FluidTempConverter))]
        public decimal HeaterFluidTempIn { get; set; }

        /// <summary>
        /// This and _heaterFluidFlow form the same either-or pair for the liquid side.
        /// </summary>
        decimal _heaterFluidTempOut;
        /// <summary>
        /// Vattentemperatur Retur värmebatteri
        /// </summary>
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Vätsketemperatur ut, °C")]
        [Description("Önskad vätsketemperatur på retur från batteri")]
        public decimal HeaterFluidTempOut
        {
            get
            {
                return _heaterFluidTempOut;
            }
            set
            {
                // A positive return temperature clears the flow. Zero or a negative value leaves
                // the flow as it is.
                if (value > 0)
                {
                    _heaterFluidFlow = 0;
                    // Reset flow om outtemp anges
                }
                _heaterFluidTempOut = value;
            }
        }
        decimal _heaterFluidFlow;
        /// <summary>
        /// Vätskeflöde i värmebatteri (l/s) 
        /// </summary>
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Vätskeflöde, l/s")]
        [Description("Önskat vätskeflöde")]
        public decimal HeaterFluidFlow
        {
            get
            {
                return _heaterFluidFlow;
            }
            set
            {
                // A positive flow clears the return temperature, so at most one of the two stays
                // positive.
                if (value > 0)
                {
                    _heaterFluidTempOut = 0;
                    // Reset outtemp om flow anges
                }
                _heaterFluidFlow = value;
            }
        }

        /// <summary>
        /// Typ av frostskydd
        /// </summary>
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Frostskydd"), TypeConverter(typeof(EnumConverterEx))]
        [Description("Typ av vätska")]
        public FluidTypesHeater HeaterFluidType { get; set; }

        /// <summary>
        /// Vatten / frostskyddshalten i vätskeflödet till värmebatteri 
        /// </summary>
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Frostskyddshalt, %"), TypeConverter(typeof(FluidPercentageConverter))]
        public decimal HeaterFluidPercent { get; set; }

        /// <summary>
        /// Valt värde för press-drop varmvatten till värmebatteri i kPa
        /// </summary>
        [DisplayMode("H")]
        [ExCategory("1 Värmare"), ExDisplayName("Max tryckfall vätska, kPa"), TypeConverter(typeof(FluidPercentageConverter))]
        public decimal HeaterFluidPressDropMax { get; set; }
        #endregion
        #region Kylare
        /// <summary>
        /// Starts as None, so HasCooler is false and the grid filter has no C from the cooler.
        /// </summary>
        CoolerTypes coolertype = CoolerTypes.None;
        /// <summary>
        /// Luftkylare Serie
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("2 Kylare"), ExDisplayName("Luftkylare"), TypeConverter(typeof(EnumConverterEx))]
        public CoolerTypes CoolerType
        {

            get { return coolertype; }
            set
            {
                // A cooler type change changes HasCooler, so the grid filter is rebuilt when a
                // grid is attached.
                coolertype = value;
                if (ActiveGrid != null)
                    SetGridDisplayMode();
            }
        }

        /// <summary>
        /// Switching the exchanger type to Exhaust sets this to Normal through the property.
        /// </summary>
        MountTypes coolercoilmount = MountTypes.None;
        /// <summary>
        /// Vrid (BS eller BV) 
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("2 Kylare"), ExDisplayName("Luftkylare"), TypeConverter(typeof(EnumConverterEx))]
        public MountTypes CoolerCoilMount
        {
            get { return coolercoilmount; }
            set
            {
                coolercoilmount = value;
                if (ActiveGrid != null)
                    SetGridDisplayMode();
            }
        }

        /// <summary>
        /// Luftkylare ingår (är inte valt)
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("2 Kylare"), ExDisplayName("Luftkylare ingår"), TypeConverter(typeof(IncludedConverter))]
        public bool HasCooler { get { return (coolertype != CoolerTypes.None); } }

        decimal _coolerAirTempOut;
        /// <summary>
        /// Lufttemperatur efter kylbatteri
        /// </summary>
        [DisplayMode("C")]
        [ExCategory("2 Kylare"), ExDisplayName("Lufttemperatur ut, °C"), TypeConverter(typeof(AirTempConverter))]
        [Description("Önskad lufttemperatur efter kylare")]
        public decimal CoolerAirTempOut
        {
            get
            {
                return _coolerAirTempOut;
            }
            set
            {
                // A positive air temperature clears the cooling power. Zero or a negative value
                // leaves the power untouched.
                if (value > 0)
                {
                    _coolerPower = 0;
                    // Reset kyleffekt om lufttemperatur anges
                }
                _coolerAirTempOut = value;
            }
        }
        decimal _coolerPower;
        /// <summary>
        /// Kyleffekt
        /// </summary>
        [DisplayMode("C")]
        [ExCategory("2 Kylare"), ExDisplayName("Kyleffekt, kW")]
        [Description("Önskad kyleffekt")]
        public decimal CoolerPower
        {
            get
            {
                return _coolerPower;
            }
            set
            {
                // A positive power clears the outlet air temperature. For example, with 17 °C set,
                // assigning 8 kW leaves 0 °C and 8 kW.
                if (value > 0)
                {
                    _coolerAirTempOut = 0;
                    // Reset temperatur om effekt anges
                }
                _coolerPower = value;
            }
        }


        /// <summary>
        /// Vattentemperatur Fram kylbatteri
        /// </summary>
        [DisplayMode("C")]
        [ExCategory("2 Kylare"), ExDisplayName("Vätsketemperatur in, °C")]
        public decimal CoolerFluidTempIn { get; set; }

        decimal _coolerFluidTempOut;
        /// <summary>
        /// Vattentemperatur Retur kylbatteri
        /// </summary>
        [DisplayMode("C")]
        [ExCategory("2 Kylare"), ExDisplayName("Vätsketemperatur ut, °C")]
        [Description("Önskad vätsketemperatur på retur från batteri")]
        public decimal CoolerFluidTempOut
        {
            get
            {
                return _coolerFluidTempOut;
            }
            set
            {

                // A positive return temperature clears the cooler liquid flow, which mirrors the
                // heater pair.
                if (value > 0)
                {
                    _coolerFluidFlow = 0;
                    // Reset flow om outtemp anges
                }
                _coolerFluidTempOut = value;
            }
        }
        decimal _coolerFluidFlow;
        /// <summary>
        /// Vätskeflöde i kylbatteri (l/s) 
        /// </summary>
        [DisplayMode("C")]
        [ExCategory("2 Kylare"), ExDisplayName("Vätskeflöde, l/s")]
        [Description("Önskat vätskeflöde")]
        public decimal CoolerFluidFlow
        {
            get
            {
                return _coolerFluidFlow;
            }
            set
            {
                // A positive flow clears the return temperature.
                if (value > 0)
                {
                    _coolerFluidTempOut = 0;
                    // Reset outtemp om flow anges
                }
                _coolerFluidFlow = value;
            }
        }

        /// <summary>
        /// Typ av frostskydd
        /// </summary>
        [DisplayMode("C")]
        [ExCategory("2 Kylare"), ExDisplayName("Vätska / köldmedium"), TypeConverter(typeof(EnumConverterEx))]
        [Description("Typ av vätska eller gas")]
        public FluidTypes CoolerFluidType { get; set; }

        /// <summary>
        /// Vatten / frostskyddshalt i vätskeflödet till kylbatteri 
        /// </summary>
        [DisplayMode("C")]
        [ExCategory("2 Kylare"), ExDisplayName("Frostskyddshalt, %"), TypeConverter(typeof(FluidPercentageConverter))]
        public decimal CoolerFluidPercent { get; set; }
        /// <summary>
        /// Valt värde för press-drop vätska till kylbatteri i kPa
        /// </summary>
        [DisplayMode("C")]
        [ExCategory("2 Kylare"), ExDisplayName("Max tryckfall vätska, kPa"), TypeConverter(typeof(FluidPercentageConverter))]
        public decimal CoolerFluidPressDropMax { get; set; }

        /// <summary>
        /// Förångningstemperatur 
        /// </summary>
        [DisplayMode("-")]
        [ExCategory("2 Kylare"), ExDisplayName("Förångningstemperatur vid köldmedium, °C")]
        public Decimal CoolerEvaporatingTemp { get; set; }

        /// <summary>
        /// Coil produktkod
        /// </summary>
        public string CoolerCoilCode { get; set; }

        #endregion
        #region Pages
        /// <summary>
        /// A public field, so XmlSerializer writes it. Assign does not copy it, so WriteToXML
        /// writes the new copy's default, Serie.
        /// </summary>
        public DisplayPages ActivePage = DisplayPages.Serie;
        #endregion

        #region Drawings
        /// <summary>
        /// A public field with a Dxf2D default. Assign does not copy it, so files written by
        /// WriteToXML hold Dxf2D.
        /// </summary>
        public DrawingTypes ActiveDrawing = DrawingTypes.Dxf2D;
        /// <summary>
        /// ViewState nodes for 3D-viewer
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object> DxfViewState = new Dictionary<string, object>();
        /// <summary>
        /// ViewState nodes for active drawing
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object> SchemaViewState = new Dictionary<string, object>();
        #endregion

        #region Calculated
        /// <summary>
        /// Calculated
        /// </summary>
        [XmlIgnore]
        public bool Calculated = false;

        #endregion
        #region CustomDrawings
        /// <summary>
        /// A public field that is not copied by Assign or AssignTechData.
        /// </summary>
        public bool CustomDrawing = false;
        #endregion

        #region Accessories
        /// <summary>
        /// The constructor fills this with default accessories. ProductCode searches it for the FSF
        /// part, and Assign replaces its contents with the source's parts.
        /// </summary>
        public List<AccessoryPart> Accessories = new List<AccessoryPart>();
        #endregion
        /// <summary>
        /// Class constructor
        /// </summary>
        public AirDimData()
        {
            // Defaults are set through the properties, so their setters run here. No grid is
            // attached yet, so no refresh happens.
            Customized = CustomTypes.Standard;

            FlowUnit = FlowUnits.m3s;
            
            AggSize = "";
            // The change from the field's Rotor to Plate runs the damper defaults and clears the
            // outdoor damper. The series setter is never called here, so supplier and insulation
            // defaults do not run.
            AggType = ExchangerType.Plate;
            RotorType = RotVvxTypes.L;
            ExchangerMaterial = ExchangerMaterial.Polykarbonat;
            Side = InspectionSide.Right;
            Outlet = OutletSide.Side; // In-och utlopp i sidan
            HeaterCoilMount = MountTypes.None;
            CoolerCoilMount = MountTypes.None;
            Insulation = Insulations.Unknown;
            FanType = FanAlternatives.Normal;
            MinFanReserve = 0;
            MaxFanReserve = 100;
            RoofSlope = RoofSlopeType.RoofSlopeExhaust;

            FanSupplyArticleNumber = null;
            FanExhaustArticleNumber = null;
            FanSupplyCalculateId = null;
            FanExhaustCalculateId = null;
            FlowUnit = FlowUnits.m3s;
            SupplyAirFlow =     0;
            ExhaustAirFlow =    0;
            OutDoorAirPressureZZ = 0;
            SupplyAirPressure = 200;
            ExhaustAirPressureZZ = 0;
            ExtractAirPressure = 200;
            OutDoorAirTempWinter = -18;
            OutDoorAirHumidityWinter = 90;
            ExtractAirTempWinter = 22;
            ExtractAirHumidityWinter = 30;
            OutDoorAirTempSummer = 26;
            OutDoorAirHumiditySummer = 50;
            ExtractAirTempSummer = 23;
            ExtractAirHumiditySummer = 40;

            // Coils 

            CoilSupplier = CoilSuppliers.DBM;

            // The heater air temperature type is set to Manual first. HeaterAirTempIn moving from
            // 0 to 5 would set Manual anyway.
            HeaterAirTempType = AirTempTypes.Manual;
            HeaterAirTempIn = 5;
            // Because the pairs clear each other, order matters here. Setting the outlet to 20
            // zeroes the power, and the later zero assignments clear nothing. The end state is 20
            // °C out with 0 kW, and a return temperature of 30 °C with 0 flow.
            HeaterAirTempOut = 20;
            HeaterFluidTempIn = 60;
            HeaterFluidTempOut = 30;
            HeaterFluidFlow = 0;
            HeaterPower = 0;
            HeaterFluidType = FluidTypesHeater.Water;
            HeaterFluidPercent = 0;
            HeaterFluidPressDropMax = 15;

            // The same pattern applies to the cooler: 17 °C out with 0 kW, and an 18 °C return
            // with 0 flow.
            CoolerAirTempOut = 17;
            CoolerFluidTempIn = 8;
            CoolerFluidTempOut = 18;
            CoolerFluidFlow = 0;
            CoolerPower = 0;
            CoolerFluidType = FluidTypes.Water;
            CoolerFluidPercent = 0;
            CoolerFluidPressDropMax = 30;
            CoolerEvaporatingTemp = 5;

            CoolerCoilCode="";

            SupplyFilter = FilterTypes.F7;
            ExtractFilter = FilterTypes.M5;
            // The damper defaults for the current type are applied directly, because the AggType
            // setter does so only when the type changes.
            SetDefaultDamperMounts( AggType); 
            // Lägg till airunit
            airunit = new AirHandlingUnit(this);

            // Add List of all accessories
            foreach (string scode in StaticData.AllAccessoryCodes)
            {
                // AccessoryExists skips a code that is already in the list, so a code repeated in
                // the list of all codes is added only once.
                if (!AccessoryExists(scode))
                {
                    AccessoriesValues values = StaticData.GetAccessoriesValues(scode);
                    // An accessory is added when its count is fixed above zero (min equals max and
                    // min is above 0) or when its default is above zero. Min 1, max 1, default 0
                    // gives a count of 1. Min 0, max 4, default 2 gives 2. Min 0, max 3, default 0
                    // is left out.
                    if ((values.min == values.max && values.min > 0) || values.def > 0)
                    {
                        AccessoryPart ap = new AccessoryPart(this);
                        ap.Code = scode;
                        ap.Count = (values.def > 0) ? values.def : values.min;
                        Accessories.Add(ap);
                    }
                }
            }
        }

        /// <summary>
        /// Accessory has already been added
        /// </summary>
        /// <param name="code">Products code</param>
        /// <returns>True if the accessory exists</returns>
        private bool AccessoryExists(string code)
        {
            // A linear scan by code. It is true as soon as one part has a matching code.
            foreach (AccessoryPart ap in Accessories)
            {
                if (ap.Code == code) return true;
            }
            return false;
        }

        #region SetGridDisplayMode
        private void SetGridDisplayMode()
        {
            // With no grid attached there is nothing to filter, so the method returns without
            // effect.
            if (activegrid != null)
            {
                // Builds a comma-separated list of display codes, always starting with A. For
                // example, a heater with a plate exchanger gives A,H,X,P, and an Exhaust unit with
                // a cooler gives A,C,C.
                string m = "A";

                if (HasHeater)
                    m += ",H";

                if (HasCooler)
                    m += ",C";

                switch (aggtype)
                {
                    case ExchangerType.Rotor:
                        m += ",X,R";
                        break;
                    case ExchangerType.Plate:
                        m += ",X,P";
                        break;
                    case ExchangerType.Exhaust:
                        m += ",C";
                        break;
                }
                // The list goes into a DisplayModeAttribute, which becomes the grid's
                // BrowsableAttributes. That filter decides which properties the grid shows, and
                // Refresh redraws the grid with it.
                activegrid.BrowsableAttributes = new AttributeCollection(new DisplayModeAttribute(m));
                activegrid.Refresh();
            }
            return;
        }
        #endregion

        #region AssignTechData
        /// <summary>
        /// Kopiera data
        /// </summary>
        /// <param name="source"></param>
        public void AssignTechData(AirDimData source)
        {

            // Copies only the design inputs: pressures, climate data, heater and cooler settings,
            // second-unit flows and pressures, template, delivery type and maximum size. Series,
            // type, size, filters and accessories are copied by Assign instead.
            OutDoorAirPressureZZ = source.OutDoorAirPressureZZ;
            SupplyAirPressure = source.SupplyAirPressure;
            ExhaustAirPressureZZ = source.ExhaustAirPressureZZ;
            ExtractAirPressure = source.ExtractAirPressure;
            // Vinter
            OutDoorAirTempWinter = source.OutDoorAirTempWinter;
            OutDoorAirHumidityWinter = source.OutDoorAirHumidityWinter;

            ExtractAirTempWinter = source.ExtractAirTempWinter;
            ExtractAirHumidityWinter = source.ExtractAirHumidityWinter;

            // Sommar
            OutDoorAirTempSummer = source.OutDoorAirTempSummer;
            OutDoorAirHumiditySummer = source.OutDoorAirHumiditySummer;

            ExtractAirTempSummer = source.ExtractAirTempSummer;
            ExtractAirHumiditySummer = source.ExtractAirHumiditySummer;

            // Heater
            HeaterAirTempType = source.HeaterAirTempType;
            // HeaterAirTempIn's setter can switch the type to Manual when this object's current
            // value is 0 and the source value is non-zero. In that case the type copied on the
            // line above does not survive.
            HeaterAirTempIn = source.HeaterAirTempIn;
            // Copying the outlet temperature before the power rebuilds the source's either-or
            // pair. Source 20 °C with 0 kW gives 20/0. Source 0 °C with 15 kW first stores 0, then
            // 15 kW clears the temperature, giving 0/15.
            HeaterAirTempOut = source.HeaterAirTempOut;
            HeaterFluidTempIn = source.HeaterFluidTempIn;
            // Return temperature before flow follows the same order as the air pair, so the
            // source's liquid pair is reproduced.
            HeaterFluidTempOut = source.HeaterFluidTempOut;
            HeaterFluidFlow = source.HeaterFluidFlow;
            HeaterPower = source.HeaterPower;
            HeaterFluidType = source.HeaterFluidType;
            HeaterFluidPercent = source.HeaterFluidPercent;

            // Cooler
            CoolerAirTempOut = source.CoolerAirTempOut;
            // Cooler values follow the heater's order: air temperature before power, and return
            // temperature before flow.
            CoolerFluidTempIn = source.CoolerFluidTempIn;
            CoolerFluidTempOut = source.CoolerFluidTempOut;
            CoolerFluidFlow = source.CoolerFluidFlow;
            CoolerPower = source.CoolerPower;
            CoolerFluidType = source.CoolerFluidType;
            CoolerFluidPercent = source.CoolerFluidPercent;

            TemplateFile = source.TemplateFile;
            // The backing field is written directly, so no property logic runs for the delivery
            // type.
            deliverytype = source.deliverytype;

            // Skåp 2
            SupplyAirFlow2 = source.SupplyAirFlow2;
            ExhaustAirFlow2 = source.ExhaustAirFlow2;
            SupplyAirPressure2 = source.SupplyAirPressure2;
            ExtractAirPressure2 = source.ExtractAirPressure2;

            // The heater and cooler types are written to their fields, which bypasses the grid
            // refresh their setters would trigger. HasHeater and HasCooler still follow the new
            // values.
            heatertype = source.heatertype;
            coolertype = source.coolertype;
            MaxLength = source.MaxLength;
            MaxWidth = source.MaxWidth;
            MaxHeight = source.MaxHeight;
        }
        #endregion

        #region Assign
        /// <summary>
        /// Kopiera data
        /// </summary>
        /// <param name="source"></param>
        public void Assign(AirDimData source)
        {
            // Serie
            AggSerie = source.AggSerie;
            // The series is set first, because its setter overwrites the suppliers and insulation.
            // Those are copied from the source further down so that the source's values win.
            AggType = source.AggType;
            AggId = source.AggId;
            FlowUnit = source.FlowUnit;
            PlateType = source.PlateType;

            AggSize = source.AggSize;

            // This overrides the insulation that the AggSerie setter just chose. FanSupplier and
            // CoilSupplier are restored the same way near the end of this method.
            Insulation = source.Insulation;
            ControlSystem = source.ControlSystem;
            FanType = source.FanType;
            RotorType = source.RotorType;

            Side = source.Side;
            Outlet = source.Outlet;

            FlowUnit = source.FlowUnit;
            SupplyAirFlow = source.SupplyAirFlow;
            ExhaustAirFlow = source.ExhaustAirFlow;
            Memo = source.Memo;
            RoofSlope = source.RoofSlope;
            // The coil mounts and dampers are copied after AggType, so the source's values replace
            // the mounts forced by a type change.
            HeaterCoilMount = source.HeaterCoilMount;
            CoolerCoilMount = source.CoolerCoilMount;
            CoolerCoilCode = source.CoolerCoilCode;

            SupplyFilter = source.SupplyFilter;
            ExtractFilter = source.ExtractFilter;
            SupplyDamper = source.SupplyDamper;
            ExtractDamper = source.ExtractDamper;
            ExhaustDamper = source.ExhaustDamper;
            OutdoorDamper = source.OutdoorDamper;
            SupplyAbsorber = source.SupplyAbsorber;
            ExtractAbsorber = source.ExtractAbsorber;
            ExhaustAbsorber = source.ExhaustAbsorber;
            OutdoorAbsorber = source.OutdoorAbsorber;
            ExchangerMaterial = source.ExchangerMaterial;

            // The technical data comes after the configuration. Its heater and cooler pairs then
            // land in the same order as in AssignTechData's own use.
            AssignTechData(source);

            // The list keeps its identity but gets the source's AccessoryPart objects, so both
            // instances then hold the same part objects.
            Accessories.Clear();
            Accessories.AddRange(source.Accessories);

            // Leverantör fläkt
            FanSupplier = source.FanSupplier;
            // min och max varvtalsreserv
            MinFanReserve = source.MinFanReserve;
            // Both fan speed reserve limits are copied by Assign only, not by AssignTechData, so
            // ReadFromXML does not load them into this object.
            MaxFanReserve = source.MaxFanReserve;

            // Coil producer
            CoilSupplier = source.CoilSupplier;
        }
        #endregion

        #region WriteToXML
        /// <summary>
        /// Skriv object till XML document FilePath
        /// </summary>
        /// <param name="FilePath"></param>
        public void WriteToXML(string FilePath)
        {
            // Uppdatera
            AirDimData CopyOfThis = new AirDimData();
            // The object written is a fresh instance filled through Assign. Only members that
            // Assign or AssignTechData copy carry this object's values into the file. Others hold
            // constructor defaults, for example CoolerEvaporatingTemp of 5 and ActivePage of
            // Serie.
            CopyOfThis.Assign(this);
            // XmlSerializer writes public read-write properties and public fields, but skips
            // members marked XmlIgnore, such as AirUnit, ActiveGrid, the view states and
            // Calculated.
            XmlSerializer writer = new XmlSerializer(typeof(AirDimData));
            // StreamWriter creates or overwrites the file. Any I/O or serialization exception
            // propagates to the caller, because this method has no handler.
            using (StreamWriter file = new StreamWriter(FilePath))
                writer.Serialize(file, CopyOfThis);
        }
        #endregion

        #region ReadFromXML
        /// <summary>
        /// Läser in object från XML
        /// om fel returneras false och meddelande i Message
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="Message"></param>
        /// <returns></returns>
        public bool ReadFromXML(string FilePath, ref string Message)
        {

            // A missing file is reported through Message and false, without throwing.
            if (!File.Exists(FilePath))
            {
                Message = "File " + FilePath + "does not exist";
                return false;
            }
            FileStream fs = null;
            XmlReader reader = null;
            try
            {
                // Opened for reading only, inside the try, so a file that cannot be opened gives
                // false with a message.
                fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                XmlTextReader textReader = new XmlTextReader(fs);
                // Prohibiting DTDs and removing the resolver means a file containing a DTD makes
                // the reader throw. That ends in the catch block with false and the exception's
                // message.
                textReader.DtdProcessing = DtdProcessing.Prohibit;
                textReader.XmlResolver = null;
                reader = textReader;
                // Deserialize file
                XmlSerializer mySerializer =  new XmlSerializer(typeof(AirDimData));
                // Deserialize runs this class's constructor for the new object, then sets the
                // members stored in the file. Members absent from the file keep the constructor's
                // defaults.
                AirDimData newobj = (AirDimData) mySerializer.Deserialize(reader);
                // The reader and stream are closed as soon as deserialization succeeds, before any
                // further processing.
                if (reader != null) reader.Close();
                if (fs != null) fs.Close();
                // The loaded object goes to VersionControl.Validate with 0. Any exception from it
                // is caught below and reported like a read error.
                VersionControl.Validate(newobj, 0);
                Message = "";
                // Only the technical data is taken into this object. Series, type, size, filters,
                // dampers and accessories of the current object stay as they were.
                AssignTechData( newobj);

                return true;
            }
            catch (Exception ex)
            {
                // On failure, whichever of the reader and stream were opened are closed here.
                // Message gets the exception text and the result is false.
                if (reader != null) reader.Close();
                if (fs != null) fs.Close();

                Message = ex.Message;
                return false;
            }
        }
        #endregion
    }
}
