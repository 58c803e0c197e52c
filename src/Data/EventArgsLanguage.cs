/*
 * Property attributes that pick a display name, category or description by
 * Language.CurrentLanguage, plus event data naming a page to go to. The name and category
 * attributes use the resource name itself as the Swedish text and fetch the English text once, at
 * construction.
 */
namespace AirCon.Data
{
    using System;
    using System.ComponentModel;

    public class ExDisplayNameAttribute : DisplayNameAttribute
    {
        string SWEName;
        string GBRName;

        public ExDisplayNameAttribute(string resourceName)
        {
            this.SWEName = resourceName;
            // English text is fixed here, so the getter does no lookup.
            GBRName = StaticData.GetLanguageValue(resourceName);
        }
        public override string DisplayName { 
            get
            {
                switch (Language.CurrentLanguage)
                {
                    case LanguageCode.SWE:
                        return this.SWEName;
                    case LanguageCode.GBR:
                        return this.GBRName;
                }
                // Languages without their own case fall back to the resource name itself.
                return this.SWEName;
            }
        }
    }

    public class ExCategoryAttribute : CategoryAttribute
    {
        string SWECategory;
        string GBRCategory;

        public ExCategoryAttribute(string resourceName)
        {
            this.SWECategory = resourceName;
            GBRCategory = StaticData.GetLanguageValue(resourceName);
        }
        /// <summary>
        /// The value argument is ignored; the text comes from the two fields set in the
        /// constructor.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            switch (Language.CurrentLanguage)
            {
                case LanguageCode.SWE:
                    return this.SWECategory;
                case LanguageCode.GBR:
                    return this.GBRCategory;
            }
            return this.SWECategory;
        }
    }



    public class ExDescriptionAttribute : DescriptionAttribute
    {
        public ExDescriptionAttribute(string resourceName)
            : base(resourceName)
        { }

        public override string Description
        {
            // This attribute translates the stored resource name through Language._ on each read.
            get { return Language._(DescriptionValue); }
        }
    }

    public class PageGoToEventArgs : EventArgs
    {
        public DisplayPages Page;
        
        public PageGoToEventArgs(DisplayPages aPage)
        {
            Page = aPage;
        }
    }
}
