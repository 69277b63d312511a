// Remplace Emgu CV : Image<TColor, TDepth>, avec les seuls membres qu'appelle frmMain.
// OpenCV fait le travail (cvstub.cpp) ; les pixels sont rangés comme dans un Mat.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    /// <summary>
    /// Unlike Emgu CV's Image, this class has no Dispose; its pixels are held in a managed byte
    /// array.
    /// </summary>
    public class Image<TColor, TDepth> where TColor : struct, IColor where TDepth : struct
    {
        /// <summary>
        /// Channels comes from a default TColor, and only Gray (1) and Bgr (3) are defined here,
        /// whereas Emgu CV also offers colours such as Bgra.
        /// </summary>
        internal static readonly int Channels = new TColor().Dimension;
        /// <summary>
        /// Any depth other than float counts as one byte per element, whereas Emgu CV also handles
        /// depths such as double with their own size.
        /// </summary>
        internal static readonly int ElemSize = typeof(TDepth) == typeof(float) ? 4 : 1;
        internal static readonly int Type = (ElemSize == 4 ? 5 : 0) + ((Channels - 1) << 3); //CV_8UC(n) ou CV_32FC(n)
        internal byte[] Bytes;
        private int width, height;

        internal Image(int width, int height)
        {
            this.width = width;
            this.height = height;
            Bytes = new byte[width * height * Channels * ElemSize];
        }

        public Image(string fileName)
        {
            IntPtr mat = Native.cvs_imread(fileName, Channels == 1 ? 0 : 1, out width, out height);
            if (mat == IntPtr.Zero)
            {
                throw new ArgumentException("Image illisible : " + fileName);
            }
            Bytes = new byte[width * height * Channels * ElemSize];
            Native.cvs_take(mat, Type, Bytes);
        }

        public int Width { get { return width; } }
        public int Height { get { return height; } }

        public Image<TColor, TDepth> Resize(int width, int height, INTER interpolationType)
        {
            var dst = new Image<TColor, TDepth>(width, height);
            Native.cvs_resize(Bytes, this.width, this.height, Type, dst.Bytes, width, height, (int)interpolationType);
            return dst;
        }

        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>() where TOtherColor : struct, IColor where TOtherDepth : struct
        {
            var dst = new Image<TOtherColor, TOtherDepth>(width, height);
            Native.cvs_convert(Bytes, width, height, Type, dst.Bytes, Image<TOtherColor, TOtherDepth>.Type);
            return dst;
        }

        public Image<TColor, TDepth> Copy(Rectangle roi)
        {
            var dst = new Image<TColor, TDepth>(roi.Width, roi.Height);
            int pixel = Channels * ElemSize;
            for (int row = 0; row < roi.Height; row++)
            {
                Array.Copy(Bytes, ((roi.Y + row) * width + roi.X) * pixel, dst.Bytes, row * roi.Width * pixel, roi.Width * pixel);
            }
            return dst;
        }

        // Un tableau de faces par canal
        public MCvAvgComp[][] DetectHaarCascade(HaarCascade haarObj, double scaleFactor, int minNeighbors, HAAR_DETECTION_TYPE flag, Size minSize)
        {
            // Each face returned carries only its rectangle, without the neighbor count that Emgu
            // CV fills in.
            var perChannel = new MCvAvgComp[Channels][];
            for (int channel = 0; channel < Channels; channel++)
            {
                int[] rects = new int[4 * 64];
                int count = Native.cvs_detect(haarObj.Ptr, Bytes, width, height, Type, channel, scaleFactor, minNeighbors, (int)flag, minSize.Width, minSize.Height, rects, 64);
                if (count > 64)
                {
                    rects = new int[4 * count];
                    Native.cvs_detect(haarObj.Ptr, Bytes, width, height, Type, channel, scaleFactor, minNeighbors, (int)flag, minSize.Width, minSize.Height, rects, count);
                }
                perChannel[channel] = new MCvAvgComp[count];
                for (int i = 0; i < count; i++)
                {
                    perChannel[channel][i].rect = new Rectangle(rects[4 * i], rects[4 * i + 1], rects[4 * i + 2], rects[4 * i + 3]);
                }
            }
            return perChannel;
        }

        public void Draw(Rectangle rect, TColor color, int thickness)
        {
            Native.cvs_rectangle(Bytes, width, height, Type, rect.X, rect.Y, rect.Width, rect.Height, color.Scalar, thickness);
        }

        /// <summary>
        /// Only the font type and hscale reach the drawing, whereas Emgu CV also applies the font's
        /// vscale and thickness.
        /// </summary>
        public void Draw(string message, ref MCvFont font, Point bottomLeft, TColor color)
        {
            Native.cvs_text(Bytes, width, height, Type, message, bottomLeft.X, bottomLeft.Y, (int)font.font, font.hscale, color.Scalar);
        }

        public Image<Gray, float> MatchTemplate(Image<TColor, TDepth> template, TM_TYPE method)
        {
            var dst = new Image<Gray, float>(width - template.width + 1, height - template.height + 1);
            Native.cvs_match(Bytes, width, height, Type, template.Bytes, template.width, template.height, dst.Bytes, (int)method);
            return dst;
        }

        public void MinMax(out double[] minValues, out double[] maxValues, out Point[] minLocations, out Point[] maxLocations)
        {
            minValues = new double[Channels];
            maxValues = new double[Channels];
            minLocations = new Point[Channels];
            maxLocations = new Point[Channels];
            for (int channel = 0; channel < Channels; channel++)
            {
                double[] values = new double[2];
                int[] places = new int[4];
                Native.cvs_minmax(Bytes, width, height, Type, channel, values, places);
                minValues[channel] = values[0];
                maxValues[channel] = values[1];
                minLocations[channel] = new Point(places[0], places[1]);
                maxLocations[channel] = new Point(places[2], places[3]);
            }
        }

        public Bitmap ToBitmap()
        {
            byte[] bgr = Convert<Bgr, byte>().Bytes;
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int row = 0; row < height; row++)
            {
                Marshal.Copy(bgr, row * width * 3, data.Scan0 + row * data.Stride, width * 3);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }

    internal static class Native
    {
        private const string Lib = "cvstub";
        [DllImport(Lib)] public static extern IntPtr cvs_imread(string file, int flags, out int w, out int h);
        [DllImport(Lib)] public static extern void cvs_take(IntPtr mat, int type, byte[] dst);
        [DllImport(Lib)] public static extern void cvs_resize(byte[] src, int w, int h, int type, byte[] dst, int dw, int dh, int interp);
        [DllImport(Lib)] public static extern void cvs_convert(byte[] src, int w, int h, int type, byte[] dst, int dtype);
        [DllImport(Lib)] public static extern IntPtr cvs_cascade(string file);
        [DllImport(Lib)] public static extern int cvs_detect(IntPtr cascade, byte[] src, int w, int h, int type, int channel, double scale, int neighbors, int flags, int minW, int minH, int[] rects, int max);
        [DllImport(Lib)] public static extern void cvs_rectangle(byte[] src, int w, int h, int type, int x, int y, int rw, int rh, double[] color, int thickness);
        [DllImport(Lib)] public static extern void cvs_text(byte[] src, int w, int h, int type, string text, int x, int y, int font, double scale, double[] color);
        [DllImport(Lib)] public static extern void cvs_match(byte[] src, int w, int h, int type, byte[] tpl, int tw, int th, byte[] dst, int method);
        [DllImport(Lib)] public static extern void cvs_minmax(byte[] src, int w, int h, int type, int channel, double[] values, int[] places);
    }
}
