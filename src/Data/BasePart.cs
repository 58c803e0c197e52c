using System.Collections.Generic;
using System.Xml.Serialization;

namespace AirCon.Data
{
    /// <summary>
    /// Base of every part of a unit: a part belongs to an air stream (or none) and reads its input
    /// from the unit's dimensioning data.
    /// </summary>
    public class BasePart
    {
        protected AirDimData airdimdata;
        protected AirStream airstream;
        private readonly List<CalculationMessage> messages = new List<CalculationMessage>();

        public BasePart(AirStream aStream, AirDimData aData)
        {
            airstream = aStream;
            airdimdata = aData;
        }

        public virtual string PartName { get { return ""; } }

        public virtual string ArtNo { get { return ""; } }

        [XmlIgnore]
        public string SupplierArtNo { get; set; }

        public virtual string SoundId { get { return ""; } }

        public virtual string LayerName { get { return ""; } }

        [XmlIgnore]
        public virtual decimal PressureDrop { get; set; }

        public virtual decimal ForcePressureDrop { get { return PressureDrop; } }

        public virtual decimal Weight { get { return 0; } }

        [XmlIgnore]
        public List<CalculationMessage> Messages { get { return messages; } }

        public virtual SoundData SoundImpact(AirFlows point)
        {
            return new SoundData();
        }

        public virtual void Calculate()
        {
        }

        public void SetData(AirDimData aData)
        {
            airdimdata = aData;
        }
    }

    /// <summary>
    /// A named list of parts; AccumulatedPressDrop sums the parts' drops as they are calculated.
    /// </summary>
    public class PartList
    {
        public string Name { get; private set; }
        public List<BasePart> Parts { get; set; }
        public double AccumulatedPressDrop { get; set; }

        public PartList(string name)
        {
            Name = name;
            Parts = new List<BasePart>();
        }

        public void Add(BasePart part)
        {
            Parts.Add(part);
        }
    }

    /// <summary>
    /// The supply or exhaust stream of a unit.
    /// </summary>
    public class AirStream : PartList
    {
        public AirStreamType Type { get; private set; }
        public AirHandlingUnit ahu;

        public AirStream(string name, AirStreamType type, AirHandlingUnit aAhu) : base(name)
        {
            Type = type;
            ahu = aAhu;
        }

        /// <summary>
        /// Internal pressure drop of the stream that its fan works against: the unit's total drop
        /// on this side.
        /// </summary>
        public double TotalPressure
        {
            get { return (double)(Type == AirStreamType.Supply ? ahu.SupplyTotalPressDrop : ahu.ExhaustTotalPressDrop); }
        }

        /// <summary>
        /// Air temperature after the heat exchanger in winter; the outdoor temperature when the
        /// unit has no exchanger.
        /// </summary>
        public double AccumulatedTemperature
        {
            get { return ahu.VVX != null ? ahu.VVX.SupplyAirTempObt : (double)ahu.airdimdata.OutDoorAirTempWinter; }
        }
    }
}
