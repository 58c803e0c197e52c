/*
 * Holds a named tree as a flat list of relations, each naming a parent and a child by string plus
 * a sort number. Nothing here builds the nesting.
 */
using System.Collections.Generic;

namespace PromasterApi.RawTypes
{
    public class RawTree
    {
        public string name { get; set; }
        public List<RawRelation> relations { get; set; }
    }

    public class RawRelation
    {
        public string parent { get; set; }
        public string child { get; set; }
        public int sort_no { get; set; }
    }
}
