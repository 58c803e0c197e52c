/*
 * Builds a price table for an air handling unit from an AirDimData and shows it in a read-only
 * grid. Setting Data runs the unit and fan calculations when the data is not yet calculated, then
 * calls RefreshControls. RefreshControls asks the Price service for the unit's rows and turns them
 * into line totals with GetPriceWithRowTotal. It then appends accessory rows from
 * GetAccessoryPrices plus subtotal and total rows, binds the list and styles rows by their marker
 * text. OnDataChanged repeats the refresh and raises ValueChanged, so Data must be set before it
 * is called.
 */
using AirCon.Data;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using AirCon.PriceModule;

namespace AirCon.Pages
{
    public class PricePage : UserControl
    {
        /// <summary>
        /// Raised only from OnDataChanged, after the grid has been rebuilt.
        /// </summary>
        public event EventHandler ValueChanged;
        private DataGridView dgrPrice;

        public AirDimData Data {
            get { return data; }
            // Calculation runs only when data.Calculated is false. The unit is calculated first,
            // then each fan is recalculated with Quick off and Quiet on. Both fans are cast to
            // FanSelectPart, so they must be of that type.
            set {
                data = value;
                if (!data.Calculated)
                {
                    data.AirUnit.Calculate();
                    FanSelectPart fan = (FanSelectPart)data.AirUnit.SupplyFan;
                    fan.Quick = false;
                    fan.Quiet = true;
                    fan.Calculate();

                    fan = (FanSelectPart)data.AirUnit.ExhaustFan;
                    fan.Quick = false;
                    fan.Quiet = true;
                    fan.Calculate();
                }
                RefreshControls();
            }
        }
        /// <summary>
        /// Null until Data is set; RefreshControls and GetAccessoryPrices dereference it without a
        /// check.
        /// </summary>
        private AirDimData data = null;

        private System.ComponentModel.IContainer components = null;

        public PricePage() {
            InitializeComponent();
        }

