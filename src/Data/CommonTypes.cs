/*
 * Enumerations describing options for an air-handling unit, plus an event delegate for page
 * navigation. Many members carry a System.ComponentModel Description attribute with a Swedish
 * display text, which a lookup can read in place of the member name. Some enums set explicit
 * numbers, so related enums line up when a value is cast from one to another.
 */
using System.ComponentModel;

namespace AirCon.Data
{
    /// <summary>
    /// These two copy the side choices and add None, so a cast from InspectionSide or OutletSide
    /// keeps Right/Left and Side/Top at 0 and 1.
    /// </summary>
    public enum InspectionSideX { Right, Left, None }
    public enum OutletSideX { Side, Top, None }

    public enum InspectionSide
    {
        [Description("Högerutförande")]
        Right,
        [Description("Vänsterutförande")]
        Left
    }
    public enum OutletSide
    {
        [Description("Sidoanslutning avluft")]
        Side,
        [Description("Toppanslutning avluft")]
        Top,
        [Description("Sido-avluft kundanpassad")]
        SideCustom,
        [Description("Topp-avluft kundanpassad")]
        TopCustom
    }

    public enum VvxSuppliers
    {
        Heatex,
        Enventus,
    }

    public enum PlateVvxTypesP1
    {
        [Description("Hög verkningsgrad")]
        P1
    }
    public enum PlateVvxTypes
    {
     	[Description("SyvoLix värmeväxlare")]
            P1,
     	[Description("Lägre verkningsgrad")]
         P2,
    }

    public enum RotVvxTypesL
    {
       [Description("Rotor typ L")]
           L
    }
     public enum RotVvxTypes
    {
     	[Description("Rotor typ L")]
            L,
     	[Description("Rotor typ XL")]
         XL,
    }

    public enum RoofSlopeType
    {
        [Description("Tak lutar mot avluft")]
        RoofSlopeExhaust,
        [Description("Tak lutar mot uteluft")]
        RoofSlopeSupply,
    }

    /// <summary>
    /// The numbers are explicit. F7 is 1 here and in FilterTypesEA, so a cast between the two keeps
    /// F7. Casting M5 (2) to this enum gives an undefined value.
    /// </summary>
    public enum FilterTypesSA
    {
        [Description("ePM1 65%")]
        F7 = 1,
        [Description("ePM1 90%")]
        F9 = 3,
        /// <summary>
        /// Inget has no Description and is -1, below every rated filter value.
        /// </summary>
        Inget = -1,
    }

    public enum FilterTypesEA
    {
        [Description("ePM10 60%")]
        M5 = 2,
        [Description("ePM1 65%")]
        F7 = 1,
        Inget = -1,
    }

    public enum Insulations35
    {
        [Description("Hölje mineralull")]
        Normal,
        /// <summary>
        /// Default shares Normal's description but uses 255, the same number as
        /// Insulations.Unknown.
        /// </summary>
        [Description("Hölje mineralull")]
        Default = 255
    }

    public enum Insulations
    {
        [Description("Hölje 35 mm (T2/TB2)")]
        Normal,
        [Description("Hölje 70 mm (T1/TB1)")]
        Thick,
        [Description("EPS 50 mm")]
        Eps,
        Unknown = 255
    }

    /// <summary>
    /// The numbers line up with Insulations: Mineral 0 matches Normal, Eps 2 matches Eps, and
    /// Default 255 matches Unknown. A cast between the two keeps the meaning.
    /// </summary>
    public enum InsulationsT
    {
        [Description("Hölje EPS")]
        Eps = 2,
        [Description("Hölje mineralull")]
        Mineral = 0,
        [Description("Hölje EPS")]
        Default = 255
    }

    public enum MountTypes
    {
        [Description("-")]
        None = 0,
        [Description("Inbyggd")]
        Normal = 1,
        [Description("Kanal")]
        Channel = 2,
        [Description("Kanal-RF")]
        ChannelSS = 3
    }

    public enum HeaterTypes
    {
        [Description("Ingen Luftvärmare")]
        None,
        [Description("Luftvärmare vätska")]
        HW
    }
    /// <summary>
    /// The members equal FluidTypes 0 to 2. A cast into FluidTypes works, but the refrigerants (3
    /// to 6) have no match here.
    /// </summary>
    public enum FluidTypesHeater
    {
        [Description("Vatten")]
        Water,
        [Description("Etylenglykol")]
        Eglycol,
        [Description("Propylenglykol")]
        Pglycol
    }
    public enum FluidTypes
    {
        [Description("Vatten")]
        Water,
        [Description("Etylenglykol")]
        Eglycol,
        [Description("Propylenglykol")]
        Pglycol,
        [Description("Köldmedium R 134A")]
        R134A,
        [Description("Köldmedium R 404A")]
        R404A,
        [Description("Köldmedium R 407c")]
        R407c,
        [Description("Köldmedium R 410A")]
        R410A,
    }
    
    public enum FlowUnits
    {
        m3s,
        m3h
    }

    public enum SoundType
    {
        dB,
        dBA
    }

    /// <summary>
    /// No numbers are set, so F63 is 0 and F8000 is 7, in declaration order.
    /// </summary>
    public enum FrequencyBand
    {
        F63,
        F125,
        F250,
        F500,
        F1000,
        F2000,
        F4000,
        F8000
    }

    public enum LanguageCode
    {
        SWE,
        GBR,
    }
    public enum OnOff
    {
        Off,
        On,
    }

    public delegate void PageGoToEventHandler(object sender, PageGoToEventArgs e);

}
