/*
 * Runs a coil calculation through a native library and copies its results onto a CoilPart.
 * Calculate packs the coil into a 100-slot double array with ToDbmInput and calls StartJob. If a
 * heater comes out hotter, or a cooler colder, than the target air temperature, it derives a
 * safety factor. It then re-runs StartJob, possibly twice, with ToDbmInputSafetyFactor, which
 * differs only by writing that factor into slot 43. Afterwards it turns the library's error and
 * warning codes and its own checks into messages on the coil. The Translate helpers map supplier
 * code parts and fluid types to the library's numeric ids.
 */
using System;
using System.Linq;
using AirCon.Data;
using System.Runtime.InteropServices;
using System.Globalization;

namespace AirCon.Suppliers
{
    /// <summary>
    /// Holds no instance state; both native entry points resolve from the same calcdll.dll under
    /// DllPath.
    /// </summary>
    public static class DBMCoil
    {
        /// <summary>
        /// A relative folder; DllImport uses it as written, while Init prefixes it with the
        /// application base directory before passing it to SetPricePath.
        /// </summary>
        private const string DllPath = @"_ThirdParty\Calculators\DBM\";        
        public static int ResultCode = 0;               
        public const int MAX_LOOP_COUNT = 150;

        /// <summary>
        /// Takes a 100-element input array and a one-element options array, fills the output
        /// structure by reference, and reports success as a bool.
        /// </summary>
        [DllImport(DllPath + "calcdll.dll", EntryPoint = "StartJob")]
        private static extern bool StartJob(Double[] inputs, ref DBMDllOuputStructure outputs, Double[] options);
        [DllImport(DllPath + "calcdll.dll", EntryPoint = "SetPricePath")]
        private static extern void SetPricePath(String path);

        /// <summary>
        /// Calculate never calls this, so any call to it must come from outside this class.
        /// </summary>
        public static void Init()
        {
            try
            {
                // Whatever exception the native call throws, for example when the library or one
                // of its dependencies cannot be loaded, is replaced below by an
                // ApplicationException, and the original exception is not kept.
                SetPricePath(System.AppDomain.CurrentDomain.BaseDirectory + DllPath);
            }
            catch (Exception)
            {
                throw new ApplicationException("Check that the The Microsoft Visual C++ 2015 Redistributable Package is installed");
            }
        }

