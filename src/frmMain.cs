using System;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.CvEnum;

namespace TP3_4
{
    public partial class frmMain : Form
    {
        private Capture capture; //Source vidéo
        private Image<Bgr, byte> source; // Image Source webcam
        private Image<Gray, byte> template; //Image du suspect
        private Image<Gray, byte> result; //Image du résultat

        private Image<Gray, byte> faceFound; //Image de la première face trouvée
        private Image<Gray, byte> suspectFace; //Image de la face du suspect
        private HaarCascade face; //Détecteur de visage de Haar
        /// <summary>
        /// Stays null until a photo is loaded.
        /// </summary>
        private MCvAvgComp[][] suspectfaceDetected=null; // Faces Détécté
        private float maxValue; //La valeur max de comparaison
        private MCvFont font = new MCvFont(FONT.CV_FONT_HERSHEY_TRIPLEX, 0.5, 0.5);
        private bool canSearchSuspect = false;

        public frmMain()
        {
            InitializeComponent();
            capture = new Capture(); //Mise en marche de la camera
            face = new HaarCascade("haarcascade_frontalface_default.xml"); //Fichier pour reconnaitre le visage
        }

        /// <summary>
        /// Scale factor that fits a size inside widthMin x heightMin and keeps the aspect ratio. It
        /// returns 1 only when both sides are already smaller. For example, 640x480 into 320x240
        /// gives 0.5.
        /// </summary>
        private float calcRatio(int widthMax, int heightMax, int widthMin, int heightMin)
        {
            //Calcul pour avoir des images de dimensions non "grande"
            if (widthMax < widthMin && heightMax < heightMin)
            {
                return 1;
            }

            if ((float)widthMax / widthMin > (float)heightMax / heightMin)
            {
                return (float)widthMin / widthMax;
            }
            return (float)heightMin / heightMax;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
           
           
            try
            {
                source = capture.QueryFrame(); //Extraction de la frame video
                //Redimensionnement
                float ratio = calcRatio(source.Width, source.Height, 320, 240);
                // Resize before searching, so the face rectangles drawn later match the displayed
                // frame.
                source = source.Resize(((int)Math.Floor((source.Width * ratio))), ((int)Math.Floor((source.Height * ratio))), Emgu.CV.CvEnum.INTER.CV_INTER_CUBIC);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            if (source == null) return; //Pas d'image de la caméra
            if (canSearchSuspect)
            {
                try
                {
                    
                    searchSuspect();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            var previous = picCamera.Image;
            picCamera.Image = source.ToBitmap(); //Input de l'image dans la picturebox
            if (previous != null) previous.Dispose(); //Libère l'image précédente
        }

        private void searchSuspect(){
            Image<Gray, byte> currentFrameGray = source.Convert<Gray, byte>();
            // Cherche les faces
            MCvAvgComp[][] facesDetected = currentFrameGray.DetectHaarCascade(face, 1.2, 10, Emgu.CV.CvEnum.HAAR_DETECTION_TYPE.DO_CANNY_PRUNING, new System.Drawing.Size(20, 20));
            foreach (MCvAvgComp f in facesDetected[0])
            {
                // Tourne autour des faces
                //Découpe la premiere face
                faceFound = source.Copy(f.rect).Convert<Gray, byte>().Resize(f.rect.Width, f.rect.Width, INTER.CV_INTER_CUBIC);

                    //Redimmensioner suspect
                    float ratio = calcRatio(template.Width, template.Height, f.rect.Width, f.rect.Height);
                    int widthSuspect = ((int)Math.Floor((template.Width * ratio)));
                    int heightSuspect = ((int)Math.Floor((template.Height * ratio)));

                    int countFound = 0;
                // Only the first face found on the photo is used. If none was found, countFound
                // stays 0 and the whole photo is used instead.
                foreach (MCvAvgComp fS in suspectfaceDetected[0])
                {
                    suspectFace = template.Copy(fS.rect).Convert<Gray, byte>().Resize(widthSuspect, heightSuspect, INTER.CV_INTER_CUBIC);
                    countFound += 1;
                    break;
                }

                if (countFound==0)
                {
                    suspectFace = template.Convert<Gray, byte>().Resize(widthSuspect, heightSuspect, INTER.CV_INTER_CUBIC);
                }

                //Ajout Rectangle
                source.Draw(f.rect, new Bgr(System.Drawing.Color.Red), 2);

                // method() also sets maxValue, so it must run before the comparison below reads
                // it.
                var result1 = faceFound.MatchTemplate(suspectFace,method());
                double[] minValues, maxValues;
                System.Drawing.Point[] minLocations, maxLocations;
                result1.MinMax(out minValues, out maxValues, out minLocations, out maxLocations);


                // The square-difference methods score a better match lower, so a face is labelled
                // when the lowest score is below maxValue; for the others, when the highest score
                // exceeds it. Each threshold is base * (1 + offset), so offset -1 gives 0 and
                // offset 1 doubles the base.
                if (rdbMethod1.Checked || rdbMethod2.Checked ? minValues[0] < maxValue : maxValues[0] > maxValue)
                {
                    source.Draw("Suspect", ref font, new System.Drawing.Point(f.rect.X-2, f.rect.Y-2), new Bgr(System.Drawing.Color.White));
                }
                
            }
        }

        private TM_TYPE method(){
            // The trackbar runs from -10 to 10, so offset moves from -5 to 5 in half steps; for
            // example, Value 3 gives 1.5.
            float offset = tkbThreshold.Value / 2f;
            if (rdbMethod1.Checked)
            {
                maxValue = 55000000 + offset*55000000;
                return TM_TYPE.CV_TM_SQDIFF;
            }
            else if (rdbMethod2.Checked)
            {
                maxValue = 0.65f + offset * 0.65f;
                return TM_TYPE.CV_TM_SQDIFF_NORMED;
            }
            else if (rdbMethod3.Checked)
            {
                maxValue = 75000000 + offset*75000000;
                return TM_TYPE.CV_TM_CCORR;
            }
            else if (rdbMethod4.Checked)
            {
                maxValue = 0.75f + offset * 0.75f;
                return TM_TYPE.CV_TM_CCORR_NORMED;
            }
            else if (rdbMethod5.Checked)
            {
                maxValue = 4000000 + offset*4000000;
                return TM_TYPE.CV_TM_CCOEFF;
            }
            else
            {
                maxValue = 0.17f + offset*0.17f;
                return TM_TYPE.CV_TM_CCOEFF_NORMED;
            }
        }

        private void btnChangeSuspect_Click(object sender, EventArgs e)
        {
            openFileDialog.ShowDialog();
        }

        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            template = new Image<Gray, byte>(openFileDialog.FileName); //Conversion de l'image en objet Image<Gray,Byte> qu'emgucv peut lire

            //Redimensionnement
            float ratio = calcRatio(template.Width, template.Height, 400, 400);
            template = template.Resize(((int)Math.Floor((template.Width * ratio))), ((int)Math.Floor((template.Height * ratio))), Emgu.CV.CvEnum.INTER.CV_INTER_CUBIC);

            //Trouver visage dans l'image
            suspectfaceDetected = template.DetectHaarCascade(face,1.2,10, Emgu.CV.CvEnum.HAAR_DETECTION_TYPE.DO_CANNY_PRUNING, new System.Drawing.Size(20, 20));
            
            //Input de l'image dans la PictureBox
            picSuspect.Image = template.ToBitmap();
            // Set last, once template and suspectfaceDetected are both ready for searchSuspect.
            canSearchSuspect = true;
        }
    }
}
