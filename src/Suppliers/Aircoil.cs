/*
 * Sizes an air coil through a native calculator. Calculate fills a shared input struct from a
 * CoilPart, calls the native select or max-calc routine, copies the shared output struct back into
 * the part, and can then ask for a web price for the coil code found. Results are cached under a
 * semicolon-joined string of every input field, so a repeated input skips the native call. All
 * state is static, so each call overwrites the previous call's inputs, outputs and result fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AirCon.Suppliers
{
    public static class Aircoil
    {
        private const string Username = "";
        private const string Password = "";
        private const string DllPath = "\\_ThirdParty\\Calculators\\Aircoil\\";
        /// <summary>
        /// Shared input for every native call. LoadInDataForSelect sets most fields again each
        /// time, but Frame, Design and DripTray keep earlier values when the mount or coil type
        /// matches none of its cases.
        /// </summary>
        private static NativeAircoilMethods.TInParams indata = new NativeAircoilMethods.TInParams();
        private static NativeAircoilMethods.TOutParams outdata = new NativeAircoilMethods.TOutParams();
        /// <summary>
        /// Held in a static field so the callback delegate stays reachable while native code may
        /// call it.
        /// </summary>
        private static NativeAircoilMethods.CallBackType myDelegate;
        /// <summary>
        /// Counts progress callbacks within one Calculate; it is shown after CallBackText as the
        /// step number.
        /// </summary>
        private static int CallBackCount;
        private static String CallBackText;
        public static Boolean GetWebPrice = true;
        /// <summary>
        /// Native result of the last Calculate; Calculate reports success only when this is 1.
        /// </summary>
        public static int DllResult = 0;
        public static String DllMsg = "";
        public static double WebPrice = 0;
        /// <summary>
        /// 0 when the last price request succeeded or was skipped, -1 when the native price call
        /// threw, otherwise the native code's own result.
        /// </summary>
        public static int PriceResult = 0;
        /// <summary>
        /// Maps an input key to the output it produced. Entries are only added here, never removed,
        /// so the cache grows for the life of the process.
        /// </summary>
        private static Dictionary<string, NativeAircoilMethods.TOutParams> coilcache = new Dictionary<string, NativeAircoilMethods.TOutParams>();

        #region Xmlserialize

        /// <summary>
        /// Uses the object's runtime type, so derived types are serialized with all their own
        /// fields.
        /// </summary>
        public static string SerializeToXmlString(object obj)
        {
            var serializer = new XmlSerializer(obj.GetType());
            using (var sw = new StringWriter())
            {
                serializer.Serialize(sw, obj);
                return sw.ToString();
            }
        }

        #endregion

        #region Convert InParams to String
        /// <summary>
        /// Builds the cache key by appending each input field and a ";" in a fixed order. For a
        /// normal-mount water cooler it starts "CW;I;A;0;0;0;D1;". Numbers use current-culture
        /// ToString, so the same values under another culture give a different key.
        /// </summary>
        public static string InParamsToString(NativeAircoilMethods.TInParams p)
        {
            string s;

            s = p.Function_ + ";";
            s = s + p.Frame + ";";
            s = s + p.Design + ";";
            s = s + p.Width.ToString() + ";";
            s = s + p.Height.ToString() + ";";
            s = s + p.Spiro.ToString() + ";";
            s = s + p.DripTray + ";";
            s = s + p.Connection + ";";
            s = s + p.FinSpacing + ";";
            s = s + p.FinSpacingAsMin.ToString() + ";";
            s = s + p.AllowFinTurbo.ToString() + ";";
            s = s + p.AllowedGeos + ";";
            s = s + p.TubeMaterial + ";";
            s = s + p.FinMaterial + ";";
            s = s + p.FrameMaterial + ";";
            s = s + p.CollectorMaterial + ";";
            s = s + p.DripTrayMaterial + ";";

            s = s + p.AirFlow.ToString() + ";";
            s = s + p.AirVelocity.ToString() + ";";
            s = s + p.AirInTemp.ToString() + ";";
            s = s + p.AirOutTempReq.ToString() + ";";
            s = s + p.AirInHumidity.ToString() + ";";
            s = s + p.AirCapacityReq.ToString() + ";";
            s = s + p.AirTempsUsed.ToString() + ";";
            s = s + p.AirDensity.ToString() + ";";

            s = s + p.Fluid.ToString() + ";";
            s = s + p.FluidConcentration.ToString() + ";";
            s = s + p.FluidInTemp.ToString() + ";";
            s = s + p.FluidOutTempReq.ToString() + ";";
            s = s + p.FluidFlowReq.ToString() + ";";
            s = s + p.FluidPressDropMax.ToString() + ";";
            s = s + p.FluidTempsUsed.ToString() + ";";
            s = s + p.FluidViscosity.ToString() + ";";

            s = s + p.Refrigerant + ";";
            s = s + p.EvaporatingTemp.ToString() + ";";
            s = s + p.CondTemp.ToString() + ";";

            s = s + p.Geometry + ";";
            s = s + p.NumTubeRows.ToString() + ";";
            s = s + p.NumCircuits.ToString() + ";";

            s = s + p.AirCoilCode + ";";
            s = s + p.AirCoilUser + ";";
            s = s + p.AirCoilKey + ";";
            return s;
        }
        #endregion

        /// <summary>
        /// Returns true only when the native DllResult is 1. The part is updated from the output
        /// even when the calculation fails.
        /// </summary>
        public static bool Calculate(AirCon.Data.CoilPart coil)
        {
            string PrevDir = Directory.GetCurrentDirectory();
            // The native calls run with the calculator folder as working directory; the finally
            // block restores the previous one even if a call throws.
            Directory.SetCurrentDirectory(PrevDir + DllPath);
            try
            {
                myDelegate = new NativeAircoilMethods.CallBackType(CallBack);
                CallBackCount = 0;
                CallBackText = AirCon.Data.Language._("Söker") + " " + coil.PartName + " - " + AirCon.Data.Language._("steg") + " ";
                LoadInDataForSelect(coil);
                ClearOutData();
                // Max-calc passes no callback to native code, so the single progress step is
                // reported here before the call.
                if (coil.DoMaxCalc)
                {
                    CallBack();
                    // Max-calc works on the coil code the part asks for, which is set after
                    // LoadInDataForSelect has cleared it.
                    indata.AirCoilCode = coil.SupplierCodeRequested;
                    // The prefix keeps max-calc results apart from selections with the same input.
                    var p = "max;" + InParamsToString(indata);
                    // On a hit, outdata is taken from the cache; on a miss the native call fills
                    // it and the result is stored under the key.
                    if (!coilcache.TryGetValue(p, out outdata))
                    {
                        NativeAircoilMethods.MaxCalcCoilFixedAirTemp(indata, ref outdata);
                        coilcache.Add(p, outdata);
                    }
                }
                else
                {
                    var p = InParamsToString(indata);
                    if (!coilcache.TryGetValue(p, out outdata))
                    {
                        NativeAircoilMethods.SelectCoil(indata, ref outdata, myDelegate);
                        coilcache.Add(p, outdata);
                    }
                }

                SaveOutData(coil);
                DllResult = outdata.DllResult;
                // The message is kept only when the native result is 0 and is emptied for any
                // other result.
                DllMsg = (outdata.DllResult == 0 ? outdata.DllMsg : "");

                // A price is requested only when prices are wanted and a coil code was found. If
                // the price call fails, coil.WebPrice keeps its previous value.
                if (GetWebPrice)
                    if (outdata.AirCoilCode != "")
                    {
                        RequestWebPrice(outdata.AirCoilCode);
                        if (PriceResult == 0)
                            coil.WebPrice = WebPrice;
                    }

                return (DllResult == 1);
            }
            finally
            {
                Directory.SetCurrentDirectory(PrevDir);
            }
        }

        /// <summary>
        /// Both results are reset first, so an empty code returns with a price of 0 and a result of
        /// 0. Runs after the cache key is built, so overwriting the code, user and key fields in
        /// indata does not affect caching.
        /// </summary>
        public static void RequestWebPrice(String AirCoilCode)
        {
            WebPrice = 0;
            PriceResult = 0;
            if (AirCoilCode != "")
            {
                indata.AirCoilCode = AirCoilCode;
                indata.AirCoilUser = "";
                indata.AirCoilKey = "";
                try
                {
                    NativeAircoilMethods.GetWebPrice(indata, out WebPrice, out PriceResult);
                    if (PriceResult != 0)
                        WebPrice = 0;
                }
                catch
                {
                    WebPrice = 0;
                    PriceResult = -1;
                }
            }
        }

        [AllowReversePInvokeCalls()]
        private static void CallBack()
        {
            // Assumes the first open form is a Form1; the cast throws if another form is first.
            CallBackCount = CallBackCount + 1;
            if (Application.OpenForms.Count > 0)
            {
                Form1 frm = (Form1)Application.OpenForms[0];
                frm.ShowProgress(CallBackText + CallBackCount.ToString());
            }
        }

        /// <summary>
        /// Translates the part into the native calculator's codes. Function_ is set first because
        /// the drip tray, collector, fluid and refrigerant fields all depend on it.
        /// </summary>
        private static void LoadInDataForSelect(AirCon.Data.CoilPart coil)
        {
            switch (coil.Coiltype)
            {
                case AirCon.Data.CoilTypes.Cooler:
                    // Water and both glycols make a chilled-water cooler; any other fluid type is
                    // treated as a refrigerant for direct expansion.
                    switch (coil.FluidType)
                    {
                        case AirCon.Data.FluidTypes.Water:
                        case AirCon.Data.FluidTypes.Eglycol:
                        case AirCon.Data.FluidTypes.Pglycol:
                            indata.Function_ = "CW";
                            break;
                        default:
                            indata.Function_ = "DX";
                            indata.Refrigerant = ToAircoilRefrigerant(coil.FluidType);
                            break;
                    }
                    switch (coil.Mount)
                    {
                        case AirCon.Data.MountTypes.Normal:
                            indata.DripTray = (indata.Function_ == "DX" ? "D1" : "D1");
                            break;
                    }
                    indata.DripTrayMaterial = (indata.Function_ == "DX" ? "AISI304" : "FEZN");
                    break;
                case AirCon.Data.CoilTypes.Heater:
                    indata.Function_ = "HW";
                    indata.DripTray = "";
                    indata.DripTrayMaterial = "";
                    break;
            }
            // A mount other than Channel or Normal leaves Frame and Design as they were.
            switch (coil.Mount)
            {
                case AirCon.Data.MountTypes.Channel:
                    indata.Frame = "G";
                    indata.Design = "A";
                    break;
                case AirCon.Data.MountTypes.Normal:
                    indata.Frame = "I";
                    indata.Design = "A";
                    break;
            }
            // Right gives "1", Left gives "2", and any other side gives "X".
            switch (coil.ConnectionSide)
            {
                case AirCon.Data.InspectionSide.Right:
                    indata.Connection = "1";
                    break;
                case AirCon.Data.InspectionSide.Left:
                    indata.Connection = "2";
                    break;
                default:
                    indata.Connection = "X";
                    break;
            }
            indata.TubeMaterial = "CU_030";
            indata.FinMaterial = "AL_010";
            indata.FrameMaterial = "FEZN";
            indata.CollectorMaterial = (indata.Function_ == "DX" ? "CU" : "FET");

            indata.Width = 0;
            indata.Height = 0;
            indata.Spiro = 0;

            indata.NumTubeRows = 1;
            indata.NumCircuits = 0;
            indata.FinSpacing = 2;
            indata.FinSpacingAsMin = 1;
            indata.AllowFinTurbo = 0;

            // Flow is split over identical coils; for example, an AirFlow of 6000 with Count 2
            // gives 3000 per coil.
            indata.AirFlow = (double)coil.AirFlow / coil.Count;
            indata.AirVelocity = 0;

            indata.AirInTemp = (double)coil.AirInTemp;
            indata.AirOutTempReq = (double)coil.AirOutTemp;
            indata.AirInHumidity = (double)coil.AirInRelHumidity;

            indata.AirCapacityReq = (double)coil.Efficiency;
            indata.AirTempsUsed = 1;

            // Direct-expansion coils send fluid 0, and FluidTempsUsed below is 0 for them as well.
            indata.Fluid = (indata.Function_ == "DX" ? 0 : ToAircoilFluid(coil.FluidType));
            indata.FluidConcentration = (double)coil.FluidPercent;
            indata.FluidInTemp = (double)coil.FluidInTemp;
            indata.FluidOutTempReq = (double)coil.FluidOutTemp;
            indata.FluidFlowReq = (double)coil.FluidFlow;
            indata.FluidPressDropMax = (double)coil.FluidPressDropMax;
            indata.FluidTempsUsed = (indata.Function_ == "DX" ? 0 : 1);

            // For a cooler this sets the refrigerant a second time with the same value; for every
            // non-DX function it becomes empty.
            indata.Refrigerant = (indata.Function_ == "DX" ? ToAircoilRefrigerant(coil.FluidType) : "");
            indata.EvaporatingTemp = (indata.Function_ == "DX" ? (double)coil.EvaporatingTemp : 0);
            indata.CondTemp = 0;

            indata.AllowedGeos = "R5,R6,R8,F1,F4";
            indata.Geometry = "";
            indata.AirCoilCode = "";
            indata.AirCoilUser = "";
            indata.AirCoilKey = "";
        }

        /// <summary>
        /// Any type other than the two glycols maps to 0, the same as water.
        /// </summary>
        static int ToAircoilFluid(AirCon.Data.FluidTypes aFluid)
        {
            switch (aFluid)
            {
                case AirCon.Data.FluidTypes.Water:
                    return 0;
                case AirCon.Data.FluidTypes.Eglycol:
                    return 1;
                case AirCon.Data.FluidTypes.Pglycol:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The native calculator receives the enum member's name as the refrigerant name.
        /// </summary>
        static string ToAircoilRefrigerant(AirCon.Data.FluidTypes aFluid)
        {
            return aFluid.ToString();
        }

        /// <summary>
        /// Copies the shared output into the part. NominalCapacity and MaxCapacity both receive the
        /// obtained air capacity, and FluidInTempObt repeats the requested inlet temperature
        /// because the output has no such field.
        /// </summary>
        private static void SaveOutData(AirCon.Data.CoilPart coil)
        {
            coil.CoilWeight = (decimal)outdata.Weight;
            coil.CoilVolume = (decimal)outdata.Volume;

            coil.AirOutTempObt = (decimal)outdata.AirOutTempObt;
            coil.AirOutRelHumidity = (decimal)outdata.AirOutHumidity;
            coil.AirVelocity = (decimal)outdata.AirVelocity;
            coil.PressureDrop = (decimal)outdata.AirPressureDrop;

            coil.FluidOutTempObt = (decimal)outdata.FluidOutTempObt;
            coil.FluidFlowObt = (decimal)outdata.FluidFlowObt;
            coil.AirVelocityObt = (decimal)outdata.AirVelocity;
            coil.FluidPressureDrop = (decimal)outdata.FluidPressDropObt;

            coil.NominalCapacity = (decimal)outdata.AirCapacityObt;
            coil.MaxCapacity = (decimal)outdata.AirCapacityObt;

            coil.RowCount = outdata.NumTubeRows;
            coil.ConnIn = outdata.ConnIn;
            coil.ConnOut = outdata.ConnOut;
            coil.NoTubeRows = outdata.NumTubeRows;
            coil.FinSpacing = (decimal)outdata.FinSpacing;
            coil.AirSensibleCapacity = outdata.AirSensibleCapacity;
            coil.FluidInTempObt = coil.FluidInTemp;
            coil.SupplierCodeObt = outdata.AirCoilCode;
        }

        /// <summary>
        /// Resets the shared output before a native call so a failed or partial result shows zeros
        /// and empty strings rather than values from the previous coil.
        /// </summary>
        private static void ClearOutData()
        {
            outdata.NumTubeRows = 0;
            outdata.FinSpacing = 0;
            outdata.NumCircuits = 0;
            outdata.AirFlow = 0;
            outdata.AirVelocity = 0;
            outdata.Depth = 0;
            outdata.Volume = 0;
            outdata.Weight = 0;
            outdata.TubeMaterial = "";
            outdata.FinMaterial = "";
            outdata.ConnIn = "";
            outdata.ConnOut = "";
            outdata.AirOutHumidity = 0;
            outdata.AirOutTempObt = 0;
            outdata.AirPressureDrop = 0;
            outdata.AirCapacityObt = 0;
            outdata.FluidOutTempObt = 0;
            outdata.FluidFlowObt = 0;
            outdata.FluidVelocity = 0;
            outdata.FluidPressDropObt = 0;
            outdata.FinTurbo = 0;
            outdata.CondensedWater = 0;
            outdata.AirCoilCode = "";
            outdata.AirSensibleCapacity = 0;
            outdata.DllResult = 0;
            outdata.DllMsg = "";
            outdata.SupplierCode = "";
        }
    }
}
