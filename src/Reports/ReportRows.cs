/*
 * Defines the row objects the report binds to; most are plain sets of string properties filled by
 * their constructors. ReportHeaderData is the exception: it keeps the AirHandlingUnit and works
 * out the heading, certification and labels on every read. Several row types have shorter
 * constructors that delegate to a full one, copying a label to both sides so the supply and
 * exhaust columns share it. SoundReportRow formats the per-band values of a SoundData either as
 * bracketed dB or as A-weighted dB with a total.
 */
using System;

using AirCon.Data;

namespace AirCon.Reports
{
    /// <summary>
    /// Header values read through to the unit on each access, so they show its state when the
    /// report is rendered, not when the header was built.
    /// </summary>
    public class ReportHeaderData
    {
        public string Caption
        {
            get { return GetAHUHeadingText(); }
        }

        private AirHandlingUnit ahu;

        /// <summary>
        /// Builds the heading from the size, using the Zize-…t form for ZizeT, so size 12 gives
        /// Zize-12t. The model side is added for Left or Right only, and the roof slope for ZizeT
        /// only.
        /// </summary>
        string GetAHUHeadingText()
        {
            string text = ahu.airdimdata.AggSize.ToString();
            if (ahu.airdimdata.AggSerie == AggSeries.ZizeT) text = "Zize-" + text + "t";

            switch (ahu.airdimdata.Side)
            {
                case InspectionSide.Left:
                    text += " " + Language._("Modell vänster");
                    break;
                case InspectionSide.Right:
                    text += " " + Language._("Modell höger");
                    break;
            }

            string slope = ahu.airdimdata.RoofSlope.GetEnumDescription();
            if (ahu.airdimdata.AggSerie == AggSeries.ZizeT) text += ", " + slope;

            // Because of the negation, customization is noted when Customized is Custom, when
            // Outlet is SideCustom, or when Outlet is TopCustom.
            if (!(ahu.airdimdata.Customized != CustomTypes.Custom
                && ahu.airdimdata.Outlet != OutletSide.SideCustom)
                || ahu.airdimdata.Outlet == OutletSide.TopCustom)
                text += ", Kundanpassning";

            return text;
        }

        public string Certification
        {
            get
            {
                // ErP 2018 is tested first, so a unit that meets both levels shows the 2018 text.
                if (ahu.ConformsToErP2018)
                    return "Uppfyller ErP 2018";
                else if (ahu.ConformsToErP2016)
                    return "Uppfyller ErP 2016";
                else 
                    return "Uppfyller ej gällande ErP-krav";
            }
        }

        public string CertificationTextColor
        {
            get
            {
                // This colour name pairs with Certification: SeaGreen for either ErP level and
                // Black otherwise.
                if (ahu.ConformsToErP2018)
                    return "SeaGreen";
                else if (ahu.ConformsToErP2016)
                    return "SeaGreen";
                else 
                    return "Black";
            }
        }

        public string ProjectId
        {
            // Only a null id falls back to Nytt projekt; an empty id is returned as it is.
            get { return (ahu.ProjectId != null ? ahu.ProjectId : "Nytt projekt"); }
        }

        public string AggId
        {
            get { return ahu.AggId; }
        }

        public string AggSize
        {
            get { return ahu.airdimdata.AggSize; }
        }

        public string ProjectLabel
        {
            get { return Language._("Projekt"); }
        }

        public string AggIdLabel
        {
            get { return Language._("Aggregat"); }
        }

        public string DateLabel
        {
            get { return Language._("Datum"); }
        }

        public bool ShowSummit { get; set; }
        public bool ShowDrawing { get; set; }
        public bool ShowModula { get; set; }
        public bool ShowMaterial { get; set; }

        public string ProductCode
        {
            get { return ahu.airdimdata.ProductCode; }
        }

        public ReportHeaderData(AirHandlingUnit AHU)
        {
            ahu = AHU;
        }
    }

