using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TP3_4;
using Xunit;

namespace TP3_4.Tests
{
    public class FrmMainTests
    {
        // Dossier des images de la caméra doublure
        static readonly string Camera = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/camera"));

        static frmMain NewForm()
        {
            Environment.SetEnvironmentVariable("CAPTURE_FRAMES", Camera);
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            return new frmMain();
        }

        // Appelle un membre privé du formulaire, comme le font le minuteur et les boutons
        static object Call(frmMain form, string name, params object[] args)
        {
            return typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        static T Field<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void TickShowsFirstFrameFittedInside320x240()
        {
            using (frmMain form = NewForm())
            {
                Call(form, "timer1_Tick", form, EventArgs.Empty);

                // astronaut.jpg, 512x512, est la première image par ordre de nom
                Image shown = Field<PictureBox>(form, "picCamera").Image;
                Assert.Equal(new Size(240, 240), shown.Size);
            }
        }
    }
}
