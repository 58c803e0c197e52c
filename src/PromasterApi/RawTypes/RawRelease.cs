using System;

namespace PromasterApi.RawTypes
{
    /// <summary>
    /// Transfer object for a release from the product-data service.
    /// </summary>
    public class RawRelease
    {
        public Guid release_id { get; set; }
        public string release_name { get; set; }
        /// <summary>
        /// Date time representation as a string
        /// </summary>
        public string date { get; set; }
        /// <summary>
        /// Product list kept as raw text, as in RawMarker.
        /// </summary>
        public string products { get; set; }
    }
}
