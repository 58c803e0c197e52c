/*
 * Damper part for one of the four air flow positions. The constructor stores the position and
 * reads that position's damper mount from AirDimData. Name, article number and layer are then
 * derived from the position, the article through a lookup by position key and unit size code.
 * Pressure drop is computed from the face area and the stream's air flow.
 */
using System;
using System.Linq;

namespace AirCon.Data
{
    public class DamperPart : BasePart
    {
        private AirFlows position;
        private MountTypes mount;

        public override string PartName
        {
            get 
            {
                // The name joins a fixed prefix, a word for the position and the mount's enum
                // description in parentheses; an unlisted position leaves only prefix and mount.
                var ret = "Avstängningsspjäll ";
                switch (position)
                {
                    case AirFlows.Extract:
                        ret += "frånluft";
                        break;
                    case AirFlows.Exhaust:
                        ret += "avluft";
                        break;
                    case AirFlows.Outdoor:
                        ret += "uteluft";
                        break;
                    case AirFlows.Supply:
                        ret += "tilluft";
                        break;
                }
                ret += " (" + EnumConverterEx.GetEnumDescription(mount) + ")";
                return ret;
            }
        }


        public override string ArtNo
        {
            get
            {
                string ret = "";
                string sEnumValue = null;
                switch (position)
                {
                    case AirFlows.Extract:
                        sEnumValue = "P-SFL";
                        break;
                    case AirFlows.Supply:
                        sEnumValue = "P-STL";
                        break;
                    case AirFlows.Exhaust:
                        sEnumValue = "P-SAL";
                        break;
                    case AirFlows.Outdoor:
                        sEnumValue = "P-SUL";
                        break;
                }

                // First throws InvalidOperationException when the lookup yields nothing, so every
                // position and size code needs at least one article row; an unlisted position
                // passes a null key.
                var a = StaticData.GetArticleValues(sEnumValue, airdimdata.SizeCode).First();
                ret = a.artno;
                return ret;
            }
        }

        public DamperPart(AirStream aStream, AirDimData Data, AirFlows aFlow) : base(aStream, Data)
        {
            // With null data, position and mount stay at their default values.
            if (Data == null) return;
            position = aFlow;
            switch (position)
            {
                case AirFlows.Extract: mount = Data.ExtractDamper; break;
                case AirFlows.Exhaust: mount = Data.ExhaustDamper; break;
                case AirFlows.Outdoor: mount = Data.OutdoorDamper; break;
                case AirFlows.Supply: mount = Data.SupplyDamper; break;
            }
        }

        public double Width
        {
            get
            {
                return 0.0;
            }
        }
        public double Height 
        {
            get
            {
                return 0.0;
            }
        }
        /// <summary>
        /// Exhaust streams use the exhaust air flow and supply streams the supply air flow; any
        /// other stream type yields 0.
        /// </summary>
        double AirFlow 
        {
            get 
            {
                switch (airstream.Type)
                {
                    case AirStreamType.Exhaust:
                        return Convert.ToDouble(airdimdata.ExhaustAirFlow);
                    case AirStreamType.Supply:
                        return Convert.ToDouble(airdimdata.SupplyAirFlow);
                }
                return 0.0;
            }
        }
        public override decimal PressureDrop
        {
            get
            {
                // The product of Width and Height is divided by 1,000,000, and a zero area returns
                // 0 before any division. Otherwise the drop is the square of speed divided by
                // 1.219673: area 0.2 and flow 0.5 give speed 2.5, 2.5/1.219673 ≈ 2.05, and a drop
                // ≈ 4.20.
                double area = this.Width * this.Height / 1000000;
                if (area.Equals(0.0)) return 0;

                double speed = this.AirFlow / area;
                return Convert.ToDecimal(speed / 1.219673 * (speed / 1.219673));
            }
        }

        public override string SoundId
        {
            get
            {
                return "";
            }
        }

        public override SoundData SoundImpact(AirFlows point)
        {
            SoundData ret = new SoundData();

            return ret;
        }

        public override string LayerName
        {
            get
            {
                switch (position)
                {
                    case AirFlows.Extract:
                        return StaticData.GetLayerName("XAD");
                    case AirFlows.Exhaust:
                        return StaticData.GetLayerName("EAD");
                    case AirFlows.Outdoor:
                        return StaticData.GetLayerName("OAD");
                    case AirFlows.Supply:
                        // Supply layers are numbered by the coils present: SAD1 with none, SAD2
                        // with a heater or a cooler, SAD3 with both.
                        int a = 1;
                        if (airdimdata.HasHeater) a++;
                        if (airdimdata.HasCooler) a++;
                        return StaticData.GetLayerName("SAD" +a.ToString());
                }
                return "";
            }
        }
    }
}
