using System.Collections.Generic;

namespace PromasterApi.RawTypes
{
    /// <summary>
    /// Transfer object for a property definition, including its values and translations.
    /// </summary>
    public class RawProductProperty
    {
        /// <summary>
        /// Specify sort order for work order
        /// </summary>
        public int sort_no { get; set; }

        /// <summary>
        /// Property name, identifies a property
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Used for structure and sorting in Datasheet software
        /// </summary>
        public string group { get; set; }

        public string validation_filter { get; set; }
        public string visibility_filter { get; set; }

        /// <summary>
        /// possible values are: 
        /// empty = no value/quantity control (free) 
        /// 'single'|'one' = can only pick one and there has to be a value 
        /// 'any' = one or multiple selects possible. No user input necessary 
        /// 'single_optional'|'one_optional' = can only pick one, but no value needed 
        /// 'at_least_one' = has to pick one and maybe more Only properties of type "one of"(list) supports 'single' and 'one' 
        /// Only properties of type "one or free text"(list-text) supports 'single_optional' and 'one_optional' 
        /// Only properties of type "any of"(msel) supports 'any' 
        /// Only properties of type "one or more"(msel-text) supports 'at_least_one'
        /// </summary>
        public string quantity { get; set; }
        /// <summary>
        /// Default selections; each wraps a full value object rather than a plain string.
        /// </summary>
        public List<RawProductPropertyDefValue> def_value { get; set; }
        public List<RawProductPropertyValue> value { get; set; }
        public List<RawProductPropertyTranslation> translation { get; set; }
    }

    /// <summary>
    /// A selectable value of a property; the entries are ordered by sort_no.
    /// </summary>
    public class RawProductPropertyValue
    {
        public int sort_no { get; set; }
        public string value { get; set; }
        public string property_filter { get; set; }
        public string image { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Translations belong to this value and are separate from the property-level translations.
        /// </summary>
        public List<RawProductPropertyTranslation> translation { get; set; }
    }

    /// <summary>
    /// One translated text; type tells which text of the owner it replaces.
    /// </summary>
    public class RawProductPropertyTranslation
    {
        public string language { get; set; }
        public string type { get; set; }
        public string translation { get; set; }
    }

    /// <summary>
    /// Default value entry with its own sort order and filter.
    /// </summary>
    public class RawProductPropertyDefValue
    {
        public int sort_no { get; set; }
        public RawProductPropertyValue value { get; set; }
        public string property_filter { get; set; }
    }
}