        /// <summary>
        /// Returns the first StartJob result, so a failed safety-factor pass still returns true
        /// when the first pass succeeded. Messages are appended to coil.Messages and never cleared
        /// here, so calling this twice on the same coil accumulates them.
        /// </summary>
        public static bool Calculate(CoilPart coil, int loopCount = 0, double adjustedFluidFlow = 0, double adjustedFluidReturnTemp = 0, double adjustedFluidInTemp = 0)
        {
            double numberRows = 0;
            // numberRows receives the requested tube row count parsed from the supplier code; it
            // is compared with the returned row count further down.
            double[] inputs = ToDbmInput(coil, adjustedFluidFlow, adjustedFluidReturnTemp, adjustedFluidInTemp, out numberRows);
            DBMDllOuputStructure output = new DBMDllOuputStructure();
            double[] options = new double[1];
            double temp = adjustedFluidInTemp > 0 ? adjustedFluidInTemp : (double)coil.FluidInTemp; // Store entering fluid temp, since DBM changes input fluid temp maybe for some reason.

            // options is a single zero element and is reused unchanged for every later StartJob
            // call in this method.
            bool result = StartJob(inputs, ref output, options);  

            if(result)
            {
                coil.CoilWeight = (decimal)output.Weight;
                coil.CoilVolume = (decimal)output.Volume;
                coil.AirOutTempObt = (decimal)output.AirOutTempObt;
                coil.AirOutMaxTempObt = (decimal)output.AirOutTempObt;
                coil.AirOutRelHumidity = (decimal)output.AirOutHumidity;
                // Air velocity is the per-coil air flow divided by the face area, with height and
                // width each divided by 1000. For example, height 1000 and width 2000 give area 2,
                // and AirFlow 4 with Count 2 gives velocity 1. A zero height or width turns the
                // area into decimal 0, and the division throws.
                coil.AirVelocity = coil.AirFlow / coil.Count / (decimal)(output.ExchangerHeight / 1000 * (output.ExchangerWidth / 1000));
                coil.PressureDrop = (decimal)output.AirPressureDrop;
                coil.FluidOutTempObt = (decimal)output.FluidOutTempObt;
                coil.FluidFlowObt = (decimal)output.FluidFlowObt;
                coil.AirVelocityObt = coil.AirFlow / coil.Count / (decimal)(output.ExchangerHeight / 1000 * (output.ExchangerWidth / 1000));
                coil.FluidPressureDrop = (decimal)output.FluidPressDropObt;
                coil.NominalCapacity = (decimal)output.AirCapacityObt;
                coil.MaxCapacity = (decimal)output.AirCapacityObt;
                coil.RowCount = (int)output.NumTubeRows;
                coil.ConnIn = output.ConnIn;
                coil.ConnOut = output.ConnOut;
                coil.NoTubeRows = (decimal)output.NumTubeRows;
                coil.FinSpacing = (decimal)output.FinSpacing;
                coil.AirSensibleCapacity = output.AirSensibleCapacity;
                // Records the fluid inlet temperature that was actually sent. The later check
                // against FluidInTemp raises a warning only when an adjusted inlet temperature was
                // passed and differs.
                coil.FluidInTempObt = adjustedFluidInTemp > 0 ? (decimal)adjustedFluidInTemp : coil.FluidInTemp;
                coil.SupplierCodeObt = output.CompleteCoilDenomination;
                               
                // The second pass runs only when the first pass overshoots the target: a heater
                // warmer than AirOutTemp, or a cooler colder. Other coil types and results that
                // fall short keep the first-pass values.
                if(
                    ((coil.Coiltype == CoilTypes.Heater) && (coil.AirOutTempObt > coil.AirOutTemp)) || 
                    ((coil.Coiltype == CoilTypes.Cooler) && (coil.AirOutTempObt < coil.AirOutTemp))
                    )
                {
                    decimal newSafetyFactor = 0;
                    if (coil.Coiltype == CoilTypes.Heater)
                    {
                        // The required heat is AirFlow·1000·ΔT·1.2/1000, and the factor is the
                        // share of MaxCapacity left over, in percent. For example, AirFlow 2, air
                        // in 0 and target 20 give 48; with MaxCapacity 60 that is (1 − 48/60)·100
                        // = 20. A zero MaxCapacity makes the decimal division throw.
                        newSafetyFactor = (1 - ((coil.AirFlow * 1000 * (coil.AirOutTemp - coil.AirInTemp) * 1.2m) / 1000 / coil.MaxCapacity)) * 100;
                    }
                    else if (coil.Coiltype == CoilTypes.Cooler)
                    {
                        // Coolers use the same formula with the temperature drop and the sensible
                        // capacity in place of MaxCapacity. A demand above that capacity gives a
                        // negative result, which is replaced by 10.
                        newSafetyFactor = (1 - ((coil.AirFlow * 1000 * (coil.AirInTemp - coil.AirOutTemp) * 1.2m) / 1000 / (decimal)coil.AirSensibleCapacity)) * 100;
                        if (newSafetyFactor < 0)
                            newSafetyFactor = 10; // Temporary, too high safety factors for cool coils
                    }

                    double numberRows2 = 0;
                    // The rebuilt input equals the first one except for slot 43, which carries the
                    // factor.
                    double[] inputs2 = ToDbmInputSafetyFactor(coil, (double)newSafetyFactor, adjustedFluidFlow, adjustedFluidReturnTemp, adjustedFluidInTemp, out numberRows2);
                    DBMDllOuputStructure output2 = new DBMDllOuputStructure();
                    bool result2 = StartJob(inputs2, ref output2, options);

                    // At most one correction follows. The factor is scaled by the ratio of
                    // obtained to target outlet temperature and a margin, then StartJob runs once
                    // more. For example, a heater with factor 20, target 20 and obtained 22 gets
                    // 20·(22/20)·1.05 = 23.1. An exact hit, or any non-heater, non-cooler type,
                    // skips the correction. The correction does not check result2 from the pass
                    // before it.
                    if (coil.Coiltype == CoilTypes.Heater && (decimal)output2.AirOutTempObt > coil.AirOutTemp)
                    {
                        newSafetyFactor *= ((decimal)output2.AirOutTempObt / coil.AirOutTemp) * 1.05m;                        
                        inputs2 = ToDbmInputSafetyFactor(coil, (double)newSafetyFactor, adjustedFluidFlow, adjustedFluidReturnTemp, adjustedFluidInTemp, out numberRows2);
                        output2 = new DBMDllOuputStructure();
                        result2 = StartJob(inputs2, ref output2, options);
                    }
                    else if (coil.Coiltype == CoilTypes.Heater && (decimal)output2.AirOutTempObt < coil.AirOutTemp)
                    {
                        // A heater that now ends below target gets its factor reduced toward the
                        // target/obtained ratio times 0.95.
                        newSafetyFactor *= (coil.AirOutTemp / (decimal)output2.AirOutTempObt) * 0.95m;
                        inputs2 = ToDbmInputSafetyFactor(coil, (double)newSafetyFactor, adjustedFluidFlow, adjustedFluidReturnTemp, adjustedFluidInTemp, out numberRows2);
                        output2 = new DBMDllOuputStructure();
                        result2 = StartJob(inputs2, ref output2, options);                        
                    }
                    else if (coil.Coiltype == CoilTypes.Cooler && (decimal)output2.AirOutTempObt < coil.AirOutTemp)
                    {
                        // A cooler still below target gets its factor multiplied by
                        // target/obtained·1.3. For example, factor 10, target 15 and obtained 12
                        // give 10·1.25·1.3 = 16.25.
                        newSafetyFactor *= (coil.AirOutTemp / (decimal)output2.AirOutTempObt) * 1.3m;
                        inputs2 = ToDbmInputSafetyFactor(coil, (double)newSafetyFactor, adjustedFluidFlow, adjustedFluidReturnTemp, adjustedFluidInTemp, out numberRows2);
                        output2 = new DBMDllOuputStructure();
                        result2 = StartJob(inputs2, ref output2, options);                        
                    }
                    else if (coil.Coiltype == CoilTypes.Cooler && (decimal)output2.AirOutTempObt > coil.AirOutTemp)
                    {
                        // A cooler now above target gets its factor multiplied by
                        // obtained/target·0.95.
                        newSafetyFactor *= ((decimal)output2.AirOutTempObt / coil.AirOutTemp) * 0.95m;
                        inputs2 = ToDbmInputSafetyFactor(coil, (double)newSafetyFactor, adjustedFluidFlow, adjustedFluidReturnTemp, adjustedFluidInTemp, out numberRows2);
                        output2 = new DBMDllOuputStructure();
                        result2 = StartJob(inputs2, ref output2, options);                                                
                    }

                    // Update coil
                    // Only these fields are replaced from the second pass. Weight, volume,
                    // MaxCapacity, AirOutMaxTempObt, rows, connections and supplier code keep the
                    // first-pass values. A failed second call keeps the first-pass results.
                    if (result2)
                    {
                        coil.NominalCapacity = (decimal)output2.AirCapacityObt;
                        coil.AirOutTempObt = (decimal)output2.AirOutTempObt;
                        coil.AirOutRelHumidity = (decimal)output2.AirOutHumidity;
                        coil.AirVelocity = coil.AirFlow / coil.Count / (decimal)(output2.ExchangerHeight / 1000 * (output2.ExchangerWidth / 1000));
                        coil.PressureDrop = (decimal)output2.AirPressureDrop;
                        coil.FluidOutTempObt = (decimal)output2.FluidOutTempObt;
                        coil.FluidFlowObt = (decimal)output2.FluidFlowObt;
                        coil.AirVelocityObt = coil.AirFlow / coil.Count / (decimal)(output2.ExchangerHeight / 1000 * (output2.ExchangerWidth / 1000));
                        coil.FluidPressureDrop = (decimal)output2.FluidPressDropObt;
                        coil.AirSensibleCapacity = output2.AirSensibleCapacity;
                    }
                }
            }
         
            // Error and warning codes are read only from the first-pass output and are reported
            // even when StartJob returned false. Any code of 0 or below adds nothing.
            if(output.ErrorCode > 0)
            {
                coil.Messages.Add(new CalculationMessage(output.ErrorCode.ToString(), TranslateDllCode(output.ErrorCode), "", CalculationMessageType.Error));
            }
            if (output.WarningCode > 0)
            {
                coil.Messages.Add(new CalculationMessage(output.WarningCode.ToString(), TranslateDllCode(output.WarningCode), "", CalculationMessageType.Warning));
            }
            // These checks use the coil fields as they stand after the optional second pass,
            // except AirOutMaxTempObt, RowCount and SupplierCodeObt, which only the first pass
            // sets.
            if(result)
            {
                // Warnings etc
                if(coil.Coiltype == CoilTypes.Cooler)
                {
                    // Check pressure drop fluid
                    if(coil.FluidPressDropMax > 0 && coil.FluidPressureDrop > coil.FluidPressDropMax)
                    {
                        coil.Messages.Add(new CalculationMessage(null, "Max tryckfall vätska (" + coil.FluidPressDropMax + " kPa) överskridit.", "Försök höja returtemperatur vätska eller minska vätskeflödet.", CalculationMessageType.Warning));
                    }

                    // Check desired capacity
                    if(coil.Efficiency > 0 && coil.NominalCapacity < coil.Efficiency)
                    {
                        coil.Messages.Add(new CalculationMessage(null, "Önskad kapacitet (" + coil.Efficiency + " kW) ej uppnådd.", "Försök sänka returtemperatur vätska eller öka vätskeflödet.", CalculationMessageType.Warning));
                    }
                }
                else if(coil.Coiltype == CoilTypes.Heater)
                {
                    // Check pressure drop fluid
                    if(coil.FluidPressDropMax > 0 && coil.FluidPressureDrop > coil.FluidPressDropMax)
                    {
                        coil.Messages.Add(new CalculationMessage(null, "Max tryckfall vätska (" + coil.FluidPressDropMax + " kPa) överskridit.", "Försök sänka returtemperatur vätska eller minska vätskeflödet.", CalculationMessageType.Warning));
                    }

                    // Check desired capacity
                    if(coil.Efficiency > 0 && coil.NominalCapacity < coil.Efficiency)
                    {
                        coil.Messages.Add(new CalculationMessage(null, "Önskad kapacitet (" + coil.Efficiency + " kW) ej uppnådd.", "Försök höja returtemperatur vätska eller öka vätskeflödet.", CalculationMessageType.Warning));
                    }
                }

                // This reachability warning uses AirOutMaxTempObt, which holds the first-pass
                // outlet temperature. A heater ending below target, or a cooler ending above
                // target, is flagged here.
                if (
                    ((coil.Coiltype == CoilTypes.Heater) && (coil.AirOutMaxTempObt < coil.AirOutTemp)) ||
                    ((coil.Coiltype == CoilTypes.Cooler) && (coil.AirOutMaxTempObt > coil.AirOutTemp))
                    )
                {
                    coil.Messages.Add(new CalculationMessage(null, "Lufttemperatur kan inte uppnås", "", CalculationMessageType.Warning));
                }

                // These comparisons detect geometry that the library changed from what the
                // supplier code requested. Slots 15 to 18 hold tubes per row, fin spacing,
                // circuits and width as parsed from that code. Each difference is reported with
                // the returned supplier code as its detail.
                if(numberRows != output.NumTubeRows)
                {
                    coil.Messages.Add(new CalculationMessage(null, "Number tube rows changed", coil.SupplierCodeObt, CalculationMessageType.Warning));
                }

                if (inputs[15] != output.NumberTubesPerRow)
                {
                    coil.Messages.Add(new CalculationMessage(null, "Number tubes per row changed", coil.SupplierCodeObt, CalculationMessageType.Warning));
                }

                if (inputs[16] != output.FinSpacing)
                {
                    coil.Messages.Add(new CalculationMessage(null, "Fin spacing changed", coil.SupplierCodeObt, CalculationMessageType.Warning));
                }

                if (inputs[17] != output.NumberCircuits)
                {
                    coil.Messages.Add(new CalculationMessage(null, "Number circuits changed", coil.SupplierCodeObt, CalculationMessageType.Warning));
                }

                if (inputs[18] != output.CoilWidth)
                {
                    coil.Messages.Add(new CalculationMessage(null, "Coil length changed", coil.SupplierCodeObt, CalculationMessageType.Warning));
                }

                if(coil.FluidInTemp != coil.FluidInTempObt)
                {
                    coil.Messages.Add(new CalculationMessage(null, "Vätsketemperatur in ändrad", "", CalculationMessageType.Warning));
                }
            }
            else
            {
                // When StartJob fails, only this error and any library error or warning code are
                // added, and none of the coil's result fields are written.
                coil.Messages.Add(new CalculationMessage(null, "Beräkning misslyckades", "", CalculationMessageType.Error));
            }
                       
            return result;
        }

