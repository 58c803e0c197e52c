// Stand-in for the CAD library (WW.Cad.*, WW.Math, WW.Drawing): it reads the group-code text of a
// DXF file (layers with their on/off state, lines, texts, dimensions, blocks and inserts) and
// draws the lines and texts of the enabled layers plainly into a bitmap. Only the members the
// program calls exist; it is not a CAD system.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace WW.Drawing
{
    public struct ArgbColor
    {
        public int Argb;

        public static explicit operator ArgbColor(Color color)
        {
            return new ArgbColor { Argb = color.ToArgb() };
        }
    }
}

namespace WW.Math
{
    /// <summary>2D part of a transform: x' = M11·x + M12·y + Tx, y' = M21·x + M22·y + Ty.</summary>
    public struct Matrix4D
    {
        public double M11, M12, M21, M22, Tx, Ty;

        public static Matrix4D Identity { get { return new Matrix4D { M11 = 1, M22 = 1 }; } }

        public PointF Transform(double x, double y)
        {
            return new PointF((float)(M11 * x + M12 * y + Tx), (float)(M21 * x + M22 * y + Ty));
        }
    }
}

namespace WW.Cad.Base
{
    /// <summary>A point in drawing units.</summary>
    public struct Point2D
    {
        public double X, Y;

        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}

namespace WW.Cad.Model.Tables
{
    using WW.Cad.Model.Entities;

    public class DxfLayer
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }

