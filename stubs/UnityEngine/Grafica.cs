// Stand-in del motore Unity per grafica e audio: nessun renderer e nessun dispositivo audio.
// Le immagini hanno solo le dimensioni e si scrivono come PNG vuoti validi; i suoni stampano una riga.
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width, height;
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }

        // legge le dimensioni di un PNG o di un JPEG; falso per altri byte
        public bool LoadImage(byte[] dati)
        {
            (int w, int h)? misura = Png.Misura(dati);
            if (misura == null) return false;
            (width, height) = misura.Value;
            return true;
        }

        /// <summary>
        /// Both do nothing in this stub; in Unity, ReadPixels copies from the active render target
        /// into the texture.
        /// </summary>
        public void ReadPixels(Rect area, int x, int y) { }
        public void Apply() { }
        /// <summary>
        /// Always a black image of the texture's size, whatever was loaded, unlike Unity, which
        /// encodes the texture's pixels.
        /// </summary>
        public byte[] EncodeToPNG() => Png.Vuoto(width, height);
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active;
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public static class Graphics
    {
        public static void Blit(Texture origine, RenderTexture destinazione) { }
    }

    public class Sprite : Object
    {
        public Rect rect;

        /// <summary>
        /// The texture, pivot and pixels per unit are dropped here; a Unity sprite keeps its
        /// texture.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new Sprite { rect = rect };
    }

    public static class ScreenCapture
    {
        public const int Larghezza = 1280, Altezza = 720;

        /// <summary>
        /// Writes a black 1280 by 720 image at once; Unity captures the rendered screen at the end
        /// of the frame.
        /// </summary>
        public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, Png.Vuoto(Larghezza, Altezza));
    }

    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        // la texture del cursore impostato
        public static Texture2D Texture { get; private set; }

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => Texture = texture;
    }

    public class Camera : Component { }

    public class CanvasGroup : Component
    {
        public bool blocksRaycasts = true;
    }

    public class Animator : Component
    {
        public void SetTrigger(string nome) { }
    }

    public class AudioClip : Object { }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
        {
            if (clip) Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[suono] {0} (volume {1})", clip.name, volume));
        }
    }

    internal static class Png
    {
        private static readonly uint[] tabella = Enumerable.Range(0, 256).Select(n =>
        {
            uint c = (uint)n;
            for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            return c;
        }).ToArray();

        // PNG RGB a 8 bit, tutto nero
        internal static byte[] Vuoto(int larghezza, int altezza)
        {
            var compressi = new MemoryStream();
            using (var z = new ZLibStream(compressi, CompressionLevel.Optimal))
                z.Write(new byte[(larghezza * 3 + 1) * altezza]);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var intestazione = new byte[13];
            ScriviIntero(intestazione, 0, larghezza);
            ScriviIntero(intestazione, 4, altezza);
            intestazione[8] = 8;
            intestazione[9] = 2;
            Blocco(png, "IHDR", intestazione);
            Blocco(png, "IDAT", compressi.ToArray());
            Blocco(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        private static void Blocco(Stream s, string tipo, byte[] dati)
        {
            var b = new byte[dati.Length + 12];
            ScriviIntero(b, 0, dati.Length);
            System.Text.Encoding.ASCII.GetBytes(tipo).CopyTo(b, 4);
            dati.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < b.Length - 4; i++) crc = tabella[(crc ^ b[i]) & 0xFF] ^ (crc >> 8);
            ScriviIntero(b, b.Length - 4, (int)~crc);
            s.Write(b);
        }

        private static void ScriviIntero(byte[] b, int pos, int valore)
        {
            for (int i = 0; i < 4; i++) b[pos + i] = (byte)(valore >> (24 - 8 * i));
        }

        private static int Leggi(byte[] b, int pos, int quanti)
        {
            int v = 0;
            for (int i = 0; i < quanti; i++) v = (v << 8) | b[pos + i];
            return v;
        }

        // dimensioni dall'intestazione IHDR di un PNG o dal segmento SOF di un JPEG
        internal static (int, int)? Misura(byte[] d)
        {
            if (d.Length >= 24 && d[0] == 137 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
                return (Leggi(d, 16, 4), Leggi(d, 20, 4));
            if (d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8) return null;
            for (int i = 2; i + 9 < d.Length && d[i] == 0xFF;)
            {
                byte marcatore = d[i + 1];
                if (marcatore >= 0xC0 && marcatore <= 0xCF && marcatore != 0xC4 && marcatore != 0xC8 && marcatore != 0xCC)
                    return (Leggi(d, i + 7, 2), Leggi(d, i + 5, 2));
                i += 2 + Leggi(d, i + 2, 2);
            }
            return null;
        }
    }
}
