/*
 * Part whose article number is the unit size with "Zize" replaced by "CASE", so "Zize10" gives
 * "CASE10"; it uses the fixed sound id CASE.
 */
namespace AirCon.Data
{
    class PanelsPart :BasePart
    {
        public override string PartName { get { return "Stomme"; } }
        public override string ArtNo { get { return airdimdata.AggSize.Replace("Zize", "CASE"); } }
        public PanelsPart(AirDimData Data):base(null,Data)
        {
            if (Data == null) return;
        }
        public PanelsPart():this(null){}

        public override string SoundId
        {
            get
            {
                return "CASE";
            }
        }

    }
}