        /// <summary>
        /// Every slot not written here stays 0, so the library receives zeros for unused inputs. An
        /// adjusted value counts as given only when it is above 0, so passing 0 means "use the
        /// coil's own value".
        /// </summary>
        private static double[] ToDbmInput(CoilPart coil, double adjustedFluidFlow, double adjustedFluidReturnTemp, double adjustedFluidInTemp, out double numberRows)
        {            
            // new double[100] is already zero-filled; the loop below writes zeros again.
            double[] input = new double[100];
            for (int i = 0; i < 100; i++)
            {
                input[i] = 0;
            }


            // Split supplier coil string ('XP12RH-60-3-1,8-2-2-S2-HW')
            string[] coilStringParts = coil.SupplierCodeRequested.Split(new char[] { ' ', '-' });

            // Unknown codes translate to null; the coil type and connection diameter then fall
            // back to 0, and the fluid type falls back to 1.
            double? temp1, temp7, temp13, temp14;

            temp1 = TranslateCoilType(coilStringParts[0]);
            temp7 = TranslateConnectionDiameter(coilStringParts[6]);
            temp13 = TranslateFluidType(coil.FluidType);
            temp14 = TranslateAntiFreezeType(coil.FluidType);

            input[0] = temp1.HasValue ? temp1.Value : 0; // Battery

            input[9] = (double)(coil.AirFlow / coil.Count); // Coil Air Flow

            // Split on space and '-' must yield at least seven parts, or the indexing throws. Trim
            // removes the letter only at the ends, so "R3" and "3R" both parse as 3. These parses
            // use the current culture, while fin spacing uses the invariant culture.
            input[14] = double.Parse(coilStringParts[1].Trim(new char[] { 'R' }));                          // Tube Rows
            input[15] = double.Parse(coilStringParts[2].Trim(new char[] { 'T' }));                          // Tubes per row
            input[16] = double.Parse(coilStringParts[4].Trim("pa".ToCharArray()), CultureInfo.InvariantCulture);  // Fin Spacing
            input[17] = double.Parse(coilStringParts[5].Trim(new char[] { 'C' }));                          // Nuber of circuits
            input[18] = double.Parse(coilStringParts[3].Trim(new char[] { 'A' }));                          // Coil width

            // The same connection id is sent for both slots 78 and 79; part 6 must match one of
            // the quoted-inch strings exactly.
            input[78] = temp7.HasValue ? temp7.Value : 0;
            input[79] = temp7.HasValue ? temp7.Value : 0;

            input[1] = (double)coil.AirInTemp;
            input[2] = (double)coil.AirInRelHumidity;
            //Fluid Inlet Temp
            input[26] = adjustedFluidInTemp > 0 ? adjustedFluidInTemp : (double)coil.FluidInTemp;
            
            // The return temperature is sent if an adjusted return is given. Otherwise it is sent
            // when the coil has one and no adjusted flow is given. With no adjustments and both
            // coil values above 0, both temperature and flow are sent. With only an adjusted flow,
            // slot 27 stays 0.
            if (adjustedFluidReturnTemp > 0 || (coil.FluidOutTemp > 0 && adjustedFluidFlow == 0)) input[27] = adjustedFluidReturnTemp > 0 ? adjustedFluidReturnTemp : (double)coil.FluidOutTemp;
            // A flow taken from the coil is divided by Count, but an adjusted flow is sent as
            // given, so callers must pass an adjusted flow already per coil.
            if (adjustedFluidFlow > 0 || (coil.FluidFlow > 0 && adjustedFluidReturnTemp == 0)) input[28] = adjustedFluidFlow > 0 ? adjustedFluidFlow : (double)coil.FluidFlow / coil.Count;
            input[45] = temp13.HasValue ? temp13.Value : 1; // Fluid

            // Only the two glycols map to a nonzero antifreeze id, so slots 40 and 41 stay 0 for
            // water, refrigerants and unknown fluids.
            if (temp14.HasValue && temp14.Value > 0)
            {
                input[40] = temp14.Value;  // Antifreeze Type
                input[41] = (double)coil.FluidPercent; // Antifreeze Percent
            }

            input[77] = 1; // Circuit Type Hairpin

            numberRows = input[14];
                        
            return input;
        }

