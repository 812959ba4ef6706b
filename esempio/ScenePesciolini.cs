/*
 * Builds each scene of the game in code and registers its builder with Motore under a name, so
 * loading a scene runs the matching method. Builders create GameObjects with the names that
 * Ospite's commands look up, attach the game's components, fill their serialized fields by
 * reflection through Imposta, and add button listeners the way the editor would. The two
 * background prefabs are made once in Registra and passed to Motore.FuoriScena. Esercizio clears
 * and refills PosizioniPesci each time it runs, so Ospite can tell which fish have moved from
 * their built position.
 */
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Le scene del gioco costruite in codice, come le tiene l'editor: nomi, figli, campi serializzati e pulsanti collegati.
public static class ScenePesciolini
{
    /// <summary>
    /// Set on the first Registra, so a repeat call registers no scene twice and creates no second
    /// set of prefabs.
    /// </summary>
    private static bool registrate;
    /// <summary>
    /// Made once and shared by every build of Menu through the BackgroundData entries.
    /// </summary>
    private static GameObject sfondoAcquario, sfondoMare;

    // posizione di ogni pesce data dalla scena
    public static readonly Dictionary<DragDrop, Vector3> PosizioniPesci = new Dictionary<DragDrop, Vector3>();

    // scene nell'ordine di build
    public static void Registra()
    {
        if (registrate) return;
        registrate = true;
        sfondoAcquario = Prefab("SfondoAcquario");
        sfondoMare = Prefab("SfondoMare");
        // The order of these calls is the build order, so Menu is scene 0, which Ospite loads; the
        // names are the ones that LoadScenePerNome uses, such as "Menu10".
        Motore.RegistraScena("Menu", Menu);
        // The same builder serves both number menus; the type argument picks the component, the
        // object name and the heading.
        Motore.RegistraScena("Menu10", MenuNumeri<Menu10>);
        Motore.RegistraScena("Menu20", MenuNumeri<Menu20>);
        Motore.RegistraScena("Esercizio", Esercizio);
    }

    private static void Menu()
    {
        new GameObject("Camera").AddComponent<Camera>();
        Oggetto("SvuotaTmp").AddComponent<SvuotaTmp>();
        Oggetto("VolumeAudio").AddComponent<VolumeAudio>();
        SceneLoader loader = Oggetto("SceneLoader").AddComponent<SceneLoader>();
        // Two backgrounds are offered, and Acquario is marked as the default.
        Imposta(Oggetto("Sfondo").AddComponent<BackgroundLoader>(), ("sfondiSupportati", new[]
        {
            new BackgroundData { backgroundPrefab = sfondoAcquario, backgroundNameID = "Acquario", isDefault = true },
            new BackgroundData { backgroundPrefab = sfondoMare, backgroundNameID = "Mare" },
        }));
        Imposta(Oggetto("Cursore").AddComponent<CursorePersonalizzato>(),
            ("MiaTexture", new Texture2D(64, 64) { name = "cursore" }), ("DimensionaCursore", true));
        Testo("Titolo", "I pesciolini di Luca");

        // The panel stays active while its children are built and is hidden at the end, so the
        // menu opens with it closed; the Impostazioni button shows it.
        GameObject pannello = Oggetto("PannelloImpostazioni");
        Testo("TitoloImpostazioni", "Impostazioni", pannello);
        var gestione = pannello.AddComponent<GestioneImpostazioni>();
        var volume = Oggetto("Volume", pannello).AddComponent<Slider>();
        var sceltaSfondo = Oggetto("SceltaSfondo", pannello).AddComponent<TMP_Dropdown>();
        var maiuscoletto = Oggetto("Maiuscoletto", pannello).AddComponent<Toggle>();
        // The strings must match the field names of GestioneImpostazioni; see Imposta for what
        // happens when they don't.
        Imposta(gestione, ("volumeSlider", volume), ("dropdownSfondo", sceltaSfondo), ("maiuscolettoToggle", maiuscoletto));
        // These stand in for the listeners the editor would save; the new index or state is
        // discarded and the method is called with no arguments.
        sceltaSfondo.onValueChanged.AddListener(_ => gestione.LoadSelectedBackground());
        maiuscoletto.onValueChanged.AddListener(_ => gestione.RefreshAllText());

        ConClick(Pulsante("Entro10", null, () => loader.LoadScenePerNome("Menu10")));
        ConClick(Pulsante("Entro20", null, () => loader.LoadScenePerNome("Menu20")));
        // The button has no action of its own; its ElementActivationToggle activates the panel and
        // deactivates nothing.
        ConClick(Attivazione(Pulsante("Impostazioni", null, null), new[] { pannello }, new GameObject[0]));
        ConClick(Pulsante("Esci", null, loader.ChiudiProgramma));
        // Buttons inside the panel get click volume 0.6; ConClick with no volume leaves
        // volumePersonalizzato false and the volume at 1.
        ConClick(Pulsante("Salva", pannello, gestione.SaveOptions), 0.6f);
        ConClick(Pulsante("Ripristina", pannello, gestione.ResettaPreferenzeRiavviaGioco), 0.6f);
        ConClick(Pulsante("Feedback", pannello, gestione.ApriCartellaFeedback), 0.6f);
        ConClick(Pulsante("Report", pannello, gestione.ApriCartellaReport), 0.6f);
        ConClick(Attivazione(Pulsante("Chiudi", pannello, null), new GameObject[0], new[] { pannello }), 0.6f);
        pannello.SetActive(false);
    }

