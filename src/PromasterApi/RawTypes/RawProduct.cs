/*
 * Plain settable holder for a product record. data maps string keys to sequences of untyped
 * objects, and callers must convert those objects themselves.
 */
using System;
using System.Collections.Generic;

namespace PromasterApi.RawTypes
{
    public class RawProduct
    {
        public Guid id { get; set; }
        public string key { get; set; }
        public string name { get; set; }
        public string retired { get; set; }
        public string transaction_id { get; set; }
        public string tables { get; set; }
        public string all_tables { get; set; }
        public Dictionary<string, IEnumerable<object>> data { get; set; }
    }
}