        public DxfLayer(string name)
        {
            Name = name;
            Enabled = true;
        }
    }

    public class DxfLayerCollection : IEnumerable<DxfLayer>
    {
        private readonly Dictionary<string, DxfLayer> layers = new Dictionary<string, DxfLayer>(StringComparer.OrdinalIgnoreCase);

        public bool Contains(string name) { return layers.ContainsKey(name); }

        public DxfLayer this[string name] { get { return layers[name]; } }

        public DxfLayer GetOrAdd(string name)
        {
            DxfLayer layer;
            if (!layers.TryGetValue(name, out layer))
                layers.Add(name, layer = new DxfLayer(name));
            return layer;
        }

        public IEnumerator<DxfLayer> GetEnumerator() { return layers.Values.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class DxfBlock
    {
        public string Name { get; set; }
        public DxfEntityCollection Entities { get; private set; }

        public DxfBlock(string name)
        {
            Name = name;
            Entities = new DxfEntityCollection();
        }
    }
}

namespace WW.Cad.Model.Entities
{
    using WW.Cad.Base;
    using WW.Cad.Model.Tables;

    public class DxfEntityCollection : List<DxfEntity>
    {
    }

    public class DxfEntity
    {
        public string EntityType { get; internal set; }
        public DxfLayer Layer { get; internal set; }
        public DxfModel Model { get; internal set; }
        /// <summary>Line end points, polyline vertices, or a text's insertion point.</summary>
        public List<Point2D> Points { get; private set; }
        /// <summary>For a drawn copy of a block entity: the insert it belongs to.</summary>
        public DxfEntity Source { get; internal set; }

        public DxfEntity()
        {
            Points = new List<Point2D>();
        }
    }

    /// <summary>TEXT and MTEXT: one text at its first point.</summary>
    public class DxfMText : DxfEntity
    {
        public string Text { get; set; }
        public double Height { get; set; }
    }

    /// <summary>An insert of a block at its first point.</summary>
    public class DxfInsert : DxfEntity
    {
        public string BlockName { get; set; }
    }

    public class DxfDimension : DxfEntity
    {
        public string Text { get; set; }
        public string BlockName { get; set; }

        /// <summary>
        /// Rebuilds the dimension's picture: the measurement line between its two definition
        /// points with the text at the text point.
        /// </summary>
        public void GenerateBlock()
        {
            // In this stub the block holds only one line and one text, with no extension lines or
            // arrowheads, unlike the dimension blocks the library generates.
            DxfBlock block = Model.Blocks.FirstOrDefault(b => b.Name == BlockName);
            if (block == null)
            {
                block = new DxfBlock(BlockName = "*D" + Model.Blocks.Count);
                Model.Blocks.Add(block);
            }
            block.Entities.Clear();
            if (Points.Count < 3)
                return;
            var line = new DxfEntity { EntityType = "LINE", Layer = Layer, Model = Model };
            line.Points.Add(Points[1]);
            line.Points.Add(Points[2]);
            // The text height follows the measured length.
            double length = System.Math.Sqrt(System.Math.Pow(Points[2].X - Points[1].X, 2) + System.Math.Pow(Points[2].Y - Points[1].Y, 2));
            var text = new DxfMText { EntityType = "MTEXT", Layer = Layer, Model = Model, Text = Text, Height = System.Math.Max(2.5, length / 40) };
            text.Points.Add(Points[0]);
            block.Entities.Add(line);
            block.Entities.Add(text);
        }
    }

    public class EntityEventArgs : EventArgs
    {
        public DxfEntity Entity { get; private set; }

        public EntityEventArgs(DxfEntity entity)
        {
            Entity = entity;
        }
    }
}

namespace WW.Cad.Model
{
    using WW.Cad.Model.Entities;
    using WW.Cad.Model.Tables;

    public class DxfModel
    {
        public DxfEntityCollection Entities { get; private set; }
        public List<DxfBlock> Blocks { get; private set; }
        public DxfLayerCollection Layers { get; private set; }

        public DxfModel()
        {
            Entities = new DxfEntityCollection();
            Blocks = new List<DxfBlock>();
            Layers = new DxfLayerCollection();
        }
    }
}

namespace WW.Cad.IO
{
    using WW.Cad.Base;
    using WW.Cad.Model;
    using WW.Cad.Model.Entities;
    using WW.Cad.Model.Tables;

    public static class DxfReader
    {
        public static DxfModel Read(string filename)
        {
            return Read(filename, null);
        }

        /// <summary>Reads a DXF text file; encoding null means UTF-8.</summary>
        public static DxfModel Read(string filename, Encoding encoding)
        {
            string[] lines = File.ReadAllLines(filename, encoding ?? Encoding.UTF8);
            var pairs = new List<KeyValuePair<int, string>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
                pairs.Add(new KeyValuePair<int, string>(int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture), lines[i + 1].Trim()));

            var model = new DxfModel();
            DxfEntityCollection target = model.Entities;
            for (int i = 0; i < pairs.Count; i++)
            {
                if (pairs[i].Key != 0)
                    continue;
                string type = pairs[i].Value;
                int end = i + 1;
                while (end < pairs.Count && pairs[end].Key != 0)
                    end++;
                var group = pairs.Skip(i + 1).Take(end - i - 1).ToList();
                Func<int, string> get = code => group.Where(p => p.Key == code).Select(p => p.Value).FirstOrDefault();

                if (type == "LAYER" && get(2) != null)
                {
                    DxfLayer layer = model.Layers.GetOrAdd(get(2));
                    layer.Enabled = (get(62) ?? "7").Trim().StartsWith("-") == false;
                }
                else if (type == "BLOCK")
                {
                    var block = new DxfBlock(get(2) ?? "");
                    model.Blocks.Add(block);
                    target = block.Entities;
                }
                else if (type == "ENDBLK")
                    target = model.Entities;
                else if (type == "LINE" || type == "LWPOLYLINE" || type == "TEXT" || type == "MTEXT" || type == "DIMENSION" || type == "INSERT")
                {
                    // Only these six entity types become entities here. Circles, arcs, hatches and
                    // every other entity type are skipped, whereas the library reads them all.
                    DxfEntity entity;
                    if (type == "TEXT" || type == "MTEXT")
                        entity = new DxfMText { Text = string.Concat(group.Where(p => p.Key == 3).Select(p => p.Value)) + get(1), Height = Number(get(40)) };
                    else if (type == "DIMENSION")
                        entity = new DxfDimension { Text = get(1) ?? "", BlockName = get(2) };
                    else if (type == "INSERT")
                        entity = new DxfInsert { BlockName = get(2) };
                    else
                        entity = new DxfEntity();
                    // TEXT is stored as an MTEXT entity of class DxfMText in this stub, while the
                    // library keeps single-line text in its own text class.
                    entity.EntityType = type == "TEXT" ? "MTEXT" : type;
                    entity.Model = model;
                    entity.Layer = model.Layers.GetOrAdd(get(8) ?? "0");
                    // Points: each x (10..18) is followed by its y (20..28).
                    for (int k = 0; k < group.Count; k++)
                        if (group[k].Key >= 10 && group[k].Key <= 18 && k + 1 < group.Count && group[k + 1].Key == group[k].Key + 10)
                            entity.Points.Add(new Point2D(Number(group[k].Value), Number(group[k + 1].Value)));
                    target.Add(entity);
                }
                i = end - 1;
            }
            return model;
        }

        private static double Number(string s)
        {
            double d;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }
    }
}

namespace WW.Cad.Drawing
{
    using WW.Cad.Model.Tables;
    using WW.Cad.Base;
    using WW.Cad.Model;
    using WW.Cad.Model.Entities;
    using WW.Drawing;
    using WW.Math;

    public class GraphicsConfig
    {
        public ArgbColor BackColor;
        public bool CorrectColorForBackgroundColor;

        public GraphicsConfig()
        {
            BackColor = (ArgbColor)Color.Black;
        }
    }

    public static class ImageExporter
    {
        /// <summary>
        /// Draws the lines and texts of the model's enabled layers, scaled to fit the size.
        /// </summary>
        public static Bitmap CreateAutoSizedBitmap(DxfModel model, Matrix4D transform, GraphicsConfig config, Size size)
        {
            var bmp = new Bitmap(System.Math.Max(size.Width, 21), System.Math.Max(size.Height, 21));
            using (Graphics g = Graphics.FromImage(bmp))
                Draw(g, model, transform, config, new Rectangle(Point.Empty, bmp.Size));
            return bmp;
        }

