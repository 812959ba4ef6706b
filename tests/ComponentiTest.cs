/*
 * Exercises single components through the Gioco, Ospite and Utilita helpers. The areas covered are
 * the right/wrong feedback with the user's own smiley images and sounds, screen and area captures
 * that feed a PDF image table, the static event manager, draggable pieces returning to their
 * start, the numeric input panel's colours and blinking, and scene loading forward and back. Each
 * test either opens an exercise scene with Gioco.ApriEsercizio or starts the host with
 * Ospite.Avvia and builds its own objects. Timed effects are checked by stepping Gioco.Passa by a
 * given number of seconds.
 */
using System;
using System.IO;
using System.Linq;
using iTextSharp.text.pdf;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EsattoErratoTest
{
    /// <summary>
    /// Read afresh on each use, so every assertion sees the sprite currently shown, not the one
    /// from when the test began.
    /// </summary>
    private static Sprite Faccina => Gioco.Trova<Image>("Faccina").sprite;

    [Fact]
    public void FaccineDellUtenteESuoni()
    {
        string si = Path.Combine(GestoreCartelle.GetPathCartellaFeedback(), "img_si.png");
        string no = Path.Combine(GestoreCartelle.GetPathCartellaFeedback(), "img_no.png");
        try
        {
            // img_si.png is a valid 30x20 PNG while img_no.png holds plain text. This covers one
            // user image that loads and one that cannot: after Errato the built-in sprite named
            // faccina_no is expected, while after Esatto the 30-pixel user image appears.
            File.WriteAllBytes(si, new Texture2D(30, 20).EncodeToPNG());
            File.WriteAllText(no, "non è un'immagine");
            Gioco.ApriEsercizio("Entro10", 3);
            Assert.Equal((30f, 20f), (Faccina.rect.width, Faccina.rect.height));

            var esito = Gioco.Trova<EsattoErrato>("EsattoErrato");
            Assert.Contains("[suono] errato", Utilita.Stampato(esito.Errato));
            Assert.Equal("faccina_no", Faccina.name);
            Assert.Contains("[suono] finito", Utilita.Stampato(() => esito.Esatto(true)));
            Assert.Equal(30f, Faccina.rect.width);
            // With these arguments Esatto prints nothing but still counts. The totals are then 2
            // right (both Esatto calls) and 1 wrong (the single Errato).
            Assert.Equal("", Utilita.Stampato(() => esito.Esatto(false, true)));
            Assert.Equal((2, 1), (esito.GetConteggioEsatti(), esito.GetConteggioErrati()));
        }
        finally
        {
            // Deleting in finally removes the files even when an assertion fails, so the reopening
            // below sees only the built-in faccina_si.
            File.Delete(si);
            File.Delete(no);
        }
        Gioco.ApriEsercizio("Entro10", 3);
        Assert.Equal("faccina_si", Faccina.name);
    }
}

public class CatturaSchermoTest
{
    [Fact]
    public void CatturaSchermoEAreaPoiTabellaDelleImmagini()
    {
        Ospite.Avvia();
        GestoreCartelle.EliminaFileTemporanei();
        // A 200x100 area centred at (300, 200): GetWorldCorners puts its corners at (200, 150) and
        // (400, 250), so the area capture must be 200x100 pixels.
        var area = new GameObject("Area");
        ((RectTransform)area.transform).sizeDelta = new Vector2(200, 100);
        area.transform.position = new Vector3(300, 200, 0);
        var cattura = area.AddComponent<CatturaSchermo>();
        ScenePesciolini.Imposta(cattura, ("mioRectTransform", area.transform));
        // One frame lets Start run on the new component before the captures are requested.
        Gioco.Passa(0.05f);

        cattura.CatturaInteraSchermata();
        cattura.CatturaArea();
        // The PNG files are only checked after a further frame, and their names follow call order:
        // imm_001 is the full screen, imm_002 the area.
        Gioco.Passa(0.05f);

        string tmp = GestoreCartelle.GetPathCartellaFileTemporanei();
        Assert.Equal(new[] { "imm_001.png", "imm_002.png" }, Utilita.FileIn(tmp, "*.png").Select(Path.GetFileName));
        var schermo = iTextSharp.text.Image.GetInstance(Path.Combine(tmp, "imm_001.png"));
        var ritaglio = iTextSharp.text.Image.GetInstance(Path.Combine(tmp, "imm_002.png"));
        Assert.Equal((ScreenCapture.Larghezza, ScreenCapture.Altezza), ((int)schermo.Width, (int)schermo.Height));
        Assert.Equal((200, 100), ((int)ritaglio.Width, (int)ritaglio.Height));

        var stampa = area.AddComponent<StampaReport>();
        // With these arguments both temporary images are expected on page 1, which the XObject
        // resource dictionary shows as exactly 2 entries.
        string pdf = Utilita.Aperto(() => stampa.StampaTabellaImmagini(false, 2));
        var lettore = new PdfReader(pdf);
        PdfDictionary immagini = lettore.GetPageN(1).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
        Assert.Equal(2, immagini.Keys.Count);
        lettore.Close();
    }
}

public class GestoreEventiTest
{
    [Fact]
    public void AscoltaInnescaESmetteDiAscoltare()
    {
        Ospite.Avvia();
        new GameObject("Eventi").AddComponent<GestoreEventi>();
        string chiamati = "";
        void Primo() => chiamati += "1";
        void Secondo() => chiamati += "2";

        GestoreEventi.StartListening("pesce", Primo);
        GestoreEventi.StartListening("pesce", Secondo);
        GestoreEventi.TriggerEvent("pesce");
        GestoreEventi.TriggerEvent("nessuno");
        GestoreEventi.StopListening("pesce", Primo);
        GestoreEventi.TriggerEvent("pesce");

        // The first trigger runs both listeners in subscription order ("12"). An event nobody
        // listens to adds nothing. After Primo is removed only Secondo runs, giving "122".
        Assert.Equal("122", chiamati);
    }
}

