/*
 * Drives frmMain through reflection, calling the handlers that its timer, file dialog and radio
 * buttons would trigger, against the stub camera that replays the images of a folder in name
 * order. NewForm sets the camera folder and the working directory before building each form. Tick
 * runs one timer step and copies the picture shown. Changed compares two such copies to find where
 * red face boxes or white labels were drawn. The tests check frame and photo sizes, gray
 * conversion, threshold arithmetic and how the chosen method and threshold change what is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using TP3_4;
using Xunit;

namespace TP3_4.Tests
{
    public class FrmMainTests
    {
        // Dossier des images de la caméra doublure : astronaut.jpg (512x512) puis grace_hopper.jpg
        static readonly string Camera = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/camera"));
        /// <summary>
        /// Matches private instance members only; if a name is wrong, GetMethod or GetField returns
        /// null and the following Invoke or GetValue throws NullReferenceException.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static frmMain NewForm(string camera = null)
        {
            // Must come before new frmMain() so that any Capture the form creates finds this
            // folder, since the stub reads the variable in its constructor and throws if the
            // folder is missing or holds no image; the variable is process-wide and stays set for
            // later tests.
            Environment.SetEnvironmentVariable("CAPTURE_FRAMES", camera ?? Camera);
            // Relative paths opened by the form then resolve against the test output folder; this
            // is also process-wide state.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            return new frmMain();
        }

        // Appelle un membre privé du formulaire, comme le font le minuteur et les boutons
        static object Call(frmMain form, string name, params object[] args)
        {
            // Invoke wraps any exception thrown by the form method in a TargetInvocationException,
            // so a failing handler surfaces as that type.
            return typeof(frmMain).GetMethod(name, Private).Invoke(form, args);
        }

        static T Field<T>(frmMain form, string name)
        {
            // Throws InvalidCastException if the field's type is not T.
            return (T)typeof(frmMain).GetField(name, Private).GetValue(form);
        }

        static Bitmap Tick(frmMain form)
        {
            Call(form, "timer1_Tick", form, EventArgs.Empty);
            // Copie : le tick suivant libère l'image affichée
            return new Bitmap(Field<PictureBox>(form, "picCamera").Image);
        }

        static void LoadPhoto(frmMain form, string fileName)
        {
            OpenFileDialog dialog = Field<OpenFileDialog>(form, "openFileDialog");
            dialog.FileName = fileName;
            // Calls the FileOk handler directly, so no window opens; the file name is first put on
            // the form's own dialog, where a user's choice would leave it.
            Call(form, "openFileDialog_FileOk", dialog, new CancelEventArgs());
        }

        // Cadre des pixels passés à la couleur donnée entre deux images
        static Rectangle Changed(Bitmap before, Bitmap after, Color color)
        {
            // Rectangle.Empty means nothing found yet; each matching pixel is a 1x1 rectangle
            // united into the bounding box, e.g. pixels (2,3) and (5,4) give X=2, Y=3, Width=4,
            // Height=2. Pixels already of that colour in before are skipped, and before must be at
            // least as large as after.
            Rectangle found = Rectangle.Empty;
            for (int y = 0; y < after.Height; y++)
                for (int x = 0; x < after.Width; x++)
                    if (after.GetPixel(x, y).ToArgb() == color.ToArgb() && before.GetPixel(x, y).ToArgb() != color.ToArgb())
                        found = found.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(found, new Rectangle(x, y, 1, 1));
            return found;
        }

        [Fact]
        public void TickShowsFirstFrameFittedInside320x240()
        {
            using (frmMain form = NewForm())
            {
                // The first frame is astronaut.jpg, 512x512: min(320/512, 240/512) = 0.46875, and
                // 512 * 0.46875 = 240 on both sides.
                Assert.Equal(new Size(240, 240), Tick(form).Size);
            }
        }

        [Fact]
        public void TickWithoutFrameShowsNothingAndDoesNotThrow()
        {
            // One image is copied in so that the form can be built; deleting it afterwards leaves
            // the stub a file it can no longer load, and the tick must then leave picCamera empty
            // without throwing. The overwrite flag lets the test rerun on the same temp folder.
            string folder = Path.Combine(Path.GetTempPath(), "camera_vide");
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(Camera, "astronaut.jpg"), Path.Combine(folder, "a.jpg"), true);
            using (frmMain form = NewForm(folder))
            {
                File.Delete(Path.Combine(folder, "a.jpg")); // la caméra ne rend plus d'image
                Call(form, "timer1_Tick", form, EventArgs.Empty);
                Assert.Null(Field<PictureBox>(form, "picCamera").Image);
            }
        }

        [Fact]
        public void ChangeSuspectShowsPhotoInGrayFittedInside400AndStartsSearch()
        {
            using (frmMain form = NewForm())
            {
                LoadPhoto(form, Path.Combine(Camera, "astronaut.jpg"));

                Bitmap shown = (Bitmap)Field<PictureBox>(form, "picSuspect").Image;
                // The 512x512 photo fitted inside 400: 512 * (400/512) = 400 on both sides.
                Assert.Equal(new Size(400, 400), shown.Size);
                Color suit = shown.GetPixel(200, 300); // combinaison orange
                // Equal R, G and B at a point that is orange in the colour photo shows the photo
                // was shown in gray.
                Assert.True(suit.R == suit.G && suit.G == suit.B);
                // Index 0 is the single channel of a Gray image; exactly one face must be found.
                Assert.Single(Field<MCvAvgComp[][]>(form, "suspectfaceDetected")[0]);
                Assert.True(Field<bool>(form, "canSearchSuspect"));
            }
        }

        [Fact]
        public void SearchFramesFaceAndLabelsItByThreshold()
        {
            using (frmMain form = NewForm())
            {
                Bitmap plain = Tick(form);
                LoadPhoto(form, Path.Combine(Camera, "astronaut.jpg"));
                Field<RadioButton>(form, "rdbMethod6").Checked = true;
                TrackBar threshold = Field<TrackBar>(form, "tkbThreshold");

                // The TrackBar setter throws ArgumentOutOfRangeException outside Minimum..Maximum,
                // so the form's range must include -10 through 10.
                threshold.Value = -10;
                Tick(form);
                Bitmap low = Tick(form);
                Rectangle red = Changed(plain, low, Color.Red);
                // The centre of the red box is X + Width/2, e.g. X=90 with Width=30 gives 105,
                // inside 95..115.
                Assert.InRange(red.X + red.Width / 2, 95, 115); // visage vers (105, 53)
                Assert.InRange(red.Y + red.Height / 2, 43, 63);
                // With method 6 a threshold of -10 lets white label pixels appear.
                Assert.False(Changed(plain, low, Color.White).IsEmpty);

                threshold.Value = 10;
                Tick(form);
                Bitmap high = Tick(form);
                // The face box does not depend on the threshold, so it must match the box found at
                // -10 exactly, while at 10 no label is drawn.
                Assert.Equal(red, Changed(plain, high, Color.Red));
                Assert.True(Changed(plain, high, Color.White).IsEmpty);

                // SQDIFF_NORMED : le meilleur score est le plus bas, le visage du suspect passe sous le seuil
                Field<RadioButton>(form, "rdbMethod2").Checked = true;
                threshold.Value = 0;
                Tick(form);
                Assert.False(Changed(plain, Tick(form), Color.White).IsEmpty);
                // Lowering the threshold to -10 removes the label here, the reverse of what method
                // 6 does.
                threshold.Value = -10;
                Tick(form);
                Assert.True(Changed(plain, Tick(form), Color.White).IsEmpty);
            }
        }

        [Theory]
        [InlineData(800, 400, 0.4f)] // large : la largeur borne
        [InlineData(300, 600, 0.4f)] // haute : la hauteur borne
        [InlineData(100, 50, 1f)]    // déjà plus petite
        public void CalcRatioFitsInsideAndKeepsAspect(int width, int height, float expected)
        {
            using (frmMain form = NewForm())
            {
                // 800x400: min(320/800, 240/400) = min(0.4, 0.6) = 0.4. 300x600: min(1.067, 0.4) =
                // 0.4. 100x50 would allow 3.2, but 1 is expected, so a smaller image is never
                // enlarged. The last argument compares to five decimal places.
                Assert.Equal(expected, (float)Call(form, "calcRatio", width, height, 320, 240), 5);
            }
        }

        [Fact]
        public void ThresholdIsBaseTimesOnePlusHalfTheTrackbar()
        {
            using (frmMain form = NewForm())
            {
                Field<RadioButton>(form, "rdbMethod4").Checked = true; // base 0.75
                TrackBar threshold = Field<TrackBar>(form, "tkbThreshold");
                threshold.Value = 3;
                // method is called directly so that maxValue is recomputed from the radio button
                // and trackbar just set.
                Call(form, "method");
                // 0.75 * (1 + 3/2) = 0.75 * 2.5 = 1.875.
                Assert.Equal(0.75f * 2.5f, Field<float>(form, "maxValue"), 5);
                threshold.Value = -2;
                Call(form, "method");
                // 0.75 * (1 + (-2)/2) = 0.75 * 0 = 0.
                Assert.Equal(0f, Field<float>(form, "maxValue"), 5);
            }
        }

        [Fact]
        public void EveryMethodSearchesWithoutException()
        {
            using (frmMain form = NewForm())
            {
                LoadPhoto(form, Path.Combine(Camera, "astronaut.jpg"));
                Tick(form);
                // Tries methods 1 to 6 in turn; with no assertion, the test passes as long as no
                // call throws.
                for (int i = 1; i <= 6; i++)
                {
                    Field<RadioButton>(form, "rdbMethod" + i).Checked = true;
                    Call(form, "searchSuspect");
                }
            }
        }

        [Fact]
        public void PhotoWithoutFaceIsComparedWhole()
        {
            string photo = Path.Combine(Path.GetTempPath(), "gris.png");
            // A uniform gray 300x200 PNG in the temp folder, in which no face is detected, as the
            // assertion below checks.
            using (var gray = new Bitmap(300, 200))
            {
                using (Graphics g = Graphics.FromImage(gray)) g.Clear(Color.Gray);
                gray.Save(photo, ImageFormat.Png);
            }
            using (frmMain form = NewForm())
            {
                LoadPhoto(form, photo);
                Assert.Empty(Field<MCvAvgComp[][]>(form, "suspectfaceDetected")[0]);
                Tick(form);
                Call(form, "searchSuspect");

                // Toute la photo, ramenée à la largeur de la face trouvée
                float ratio = (float)Field<Image<Gray, byte>>(form, "faceFound").Width / 300;
                Image<Gray, byte> compared = Field<Image<Gray, byte>>(form, "suspectFace");
                Assert.Equal((int)Math.Floor(300 * ratio), compared.Width);
                Assert.Equal((int)Math.Floor(200 * ratio), compared.Height);
            }
        }
    }
}
