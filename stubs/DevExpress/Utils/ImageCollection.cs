// Stand-in for DevExpress.Utils.ImageCollection and ImageCollectionStreamer (DevExpress WinForms), written
// on Windows Forms from what the callers need. The stream is a PNG strip of images side by side, read
// from a .resx byte array through the streamer's TypeConverter and cut into ImageSize tiles.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>The images of an ImageCollection as one PNG strip.</summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        internal ImageCollectionStreamer(byte[] png)
        {
            using (MemoryStream stream = new MemoryStream(png))
            using (Image image = Image.FromStream(stream))
            {
                Strip = new Bitmap(image);
            }
        }

        internal Bitmap Strip { get; }
    }

    /// <summary>Makes an ImageCollectionStreamer from the PNG bytes stored in a .resx.</summary>
    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is byte[] bytes ? new ImageCollectionStreamer(bytes) : base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Images of one size. They live in an ImageList (internal ImageList) so other stand-in controls
    /// can show them.
    /// </summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private ImageCollectionStreamer imageStream;

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        }

        internal ImageList ImageList { get; }

        public ImageList.ImageCollection Images { get { return ImageList.Images; } }

        public Size ImageSize
        {
            get { return ImageList.ImageSize; }
            set { ImageList.ImageSize = value; CutStrip(); }
        }

        public ImageCollectionStreamer ImageStream
        {
            get { return imageStream; }
            set { imageStream = value; CutStrip(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Fills the images with the strip's tiles, left to right.</summary>
        private void CutStrip()
        {
            ImageList.Images.Clear();
            Bitmap strip = imageStream?.Strip;
            if (strip == null) return;
            Size size = ImageList.ImageSize;
            for (int x = 0; x + size.Width <= strip.Width; x += size.Width)
            {
                Rectangle tile = new Rectangle(x, 0, size.Width, Math.Min(size.Height, strip.Height));
                ImageList.Images.Add(strip.Clone(tile, PixelFormat.Format32bppArgb));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ImageList.Dispose();
            base.Dispose(disposing);
        }
    }
}
