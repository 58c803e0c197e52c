/*
 * Tests SoundData, which holds one level per FrequencyBand: logarithmic addition of sources,
 * per-band addition of attenuations, A-weighting, copying and the zero check. Each test uses flat
 * spectra made by Flat.
 */
using System;
using AirCon.Data;
using Xunit;

namespace AirCon.Tests
{
    public class SoundDataTests
    {
        /// <summary>
        /// Returns a SoundData with every band set to the same level.
        /// </summary>
        private static SoundData Flat(double level)
        {
            var s = new SoundData();
            foreach (FrequencyBand b in Enum.GetValues(typeof(FrequencyBand)))
                s[b] = level;
            return s;
        }

        [Fact]
        public void SourcesAddLogarithmicallyAndAttenuationsAddPerBand()
        {
            // Two equal 70 dB sources give 10·log10(2·10^7) ≈ 73.01, while a 40 dB source adds
            // almost nothing to 70.
            Assert.Equal(73.01, SoundData.AddLogarithmic(Flat(70), Flat(70))[FrequencyBand.F500], 2);
            Assert.Equal(70.0, SoundData.AddLogarithmic(Flat(70), Flat(40))[FrequencyBand.F63], 2);
            // Four equal sources add 10·log10(4) ≈ 6.02 dB; one source adds nothing.
            Assert.Equal(76.02, Flat(70).MultiplySoundPowerForEqualSources(4)[FrequencyBand.F1000], 2);
            Assert.Equal(70.0, Flat(70).MultiplySoundPowerForEqualSources(1)[FrequencyBand.F1000], 2);

            // The + operator adds band by band: 60 + (-5) = 55.
            SoundData sum = Flat(60) + Flat(-5);
            Assert.Equal(55.0, sum[FrequencyBand.F8000]);
            // Normalize turns the band sum of -2 into 0.
            Assert.Equal(0.0, (Flat(3) + Flat(-5)).Normalize()[FrequencyBand.F125]);
        }

        [Fact]
        public void AWeightingFollowsTheStandardCurve()
        {
            SoundData s = Flat(80);
            // The A-weighting at 63 Hz is about -26.2 dB, so 80 becomes 53.8; at 1 kHz it is zero.
            Assert.Equal(53.8, s.dBAfb[FrequencyBand.F63], 1);
            Assert.Equal(80.0, s.dBAfb[FrequencyBand.F1000], 1);
            // The total is the logarithmic sum of the weighted bands.
            Assert.Equal(87.0, s.dBA, 1);
        }

        [Fact]
        public void CopiesAreIndependentAndZeroIsDetected()
        {
            Assert.True(new SoundData().IsZero);
            SoundData a = Flat(50);
            var copy = new SoundData(a);
            copy[FrequencyBand.F63] = 10;
            Assert.Equal(50.0, a[FrequencyBand.F63]);
            Assert.False(copy.IsZero);
        }
    }
}