    /// <summary>
    /// Both Menu10 and Menu20 must be MonoBehaviours with a public parameterless constructor, as
    /// the constraint requires.
    /// </summary>
    private static void MenuNumeri<T>() where T : MonoBehaviour, new()
    {
        SceneLoader loader = Oggetto("SceneLoader").AddComponent<SceneLoader>();
        Oggetto(typeof(T).Name).AddComponent<T>();
        Testo("Intestazione", typeof(T) == typeof(Menu10) ? "Entro 10" : "Entro 20");
        string[] titoli = { "Leggere il testo", "Confrontare", "Calcolare", "Misto" };
        // Creates PannelloOpzione1 to PannelloOpzione4, each with a child text named "Titolo" and
        // no click listener added here.
        for (int i = 0; i < titoli.Length; i++)
            Pulsante("PannelloOpzione" + (i + 1), null, null, titoli[i], "Titolo");
        Pulsante("Indietro", null, loader.RestartGame);
    }

    private static void Esercizio()
    {
        // Clears the positions left by an earlier build, whose fish objects no longer belong to
        // the scene.
        PosizioniPesci.Clear();
        new GameObject("Camera").AddComponent<Camera>();
        SceneLoader loader = Oggetto("SceneLoader").AddComponent<SceneLoader>();
        GestioneEsercizi gestione = Oggetto("GestioneEsercizi").AddComponent<GestioneEsercizi>();
        TextMeshProUGUI testoProblema = Testo("TestoProblema", "");

        GameObject pannelloInput = Oggetto("PannelloInputNumerico");
        TMP_InputField casella = Oggetto("CasellaNumero", pannelloInput).AddComponent<TMP_InputField>();
        casella.gameObject.AddComponent<Image>();
        casella.contentType = TMP_InputField.ContentType.IntegerNumber;
        GameObject tastiera = Oggetto("TastieraNumerica", pannelloInput);
        // Ten buttons named "0" to "9", each with a child text "Text" showing its digit and a
        // PulsantiNumerici linked to the same input field.
        for (int cifra = 0; cifra <= 9; cifra++)
            Imposta(Pulsante(cifra.ToString(), tastiera, null, cifra.ToString(), "Text").gameObject.AddComponent<PulsantiNumerici>(),
                ("inputFieldCifre", casella));
        Imposta(pannelloInput.AddComponent<InputNumerico>(), ("numeroCifreDaUtilizzare", 2),
            ("PannelloCompleto", pannelloInput), ("PannelloTastiera", tastiera), ("inputFieldCifre", casella));

        Button conferma = Pulsante("Conferma", null, gestione.Conferma);
        conferma.gameObject.AddComponent<Animator>();
        // Return with no modifier, so the command "tasto Return" reaches this shortcut.
        Imposta(conferma.gameObject.AddComponent<KeyboardShortcut>(), ("tastoComando", KeyCode.Return), ("tastoModificatore", KeyCode.None));
        Button cestina = Pulsante("Cestina", null, gestione.Cestina);
        Button avanti = Pulsante("Avanti", null, gestione.Avanti);
        Pulsante("Parla", null, gestione.Parla);
        Pulsante("Stampa", null, gestione.AvviaStampa);
        Pulsante("Ricomincia", null, gestione.Ricomincia);
        Pulsante("Indietro", null, loader.TornaScenaPrecedente);

        GameObject duePulsanti = Oggetto("DuePulsanti"), trePulsanti = Oggetto("TrePulsanti");
        var risposte = new Button[5];
        var testiRisposte = new TMP_Text[5];
        // Indices 0 and 1 become Risposta1 and Risposta2 under DuePulsanti; 2 to 4 become Scelta1
        // to Scelta3 under TrePulsanti. For example, i = 3 gives scelta 1, the name Scelta2 and
        // ConfermaPulsante(1).
        for (int i = 0; i < 5; i++)
        {
            // Declared inside the loop so that each lambda captures its own value; a lambda
            // capturing i would see 5 after the loop.
            int scelta = i < 2 ? i : i - 2;
            risposte[i] = Pulsante(i < 2 ? "Risposta" + (scelta + 1) : "Scelta" + (scelta + 1), i < 2 ? duePulsanti : trePulsanti,
                () => gestione.ConfermaPulsante(scelta), "", "Testo");
            // An empty label still creates the child, because Pulsante checks only for null, so
            // the "Testo" child is always found.
            testiRisposte[i] = risposte[i].transform.Find("Testo").GetComponent<TMP_Text>();
        }

        GameObject esattoErrato = Oggetto("EsattoErrato");
        Oggetto("Faccina", esattoErrato).AddComponent<Image>();
        Oggetto("ContEsatti", esattoErrato).AddComponent<TextMeshProUGUI>();
        Oggetto("ContErrati", esattoErrato).AddComponent<TextMeshProUGUI>();
        EsattoErrato esito = esattoErrato.AddComponent<EsattoErrato>();
        Imposta(esito, ("faccinaSi", Faccina("faccina_si")), ("faccinaNo", Faccina("faccina_no")),
            ("audioSi", Clip("esatto")), ("audioNo", Clip("errato")), ("audioFinito", Clip("finito")));

        StampaReport stampa = Oggetto("StampaReport").AddComponent<StampaReport>();
        Imposta(stampa, ("TitoloAttivita", "I problemi dei pesciolini"));

        // The group sits at y = -300, and fish i is placed at local x = 40 * i, so Pesce1 is at 0
        // and Pesce20 at 760.
        GameObject gruppo = Oggetto("Pesci", null, 0, -300);
        var pesci = new DragDrop[20];
        for (int i = 0; i < pesci.Length; i++)
        {
            GameObject pesce = Oggetto("Pesce" + (i + 1), gruppo, 40 * i, 0);
            pesce.AddComponent<CanvasGroup>();
            pesci[i] = pesce.AddComponent<DragDrop>();
            // The built position is the reference that Schermo compares against to report moved
            // fish.
            PosizioniPesci[pesci[i]] = pesce.transform.localPosition;
        }
        Pesci gruppoPesci = gruppo.AddComponent<Pesci>();
        Imposta(gruppoPesci, ("pesci", pesci));

        // Links the scene's parts to GestioneEsercizi; pesci is an array holding the single Pesci
        // group.
        Imposta(gestione, ("inputNumerico", pannelloInput.GetComponent<InputNumerico>()), ("inputFieldNumero", casella),
            ("mioEsattoErrato", esito), ("MioStampaReport", stampa), ("buttonAvanti", avanti), ("buttonConferma", conferma),
            ("buttonElimina", cestina), ("oggConferma", conferma.gameObject), ("oggElimina", cestina.gameObject),
            ("pesci", new[] { gruppoPesci }), ("ReportCorrente", Oggetto("ReportCorrente").AddComponent<ReportEsercizio>()),
            ("testoProblema", testoProblema), ("pannelloInputNumerico", pannelloInput), ("duePulsanti", duePulsanti),
            ("trePulsanti", trePulsanti), ("panelTastieraNumerica", tastiera), ("pulsantiRisposta", risposte),
            ("testoPulsantiRisposta", testiRisposte));
    }

