using AirCon.Suppliers;

namespace AirCon.Data
{
    /// <summary>
    /// Plate heat exchanger; its measures come from the plate table and it is calculated by
    /// Syvolix. Flows are in l/s, the unit the calculator takes.
    /// </summary>
    public class PlatePart : ExchangerPart
    {
        private PlateValues xml;

        public PlatePart(AirStream aStream, AirDimData Data) : base(aStream, Data)
        {
            if (Data != null)
                xml = StaticData.GetPlateValues(Data.AggSerie, Data.AggSize);
        }

        public override string PartName { get { return "Plattvärmeväxlare"; } }

        public override string SoundId { get { return "VVX"; } }

        public ExchangerMaterial Material { get { return airdimdata.ExchangerMaterial; } }

        public double Length { get { return (double)xml.length; } }
        public double Width { get { return (double)xml.width; } }
        public double Height { get { return (double)xml.height; } }

        public double SupplyAirFlow { get { return (double)airdimdata.SupplyAirFlow * 1000; } }
        public double ExhaustAirFlow { get { return (double)airdimdata.ExhaustAirFlow * 1000; } }
        public double SupplyForceAirFlow { get { return (double)airdimdata.SupplyAirFlow2 * 1000; } }
        public double ExhaustForceAirFlow { get { return (double)airdimdata.ExhaustAirFlow2 * 1000; } }

        public override decimal PressureDrop { get { return (decimal)SupplyAirPressDrop; } }

        public override decimal ForcePressureDrop { get { return (decimal)SupplyAirForcePressDrop; } }

        public override void Calculate()
        {
            Syvolix.Calculate(this);
        }
    }

    /// <summary>
    /// Rotating heat exchanger. No rotor calculator or rotor data exists, so it is not calculated.
    /// </summary>
    public class RotorPart : ExchangerPart
    {
        public RotorPart(AirStream aStream, AirDimData Data) : base(aStream, Data)
        {
        }

        public override string PartName { get { return "Roterande värmeväxlare"; } }
    }
}
