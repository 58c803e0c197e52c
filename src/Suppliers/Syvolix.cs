using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using System.Runtime.InteropServices;
using AirCon.Data;

namespace AirCon.Suppliers
{
	/// <summary>
	/// Wraps the native plate exchanger calculation. All state is static and shared between calls,
	/// so calls must not run concurrently.
	/// </summary>
	public static class Syvolix
	{
		private static int NUMBER_OF_ITERATIONS = 10;
        private static int MAX_CACHE_SIZE = 250;

		private static NativeSyvolixMethods.CallBackType myDelegate;

		/// <summary>
		/// indata, outdata and vvxdata are reused buffers; each Load method overwrites only its own
		/// fields before a calculation.
		/// </summary>
		private static NativeSyvolixMethods.TVvxInData indata = new NativeSyvolixMethods.TVvxInData();
		private static NativeSyvolixMethods.TVvxOutData outdata = new NativeSyvolixMethods.TVvxOutData();
		private static NativeSyvolixMethods.TVvxData vvxdata = new NativeSyvolixMethods.TVvxData();

		/// <summary>
		/// Key is the full input plus geometry structs, so any change in temperature, flow, size or
		/// material gives a new cache entry.
		/// </summary>
		private struct CacheKey
	    {
            public NativeSyvolixMethods.TVvxInData indata;
			public NativeSyvolixMethods.TVvxData data;

            public CacheKey(NativeSyvolixMethods.TVvxInData VvxIndata, NativeSyvolixMethods.TVvxData VvxData)
            {
                indata = VvxIndata;
                data = VvxData;
            }
	    };

        private static Dictionary<CacheKey, NativeSyvolixMethods.TVvxOutData> cache = new Dictionary<CacheKey, NativeSyvolixMethods.TVvxOutData>();

		/// <summary>
		/// Loads geometry, then the inputs for the chosen case, calls the dll only on a cache miss,
		/// and copies outdata into the part for that case.
		/// </summary>
		private static bool CachedCalculate(PlatePart aVVX, CalculateTypes calctype)
		{
			// Delegate registration moved to CalcForm, since it seems to cause a 
			// memory leak when supplied, even when picture type is turned off
			myDelegate = null;

			LoadVvxData(aVVX);
			
			switch (calctype)
			{
				case CalculateTypes.Normal:
					LoadInData(aVVX);
					break;
				case CalculateTypes.Force:
					LoadInData(aVVX, true);
					break;
				case CalculateTypes.SVV:
					LoadInDataSVV(aVVX);
					break;
				case CalculateTypes.Summer:
					LoadInDataSummer(aVVX);
					break;
			}

            var key = new CacheKey(indata, vvxdata);
            // On a hit outdata is replaced by the cached copy, so the result-copy step below reads
            // the same fields either way.
            if (!Syvolix.cache.TryGetValue(key, out outdata))
            {
                // no cache entry found, call dll
                NativeSyvolixMethods.CalcExchanger(indata, ref outdata, vvxdata, myDelegate);

                // save result in cache, but do not let cache grow unlimited
                if (Syvolix.cache.Count > MAX_CACHE_SIZE)
                    Syvolix.cache.Clear();

                Syvolix.cache.Add(key, outdata);
            }
            
			// Force only needs pressure drops, so it writes just those two fields and leaves
			// temperatures and efficiencies from the Normal case untouched.
			switch (calctype)
			{
				case CalculateTypes.Normal:
					GetResults(aVVX);
					break;
				case CalculateTypes.Force:
					aVVX.SupplyAirForcePressDrop = outdata.SA_Tryckfall;
					aVVX.ExhaustAirForcePressDrop = outdata.EA_Tryckfall;
					break;
				case CalculateTypes.SVV:
					GetResultsSVV(aVVX);
					break;
				case CalculateTypes.Summer:
					GetResultsSummer(aVVX);
					break;
            }

			return true;
		}

		/// <summary>
		/// Order matters: Normal must run before the else branch, which copies the pressure drops
		/// Normal has just written.
		/// </summary>
		public static bool Calculate(PlatePart aVVX)
		{
			CachedCalculate(aVVX, CalculateTypes.SVV);
			CachedCalculate(aVVX, CalculateTypes.Normal);
			CachedCalculate(aVVX, CalculateTypes.Summer);

			//Check if force-flow is higher than specified flow, this can only be computed if one of the flows is not 0.0
            if (aVVX.SupplyForceAirFlow > aVVX.SupplyAirFlow || aVVX.ExhaustForceAirFlow > aVVX.ExhaustAirFlow)
			{
				CachedCalculate(aVVX, CalculateTypes.Force);
			}
			else
			{
				aVVX.SupplyAirForcePressDrop = aVVX.SupplyAirPressDrop;
				aVVX.ExhaustAirForcePressDrop = aVVX.ExhaustAirPressDrop;
			}

			return true;
		}

		[AllowReversePInvokeCalls]
		static void CallBack()
		{
			// Only the first open form is checked, and it is cast to Form1; any other form type
			// first in the list would throw here.
			if (Application.OpenForms.Count > 0)
			{
				var form = (Form1)Application.OpenForms[0];
				if (form.CalcForm != null)
				{
					form.CalcForm.Tick();
				}
			}
		}