    /// <summary>
    /// Five string columns used by BaseData and BaseDataSound. The parameterless constructor gives
    /// an all-empty spacer row.
    /// </summary>
    public class BaseReportRow
    {
        public string Group { get; set; }
        public string Text { get; set; }
        public string Supply { get; set; }
        public string Exhaust { get; set; }
        public string Unit { get; set; }

        public BaseReportRow(string aGroup, string aText, string aSupply, string aExhaust, string aUnit)
        {
            Group = aGroup;
            Text = aText;
            Supply = aSupply;
            Exhaust = aExhaust;
            Unit = aUnit;
        }

        public BaseReportRow()
            : this("", "", "", "", "")
        {
        }
    }

    public class ModulaReportRow
    {
        public string LeftText { get; set; }
        public string LeftValue { get; set; }
        public string RightText { get; set; }
        public string RightValue { get; set; }

        public ModulaReportRow(string Ltext, string Lvalue, string Rtext, string Rvalue)
        {
            LeftText = Ltext;
            LeftValue = Lvalue;
            RightText = Rtext;
            RightValue = Rvalue;
        }

        /// <summary>
        /// The label is repeated on both sides: text with the left value, then text again with the
        /// right value.
        /// </summary>
        public ModulaReportRow(string text, string left, string right)
            : this(text, left, text, right)
        {
        }

        /// <summary>
        /// Fills the left pair only; the right side stays empty.
        /// </summary>
        public ModulaReportRow(string text, string value)
            : this(text, value, "", "")
        {
        }

        public ModulaReportRow()
            : this("", "", "", "")
        {
        }
    }

    /// <summary>
    /// Holds the supply (sa_) and exhaust (ea_) columns of the sound table.
    /// </summary>
    public class ModulaSoundRow
    {
        public string sa_band { get; set; }
        public string sa_surround { get; set; }
        public string sa_inlet { get; set; }
        public string sa_outlet { get; set; }

        public string ea_band { get; set; }
        public string ea_surround { get; set; }
        public string ea_inlet { get; set; }
        public string ea_outlet { get; set; }

        public ModulaSoundRow(string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8)
        {
            sa_band = s1;
            sa_surround = s2;
            sa_inlet = s3;
            sa_outlet = s4;

            ea_band = s5;
            ea_surround = s6;
            ea_inlet = s7;
            ea_outlet = s8;
        }

        /// <summary>
        /// Seven values: the band label s1 is reused for ea_band, and s5 to s7 fill the exhaust
        /// surroundings, inlet and outlet.
        /// </summary>
        public ModulaSoundRow(string s1, string s2, string s3, string s4, string s5, string s6, string s7)
            : this(s1, s2, s3, s4, s1,  s5, s6, s7)
        {
        }

        /// <summary>
        /// Mirrors four values onto both sides; the column heading row uses this form.
        /// </summary>
        public ModulaSoundRow(string s1, string s2, string s3, string s4)
            : this(s1, s2, s3, s4, s1, s2, s3, s4)
        {
        }

        public ModulaSoundRow()
            : this("", "","","","","","","")
        {
        }
    }

    public class ReportImages
    {

        public string DrawingUri { get; set; }

        public ReportImages(string drawing)
        {
            DrawingUri = drawing;
        }

        /// <summary>
        /// The default constructor gives an empty URI.
        /// </summary>
        public ReportImages()
            : this("")
        {
        }
    }

    /// <summary>
    /// One row holding eight octave-band values, their unit, and a total with its unit.
    /// </summary>
    public class SoundReportRow
    {
        public string Group { get; set; }
        public string Text { get; set; }
        public string f63 { get; set; }
        public string f125 { get; set; }
        public string f250 { get; set; }
        public string f500 { get; set; }
        public string f1k { get; set; }
        public string f2k { get; set; }
        public string f4k { get; set; }
        public string f8k { get; set; }
        public string fUnit { get; set; }
        public string Tot { get; set; }
        public string TotUnit { get; set; }

