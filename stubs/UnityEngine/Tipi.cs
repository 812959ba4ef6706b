// Stand-in del motore Unity: tipi di valore, input, log, applicazione e PlayerPrefs (in un file di testo accanto al programma).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        /// <summary>
        /// Prints only x and y, unlike Unity, which prints all three components.
        /// </summary>
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1})", x, y);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color : IEquatable<Color>
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public bool Equals(Color c) => r == c.r && g == c.g && b == c.b && a == c.a;
        public override bool Equals(object o) => o is Color c && Equals(c);
        public override int GetHashCode() => HashCode.Combine(r, g, b, a);
        /// <summary>
        /// Compares the four floats exactly; Unity's Color equality tolerates tiny differences.
        /// </summary>
        public static bool operator ==(Color x, Color y) => x.Equals(y);
        public static bool operator !=(Color x, Color y) => !x.Equals(y);
    }

    public static class Mathf
    {
        /// <summary>
        /// System.Math.Clamp throws when min is greater than max; Unity's Mathf.Clamp does not.
        /// </summary>
        public static float Clamp(float valore, float min, float max) => Math.Clamp(valore, min, max);
    }

    public static class Random
    {
        private static readonly System.Random generatore = new System.Random();

        // il massimo è escluso
        public static int Range(int min, int max) => generatore.Next(min, max);
    }

    // il log del motore va sullo standard error: lo standard output è lo schermo dell'ospite
    public static class Debug
    {
        public static void Log(object messaggio) => Console.Error.WriteLine("[log] " + messaggio);
        public static void LogError(object messaggio) => Console.Error.WriteLine("[errore] " + messaggio);
    }

    public static class Application
    {
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        // vero dopo Quit: l'ospite chiude il suo ciclo
        public static bool Terminata { get; private set; }

        /// <summary>
        /// Only sets the flag; Unity's Quit ends the player.
        /// </summary>
        public static void Quit() => Terminata = true;
    }

    public enum KeyCode { None = 0, Return = 13, LeftControl = 306 }

    // l'ospite preme un tasto per un fotogramma; nel seguente risulta rilasciato
    public static class Input
    {
        private static readonly HashSet<KeyCode> premuti = new HashSet<KeyCode>(), rilasciati = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        public static void Premi(KeyCode tasto) => premuti.Add(tasto);
        public static bool GetKey(KeyCode tasto) => premuti.Contains(tasto);
        public static bool GetKeyDown(KeyCode tasto) => premuti.Contains(tasto);
        public static bool GetKeyUp(KeyCode tasto) => rilasciati.Contains(tasto);

        internal static void FineFotogramma()
        {
            rilasciati.Clear();
            rilasciati.UnionWith(premuti);
            premuti.Clear();
        }
    }

    public static class PlayerPrefs
    {
        private static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, string> valori;

        // letto dal file alla prima richiesta; una riga per chiave: chiave, tabulazione, valore
        private static Dictionary<string, string> Valori => valori ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(r => r.Split('\t', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static int GetInt(string chiave, int predefinito = 0) =>
            Valori.TryGetValue(chiave, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : predefinito;
        public static float GetFloat(string chiave, float predefinito = 0f) =>
            Valori.TryGetValue(chiave, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : predefinito;
        public static string GetString(string chiave, string predefinito = "") => Valori.TryGetValue(chiave, out string v) ? v : predefinito;
        public static void SetInt(string chiave, int valore) => Valori[chiave] = valore.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string chiave, float valore) => Valori[chiave] = valore.ToString(CultureInfo.InvariantCulture);
        public static void SetString(string chiave, string valore) => Valori[chiave] = valore;
        public static bool HasKey(string chiave) => Valori.ContainsKey(chiave);
        public static void DeleteAll() => Valori.Clear();
        /// <summary>
        /// Values reach the file only through Save; Unity also writes PlayerPrefs to disk when the
        /// application quits.
        /// </summary>
        public static void Save() => File.WriteAllLines(file, Valori.Select(p => p.Key + "\t" + p.Value));
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
