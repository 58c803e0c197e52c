/*
 * Plain settable holder for a marker record whose property names follow the raw fields. release_id
 * is nullable, so a marker can have no release id.
 */
using System;

namespace PromasterApi.RawTypes
{
    public class RawMarker
    {
        public string marker_name { get; set; }
        public Guid? release_id { get; set; }
        public string release_name { get; set; }
        public string transaction_id { get; set; }
        public string products { get; set; }
    }
}