        public SoundReportRow(string aText, SoundData aSound, SoundType aType)
        {
            Text = aText;
            // Normalizes a new SoundData built from aSound, not aSound itself. Math.Round rounds
            // halves to even by default, so 42.5 prints as 42 and 43.5 as 44.
            if (!aSound.IsZero)
            {
                SoundData snd = new SoundData(aSound);
                snd.Normalize();

                switch (aType)
                {
                    // dB rows show each band in brackets, with (dB) as the unit and no total.
                    case SoundType.dB:
                        f63 = "(" + Math.Round(snd[FrequencyBand.F63], 0).ToString() + ")";
                        f125 = "(" + Math.Round(snd[FrequencyBand.F125], 0).ToString() + ")";
                        f250 = "(" + Math.Round(snd[FrequencyBand.F250], 0).ToString() + ")";
                        f500 = "(" + Math.Round(snd[FrequencyBand.F500], 0).ToString() + ")";
                        f1k = "(" + Math.Round(snd[FrequencyBand.F1000], 0).ToString() + ")";
                        f2k = "(" + Math.Round(snd[FrequencyBand.F2000], 0).ToString() + ")";
                        f4k = "(" + Math.Round(snd[FrequencyBand.F4000], 0).ToString() + ")";
                        f8k = "(" + Math.Round(snd[FrequencyBand.F8000], 0).ToString() + ")";
                        fUnit = "(dB)";
                        Tot = "";
                        TotUnit = "";
                        break;
                    // dBA rows show the A-weighted value of each band and the rounded A-weighted
                    // total.
                    case SoundType.dBA:
                        f63 = Math.Round(snd.dBAfb[FrequencyBand.F63], 0).ToString();
                        f125 = Math.Round(snd.dBAfb[FrequencyBand.F125], 0).ToString();
                        f250 = Math.Round(snd.dBAfb[FrequencyBand.F250], 0).ToString();
                        f500 = Math.Round(snd.dBAfb[FrequencyBand.F500], 0).ToString();
                        f1k = Math.Round(snd.dBAfb[FrequencyBand.F1000], 0).ToString();
                        f2k = Math.Round(snd.dBAfb[FrequencyBand.F2000], 0).ToString();
                        f4k = Math.Round(snd.dBAfb[FrequencyBand.F4000], 0).ToString();
                        f8k = Math.Round(snd.dBAfb[FrequencyBand.F8000], 0).ToString();
                        fUnit = "dBA";
                        Tot = Math.Round(snd.dBA).ToString();
                        TotUnit = "dBA";
                        break;
                }
            }
            else
            {
                // Zero input leaves the band fields null and the unit and total fields empty.
                fUnit = "";
                Tot = "";
                TotUnit = "";
            }
            
        }

        public SoundReportRow(string aText)
            : this(aText, new SoundData(),SoundType.dB)
        {
        }

        public SoundReportRow()
            : this("",new SoundData(),SoundType.dB)
        { 
        }
    }

    /// <summary>
    /// Material list row. Every constructor wraps Text in a size-2 font tag, whatever UseHtmlTags
    /// says.
    /// </summary>
    public class MaterialReportRow
    {
        public string ArtNo { get; set; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public string Qty { get; set; }

        /// <summary>
        /// This caption and text form leaves ArtNo null.
        /// </summary>
        public MaterialReportRow(string aCaption, string aText, string aQty="")
        {
            Caption = aCaption;
            Text = "<font size=\"2\">" + aText  + "</font>";
            Qty = aQty;
        }

        public MaterialReportRow(string aArtNo, string aCaption, string aText, string aQty = "")
        {
            ArtNo = aArtNo;
            Caption = aCaption;
            Text = "<font size=\"2\">" + aText + "</font>";
            Qty = aQty;
        }

        /// <summary>
        /// Three empty strings bind to the caption form, so ArtNo stays null and Text holds only
        /// the empty font tag.
        /// </summary>
        public MaterialReportRow()
            : this("","","")
        {
        }

    }
}
