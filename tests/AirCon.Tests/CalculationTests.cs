/*
 * Integration tests that drive the program's main window. Each test opens a shown Form1 on its own
 * STA thread and fills the form's current unit with a series, a size, one flow for all four air
 * streams, a water heater and a chilled-water cooler. It then runs the unit calculation and a
 * full, quiet selection of both fans, and checks that temperatures, pressures, fan speeds and
 * sound levels stay in plausible ranges. Further checks cover a flow increase, an exhaust-only
 * unit, locked fans kept across recalculation, and a flow no fan can deliver. The shared
 * "ProductData" collection keeps xUnit from running these tests in parallel with each other.
 */
using System;
using System.Linq;
using AirCon.Data;
using Xunit;

namespace AirCon.Tests
{
    [Collection("ProductData")]
    public class CalculationTests
    {
        /// <summary>
        /// Runs the job on its own thread, as the program runs it on its window's thread: the web
        /// service client completes its calls on pool threads, which the test runner keeps busy.
        /// </summary>
        internal static void OnWindowThread(Action<Form1> job)
        {
            // Written on the worker thread and read after Join. An exception left unhandled on
            // that thread would end the whole test process instead of failing this test.
            Exception failure = null;
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    using (var form = new Form1())
                    {
                        form.Show();
                        job(form);
                        // The trace window of advanced mode goes with the main window.
                        foreach (var owned in form.OwnedForms)
                            owned.Close();
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            // Windows Forms windows expect a single-threaded apartment, and SetApartmentState has
            // to be called before Start, otherwise it throws.
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Rethrown with failure.ToString() as the message, so the worker thread's original
            // stack trace appears in the test output.
            if (failure != null)
                throw new Exception(failure.ToString(), failure);
        }

        private static AirDimData Unit(Form1 form, AggSeries serie, string size, decimal flow)
        {
            AirDimData data = form.CurrentUnit;
            data.AggSerie = serie;
            data.AggSize = size;
            // Null calculate ids leave both fans unlocked, so each calculation searches its fans
            // anew. LockedFansAreKeptWhenTheUnitIsCalculatedAgain sets these ids to keep the
            // selected fans.
            data.FanSupplyCalculateId = data.FanExhaustCalculateId = null;
            data.SupplyAirFlow = data.ExhaustAirFlow = data.SupplyAirFlow2 = data.ExhaustAirFlow2 = flow;
            data.HeaterType = HeaterTypes.HW;
            data.CoolerType = CoolerTypes.CW;
            return data;
        }

        /// <summary>The unit calculation and the full fan selection, as ConfigPage.FinalCalc runs them.</summary>
        private static AirHandlingUnit Calculate(AirDimData data)
        {
            data.AirUnit.Calculate();
            foreach (FanPart fan in new[] { data.AirUnit.SupplyFan, data.AirUnit.ExhaustFan })
            {
                var select = (FanSelectPart)fan;
                select.Quick = false;
                select.Quiet = true;
                select.Calculate();
            }
            return data.AirUnit;
        }

        private static void AssertPlausible(AirHandlingUnit ahu, FanSuppliers supplier)
        {
            AirDimData data = ahu.airdimdata;
            Assert.InRange(ahu.VVX.TempEfficiency, 50, 90);
            // Each coil and the exchanger must stay between their two driving temperatures: the
            // exchanger between winter outdoor and extract air, the heater between its air inlet
            // and fluid inlet, the cooler between its fluid inlet and air inlet.
            Assert.InRange(ahu.VVX.SupplyAirTempObt, (double)data.OutDoorAirTempWinter, (double)data.ExtractAirTempWinter);
            Assert.InRange(ahu.HeaterCoil.AirOutTempObt, ahu.HeaterCoil.AirInTemp, data.HeaterFluidTempIn);
            Assert.InRange(ahu.CoolerCoil.AirOutTempObt, data.CoolerFluidTempIn, ahu.CoolerCoil.AirInTemp);
            Assert.True(ahu.SupplyTotalPressDrop > 0);
            foreach (FanPart fan in new[] { ahu.SupplyFan, ahu.ExhaustFan })
            {
                Assert.Equal(supplier, fan.Supplier);
                // A speed of 0 marks a failed selection, so this range rejects it.
                // AFlowNoFanCanDeliverGivesSpeedZero therefore checks speed without this method.
                Assert.InRange(fan.Speed, 1, fan.NominalSpeed);
                Assert.True(fan.CapacityLeft > 0);
            }
            Assert.True(ahu.SFPv > 0);
            Assert.True(ahu.SupplySFPv > 0);
            // GetSoundAtPoints must give five points, and the second of them must carry a positive
            // A-weighted level.
            Assert.Equal(5, ahu.GetSoundAtPoints().Count);
            Assert.True(ahu.GetSoundAtPoints()[1].dBA > 0);
        }

        [Fact]
        public void ZizeIUnitIsCalculatedFromItsInputAndFollowsTheFlow()
        {
            OnWindowThread(form =>
            {
                AirHandlingUnit ahu = Calculate(Unit(form, AggSeries.ZizeI, "ZIZE-040i-PX", 0.25m));
                AssertPlausible(ahu, FanSuppliers.ebm);
                // The heater's safety factor is corrected until it reaches its outlet temperature.
                Assert.True(ahu.HeaterCoil.AirOutTempObt >= ahu.HeaterCoil.AirOutTemp);
                // Kept from the 0.25 flow so they can be compared at 0.4: the larger flow must
                // lower the exchanger's temperature efficiency and raise the supply fan's speed.
                double efficiency = ahu.VVX.TempEfficiency, speed = ahu.SupplyFan.Speed;

                ahu = Calculate(Unit(form, AggSeries.ZizeI, "ZIZE-040i-PX", 0.4m));
                AssertPlausible(ahu, FanSuppliers.ebm);
                Assert.True(ahu.VVX.TempEfficiency < efficiency);
                Assert.True(ahu.SupplyFan.Speed > speed);

                // The fans' maximum point holds the ZZ pressure too.
                AirDimData data = Unit(form, AggSeries.ZizeI, "ZIZE-040i-PX", 0.25m);
                data.OutDoorAirPressureZZ = 50;
                data.ExhaustAirPressureZZ = 40;
                ahu = Calculate(data);
                Assert.Equal(ahu.SupplyFan.AirPressure, ahu.SupplyFan.MaxAirPressure);
                Assert.Equal(ahu.ExhaustFan.AirPressure, ahu.ExhaustFan.MaxAirPressure);

                // An exhaust-only unit has no exchanger.
                data.AggType = ExchangerType.Exhaust;
                ahu = Calculate(data);
                Assert.Null(ahu.VVX);
                // Without an exchanger the unit still reports all five sound points and a positive
                // total electric power.
                Assert.Equal(5, ahu.GetSoundAtPoints().Count);
                Assert.True(ahu.TotalElectricPower > 0);
            });
        }

        [Fact]
        public void ZizeIaUsesGebhardtFansAndZizeTEbmFans()
        {
            OnWindowThread(form =>
            {
                // The motor data are read in the number format, whatever the language.
                var thread = System.Threading.Thread.CurrentThread;
                // Swedish formatting uses a decimal comma, so motor data parsed with the current
                // culture instead of invariant rules would come out wrong during this calculation.
                thread.CurrentCulture = new System.Globalization.CultureInfo("sv-SE");
                thread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                AirHandlingUnit ahu = Calculate(Unit(form, AggSeries.ZizeIa, "ZIZE-12ia", 1.0m));
                // The culture goes back to the UI culture right after the calculation, so only the
                // calculation runs under sv-SE and the asserts do not.
                thread.CurrentCulture = thread.CurrentUICulture;
                AssertPlausible(ahu, FanSuppliers.gebhardt);
                // The fan names offered by the fan selection service in this setup all begin with
                // "RLM E6-".
                Assert.StartsWith("RLM E6-", ahu.SupplyFan.ArtNo);
                Assert.True(ahu.SupplyFan.PowerOutput > 1 && ahu.SupplyFan.MaxCurrent > 1);

                ahu = Calculate(Unit(form, AggSeries.ZizeT, "12", 0.45m));
                AssertPlausible(ahu, FanSuppliers.ebm);
            });
        }

        [Fact]
        public void LockedFansAreKeptWhenTheUnitIsCalculatedAgain()
        {
            OnWindowThread(form =>
            {
                foreach (var unit in new[] { Tuple.Create(AggSeries.ZizeI, "ZIZE-060i-PX", 0.5m), Tuple.Create(AggSeries.ZizeIa, "ZIZE-17ia", 1.4m) })
                {
                    AirDimData data = Unit(form, unit.Item1, unit.Item2, unit.Item3);
                    AirHandlingUnit ahu = Calculate(data);
                    // The chosen fans are locked by copying their calculate ids and supplier
                    // article numbers into the input, as a saved unit would hold them.
                    string supplyArtNo = ahu.SupplyFan.ArtNo, exhaustArtNo = ahu.ExhaustFan.ArtNo;
                    data.FanSupplyCalculateId = ahu.SupplyFan.CalculateId;
                    data.FanExhaustCalculateId = ahu.ExhaustFan.CalculateId;
                    data.FanSupplyArticleNumber = ahu.SupplyFan.SupplierArtNo;
                    data.FanExhaustArticleNumber = ahu.ExhaustFan.SupplierArtNo;

                    // A 10 % larger flow (0.5 to 0.55, 1.4 to 1.54) could lead a fresh search to
                    // another fan. The locked fans must stay and still find a running point.
                    data.SupplyAirFlow = data.ExhaustAirFlow = data.SupplyAirFlow2 = data.ExhaustAirFlow2 = unit.Item3 * 1.1m;
                    ahu = Calculate(data);
                    Assert.Equal(supplyArtNo, ahu.SupplyFan.ArtNo);
                    Assert.Equal(exhaustArtNo, ahu.ExhaustFan.ArtNo);
                    // The message names the series and fan, so a failure shows which of the two
                    // units lost its speed.
                    Assert.True(ahu.SupplyFan.Speed > 0, unit.Item1 + " " + ahu.SupplyFan.ArtNo);

                    // With only the supply fan locked, the exhaust fan is searched again.
                    data.FanExhaustCalculateId = null;
                    ahu = Calculate(data);
                    Assert.Equal(supplyArtNo, ahu.SupplyFan.ArtNo);
                    Assert.True(ahu.ExhaustFan.Speed > 0);
                }
            });
        }

        [Fact]
        public void AFlowNoFanCanDeliverGivesSpeedZero()
        {
            OnWindowThread(form =>
            {
                // A ZizeT size "08" unit at 2.5 is beyond every fan. Selection must end with speed
                // 0 on both fans rather than throwing.
                AirHandlingUnit ahu = Calculate(Unit(form, AggSeries.ZizeT, "08", 2.5m));
                Assert.Equal(0, ahu.SupplyFan.Speed);
                Assert.Equal(0, ahu.ExhaustFan.Speed);
            });
        }
    }
}
