using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WW.Cad.Drawing;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;

namespace AirCon.Controls
{
    /// <summary>
    /// Shows a DXF model; layers are switched on and off by name and a click selects an entity.
    /// </summary>
    public class ViewControl : UserControl
    {
        private DxfModel model;
        private Bitmap image;
        private double zoom = 1.0;

        public event EventHandler<EntityEventArgs> EntitySelected;

        public ViewControl()
        {
            DoubleBuffered = true;
        }

        public DxfModel Model
        {
            get { return model; }
            set
            {
                model = value;
                Regen();
            }
        }

        /// <summary>
        /// The scale of the picture that DrawingToImageFileUri makes, relative to the control.
        /// </summary>
        public void Zoom(double factor)
        {
            zoom = factor;
        }

        /// <summary>
        /// Draws the model again, e.g. after layers were switched.
        /// </summary>
        public void Regen()
        {
            if (image != null)
                image.Dispose();
            image = model == null ? null : ImageExporter.CreateAutoSizedBitmap(model, Matrix4D.Identity, Config(BackColor), ClientSize);
            Invalidate();
        }

        /// <summary>
        /// True when the layer exists and its state changed.
        /// </summary>
        public bool SetLayer(string name, bool on)
        {
            if (model == null || !model.Layers.Contains(name) || model.Layers[name].Enabled == on)
                return false;
            model.Layers[name].Enabled = on;
            return true;
        }

        /// <summary>
        /// The drawing as a PNG file on white; "" without a model.
        /// </summary>
        public string DrawingToImageFileUri
        {
            get
            {
                if (model == null)
                    return "";
                var size = new Size((int)(Math.Max(ClientSize.Width, 400) * zoom), (int)(Math.Max(ClientSize.Height, 300) * zoom));
                string filepath = TempFiles.Get(".png");
                using (Bitmap bmp = ImageExporter.CreateAutoSizedBitmap(model, Matrix4D.Identity, Config(Color.White), size))
                    bmp.Save(filepath, ImageFormat.Png);
                return new Uri(filepath).ToString();
            }
        }

        private static GraphicsConfig Config(Color back)
        {
            var config = new GraphicsConfig();
            config.BackColor = (WW.Drawing.ArgbColor)back;
            return config;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null)
                e.Graphics.DrawImage(image, 0, 0);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Regen();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            DxfEntity entity = model == null ? null : ImageExporter.EntityAt(model, Matrix4D.Identity, new Rectangle(Point.Empty, ClientSize), e.Location, 8);
            if (entity != null && EntitySelected != null)
                EntitySelected(this, new EntityEventArgs(entity));
        }
    }
}