public class AnimaliTest
{
    [Fact]
    public void DopoIlTrascinamentoTornanoAlPostoDiPartenza()
    {
        Ospite.Avvia();
        var animali = new GameObject("Animali").AddComponent<Animali>();
        DragDrop[] trascinabili = new[] { "Gatto", "Cane" }.Select((nome, i) =>
        {
            var g = new GameObject(nome);
            g.transform.SetParent(animali.transform);
            // Gatto starts at local (0, 5, 0) and Cane at (10, 5, 0). These are the positions
            // PortaInPosizionePartenza must restore.
            g.transform.localPosition = new Vector3(10 * i, 5, 0);
            g.AddComponent<CanvasGroup>();
            return g.AddComponent<DragDrop>();
        }).ToArray();
        ScenePesciolini.Imposta(animali, ("animali", trascinabili));
        Gioco.Passa(0.05f);

        Gioco.Comandi("trascina Gatto 300 400", "trascina Cane 50 60");
        // Animali sits at the root with zero local position, so the dropped world position equals
        // the target given in the command.
        Assert.Equal(new Vector3(300, 400, 0), trascinabili[0].transform.position);
        // The piece dragged last becomes the last child, and it blocks raycasts again once
        // dropped.
        Assert.Same(trascinabili[1].transform, animali.transform.Cast<Transform>().Last());
        Assert.True(trascinabili[1].GetComponent<CanvasGroup>().blocksRaycasts);

        animali.PortaInPosizionePartenza();
        Assert.Equal(new Vector3(0, 5, 0), trascinabili[0].transform.localPosition);
        Assert.Equal(new Vector3(10, 5, 0), trascinabili[1].transform.localPosition);
    }
}

public class InputNumericoTest
{
    [Fact]
    public void PannelloTastieraColoriELampeggio()
    {
        Gioco.ApriEsercizio("Entro10", 3);
        var input = Gioco.Trova<InputNumerico>("PannelloInputNumerico");
        TMPro.TMP_InputField casella = Gioco.Casella;
        // The limit starts at 2. Raising it to 3 and typing 1234 keeps only the first three
        // digits, "123".
        Assert.Equal(2, casella.characterLimit);
        casella.characterLimit = 3;
        Gioco.Digita(1234);
        Assert.Equal("123", casella.text);

        input.RendiVisibileTastiera(false);
        Assert.False(Gioco.Attivo("TastieraNumerica"));
        input.RendiVisibileTastiera(true);
        Assert.True(Gioco.Attivo("TastieraNumerica"));

        input.CasellaTestoTrasparente();
        Assert.Equal(Colori.Trasparente, casella.image.color);
        input.CasellaTestoColoraEsatto();
        Assert.Equal(Colori.coloreEsatto, casella.image.color);
        input.CasellaTestoColoraErrato();
        Assert.Equal(Colori.coloreErrato, casella.image.color);

        // Blink trace: GialloTrasparente at once, Bianco after 0.5 s, GialloTrasparente again at
        // 0.9 s. Restarting the blink and waiting 0.35 s leaves it yellow.
        input.LampeggiaCasella();
        Assert.Equal(Colori.GialloTrasparente, casella.image.color);
        Gioco.Passa(0.5f);
        Assert.Equal(Colori.Bianco, casella.image.color);
        Gioco.Passa(0.4f);
        Assert.Equal(Colori.GialloTrasparente, casella.image.color);
        input.LampeggiaCasella();
        Gioco.Passa(0.35f);
        Assert.Equal(Colori.GialloTrasparente, casella.image.color);
        casella.text = "7";
        // Clearing resets text and colour to white. The 1 s wait after colouring it right shows no
        // blink is still overriding the colour.
        input.SvuotaCasellaTesto();
        Assert.Equal(("", Color.white), (casella.text, casella.image.color));
        input.CasellaTestoColoraEsatto();
        Gioco.Passa(1f);
        Assert.Equal(Colori.coloreEsatto, casella.image.color);

        input.CasellaTestoAttiva(false);
        Assert.True(casella.readOnly);
        input.CasellaTestoAttiva(true);
        Assert.False(casella.readOnly);
        // Making the field writable again also selects it.
        Assert.Same(casella, TMPro.TMP_InputField.Selezionata);

        input.RendiVisibilePannello(false);
        Assert.False(Gioco.Attivo("PannelloInputNumerico"));
    }
}

public class SceneLoaderTest
{
    [Fact]
    public void ScenaSeguenteEAndataERitorno()
    {
        Ospite.Avvia();
        Gioco.Trova<SceneLoader>("SceneLoader").LoadNextScene();
        // SceneManager.LoadScene only takes effect at the start of the next frame, so each load is
        // followed by one Gioco.Passa before the active scene is read.
        Gioco.Passa(0.05f);
        Assert.Equal("Menu10", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);

        Gioco.Trova<SceneLoader>("SceneLoader").ApriScenaERitorna("Menu20");
        Gioco.Passa(0.05f);
        Gioco.Trova<SceneLoader>("SceneLoader").TornaScenaPrecedente();
        Gioco.Passa(0.05f);
        Assert.Equal("Menu10", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }
}