    private static GameObject Prefab(string nome)
    {
        // The tag is set on the object before it is passed to Motore.FuoriScena.
        var g = new GameObject(nome) { tag = "BackgroundPrefab" };
        Motore.FuoriScena(g);
        return g;
    }

    /// <summary>
    /// With no parent the object stays at the root; x and y are local to the parent.
    /// </summary>
    private static GameObject Oggetto(string nome, GameObject genitore = null, float x = 0, float y = 0)
    {
        var g = new GameObject(nome);
        g.transform.SetParent(genitore?.transform);
        g.transform.localPosition = new Vector3(x, y, 0);
        return g;
    }

    /// <summary>
    /// Each text built here gets an ImpostaMaiuscoletto too, including button labels.
    /// </summary>
    private static TextMeshProUGUI Testo(string nome, string testo, GameObject genitore = null)
    {
        GameObject g = Oggetto(nome, genitore);
        TextMeshProUGUI t = g.AddComponent<TextMeshProUGUI>();
        t.text = testo;
        g.AddComponent<ImpostaMaiuscoletto>();
        return t;
    }

    /// <summary>
    /// A label child is created only when etichetta is not null, and it is named nomeEtichetta.
    /// </summary>
    private static Button Pulsante(string nome, GameObject genitore, UnityAction azione, string etichetta = null, string nomeEtichetta = null)
    {
        Button b = Oggetto(nome, genitore).AddComponent<Button>();
        b.gameObject.AddComponent<Image>();
        if (azione != null) b.onClick.AddListener(azione);
        if (etichetta != null) Testo(nomeEtichetta, etichetta, b.gameObject);
        return b;
    }

