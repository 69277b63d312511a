// Remplace la caméra d'Emgu CV (un appareil) : simple doublure qui joue les images du dossier
// nommé par la variable d'environnement CAPTURE_FRAMES, par ordre de nom, en boucle.
using System;
using System.IO;
using System.Linq;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    public class Capture
    {
        private static readonly string[] extensions = { ".jpg", ".jpeg", ".png", ".bmp" };
        private readonly string[] frames;
        private int next;

        public Capture()
        {
            string folder = Environment.GetEnvironmentVariable("CAPTURE_FRAMES");
            if (folder == null || !Directory.Exists(folder))
            {
                throw new InvalidOperationException("Pas de caméra : CAPTURE_FRAMES ne nomme aucun dossier");
            }
            frames = Directory.GetFiles(folder)
                .Where(f => extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal).ToArray();
            if (frames.Length == 0)
            {
                throw new InvalidOperationException("Pas de caméra : aucune image dans " + folder);
            }
        }

        public Image<Bgr, byte> QueryFrame()
        {
            var frame = new Image<Bgr, byte>(frames[next]);
            next = (next + 1) % frames.Length;
            return frame;
        }
    }
}
