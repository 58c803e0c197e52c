/*
 * Draws a bar chart of sizes, each bar spanning its min to max flow in m³/s on a y axis from 0 to
 * maxY, with the requested band MinFlow–MaxFlow shaded across it. Callers fill the bars with Clear
 * and AddAggSizeAbs, set MaxFlow before SetMaxYScale because that method reads it, and then call
 * UpdateChart to repaint. OnPaint stores each bar's screen rectangle in its bounds, and
 * OnMouseClick hit-tests those rectangles, so clicks only hit after a paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AirCon.Data;

namespace AirCon.Controls
{
    public enum BarStates
    {
        selected,
        valid,
        invalid
    }

    /// <summary>
    /// One size in the chart: its number on the x axis, its flow range in m³/s and its name.
    /// </summary>
    public class AggSizeBar
    {
        public int x;
        public double min;
        public double max;
        public string label;
        public BarStates state = BarStates.valid;
        public Rectangle bounds;
    }

    /// <summary>
    /// A chart with one bar per size from its least to its largest flow, and the requested flows
    /// (MinFlow to MaxFlow) as a band across it. Clicking a bar that is not invalid raises
    /// BarClicked with ClickedBarIndex set to the bar's number.
    /// </summary>
    public class AggSizeMultiControl : UserControl
    {
        private List<AggSizeBar> bars = new List<AggSizeBar>();
        /// <summary>
        /// Top of the y axis in m³/s. It starts at 1 and only SetMaxYScale changes it.
        /// </summary>
        private decimal maxY = 1;

        public event EventHandler BarClicked;

        public AggSizeMultiControl()
        {
            DoubleBuffered = true;
        }

        public List<AggSizeBar> Bars { get { return bars; } }
        public int ClickedBarIndex { get; private set; }
        public FlowUnits FlowUnit { get; set; }
        public decimal MinFlow { get; set; }
        public decimal MaxFlow { get; set; }

        public void Clear()
        {
            bars.Clear();
        }

        public void AddAggSizeAbs(int x, double[] range, string label)
        {
            bars.Add(new AggSizeBar() { x = x, min = range[0], max = range[1], label = label });
        }

        public void SetMaxYScale(decimal max)
        {
            // The scale is at least MaxFlow and at least 0.1, so the band fits and OnPaint never
            // divides by zero. For example, max 0.8 with MaxFlow 1.2 gives 1.2, and 0 with MaxFlow
            // 0 gives 0.1.
            maxY = Math.Max(max, Math.Max(MaxFlow, 0.1m));
        }

        public void UpdateChart()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Leaves 42 px on the left for axis labels, 20 px above, and 70 px below for the
            // rotated bar labels. Width and height stay at least 1.
            Rectangle area = new Rectangle(42, 20, Math.Max(ClientSize.Width - 52, 1), Math.Max(ClientSize.Height - 90, 1));
            // Values stay in m³/s; factor only converts the printed axis numbers to m³/h.
            double factor = FlowUnit == FlowUnits.m3h ? 3600 : 1;
            // Maps a flow to a pixel row, with 0 on area.Bottom and maxY on area.Top. With height
            // 200 and maxY 2, flow 0.5 lands 50 px above the bottom.
            Func<double, int> y = v => area.Bottom - (int)(area.Height * v / (double)maxY);

            using (Brush text = new SolidBrush(ForeColor))
            using (Pen axis = new Pen(Color.Black))
            {
                g.DrawString(FlowUnit == FlowUnits.m3h ? "m3/h" : "m3/s", Font, text, 2, 4);
                // Six gridlines at 0, 1/5 … maxY. With maxY 1.2 shown in m³/h they read 0, 864,
                // 1728 … 4320.
                for (int i = 0; i <= 5; i++)
                {
                    double v = (double)maxY * i / 5;
                    g.DrawLine(axis, area.Left - 3, y(v), area.Right, y(v));
                    g.DrawString((v * factor).ToString(FlowUnit == FlowUnits.m3h ? "0" : "0.##"), Font, text, 2, y(v) - 6);
                }
                // The band is at least 2 px high, so MinFlow equal to MaxFlow still shows as a
                // line.
                if (MaxFlow > 0)
                    using (Brush band = new SolidBrush(Color.FromArgb(90, Color.Orange)))
                        g.FillRectangle(band, area.Left, y((double)MaxFlow), area.Width, Math.Max(y((double)MinFlow) - y((double)MaxFlow), 2));

                // Each bar gets an equal slot, half as wide and starting a quarter in, so it is
                // centred. With 400 px and 5 bars the slot is 80 and the bar 40 px at offset 20;
                // the 0 guard avoids dividing by an empty count.
                int step = bars.Count == 0 ? 0 : area.Width / bars.Count;
                for (int i = 0; i < bars.Count; i++)
                {
                    AggSizeBar bar = bars[i];
                    bar.bounds = new Rectangle(area.Left + i * step + step / 4, y(bar.max), Math.Max(step / 2, 2), y(bar.min) - y(bar.max));
                    Color color = bar.state == BarStates.selected ? Color.DarkOrange : bar.state == BarStates.valid ? Color.White : Color.Gray;
                    using (Brush fill = new SolidBrush(color))
                        g.FillRectangle(fill, bar.bounds);
                    g.DrawRectangle(axis, bar.bounds);
                    // Rotates 90° so the label runs downward below the bar. The reset is needed so
                    // the next bar's translation starts from the page origin.
                    g.TranslateTransform(bar.bounds.Left, area.Bottom + 4);
                    g.RotateTransform(90);
                    g.DrawString(bar.label, Font, text, 0, -bar.bounds.Width);
                    g.ResetTransform();
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (AggSizeBar bar in bars)
            {
                // Invalid bars ignore clicks, and the first bar in list order containing the point
                // wins. ClickedBarIndex gets the bar's x value, not its position in the list.
                if (bar.state != BarStates.invalid && bar.bounds.Contains(e.Location))
                {
                    ClickedBarIndex = bar.x;
                    if (BarClicked != null)
                        BarClicked(this, e);
                    return;
                }
            }
        }
    }
}