        private void RefreshControls()
        {
            var priceService = new Price();
            // Reads the DescriptionAttribute of the AggSeries member named by data.AggSerie, so
            // that member must carry one. Dashes are replaced with underscores to form the price
            // lookup code, e.g. "X-Y" becomes "X_Y".
            var aggSerieString = typeof(AggSeries)
                .GetMember(data.AggSerie.ToString()).First()
                .GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;

            var aggSerieCode = aggSerieString.Description.Replace("-", "_");

            List<PriceRow> priceRows = new List<PriceRow>();

            var ahuPriceData = priceService.GetAHUPriceData(aggSerieCode, data.ProductCode);
            // The heading row is added before the null check, but it only reaches the grid when
            // unit price data exists.
            priceRows.Add(new PriceRow("AGGREGAT", null, GetAHUHeadingText(), null, ""));

            if (ahuPriceData != null)
            {
                var priceWithRowTotal = GetPriceWithRowTotal(ahuPriceData);

                priceRows.AddRange(priceWithRowTotal);

                // Sums UnitPrice over every row so far, with null counted as 0 (the heading row is
                // null). After GetPriceWithRowTotal, UnitPrice holds line totals, e.g. 2×1000 and
                // 1×500 give 2500. Summing int? skips null counts.
                double aggTotalPrice = priceRows.Sum(r => r.UnitPrice != null ? r.UnitPrice : 0).Value;
                int aggTotalCount = Convert.ToInt32(priceRows.Sum(r => r.Number));
                priceRows.Add(new PriceRow("DELTOTAL", aggTotalCount, "", aggTotalPrice, ""));

                var accessories = GetAccessoryPrices(priceService, aggSerieCode);

                priceRows.Add(new PriceRow("TILLBEHÖR", null, "", null, ""));
                var accessoryPriceRows = new List<PriceRow>();

                foreach (var accessory in accessories)
                {
                    var number = accessory.Number;
                    var singlePrice = accessory.Price;
                    // Price stays null when the article has no price, so the cell shows blank.
                    // Otherwise it is count times unit price, e.g. 2×350 = 700.
                    double? sum = singlePrice == null ? null : (double?)(number * singlePrice);

                    accessoryPriceRows.Add(new PriceRow(accessory.Article, accessory.Number, accessory.Description, sum, accessory.Comment));
                }

                priceRows.AddRange(accessoryPriceRows);

                // Covers only the accessory rows, so the unit rows are not counted twice.
                double accessoriesTotalPrice = accessoryPriceRows.Sum(r => r.UnitPrice != null ? r.UnitPrice : 0).Value;
                int accessoriesTotalCount = Convert.ToInt32(accessoryPriceRows.Sum(r => r.Number));
                priceRows.Add(new PriceRow("DELTOTAL", accessoriesTotalCount, "", accessoriesTotalPrice, ""));

                double? finalPrice = aggTotalPrice + accessoriesTotalPrice;
                priceRows.Add(new PriceRow("TOTAL", aggTotalCount + accessoriesTotalCount, "", finalPrice, ""));

                dgrPrice.DataSource = priceRows;

                // Headers are set by index, so they depend on the order in which binding creates
                // the columns from PriceRow.
                dgrPrice.Columns[0].HeaderText = "Artikel";
                dgrPrice.Columns[1].HeaderText = "Antal";
                dgrPrice.Columns[2].HeaderText = "Beskrivning";
                dgrPrice.Columns[3].HeaderText = "Pris";
                dgrPrice.Columns[4].HeaderText = "Kommentar";

                DataGridViewColumn descriptionColumn = dgrPrice.Columns[2];
                // Auto-size is turned off for the description column so its fixed width of 300
                // lets descriptionStyle wrap long text.
                descriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                descriptionColumn.Width = 300;

                var standardStyle = new DataGridViewCellStyle();
                standardStyle.Font = new Font(dgrPrice.Font.FontFamily, dgrPrice.Font.Size, FontStyle.Bold);
                standardStyle.Alignment = DataGridViewContentAlignment.TopLeft;

                var priceStyle = new DataGridViewCellStyle();
                priceStyle.Alignment = DataGridViewContentAlignment.TopRight;
                priceStyle.Format = "#,##0";

                var descriptionStyle = new DataGridViewCellStyle();
                descriptionStyle.WrapMode = DataGridViewTriState.True;
                descriptionStyle.Alignment = DataGridViewContentAlignment.TopLeft;

                var endSumStyle = new DataGridViewCellStyle();
                endSumStyle.Font = new Font(dgrPrice.Font.FontFamily, 11.0F, FontStyle.Bold);
                endSumStyle.ForeColor = Color.Orange;

                var sumStyle = new DataGridViewCellStyle();
                sumStyle.Font = new Font(dgrPrice.Font.FontFamily, 9.0F, FontStyle.Bold);
                sumStyle.ForeColor = Color.Orange;

                // Every row gets the base styles first. ApplyStyle then overlays the marker styles
                // on rows whose first cell reads DELTOTAL, or TOTAL, TILLBEHÖR or AGGREGAT.
                foreach (DataGridViewRow row in dgrPrice.Rows)
                {
                    row.Cells[0].Style.ApplyStyle(standardStyle);
                    row.Cells[1].Style.ApplyStyle(standardStyle);
                    row.Cells[2].Style.ApplyStyle(descriptionStyle);
                    row.Cells[3].Style.ApplyStyle(priceStyle);
                    
                    if(row.Cells[0].Value.ToString() == "DELTOTAL")
                    {
                        row.Cells[0].Style.ApplyStyle(sumStyle);
                        row.Cells[1].Style.ApplyStyle(sumStyle);
                        row.Cells[3].Style.ApplyStyle(sumStyle);
                    }

                    if(row.Cells[0].Value.ToString() == "TOTAL" || row.Cells[0].Value.ToString() == "TILLBEHÖR" || row.Cells[0].Value.ToString() == "AGGREGAT")
                    {
                        row.Cells[0].Style.ApplyStyle(endSumStyle);
                        row.Cells[1].Style.ApplyStyle(endSumStyle);
                        row.Cells[3].Style.ApplyStyle(endSumStyle);
                    }
                }

                // Clears the selection binding makes, so no row starts highlighted.
                dgrPrice.ClearSelection();
            }
            else
            {
                // Without unit price data the grid is emptied entirely, heading included.
                dgrPrice.DataSource = null;

                dgrPrice.Refresh();
            }
        }

