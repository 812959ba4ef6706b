/*
 * Exercises StampaReport's PDF output. Lines added with InserisciRigaReport should end up in a PDF
 * in the report folder, named from today's date and a counter, and that path is handed to
 * xdg-open. The second test blocks the next free name with a directory and expects an exception
 * instead of an opened file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StampaReportTest
{
    [Fact]
    public void StampaDocumentoTestoScriveTitoloERigheEApreIlPdf()
    {
        var stampa = new GameObject("Stampa").AddComponent<StampaReport>();
        stampa.InserisciRigaReport("Prima riga del report");
        stampa.InserisciRigaReport("Seconda riga del report");

        string aperto = Utilita.Aperto(() => stampa.StampaDocumentoTesto(false));

        Assert.Equal(GestoreCartelle.GetPathCartellaReport(), Path.GetDirectoryName(aperto));
        // The name is year_month_day_counter with month and day unpadded, the same shape the next
        // test rebuilds.
        Assert.Matches(@"^\d{4}_\d{1,2}_\d{1,2}_\d+\.pdf$", Path.GetFileName(aperto));
        string testo = Utilita.TestoPdf(aperto);
        Assert.Contains("Titolo dell'attivit", testo);
        Assert.Contains("Prima riga del report", testo);
        Assert.Contains("Seconda riga del report", testo);
        // With false passed to StampaDocumentoTesto, the text Esatti must not appear in the page
        // content.
        Assert.DoesNotContain("Esatti", testo);
    }

    [Fact]
    public void SeIlFileNonSiPuoCreareNonApreNulla()
    {
        string cartella = GestoreCartelle.GetPathCartellaReport(), prossimo;
        DateTime oggi = DateTime.Today;
        int n = 1;
        // Finds the first counter with no file for today. That is the name StampaReport is
        // expected to choose next.
        do prossimo = Path.Combine(cartella, oggi.Year + "_" + oggi.Month + "_" + oggi.Day + "_" + n++ + ".pdf"); while (File.Exists(prossimo));
        Directory.CreateDirectory(prossimo);   // una cartella con il nome del report: il file non si può creare
        try
        {
            // Blocked by the directory, creating the file throws UnauthorizedAccessException, so
            // nothing reaches xdg-open. The finally block removes the directory so later runs are
            // unaffected.
            Assert.Throws<UnauthorizedAccessException>(() => new GameObject("Stampa").AddComponent<StampaReport>().StampaDocumentoTesto(false));
        }
        finally { Directory.Delete(prossimo); }
    }
}
