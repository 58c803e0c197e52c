/*
 * Builds the row lists that a report binds to, all drawn from the one AirHandlingUnit given to the
 * constructor. Each public property or method returns a fresh list for one section: header,
 * summary, Modula details, sound, materials or images. A section's list is empty when its Show
 * flag is off and, for sections that need results, when the unit has not been calculated. The
 * private helpers share two settings: SelectedLanguage decides whether Swedish source strings are
 * translated, and UseHtmlTags decides whether headings get HTML markup. Flow values pass through
 * m3x, FlowUnitStr and flowFormat together, so the number, the unit text and the precision all
 * follow the unit's chosen flow unit.
 */
using AirCon.Data;
using AirCon.Reports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AirCon.Reports
{
    public class ReportData
    {
        public bool HoldRecalc = true;

        /// <summary>
        /// Only GBR changes what _ returns; any other value leaves the Swedish strings as written.
        /// In GetMaterialData, a language other than SWE or GBR adds no material rows at all.
        /// </summary>
        public LanguageCode SelectedLanguage = LanguageCode.SWE;
        /// <summary>
        /// Each flag gates report sections. ShowSummit gates BaseData, BaseDataSound and
        /// ReportImageData, ShowModula gates the Modula sections, and ShowMaterials gates the
        /// material list. HeaderData copies all four flags onto the header.
        /// </summary>
        public bool ShowSummit = true;
        public bool ShowModula = true;
        public bool ShowMaterials = true;
        public bool ShowDrawing = false;

        /// <summary>
        /// When this is false, Bold and h1 return the text unchanged. MaterialReportRow still wraps
        /// its text in a font tag, and the heading row in MaterialData still carries literal
        /// line-break tags.
        /// </summary>
        public bool UseHtmlTags = true;

        /// <summary>
        /// Every section reads from this unit. It is set once by the constructor, so each property
        /// shows the unit's state at the moment the property is read.
        /// </summary>
        private AirHandlingUnit ahu;

        public ReportData(AirHandlingUnit AHU)
        {
            ahu = AHU;
        }

        private string Bold(string S)
        {
            if (UseHtmlTags) return "<b>" + S + "</b>";
            else return S;
        }

        /// <summary>
        /// Heading style: the text is wrapped in underline, bold and a size-3 font when UseHtmlTags
        /// is set, and left plain otherwise.
        /// </summary>
        private string h1(string S)
        {
            if (UseHtmlTags) return "<u><b><font size=\"3\">" + S + "</b></u>";
            else return S;
        }

        /// <summary>
        /// Translation hook used on every Swedish label. With GBR the string goes through
        /// Language.TranslateString; with SWE or any other code the Swedish text is returned as it
        /// is. Source labels must therefore be written in Swedish.
        /// </summary>
        private string _(string S)
        {
            if (SelectedLanguage == LanguageCode.GBR) return Language.TranslateString(S);
            return S;
        }

        /// <summary>
        /// The header is a one-element list so the report can bind it like the other sections. The
        /// Show flags are copied when this is read, so a flag changed later only takes effect on a
        /// new read.
        /// </summary>
        public List<ReportHeaderData> HeaderData
        {
            get
            {
                List<ReportHeaderData> temp = new List<ReportHeaderData>();

                ReportHeaderData hd = new ReportHeaderData(ahu);
                hd.ShowSummit = ShowSummit;
                hd.ShowDrawing = ShowDrawing;
                hd.ShowMaterial = ShowMaterials;
                hd.ShowModula = ShowModula;

                temp.Add(hd);
                return temp;
            }
        }

        /// <summary>
        /// Converts a flow to the display unit. With FlowUnits.m3h the value is multiplied by 3600,
        /// so 1.25 becomes 4500. With any other unit, or when the unit or its dimension data is
        /// null, the value passes through unchanged.
        /// </summary>
        private decimal m3x(decimal flow)
        {
            if (ahu == null || ahu.airdimdata == null) return flow;
            return ahu.airdimdata.FlowUnit == FlowUnits.m3h ? flow * 3600 : flow;
        }

        /// <summary>
        /// Unit text that pairs with m3x. Both fall back to m³/s when the unit is null, so the
        /// number and its label stay consistent.
        /// </summary>
        private string FlowUnitStr()
        {
            if (ahu == null || ahu.airdimdata == null) return "m³/s";
            return ahu.airdimdata.FlowUnit == FlowUnits.m3h ? "m³/h" : "m³/s";
        }

        /// <summary>
        /// m³/h values print as whole numbers and other units with two decimals: 4500 uses N0 and
        /// 1.25 uses N2. Unlike m3x, this reads airdimdata without a null check, so every caller
        /// needs a unit that has dimension data.
        /// </summary>
        private string flowFormat
        {
            get
            {
                return ahu.airdimdata.FlowUnit == FlowUnits.m3h ? "N0" : "N2";
            }
        }

        /// <summary>
        /// Assembles the Modula detail section in a fixed order, separated by blank rows: flow
        /// header, execution type, fans, heat exchanger, heater coil, cooler coil, filters. The
        /// blank rows use the three-string constructor, which copies the empty label to both sides.
        /// </summary>
        public List<ModulaReportRow> ModulaData
        {
            get
            {
                List<ModulaReportRow> temp = new List<ModulaReportRow>();

                // Fan, exchanger and coil values are calculation results, so this section stays
                // empty until the unit has been calculated.
                if (!ahu.Calculated) return temp;

                if (!ShowModula) return temp;

                temp.Add(new ModulaReportRow("", "", ""));

                // The four-argument form puts the supply label and flow on the left and the
                // exhaust label and flow on the right.
                temp.Add(new ModulaReportRow(
                    h1(_("Tilluftsdel") + ":"),
                    h1((m3x(ahu.airdimdata.SupplyAirFlow)).ToString(flowFormat) + " " + FlowUnitStr()),
                    h1(_("Frånluftsdel") + ":"),
                    h1((m3x(ahu.airdimdata.ExhaustAirFlow)).ToString(flowFormat) + " " + FlowUnitStr())));

                // ZizeI and ZizeIa both count as the indoor version and ZizeT as the outdoor
                // version. Any other series adds no row here.
                switch (ahu.airdimdata.AggSerie)
                {
                    case AggSeries.ZizeI:
                        temp.Add(new ModulaReportRow(_("Inomhusutförande"), "", ""));
                        break;
                    case AggSeries.ZizeIa:
                        temp.Add(new ModulaReportRow(_("Inomhusutförande"), "", ""));
                        break;
                    case AggSeries.ZizeT:
                        temp.Add(new ModulaReportRow(_("Utomhusutförande"), "", ""));
                        break;
                }

                temp.Add(new ModulaReportRow("", "", ""));
                temp.AddRange(ModulaFanData);
                temp.Add(new ModulaReportRow("", "", ""));
                temp.AddRange(ModulaVvxData);
                // ModulaCoilData returns an empty list for a null coil, so a unit without a heater
                // or cooler keeps only the surrounding blank rows.
                temp.AddRange(ModulaCoilData(ahu.HeaterCoil));
                temp.Add(new ModulaReportRow("", "", ""));
                temp.AddRange(ModulaCoilData(ahu.CoolerCoil));
                temp.Add(new ModulaReportRow("", "", ""));
                temp.AddRange(ModulaFilterData());
                return temp;
            }
        }

        /// <summary>
        /// Fan rows use the three-string form, so each label appears on both sides, with the supply
        /// value on the left and the exhaust value on the right. Both SupplyFan and ExhaustFan must
        /// be set.
        /// </summary>
        private List<ModulaReportRow> ModulaFanData
        {
            get
            {
                List<ModulaReportRow> temp = new List<ModulaReportRow>();
                temp.Add(new ModulaReportRow(h1(Bold(_("Fläkt"))), "", ""));
                temp.Add(new ModulaReportRow(_("Luftflöde"), (m3x(ahu.airdimdata.SupplyAirFlow)).ToString(flowFormat) + " " + FlowUnitStr(), (m3x(ahu.airdimdata.ExhaustAirFlow)).ToString(flowFormat) + " " + FlowUnitStr()));
                temp.Add(new ModulaReportRow(_("Beteckning"), ahu.SupplyFan.ArtNo, ahu.ExhaustFan.ArtNo));
                temp.Add(new ModulaReportRow(_("Antal"), ahu.SupplyFan.Count.ToString(), ahu.ExhaustFan.Count.ToString()));
                // External pressure and internal pressure drop are shown separately here and
                // summed on the next row. For example, 250 Pa external and 180 Pa internal give
                // 430 Pa in total.
                temp.Add(new ModulaReportRow(_("Tryckökning externt / statiskt"), ahu.SupplyAirPressure.ToString("N0") + " Pa / " + ahu.SupplyTotalPressDrop.ToString("N0") + " Pa", ahu.ExhaustAirPressure.ToString("N0") + " Pa / " + ahu.ExhaustTotalPressDrop.ToString("N0") + " Pa"));
                temp.Add(new ModulaReportRow(_("Tryckökning totalt"), (ahu.SupplyAirPressure + ahu.SupplyTotalPressDrop).ToString("N0") + " Pa", (ahu.ExhaustAirPressure + ahu.ExhaustTotalPressDrop).ToString("N0") + " Pa"));
                // Power is shown per fan with the fan count as a multiplier, such as 2 x 1.10 kW,
                // rather than as a single total.
                temp.Add(new ModulaReportRow(_("Tillförd effekt rena filter/dim"), ahu.SupplyFan.Count.ToString() + " x " + ahu.SupplyFan.FanEffectClean.ToString("N2") + " kW / " + ahu.SupplyFan.FanEffect.ToString("N2") + " kW", ahu.ExhaustFan.Count.ToString() + " x " + ahu.ExhaustFan.FanEffectClean.ToString("N2") + " kW / " + ahu.ExhaustFan.FanEffect.ToString("N2") + " kW"));
                temp.Add(new ModulaReportRow(_("Märkeffekt"), ahu.SupplyFan.Count.ToString() + " x " + ahu.SupplyFan.PowerOutput.ToString("N2") + " kW", ahu.ExhaustFan.Count.ToString() + " x " + ahu.ExhaustFan.PowerOutput.ToString("N2") + " kW"));
                temp.Add(new ModulaReportRow(_("Statisk verkningsgrad fläkt"), ahu.SupplyFan.TotalEfficiency.ToString("N1") + " %", ahu.ExhaustFan.TotalEfficiency.ToString("N1") + " %"));
                temp.Add(new ModulaReportRow(_("Varvtalsreserv") + ", " + _("Grundflöde"), ahu.SupplyFan.CapacityLeft.ToString("N0") + " %", ahu.ExhaustFan.CapacityLeft.ToString("N0") + " %"));
                // The second-flow rows for forced or reduced flow appear only when a second
                // airflow is set, together with the matching second speed row below.
                if (ahu.AirFlow2IsSet)
                {
                    temp.Add(new ModulaReportRow(_("Varvtalsreserv") + ", " + _("Forcerat/Reducerat"), ahu.SupplyFan.CapacityLeft2.ToString("N0") + " %", ahu.ExhaustFan.CapacityLeft2.ToString("N0") + " %"));
                }
                temp.Add(new ModulaReportRow(_("Fläktvarvtal, grundflöde"), ahu.SupplyFan.Speed.ToString("N0") + " r/m", ahu.ExhaustFan.Speed.ToString("N0") + " r/m"));
                if (ahu.AirFlow2IsSet) temp.Add(new ModulaReportRow(_("Fläktvarvtal, forcerat / reducerat flöde"), ahu.SupplyFan.Speed2.ToString("N0") + " r/m", ahu.ExhaustFan.Speed2.ToString("N0") + " r/m"));
                temp.Add(new ModulaReportRow(_("Nominellt fläktvarvtal"), ahu.SupplyFan.NominalSpeed.ToString("N0") + " r/m", ahu.ExhaustFan.NominalSpeed.ToString("N0") + " r/m"));
                temp.Add(new ModulaReportRow(_("K-faktor"), ahu.SupplyFan.Kfactor.ToString("N1"), ahu.ExhaustFan.Kfactor.ToString("N1")));
                temp.Add(new ModulaReportRow(_("Märkström"), string.Format("{0} x {1} A", ahu.SupplyFan.Count, ahu.SupplyFan.MaxCurrent.ToString("N2")), string.Format("{0} x {1} A", ahu.ExhaustFan.Count, ahu.ExhaustFan.MaxCurrent.ToString("N2"))));
                temp.Add(new ModulaReportRow(_("Motorspänning / Frekvens"), "3x400 V / 50 Hz", "3x400 V / 50 Hz"));

                // Two-argument row: the drive text fills the left value and the right side stays
                // empty.
                temp.Add(new ModulaReportRow(_("Drivenhet för fläktar"), "Steglös varvtalsregulator"));

                return temp;
            }
        }

        /// <summary>
        /// The exchanger section has three blocks: actual conditions, dry conditions at fixed inlet
        /// values, and cooling recovery. Apart from the material test, ahu.VVX is read without a
        /// null check, so an exchanger part must exist.
        /// </summary>
        private List<ModulaReportRow> ModulaVvxData
        {
            get
            {
                List<ModulaReportRow> temp = new List<ModulaReportRow>();
                temp.Add(new ModulaReportRow(h1(_("Värmeväxlare PolyCross")), "", "", ""));

                // The material row is added only when the exchanger is a PlatePart whose material
                // is not Polykarbonat. The label then reads Polypropylen for that material and
                // Polykarbonat for any other material.
                if (ahu.VVX != null && ahu.VVX is PlatePart && (ahu.VVX as PlatePart).Material != ExchangerMaterial.Polykarbonat)
                {
                    temp.Add(new ModulaReportRow(_("Material"), (ahu.VVX as PlatePart).Material == ExchangerMaterial.Polypropylen ? "Polypropylen" : "Polykarbonat", "", ""));
                    temp.Add(new ModulaReportRow("", "", ""));
                }

                temp.Add(new ModulaReportRow(Bold(_("Termiska data - verklig") + ":"), "", ""));
                temp.Add(new ModulaReportRow(_("Luftflöde, uteluft"), (m3x(ahu.airdimdata.SupplyAirFlow)).ToString(flowFormat) + " " + FlowUnitStr(), _("Luftflöde, frånluft"), (m3x(ahu.airdimdata.ExhaustAirFlow)).ToString(flowFormat) + " " + FlowUnitStr()));
                temp.Add(new ModulaReportRow(_("Tryckfall, uteluft"), ahu.VVX.SupplyAirPressDrop.ToString("N0") + " Pa", _("Tryckfall, frånluft"), ahu.VVX.ExhaustAirPressDrop.ToString("N0") + " Pa"));
                temp.Add(new ModulaReportRow(_("Lufttemperatur inlopp") + " / RH", ahu.VVX.SupplyAirTemp.ToString("N1") + " °C / " + ahu.VVX.SupplyAirHumidity.ToString("N0") + " %", ahu.VVX.ExhaustAirTemp.ToString("N1") + " °C / " + ahu.VVX.ExhaustAirHumidity.ToString("N0") + " %"));
                temp.Add(new ModulaReportRow(_("Lufttemperatur utlopp") + " / RH", ahu.VVX.SupplyAirTempObt.ToString("N1") + " °C / " + ahu.VVX.SupplyAirHumidityObt.ToString("N0") + " %", ahu.VVX.ExhaustAirTempObt.ToString("N1") + " °C / " + ahu.VVX.ExhaustAirHumidityObt.ToString("N0") + " %"));
                temp.Add(new ModulaReportRow(_("Verkningsgrad"), ahu.VVX.TempEfficiency.ToString("N1") + " %", "", ""));
                temp.Add(new ModulaReportRow(_("Total effekt"), ahu.VVX.HeatingPower.ToString("N2") + " kW", "", ""));

                temp.Add(new ModulaReportRow(" ", "", ""));
                temp.Add(new ModulaReportRow(Bold(_("Termiska data - torr") + ":"), "", ""));
                temp.Add(new ModulaReportRow(_("Beräknade enligt SS EN-308"), "", ""));
                // The dry-case inlet temperatures are fixed display values: 5 °C on the supply
                // side and 25 °C on the exhaust side, with the humidity written into the text. The
                // outlet values come from the exchanger's SVV results.
                decimal ti = 5;
                decimal to = 25;
                temp.Add(new ModulaReportRow(_("Lufttemperatur inlopp") + " / RH", ti.ToString("N1") + " °C / 90 %", to.ToString("N1") + " °C / 27 %"));
                temp.Add(new ModulaReportRow(_("Lufttemperatur utlopp") + " / RH", ahu.VVX.SupplyAirTempObtSVV.ToString("N1") + " °C / " + ahu.VVX.SupplyAirHumidityObtSVV.ToString("N0") + " %", ahu.VVX.ExhaustAirTempObtSVV.ToString("N1") + " °C / " + ahu.VVX.ExhaustAirHumidityObtSVV.ToString("N0") + " %"));
                temp.Add(new ModulaReportRow(_("Verkningsgrad"), ahu.VVX.TempEfficiencySVV.ToString("N1") + " %", "", ""));
                temp.Add(new ModulaReportRow(_("Total effekt"), ahu.VVX.HeatingPowerSVV.ToString("N2") + " kW", "", ""));

                temp.Add(new ModulaReportRow("", "", ""));
                temp.Add(new ModulaReportRow(Bold(_("Kylåtervinning") + ":"), "", ""));
                temp.Add(new ModulaReportRow(_("Lufttemperatur inlopp") + " / RH", ahu.VVX.SupplyAirTempSummer.ToString("N1") + " °C / " + ahu.VVX.SupplyAirHumiditySummer.ToString("N0") + " %", ahu.VVX.ExhaustAirTempSummer.ToString("N1") + " °C / " + ahu.VVX.ExhaustAirHumiditySummer.ToString("N0") + " %"));
                temp.Add(new ModulaReportRow(_("Lufttemperatur utlopp") + " / RH", ahu.VVX.SupplyAirTempObtSummer.ToString("N1") + " °C / " + ahu.VVX.SupplyAirHumidityObtSummer.ToString("N0") + " %", ahu.VVX.ExhaustAirTempObtSummer.ToString("N1") + " °C / " + ahu.VVX.ExhaustAirHumidityObtSummer.ToString("N0") + " %"));
                temp.Add(new ModulaReportRow(_("Verkningsgrad"), ahu.VVX.TempEfficiencySummer.ToString("N1") + " %", "", ""));
                temp.Add(new ModulaReportRow(_("Total effekt"), ahu.VVX.CoolingPower.ToString("N2") + " kW", "", ""));

                return temp;
            }
        }

        /// <summary>
        /// Builds the block for one coil, either the heater or the cooler. Per-battery rows divide
        /// the totals by cp.Count, while the cooler-only sensible-capacity row multiplies
        /// AirSensibleCapacity by cp.Count.
        /// </summary>
        private List<ModulaReportRow> ModulaCoilData(CoilPart cp)
        {
            List<ModulaReportRow> temp = new List<ModulaReportRow>();
            if (!ahu.Calculated) return temp;
            if (cp == null) return temp;

            temp.Add(new ModulaReportRow(h1(cp.PartName), ""));
            // Airflow per battery is the total flow divided by the count, then converted. For
            // example, 2.0 m³/s over 2 batteries gives 1.00 m³/s, or 3600 m³/h.
            temp.Add(new ModulaReportRow(_("Luftflöde per batteri"), (m3x(cp.AirFlow / cp.Count)).ToString(flowFormat) + " " + FlowUnitStr()));
            temp.Add(new ModulaReportRow(_("Lufthastighet"), cp.AirVelocity.ToString("N2") + " m/s"));
            // The label is chosen by coil type before translation. Only the Cooler type gets the
            // cooling wording; any other type reads as heating.
            var s = cp.Coiltype == CoilTypes.Cooler ? "Kyleffekt totalt / per batteri" : "Värmeeffekt totalt / per batteri";
            temp.Add(new ModulaReportRow(_(s), cp.NominalCapacity.ToString("N2") + " / " + (cp.NominalCapacity / cp.Count).ToString("N2") + " kW"));
            temp.Add(new ModulaReportRow(_("Lufttemperatur in / RH"), cp.AirInTemp.ToString("N1") + " °C / " + cp.AirInRelHumidity.ToString("N0") + " %"));
            temp.Add(new ModulaReportRow(_("Lufttemperatur ut / RH"), cp.AirOutTempObt.ToString("N1") + " °C / " + cp.AirOutRelHumidity.ToString("N0") + " %"));
            if (cp.Coiltype == CoilTypes.Cooler) temp.Add(new ModulaReportRow(_("Sensibel effekt"), (cp.AirSensibleCapacity * cp.Count).ToString("N2") + " kW"));
            // A zero maximum capacity shows N/A instead of dividing by zero. Otherwise the reserve
            // is (1 - nominal / max) * 100, so 30 kW out of 40 kW gives 25 %.
            if (cp.MaxCapacity == 0)
            {
                temp.Add(new ModulaReportRow(_("Kapacitetsreserv"), "N/A"));
            }
            else
            {
                temp.Add(new ModulaReportRow(_("Kapacitetsreserv"), ((1 - cp.NominalCapacity / cp.MaxCapacity) * 100).ToString("N0") + " %"));
            }
            temp.Add(new ModulaReportRow(_("Vätsketyp"), EnumConverterEx.GetEnumDescription(cp.FluidType), "", ""));
            // The antifreeze share is shown only for fluids other than water that have a positive
            // percentage.
            if (cp.FluidType != FluidTypes.Water && cp.FluidPercent > 0) temp.Add(new ModulaReportRow(_("Frostskyddshalt"), cp.FluidPercent.ToString("N0") + " %", "", ""));
            temp.Add(new ModulaReportRow(_("Vätsketemperatur in / ut"), cp.FluidInTempObt.ToString("N1") + " °C / " + cp.FluidOutTempObt.ToString("N1") + " °C"));
            temp.Add(new ModulaReportRow(_("Vätsketryckfall per batteri"), cp.FluidPressureDrop.ToString("N1") + " kPa"));
            temp.Add(new ModulaReportRow(_("Vätskeflöde per batteri") + " / " + _("Anslutning"), cp.FluidFlowObt.ToString("N2") + " l/s" + " / " + cp.ConnIn));
            temp.Add(new ModulaReportRow(_("Rörrader / Tryckfall, luft"), cp.NoTubeRows.ToString("N0") + " " + _("rader") + " / " + cp.PressureDrop.ToString("N0") + " Pa"));
            temp.Add(new ModulaReportRow(_("Lamelldelning") + " / " + _("Vätskevolym per batteri"), cp.FinSpacing.ToString("N2") + " mm / " + cp.CoilVolume.ToString("N2") + " l"));
            temp.Add(new ModulaReportRow(_("Antal batterier"), cp.Count.ToString()));
            temp.Add(new ModulaReportRow("", "", ""));

            // Each calculation message becomes a bold, translated row with its Id and Action
            // joined in the value column. One blank row follows the messages.
            if (cp.Messages.Count > 0)
            {
                foreach (CalculationMessage cm in cp.Messages)
                {
                    temp.Add(new ModulaReportRow(Bold(_(cm.Message)), cm.Id + cm.Action));
                }
                temp.Add(new ModulaReportRow("", "", ""));
            }
            return temp;
        }

        /// <summary>
        /// The filter block needs both filters; if either is missing, the whole block is left out.
        /// Each filter ArtNo must return at least one article row, because First throws on an empty
        /// sequence.
        /// </summary>
        private List<ModulaReportRow> ModulaFilterData()
        {
            List<ModulaReportRow> temp = new List<ModulaReportRow>();
            if (ahu.SupplyFilter == null || ahu.ExhaustFilter == null) return temp;
            temp.Add(new ModulaReportRow(h1(_("Filter")), ""));
            temp.Add(new ModulaReportRow(_("Påsfilter"), StaticData.GetArticleValues(ahu.SupplyFilter.ArtNo).First().text, StaticData.GetArticleValues(ahu.ExhaustFilter.ArtNo).First().text));
            temp.Add(new ModulaReportRow(_("Begynnelsetryckfall") + " / " + _("Sluttryckfall"), ahu.SupplyFilter.PressureDrop.ToString("N0") + " Pa" + " / " + ahu.SupplyFilter.EndPressureDrop.ToString("N0") + " Pa", ahu.ExhaustFilter.PressureDrop.ToString("N0") + " Pa" + " / " + ahu.ExhaustFilter.EndPressureDrop.ToString("N0") + " Pa"));
            temp.Add(new ModulaReportRow(_("Dimensionerat tryckfall"), ahu.SupplyFilter.DimPressureDrop.ToString("N0") + " Pa", ahu.ExhaustFilter.DimPressureDrop.ToString("N0") + " Pa"));
            temp.Add(new ModulaReportRow(_("Filteryta") + " / " + _("Lufthastighet"), ahu.SupplyFilter.Area.ToString("N2") + " m²" + " / " + ahu.SupplyFilterAirSpeed.ToString("N1") + " m/s", ahu.ExhaustFilter.Area.ToString("N2") + " m²" + " / " + ahu.ExhaustFilterAirSpeed.ToString("N1") + " m/s"));
            return temp;
        }

        /// <summary>
        /// Returns the Hz label for each of the eight bands and an empty string for any other
        /// value.
        /// </summary>
        private string FrequencyBandToString(FrequencyBand fb)
        {
            switch (fb)
            {
                case FrequencyBand.F63: return "63";
                case FrequencyBand.F125: return "125";
                case FrequencyBand.F250: return "250";
                case FrequencyBand.F500: return "500";
                case FrequencyBand.F1000: return "1000";
                case FrequencyBand.F2000: return "2000";
                case FrequencyBand.F4000: return "4000";
                case FrequencyBand.F8000: return "8000";
                default: return "";
            }
        }

        /// <summary>
        /// Sound power table with the supply columns and exhaust columns side by side. The sd
        /// indices match the labels in BaseDataSound: 0 supply inlet, 1 supply outlet, 2 exhaust
        /// inlet, 3 exhaust outlet, 4 surroundings. GetSoundAtPoints must therefore return at least
        /// five entries.
        /// </summary>
        public List<ModulaSoundRow> ModulaSoundData()
        {
            List<ModulaSoundRow> temp = new List<ModulaSoundRow>();

            if (!ShowModula) return temp;

            List<SoundData> sd = ahu.GetSoundAtPoints();

            temp.Add(new ModulaSoundRow());
            temp.Add(new ModulaSoundRow(h1(_("Ljudeffekt")), "", "", "", "", "", "", ""));

            // This four-string row repeats the same column headings on the exhaust side.
            temp.Add
            (
                new ModulaSoundRow(_("Frekvensband"), _("Till omgivning"), _("Inlopp"), _("Utlopp"))
            );

            // The loop steps the enum by one from F63 to F8000, so it visits every band only as
            // long as those members have consecutive values.
            for (FrequencyBand fb = FrequencyBand.F63; fb <= FrequencyBand.F8000; fb++)
            {
                // Seven-string row: the band label, then supply surroundings, inlet and outlet,
                // then exhaust surroundings, inlet and outlet. The constructor reuses the band
                // label for the exhaust side, and sd[4] fills both surroundings columns.
                temp.Add
                (
                    new ModulaSoundRow
                    (
                        FrequencyBandToString(fb) + " Hz",
                        sd[4][fb].ToString("N0") + " dB",
                        sd[0][fb].ToString("N0") + " dB",
                        sd[1][fb].ToString("N0") + " dB",
                        sd[4][fb].ToString("N0") + " dB",
                        sd[2][fb].ToString("N0") + " dB",
                        sd[3][fb].ToString("N0") + " dB"
                    )
                );
            }

            // The totals row shows the A-weighted total of each sound point in the same column
            // order.
            temp.Add
            (
                new ModulaSoundRow
                (
                    "Total dB(A)",
                    sd[4].dBA.ToString("N0") + " dB(A)",
                    sd[0].dBA.ToString("N0") + " dB(A)",
                    sd[1].dBA.ToString("N0") + " dB(A)",
                    sd[4].dBA.ToString("N0") + " dB(A)",
                    sd[2].dBA.ToString("N0") + " dB(A)",
                    sd[3].dBA.ToString("N0") + " dB(A)"
                )
            );
            return temp;
        }

        /// <summary>
        /// The summary drawing image needs the first open form to be Form1, because the cast throws
        /// otherwise; the image comes from that form's DrawingImageUri.
        /// </summary>
        public List<ReportImages> ReportImageData()
        {
            List<ReportImages> temp = new List<ReportImages>();

            if (!ShowSummit) return temp;

            Form1 f = (Form1)Application.OpenForms[0];

            temp.Add(new ReportImages(f.DrawingImageUri));

            return temp;
        }

        /// <summary>
        /// Summary section with Group, Text, Supply, Exhaust and Unit columns. It holds air and fan
        /// data, the optional forced or reduced flow, unit data, then heater and cooler rows. It is
        /// empty until the unit is calculated and when ShowSummit is off.
        /// </summary>
        public List<BaseReportRow> BaseData
        {
            get
            {
                List<BaseReportRow> temp = new List<BaseReportRow>();

                if (!ahu.Calculated) return temp;

                if (!ShowSummit) return temp;

                temp.Add(new BaseReportRow("", Bold(_("Luft-/Fläktdata")), Bold(_("Tilluft")), Bold(_("Frånluft")), ""));
                temp.Add(new BaseReportRow("", _("Grundflöde"), m3x(ahu.airdimdata.SupplyAirFlow).ToString(flowFormat), m3x(ahu.airdimdata.ExhaustAirFlow).ToString(flowFormat), FlowUnitStr()));
                temp.Add(new BaseReportRow("", _("Externt tryckfall"), ahu.SupplyAirPressure.ToString("N0"), ahu.ExhaustAirPressure.ToString("N0"), "Pa"));
                // Filter descriptions come from casting FilterType to the supply or the exhaust
                // filter enum, so the same stored value can read differently on each side. A
                // missing filter shows Inget.
                temp.Add(new BaseReportRow("", _("Filtertyp"), ahu.SupplyFilter != null ? EnumConverterEx.GetEnumDescription((FilterTypesSA)ahu.SupplyFilter.FilterType) : "Inget", ahu.ExhaustFilter != null ? EnumConverterEx.GetEnumDescription((FilterTypesEA)ahu.ExhaustFilter.FilterType) : "Inget", ""));

                FanPart sf = ahu.SupplyFan;
                FanPart ef = ahu.ExhaustFan;

                // Math.Round rounds halves to even by default, so 1450.5 r/m shows as 1450. The
                // reserve and the current on the following rows use ToString with no format.
                temp.Add(new BaseReportRow("", _("Fläktvarvtal"), Math.Round(sf.Speed).ToString(), Math.Round(ef.Speed).ToString(), "r/m"));
                temp.Add(new BaseReportRow("", _("Varvtalsreserv") + ", " + _("Grundflöde"), sf.CapacityLeft.ToString(), ef.CapacityLeft.ToString(), "%"));
                // Unlike the Modula section, these rows show totals: shaft power and current are
                // multiplied by the fan count. For example, 2 fans at 1.25 kW give 2.50 kW.
                temp.Add(new BaseReportRow("", _("Tillförd effekt"), (sf.ShaftPower * sf.Count).ToString("N2"), (ef.ShaftPower * ef.Count).ToString("N2"), "kW"));
                temp.Add(new BaseReportRow("", _("Märkström") + " " + sf.VoltageStr, (sf.MaxCurrent * sf.Count).ToString(), (ef.MaxCurrent * ef.Count).ToString(), "A"));
                temp.Add(new BaseReportRow("", _("Motorspänning / Frekvens"), "3x400V / 50", "3x400V / 50", "Hz"));

                if (ahu.AirFlow2IsSet)
                {
                    temp.Add(new BaseReportRow("", _("Forcerat / Reducerat Flöde"), m3x(ahu.SupplyAirFlowForce).ToString(flowFormat), m3x(ahu.ExhaustAirFlowForce).ToString(flowFormat), FlowUnitStr()));
                    temp.Add(new BaseReportRow("", _("Externt tryckfall, Forcerat / Reducerat"), ahu.SupplyAirPressureForce.ToString("N0"), ahu.ExhaustAirPressureForce.ToString("N0"), "Pa"));
                }

                temp.Add(new BaseReportRow());
                temp.Add(new BaseReportRow(" ", Bold(_("Aggregatdata")), "", "", ""));
                temp.Add(new BaseReportRow(" ", _("Anströmningshastighet"), "", ahu.AirSpeed.ToString("N1"), "m/s"));
                temp.Add(new BaseReportRow(" ", _("SFPv"), "", ahu.SFPv.ToString("N2"), "kW/m³/s"));
                // SfpInternal is divided by 1000 to match the kW/m³/s unit, so 450 becomes 0.45.
                temp.Add(new BaseReportRow(" ", _("SFPint"), "", (ahu.SfpInternal / 1000d).ToString("N2"), "kW/m³/s"));
                temp.Add(new BaseReportRow(" ", _("Nominellt internt tryck"), "", ahu.PressureInternalTotal.ToString("N0"), "Pa"));

                ExchangerPart vvx = ahu.VVX;

                temp.Add(new BaseReportRow(" ", _("Verkningsgrad våt"), "", vvx.TempEfficiency.ToString("N1"), "%"));
                temp.Add(new BaseReportRow(" ", _("Inre läckfaktor"), "", "< 2", "%"));
                temp.Add(new BaseReportRow(" ", _("Yttre läckfaktor"), "", "< 1", "%"));
                temp.Add(new BaseReportRow(" ", _("Verkningsgrad torr"), "", vvx.TempEfficiencySVV.ToString("N1"), "%"));
                temp.Add(new BaseReportRow(" ", _("Nominell elektrisk tillförd effekt"), "", ahu.TotalElectricPower.ToString("N2"), "kW"));
                string size = ahu.Length.ToString("N0") + " - " + ahu.Width.ToString("N0") + " - " + ahu.Height.ToString("N0");
                temp.Add(new BaseReportRow(" ", _("Längd") + " - " + _("Bredd") + " - " + _("Höjd"), "", size, "mm"));

                // When the weight is not positive, an all-empty row takes the place of the weight
                // row.
                if (ahu.Weight > 0) temp.Add(new BaseReportRow(" ", _("Vikt"), "", ahu.Weight.ToString("N0"), "kg")); else temp.Add(new BaseReportRow("", "", "", "", ""));



                // Each cast yields null when no coil is set, and throws if the part is not of the
                // named subtype.
                HeaterCoilPart h = (HeaterCoilPart)ahu.HeaterCoil;
                CoolerCoilPart c = (CoolerCoilPart)ahu.CoolerCoil;

                if (h != null)
                {
                    // Fluid description, plus the antifreeze percentage only for a fluid other
                    // than water with a positive share.
                    string hh = EnumConverterEx.GetEnumDescription(h.FluidType) + " " + (h.FluidType == FluidTypes.Water || h.FluidPercent <= 0 ? "" : h.FluidPercent.ToString("N0") + " %");
                    temp.Add(new BaseReportRow(_("Tin/Tut"), _("Värmebatteri"), "Värmeeffekt -", h.NominalCapacity.ToString("N1") + " kW - " + h.AirInTemp.ToString("N1") + "/" + h.AirOutTempObt.ToString("N1"), "°C"));
                    // Fluid flow is shown in total as FluidFlowObt times Count, so 0.40 l/s with 2
                    // batteries gives 0.80 l/s.
                    temp.Add(new BaseReportRow("Tin/Tut", hh, _("Vätskeflöde -"), (h.FluidFlowObt * h.Count).ToString("N2") + " l/s - " + h.FluidInTempObt.ToString("N1") + "/" + h.FluidOutTempObt.ToString("N1"), "°C"));
                    temp.Add(new BaseReportRow(_("vätsketryckfall"), "", _("Röranslutning -"), h.ConnIn + " - " + h.FluidPressureDrop.ToString("N1"), "kPa"));
                    // A trailing blank row is added after a coil only when the other coil is
                    // absent, so when both exist the two coils print back to back.
                    if (c == null) temp.Add(new BaseReportRow());
                }

                if (c != null)
                {
                    string cc = EnumConverterEx.GetEnumDescription(c.FluidType) + " " + (c.FluidType == FluidTypes.Water || c.FluidPercent <= 0 ? "" : c.FluidPercent.ToString("N0") + " %");
                    temp.Add(new BaseReportRow(_("Tin/Tut"), _("Kylbatteri"), "Kyleffekt -", c.NominalCapacity.ToString("N1") + " kW - " + c.AirInTemp.ToString("N1") + "/" + c.AirOutTempObt.ToString("N1"), "°C"));
                    temp.Add(new BaseReportRow(_("Tin/Tut"), cc, _("Vätskeflöde -"), (c.FluidFlowObt * c.Count).ToString("N2") + " l/s - " + c.FluidInTempObt.ToString("N1") + "/" + c.FluidOutTempObt.ToString("N1"), "°C"));
                    temp.Add(new BaseReportRow(_("vätsketryckfall"), "", _("Röranslutning -"), c.ConnIn + " - " + c.FluidPressureDrop.ToString("N1"), "kPa"));
                    if (h == null) temp.Add(new BaseReportRow());
                }

                return temp;
            }
        }

        /// <summary>
        /// One-line A-weighted sound summary for the summary page. Unlike BaseData, it does not
        /// wait for the unit to be calculated.
        /// </summary>
        public List<BaseReportRow> BaseDataSound
        {
            get
            {
                List<BaseReportRow> temp = new List<BaseReportRow>();

                if (!ShowSummit)
                    return temp;

                List<SoundData> sd = ahu.GetSoundAtPoints();

                //Det ska vara enligt: Tilluft, utlopp | Tilluft, inlopp | Frånluft, utlopp | Frånluft, inlopp | Omgivning

                temp.Add(new BaseReportRow(Bold(_("Ljudeffektnivå")), "", "", "", ""));
                temp.Add(new BaseReportRow(_("Tilluft, utlopp"), _("Tilluft, inlopp"), _("Frånluft, utlopp"), _("Frånluft, inlopp"), _("Omgivning")));
                // The values are reordered to match the heading row above: sd[1], sd[0], sd[3],
                // sd[2], sd[4].
                temp.Add(new BaseReportRow(sd[1].dBA.ToString("N0") + " dB(A)", sd[0].dBA.ToString("N0") + " dB(A)", sd[3].dBA.ToString("N0") + " dB(A)", sd[2].dBA.ToString("N0") + " dB(A)", sd[4].dBA.ToString("N0") + " dB(A)"));

                return temp;
            }
        }

        /// <summary>
        /// Expands one part list into material rows. Series-specific exclusions are applied first,
        /// then articles are looked up by ArtNo and the unit's size code.
        /// </summary>
        private List<MaterialReportRow> GetMaterialData(AggSeries aggSerie, PartList partlist)
        {
            List<MaterialReportRow> temp = new List<MaterialReportRow>();
            if (!ShowMaterials) return temp;

            // Filtering makes a new list for this report only; the unit's own Casing, stream or
            // Extras list keeps these articles.
            List<BasePart> parts = partlist.Parts;
            // ZizeT drops the PTAK and MM parts and ZizeIa drops the PTAK and PFLOW parts; every
            // other series keeps all parts.
            if (aggSerie == AggSeries.ZizeT)
            {
                parts = parts.Where(i => i.ArtNo != "PTAK").ToList();
                parts = parts.Where(i => i.ArtNo != "MM").ToList();
            }

            if (aggSerie == AggSeries.ZizeIa)
            {
                parts = parts.Where(i => i.ArtNo != "PTAK").ToList();
                parts = parts.Where(i => i.ArtNo != "PFLOW").ToList();
            }

            foreach (BasePart part in parts)
            {
                Article[] artrows = StaticData.GetArticleValues(part.ArtNo, ahu.airdimdata.SizeCode);

                // A part without article data still gets one row: a single Article is built from
                // the part's ArtNo and PartName and used instead.
                if (artrows.Length == 0)
                {
                    artrows = new Article[] { new Article(part.ArtNo, null, part.PartName, null, 0, 0) };
                }

                foreach (Article artrow in artrows)
                {
                    string text = artrow.text;
                    string artno = "";

                    // The article number is printed for every part in the Extras list. In the
                    // other lists it is printed only for parts that are neither filters nor fans.
                    if (partlist == ahu.Extras || (!(part is FilterPart) && !(part is FanPart)))
                    {
                        artno = artrow.artno;
                    }

                    // Empty article text falls back to the part name, and the article number falls
                    // back to the part's own ArtNo under the same filter and fan rule.
                    if (String.IsNullOrEmpty(artrow.text))
                    {
                        text = part.PartName;
                        if (partlist == ahu.Extras || (!(part is FilterPart) && !(part is FanPart)))
                        {
                            artno = part.ArtNo;
                        }
                    }

                    string count = "";
                    // This is an exact type test, so subclasses of AccessoryPart get no quantity.
                    // When Count, MinCount and MaxCount are all 1 the quantity reads as included;
                    // otherwise it reads, for example, 3 st.
                    if (part.GetType() == typeof(AccessoryPart))
                    {
                        AccessoryPart x = (AccessoryPart)part;
                        count = x.Count == 1 && x.MaxCount == 1 && x.MinCount == 1 ? _("Ingår") : x.Count + " " + _("st");
                    }

                    // SWE uses the Swedish text with its fallback, GBR uses the article's
                    // translate field, and any other language adds no row.
                    switch (SelectedLanguage)
                    {
                        case LanguageCode.SWE: temp.Add(new MaterialReportRow(artno, "", text, count)); break;
                        case LanguageCode.GBR: temp.Add(new MaterialReportRow(artno, "", artrow.translate, count)); break;
                    }
                }
            }

            return temp;
        }
        /// <summary>
        /// Material section in this order: heading, casing, supply, exhaust, control system,
        /// delivery, extras, then product notes. Each group's heading is set as the Caption of that
        /// group's first row.
        /// </summary>
        public List<MaterialReportRow> MaterialData
        {
            get
            {
                List<MaterialReportRow> temp = new List<MaterialReportRow>();

                if (!ShowMaterials) return temp;
                // Calls with three strings bind to the caption, text and quantity constructor,
                // because C# prefers the overload that needs no default argument.
                temp.Add(new MaterialReportRow("", "<br/><br/>" + Bold(_("Produktspecifikation/Reservdelslista")) + "<br/>", ""));
                // i marks where the next group starts; if the group added rows, its first row gets
                // the heading. For example, with the heading at index 0 and three casing rows,
                // temp[1] is captioned Hölje. An empty group gets no heading.
                int i = temp.Count;
                temp.AddRange(GetMaterialData(ahu.airdimdata.AggSerie, ahu.Casing));
                if (temp.Count > i) temp[i].Caption = Bold(_("Hölje"));

                i = temp.Count;
                temp.AddRange(GetMaterialData(ahu.airdimdata.AggSerie, ahu.SupplyStream));
                if (temp.Count > i) temp[i].Caption = Bold(_("Tilluft"));

                i = temp.Count;
                temp.AddRange(GetMaterialData(ahu.airdimdata.AggSerie, ahu.ExhaustStream));
                if (temp.Count > i) temp[i].Caption = Bold(_("Frånluft"));
                string cs = EnumConverterEx.GetEnumDescription(ahu.airdimdata.ControlSystem);
                switch (ahu.airdimdata.ControlSystem)
                {
                }

                temp.Add(new MaterialReportRow(Bold(_("Styrsystem")), cs, ""));

                // OnePiece and Parts each add a delivery row; any other delivery type adds none.
                if (ahu.airdimdata.DeliveryType == DeliveryTypes.OnePiece)
                {
                    temp.Add(new MaterialReportRow(Bold(_("Leverans")), "Fabriksbyggt", ""));
                }
                else if (ahu.airdimdata.DeliveryType == DeliveryTypes.Parts)
                {
                    temp.Add(new MaterialReportRow(Bold(_("Leverans")), "Platsbyggt", ""));
                }

                i = temp.Count;
                temp.AddRange(GetMaterialData(ahu.airdimdata.AggSerie, ahu.Extras));
                if (temp.Count > i) temp[i].Caption = Bold(_("Övriga val"));

                string prodkey = ahu.airdimdata.AggSerieProductKey;

                // Notes are looked up by product key, row name and the name of the language value,
                // such as SWE. An empty result skips the row.
                string obs = GetOtherText(prodkey, "obs", SelectedLanguage.ToString());
                if (obs != "")
                {
                    temp.Add(new MaterialReportRow(Bold(_("Obs")), obs, ""));
                }

                string other = GetOtherText(prodkey, "other", SelectedLanguage.ToString());
                if (other != "")
                {
                    temp.Add(new MaterialReportRow(Bold(_("Övrig info")), other, ""));
                }

                return temp;
            }
        }

        /// <summary>
        /// Template drawing section, built from the unit's dimension data when ShowDrawing is set.
        /// </summary>
        public List<ReportImages> ReportDrawingData()
        {
            List<ReportImages> temp = new List<ReportImages>();

            if (!ShowDrawing) return temp;

            temp.Add(new ReportImages(TemplateDrawing.ToImageFileUri(ahu.airdimdata)));

            return temp;
        }

        /// <summary>
        /// Returns the text of the first row in the product's text table that matches both name and
        /// language. It returns an empty string when the table or the row is missing, and callers
        /// use that to skip the row.
        /// </summary>
        private string GetOtherText(string productKey, string name, string language)
        {
            var textTable = PromasterApi.StaticDataManager.GetTable<PromasterApi.TextRow>("text", productKey);
            if (textTable != null)
            {
                var textRow = textTable.FirstOrDefault(t => t.Name == name && t.Language == language);
                if (textRow != null)
                {
                    return textRow.Text;
                }
            }
            return "";
        }

        private BaseReportRow ama(string group, string text)
        {
            BaseReportRow temp = new BaseReportRow();
            temp.Group = group;
            temp.Text = text;
            return temp;
        }

        private string ul(string s)
        {
            return "<ul>" + s + "</ul>";
        }

        private string li(string s)
        {
            return "<li>" + s + "</li>";
        }

        private int AccessoryCount(string code)
        {
            AccessoryPart ap = ahu.airdimdata.Accessories.Find(x => x.Code == code);
            return ap != null ? ap.Count : 0;
        }

        public List<BaseReportRow> AMArows()
        {
            List<BaseReportRow> temp = new List<BaseReportRow>();

            return temp;
        }

        private string GetDampers()
        {
            string res = "";
            if (ahu.airdimdata.OutdoorDamper != MountTypes.None) res = "uteluft";
            if (ahu.airdimdata.ExtractDamper != MountTypes.None) res += (res != "" ? ", " : "") + "avluft";
            if (ahu.airdimdata.SupplyDamper != MountTypes.None) res += (res != "" ? ", " : "") + "tilluft";
            if (ahu.airdimdata.ExhaustDamper != MountTypes.None) res += (res != "" ? ", " : "") + "frånluft";
            return res;
        }
    }
}