		private static void LoadInData(PlatePart vvx, bool force = false)
		{
			indata.OATemp = vvx.SupplyAirTemp;
			indata.OARelHum = vvx.SupplyAirHumidity;
			// force switches both flows to the force values; temperatures and humidities stay the
			// design values.
			indata.OAFlow = force ? vvx.SupplyForceAirFlow : vvx.SupplyAirFlow;
			indata.EATemp = vvx.ExhaustAirTemp;
			indata.EARelHum = vvx.ExhaustAirHumidity;
			indata.EAFlow = force ? vvx.ExhaustForceAirFlow : vvx.ExhaustAirFlow;
			indata.AntIter = NUMBER_OF_ITERATIONS;
		}

		/// <summary>
		/// Fixed test conditions: 5 °C / 90 % outdoor and 25 °C / 27 % exhaust, independent of the
		/// part's own design temperatures.
		/// </summary>
		private static void LoadInDataSVV(PlatePart vvx, bool force = false)
		{
			indata.OATemp = 5.0; // temp for supply air (winter), since Ecodesign tables explicitly up to the latest pass 4 from Sweden , this part does not take into account the supply air humidity for heat recovery rotors.
			indata.OARelHum = 90.0; // humidity for supply air (winter)
			indata.OAFlow = force ? vvx.SupplyForceAirFlow : vvx.SupplyAirFlow;
			indata.EATemp = 25.0; // exhaust air temp for winter since Ecodesign tables explicitly up to the latest pass 4  from Sweden , this part does not take into account the supply air humidity for heat recovery rotors.
			indata.EARelHum = 27.0; // humidity for exhaust air
			indata.EAFlow = force ? vvx.ExhaustForceAirFlow : vvx.ExhaustAirFlow;
			indata.AntIter = NUMBER_OF_ITERATIONS;
		}
		
		private static void LoadInDataSummer(PlatePart vvx, bool force = false)
		{
			indata.OATemp = vvx.SupplyAirTempSummer;
			indata.OARelHum = vvx.SupplyAirHumiditySummer;
			indata.OAFlow = force ? vvx.SupplyForceAirFlow : vvx.SupplyAirFlow;
			indata.EATemp = vvx.ExhaustAirTempSummer;
			indata.EARelHum = vvx.ExhaustAirHumiditySummer;
			indata.EAFlow = force ? vvx.ExhaustForceAirFlow : vvx.ExhaustAirFlow;
			indata.AntIter = NUMBER_OF_ITERATIONS;
		}

		private static void GetResults(PlatePart vvx)
		{
			vvx.SupplyAirTempObt = outdata.SATemp;
			vvx.SupplyAirHumidityObt = outdata.SARelHum;
			vvx.TempEfficiency = outdata.SA_NT;
			vvx.SupplyAirPressDrop = outdata.SA_Tryckfall;
			vvx.ExhaustAirPressDrop = outdata.EA_Tryckfall;
			vvx.ExhaustAirTempObt = outdata.EATemp;
			vvx.ExhaustAirHumidityObt = outdata.EARelHum;
		}

		private static void GetResultsSVV(PlatePart vvx)
		{
			vvx.SupplyAirTempObtSVV = outdata.SATemp;
			vvx.SupplyAirHumidityObtSVV = outdata.SARelHum;
			vvx.TempEfficiencySVV = outdata.SA_NT;
			vvx.ExhaustAirTempObtSVV = outdata.EATemp;
			vvx.ExhaustAirHumidityObtSVV = outdata.EARelHum;
		}
		
		private static void GetResultsSummer(PlatePart vvx)
		{
			vvx.SupplyAirTempObtSummer = outdata.SATemp;
			vvx.SupplyAirHumidityObtSummer = outdata.SARelHum;
			vvx.TempEfficiencySummer = outdata.SA_NT;
			vvx.ExhaustAirTempObtSummer = outdata.EATemp;
			vvx.ExhaustAirHumidityObtSummer = outdata.EARelHum;
		}

		/// <summary>
		/// Only length, width, height and material vary per exchanger; channel sizes are fixed and
		/// given in metres, e.g. 3.0 / 1000 = 0.003 m.
		/// </summary>
		private static void LoadVvxData(PlatePart vvx)
		{
			vvxdata.LangdVvx = vvx.Length;
			vvxdata.BreddVvx = vvx.Width;
			vvxdata.HojdVvx = vvx.Height;

			// These parameters are universal for all exchangers
			vvxdata.FLKanalerPaEnLangd = 4.0; // 4 FL channels per module length
			vvxdata.BreddFLKanal = 3.0 / 1000; // width of one FL channel (see GLV Hex)
			vvxdata.HojdTLKanal = 3.5 / 1000; // height of one TL channel (see GLV Hex)
			vvxdata.BreddTLKanal = 4.0 / 1000; // width of one TL channel (see GLV Hex)
			vvxdata.Vaggtjocklek = 0.3 / 1000; // wall thickness of one TL channel (see GLV Hex)

			double Varmeledningstal = 0;

			switch (vvx.Material)
			{
				case ExchangerMaterial.Polykarbonat:
					Varmeledningstal = 0.21; // heat transfer number of polycarbonate
					break;
				case ExchangerMaterial.Polypropylen:
					Varmeledningstal = 0.18; // heat transfer number of polypropylen
					break;
				default:
					// Any material other than the two listed throws, which aborts the whole
					// Calculate call before any result is written.
					throw new InvalidOperationException("Unknown heat exchanger material");
			}

			vvxdata.Varmeledningstal = Varmeledningstal;
		}
	}
}
