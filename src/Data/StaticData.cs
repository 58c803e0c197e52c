/*
 * Holds catalogue tables in static dictionaries, each filled from a StaticDataManager table and
 * read through typed getter methods. Getters load their table when the dictionary is empty and
 * then look up a key built from series, size and type values. Loader methods clear their
 * dictionary first, so calling one again replaces the table. Text columns naming enum members are
 * converted through EnumElement, which reads them as Swedish descriptions. Tag, filter, size and
 * plate tables are gathered per product, and the product name gives the series of each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Configuration;
using PromasterApi;

namespace AirCon.Data
{
    /// <summary>
    /// Absorber catalogue values: article number, sound id, weight, a factor and an area. The
    /// constructor sets all five together.
    /// </summary>
    public struct AbsorberValues
    {
        public string artno;
        public string soundid;
        public decimal weight;
        public decimal pfactor;
        public decimal area;

        public AbsorberValues(string aArtNo, string aSoundId, decimal aWeight, decimal aPfactor, decimal aArea)
        {
            artno = aArtNo;
            soundid = aSoundId;
            weight = aWeight;
            pfactor = aPfactor;
            area = aArea;
        }
    }

    public static class StaticData
    {
        #region AbsorberValues
        private static Dictionary<AbsorberKey, AbsorberValues> AbsorberData = new Dictionary<AbsorberKey, AbsorberValues>();

        public static AbsorberValues GetAbsorberValues(AbsorberKey key)
        {
            return new AbsorberValues();
        }

        public static AbsorberValues GetAbsorberValues(AggSeries aSerie, string aSize, MountTypes aType)
        {
            return GetAbsorberValues(new AbsorberKey(aSerie, aSize, aType));
        }
        #endregion

        #region AccessoriesValues

        /// <summary>
        /// Accessory catalogue entries keyed by accessory code.
        /// </summary>
        private static Dictionary<string, AccessoriesValues> AccessoriesData = new Dictionary<string, AccessoriesValues>();

        /// <summary>
        /// Rebuilds the dictionary from the single "ct_Accessories" table. A code that appears
        /// twice makes Dictionary.Add throw ArgumentException, and the entries read so far stay in
        /// place.
        /// </summary>
        public static void LoadAccessoriesData()
        {
            AccessoriesData.Clear();

            IEnumerable<Ct_AccessoriesRow> Rows = StaticDataManager.GetTable<Ct_AccessoriesRow>("ct_Accessories", "StaticData");
            foreach (Ct_AccessoriesRow row in Rows)
            {
                AccessoriesValues Values = new AccessoriesValues(
                                                                 row.Name,
                                                                 row.Max,
                                                                 row.Min,
                                                                 row.Default,
                                                                 row.Format,
                                                                 row.IncludePrice,
                                                                 row.Info,
                                                                 row.Image);

                AccessoriesData.Add(row.Code, Values);
            }
        }

        public static AccessoriesValues GetAccessoriesValues(string key)
        {
            // Prepared entry, in name, max, min, default, format, includePrice, info, image order:
            // blank texts, zero limits and IncludePrice true.
            AccessoriesValues Values = new AccessoriesValues("", 0, 0, 0, "", true, "", "");

            if (key != "")
            {
                if (AccessoriesData.Count == 0)
                    LoadAccessoriesData();

                // On a miss, TryGetValue sets Values to the type's default value and replaces the
                // prepared entry. The prepared entry is therefore returned only for an empty key.
                AccessoriesData.TryGetValue(key, out Values);
            }
            return Values;
        }

        /// <summary>
        /// Builds a new list on every read, so callers may change it without touching the
        /// dictionary. Order follows the dictionary's key enumeration.
        /// </summary>
        public static List<String> AllAccessoryCodes
        {
            get
            {
                List<String> List = new List<String>();
                if (StaticData.AccessoriesData.Count == 0)
                    StaticData.LoadAccessoriesData();
                foreach (String k in StaticData.AccessoriesData.Keys)
                    List.Add(k);
                return List;
            }
        }

        #endregion

        #region ArticleValues

        /// <summary>
        /// Articles grouped by the Code column. One code can hold several articles, kept in table
        /// order.
        /// </summary>
        static Dictionary<string, List<Article>> ArticleData = new Dictionary<string, List<Article>>();

        public static void LoadArticleData()
        {
            ArticleData.Clear();

            IEnumerable<Ct_ArticlesRow> Rows = StaticDataManager.GetTable<Ct_ArticlesRow>("ct_Articles", "StaticData");
            foreach (Ct_ArticlesRow row in Rows)
            {
                Article article = new Article(                                            
                                                    row.Artno, 
                                                    row.ConfigurationFilter, 
                                                    row.Text, 
                                                    row.Translate, 
                                                    row.Weight, 
                                                    0);
 
                string name = row.Code;
                // Rows sharing a code are appended to that code's list instead of throwing on a
                // duplicate key.
                if (ArticleData.ContainsKey(name))
                {
                    ArticleData[name].Add(article);
                }
                else
                {
                    ArticleData.Add(name, new List<Article>() { article });
                }
            }
        }

        public static Article[] GetArticleValues(string articleCode)
        {
            return GetArticleValues(articleCode, null);
        }
        
        /// <summary>
        /// A null configurationFilter returns all matches. Otherwise only articles whose own filter
        /// is empty, or whose comma-separated filter lists the given value, are returned. Values
        /// are compared exactly without trimming, so filter "A,B" passes "B" but not " B".
        /// </summary>
        public static Article[] GetArticleValues(string articleCode, string configurationFilter)
        {
            List<Article> Values = new List<Article>();
            
            if (!string.IsNullOrEmpty(articleCode))
            {
                if (ArticleData.Count == 0)
                    LoadArticleData();

                // An exact code match returns every article stored under that code.
                if (ArticleData.ContainsKey(articleCode))
                {
                    if (configurationFilter != null)
                        Values.AddRange(ArticleData[articleCode].Where(x => string.IsNullOrEmpty(x.configurationFilter) || x.configurationFilter.Split(',').Contains(configurationFilter)));
                    else
                        Values.AddRange(ArticleData[articleCode]);
                }
                else
                {
                    // Otherwise every stored code that is a prefix of articleCode is checked, and
                    // only articles whose artno equals articleCode in full are taken. For example,
                    // "K10-200" finds the article with that artno under code "K10". Several prefix
                    // codes can each add results.
                    var matches = ArticleData.Where(x => articleCode.StartsWith(x.Key));

                    foreach (var match in matches)
                    {
                        if (configurationFilter != null)
                        {
                            if (match.Value.Any(x => x.artno == articleCode))
                                Values.AddRange(match.Value.Where(x => x.artno == articleCode).Where(x => string.IsNullOrEmpty(x.configurationFilter) || x.configurationFilter.Split(',').Contains(configurationFilter)));
                        }
                        else
                        {
                            if (match.Value.Any(x => x.artno == articleCode))
                                Values.AddRange(match.Value.Where(x => x.artno == articleCode));
                        }
                    }
                }

                // Fills blank fields: a null artno takes the requested code and a null text
                // becomes empty. Writing the item back into the list keeps the change whether
                // Article is a class or a struct.
                for (var i = 0; i < Values.Count; i++)
                {
                    var item = Values[i];

                    if (item.artno == null)
                        item.artno = articleCode;

                    if (item.text == null)
                        item.text = "";

                    Values[i] = item;
                }
            }

            // A null or empty code, or a code with no match, gives an empty array.
            return Values.ToArray<Article>();
        }

        #endregion

        #region CoilValues

        /// <summary>
        /// Coil entries keyed by supplier, size and coil type.
        /// </summary>
        private static readonly Dictionary<CoilKey, CoilValues> CoilData = new Dictionary<CoilKey, CoilValues>();
        
        public static void LoadCoilData()
        {
            CoilData.Clear();

            IEnumerable<Ct_CoilsRow> Rows = StaticDataManager.GetTable<Ct_CoilsRow>("ct_Coils", "StaticData");
            foreach (Ct_CoilsRow row in Rows)
            {
                // The Serie column holds the coil supplier's description.
                CoilSuppliers Supplier = (CoilSuppliers)EnumElement(row.Serie, typeof(CoilSuppliers));
                CoilTypes Type = (CoilTypes)EnumElement(row.Type, typeof(CoilTypes));

                CoilKey Key = new CoilKey( Supplier, row.Size, Type);

                CoilValues Values = new CoilValues(row.Code, row.Artno, row.Count, row.SoundId);

                // A repeated combination of supplier, size and type makes Add throw
                // ArgumentException.
                CoilData.Add(Key, Values);
            }
        }

        /// <summary>
        /// Scans every entry instead of looking up one key, because a stored size can list several
        /// sizes separated by commas.
        /// </summary>
        public static List<CoilValues> GetCoilValues(CoilTypes aType, CoilSuppliers supplier, 
            string sizeCode)
        {
            if (CoilData.Count == 0)
                LoadCoilData();

            List<CoilValues> values = new List<CoilValues>();
            foreach (KeyValuePair<CoilKey, CoilValues> keyvalue in CoilData)
            {
                if (keyvalue.Key.Type == aType && keyvalue.Key.Supplier == supplier)
                {
                    bool sizeMatches;
                    // An empty size on either side counts as a match. Otherwise sizeCode must
                    // equal one listed size exactly: stored "040,050" accepts "050" but not "50".
                    if (!string.IsNullOrEmpty(sizeCode) && !string.IsNullOrEmpty(keyvalue.Key.Size))      
                        sizeMatches = keyvalue.Key.Size.Split(',').Contains(sizeCode);
                    else
                        sizeMatches = true;

                    if (sizeMatches)
                    {
                        CoilValues val = keyvalue.Value;
                        values.Add(val);
                    }               
                }
            }
            return values ;   
        }

        public static List<CoilValues> GetCoilSelectValues(CoilTypes aType, CoilSuppliers supplier, string size)
        {
            return GetCoilValues(aType, supplier, size);
        }
        #endregion

        #region TexTagValues
        /// <summary>
        /// Drawing tag texts keyed by tag, series, size, inspection side and outlet side.
        /// </summary>
        private static Dictionary<TagKey, TagValues> TagData = new Dictionary<TagKey, TagValues>();

        /// <summary>
        /// For each tag, records which key parts its rows vary by. SetKeyTemplates builds this from
        /// TagData.
        /// </summary>
        private static Dictionary <string, TagKeyTemplate> TagKeyTemplates = new Dictionary<string, TagKeyTemplate>();
       
        public static void LoadTagData()
        {
            TagData.Clear();
            TagKeyTemplates.Clear();

            // One template table per product.
            Dictionary<string, IEnumerable<Ct_TemplatesRow>> Series = StaticDataManager.GetTablesForAllProducts<Ct_TemplatesRow>("ct_Templates");
            foreach (KeyValuePair<string, IEnumerable<Ct_TemplatesRow>> pair in Series)
            {
                foreach (Ct_TemplatesRow row in pair.Value)
                {
                    // The shared "staticdata" product, in any letter case, gives series None.
                    // Other product names are read as series descriptions.
                    AggSeries Serie = (AggSeries)EnumElement(pair.Key.Equals("staticdata", StringComparison.InvariantCultureIgnoreCase) ?
                                                                                                              "None" : pair.Key, typeof(AggSeries));
                    string Size = row.Size;

                    InspectionSideX Side = (InspectionSideX)EnumElement(row.Side, typeof(InspectionSideX));
                    OutletSideX OutLet = (OutletSideX)EnumElement(row.Outlet, typeof(OutletSideX));
                    OnOff Layer = (OnOff)EnumElement(row.Layer, typeof(OnOff));

                    TagKey Key = new TagKey(
                        row.Tag, Serie, Size, Side, OutLet);

                    TagValues Values = new TagValues(
                        row.Text, Layer);

                    // A repeated combination of tag, series, size and sides makes Add throw
                    // ArgumentException.
                    TagData.Add(Key, Values);
                }
            }

            // Templates depend on the finished TagData, so they are built only after every row is
            // added.
            SetKeyTemplates();
        }

        /// <summary>
        /// The first key met for each tag decides its template, and other keys of the same tag are
        /// not checked. A part counts as varying when it differs from None, or from the string
        /// "None" for size.
        /// </summary>
        private static void SetKeyTemplates()
        {
            TagKeyTemplates.Clear();
            foreach (TagKey key in TagData.Keys)
            {
                if (!TagKeyTemplates.ContainsKey(key.tag))
                {
                    TagKeyTemplates.Add(key.tag, new TagKeyTemplate(
                        key.serie != AggSeries.None,
                        key.size != "None",
                        key.side != InspectionSideX.None,
                        key.outlet != OutletSideX.None
                        ));
                }
            }
        }

        public static TagValues GetTagValues(TagKey key)
        {
            if (TagData.Count == 0 ) 
                LoadTagData();

            TagValues Values = new TagValues();
            // A miss leaves the type's default TagValues.
            TagData.TryGetValue(key, out Values);

            return Values;
        }

        public static TagValues GetTagValues(
            string tag, 
            AggSeries aSerie,
            string aSize,
            InspectionSideX aSide ,
            OutletSideX aOutlet)
        {
            if (TagData.Count == 0)
                LoadTagData();

            // Example: if a tag's template says only the side varies, a call with series ZizeI and
            // size "040" still looks up series None and size "None", together with the given side.
            TagKeyTemplate template;
            TagKeyTemplates.TryGetValue(tag, out template);

            // Parts the tag does not vary by are replaced with the "None" values the rows hold, so callers can
            // pass their full selection for any tag.
            AggSeries Serie = template.serie ? aSerie : AggSeries.None;
            string Size = template.size ? aSize : "None";
            InspectionSideX Side = template.side ? aSide : InspectionSideX.None;
            OutletSideX Outlet = template.outlet ? aOutlet : OutletSideX.None;

            return GetTagValues( new TagKey(tag, Serie, Size, Side, Outlet) );
            
        }
  
        /// <summary>
        /// True when the text is the tag of any loaded template row.
        /// </summary>
        public static bool IsDrawingTag(string text) 
        {
            if (TagData.Count == 0)
                LoadTagData();

            return TagKeyTemplates.ContainsKey(text);   
        }

        #endregion

        #region FanValues
        private static Dictionary<FanKey, FanValues> FanData = new Dictionary<FanKey, FanValues>();
        private static void LoadFanData()
        {
        }

       
        /// <summary>
        /// An empty size returns the prepared entry (supplier ebm, blank codes, zero counts)
        /// without a lookup. On a miss for a non-empty size, TryGetValue leaves the type's default
        /// value.
        /// </summary>
        public static FanValues GetFanValues(FanKey key)
        {
            FanValues Values = new FanValues(FanSuppliers.ebm, "","","",0, 0, 0, "");

            if (key.size != "")
            {
                if (FanData.Count == 0)
                    LoadFanData();

                FanData.TryGetValue(key, out Values);
            }
            return Values;
        }

        public static FanValues GetFanValues(AggSeries aSerie, string aSize, FanAlternatives aAlt)
        {
            return GetFanValues(new FanKey(aSerie, aSize, aAlt));
        }

        /// <summary>
        /// True when the Special alternative for this series and size has a count above zero.
        /// </summary>
        public static bool HasSpecialFan(AggSeries aSerie, string aSize)
        {
            return (GetFanValues(aSerie, aSize, FanAlternatives.Special).count > 0);
        }

        #endregion

        #region  FanSelectValues
        /// <summary>
        /// Pairs of group name and fan values, in table order. This is a list rather than a
        /// dictionary, so one group can hold many fans.
        /// </summary>
        private static List< KeyValuePair<string, FanValues>> FanSelectData = new List<KeyValuePair<string, FanValues>>();

        
        private static void LoadFanSelectData()
        {
            FanSelectData.Clear();

            IEnumerable<Ct_FansRow> Rows = StaticDataManager.GetTable<Ct_FansRow>("ct_Fans", "StaticData");
            foreach (Ct_FansRow row in Rows)
            {
                int count = row.Count;
                FanSuppliers Suppliers = (FanSuppliers)EnumElement(row.Supplier, typeof(FanSuppliers));
                decimal weight = row.Weight;
                decimal kfactor = row.KFactor;
                FanValues values = new FanValues(Suppliers, row.CatalogId, row.CalculateId, row.Artno, count, weight, kfactor, row.Voltage);

                // Every row becomes a new pair; rows with the same group all stay.
                FanSelectData.Add(new KeyValuePair<string,FanValues>(row.Group, values));
            }
        }

        /// <summary>
        /// groupkeys is a comma-separated list of group names and must not be null. Results keep
        /// table order and include only fans of the given supplier.
        /// </summary>
        public static List <FanValues> GetFanSelectValues(string groupkeys, FanSuppliers CurrentFanSupplier)
        {
            var values = new List<FanValues>();
            var splits = SplitString(groupkeys);

            if (FanSelectData.Count == 0)
                LoadFanSelectData();

            foreach (KeyValuePair<string,FanValues>keyvalue in FanSelectData)
            {
                if (splits.Contains(keyvalue.Key))
                {
                    FanValues val= keyvalue.Value;
                    if (val.supplier == CurrentFanSupplier)
                        values.Add(val);
                }
            }
            return values;   
        }

        private static List<string> SplitString(string CommaString)
        {
           var ret = new List<string>();
           // Empty entries are dropped, so "A,,B" gives "A" and "B". Spaces around names are kept.
           var splits = CommaString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach(var s in splits)
                {
                    ret.Add(s);   
                }
            return ret;
        }


        #endregion

        #region FanCodes

        /// <summary>
        /// Fan code values keyed by the Fan column.
        /// </summary>
        static Dictionary<string, FanCodeValues> FanCodes = new Dictionary<string, FanCodeValues>();
        
        public  static void  LoadFanCodes()
        {
            FanCodes.Clear();

            IEnumerable<Ct_FanCodesRow> Rows = StaticDataManager.GetTable<Ct_FanCodesRow>("ct_FanCodes", "StaticData");
            foreach (Ct_FanCodesRow row in Rows)
            {
                FanCodes.Add(row.Fan, new FanCodeValues(row.Tf, row.Ff, row.Tft, row.Fft));
            }
        }
    
        /// <summary>
        /// A null or empty key returns the type's default value. An unknown key returns "00" in all
        /// four fields.
        /// </summary>
        public static FanCodeValues GetFanCodes(string key)
        {
            FanCodeValues Values = new FanCodeValues();
           
            if (string.IsNullOrEmpty(key))
                return Values;

             if (FanCodes.Count == 0)
                LoadFanCodes();

             if (FanCodes.TryGetValue(key, out Values))
                return Values;
             return new FanCodeValues("00", "00", "00", "00");
        }
        #endregion
       
        #region FilterValues
        /// <summary>
        /// Filter entries keyed by series, size and filter type.
        /// </summary>
        private static Dictionary<FilterKey, FilterValues> FilterData = new Dictionary<FilterKey, FilterValues>();
       
        public static void LoadFilterData()
        {
            FilterData.Clear();

            // Each product's table supplies its series through the product name.
            Dictionary<string, IEnumerable<Ct_FiltersRow>> Series = StaticDataManager.GetTablesForAllProducts<Ct_FiltersRow>("ct_Filters");
            foreach (KeyValuePair<string, IEnumerable<Ct_FiltersRow>> pair in Series)
            {
                foreach (Ct_FiltersRow row in pair.Value)
                {
                    AggSeries Serie = (AggSeries)EnumElement(pair.Key, typeof(AggSeries));
                    FilterTypes Type = (FilterTypes)EnumElement(row.Type, typeof(FilterTypes));

                    FilterKey Key = new FilterKey(
                        Serie, row.Size, Type);

                    decimal Weight = row.Weight;

                    FilterValues Values = new FilterValues(
                        row.Area, row.A, row.B, row.C, row.Artno, row.SoundId, Weight);

                    FilterData.Add(Key, Values);
                }
            }
        }

        /// <summary>
        /// An exact miss is retried with an empty size, so a row without a size serves every size
        /// of its series and type. If both lookups miss, the type's default value is returned.
        /// </summary>
        public static FilterValues GetFilterValues(FilterKey key)
        {
            if (FilterData.Count == 0)
                LoadFilterData();

            FilterValues Values = new FilterValues();
            bool found = FilterData.TryGetValue(key, out Values);
            if (!found)
                FilterData.TryGetValue(new FilterKey(key.serie, "", key.type), out Values);

            return Values;
        }

        public static FilterValues GetFilterValues(AggSeries aSerie, string aSize, FilterTypes aType)
        {
            return GetFilterValues(new FilterKey(aSerie, aSize, aType));
        }
        #endregion

        #region SizeValues
     
        /// <summary>
        /// Public, so other code can read it directly. Only LoadSizesData fills it, whether called
        /// directly or by a getter that finds it empty.
        /// </summary>
        public static Dictionary<SizeKey, SizeValues> SizeData = new Dictionary<SizeKey, SizeValues>();  
        public static void LoadSizesData()
        {
            SizeData.Clear();
            Dictionary<string, IEnumerable<Ct_SizesRow>> Series = StaticDataManager.GetTablesForAllProducts<Ct_SizesRow>("ct_Sizes");
            foreach (KeyValuePair<string, IEnumerable<Ct_SizesRow>> pair in Series)
            {     
                foreach (Ct_SizesRow row in pair.Value)
                {
                    AggSeries Serie = (AggSeries)EnumElement(pair.Key, typeof(AggSeries));

                    SizeKey Key = new SizeKey(Serie, row.Size);
                      
                    // Minimum and maximum flow are stored as the table values divided by 1000.
                    SizeValues Values = new SizeValues(  row.FlowMin / 1000, row.FlowMax /1000,
                         row.Length, row.Width, row.Height, row.Weight, row.Area, 
                         row.Fans,  row.Drawing,  row.Pcode);

                    SizeData.Add(Key, Values);
                }
            }
        }
  
        public static SizeValues GetSizeValues(SizeKey key)
        {
            if (SizeData.Count == 0)
                LoadSizesData();

            SizeValues Values = new SizeValues();
            SizeData.TryGetValue(key, out Values);
            return Values;
        }

        public static SizeValues GetSizeValues(AggSeries aSerie, string aSize)
        {
            return GetSizeValues(new SizeKey(aSerie, aSize));
        }

        /// <summary>
        /// Returns the sizes of one series in dictionary enumeration order. An unknown series gives
        /// an empty list.
        /// </summary>
        public static List<String> SizesInSerie(AggSeries serie)
        {
            List<String> sizes = new List<String>();
            if (SizeData.Count == 0)
                LoadSizesData();
            foreach (SizeKey skey in SizeData.Keys)
            {
                if (skey.serie == serie)
                    sizes.Add(skey.size);
            }
            return sizes;
        }

        #endregion

        #region SoundValues
        #region 0.9
        
        /// <summary>
        /// Band values keyed by sound id.
        /// </summary>
        private static Dictionary<string, SoundData> SoundsTable = new Dictionary<string, SoundData>();
        
        public static void LoadSoundsTable()
        {
            SoundsTable.Clear();

            IEnumerable<Ct_SoundRow> Rows = StaticDataManager.GetTable<Ct_SoundRow>("ct_Sound", "StaticData");
            foreach (Ct_SoundRow row in Rows)
            {
                // One value per frequency band, from 63 to 8000.
                SoundData Values = new SoundData();
                Values[FrequencyBand.F63] = row.F63;
                Values[FrequencyBand.F125] = row.F125;
                Values[FrequencyBand.F250] = row.F250;
                Values[FrequencyBand.F500] = row.F500;
                Values[FrequencyBand.F1000] = row.F1000;
                Values[FrequencyBand.F2000] = row.F2000;
                Values[FrequencyBand.F4000] = row.F4000;
                Values[FrequencyBand.F8000] = row.F8000;



                SoundsTable.Add(row.SoundId, Values);
            }
        }

        /// <summary>
        /// Copies the stored bands into the caller's aSound and returns true. aSound is left
        /// unchanged when the id is empty or unknown. An empty id returns before any table is
        /// loaded.
        /// </summary>
        public static bool TryGetSoundFromTable(String aNo, SoundData aSound)
        {
            if (String.IsNullOrEmpty(aNo))
                return false;

            if (SoundsTable.Count == 0)
                LoadSoundsTable();

            SoundData foundvalues = new SoundData();
            if (SoundsTable.TryGetValue(aNo, out foundvalues))
            {
                aSound.Assign(foundvalues);
                return true;
            }
            return false;
        }
        #endregion
        #endregion

        #region DrawingValues
        
        static Dictionary<DrawingKey, string> DrawingsTable = new Dictionary<DrawingKey, string>();

        #endregion

        private static string PROGRAM_DATA_PATH = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SyvoLix\\SystemApplication";
     
        /// <summary>
        /// ConfigurationManager gives null when the "StaticDataPath" application setting is absent.
        /// </summary>
        public static string DataPath = ConfigurationManager.AppSettings["StaticDataPath"];
        public static string XmlExt = ".xml";

     
        #region  Utilities

        /// <summary>
        /// Reads the named child element of a row and converts its text the same way as the string
        /// overload.
        /// </summary>
        public static object EnumElement(XElement rowelement, string name, Type enumtype)
        {
            // An empty element gives the first value that Type.GetEnumValues returns, without any
            // conversion.
            if (rowelement.Element(name).Value == "")
                return enumtype.GetEnumValues().GetValue(0);

            object value = null;
            LanguageCode backup = Language.CurrentLanguage;
            try
            {
                Language.CurrentLanguage = LanguageCode.SWE;
                value = EnumConverterEx.EnumValueFromDescription(rowelement.Element(name).Value, enumtype); 
            }
            finally 
            {
                Language.CurrentLanguage = backup;
            }
            return value;
        }
        /// <summary>
        /// An empty string gives the first value that GetEnumValues returns. Any other text is
        /// matched against the enum descriptions with the language switched to Swedish.
        /// </summary>
        public static object EnumElement(string value, Type enumtype)
        {
            if (value == "")
                return enumtype.GetEnumValues().GetValue(0);

            object val = null;
            LanguageCode backup = Language.CurrentLanguage;
            try
            {
                Language.CurrentLanguage = LanguageCode.SWE;
                val = EnumConverterEx.EnumValueFromDescription(value, enumtype);
            }
            finally
            {
                // Restores the caller's language even when the conversion throws, so the global
                // language setting never stays Swedish.
                Language.CurrentLanguage = backup;
            }
            return val;
        }

        #endregion


        #region Layers
        /// <summary>
        /// Layer values keyed by id.
        /// </summary>
        static Dictionary<string, LayerValues> LayersTable = new Dictionary<string, LayerValues>();
        public struct LayerValues
        {
            public string layername;
            public string artno;

            public LayerValues(string aLayerName, string aArtNo)
            {
                layername = aLayerName;
                artno = aArtNo;
            }
        }
        
        private static void LoadLayersTable()
        {
          
        }

        static List<string> managedlayers = new List<string>() ;
        
        /// <summary>
        /// Flattens every comma-separated entry of managedlayers into one list and drops empty
        /// pieces. A new list is built on each read.
        /// </summary>
        public static List<string> ManagedLayers
        {
            get 
            {
                List<string> ret = new List<string>();
                if (LayersTable.Count == 0)
                    LoadLayersTable();

                foreach(string item in managedlayers)
                {
                  string[] splits =  item.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                  foreach (string str in splits)
                  {
                      ret.Add(str);
                  }
                }
                return ret; 
            }
        }

        /// <summary>
        /// An unknown id leaves the default LayerValues, whose null name is returned as an empty
        /// string.
        /// </summary>
        public static string GetLayerName(string id)
        {
            LayerValues val;
            if (LayersTable.Count == 0)
                LoadLayersTable();
            LayersTable.TryGetValue(id, out val);
            return (val.layername == null ? "" : val.layername);
        }
        #endregion

        #region plate


        /// <summary>
        /// Plate dimensions keyed by series and size.
        /// </summary>
        static Dictionary<PlateKey, PlateValues> PlateData = new Dictionary<PlateKey, PlateValues>();

        public static void LoadPlateData()
        {
            PlateData.Clear();

            Dictionary<string, IEnumerable<Ct_PlatesRow>> Series = StaticDataManager.GetTablesForAllProducts<Ct_PlatesRow>("ct_Plates");
            foreach (KeyValuePair<string, IEnumerable<Ct_PlatesRow>> pair in Series)
            {
                foreach (Ct_PlatesRow row in pair.Value)
                {
                    AggSeries Serie = (AggSeries)EnumElement(pair.Key, typeof(AggSeries));

                    PlateKey Key = new PlateKey(Serie, row.Size);

                    // Length, width and height are stored as the table values divided by 1000.
                    PlateValues Values = new PlateValues(row.Length / 1000, row.Width / 1000, row.Height / 1000);
                    
                    PlateData.Add(Key, Values);
                }
            }
        }

        public static PlateValues GetPlateValues(PlateKey key)
        {
            if (PlateData.Count == 0)
                LoadPlateData();

            PlateValues Values = new PlateValues();
            PlateData.TryGetValue(key, out Values);
            return Values;
        }

        public static PlateValues GetPlateValues(AggSeries aSerie, string aSize)
        {
            return GetPlateValues(new PlateKey(aSerie, aSize));
        }
        #endregion
        #region RotorValues
        
        static Dictionary<RotorKey, RotorValues> RotorData = new Dictionary<RotorKey, RotorValues>();
        
        private static void LoadRotorData()
        {
        }
    
        /// <summary>
        /// A miss returns the type's default value.
        /// </summary>
        public static RotorValues GetRotorValues(RotorKey key)
        {
            if (RotorData.Count == 0)
                LoadRotorData();

            RotorValues Values = new RotorValues();
            RotorData.TryGetValue(key, out Values);
            return Values;
        }
        
        public static RotorValues GetRotorValues(AggSeries aSerie, string aSize, RotVvxTypes aType)
        {
            return GetRotorValues(new RotorKey(aSerie, aSize, aType));
        }

        #endregion

        #region LanguageData
        /// <summary>
        /// Swedish text mapped to its English translation.
        /// </summary>
        static Dictionary<string, string> LanguageData = new Dictionary<string, string>();

        static List<string> NewStrings = new List<string>();

        /// <summary>
        /// The Swedish texts with their English translations, from the "ct_Language" table.
        /// </summary>
        public static void LoadLanguageData()
        {
            LanguageData.Clear();
            // Indexer assignment lets a repeated Swedish text overwrite the earlier translation
            // instead of throwing.
            foreach (Ct_LanguageRow row in StaticDataManager.GetTable<Ct_LanguageRow>("ct_Language", "StaticData"))
                LanguageData[row.Swe] = row.Gbr;
        }
        #endregion

        /// <summary>
        /// Returns null for null, and the key itself for blank keys, keys not in the table and keys
        /// with an empty translation. Otherwise it returns the English text.
        /// </summary>
        public static string GetLanguageValue(string key)
        {
            if (key == null)
                return null;

            // Trim is used only for this test. A key with surrounding spaces is looked up exactly
            // as given.
            if (key.Trim() == "")
                return key;

            if (LanguageData.Count == 0)
                LoadLanguageData();

            // Returning early here gives back the key itself instead of the null that TryGetValue
            // would leave on a miss.
            if (!LanguageData.ContainsKey(key)) 
            {
                return key;
            }
            string result = key;    // Om värdet i dictionary är "" blir result key
            LanguageData.TryGetValue(key, out result);


            if (result == "") return key;
            return result;
        }
     
    }
}