        public static void Draw(Graphics g, DxfModel model, Matrix4D transform, GraphicsConfig config, Rectangle area)
        {
            Color back = Color.FromArgb(config.BackColor.Argb);
            // Every entity is drawn in black or white by the background's brightness, whatever its
            // own or its layer's color, and config.CorrectColorForBackgroundColor is never read.
            // The library draws entities in their colors.
            Color fore = back.GetBrightness() > 0.5 ? Color.Black : Color.White;
            g.Clear(back);
            float scale;
            Func<Point2D, PointF> map;
            List<DxfEntity> shapes = Fit(model, transform, area, out scale, out map);
            using (var pen = new Pen(fore))
            using (var brush = new SolidBrush(fore))
                foreach (DxfEntity e in shapes)
                {
                    var text = e as DxfMText;
                    if (text != null && e.Points.Count > 0 && !string.IsNullOrEmpty(text.Text))
                        using (var font = new Font(FontFamily.GenericSansSerif, System.Math.Max(6f, (float)(text.Height > 0 ? text.Height : 2.5) * scale), GraphicsUnit.Pixel))
                            g.DrawString(text.Text.Replace("\\P", "\n"), font, brush, map(e.Points[0]));
                    else if (text == null)
                        for (int i = 0; i + 1 < e.Points.Count; i++)
                            g.DrawLine(pen, map(e.Points[i]), map(e.Points[i + 1]));
                }
        }

        /// <summary>
        /// The visible entity nearest to a point of the drawn area, within the tolerance in pixels.
        /// </summary>
        public static DxfEntity EntityAt(DxfModel model, Matrix4D transform, Rectangle area, PointF point, float tolerance)
        {
            float scale;
            Func<Point2D, PointF> map;
            DxfEntity best = null;
            double bestDistance = tolerance;
            foreach (DxfEntity e in Fit(model, transform, area, out scale, out map))
                foreach (Point2D p in e.Points)
                {
                    PointF q = map(p);
                    double distance = System.Math.Sqrt((q.X - point.X) * (q.X - point.X) + (q.Y - point.Y) * (q.Y - point.Y));
                    if (distance <= bestDistance)
                    {
                        bestDistance = distance;
                        best = e.Source ?? e;
                    }
                }
            return best;
        }

        /// <summary>The visible entities and the mapping that fits them into the area.</summary>
        private static List<DxfEntity> Fit(DxfModel model, Matrix4D transform, Rectangle area, out float scale, out Func<Point2D, PointF> map)
        {
            var shapes = new List<DxfEntity>();
            Collect(model, model.Entities, shapes, 0);
            var points = shapes.SelectMany(e => e.Points).Select(p => transform.Transform(p.X, p.Y)).ToList();
            float minX = points.Count > 0 ? points.Min(p => p.X) : 0, maxX = points.Count > 0 ? points.Max(p => p.X) : 1;
            float minY = points.Count > 0 ? points.Min(p => p.Y) : 0, maxY = points.Count > 0 ? points.Max(p => p.Y) : 1;
            float s = System.Math.Min((area.Width - 20) / System.Math.Max(maxX - minX, 1e-6f), (area.Height - 20) / System.Math.Max(maxY - minY, 1e-6f));
            scale = s;
            map = p =>
            {
                PointF t = transform.Transform(p.X, p.Y);
                return new PointF(area.Left + 10 + (t.X - minX) * s, area.Bottom - 10 - (t.Y - minY) * s);
            };
            return shapes;
        }

        /// <summary>
        /// The visible entities: those on enabled layers, with inserts and dimensions replaced by
        /// the entities of their blocks (moved to the insert point).
        /// </summary>
        private static void Collect(DxfModel model, IEnumerable<DxfEntity> entities, List<DxfEntity> result, int depth)
        {
            foreach (DxfEntity e in entities)
            {
                if (!e.Layer.Enabled || depth > 8)
                    continue;
                var insert = e as DxfInsert;
                var dimension = e as DxfDimension;
                string blockName = insert != null ? insert.BlockName : dimension != null ? dimension.BlockName : null;
                DxfBlock block = blockName == null ? null : model.Blocks.FirstOrDefault(b => b.Name == blockName);
                if (insert != null && block != null && e.Points.Count > 0)
                {
                    var inner = new List<DxfEntity>();
                    Collect(model, block.Entities, inner, depth + 1);
                    foreach (DxfEntity c in inner)
                    {
                        DxfEntity moved = c is DxfMText ? new DxfMText { Text = ((DxfMText)c).Text, Height = ((DxfMText)c).Height } : new DxfEntity();
                        moved.EntityType = c.EntityType;
                        moved.Layer = c.Layer;
                        moved.Source = e;
                        moved.Points.AddRange(c.Points.Select(p => new Point2D(p.X + e.Points[0].X, p.Y + e.Points[0].Y)));
                        result.Add(moved);
                    }
                }
                else if (block != null)
                    Collect(model, block.Entities, result, depth + 1);
                else if (dimension != null)
                {
                    var text = new DxfMText { EntityType = "MTEXT", Layer = e.Layer, Text = dimension.Text, Height = 2.5 };
                    text.Points.AddRange(e.Points.Take(1));
                    result.Add(text);
                }
                else
                    result.Add(e);
            }
        }
    }
}
