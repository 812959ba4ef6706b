/*
 * Helpers shared by the tests. A fake xdg-open script records each path it is given in a log file,
 * which Aperto polls. Stampato redirects the console around an action. TestoPdf dumps the raw page
 * content of a PDF. Test parallelization is turned off for the whole assembly, because these
 * helpers change process-wide state: Console writers, PATH and a single log file.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using iTextSharp.text.pdf;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// aiuti comuni dei test: testo dei PDF, righe stampate, file aperti con xdg-open
static class Utilita
{
    /// <summary>
    /// The process id in the folder name keeps separate test processes from sharing a log.
    /// </summary>
    private static readonly string cartellaApri = Path.Combine(Path.GetTempPath(), "pesciolini-apri-" + Environment.ProcessId);
    private static readonly string registroApri = Path.Combine(cartellaApri, "aperti.txt");

    // un xdg-open che annota cosa gli si chiede di aprire, davanti nel PATH di questo processo
    static Utilita()
    {
        Directory.CreateDirectory(cartellaApri);
        string script = Path.Combine(cartellaApri, "xdg-open");
        // The script appends its first argument plus a newline to the log. That newline is what
        // Scritto waits for.
        File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"" + registroApri + "\"\n");
        File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        // Prepending the folder to PATH makes this script be found before any real xdg-open. The
        // change applies to this process and to children it starts afterwards.
        Environment.SetEnvironmentVariable("PATH", cartellaApri + ":" + Environment.GetEnvironmentVariable("PATH"));
    }

    // il percorso che xdg-open ha ricevuto dopo l'azione
    public static string Aperto(Action azione)
    {
        // The old log is deleted, so only the call made by this action is seen.
        File.Delete(registroApri);
        azione();
        // Polls up to 100 times at 50 ms, about 5 seconds, in case the opener runs asynchronously.
        // Returns null if nothing was logged.
        for (int i = 0; i < 100 && !Scritto(); i++) Thread.Sleep(50);
        return Scritto() ? File.ReadAllText(registroApri).Trim() : null;
    }

    private static bool Scritto() => File.Exists(registroApri) && File.ReadAllText(registroApri).EndsWith('\n');

    public static string TestoPdf(string file)
    {
        var lettore = new PdfReader(file);
        var testo = new StringBuilder();
        // Pages are numbered from 1. The raw content stream bytes, not extracted text, are decoded
        // one byte per character as Latin1.
        for (int p = 1; p <= lettore.NumberOfPages; p++) testo.Append(Encoding.Latin1.GetString(lettore.GetPageContent(p)));
        lettore.Close();
        return testo.ToString();
    }

    // ciò che l'azione stampa, log compreso
    public static string Stampato(Action azione)
    {
        var scritto = new StringWriter();
        (TextWriter prima, TextWriter errori) = (Console.Out, Console.Error);
        // Both Out and Error go into one writer, so log output on the error stream is captured as
        // well. The finally block restores both writers even if the action throws.
        Console.SetOut(scritto);
        Console.SetError(scritto);
        try { azione(); }
        finally { Console.SetOut(prima); Console.SetError(errori); }
        return scritto.ToString();
    }

    public static string[] FileIn(string cartella, string filtro) => Directory.GetFiles(cartella, filtro).OrderBy(f => f).ToArray();
}
