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
        Assert.Matches(@"^\d{4}_\d{1,2}_\d{1,2}_\d+\.pdf$", Path.GetFileName(aperto));
        string testo = Utilita.TestoPdf(aperto);
        Assert.Contains("Titolo dell'attivit", testo);
        Assert.Contains("Prima riga del report", testo);
        Assert.Contains("Seconda riga del report", testo);
        Assert.DoesNotContain("Esatti", testo);
    }
}