        /// <summary>
        /// Returns a new list. A row with both UnitPrice and Number is copied with UnitPrice
        /// replaced by the line total, e.g. 3 × 120.5 = 361.5. Other rows pass through as the same
        /// instance.
        /// </summary>
        private List<PriceRow> GetPriceWithRowTotal(List<PriceRow> ahuPriceData)
        {
            List<PriceRow> priceRows = new List<PriceRow>();
            foreach (var i in ahuPriceData)
            {
                if (i.UnitPrice != null && i.Number != null)
                {
                    double sum = (double)i.UnitPrice * (double)i.Number;
                    priceRows.Add(new PriceRow(i.Article, i.Number, i.Description, sum, i.Comment));
                }
                else
                {
                    priceRows.Add(i);
                }
            }

            return priceRows;
        }

        /// <summary>
        /// Starts from the accessories marked IncludePrice and drops series-specific articles. It
        /// expands each article into the sub-articles valid for data.SizeCode and prices those in a
        /// second call. It then appends dampers from both streams, the enabled coils and, for
        /// ZizeIa, a delivery article.
        /// </summary>
        private List<Accessory> GetAccessoryPrices(Price priceService, string productKey)
        {
            // This first call only decides which included articles the service returns. Its prices
            // are not used further.
            var articles = priceService.GetAccessoryPrices(productKey, data.Accessories.Where(r => r.IncludePrice).Select(r => r.ArtNo).ToList());


            if (data.AggSerie == AggSeries.ZizeT)
            {
                articles = articles.Where(i => i.Article != "PTAK").ToList();
                articles = articles.Where(i => i.Article != "MM").ToList();
            }
            if (data.AggSerie == AggSeries.ZizeIa)
            {
                articles = articles.Where(i => i.Article != "PTAK").ToList();
                articles = articles.Where(i => i.Article != "PFLOW").ToList();
            }

            // Maps each article number to be priced to its main accessory code. A repeated key is
            // overwritten, so each sub-article is priced once and keeps the last main code seen.
            Dictionary<string, string> accessories = new Dictionary<string, string>();
            foreach (Accessory article in articles)
            {
                bool subArticlesExists = false;

                var subArticles = StaticData.GetArticleValues(article.Article);

                foreach (Article subArticle in subArticles)
                {
                    if (subArticle.artno != "")
                    {
                        // configurationFilter is a comma-separated list of size codes; an empty
                        // filter matches every size.
                        if (string.IsNullOrEmpty(subArticle.configurationFilter) || subArticle.configurationFilter.Split(',').Contains(data.SizeCode))
                        {
                            subArticlesExists = true;

                            accessories[subArticle.artno] = article.Article;
                        }
                    }
                }
                // When no sub-article applies, the main article is priced as itself.
                if (!subArticlesExists)
                {
                    accessories[article.Article] = article.Article;
                }
            }
            //hämta pris på de artiklar som har filtrerats ut
            var pricedAccessories = priceService.GetAccessoryPrices(productKey, accessories.Keys.ToList());

            var parsedAccessories = new List<Accessory>();
            foreach (var pricedAccessory in pricedAccessories)
            {
                // The mapping restores the main code so that name and count come from the data's
                // accessory entry. First requires that entry to exist.
                string mainAccessoryCode = accessories[pricedAccessory.Article];

                var accessory = data.Accessories.Where(a => a.ArtNo == mainAccessoryCode).First();

                parsedAccessories.Add(new Accessory(mainAccessoryCode, pricedAccessory.Article, accessory.Name, accessory.Count, pricedAccessory.Price, pricedAccessory.Comment));
            }

            //inkludera spjäll
            var airUnitDamperParts = data.AirUnit.SupplyStream.Parts.Where(p => p.GetType().Name == "DamperPart");
            foreach (BasePart part in airUnitDamperParts)
            {
                var price = priceService.GetArticlePrice(productKey, part.ArtNo);
                parsedAccessories.Add(new Accessory(part.ArtNo, part.ArtNo, part.PartName, 1, price, ""));
            }

            var exhaustUnitDamperParts = data.AirUnit.ExhaustStream.Parts.Where(p => p.GetType().Name == "DamperPart");
            foreach (BasePart part in exhaustUnitDamperParts)
            {
                var price = priceService.GetArticlePrice(productKey, part.ArtNo);
                parsedAccessories.Add(new Accessory(part.ArtNo, part.ArtNo, part.PartName, 1, price, ""));
            }

            // Coils are added with count 1 only when the matching flag is set.
            if (data.HasCooler)
            {
                CoilPart coolerCoil = data.AirUnit.CoolerCoil;
                var price = priceService.GetArticlePrice(productKey, coolerCoil.ArtNo);
                parsedAccessories.Add(new Accessory(coolerCoil.ArtNo, coolerCoil.ArtNo, coolerCoil.PartName, 1, price, ""));
            }

            if (data.HasHeater)
            {
                CoilPart coolerCoil = data.AirUnit.HeaterCoil;
                var price = priceService.GetArticlePrice(productKey, coolerCoil.ArtNo);
                parsedAccessories.Add(new Accessory(coolerCoil.ArtNo, coolerCoil.ArtNo, coolerCoil.PartName, 1, price, ""));
            }

            //inkludera leverans
            if (data.AggSerie == AggSeries.ZizeIa)
            {
                if (data.AirUnit.airdimdata.DeliveryType == DeliveryTypes.Parts)
                {
                    var articleKey = "P-PLM_ZIZEI_" + data.AirUnit.airdimdata.AggSizeNumber;
                    var price = priceService.GetArticlePrice(productKey, articleKey);
                    parsedAccessories.Add(new Accessory(articleKey, articleKey, "Leverans - Platsbyggt", 1, price, ""));
                }
            }

            return parsedAccessories;
        }

