/*
 * Selects a heating or cooling coil for an air handling unit by running each catalogue entry for
 * the unit's size code and coil supplier through that supplier's calculation, then filtering and
 * ranking the results. The shared _xml field holds the entry being worked on; the supplier
 * calculators read this part and write their obtained values back into its properties, which
 * Calculate copies into a CoilResult per entry. After filtering by outlet temperature, fluid
 * pressure drop and an air speed window, the winning entry is put back into _xml and recalculated
 * so the part's properties describe the chosen coil. ArtNo, Count, SupplierCodeRequested and
 * SoundImpact all read _xml, which stays null until Calculate assigns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AirCon.Suppliers;
using System.Windows.Forms;

namespace AirCon.Data
{
    public class CoilPart : BasePart
    {
        /// <summary>
        /// Starting air speed window; Calculate resets both bounds to these values and lowers them
        /// in 0.25 steps until some candidate fits.
        /// </summary>
        private static double MINAIRSPEED = 1.75;
        private static double MAXAIRSPEED = 2.25;
        private CoilValues _xml;
        /// <summary>
        /// Multiplier applied to WebPrice in Price; at 1 it leaves the price unchanged.
        /// </summary>
        private double COILPRICEFACTOR = 1;
        private double _minAirSpeed = MINAIRSPEED;
        private double _maxAirSpeed = MAXAIRSPEED;
        /// <summary>
        /// Stored per coil; the NominalCapacity and MaxCapacity getters multiply by Count.
        /// </summary>
        private decimal _nominalCapacity;
        private decimal _maxCapacity;
        public override string PartName
        {
            get
            {
                string name = "";
                // Coil types other than Cooler and Heater give an empty name.
                switch (this.Coiltype)
                {
                    case CoilTypes.Cooler: name = Language._("Efterkylningsbatteri"); break;
                    case CoilTypes.Heater: name = Language._("Eftervärmningsbatteri"); break;
                }
                return name;
            }
        }

        public override string ArtNo
        {
            get
            {
                string artNo = _xml.ArtNo;
                if ((airdimdata != null) && (_xml.ArtNo != null))
                {
                    // The {inspectionside} placeholder becomes V for a left inspection side and H
                    // for any other side; without airdimdata the template is returned unchanged.
                    artNo = _xml.ArtNo.Replace("{inspectionside}", (airdimdata.Side == InspectionSide.Left ? "V" : "H"));
                }
                return artNo;
            }
        }
        public decimal CoilWeight = 0;
        public decimal CoilVolume = 0;
        public virtual CoilTypes Coiltype { get { return CoilTypes.Heater; } }
        public virtual MountTypes Mount { get { return MountTypes.None; } }
        public decimal AirFlow { get { return airdimdata.SupplyAirFlow; } }
        public int Count
        {
            // A count of zero or less is read as one coil, so Weight, Volume, Price and capacities
            // are never zeroed by the count.
            get { if (_xml.Count > 0) return _xml.Count; else return 1; }
        }
        public decimal MaxAirFlow { get { return this.airdimdata.SupplyAirFlow2; } }
        public InspectionSide ConnectionSide { get { return this.airdimdata.Side; } }
        public virtual decimal AirInTemp { get; set; }
        public virtual decimal AirInRelHumidity { get; set; }
        public virtual decimal AirOutTemp { get; set; }
        public virtual decimal FluidOutTemp { get; set; }
        public virtual decimal FluidInTemp { get; set; }
        public virtual decimal FluidFlow { get; set; }
        public virtual decimal Efficiency { get; set; }
        public virtual FluidTypes FluidType { get; set; }
        public virtual decimal FluidPercent { get; set; }
        public virtual decimal FluidPressDropMax { get; set; }
        public virtual decimal EvaporatingTemp { get; set; }
        public virtual bool IsDX { get; set; }
        public virtual decimal NoTubeRows { get; set; }
        public virtual decimal FinSpacing { get; set; }
        /// <summary>
        /// True whenever the current catalogue entry carries a supplier code.
        /// </summary>
        public bool DoMaxCalc { get { return !String.IsNullOrEmpty(this.SupplierCodeRequested); } }

        public decimal AirOutTempObt { get; set; }
        public decimal AirOutMaxTempObt { get; set; }
        public decimal AirOutRelHumidity { get; set; }
        public decimal AirVelocity { get; set; }
        public decimal FluidOutTempObt { get; set; }
        public decimal FluidFlowObt { get; set; }
        public decimal FluidInTempObt { get; set; }
        public decimal AirVelocityObt { get; set; }
        public decimal MaxAirVelocity
        {
            get
            {
                // Scales the obtained velocity by the flow ratio, e.g. AirFlow 2000, MaxAirFlow
                // 2500, AirVelocityObt 2.0 gives 2500 / 2000 * 2.0 = 2.5; when MaxAirFlow is below
                // AirFlow, Max keeps the ratio at 1.
                return Math.Max(AirFlow, MaxAirFlow) / AirFlow * AirVelocityObt;
            }
        }
        public decimal FluidPressureDrop { get; set; }
        public decimal NominalCapacity
        {
            get { return _nominalCapacity * Count; }
            set { _nominalCapacity = value; }
        }
        public decimal MaxCapacity
        {
            get { return _maxCapacity * Count; }
            set { _maxCapacity = value; }
        }
        public int RowCount { get; set; }
        public string ConnIn { get; set; }
        public string ConnOut { get; set; }
        public virtual string SupplierCodeRequested
        {
            get { return _xml.Code; }            
        }
        public string SupplierCodeObt { get; set; }
        public override decimal Weight
        {
            get { return this.CoilWeight * Count; }
        }
        public decimal Volume
        {
            get { return this.CoilVolume * Count; }
        }
        public int WebPriceError = 0;
        public decimal Price
        {
            get
            {
                // Math.Round with no mode rounds midpoints to even, so WebPrice 612.25 with Count
                // 2 gives 1224.5, which becomes 1224.
                return Math.Round((decimal)(WebPrice * COILPRICEFACTOR) * Count);
            }
        }
        public double AirSensibleCapacity { get; set; }
        public double WebPrice;

        /// <summary>
        /// Every constructor chains here, so either argument may be null, but Calculate and the
        /// flow, side and price properties need airdimdata.
        /// </summary>
        public CoilPart(AirStream aStream, AirDimData data)
            : base(aStream, data)
        {
        }
        public CoilPart(AirStream aStream)
            : this(aStream, null)
        {

        }
        public CoilPart(AirDimData data)
            : this(null, data)
        {
        }
        public CoilPart()
            : this(null, null)
        {
        }
        public override void Calculate()
        {
            // DBM setup runs once per Calculate call, before any candidate is calculated.
            if(airdimdata.CoilSupplier == CoilSuppliers.DBM)
            {
                DBMCoil.Init();
            }
            this.Messages.Clear();
            // Each entry is wrapped in a CoilResult whose numeric fields stay zero unless a
            // calculation succeeds; the zero air speed is how failed entries are recognised later.
            List<CoilValues> orgCandidates = StaticData.GetCoilSelectValues(Coiltype, airdimdata.CoilSupplier, this.airdimdata.SizeCode);
            List<CoilResult> candidates = new List<CoilResult>();
            foreach (CoilValues xml in orgCandidates)
            {
                CoilResult res = new CoilResult();
                res.Xml = xml;
                candidates.Add(res);
            }
            Aircoil.GetWebPrice = false;
            for (int i = 0; i < candidates.Count; i++)
            {
                // _xml must point at the candidate before the supplier call, because the
                // calculator reads this part's catalogue values.
                _xml = candidates[i].Xml;
                string err = "";
                if (airdimdata.CoilSupplier == CoilSuppliers.Aircoil)
                {
                    Aircoil.Calculate(this);
                    switch (AirCon.Suppliers.Aircoil.DllResult)
                    {
                        case 0:
                            err = Aircoil.DllMsg;
                            // This message is treated as no error, so no dialog appears and the
                            // candidate keeps its zero results.
                            if (err == "No valid result found") err = "";
                            break;
                        // Result 1 is a successful calculation; a failed price lookup shows a
                        // message but the calculated values are still recorded.
                        case 1:
                            if (Aircoil.PriceResult != 0)
                                err = Language._("Kan inte hämta pris för batteri");
                            CoilResult candidate = candidates[i];
                            candidate.Type = Coiltype;
                            candidate.AirOutTemp = (double)this.AirOutTempObt;
                            candidate.AirPressure = (double)PressureDrop;
                            candidate.AirSpeed = (double)AirVelocity;
                            candidate.MaxAirSpeed = (double)MaxAirVelocity;
                            candidate.FluidPressureDrop = (double)FluidPressureDrop;
                            break;
                        default:
                            err = Language._("Felkod vid batteriberäkning") + ":  " + AirCon.Suppliers.Aircoil.DllResult;
                            break;
                    }
                }
                else if (airdimdata.CoilSupplier == CoilSuppliers.DBM)
                {
                    DBMCoil.Calculate(this);
                    switch (DBMCoil.ResultCode)
                    {
                        case 0: //OK
                            CoilResult candidate = candidates[i];
                            candidate.Type = Coiltype;
                            candidate.AirOutTemp = (double)this.AirOutTempObt;
                            candidate.AirPressure = (double)PressureDrop;
                            candidate.AirSpeed = (double)AirVelocity;
                            candidate.MaxAirSpeed = (double)MaxAirVelocity;
                            candidate.FluidPressureDrop = (double)FluidPressureDrop;
                            break;
                        default:
                            err = "Felkod vid batteriberäkning: " + DBMCoil.ResultCode;
                            break;
                    }
                }
                else
                {
                    throw new ApplicationException("Invalid coil supplier");
                }
                // Each failing candidate opens its own modal dialog, so several failures interrupt
                // the loop one after another.
                if (err != "")
                    MessageBox.Show(err);
            }
            // Holds the catalogue count before filtering; the final recalculation depends on it.
            int len = candidates.Count;
            // Candidates left with zero air speed are dropped; if every one failed, only the first
            // is kept so the later steps still have an entry.
            if (candidates.Any(x => !x.AirSpeed.Equals(0.0)))
                candidates = candidates.Where(x => !x.AirSpeed.Equals(0.0)).ToList();
            else
                candidates = new List<CoilResult>() { candidates.First() };
            // Each filter keeps the matching candidates, or if none match, only the single closest
            // one, so filtering never empties the list. For a heater with target 22 and results
            // 20.5 and 21.8, only 21.8 is kept.
            if (Coiltype == CoilTypes.Heater)
            {
                if (candidates.Any(x => (decimal)x.AirOutTemp >= this.AirOutTemp))
                    candidates = candidates.Where(x => (decimal)x.AirOutTemp >= this.AirOutTemp).ToList();
                else
                    candidates = new List<CoilResult> { candidates.OrderByDescending(x => x.AirOutTemp).First() };
            }
            else if (Coiltype == CoilTypes.Cooler)
            {
                if (candidates.Any(x => (decimal)x.AirOutTemp <= this.AirOutTemp))
                    candidates = candidates.Where(x => (decimal)x.AirOutTemp <= this.AirOutTemp).ToList();
                else
                    candidates = new List<CoilResult> { candidates.OrderBy(x => x.AirOutTemp).First() };
               
            }
            // Keeps candidates within FluidPressDropMax, or else only the one with the lowest
            // fluid pressure drop.
            if (candidates.Any(x => (decimal)x.FluidPressureDrop <= this.FluidPressDropMax))
                candidates = candidates.Where(x => (decimal)x.FluidPressureDrop <= this.FluidPressDropMax).ToList();
            else
                candidates = new List<CoilResult> { candidates.OrderBy(x => x.FluidPressureDrop).First() };
            bool gotCandidatesOk = false;
            _minAirSpeed = MINAIRSPEED;
            _maxAirSpeed = MAXAIRSPEED;
            // Windows tried are 1.75–2.25, 1.5–2.0 and so on down to 0.5–1.0; if none fits, the
            // loop stops with the untested 0.25–0.75 window left in the fields, and the sort below
            // uses that window.
            while (!gotCandidatesOk && (_minAirSpeed > 0.25))
            {
                foreach (CoilResult candidate in candidates)
                {
                    if (candidate.AirSpeedOk(_minAirSpeed, _maxAirSpeed)) gotCandidatesOk = true;
                }
                if (!gotCandidatesOk)
                {
                    _minAirSpeed -= 0.25;
                    _maxAirSpeed -= 0.25;
                }
            }
            // Order: candidates inside the air speed window come first; then one whose third
            // dash-separated article segment matches the unit's other coil (the cooler for a
            // heater, the heater for a cooler); then the lowest air pressure drop.
            candidates.Sort(new Comparison<CoilResult>(
                delegate(CoilResult r1, CoilResult r2)
                {
                    if (r1.AirSpeedOk(_minAirSpeed, _maxAirSpeed) != r2.AirSpeedOk(_minAirSpeed, _maxAirSpeed))
                        return -1 * r1.AirSpeedOk(_minAirSpeed, _maxAirSpeed).CompareTo(r2.AirSpeedOk(_minAirSpeed, _maxAirSpeed));
                    else
                    {
                        if (candidates.Count > 0)
                        {
                            if (Coiltype == CoilTypes.Heater && airdimdata.AirUnit.CoolerCoil != null && airdimdata.AirUnit.CoolerCoil.ArtNo != null && r1.Xml.ArtNo != null && r2.Xml.ArtNo != null)
                            {
                                string[] cooler = airdimdata.AirUnit.CoolerCoil.ArtNo.Split('-');
                                string[] c1 = r1.Xml.ArtNo.Split('-');
                                string[] c2 = r2.Xml.ArtNo.Split('-');
                                if (cooler[2] == c1[2] && c1[2] != c2[2]) return -1;
                                else if (cooler[2] == c2[2] && c1[2] != c2[2]) return 1;
                            }
                            else if (Coiltype == CoilTypes.Cooler && airdimdata.AirUnit.HeaterCoil != null && airdimdata.AirUnit.HeaterCoil.ArtNo != null && r1.Xml.ArtNo != null && r2.Xml.ArtNo != null)
                            {
                                string[] heater = airdimdata.AirUnit.HeaterCoil.ArtNo.Split('-');
                                string[] c1 = r1.Xml.ArtNo.Split('-');
                                string[] c2 = r2.Xml.ArtNo.Split('-');
                                if (heater[2] == c1[2] && c1[2] != c2[2]) return -1;
                                else if (heater[2] == c2[2] && c1[2] != c2[2]) return 1;
                            }
                        }
                        return r1.AirPressure.CompareTo(r2.AirPressure);
                    }
                }
            ));
            // The best-ranked entry becomes the part's catalogue entry.
            _xml = candidates.First().Xml;
            // The loop's last calculation was for the last candidate, not necessarily the chosen
            // one, so with more than one entry the supplier runs again to refresh the part's
            // properties; with one entry they already hold its values.
            if (len > 1)
            {
                this.Messages.Clear();
                if (airdimdata.CoilSupplier == CoilSuppliers.Aircoil)
                {
                    Aircoil.Calculate(this);
                }
                else if(airdimdata.CoilSupplier == CoilSuppliers.DBM)
                {
                    DBMCoil.Calculate(this);
                }
            }
        }
        public override SoundData SoundImpact(AirFlows point)
        {
            SoundData sound = new SoundData();
            if (point == AirFlows.Supply || point == AirFlows.Extract)
                StaticData.TryGetSoundFromTable(_xml.SoundId, sound);
            return sound;
        }
    }
}
