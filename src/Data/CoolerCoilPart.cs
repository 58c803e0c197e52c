/*
 * Each property of this cooler coil part reads the cooler-specific fields of the shared
 * AirDimData, so base CoilPart logic receives cooler inputs. Inlet conditions switch between
 * extract winter and outdoor summer values by aggregate type. The layer name depends on the mount
 * and on whether a heater is present.
 */
namespace AirCon.Data
{
    public class CoolerCoilPart : CoilPart
    {
        public override CoilTypes Coiltype
        {
            get { return CoilTypes.Cooler; }
        }

        public override MountTypes Mount
        {
            get { return airdimdata.CoolerCoilMount; }
        }

        public override string LayerName
        {
            get
            {
                // Channel mounts share the CCC layer; a normal mount uses CCU2 when the unit also
                // has a heater, else CCU1. None and any other mount give an empty name.
                switch (this.Mount)
                {
                    case MountTypes.Channel:
                    case MountTypes.ChannelSS:
                        return StaticData.GetLayerName("CCC");
                    case MountTypes.Normal:
                        return this.airdimdata.HasHeater ? StaticData.GetLayerName("CCU2") : StaticData.GetLayerName("CCU1");
                    case MountTypes.None:
                        return "";
                }
                return "";
            }
        }

        public override decimal AirInTemp
        {
            // An Exhaust aggregate takes the winter extract-air temperature; every other type
            // takes the summer outdoor temperature. The humidity below follows the same choice.
            get { return airdimdata.AggType == ExchangerType.Exhaust ? airdimdata.ExtractAirTempWinter : airdimdata.OutDoorAirTempSummer; }
        }

        public override decimal AirInRelHumidity
        {
            get { return airdimdata.AggType == ExchangerType.Exhaust ? airdimdata.ExtractAirHumidityWinter : airdimdata.OutDoorAirHumiditySummer; }
        }

        public override decimal AirOutTemp
        {
            get { return airdimdata.CoolerAirTempOut; }
        }

        public override decimal FluidOutTemp
        {
            get { return airdimdata.CoolerFluidTempOut; }
        }

        public override decimal FluidInTemp
        {
            get { return airdimdata.CoolerFluidTempIn; }
        }

        public override decimal FluidFlow
        {
            get { return airdimdata.CoolerFluidFlow; }
        }

        public override decimal Efficiency
        {
            // Efficiency reports the cooler power value.
            get { return airdimdata.CoolerPower; }
        }

        public override FluidTypes FluidType
        {
            get { return airdimdata.CoolerFluidType; }
        }

        public override decimal FluidPercent
        {
            get { return airdimdata.CoolerFluidPercent; }
        }

        public override decimal FluidPressDropMax
        {
            get { return airdimdata.CoolerFluidPressDropMax; }
        }

        public override decimal EvaporatingTemp
        {
            get { return airdimdata.CoolerEvaporatingTemp; }
        }

        public override bool IsDX
        {
            get
            {
                // Only R407c, R134A and R410A count as DX; any other fluid type gives false.
                switch (this.FluidType)
                {
                    case FluidTypes.R407c:
                    case FluidTypes.R134A:
                    case FluidTypes.R410A:
                        return true;
                }
                return false;
            }
        }

        public CoolerCoilPart(AirStream aStream, AirDimData data)
            : base(aStream, data)
        {
        }
    }
}