        /// <summary>
        /// This repeats ToDbmInput step for step and adds slot 43, so a change to the input layout
        /// has to be made in both methods.
        /// </summary>
        private static double[] ToDbmInputSafetyFactor(CoilPart coil, double safetyFactor, double adjustedFluidFlow, double adjustedFluidReturnTemp, double adjustedFluidInTemp, out double numberRows)
        {
            double[] input = new double[100];
            for (int i = 0; i < 100; i++)
            {
                input[i] = 0;
            }


            // Split supplier coil string ('XP12RH-60-3-1,8-2-2-S2-HW')
            string[] coilStringParts = coil.SupplierCodeRequested.Split(new char[] { ' ', '-' });

            double? temp1, temp7, temp13, temp14;

            temp1 = TranslateCoilType(coilStringParts[0]);
            temp7 = TranslateConnectionDiameter(coilStringParts[6]);
            temp13 = TranslateFluidType(coil.FluidType);
            temp14 = TranslateAntiFreezeType(coil.FluidType);

            input[0] = temp1.HasValue ? temp1.Value : 0; // Battery

            input[9] = (double)(coil.AirFlow / coil.Count); // Coil Air Flow

            input[14] = double.Parse(coilStringParts[1].Trim(new char[] { 'R' }));                          // Tube Rows
            input[15] = double.Parse(coilStringParts[2].Trim(new char[] { 'T' }));                          // Tubes per row
            input[16] = double.Parse(coilStringParts[4].Trim("pa".ToCharArray()), CultureInfo.InvariantCulture);  // Fin Spacing
            input[17] = double.Parse(coilStringParts[5].Trim(new char[] { 'C' }));                          // Nuber of circuits
            input[18] = double.Parse(coilStringParts[3].Trim(new char[] { 'A' }));                          // Coil width

            input[78] = temp7.HasValue ? temp7.Value : 0;
            input[79] = temp7.HasValue ? temp7.Value : 0;

            input[1] = (double)coil.AirInTemp;
            input[2] = (double)coil.AirInRelHumidity;
            //Fluid Inlet Temp
            input[26] = adjustedFluidInTemp > 0 ? adjustedFluidInTemp : (double)coil.FluidInTemp;

            if (adjustedFluidReturnTemp > 0 || (coil.FluidOutTemp > 0 && adjustedFluidFlow == 0)) input[27] = adjustedFluidReturnTemp > 0 ? adjustedFluidReturnTemp : (double)coil.FluidOutTemp;
            if (adjustedFluidFlow > 0 || (coil.FluidFlow > 0 && adjustedFluidReturnTemp == 0)) input[28] = adjustedFluidFlow > 0 ? adjustedFluidFlow : (double)coil.FluidFlow / coil.Count;
            input[45] = temp13.HasValue ? temp13.Value : 1; // Fluid

            if (temp14.HasValue && temp14.Value > 0)
            {
                input[40] = temp14.Value;  // Antifreeze Type
                input[41] = (double)coil.FluidPercent; // Antifreeze Percent
            }

            // Calculate passes the factor as a percentage, such as 20 for 20 percent, converted
            // from decimal.
            input[43] = safetyFactor;

            input[77] = 1; // Circuit Type Hairpin

            numberRows = input[14];

            return input;
        }


