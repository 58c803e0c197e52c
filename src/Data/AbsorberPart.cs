/*
 * Represents a duct sound absorber as a part of an air stream. The constructor fetches the
 * absorber's catalogue values from StaticData once, keyed by the unit's series and size and a
 * channel mount. Those cached values then supply the article number, sound id and pressure drop.
 * The absorber's flow position picks its display name, its layer and where its sound is reported.
 */
using System;
using System.Xml.XPath;

namespace AirCon.Data
{
    /// <summary>
    /// Value key combining aggregate series, size and mount type.
    /// </summary>
    public struct AbsorberKey
    {
        public AggSeries serie;
        public string size;
        public MountTypes type;

        public AbsorberKey(AggSeries aSerie, string aSize, MountTypes aType)
        {
            this.serie = aSerie;
            this.size = aSize;
            this.type = aType;
        }
    }

    class AbsorberPart : BasePart
    {
        // FIELD DECLARATIONS
        private AbsorberValues xml;
        /// <summary>
        /// Flow position where the absorber sits. It selects the name suffix and the layer, and it
        /// is the only point where sound is reported.
        /// </summary>
        private AirFlows position;
        private MountTypes mount;

        // PROPERTY DECLARATIONS
        public override string PartName {
            // If the position matches none of the four cases, the name is just the prefix plus the
            // mount description in parentheses.
            get {
                string name = "Ljuddämpare ";
                switch (position) {
                    case AirFlows.Extract:
                        name += "frånluft";
                        break;
                    case AirFlows.Exhaust:
                        name += "avluft";
                        break;
                    case AirFlows.Outdoor:
                        name += "uteluft";
                        break;
                    case AirFlows.Supply:
                        name += "tilluft";
                        break;
                }
                name += " (" + mount.GetEnumDescription() + ")";
                return name;
            }
        }

        public override string ArtNo {
            get { return xml.artno; }
        }

        // CONSTRUCTORS
        public AbsorberPart(AirStream aStream, AirDimData Data, AirFlows aFlow)
            : base(aStream,Data)
        {
            position = aFlow;
            mount = MountTypes.Channel;
            // Must run after mount is set on the previous line, because the lookup uses it; values
            // are not refreshed later.
            xml = StaticData.GetAbsorberValues(this.airdimdata.AggSerie, this.airdimdata.AggSize, mount);
        }

        // METHOD DECLARATIONS
        public override string SoundId {
            get { return xml.soundid; }
        }

        public override SoundData SoundImpact(AirFlows point)
        {
            SoundData ImpactData = new SoundData();
            // Other points get an empty SoundData, so the absorber adds sound only at its own
            // position.
            if (point == position)
                StaticData.TryGetSoundFromTable(SoundId, ImpactData);
            return ImpactData;
        }
        private double AirFlow
        {
            get {
                // Stream types other than Exhaust and Supply yield 0, which makes PressureDrop 0.
                switch (this.airstream.Type) {
                    case AirStreamType.Exhaust:
                        return (double)this.airdimdata.ExhaustAirFlow;
                    case AirStreamType.Supply:
                        return (double)this.airdimdata.SupplyAirFlow;
                }
                return 0;
            }
        }

        public override string LayerName
        {
            get {
                switch (position) {
                    case AirFlows.Extract:
                        return StaticData.GetLayerName("XAA");
                    case AirFlows.Exhaust:
                        return StaticData.GetLayerName("EAA");
                    case AirFlows.Outdoor:
                        return StaticData.GetLayerName("OAA");
                    case AirFlows.Supply:
                        return StaticData.GetLayerName("SAA");
                }
                // Unmatched positions give an empty layer name.
                return "";
            }
        }

        public override decimal PressureDrop
        {
            get
            {
                double PressLoss;
                double SurfaceArea = (double)xml.area;
                // A zero area returns zero rather than dividing by it.
                if (SurfaceArea.Equals(0d))
                    return Decimal.Zero;
                else
                {
                    // Example: flow 2 over area 0.5 gives velocity 4; 4 squared times pfactor 3
                    // gives 48, then rounded (Math.Round rounds halves to even).
                    double AirVelocity = AirFlow / SurfaceArea;
                    PressLoss = AirVelocity * AirVelocity * (double)xml.pfactor;
                    return (decimal)Math.Round(PressLoss);
                }
            }
        }
    }
}
