using System;
using System.Runtime.InteropServices;

namespace AirCon.Suppliers
{
    public static class NativeSyvolixMethods {
        /// <summary>
        /// Sequential layout with doubles and an Int32 must match the native struct exactly. Field
        /// order determines what the DLL reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TVvxInData {
            public double OATemp;  //Ute temperatur °C
            public double OARelHum;//Ute relativ fuktighet %
            /// <summary>
            /// Flows are in l/s. Values in m3/h, as used by the Aircoil interface, must be
            /// converted before they are passed here.
            /// </summary>
            public double OAFlow;  //Ute flöde l/s
            public double EATemp;  //Från rum temperatur °C
            public double EARelHum;//Från rum relativ fuktighet %
            public double EAFlow;  //Från rum flöde l/s
            /// <summary>
            /// With 0, no temperature efficiency is calculated, so SA_NT and SA_NTRF in the output
            /// should not be relied on.
            /// </summary>
            public Int32 AntIter; //Antal iterationer att ta fram temperatur och fuktflöde med, om 0 tas ingen temperaturverkningsgrad fram.
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TVvxOutData {
            public double SATemp;  //Till rum temperatur °C
            public double SARelHum;//Till rum relativ fuktighet %
            public double SA_NT;  //Till rum temperaturverkningsgrad
            public double SA_NTRF;  //Till rum temperaturverkningsgrad med returfläkt i
            public double SA_Tryckfall;  //Till rum tryckfall Pa i 1.67[l/s/m²]
            public double EA_Tryckfall;  //Från rum tryckfall Pa i 1.67[l/s/m²]
            public double EATemp;  //Från rum temperatur °C
            public double EARelHum;//Från rum relativ fuktighet %
            
        }

        /// <summary>
        /// All dimensions are in metres, not millimetres. Passing millimetre values would scale the
        /// geometry by 1000.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TVvxData {
            public double LangdVvx;  //Längd på VVX [m]
            public double BreddVvx;  //Bredd på VVX [m]
            public double HojdVvx;  //Höjd på VVX [m]
            public double FLKanalerPaEnLangd;  //Antal FL-kanaler i längsled på ena sidan
            public double BreddFLKanal;  //Bredd på FL-kanal [m]
            public double HojdTLKanal;  //Höjd på tvärkanal [m]
            public double BreddTLKanal;  //Bredd på tvärkanal [m]
            public double Vaggtjocklek;  //Väggtjocklek [m]
            public double Varmeledningstal;  //Värmeledningstal [W/(m*K)]            
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallBackType();

        //Path: ..\bin\_ThirdParty\Calculators\SyvoLix\SyvoLixLib.dll
        [DllImport(@"_ThirdParty\Calculators\SyvoLix\SyvoLixLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void CalcExchanger(TVvxInData indata,
                                                ref TVvxOutData OutData,
                                                TVvxData VvxData,
                                                CallBackType Callback);
    }
}
