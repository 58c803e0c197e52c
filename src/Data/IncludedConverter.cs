/*
 * Boolean converter that shows true as "Ingår" and false as "nej" in property displays.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using AirCon.Data;
using System.Globalization;

namespace AirCon.Data
{
    internal class IncludedConverter : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context,
           CultureInfo culture, object value, Type destType)
        {
            return ((bool)value) ? "Ingår" : "nej";
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only the exact string "Ingår" reads back as true; "nej" and any other text give
            // false.
            return ((string)value) == "Ingår";
        }
    }
}
