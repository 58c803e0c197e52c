/*
 * Checks how DXF drawings are shown and turned into pictures: pictures written as PNG files by
 * ViewControl and TemplateDrawing, template tags filled from a unit's data and switching layers,
 * and entity picking by mouse click. Drawing files are read from the folder named by the
 * DrawingsPath app setting. ShowDrawing hosts a ViewControl in a shown form, then loads, zooms and
 * regenerates the model. Non-public members are reached by reflection.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AirCon.Controls;
using AirCon.Data;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using Xunit;

namespace AirCon.Tests
{
    [Collection("ProductData")]
    public class DrawingTests
    {
        private static string Drawing(string name)
        {
            // The setting and the file name are joined as plain strings, so the setting must
            // already end with a path separator.
            return ConfigurationManager.AppSettings["DrawingsPath"] + name;
        }

        private static ViewControl ShowDrawing(Form form, string file)
        {
            var view = new ViewControl { Dock = DockStyle.Fill, BackColor = Color.Gainsboro };
            form.Controls.Add(view);
            form.Show();
            // As ConfigPage.loadDrawing does.
            view.Model = DxfReader.Read(Drawing(file));
            view.Zoom(3.0);
            view.Regen();
            return view;
        }

        [Fact]
        public void PicturesOfTheDrawingAreWrittenAsPngFiles()
        {
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                ViewControl view = ShowDrawing(form, "generell aggregatritning-ia-vänster.dxf");
                // The picture is written to a file and returned as a file URI, which is converted
                // to a local path to open it.
                string path = new Uri(view.DrawingToImageFileUri).LocalPath;
                using (var image = Image.FromFile(path))
                    Assert.Equal(1800, image.Width);
            }

            var data = new AirDimData { AggSerie = AggSeries.ZizeIa, AggSize = "ZIZE-17ia" };
            // TemplateDrawing writes a picture from a unit's data alone, without any view.
            using (var image = Image.FromFile(new Uri(TemplateDrawing.ToImageFileUri(data)).LocalPath))
                Assert.Equal(2480, image.Width);
            // With no unit, TemplateDrawing returns the empty string instead of a URI.
            Assert.Equal("", TemplateDrawing.ToImageFileUri(null));
        }

        [Fact]
        public void TemplateTagsAreFilledAndSwitchTheirLayers()
        {
            var data = new AirDimData { AggSerie = AggSeries.ZizeT, AggSize = "12", Side = InspectionSide.Left, Outlet = OutletSide.TopCustom };
            DxfModel model = DxfReader.Read(Drawing("zt12.dxf"));
            // The private static TranslateDxf changes the loaded model in place.
            typeof(TemplateDrawing).GetMethod("TranslateDxf", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { model, data });

            DxfMText title = null;
            DxfDimension length = null;
            // Keeps the first text and the first dimension found in the model.
            foreach (DxfEntity e in model.Entities)
            {
                title = title ?? (e as DxfMText);
                length = length ?? (e as DxfDimension);
            }
            // Several tags in one text, each filled for the unit's size and side.
            Assert.Equal("12;Vänsterutförande", title.Text);
            // The dimension's text is filled with the length for size 12.
            Assert.Equal("1700", length.Text);
            // A top outlet (also a customised one) switches the layers named by the tags.
            Assert.False(model.Layers["anslutningar-sida"].Enabled);
            Assert.True(model.Layers["anslutningar-top"].Enabled);
        }

        [Fact]
        public void ClickingAnEntityRaisesEntitySelected()
        {
            using (var form = new Form { ClientSize = new Size(600, 400) })
            {
                ViewControl view = ShowDrawing(form, "generell aggregatritning-höger.dxf");
                DxfEntity selected = null;
                view.EntitySelected += (s, e) => selected = e.Entity;
                MethodInfo click = typeof(ViewControl).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                click.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 300, 200, 0) });
                // A click in the middle of the 600 by 400 client area selects nothing.
                Assert.Null(selected);
                // The outline's lower left corner lies at the margin of the fitted drawing.
                click.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, view.ClientSize.Height - 10 - 1, 0) });
                Assert.NotNull(selected);
            }
        }
    }
}
