using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;

namespace AirCon.Suppliers
{
    public enum CalculateTypes
    {
        Normal,
        Force,
        SVV,
        Summer
    }

    public static class NativeAircoilMethods
    {
        /// <summary>
        /// The sequential layout means field order, field types and fixed string sizes must match
        /// the native TInParams exactly. Reordering fields or changing any SizeConst corrupts every
        /// later field the DLL reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TInParams
        {
            /// <summary>
            /// ByValTStr marshals a fixed, inline 16-character UTF-16 buffer. Longer text is
            /// truncated, and one slot goes to the terminator, so at most 15 characters get
            /// through.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Function_;      // op. mode 0=size coil/1=simulate coil/2=simulate coil with suppled U/3=verify job, call only if spiro changed
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Frame;          // frame
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Design;         // "N" (Normal)/"U" (U-type)/"MA2"/"MA3"/"MA4" (Multi-Arrangement)
            /// <summary>
            /// Width and Height are whole numbers in the unit the DLL works with. Fractional sizes
            /// must be rounded before they are set.
            /// </summary>
            public int Width;              // width in LENGTH
            public int Height;             // height in LENGTH
            public int Spiro;              // round collector diameter in MM
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string DripTray;       // plastic tray AF/D / closed PP tray C / stainless steel tray VT / stainless steel tray with extra filter VTL / stainless steel tray ATF1 (coils with more than 3 rows) / stainless steel tray ATF2 / stainless steel tray ATF3
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Connection;     // Left/Right
            public double FinSpacing;      // Fin spacing in mm
            /// <summary>
            /// This is Int32 rather than bool so that it marshals as a 4-byte 0/1 value in the
            /// native layout.
            /// </summary>
            public Int32 FinSpacingAsMin;    // 0=not minimum/1=as minimum
            public Int32 AllowFinTurbo;      // 0=no fin turbo/1=allow fin turbo/2=only fin turbo
            /// <summary>
            /// The buffer is 64 characters, so the list of allowed geometries can be at most 63
            /// characters long.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string AllowedGeos;    // e.g. 3A,4A - any combination of 2A/3A/4A or empty string to allow all geometries
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string TubeMaterial;   // Cu (Copper)/Cu+Sn (Copper with Tin)/SST (Stainless Steel)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string FinMaterial;    // Al (Aluminum)/Cu (Copper)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string FrameMaterial;  // SfS (Sendzimir Steel Frame - pre galvanized steel)/SST (Stainless Steel)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string CollectorMaterial;  // SfS (Sendzimir Steel Frame - pre galvanized steel)/SST (Stainless Steel)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string DripTrayMaterial;   // SfS (Sendzimir Steel Frame - pre galvanized steel)/SST (Stainless Steel)
            public double AirFlow;        // M3/H
            public double AirVelocity;     // Velocity in m/s
            public double AirInTemp;       // TI in deg Celsius
            public double AirOutTempReq;   // TF in deg Celsius
            public double AirInHumidity;   // RH in RH%
            public double AirCapacityReq;  // Capacity in WATT
            public Int32 AirTempsUsed;       // 0=Evaluate temperatures outlet & capacity+flow/1=Evaluate temperatures outlet & flow
            public double AirDensity;      // Kg/m3
            /// <summary>
            /// Per this comment, only codes 0-2 line up with FluidTypes.Water/Eglycol/Pglycol.
            /// Refrigerant members of FluidTypes cannot be cast straight into this field.
            /// </summary>
            public Int32 Fluid;              // 0=Water/1=Ethiline Glycol/2=Propiline Glycol/3=Dichlorodifluoroethane/4=Tetrafluoroethane/5=Cofdamix 404
            public double FluidConcentration;  // Glycol concentration
            public double FluidInTemp;     // TSI in deg Celsius
            public double FluidOutTempReq; // TSF in deg Celsius
            public double FluidFlowReq;    // M3/H
            public double FluidPressDropMax;  // mmWC
            public Int32 FluidTempsUsed;     // 0=Evaluate temperatures outlet & capacity +flow/1=Evaluate temperatures outlet & flow
            public double FluidViscosity;  // Kg/ms
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Refrigerant;    //"" = water or Glycole R407C, R404, R410a, R134a
            /// <summary>
            /// These two temperatures apply only with a refrigerant. For water or glycol, leave
            /// them at 0.
            /// </summary>
            public double EvaporatingTemp;  // refrigerant TSF in deg Celsius  (suppled only when using refrigerant, else 0)
            public double CondTemp;         // refrigerant TSI in deg Celsius  (suppled only when using refrigerant, else 0)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Geometry;       // 2A/3A/4A
            /// <summary>
            /// 0 leaves the row count to the DLL. A value from 1 to 8 fixes it.
            /// </summary>
            public Int32 NumTubeRows;        // 0 = no value/1-8/6=6 rows etc
            public Int32 NumCircuits;        // 0 = no value
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string AirCoilCode;    // "" = no value
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string AirCoilUser;    // "R4" for R449A/407F refrigerant (optional)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string AirCoilKey;     // 64 char alphanumeric, provided by Aircoil
        }

