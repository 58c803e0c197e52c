/*
 * Attribute carrying one string, set through its constructor and read back via Value.
 */
using System;

namespace AirCon.Data
{
    public class StringValue : Attribute
    {
        private string _value;
        public StringValue(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
