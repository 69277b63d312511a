// Remplace Emgu CV : détecteur de Haar, couleurs, structures et énumérations qu'appelle frmMain.
// Les valeurs des énumérations sont celles d'OpenCV.
using System;
using System.Drawing;
using System.IO;
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    public interface IColor
    {
        int Dimension { get; }
        double[] Scalar { get; } //Quatre valeurs, comme un cv::Scalar
    }

    public class HaarCascade
    {
        internal readonly IntPtr Ptr;

        public HaarCascade(string fileName)
        {
            Ptr = Native.cvs_cascade(fileName);
            if (Ptr == IntPtr.Zero)
            {
                throw new FileNotFoundException("Détecteur introuvable", fileName);
            }
        }
    }
}

namespace Emgu.CV.Structure
{
    public struct Bgr : IColor
    {
        private double blue, green, red;

        public Bgr(Color color)
        {
            blue = color.B;
            green = color.G;
            red = color.R;
        }

        public int Dimension { get { return 3; } }
        public double[] Scalar { get { return new[] { blue, green, red, 0 }; } }
    }

    public struct Gray : IColor
    {
        public int Dimension { get { return 1; } }
        public double[] Scalar { get { return new double[4]; } } //Intensité 0 : aucun constructeur appelé
    }

    /// <summary>
    /// Only rect here; Emgu CV's MCvAvgComp also carries a neighbors count.
    /// </summary>
    public struct MCvAvgComp
    {
        public Rectangle rect;
    }

    public struct MCvFont
    {
        public FONT font;
        public double hscale; //putText n'a qu'une échelle

        /// <summary>
        /// vscale is dropped, while Emgu CV's MCvFont keeps both scales.
        /// </summary>
        public MCvFont(FONT font, double hscale, double vscale)
        {
            this.font = font;
            this.hscale = hscale;
        }
    }
}

namespace Emgu.CV.CvEnum
{
    public enum INTER { CV_INTER_CUBIC = 2 }

    public enum TM_TYPE
    {
        CV_TM_SQDIFF = 0,
        CV_TM_SQDIFF_NORMED = 1,
        CV_TM_CCORR = 2,
        CV_TM_CCORR_NORMED = 3,
        CV_TM_CCOEFF = 4,
        CV_TM_CCOEFF_NORMED = 5
    }

    public enum HAAR_DETECTION_TYPE { DO_CANNY_PRUNING = 1 }

    public enum FONT { CV_FONT_HERSHEY_TRIPLEX = 4 }
}
