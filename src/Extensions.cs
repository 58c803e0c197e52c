/*
 * Extension helpers for case-insensitive enum parsing, a recursive reflection-based pretty printer
 * for log output, clamping, set membership and inclusive range tests. PrettyPrint walks an
 * object's public instance fields and then its non-indexed properties, recursing into each value
 * with a depth counter. Enum descriptions come from Data.EnumConverterEx.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace AirCon
{
    public static class Extensions
    {
        /// <summary>
        /// Matching ignores case, so "cool" parses to a member named Cool; a name not in T makes
        /// Enum.Parse throw.
        /// </summary>
        public static T ToEnum<T>(this string s) { return (T) Enum.Parse(typeof(T), s, true); }

        public static string PrettyPrint(this object o) { return PrettyPrint(o, 0); }

        private static string PrettyPrint(this object o, int depth)
        {
            // Stops recursion past depth 100, so a cyclic object graph yields this marker instead
            // of overflowing the stack.
            if (depth>100) return "Error in log printer";
            if (o == null) return "null";

            Type type = o.GetType();

            if (type.IsPrimitive) return o.ToString();
            // Strings are caught here, before the IEnumerable test, so they are not printed
            // character by character.
            if (o is string) return o.ToString();
            if (o is DateTime) return o.ToString();
            if (type.IsEnum) return Enum.GetName(type, o) ;

            IEnumerable list = o as IEnumerable;
            if (list != null)
            {
                var l = list.Cast<object>();
                // Each item is bracketed and the whole is braced: a list of 1 and 2 prints as "{
                // [1], [2] }".
                return "{ "+ string.Join(", ", l.Select(e=> "[" + PrettyPrint(e, depth + 1) + "]")) +" }";
            }

            var builder = new StringBuilder();
            // Indentation is one space per depth level.
            var m = new string(' ', depth);

            var fields = type.GetFields().Where(p => p.Name != "ExtensionData" && p.IsPublic && !p.IsStatic).ToList();
            foreach (FieldInfo prop in fields)
            {
                // Only types with more than four fields put each field on its own indented line;
                // smaller ones stay on one line.
                if (fields.Count()>4)
                {
                    builder.Append("\n");
                    builder.Append(m);
                    builder.Append(' ');
                }
                builder.Append(prop.Name);
                builder.Append(": ");
                builder.Append(PrettyPrint(prop.GetValue(o), depth+1));
                if (prop != fields.Last()) builder.Append(", ");
            }

            // Indexers are excluded because reading them needs index arguments.
            var properties = type.GetProperties().Where(p => p.Name != "ExtensionData" && !p.GetIndexParameters().Any()).ToList();
            foreach (PropertyInfo prop in properties)
            {
                if (properties.Count() > 4)
                {
                    builder.Append("\n");
                    builder.Append(m);
                    builder.Append(' ');
                }
                builder.Append(prop.Name);
                builder.Append(": ");
                builder.Append(PrettyPrint(prop.GetValue(o,null), depth+1));
                if (prop != properties.Last()) builder.Append(", ");
            }

            return builder.ToString();
        }

        private static string GetValue(object o)
        {
            if (o == null) return "";
            if (o is string) return (string)o;
            if (o is int) return ((int)o).ToString();
            if (o is double) return ((double)o).ToString();
            if (o is bool) return ((bool)o).ToString();

            return o.ToString();
        }

        public static double Clamp(this double d, double min, double max)
        {
            // When min exceeds max, min wins: Clamp(5, 0, 3) gives 3.
            return Math.Max(Math.Min(d, max), min);
        }

        public static float Clamp(this float d, float min, float max)
        {
            return Math.Max(Math.Min(d, max), min);
        }

        public static string GetEnumDescription(this Enum value)
        {
            return Data.EnumConverterEx.GetEnumDescription(value);
        }

        public static bool In<T>(this T value, params T[] set) where T:struct
        {
            return set.Contains(value);
        }

        public static bool InRange<T>(this T value, T min, T max) where T : struct
        {
            var c = Comparer<T>.Default;
            // Both bounds are inclusive, so 3.InRange(1, 3) is true.
            return c.Compare(value, min) >= 0 && c.Compare(value, max) <= 0;
        }


    }
}
