/*
 * Paints a schematic of the unit from AirDimData: a casing with five slots along its lower half
 * for filter, exchanger, optional heater and cooler, and fan, plus an outlet stub placed by Side
 * and Outlet. The same Draw routine serves the on-screen paint and ImageUri, which renders an
 * 800×450 PNG on white into a temp file and returns its file URI. Clicking flips Side, repaints
 * and raises DataChanged; setting Data only repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AirCon.Data;

namespace AirCon.Controls
{
    /// <summary>
    /// The picture of a ZizeT unit, shown instead of the drawing: the casing with its parts in the
    /// supply air, the inspection side and the outlet. A click on the picture changes the
    /// inspection side.
    /// </summary>
    public class ZizeTControl : UserControl
    {
        private AirDimData data;

        public event EventHandler DataChanged;

        public ZizeTControl()
        {
            DoubleBuffered = true;
        }

        public AirDimData Data
        {
            get { return data; }
            set
            {
                data = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The picture as a PNG file; "" without data.
        /// </summary>
        public string ImageUri()
        {
            if (data == null)
                return "";
            string filepath = TempFiles.Get(".png");
            // The image size is fixed and independent of the control's size.
            using (Bitmap bmp = new Bitmap(800, 450))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height), Color.White);
                bmp.Save(filepath, ImageFormat.Png);
            }
            return new Uri(filepath).ToString();
        }

        private void Draw(Graphics g, Rectangle bounds, Color back)
        {
            // Clearing comes before the null check, so a control without data shows only its
            // background.
            g.Clear(back);
            if (data == null) return;
            // The casing is 3/4 of the width and half as tall as wide, capped at 2/3 of the
            // height, and centred. For 800×450 that gives 600×300 at (100, 75).
            int w = bounds.Width * 3 / 4;
            int h = Math.Min(w / 2, bounds.Height * 2 / 3);
            Rectangle unit = new Rectangle(bounds.Left + (bounds.Width - w) / 2, bounds.Top + (bounds.Height - h) / 2, w, h);

            // There are always five slots. A missing heater or cooler leaves its slot blank
            // instead of widening the others.
            string[] parts = { "Filter", "Värmeväxlare", data.HasHeater ? "Värmare" : null, data.HasCooler ? "Kylare" : null, "Fläkt" };
            using (Font font = new Font("Microsoft Sans Serif", 9F))
            using (Pen pen = new Pen(Color.Black, 2))
            {
                g.DrawRectangle(pen, unit);
                int x = unit.Left;
                // In the PNG each slot is 600/5 = 120 px. Integer division can leave a few pixels
                // unused at the right end.
                int partWidth = unit.Width / parts.Length;
                foreach (string part in parts)
                {
                    Rectangle r = new Rectangle(x, unit.Top + unit.Height / 2, partWidth, unit.Height / 2);
                    g.DrawRectangle(Pens.Gray, r);
                    if (part != null)
                        g.DrawString(part, font, Brushes.Black, r.Left + 2, r.Top + 2);
                    x += partWidth;
                }
                // The outlet sits at the inspection side's end, over the last slot for Right. Any
                // other Side counts as left.
                int outletX = data.Side == InspectionSide.Right ? unit.Right - partWidth : unit.Left;
                // A top outlet is a 12 px stub above the casing, half a slot wide and centred on
                // the slot. Any other outlet is a 12 px stub on the side wall, a quarter of the
                // casing's height, starting an eighth down.
                if (data.Outlet == OutletSide.Top || data.Outlet == OutletSide.TopCustom)
                    g.FillRectangle(Brushes.Gray, outletX + partWidth / 4, unit.Top - 12, partWidth / 2, 12);
                else
                    g.FillRectangle(Brushes.Gray, data.Side == InspectionSide.Right ? unit.Right : unit.Left - 12, unit.Top + unit.Height / 8, 12, unit.Height / 4);
                g.DrawString("Zize-t", font, Brushes.Black, bounds.Left + 4, bounds.Top + 4);
                g.DrawString(EnumConverterEx.GetEnumDescription(data.Side) + ", " + EnumConverterEx.GetEnumDescription(data.Outlet), font, Brushes.Black, unit.Left, unit.Bottom + 6);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle, BackColor);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (data == null) return;
            // Any Side other than Right becomes Right, so repeated clicks toggle between Right and
            // Left.
            data.Side = data.Side == InspectionSide.Right ? InspectionSide.Left : InspectionSide.Right;
            Invalidate();
            if (DataChanged != null)
                DataChanged(this, e);
        }
    }
}