        // A -> Battery ID
        public static double? TranslateCoilType(string coilTypeString)
        {
            // Matching is exact and case-sensitive on the first part of the supplier code. Several
            // codes share an id, and any other code returns null.
            double battery = 0;
            switch (coilTypeString)
            {
                case "P40AC":
                    battery = 94;
                    break;
                case "P40AR":
                    battery = 94;
                    break;
                case "P3012AR":
                    battery = 2;
                    break;
                case "P3012AC":
                    battery = 2;
                    break;
                case "P60AR":
                    battery = 1;
                    break;
                case "P30AR":
                    battery = 13;
                    break;
                default:
                    return null;
            }
            return battery;
        }

        // A -> Input Diameter
        public static double? TranslateConnectionDiameter(string connectionDiameterString)
        {
            // Keys include the escaped double-quote inch mark, and mixed fractions use an
            // underscore, so "1 1/4" would already have been split by the space.
            switch(connectionDiameterString)
            {
                case "1/2\"":
                    return 1;
                case "3/4\"":
                    return 2;
               case "1\"":
                    return 3;
               case "1_1/4\"":
                    return 4;
               case "1_1/2\"":
                    return 5;
               case "2\"":
                    return 6;
               case "2_1/2\"":
                    return 7;
               case "3\"":
                    return 8;
               case "4\"":
                    return 9;
               case "5\"":
                    return 10;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Water and both glycols share id 1, because the glycol is described separately through
        /// the antifreeze slots. A value outside the listed cases returns null, which ToDbmInput
        /// turns into 1.
        /// </summary>
        public static double? TranslateFluidType(FluidTypes fluidTypeInput)
        {
            double? fluidType = 1;
            switch (fluidTypeInput)
            {
                case FluidTypes.Water:
                    fluidType = 1;
                    break;
                case FluidTypes.Eglycol:
                    fluidType = 1;
                    break;
                case FluidTypes.Pglycol:
                    fluidType = 1;
                    break;
                case FluidTypes.R134A:
                    fluidType = 4;
                    break;
                case FluidTypes.R404A:
                    fluidType = 13;
                    break;
                case FluidTypes.R407c:
                    fluidType = 12;
                    break;
                case FluidTypes.R410A:
                    fluidType = 16;
                    break;
                default:
                    return null;
            }
            return fluidType;
        }

        /// <summary>
        /// Returns 0 for water and refrigerants, 1 or 2 for the glycols, and null for unlisted
        /// values. ToDbmInput writes antifreeze slots only for a value above 0.
        /// </summary>
        public static double? TranslateAntiFreezeType(FluidTypes antiFreezeTypeInput)
        {
            double? antiFreezeType = 0;
            switch (antiFreezeTypeInput)
            {
                case FluidTypes.Water:
                    antiFreezeType = 0;
                    break;
                case FluidTypes.Eglycol:
                    antiFreezeType = 1;
                    break;
                case FluidTypes.Pglycol:
                    antiFreezeType = 2;
                    break;
                case FluidTypes.R134A:
                    antiFreezeType = 0;
                    break;
                case FluidTypes.R404A:
                    antiFreezeType = 0;
                    break;
                case FluidTypes.R407c:
                    antiFreezeType = 0;
                    break;
                case FluidTypes.R410A:
                    antiFreezeType = 0;
                    break;
                default:
                    return null;
            }
            return antiFreezeType;
        }

        /// <summary>
        /// The double is truncated toward zero before matching, so 3050.7 becomes 3050 and maps to
        /// the 3000-series text. Code 0 and anything outside 1000–7999, such as 500 or 8000, return
        /// null, which Calculate still stores as the message text.
        /// </summary>
        public static string TranslateDllCode(double code)
        {
            int codeInt = (int)code;
            switch(codeInt)
            {
                case 0:
                    return null;
                default:
                    break;
            }
            // Each thousand-wide band maps to one fixed text, and the digits within a band are
            // ignored.
            if ((codeInt >= 1000) && (codeInt <= 1999)) return "Okänt fel";
            if ((codeInt >= 2000) && (codeInt <= 2999)) return "Ospecificerat fel";
            if ((codeInt >= 3000) && (codeInt <= 3999)) return "Vätskeflöde över/under tillåtet värde";
            if ((codeInt >= 4000) && (codeInt <= 4999)) return "Otillåten temperaturskillnad";
            if ((codeInt >= 5000) && (codeInt <= 5999)) return "Önskad kapacitet för stor";
            if ((codeInt >= 6000) && (codeInt <= 6999)) return "Evighetsloop i kalkyleringen";
            if ((codeInt >= 7000) && (codeInt <= 7999)) return "Vätskemängd för stor";
            return null;
        }
    }
}
