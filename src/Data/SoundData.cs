using System;
using System.Collections.Generic;
using System.Linq;

namespace AirCon.Data
{
    /// <summary>
    /// Sound power levels in dB per octave band, 63 Hz to 8 kHz. "+" adds band by band (a level
    /// plus an attenuation or addition in dB); AddLogarithmic sums two sources.
    /// </summary>
    public class SoundData
    {
        private static readonly double[] AWeighting = { -26.2, -16.1, -8.6, -3.2, 0.0, 1.2, 1.0, -1.1 };

        private readonly double[] bands = new double[8];

        public SoundData()
        {
        }

        public SoundData(SoundData source)
        {
            Assign(source);
        }

        public double this[FrequencyBand band]
        {
            get { return bands[(int)band]; }
            set { bands[(int)band] = value; }
        }

        public bool IsZero { get { return bands.All(b => b == 0); } }

        /// <summary>
        /// A-weighted level per band.
        /// </summary>
        public Dictionary<FrequencyBand, double> dBAfb
        {
            get
            {
                var result = new Dictionary<FrequencyBand, double>();
                foreach (FrequencyBand b in Enum.GetValues(typeof(FrequencyBand)))
                    result[b] = bands[(int)b] + AWeighting[(int)b];
                return result;
            }
        }

        /// <summary>
        /// Total A-weighted level: the logarithmic sum of the weighted bands.
        /// </summary>
        public double dBA
        {
            get { return 10 * Math.Log10(dBAfb.Values.Sum(l => Math.Pow(10, l / 10))); }
        }

        public void Assign(SoundData source)
        {
            Array.Copy(source.bands, bands, bands.Length);
        }

        /// <summary>
        /// A level cannot be negative: bands below 0 dB after attenuation become 0.
        /// </summary>
        public SoundData Normalize()
        {
            for (int i = 0; i < bands.Length; i++)
                if (bands[i] < 0)
                    bands[i] = 0;
            return this;
        }

        /// <summary>
        /// n equal sources give 10·log10(n) dB more.
        /// </summary>
        public SoundData MultiplySoundPowerForEqualSources(int count)
        {
            SoundData result = new SoundData(this);
            if (count > 1)
                for (int i = 0; i < bands.Length; i++)
                    result.bands[i] += 10 * Math.Log10(count);
            return result;
        }

        public static SoundData operator +(SoundData a, SoundData b)
        {
            SoundData result = new SoundData(a);
            for (int i = 0; i < result.bands.Length; i++)
                result.bands[i] += b.bands[i];
            return result;
        }

        public static SoundData AddLogarithmic(SoundData a, SoundData b)
        {
            SoundData result = new SoundData();
            for (int i = 0; i < result.bands.Length; i++)
                result.bands[i] = 10 * Math.Log10(Math.Pow(10, a.bands[i] / 10) + Math.Pow(10, b.bands[i] / 10));
            return result;
        }
    }
}
