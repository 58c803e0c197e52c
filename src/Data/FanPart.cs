/*
 * Models one fan section of an air stream. When built with AirDimData, the constructor loads the
 * catalogue row (xml) for the series, size and fan type, and sums the weights of the matching
 * articles. The airflow and pressure properties turn the unit's design data into a per-fan duty
 * point. A supplier calculator receives this part and fills the public result fields. Kfactor,
 * FanSfp and CapacityLeft then combine those results with the fan count. Members that read xml
 * need the part to have been built with AirDimData.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AirCon.Suppliers;

namespace AirCon.Data
{
    public class FanPart : BasePart
    {
        /// <summary>
        /// Hides BasePart.SupplierArtNo with new, so code holding this object as a BasePart reads
        /// the base member, not this one.
        /// </summary>
        public new string SupplierArtNo { get; set; }
        public override string ArtNo { get { return Supplier == FanSuppliers.gebhardt ? SupplierArtNo : xml.artno; } }

        private string supplierName
        {
            get
            {
                // Any supplier other than FanSuppliers.gebhardt falls through to the second
                // display name.
                return Supplier == FanSuppliers.gebhardt ? "Nicotra-Gebhardt" : "ebmPapst"; 
            }
        }

        public override string PartName
        {
            get 
            {
                // Built from ArtNo, so a subclass that overrides ArtNo also changes this label.
                return Language._("Fläkt") + ": " + supplierName + " " + ArtNo;
            }
        }

        public override decimal Weight
        {
            get 
            {
                // Weight is FanWeight, the article weight sum set in the constructor, which stays
                // 0 for a part built without AirDimData.
                return FanWeight; 
            }
        }

        public virtual int Count
        {
            get 
            {
                // Number of identical fans in the section, taken from the catalogue row. The flow
                // properties divide by it, and the totals, Kfactor and sound multiply by it.
                return xml.count;
            }
        }

        /// <summary>
        /// Catalogue row for the current fan. FanSelectPart replaces it for each candidate it
        /// tries.
        /// </summary>
        protected FanValues xml;
        protected AirDimData Data = null;

        public decimal FanWeight = 0;

        /// <summary>
        /// Inputs and results for the supplier calculation. A Speed still at 0 after Calculate
        /// counts as no fan found, and the fields ending in 2 belong to the second operating point.
        /// </summary>
        public double AirDensity = 1.2d;
        public double AirTemperature = 20d;
        public int Voltage = 0;
        public double SupplierKfactor = 0d;
        public double DynPressure = 0d;
        public double TotalPressure = 0d;
        public double Speed = 0d;
        public double Speed2 = 0d;
        public double Current = 0d;
        public double ControlVoltage = 0d;
        public double TotalEfficiency = 0d;
        public double ShaftPower = 0d;
        public double ShaftPowerClean = 0d;
        public double PowerOutput = 0d;
        public double NominalSpeed = 0d;
        public double MotorEfficiency = 0d;
        public double MaxCurrent = 0d;
        public SoundData SoundPowerIn = new SoundData();
        public SoundData SoundPowerOut = new SoundData();
        public double SoundPowerInA = 0d;
        public double SoundPowerOutA = 0d;
        public double VoltageLo = 0d;
        public double VoltageHi = 0d;
        public double SupplierCapacityLeft = 0d;
        public double SupplierCapacityLeft2 = 0d;

        /// <summary>
        /// A null aData skips the catalogue lookup, leaving xml null and FanWeight 0.
        /// </summary>
        public FanPart(AirStream aStream, AirDimData aData)
            : base(aStream, aData)
        {
            this.Data = aData;
            if (this.Data != null)
            {
                xml = StaticData.GetFanValues(new FanKey(this.Data.AggSerie, this.Data.AggSize, this.Data.FanType));
                Article[] art = StaticData.GetArticleValues(xml.artno);
                // Sums every article row returned for the catalogue artno, so a fan made of
                // several articles gets their combined weight.
                this.FanWeight = art.Sum(x => x.weight);
            }
        }

        public FanPart(AirStream aStream) : this(aStream, null) { }
        public FanPart(AirDimData aData) : this(null, aData) { }
        public FanPart() : this(null, null) { }

        public FanSuppliers Supplier{
            get { return xml.supplier; }
        }

        public virtual string SupplierId {
            get { return xml.catalog_id; }
        }

        public virtual string CalculateId {
            get { return xml.calculate_id; }
        }

        public virtual string CatalogId {
            get { return xml.catalog_id; }
        }

        /// <summary>
        /// Per-fan flow: the stream's design flow divided by Count, where a Count of 0 is treated
        /// as 1. For example, a supply flow of 3000 with Count 2 gives 1500. Stream types other
        /// than Exhaust and Supply give 0.
        /// </summary>
        public double AirFlow 
        { 
            get
            {
                switch (this.airstream.Type)
                {
                    case AirStreamType.Exhaust:
                        return (double)(this.airdimdata.ExhaustAirFlow / (Count > 0 ? Count : 1));
                    case AirStreamType.Supply:
                        return (double)(this.airdimdata.SupplyAirFlow / (Count > 0 ? Count : 1));
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// The larger of the first and second design flows, each split over Count in the same way
        /// as AirFlow.
        /// </summary>
        public double MaxAirFlow
        {
            get
            {
                switch (this.airstream.Type)
                {
                    case AirStreamType.Exhaust:
                        return (double)Math.Max(this.airdimdata.ExhaustAirFlow / (Count > 0 ? Count : 1), this.airdimdata.ExhaustAirFlow2 / (Count > 0 ? Count : 1));
                    case AirStreamType.Supply:
                        return (double)Math.Max(this.airdimdata.SupplyAirFlow / (Count > 0 ? Count : 1), this.airdimdata.SupplyAirFlow2 / (Count > 0 ? Count : 1));
                    default:
                        return 0;
                }
            }
        }       

        /// <summary>
        /// Required pressure: the stream's external design pressure plus its ZZ term plus the
        /// internal TotalPressure of the air stream. It is not divided by Count.
        /// </summary>
        public double AirPressure
        {
            get
            {
                switch (this.airstream.Type)
                {
                    case AirStreamType.Exhaust:
                        return (double)this.airdimdata.ExtractAirPressure + (double)this.airdimdata.ExhaustAirPressureZZ + this.airstream.TotalPressure;
                    case AirStreamType.Supply:
                        return (double)this.airdimdata.SupplyAirPressure + (double)this.airdimdata.OutDoorAirPressureZZ + this.airstream.TotalPressure;
                }
                return 0;
            }
        }

        /// <summary>
        /// AirPressure with the second point's external pressure added only where it exceeds the
        /// first. Example: 300 and 350 adds 50; 300 and 250 adds 0.
        /// </summary>
        public double MaxAirPressure
        {
            get
            {
                switch (this.airstream.Type)
                {
                    case AirStreamType.Exhaust:
                        return (double)this.airdimdata.ExtractAirPressure + (double)this.airdimdata.ExhaustAirPressureZZ + this.airstream.TotalPressure + (double)Math.Max(this.airdimdata.ExtractAirPressure2 - this.airdimdata.ExtractAirPressure, 0);
                    case AirStreamType.Supply:
                        return (double)this.airdimdata.SupplyAirPressure + (double)this.airdimdata.OutDoorAirPressureZZ + this.airstream.TotalPressure + (double)Math.Max(this.airdimdata.SupplyAirPressure2 - this.airdimdata.SupplyAirPressure, 0);
                }
                return 0;
            }
        }

        /// <summary>
        /// Same sum as AirPressure, but the filter's DimPressureDrop is replaced by its
        /// PressureDrop. For example, 400 with a dim drop of 150 and a drop of 50 gives 300. With
        /// no filter, both terms are 0 and the result equals AirPressure.
        /// </summary>
        public double AirPressureClean
        {
            get
            {
                switch (this.airstream.Type)
                {
                    case AirStreamType.Exhaust:
                        {
                            // Aktuellt filtertryckfall från tabellvärde
                            var dimPressure = this.airstream.ahu.ExhaustFilter != null ? (double)this.airstream.ahu.ExhaustFilter.DimPressureDrop : 0d;
                            var pressure = this.airstream.ahu.ExhaustFilter != null ? (double)this.airstream.ahu.ExhaustFilter.PressureDrop : 0d;
                            return (double)this.airdimdata.ExtractAirPressure + (double)this.airdimdata.ExhaustAirPressureZZ + this.airstream.TotalPressure - dimPressure + pressure;
                        }
                    case AirStreamType.Supply:
                        {
                            // Aktuellt filtertryckfall från tabellvärde
                            var dimPressure = this.airstream.ahu.SupplyFilter != null ? (double)this.airstream.ahu.SupplyFilter.DimPressureDrop : 0d;
                            var pressure = this.airstream.ahu.SupplyFilter != null ? (double)this.airstream.ahu.SupplyFilter.PressureDrop : 0d;
                            return (double)this.airdimdata.SupplyAirPressure + (double)this.airdimdata.OutDoorAirPressureZZ + this.airstream.TotalPressure - dimPressure + pressure;
                        }
                }
                return 0;
            }
        }

        public string VoltageStr { get { return xml.voltage; } }

        /// <summary>
        /// A positive SupplierKfactor from the calculation takes precedence over the catalogue
        /// kfactor; either one is multiplied by Count to give the section value. For example, 60
        /// with Count 2 gives 120.
        /// </summary>
        public decimal Kfactor { 
            get
            {
                return SupplierKfactor > 0 ? (decimal)(SupplierKfactor * Count) : xml.kfactor * Count;
            }
        }

        /// <summary>
        /// ShaftPower is per fan, so the section total multiplies it by Count.
        /// </summary>
        public double TotalShaftPower
        {
            get { return this.ShaftPower * this.Count; }
        }

        public double TotalShaftPowerClean
        {
            get { return this.ShaftPowerClean * this.Count; }
        }

        /// <summary>
        /// Reports the combined sound of Count equal fans only at the two points on this fan's own
        /// stream: inlet power at Extract or Outdoor, and outlet power at Exhaust or Supply. Every
        /// other combination returns an empty SoundData.
        /// </summary>
        public override SoundData SoundImpact(AirFlows point)
        {
            SoundData sound = new SoundData();
            switch(point)
            {
                case AirFlows.Extract:
                    if (this.airstream.Type.Equals(AirStreamType.Exhaust)) sound = this.SoundPowerIn.MultiplySoundPowerForEqualSources(this.Count);
                    break;
                case AirFlows.Exhaust:
                    if (this.airstream.Type.Equals(AirStreamType.Exhaust)) sound = this.SoundPowerOut.MultiplySoundPowerForEqualSources(this.Count); 
                    break;
                case AirFlows.Outdoor:
                    if (this.airstream.Type.Equals(AirStreamType.Supply)) sound = this.SoundPowerIn.MultiplySoundPowerForEqualSources(this.Count); 
                    break;
                case AirFlows.Supply:
                    if (this.airstream.Type.Equals(AirStreamType.Supply)) sound = this.SoundPowerOut.MultiplySoundPowerForEqualSources(this.Count); 
                    break;

            }
            return sound;
        }

        public decimal FanEffect
        {
            get
            {
                return (decimal)(ShaftPower);
            }
        }

        /// <summary>
        /// Per-fan shaft power over per-fan AirFlow, which equals the section total over the total
        /// flow. FanSelectPart ranks its candidates by this value.
        /// </summary>
        public decimal FanSfp
        {
            get
            {
                return (decimal)((ShaftPower) / AirFlow);
            }
        }

        public decimal FanEffectClean
        {
            get
            {
                return (decimal)(ShaftPowerClean);
            }
        }

        public decimal FanSfpClean
        {
            get
            {
                return (decimal)((ShaftPowerClean) / AirFlow);
            }
        }

        /// <summary>
        /// Requires Application.OpenForms[0] to be a Form1 for the progress text. Only
        /// FanSuppliers.ebm is calculated here; for any other supplier, the result fields keep
        /// their current values before the Speed check.
        /// </summary>
        public override void Calculate()
        {

            Form1 mainForm = (Form1)Application.OpenForms[0];
            mainForm.ShowProgress(Language._("Beräknar fläkt för") + " " + Language._(airstream.Name));

            switch (Supplier)
            {
                case FanSuppliers.ebm:
                    var ebm = new EbmPapst();
                    ebm.Calculate(this, false, null);
                    break;
            }

            if (this.Speed == 0)
            {
                string errMsg = "";
                MessageBox.Show(Language._("Fläkten klarar inte aktuellt flöde och tryck!") + errMsg, this.airstream.Name);
            }
        }

        /// <summary>
        /// Reserve in percent. A positive supplier value is rounded and used as it is; otherwise
        /// the reserve is derived from how far Speed is below NominalSpeed. For example, 1500
        /// nominal and 1200 actual gives 20. With neither value set, the result is 0.
        /// </summary>
        public int CapacityLeft
        {
            get {
                if (SupplierCapacityLeft > 0) return (int)Math.Round(SupplierCapacityLeft);
                else if (NominalSpeed > 0) return (int)Math.Round((NominalSpeed - Speed) / NominalSpeed * 100d);
                else return 0;
            }
        }

        /// <summary>
        /// Same rule for the second operating point, using SupplierCapacityLeft2 and Speed2.
        /// </summary>
        public int CapacityLeft2
        {
            get
            {
                if (SupplierCapacityLeft2 > 0) return (int)Math.Round(SupplierCapacityLeft2);
                else if (NominalSpeed > 0) return (int)Math.Round((NominalSpeed - Speed2) / NominalSpeed * 100d);
                else return 0;
            }
        }

        
    }
}
