/*
 * Part whose article number and name are given directly rather than looked up; its drawing layer
 * is resolved on demand from a layer id set separately.
 */
namespace AirCon.Data
{
    public class ArticlePart : BasePart
    {
        string artno;
        public override string PartName { get { return partname; } }
        public override string ArtNo {get {return artno;}}
        string partname = "";

        public ArticlePart(string no, string name, AirDimData Data) : base(null, Data)
        {
            artno = no;
            partname = name;
        }
        public ArticlePart(string no, string name) :this(no,name,null)
        {
        }

        string layerid;
        public void SetLayerId(string s)
        {
            layerid = s;
        }

        /// <summary>
        /// Until SetLayerId is called, the id passed to the lookup is null.
        /// </summary>
        public override string LayerName
        {
            get
            {
                return StaticData.GetLayerName(layerid);
            }
        }
    }
}
