/*
 * Renders a unit's template drawing to a PNG and returns its file URI. The template named in the
 * size values is read from the configured drawings folder. Its tagged texts, dimensions and layers
 * are filled in from AirDimData through the tag lookup, and the altered model is exported to a
 * temporary bitmap file. Each call reads the template afresh, and the edits are never written back
 * to the template file.
 */
using System;
using System.Configuration;
using WW.Cad.Model;
using WW.Cad.Model.Tables;
using System.Drawing;
using System.Drawing.Imaging;
using WW.Cad.IO;
using WW.Math;
using WW.Cad.Drawing;
using WW.Cad.Base;
using WW.Cad.Model.Entities;
using AirCon.Data;

namespace AirCon.Data
{
    public static class TemplateDrawing
    {
        public static string ToImageFileUri(AirDimData data)
        {
            // Null data or a size with no drawing name gives an empty string instead of a URI.
            if (data == null) return "";
            SizeValues size = StaticData.GetSizeValues(data.AggSerie, data.AggSize);
            string templ = size.drawing;
            if (templ == "") return "";
            // The setting is concatenated directly, so it must end with a path separator.
            DxfModel model = DxfReader.Read(ConfigurationManager.AppSettings["DrawingsPath"] + templ, null);
            Matrix4D view = Matrix4D.Identity;
            GraphicsConfig config = new GraphicsConfig();
            config.BackColor = (WW.Drawing.ArgbColor)Color.White;
            config.CorrectColorForBackgroundColor = true;
            Size bitmapsize = new Size(2480, 1200);
            // Tags must be translated before export, since the bitmap is drawn from the model as
            // it stands.
            TranslateDxf(model, data);
            Bitmap bmp = ImageExporter.CreateAutoSizedBitmap(model, view, config, bitmapsize);
            string filepath = TempFiles.Get(".png");
            bmp.Save(filepath, ImageFormat.Png);
            bmp.Dispose();
            var uri = new Uri(filepath);
            return uri.ToString();
        }

        private static void TranslateDxf(WW.Cad.Model.DxfModel model, AirDimData data)
        {
            TranslateEntities(model.Entities, data);
            foreach (DxfBlock block in model.Blocks)
                TranslateEntities(block.Entities, data);
        }

        private static void TranslateEntities(DxfEntityCollection collection, AirDimData data)
        {
            foreach (DxfEntity child in collection)
            {
                if (child.EntityType == "MTEXT")
                {
                    DxfMText mtext = (DxfMText)child;
                    // Multi-line text holds tags separated by semicolons. Empty pieces are dropped
                    // and the rest rebuilt with single semicolons, so "A;;B" becomes the
                    // translations of A and B joined by one semicolon.
                    string[] tags = mtext.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    mtext.Text = "";
                    foreach (string tag in tags)
                    {
                        string translated = tag;
                        if (StaticData.IsDrawingTag(tag))
                        {
                            var value = StaticData.GetTagValues(tag, data.AggSerie, data.AggSize, (InspectionSideX)data.Side, DrawingOutletSide(data.Outlet));
                            translated = value.text;
                            // A layer named after the tag is switched on or off by the looked-up
                            // layer flag.
                            if (mtext.Model.Layers.Contains(tag))
                                mtext.Model.Layers[tag].Enabled = value.layer == OnOff.On;
                        }
                        if (mtext.Text != "")
                            mtext.Text += ";";
                        mtext.Text += Language.TranslateString(translated);
                    }
                }
                else if (child.EntityType == "DIMENSION")
                {
                    DxfDimension text = (DxfDimension)child;
                    if (StaticData.IsDrawingTag(text.Text))
                    {
                        var value = StaticData.GetTagValues(text.Text, data.AggSerie, data.AggSize, (InspectionSideX)data.Side, DrawingOutletSide(data.Outlet));
                        text.Text = value.text;
                        // Regenerates the dimension's block so the new text appears in the
                        // drawing.
                        text.GenerateBlock();
                    }
                }
                else
                {
                    string layername = child.Layer.Name;
                    if (StaticData.IsDrawingTag(layername))
                    {
                        var value = StaticData.GetTagValues(layername, data.AggSerie, data.AggSize, (InspectionSideX)data.Side, DrawingOutletSide(data.Outlet));
                        if (child.Model.Layers.Contains(layername))
                            child.Model.Layers[layername].Enabled = value.layer == OnOff.On;
                    }
                }
            }
        }

        /// <summary>
        /// Side and SideCustom map to Side; every other outlet side maps to Top.
        /// </summary>
        private static OutletSideX DrawingOutletSide(OutletSide side)
        {
            return side == OutletSide.Side || side == OutletSide.SideCustom ? OutletSideX.Side : OutletSideX.Top;
        }
    }
}