    private static Button Attivazione(Button b, GameObject[] daAttivare, GameObject[] daDisattivare)
    {
        var attivazione = b.gameObject.AddComponent<ElementActivationToggle>();
        Imposta(attivazione, ("elementiDaAttivare", daAttivare), ("elementiDaDisattivare", daDisattivare));
        b.onClick.AddListener(attivazione.ToggleElements);
        return b;
    }

    // il suono del clic, a volume proprio quando è dato
    private static void ConClick(Button b, float volume = 0)
    {
        // Each button gets its own AudioClip, named "clic".
        var suono = b.gameObject.AddComponent<ClickSound>();
        Imposta(suono, ("suonoClick", Clip("clic")), ("volumePersonalizzato", volume > 0), ("volume", volume > 0 ? volume : 1f));
        b.onClick.AddListener(suono.PlayClickSound);
    }

    private static AudioClip Clip(string nome) => new AudioClip { name = nome };

    /// <summary>
    /// A 64 by 64 sprite that covers the whole texture, with its pivot at the centre and 100 pixels
    /// per unit.
    /// </summary>
    private static Sprite Faccina(string nome)
    {
        Sprite s = Sprite.Create(new Texture2D(64, 64), new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f), 100);
        s.name = nome;
        return s;
    }

    // come l'inspector: imposta i campi serializzati, anche privati
    public static void Imposta(object componente, params (string campo, object valore)[] campi)
    {
        // GetField searches the runtime type, but private fields declared in a base class are not
        // returned. An unknown name gives null, and SetValue then throws a NullReferenceException;
        // a value of the wrong type makes SetValue throw an ArgumentException.
        foreach ((string campo, object valore) in campi)
            componente.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(componente, valore);
    }
}
