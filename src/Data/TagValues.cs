/*
 * TagKey combines a tag with series, size, inspection side and outlet side. TagValues holds the
 * text that replaces a tag and whether the tag's layer is on.
 */
namespace AirCon.Data
{
    public struct TagKey
    {
        public string tag;
        public AggSeries serie;
        public string size;
        public InspectionSideX side;
        public OutletSideX outlet;
        public TagKey( string aTag, AggSeries aSerie, string aSize, InspectionSideX aSide, OutletSideX aOutlet)
        {
            tag = aTag;
            serie = aSerie;
            size = aSize;
            side = aSide;
            outlet = aOutlet;
        }
    }

    public struct TagValues
    {
        public string text;
        public OnOff layer;
        public TagValues(string aText, OnOff aLayer)
        {
            text = aText;
            layer = aLayer;
        }
    }

    /// <summary>
    /// Four flags, one for each TagKey field besides the tag itself, in the same order as TagKey's
    /// fields.
    /// </summary>
    public struct TagKeyTemplate
    {
        public bool serie;
        public bool size;
        public bool side;
        public bool outlet;
        public TagKeyTemplate(bool aSerie, bool aSize, bool aSide, bool aOutlet)
        {
            serie = aSerie;
            size = aSize;
            side = aSide;
            outlet = aOutlet;
        }
    }
}
