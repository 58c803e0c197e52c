/*
 * Wraps a native fan calculation library called through P/Invoke and fills a FanPart with the
 * speed, power, current, efficiency and sound values it reports. Inputs are sent as
 * semicolon-separated strings, and answers come back as semicolon-separated strings that are
 * parsed by position. Answers are memoised per input string, and Calculate works in two phases.
 * Quick calls only register the three input strings a fan needs. The next full call recomputes
 * every registered string in one pass, with progress ticks, and then reads the fan's values from
 * the cache. A Quick call after such a pass clears the cache and starts a new batch.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using AirCon.Data;

namespace AirCon.Suppliers
{
    //Interface for EbmPapst Calculator Dll
    public class EbmPapst
    {
        /// <summary>
        /// Shared instance through which callers reach the library, so the caches and the prepared
        /// flag are common to all of them.
        /// </summary>
        public static EbmPapst connection = new EbmPapst();

        //Delegate declaration. Allows to update application interface from dll class.
        public delegate void CallBackFunc();

        public double MinReserve = 5;  //%
        public double MaxReserve = 30; //%
        private CallBackFunc Tick = null;
        private bool EPDLLPrepared = false;
        /// <summary>
        /// Keyed by the full input string from InputStr, so two fans with identical inputs share
        /// one answer. Values are native result strings, or empty placeholders added by Quick
        /// calls.
        /// </summary>
        public SortedDictionary<string, string> CalcCache = new SortedDictionary<string, string>();
        /// <summary>
        /// Keyed by fan identifier alone, since the call that produces this data receives only the
        /// identifier.
        /// </summary>
        public SortedDictionary<string, string> DataCache = new SortedDictionary<string, string>();
        /// <summary>
        /// Set once RecalcCache has filled the calculation cache; it decides whether a Quick call
        /// starts a fresh batch and whether a full call must recompute first.
        /// </summary>
        private bool cacheIsCalculated = false;

        [DllImport(@"_ThirdParty\Calculators\EbmPapst\EbmPapstFan.dll", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        public static extern int SET_XML_PATH_PC(
            [MarshalAs(UnmanagedType.LPStr)] string fanDescription);

        [DllImport(@"_ThirdParty\Calculators\EbmPapst\EbmPapstFan.dll", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        public static extern int GET_PRODUCTS_PC(
            [MarshalAs(UnmanagedType.LPStr)] ref string fanDescription);

        [DllImport(@"_ThirdParty\Calculators\EbmPapst\EbmPapstFan.dll", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        public static extern int GET_TECHNICAL_DATA_PC(
            [MarshalAs(UnmanagedType.LPStr)] string fanDescription,
            ref string buffer);

        [DllImport(@"_ThirdParty\Calculators\EbmPapst\EbmPapstFan.dll", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        public static extern int GET_CALCULATION_FAN_ALONE_PC(
            [MarshalAs(UnmanagedType.LPStr)] string fanDescription,
            ref string buffer);

        [DllImport(@"_ThirdParty\Calculators\EbmPapst\EbmPapstFan.dll", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        public static extern int GET_FAN_CURVE([MarshalAs(UnmanagedType.LPStr)] string InputString, ref string OutputString);

        [DllImport(@"_ThirdParty\Calculators\EbmPapst\EbmPapstFan.dll", CharSet = CharSet.Ansi, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        static extern int GetDLLVersion();
        private void PrepareDLL()
        {
            // The data path is set at most once per instance; a non-zero return leaves the flag
            // false, so the next full Calculate tries again.
            if (!EPDLLPrepared)
            {
                var directory = Directory.GetCurrentDirectory();
                var p = directory + @"\_ThirdParty\Calculators\EbmPapst";
                var rv = SET_XML_PATH_PC(p);
                EPDLLPrepared = (rv == 0);
            }
        }

        string InputStr(FanPart aFan, bool CleanFilter, bool MaxFlow)
        {
            // Max-flow mode takes precedence over the clean-filter flag, so with both flags true
            // MaxAirPressure is still used.
            string s = MaxFlow ? aFan.MaxAirPressure.ToString() : (CleanFilter ? aFan.AirPressureClean.ToString() : aFan.AirPressure.ToString());//INPUT_AIR_PRESSURE;

            // Builds nine fields, each followed by a semicolon: id, the constants 0 and 1,
            // density, an empty field, temperature, pressure, flow and voltage. The flow is
            // MaxAirFlow in max-flow mode and AirFlow otherwise, and numbers use the default
            // ToString formatting of the current culture.
            return aFan.CalculateId + @";" +
                              "0" + @";" +
                              "1" + @";" +
                              aFan.AirDensity.ToString() + @";" +//INPUT_AIR_DENSITY
                              "" + @";" +
                              aFan.AirTemperature.ToString() + @";" + //INPUT_TEMPERATURE +
                              s + @";" + //INPUT_AIR_PRESSURE +
                              (MaxFlow ? aFan.MaxAirFlow.ToString() : aFan.AirFlow.ToString()) + @";" +//INPUT_AIR_FLOW_RATE +
                              aFan.Voltage.ToString() + @";";//INPUT_VOLTAGE;
        }
        bool GetData(FanPart aFan)
        {            
            string calculateId = aFan.CalculateId;
            string data = new string('\0', 4000);
            string[] sa;

            if (DataCache.ContainsKey(calculateId))
            {
                if (!DataCache.TryGetValue(calculateId, out data)) return false;
            }
            else
            {
                var rv = GET_TECHNICAL_DATA_PC(aFan.CalculateId, ref data);
                // A negative code is not cached, so the same fan is requested again on the next
                // call.
                if (rv < 0)                                    
                    return false;                
                DataCache.Add(calculateId, data);
            }

            sa = data.Split(new char[] { ';' });

            // Fields 1 to 3 give power, maximum current and nominal speed, and a field that does
            // not parse leaves its target at 0. Power arrives in W, so 750 becomes 0.75 kW.
            double.TryParse(sa[1], out aFan.PowerOutput);
            aFan.PowerOutput *= 0.001; // [W] to [kW]
            double.TryParse(sa[2], out aFan.MaxCurrent);
            double.TryParse(sa[3], out aFan.NominalSpeed);

            return true;
        }
        /// <summary>
        /// Returns 0 on success or a negative calculator code. An answer whose first character is
        /// '0' is reported as -2, cached or not. A failed call is never cached.
        /// </summary>
        private int CachedCalc(string indata, out string outdata)
        {
            if (CalcCache.ContainsKey(indata) && CalcCache.TryGetValue(indata, out outdata))
            {
                return outdata[0] == '0' ? -2 : 0;
            }
            string buffer = new string('\0', 4000);
            int rv = GET_CALCULATION_FAN_ALONE_PC(indata, ref buffer);
            outdata = buffer;

            if (rv < 0)
                return rv;

            CalcCache.Add(indata, buffer);
            return buffer[0] == '0' ? -2 : 0;
        }
        private void RecalcCache()
        {
            //we collect all the keys
            List<string> keys = new List<string>(CalcCache.Keys);
            //Recalc them, in chunks of 5%
            const int N_CHUNKS = 20;
            // With fewer than 20 keys this is 0, so every step triggers a tick.
            int chunk_size = (keys.Count / N_CHUNKS);
            int chunk_count = 0;
            // Iterates over a copy of the keys, because the loop replaces and removes dictionary
            // entries. With 100 keys chunk_size is 5, and since the tick fires only once the
            // counter passes it, the callback runs after every sixth key, 16 times in all.
            foreach (string key in keys)
            {
                string outdata = new string('\0', 4000);
                int rv = GET_CALCULATION_FAN_ALONE_PC(key, ref outdata);
                // A failed answer is not kept, so the key is asked for again when it is read.
                if (rv < 0) CalcCache.Remove(key);
                else CalcCache[key] = outdata;

                chunk_count++;
                // Write into the Progress bar
                if (Tick != null)
                {
                    if (chunk_count > chunk_size)
                    {
                        Tick();
                        chunk_count = 0;
                    }
                }
            }
            // Set even when some keys failed and were removed, so the next full call does not
            // recompute the whole cache.
            cacheIsCalculated = true;
        }
        public bool Calculate(FanPart aFan, bool Quick = false, CallBackFunc callback = null)
        {
            Tick = callback;

            string indata;
            string outdata;
            int rv;

            if (Quick)
            {
                // A Quick call after a completed pass discards all cached answers, so a new batch
                // starts from an empty cache.
                if (cacheIsCalculated)
                {
                    CalcCache.Clear();
                    cacheIsCalculated = false;
                }

                // Registers the max-flow, normal and clean-filter inputs with empty values; keys
                // already present are skipped, and no library call is made.
                indata = InputStr(aFan, false, true);
                if (!CalcCache.ContainsKey(indata))
                    CalcCache.Add(indata, "");
                indata = InputStr(aFan, false, false);
                if (!CalcCache.ContainsKey(indata))
                    CalcCache.Add(indata, "");
                indata = InputStr(aFan, true, false);
                if (!CalcCache.ContainsKey(indata))
                    CalcCache.Add(indata, "");

                return true;
            }

            PrepareDLL();

            // Fills every placeholder registered by Quick calls before any of them is read.
            if (!cacheIsCalculated)
                RecalcCache();

            // Nominal speed, power and current come from the technical data only when they are not
            // already set; without them the selection fails.
            if (aFan.NominalSpeed <= 0 && !GetData(aFan))
                return false;


            //Get full data
            indata = InputStr(aFan, false, true);
            // The max-flow answer is fetched here only to check that it succeeds; its speed is
            // read further down.
            outdata = new string('\0', 4000);
            rv = CachedCalc(indata, out outdata);
            if (rv < 0 || outdata == "")
                return false;

            indata = InputStr(aFan, false, false);
            outdata = new string('\0', 4000);
            rv = CachedCalc(indata, out outdata);
            if (rv < 0 || outdata == "")
                return false;

            // Parsed by position: speed, shaft power in W, current, total efficiency, control
            // voltage, motor efficiency at field 6, and the inlet and outlet sound values at
            // fields 8 and 9.
            string[] sa = outdata.Split(new char[] { ';' });
            double.TryParse(sa[0], out aFan.Speed);
            double.TryParse(sa[1], out aFan.ShaftPower);
            aFan.ShaftPower = aFan.ShaftPower / 1000; // [W] to [kW]
            double.TryParse(sa[2], out aFan.Current);
            double.TryParse(sa[3], out aFan.TotalEfficiency);
            double.TryParse(sa[4], out aFan.ControlVoltage);
            double.TryParse(sa[6], out aFan.MotorEfficiency);
            double.TryParse(sa[8], out aFan.SoundPowerInA);
            double.TryParse(sa[9], out aFan.SoundPowerOutA);
            double v = 0;
            // Inlet bands start at field 10 and outlet bands at field 18, each offset by the
            // band's enum value, so the band with value 2 reads fields 12 and 20. A field that
            // does not parse leaves that band's existing value in place.
            foreach (FrequencyBand f in Enum.GetValues(typeof(FrequencyBand)))
            {
                if (double.TryParse(sa[10 + (int)f], out v))
                    aFan.SoundPowerIn[f] = v;
                if (double.TryParse(sa[18 + (int)f], out v))
                    aFan.SoundPowerOut[f] = v;
            }

            //Clean filter input power        
            indata = InputStr(aFan, true, false);
            rv = CachedCalc(indata, out outdata);
            if (rv < 0)
                return false;
            sa = outdata.Split(new char[] { ';' });
            double.TryParse(sa[1], out aFan.ShaftPowerClean);
            aFan.ShaftPowerClean = aFan.ShaftPowerClean / 1000; // [W] to [kW]

            //Max flow
            indata = InputStr(aFan, false, true);
            rv = CachedCalc(indata, out outdata);
            if (rv < 0)
                return false;

            sa = outdata.Split(new char[] { ';' });
            // From the max-flow answer only the speed is kept, as Speed2.
            double.TryParse(sa[0], out aFan.Speed2);


            // MinReserve is a percentage, 5 by default, and a fan whose CapacityLeft2 falls below
            // it is rejected even though all its values have already been filled in.
            if (aFan.CapacityLeft2 < MinReserve)
                return false;

            return true;
        }
    }
}