        //----To retrive strings in the DLL function, use the following declaration:
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TOutParams
        {
            public Int32 NumTubeRows;         // #rows from size coil 
            public double FinSpacing;       // fin spacing from size coil/simulate coil 
            public Int32 NumCircuits;         // # circuits 
            public double AirFlow;         // Air flow 
            public double AirVelocity;      // Air velocity in m/s 
            public Int32 Depth;               // Depth of coil in LENGTH 
            public double Volume;          // Volume of coil in M3 
            public double Weight;          // Weight of coil in KG 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string TubeMaterial;    // Tube material (Cu/Cu+Sn/SST) 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string FinMaterial;     // Fin material (Al/Cu) 
            /// <summary>
            /// The connection-size buffers hold only 10 characters, unlike the 16 used elsewhere.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string ConnIn;          // Connection size IN 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string ConnOut;         // Connection size OUT 
            public double AirOutHumidity;   // Outlet air humidity in RH% when supply air is entered as dry temperature 
            public double AirOutTempObt;   // Outlet air temperature in deg Celsius when supply air is entered as dry temperature and relative humidity 
            public double AirPressureDrop; // Air pressure drop in Pa  
            public double AirCapacityObt;    // Capacity Obtained in WATT 
            public double FluidOutTempObt;    // Evaporating temperature in deg Celsius 
            public double FluidFlowObt;      // Coolant flow obtained 
            public double FluidVelocity;      // Coolant velocity in m/s 
            public double FluidPressDropObt;  // Pressure drop of coil in mmWC 
            public Int32 FinTurbo;          // 0=normal/1=fin turbo 
            public double CondensedWater;    // Amount of condensed water in kg/h 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string AirCoilCode;     // 7 character unique code or "" 
            public double AirSensibleCapacity; //air sensible capacity in WATTS
            /// <summary>
            /// Check this field before trusting any other output. Any non-zero value means the
            /// other fields may not hold a valid result, and 4 indicates an AirCoilKey problem.
            /// </summary>
            public Int32 DllResult;           // 0=No Error / 1=Error / 2=Time out/1st run / 3=Time out/2nd run / 4=Wrong user-key/authorization / >=5 other failures 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string DllMsg;          // Error/time out/warning/info message for VB6 specific information level 
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string SupplierCode;    // Supplier code when at least one coil from the auto search failed - empty string otherwise 
        }

        //Path: ..\bin\_ThirdParty\Calculators\Aircoil\acms.dll
        [DllImport(@"_ThirdParty\Calculators\Aircoil\ACMS.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void SelectCoil(TInParams indata, ref TOutParams outdata, CallBackType Callback);

        [DllImport(@"_ThirdParty\Calculators\Aircoil\ACMS.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void MaxCalcCoil(TInParams indata, ref TOutParams outdata);

        [DllImport(@"_ThirdParty\Calculators\Aircoil\ACMS.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void MaxCalcCoilFixedAirTemp(TInParams indata, ref TOutParams outdata);

        /// <summary>
        /// WebPrice is meaningful only when PriceResult reports success. The shown code defines no
        /// codes for PriceResult.
        /// </summary>
        [DllImport(@"_ThirdParty\Calculators\Aircoil\ACMS.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void GetWebPrice(TInParams indata, out double WebPrice, out Int32 PriceResult);

        /// <summary>
        /// The callback uses Cdecl while the exported functions use StdCall. This mismatch is
        /// deliberate in the declaration, so the two conventions must not be unified.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallBackType();
    }
}
