/*
 * Drives the settings panel and the menu components through the test host. Most tests run in
 * process: they start with Ospite.Avvia, send commands with Gioco.Comandi, and then read Unity
 * state such as AudioListener.volume, PlayerPrefs keys, the active scene and the children of the
 * Sfondo object. The restart test instead launches Esempio.dll twice as separate processes and
 * searches the second run's printed screen for what the first run saved. Utilita.Aperto and
 * Utilita.Stampato capture what a command hands to xdg-open and what it prints.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GestioneImpostazioniTest
{
    /// <summary>
    /// Reads the children of the Sfondo object again on each use, so the result reflects whichever
    /// background is instantiated at that moment.
    /// </summary>
    private static Transform[] Sfondi => Gioco.Trova<BackgroundLoader>("Sfondo").transform.Cast<Transform>().ToArray();

    [Fact]
    public void IlPannelloCambiaVolumeSfondoEMaiuscoletto()
    {
        Ospite.Avvia();
        // The order matters: the panel has to be open before its Volume slider and SceltaSfondo
        // dropdown can be found by name.
        Gioco.Comandi("clic Impostazioni", "valore Volume 0.3", "valore SceltaSfondo 1");

        Assert.True(Gioco.Attivo("PannelloImpostazioni"));
        // The third argument compares to three decimal places, so a slider value that is only near
        // 0.3 as a float still passes.
        Assert.Equal(0.3f, AudioListener.volume, 3);
        Assert.Equal(new[] { "Acquario", "Mare" }, Gioco.Trova<TMP_Dropdown>("SceltaSfondo").options.Select(o => o.text));
        // Assert.Single fails if picking a background leaves the old one beside the new one.
        // Option index 1 is Mare, which gives the SfondoMare clone.
        Assert.Equal("SfondoMare(Clone)", Assert.Single(Sfondi).name);
        Assert.True(Sfondi[0].CompareTag("BackgroundPrefab"));

        // The button toggles the flag, so its value is read first. If it was true, Normal is
        // expected after the click; otherwise SmallCaps is expected.
        bool prima = ValoriComuni.maiuscoletto;
        Gioco.Comandi("clic Maiuscoletto");
        FontStyles atteso = prima ? FontStyles.Normal : FontStyles.SmallCaps;
        // Only texts that carry ImpostaMaiuscoletto are checked. Passing true also includes
        // inactive objects.
        Assert.All(UnityEngine.Object.FindObjectsOfType<TMP_Text>(true).Where(t => t.GetComponent<ImpostaMaiuscoletto>()),
            t => Assert.Equal(atteso, t.fontStyle));

        Gioco.Comandi("clic Chiudi");
        Assert.False(Gioco.Attivo("PannelloImpostazioni"));
    }

    // due avvii del programma: il secondo ritrova ciò che il primo ha salvato
    [Fact]
    public void SalvaETornaAlRiavvio()
    {
        // Removing PlayerPrefs.txt first makes the second launch depend only on what the first
        // launch stored.
        File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
        // Each command sits on its own line. The final esci ends the program, so its standard
        // output reaches end of stream.
        Avvia("clic Impostazioni\nvalore Volume 0.3\nvalore SceltaSfondo 1\nclic Maiuscoletto\nclic Salva\nesci\n");

        string schermo = Avvia("clic Impostazioni\nesci\n");

        // Each expected line must be followed by a newline, so a longer value such as Volume: 0.35
        // would not match. Mare carries the asterisk, which shows that saved index 1 came back.
        string[] attesi = { "Titolo: I PESCIOLINI DI LUCA", "Maiuscoletto: sì", "Volume: 0.3", "SceltaSfondo: Acquario | *Mare",
            "Sfondo: SfondoMare(Clone), volume audio 0.3" };
        foreach (string atteso in attesi) Assert.Contains(atteso + "\n", schermo);
    }

    /// <summary>
    /// Runs the example as a child process, writes all commands at once, and returns everything the
    /// child printed.
    /// </summary>
    private static string Avvia(string comandi)
    {
        var avvio = new ProcessStartInfo("dotnet", "Esempio.dll")
        {
            WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true,
        };
        using Process p = Process.Start(avvio);
        p.StandardInput.Write(comandi);
        // Closing standard input tells the child there is no more input. Otherwise a child waiting
        // for another line would never exit, and ReadToEnd would hang.
        p.StandardInput.Close();
        // The output is read to the end before WaitForExit, so the child cannot stall on a full
        // output pipe.
        string uscita = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return uscita;
    }

    [Fact]
    public void RipristinaCancellaLePreferenzeERiavvia()
    {
        Ospite.Avvia();
        // Salva runs first so that Ripristina has stored keys to remove.
        Gioco.Comandi("clic Impostazioni", "valore SceltaSfondo 1", "clic Salva", "clic Ripristina");

        Assert.False(PlayerPrefs.HasKey("Sfondo"));
        Assert.False(PlayerPrefs.HasKey("GameVolume"));
        // After Ripristina the Menu scene is expected to be active, the panel closed, the default
        // Acquario background back and the volume at 0.5.
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.False(Gioco.Attivo("PannelloImpostazioni"));
        Assert.Equal("SfondoAcquario(Clone)", Assert.Single(Sfondi).name);
        Assert.Equal(0.5f, AudioListener.volume);
    }

    [Fact]
    public void ApreLeCartelleFeedbackEReport()
    {
        Ospite.Avvia();
        Gioco.Comandi("clic Impostazioni");

        // Each button should pass its folder path to xdg-open, which the fake script from Utilita
        // records.
        Assert.Equal(GestoreCartelle.GetPathCartellaFeedback(), Utilita.Aperto(() => Gioco.Comandi("clic Feedback")));
        Assert.Equal(GestoreCartelle.GetPathCartellaReport(), Utilita.Aperto(() => Gioco.Comandi("clic Report")));
    }
}

public class ComponentiMenuTest
{
    [Fact]
    public void ClicSuonaAlSuoVolume()
    {
        Ospite.Avvia();
        // The two panel buttons print the same click sound at different volumes, 1 and 0.6.
        Assert.Contains("[suono] clic (volume 1)", Utilita.Stampato(() => Gioco.Comandi("clic Impostazioni")));
        Assert.Contains("[suono] clic (volume 0.6)", Utilita.Stampato(() => Gioco.Comandi("clic Chiudi")));

        // A ClickSound added to a bare object, with nothing assigned, is expected to print nothing
        // when played.
        var muto = new GameObject("Muto").AddComponent<ClickSound>();
        Assert.Equal("", Utilita.Stampato(muto.PlayClickSound));
    }

    [Fact]
    public void CursoreRidimensionatoSoloSeRichiesto()
    {
        Ospite.Avvia();
        // At startup the cursor texture is expected to be 32 by 32, with no RenderTexture left
        // active.
        Assert.Equal((32, 32), (Cursor.Texture.width, Cursor.Texture.height));
        Assert.Null(RenderTexture.active);

        var texture = new Texture2D(64, 64);
        // Gioco.Passa(0.05f) gives 0.05 × 20 = 1 engine step. After that step the supplied 64 by
        // 64 texture must be the cursor itself, not a resized copy.
        ScenePesciolini.Imposta(new GameObject("Cursore2").AddComponent<CursorePersonalizzato>(), ("MiaTexture", texture));
        Gioco.Passa(0.05f);
        Assert.Same(texture, Cursor.Texture);
    }

    [Fact]
    public void SvuotaTmpAllAvvioEdEsciChiude()
    {
        // A file left in the temporary folder before startup must be gone once Ospite.Avvia
        // returns.
        string file = Path.Combine(GestoreCartelle.GetPathCartellaFileTemporanei(), "vecchio.png");
        File.WriteAllText(file, "x");
        Ospite.Avvia();
        Assert.False(File.Exists(file));

        // The Esci button makes Ospite.Esegui return false and sets Application.Terminata.
        Assert.False(Ospite.Esegui("clic Esci"));
        Assert.True(Application.Terminata);
    }
}
