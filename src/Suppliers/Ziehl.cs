using AirCon.Data;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Globalization;

namespace AirCon.Suppliers
{
    /// <summary>
    /// Asks the fan selection library twice per fan: once at the normal pressure and once at the
    /// clean-filter pressure.
    /// </summary>
    public class Ziehl
    {
        const string ZAUsername = "YOUR_USERNAME";
        const string ZAPassword = "YOUR_PASSWORD";

        [DllImport("_ThirdParty\\Calculators\\Ziehl\\FANselect.dll", CharSet = CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern IntPtr ZAJsonRequestW(IntPtr InParamStr);

        public bool Calculate(FanPart fan)
        {
            // The request is passed as a UTF-16 string in unmanaged memory, matching the W entry
            // point and CharSet.Unicode.
            var JReqPtr = Marshal.StringToHGlobalUni(JsonRequest(fan, false));
            var JResPtr = ZAJsonRequestW(JReqPtr);
            var JRes = Marshal.PtrToStringUni(JResPtr);
            Marshal.FreeHGlobal(JReqPtr);

            ParseOutData(JRes, fan, false);

            JReqPtr = Marshal.StringToHGlobalUni(JsonRequest(fan, true));
            JResPtr = ZAJsonRequestW(JReqPtr);
            JRes = Marshal.PtrToStringUni(JResPtr);
            Marshal.FreeHGlobal(JReqPtr);

            // The clean-filter pass runs second and only sets ShaftPowerClean, so it does not
            // overwrite the first pass's values.
            ParseOutData(JRes, fan, true);
            return true;
        }
        private string JsonRequest(FanPart fan, bool cleanFilter)
        {
            // All numbers use en-US formatting so the decimal separator is always a dot, whatever
            // the machine culture.
            var ExtP = cleanFilter ?
                fan.AirPressureClean.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) : // if the fan has a rebuildcoefficient which is not 0 we will edit externalpressure
                fan.AirPressure.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));// else it will remain as it is (else it will have the dirty value)
            return "{\"cmd\": \"select\",\n" +
                "\"article_no\": \"" + fan.CalculateId + "\",\n" + // this has to be Id for the ziehl database since it is unique. But, the CalculateId, which is the current Id is ok in this case since
                                                                   // we have choosen the 7220D from the current list and calculateId is starting with ZTD code
                "\"language\": \"EN\",\n" +
                "\"qv\": " + (fan.AirFlow * 3600).ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + ",\n" +
                "\"psf\": " + ExtP + ",\n" + // PSF: EXTERNAL PRESSURE
                "\"mains_operation\": \"" + "FU" + "\",\n" + // we only use FU now (frequency controller)
                "\"air_density\": " + fan.AirDensity.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + ",\n" +
                "\"username\": \"" + ZAUsername + "\",\n" +
                "\"password\": \"" + ZAPassword + "\"}";
        }

        /// <summary>
        /// Returns 0 when the key is missing or the text does not parse. AllowDecimalPoint alone
        /// rejects signs and exponents, so "-3" also gives 0.
        /// </summary>
        private double DoubleFromDictionary(string key, Dictionary<string, string> dict)
        {
            string valstring;
            double val = 0;
            if (dict.TryGetValue(key, out valstring))
                double.TryParse(valstring, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), out val);
            return val;
        }

        private void SaveSound(string key, Dictionary<string, string> dict, SoundData Sound)
        {
            string valstring;
            if (dict.TryGetValue(key, out valstring))
            {
                string[] splstr = valstring.Split(',');
                // Fewer than seven comma-separated values leaves the sound data unchanged; each
                // band enum value is used directly as the index into the split values.
                if (splstr.Length < 7)
                    return;
                foreach (FrequencyBand b in Enum.GetValues(typeof(FrequencyBand)))
                {
                    double d = 0;
                    double.TryParse(splstr[(int)b], System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CreateSpecificCulture("en-US"), out d);
                    Sound[b] = d;
                }
            }
        }

        private void ParseOutData(string JRes, FanPart fan, bool CleanFilter)
        {
            // the return string is not a actual json on an object format, so we can't just use a json deserializer
            // what we get is a bit more advanced, the next lines transform the result to a dictionary
            var jrs = JRes;
            // {   } remove these
            jrs = jrs.Trim(new char[] { '{', '}' });
            // {"ZA_PD":"25.2"

            if (jrs == "")
                return;

            // convert string to dictionary            
            Dictionary<string, string> jd = new Dictionary<string, string>();
            // Entries are split on comma plus newline, so commas inside a value, as in the octave
            // lists, stay in that value.
            var lines = jrs.Split(new string[] { ",\n" }, StringSplitOptions.RemoveEmptyEntries);
            // A reply with fewer than two entries leaves the fan unchanged.
            if (lines.Length < 2)
                return;
            foreach (var line in lines)
            {
                // remove quotation and [ ] brackets
                var liner = line.Trim(new char[] { '"', '{', '}', '[', ']' });
                // split on :                
                var kvp = liner.Split(new char[] { ':' });
                // remove quotes
                var key = kvp[0].Trim(new char[] { '"' });
                // Only the text between the first and second colon is kept as the value, and a
                // duplicate key makes Add throw.
                var val = kvp[1].Trim(new char[] { '"' });
                // fill dictionary
                jd.Add(key, val);
            }

            // get the values
            if (CleanFilter)
                fan.ShaftPowerClean = DoubleFromDictionary("ZA_PSYS", jd) * fan.Count / 1000;
            else
            {
                fan.DynPressure = DoubleFromDictionary("ZA_PD", jd);
                fan.TotalPressure = DoubleFromDictionary("ZA_PF", jd);
                fan.Speed = DoubleFromDictionary("ZA_N", jd);
                fan.Current = DoubleFromDictionary("ZA_I", jd);
                fan.TotalEfficiency = DoubleFromDictionary("ZA_ETAF_SYS", jd);
                fan.ShaftPower = DoubleFromDictionary("ZA_PSYS", jd) * fan.Count / 1000;
                fan.PowerOutput = DoubleFromDictionary("POWER_INPUT_KW", jd);
                fan.NominalSpeed = DoubleFromDictionary("ZA_NMAX", jd);
                fan.MotorEfficiency = DoubleFromDictionary("ZA_ETAM", jd);
                // The larger of the two current values is taken, so their order in the reply does
                // not matter.
                fan.MaxCurrent = Math.Max(DoubleFromDictionary("MIN_CURRENT", jd), DoubleFromDictionary("MAX_CURRENT", jd));
                fan.SoundPowerInA = DoubleFromDictionary("ZA_LWA5", jd);
                fan.SoundPowerOutA = DoubleFromDictionary("ZA_LWA6", jd);
                fan.VoltageLo = DoubleFromDictionary("MIN_VOLTAGE", jd);
                fan.VoltageHi = DoubleFromDictionary("MAX_VOLTAGE", jd);
                // CALC_N_RATED is multiplied by 0.1, e.g. 75 gives 7.5.
                fan.ControlVoltage = 0.1 * DoubleFromDictionary("CALC_N_RATED", jd);
                fan.FanWeight = (decimal)DoubleFromDictionary("ZA_WEIGHT", jd);
                SaveSound("CALC_LW5_OKT", jd, fan.SoundPowerIn);
                SaveSound("CALC_LW6_OKT", jd, fan.SoundPowerOut);
            }
        }
    }
}
