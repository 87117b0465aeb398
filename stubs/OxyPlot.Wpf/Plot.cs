// Stand-in for OxyPlot.Wpf (not served on NuGet): Plot and PngExporter with the members EC4CS calls.
// The model is OxyPlot.Core's; the picture is drawn by OxyPlot.SkiaSharp.
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]

namespace OxyPlot.Wpf
{
    /// <summary>Shows a PlotModel as a picture drawn at the control's size.</summary>
    public class Plot : ContentControl
    {
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
            "Model", typeof(PlotModel), typeof(Plot), new PropertyMetadata(null, (d, e) => ((Plot)d).Draw()));

        public Plot()
        {
            SizeChanged += (s, e) => Draw();
        }

        public PlotModel Model
        {
            get { return (PlotModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        public PlotModel ActualModel
        {
            get { return Model; }
        }

        private void Draw()
        {
            if (Model == null || ActualWidth < 1 || ActualHeight < 1)
            {
                Content = null;
                return;
            }
            MemoryStream stream = new MemoryStream();
            new OxyPlot.SkiaSharp.PngExporter { Width = (int)ActualWidth, Height = (int)ActualHeight }.Export(Model, stream);
            stream.Position = 0;
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = stream;
            image.EndInit();
            Content = new Image { Source = image };
        }
    }

    public static class PngExporter
    {
        public static void Export(PlotModel model, string fileName, int width, int height, OxyColor? background = null, double resolution = 96)
        {
            if (background.HasValue)
            {
                model.Background = background.Value;
            }
            OxyPlot.SkiaSharp.PngExporter.Export(model, fileName, width, height, (float)resolution);
        }
    }
}
