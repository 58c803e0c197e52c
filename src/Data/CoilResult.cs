/*
 * Stores the computed air and fluid figures for one coil, which AirSpeedOk checks against limits.
 */
namespace AirCon.Data
{
    public class CoilResult
    {
        public CoilValues Xml;
        public CoilTypes Type = CoilTypes.Heater;
        public double AirSpeed = 0.0;
        public double MaxAirSpeed = 0.0;
        public double AirPressure = 0.0;
        public double FluidPressureDrop = 0.0;
        public double AirOutTemp = 0.0;

        /// <summary>
        /// A cooler fails above MaxAirSpeed 2.5 and a heater above 2.8, whatever the limits;
        /// otherwise AirSpeed must lie in the inclusive range. A heater with MaxAirSpeed 2.6
        /// passes, a cooler fails.
        /// </summary>
        public bool AirSpeedOk(double lowlimit,double highlimit)
        {
            if (Type == CoilTypes.Cooler && MaxAirSpeed > 2.5) return false;
            else if (Type == CoilTypes.Heater && MaxAirSpeed > 2.8) return false;
            return (AirSpeed >= lowlimit && AirSpeed <= highlimit);
        }
    }
}
