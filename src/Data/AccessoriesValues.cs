/*
 * Holds one accessory's settings: a display name, an integer range with a default, a format
 * string, whether price is included, and info and image strings.
 */
namespace AirCon.Data{
    public struct AccessoriesValues{
        public string name;
        public int     min;
        public int     max;
        public int     def;
        public string  format;
        public bool    includePrice;
        public string  info;
        public string  image;

        /// <summary>
        /// Takes the maximum before the minimum, so positional arguments must follow that order.
        /// </summary>
        public AccessoriesValues(string aName,int aMax,int aMin, int aDef, string aFormat,bool aIncludePrice, string aInfo, string aImage)
        {
            name = aName;
            min = aMin;
            max = aMax;
            def = aDef;
            format = aFormat;
            includePrice = aIncludePrice;
            info = aInfo;
            image = aImage;
        }
    }
}
