/*
 * CoilKey groups supplier, size and coil type; CoilValues groups a code, article number, count and
 * sound id. Both set their auto-properties in their constructors.
 */
namespace AirCon.Data
{
    /// <summary>
    /// As a struct, two keys compare equal by default when all three properties match.
    /// </summary>
    public struct CoilKey
    {
        public CoilSuppliers Supplier { set; get; }
        public string Size { set; get; }
        public CoilTypes Type { set; get; }
        public CoilKey(CoilSuppliers aSupplier, string aSize, CoilTypes aType)
        {
            Supplier = aSupplier;
            Size = aSize;
            Type = aType;
        }
    }

    public struct CoilValues
    {
        public string Code { set; get; }
        public string ArtNo { set; get; }
        public int Count { set; get; }
        public string SoundId { set; get; }

        public CoilValues(string aCode, string aArtno, int count,string aSoundid)
        {
            Code = aCode;
            ArtNo = aArtno;
            Count = count;
            SoundId = aSoundid;
        }
    }
}