        /// <summary>
        /// Refreshes before raising ValueChanged so listeners see the rebuilt grid. The null check
        /// skips raising when nothing is subscribed.
        /// </summary>
        public void OnDataChanged(object sender, EventArgs e)
        {
            RefreshControls();
            if (ValueChanged != null)
                ValueChanged(this, new EventArgs());
        }

        private string GetAHUHeadingText()
        {
            // Assembles the heading from the size, the translated model side, the roof slope and a
            // custom marker. For example, ZizeT with size text "4" and side Left gives "Zize-4t
            // Modell vänster, " followed by the slope description. Roof slope is appended only for
            // ZizeT.
            string aggSize = data.AggSize.ToString();
            if (data.AggSerie == AggSeries.ZizeT)
                aggSize = "Zize-" + aggSize + "t";

            switch (data.Side)
            {
                case InspectionSide.Left:
                    aggSize += " " + Language._("Modell vänster");
                    break;
                case InspectionSide.Right:
                    aggSize += " " + Language._("Modell höger");
                    break;
                default:
                    break;
            }

            string roofSlope = EnumConverterEx.GetEnumDescription(data.RoofSlope);
            if (data.AggSerie == AggSeries.ZizeT)
                aggSize += ", " + roofSlope;

            // Any one of the three custom settings adds the customization text.
            if (data.Customized == CustomTypes.Custom || data.Outlet == OutletSide.SideCustom || data.Outlet == OutletSide.TopCustom)
                aggSize += ", Kundanpassning";

            return aggSize;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal; the base then releases the
            // grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills the control, is read-only, hides row headers and selects
        /// whole rows, one at a time.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dgrPrice = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgrPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // dgrPrice
            // 
            this.dgrPrice.AllowUserToAddRows = false;
            this.dgrPrice.AllowUserToDeleteRows = false;
            this.dgrPrice.AllowUserToResizeColumns = false;
            this.dgrPrice.AllowUserToResizeRows = false;
            this.dgrPrice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgrPrice.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgrPrice.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgrPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgrPrice.CausesValidation = false;
            this.dgrPrice.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgrPrice.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DarkOrange;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrPrice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgrPrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgrPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgrPrice.EnableHeadersVisualStyles = false;
            this.dgrPrice.GridColor = System.Drawing.Color.DimGray;
            this.dgrPrice.Location = new System.Drawing.Point(0, 0);
            this.dgrPrice.Margin = new System.Windows.Forms.Padding(100);
            this.dgrPrice.MultiSelect = false;
            this.dgrPrice.Name = "dgrPrice";
            this.dgrPrice.ReadOnly = true;
            this.dgrPrice.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgrPrice.RowHeadersVisible = false;
            this.dgrPrice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dgrPrice.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgrPrice.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dgrPrice.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.dgrPrice.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Empty;
            this.dgrPrice.RowTemplate.Height = 28;
            this.dgrPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrPrice.Size = new System.Drawing.Size(906, 638);
            this.dgrPrice.TabIndex = 1;
            // 
            // PricePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.dgrPrice);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "PricePage";
            this.Size = new System.Drawing.Size(906, 638);
            ((System.ComponentModel.ISupportInitialize)(this.dgrPrice)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
