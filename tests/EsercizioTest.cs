/*
 * Plays whole exercises through the Gioco helper and checks both the screen and ValoriComuni,
 * which holds the current problem's text, answer, input type and button labels. Opening a menu
 * choice leads to the Esercizio scene with the right subtitle and number limit, and Back retraces
 * the menus. Each option shows its own input. Right, wrong and empty answers update counters,
 * colours and buttons. Draggable fish match the limit, and a session can be printed as a PDF
 * report.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static ValoriComuni.TipoInput;

public class MenuNumeriTest
{
    [Fact]
    public void Entro10Ed20ApronoLEsercizioConSottotitoloELimite()
    {
        foreach ((string menu, int limite) in new[] { ("Entro10", 10), ("Entro20", 20) })
        {
            Gioco.ApriEsercizio(menu, 4);

            Assert.Equal("Esercizio", SceneManager.GetActiveScene().name);
            Assert.Equal("Entro " + limite + " - Misto", ValoriComuni.sottotitolo);
            // 200 generated problems, each followed by a frame so the screen is refreshed. Every
            // number in the problem text, and in the first two button labels when answering by
            // buttons, must lie in 0..limit; for Entro10 a "12" would fail.
            for (int i = 0; i < 200; i++)
            {
                Gioco.Gestione.GeneraEsercizio();
                Gioco.Passa(0.05f);
                string testi = Gioco.Testo("TestoProblema");
                if (ValoriComuni.tipoInput != inputNumerico) testi += " " + ValoriComuni.testoPulsante0 + " " + ValoriComuni.testoPulsante1;
                foreach (Match m in Regex.Matches(testi, @"\d+")) Assert.InRange(int.Parse(m.Value), 0, limite);
            }
        }
    }

    [Fact]
    public void IndietroTornaAlMenuDiPartenza()
    {
        Gioco.ApriEsercizio("Entro20", 1);
        // Back goes Esercizio → Menu20 → Menu, one menu level per click.
        Gioco.Comandi("clic Indietro");
        Assert.Equal("Menu20", SceneManager.GetActiveScene().name);

        Gioco.Comandi("clic Indietro");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}

public class GestioneEserciziTest
{
    [Fact]
    public void OgniTipoMostraIlTestoConIlSuoInput()
    {
        for (int opzione = 1; opzione <= 4; opzione++)
        {
            Gioco.ApriEsercizio("Entro10", opzione);

            Assert.NotEmpty(Gioco.Testo("TestoProblema"));
            Assert.Equal(ValoriComuni.testoProblema, Gioco.Testo("TestoProblema"));
            // Exactly one of the three input panels is active, the one matching tipoInput.
            Assert.Equal(ValoriComuni.tipoInput == inputNumerico, Gioco.Attivo("TastieraNumerica"));
            Assert.Equal(ValoriComuni.tipoInput == duePulsanti, Gioco.Attivo("DuePulsanti"));
            Assert.Equal(ValoriComuni.tipoInput == trePulsanti, Gioco.Attivo("TrePulsanti"));
            // Option 3 always answers with the keyboard, which is why the other tests use option 3
            // when they type an answer.
            if (opzione == 3) Assert.Equal(inputNumerico, ValoriComuni.tipoInput);
            if (ValoriComuni.tipoInput == inputNumerico) continue;
            string[] etichette = { ValoriComuni.testoPulsante0, ValoriComuni.testoPulsante1, ValoriComuni.testoPulsante2 };
            for (int i = 0; i < Gioco.NumeroPulsanti; i++)
                Assert.Equal(etichette[i], Gioco.Etichetta(Gioco.PulsanteRisposta(i)));
        }
    }

    [Fact]
    public void RispostaGiustaConLaTastiera()
    {
        Gioco.ApriEsercizio("Entro10", 3);
        Gioco.Digita(ValoriComuni.risposta);
        Gioco.Clic("Conferma");

        Assert.Equal(Colori.coloreEsatto, Gioco.Casella.image.color);
        Assert.Equal("1", Gioco.Testo("ContEsatti"));
        Assert.True(Gioco.Casella.readOnly);
        Assert.False(Gioco.Attivo("TastieraNumerica"));
        Assert.False(Gioco.Trova<Button>("Conferma").interactable);
        // Avanti must stay disabled at 0.25 s after a right answer and be enabled by 0.35 s.
        Gioco.Passa(0.25f);
        Assert.False(Gioco.Trova<Button>("Avanti").interactable);
        Gioco.Passa(0.1f);
        Assert.True(Gioco.Trova<Button>("Avanti").interactable);
    }

    [Fact]
    public void RispostaSbagliataOVuotaConLaTastiera()
    {
        Gioco.ApriEsercizio("Entro10", 3);
        // Confirming an empty field changes nothing: counters stay 0/0 and the field stays white.
        Gioco.Comandi("clic Conferma");
        Assert.Equal(("0", "0"), (Gioco.Testo("ContEsatti"), Gioco.Testo("ContErrati")));
        Assert.Equal(Color.white, Gioco.Casella.image.color);

        // risposta + 1 is always a wrong answer, and a wrong answer leaves the field writable so
        // the player can retry.
        Gioco.Digita(ValoriComuni.risposta + 1);
        Gioco.Comandi("clic Conferma");

        Assert.Equal(("0", "1"), (Gioco.Testo("ContEsatti"), Gioco.Testo("ContErrati")));
        Assert.Equal(Colori.coloreErrato, Gioco.Casella.image.color);
        Assert.False(Gioco.Casella.readOnly);
        Assert.False(Gioco.Trova<Button>("Avanti").interactable);
    }

    [Fact]
    public void InvioFaComeConferma()
    {
        Gioco.ApriEsercizio("Entro20", 3);
        Gioco.Digita(ValoriComuni.risposta);
        Gioco.Comandi("tasto Return");

        Assert.Equal("1", Gioco.Testo("ContEsatti"));
        Assert.Equal(Colori.coloreEsatto, Gioco.Casella.image.color);
    }

    [Fact]
    public void PulsantiDiRisposta()
    {
        Gioco.ApriEsercizio("Entro10", 2);
        // For buttons, risposta is the index of the right button. With 2 buttons and giusta = 1,
        // sbagliata = (1 + 1) % 2 = 0.
        int giusta = ValoriComuni.risposta, sbagliata = (giusta + 1) % Gioco.NumeroPulsanti;

        // The wrong button is clicked twice but counted once, since the first click disables it.
        Gioco.Comandi("clic " + Gioco.PulsanteRisposta(sbagliata), "clic " + Gioco.PulsanteRisposta(sbagliata));
        Assert.Equal(("0", "1"), (Gioco.Testo("ContEsatti"), Gioco.Testo("ContErrati")));
        Assert.False(Gioco.Trova<Button>(Gioco.PulsanteRisposta(sbagliata)).interactable);

        Gioco.Comandi("clic " + Gioco.PulsanteRisposta(giusta));
        Assert.Equal(("1", "1"), (Gioco.Testo("ContEsatti"), Gioco.Testo("ContErrati")));
        // After the right answer only the right button stays visible.
        for (int i = 0; i < Gioco.NumeroPulsanti; i++)
            Assert.Equal(i == giusta, Gioco.Attivo(Gioco.PulsanteRisposta(i)));
        Assert.True(Gioco.Trova<Button>("Avanti").interactable);
    }

    [Fact]
    public void CestinaAvantiEParla()
    {
        Gioco.ApriEsercizio("Entro20", 3);
        Gioco.Digita(12);
        Gioco.Comandi("clic Cestina");
        Assert.Equal("", Gioco.Casella.text);

        string detto = Utilita.Stampato(() => Gioco.Comandi("clic Parla"));
        // Parla speaks the problem text, seen through the speech stub's "[voce]" line with
        // newlines turned into spaces.
        Assert.Equal("[voce] " + Gioco.Testo("TestoProblema").Replace('\n', ' ').Trim(), detto.Trim());

        Gioco.Digita(ValoriComuni.risposta);
        Gioco.Comandi("clic Conferma", "clic Avanti");
        Assert.Equal(ValoriComuni.testoProblema, Gioco.Testo("TestoProblema"));
        Assert.Equal(("", false), (Gioco.Casella.text, Gioco.Casella.readOnly));
        Assert.True(Gioco.Attivo("TastieraNumerica"));
        Assert.False(Gioco.Trova<Button>("Avanti").interactable);
    }

    [Fact]
    public void StampaIlReportDeiProblemiRisolti()
    {
        Gioco.ApriEsercizio("Entro20", 3);
        int prima = ValoriComuni.risposta;
        // First problem: wrong (prima + 1), cleared, then right. Second problem: right at once.
        // This yields the totals Esatti 2 - Errati 1.
        Gioco.Digita(prima + 1);
        Gioco.Comandi("clic Conferma", "clic Cestina");
        Gioco.Digita(prima);
        Gioco.Comandi("clic Conferma", "clic Avanti");
        int seconda = ValoriComuni.risposta;
        Gioco.Digita(seconda);
        Gioco.Comandi("clic Conferma");

        string pdf = Utilita.Aperto(() => Gioco.Comandi("clic Stampa"));

        Assert.Equal(GestoreCartelle.GetPathCartellaReport(), System.IO.Path.GetDirectoryName(pdf));
        // File name made of year, month, day and a number, e.g. 2024_3_7_153012.pdf.
        Assert.Matches(@"^\d{4}_\d{1,2}_\d{1,2}_\d+\.pdf$", System.IO.Path.GetFileName(pdf));
        string testo = Utilita.TestoPdf(pdf);
        string[] attesi = { "I problemi dei pesciolini", "Entro 20 - Calcolare", DateTime.Today.ToString("D"), "Esatti 2 - Errati 1",
            "Problema", "Risposta" };
        // "(text)Tj" is the PDF operator that shows a string, so each expected text must appear as
        // one whole string in the page.
        foreach (string atteso in attesi) Assert.Contains("(" + atteso + ")Tj", testo);
        // righe: risposta, errori, risposte sbagliate
        string righe = string.Join("|", Regex.Matches(testo, @"\((\d*)\)Tj").Select(m => m.Groups[1].Value));
        // The digit-only cells end with prima, 1, prima + 1 for the first problem, then seconda,
        // 0; for prima = 7 and seconda = 4 that is "7|1|8|4|0".
        Assert.EndsWith(prima + "|1|" + (prima + 1) + "|" + seconda + "|0", righe);
    }
}

public class PesciTest
{
    [Fact]
    public void SoloINumeroMassimoPesciSiTrascinanoETornano()
    {
        Gioco.ApriEsercizio("Entro10", 3);
        // Entro10 shows 10 draggable fish and Entro20 shows 20. Both Ricomincia and moving to the
        // next problem put a moved fish back.
        Assert.Equal(10, UnityEngine.Object.FindObjectsOfType<DragDrop>(false).Length);
        Assert.Contains("Pesci visibili: 10\n", Ospite.Schermo());

        Gioco.Comandi("trascina Pesce3 100 50");
        Assert.Contains("Pesce3 spostato in (100, 50)", Ospite.Schermo());
        Gioco.Comandi("clic Ricomincia");
        Assert.DoesNotContain("spostato", Ospite.Schermo());

        Gioco.Comandi("trascina Pesce4 10 10");
        Gioco.Digita(ValoriComuni.risposta);
        Gioco.Comandi("clic Conferma", "clic Avanti");
        Assert.DoesNotContain("spostato", Ospite.Schermo());

        Gioco.ApriEsercizio("Entro20", 3);
        Assert.Equal(20, UnityEngine.Object.FindObjectsOfType<DragDrop>(false).Length);
    }
}
