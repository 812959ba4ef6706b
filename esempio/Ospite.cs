/*
 * Drives the game from text commands in place of a real frame loop. Avvia registers the scenes
 * built in code, loads scene 0 and runs one second of engine time. Each Esegui call splits a line
 * into a command word and the rest, acts on the object found by that name, then runs another
 * second so the command's effects have played out before the screen is read again. Schermo turns
 * the active objects of the current scene into text. Program.cs uses them in that order: Avvia and
 * Schermo once, then Esegui and Schermo for each line read.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// La parte ospite del motore: carica la prima scena, esegue i comandi, fa passare il tempo e mostra lo schermo.
public static class Ospite
{
    /// <summary>
    /// Secondo makes this many calls to Motore.Passo, each with a step of 1/20 = 0.05.
    /// </summary>
    private const int FotogrammiAlSecondo = 20;

    public static void Avvia()
    {
        // The scenes must be registered before LoadScene(0) asks for the first of them; calling
        // Registra again does nothing.
        ScenePesciolini.Registra();
        SceneManager.LoadScene(0);
        // The first Schermo in Program.cs reads the scene only after this second of engine time.
        Secondo();
    }

    // un secondo di tempo del motore
    public static void Secondo()
    {
        for (int i = 0; i < FotogrammiAlSecondo; i++) Motore.Passo(1f / FotogrammiAlSecondo);
    }

    // esegue un comando, poi fa passare un secondo; falso quando il gioco finisce
    public static bool Esegui(string riga)
    {
        // Splits at most once, so "valore Volume 0.5" gives the command "valore" and the rest
        // "Volume 0.5"; an empty or blank line gives no parts, so the command is "" and only a
        // second passes.
        string[] parti = riga.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        // Only the command word is made lower case; object names keep their case, because
        // GameObject.Find is given them as typed.
        string comando = parti.Length > 0 ? parti[0].ToLowerInvariant() : "";
        string resto = parti.Length > 1 ? parti[1].Trim() : "";
        // Quits before any engine time passes.
        if (comando == "esci") return false;
        // Bad input, such as "valore Volume" with no number (p[1] is out of range) or an
        // unparsable number, is logged to standard error; the loop goes on and the second still
        // passes.
        try
        {
            switch (comando)
            {
                case "": break;
                case "clic": Clic(resto); break;
                case "scrivi": Scrivi(resto); break;
                case "valore": Valore(resto.Split(' ')); break;
                case "tasto": Tasto(resto); break;
                case "trascina": Trascina(resto.Split(' ')); break;
                default: Console.WriteLine("Comandi: clic NOME, scrivi TESTO, valore NOME N, tasto KEYCODE, trascina NOME X Y, esci"); break;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        // Application.Terminata becomes true after Application.Quit, so a command whose effects
        // call Quit ends the loop after its second.
        Secondo();
        return !Application.Terminata;
    }

    /// <summary>
    /// Only a Button or a Toggle can be clicked, and only while it is interactable; a Button runs
    /// its onClick listeners directly, and a Toggle has its isOn flipped.
    /// </summary>
    private static void Clic(string nome)
    {
        GameObject g = GameObject.Find(nome);
        Selectable s = g ? g.GetComponent<Selectable>() : null;
        // A missing object gives a null Selectable, which passes both "is not" tests and gets the
        // same message as an object that is not a button.
        if (s is not Button && s is not Toggle) Console.WriteLine("Non c'è un pulsante " + nome + ".");
        else if (!s.interactable) Console.WriteLine(nome + " non si può cliccare.");
        else if (s is Button b) b.onClick.Invoke();
        else ((Toggle)s).isOn = !((Toggle)s).isOn;
    }

    private static void Scrivi(string testo)
    {
        // Types into the field that last called Select or ActivateInputField; that field is
        // refused if it is now hidden.
        TMP_InputField casella = TMP_InputField.Selezionata;
        if (casella && casella.gameObject.activeInHierarchy) casella.Digita(testo);
        else Console.WriteLine("Nessuna casella selezionata.");
    }

    /// <summary>
    /// A Slider is tried before a TMP_Dropdown. The slider value is parsed in the invariant culture
    /// ("0.5"), the dropdown index as an integer.
    /// </summary>
    private static void Valore(string[] p)
    {
        GameObject g = GameObject.Find(p[0]);
        if (g && g.GetComponent<Slider>() is Slider slider) slider.value = float.Parse(p[1], CultureInfo.InvariantCulture);
        else if (g && g.GetComponent<TMP_Dropdown>() is TMP_Dropdown tendina) tendina.value = int.Parse(p[1]);
        else Console.WriteLine("Non c'è un cursore o un menu " + p[0] + ".");
    }

    private static void Tasto(string nome)
    {
        // Case-insensitive, so "return" gives KeyCode.Return; Enum.TryParse also accepts a number
        // such as "13".
        if (Enum.TryParse(nome, true, out KeyCode tasto)) Input.Premi(tasto);
        else Console.WriteLine("Tasti: " + string.Join(", ", Enum.GetNames<KeyCode>()));
    }

    // l'event system: inizio, trascinamento fino a X Y, fine
    private static void Trascina(string[] p)
    {
        // Only an object with an IDragHandler can be dragged; the begin and end handlers are
        // optional.
        GameObject g = GameObject.Find(p[0]);
        if (!g || g.GetComponent<IDragHandler>() == null)
        {
            Console.WriteLine("Non si può trascinare " + p[0] + ".");
            return;
        }
        // The same event data goes to all three handlers. The target X Y is placed in
        // Input.mousePosition, between begin and drag, and not in the event data.
        var dati = new PointerEventData();
        g.GetComponent<IBeginDragHandler>()?.OnBeginDrag(dati);
        Input.mousePosition = new Vector3(float.Parse(p[1], CultureInfo.InvariantCulture), float.Parse(p[2], CultureInfo.InvariantCulture), 0);
        g.GetComponent<IDragHandler>().OnDrag(dati);
        g.GetComponent<IEndDragHandler>()?.OnEndDrag(dati);
    }

    public static string Schermo()
    {
        var s = new StringBuilder();
        s.AppendLine("=== " + SceneManager.GetActiveScene().name + " ===");
        // A text whose parent is a Selectable is left out, because it is a control's label; a
        // button's label is shown through Etichetta.
        foreach (TMP_Text t in Object.FindObjectsOfType<TMP_Text>(false).Where(t => !t.transform.parent || !t.transform.parent.GetComponent<Selectable>()))
            s.AppendLine(t.name + ": " + Mostra(t));
        // Each button appears as [Name: label (bloccato)]; the label and the lock note are left
        // out when they don't apply.
        s.AppendLine("Pulsanti: " + string.Join(" ", Object.FindObjectsOfType<Button>(false).Select(b =>
            "[" + b.name + Etichetta(b) + (b.interactable ? "" : " (bloccato)") + "]")));
        foreach (TMP_InputField c in Object.FindObjectsOfType<TMP_InputField>(false))
            s.AppendLine(c.name + ": \"" + c.text + "\" " + Colore(c.image.color) + (c.readOnly ? ", bloccata" : ""));
        foreach (Toggle t in Object.FindObjectsOfType<Toggle>(false))
            s.AppendLine(t.name + ": " + (t.isOn ? "sì" : "no"));
        foreach (Slider c in Object.FindObjectsOfType<Slider>(false))
            s.AppendLine(c.name + ": " + c.value.ToString("0.##", CultureInfo.InvariantCulture));
        foreach (TMP_Dropdown d in Object.FindObjectsOfType<TMP_Dropdown>(false))
            s.AppendLine(d.name + ": " + string.Join(" | ", d.options.Select((o, i) => (i == d.value ? "*" : "") + o.text)));
        // Lists the names of the children under each background loader.
        foreach (BackgroundLoader b in Object.FindObjectsOfType<BackgroundLoader>(false))
            s.AppendLine("Sfondo: " + string.Join(", ", b.transform.Cast<Transform>().Select(f => f.name))
                + ", volume audio " + AudioListener.volume.ToString("0.##", CultureInfo.InvariantCulture));
        // Each fish is named only if its localPosition differs exactly from the one the scene
        // recorded in PosizioniPesci; the line then shows the world position.
        DragDrop[] pesci = Object.FindObjectsOfType<DragDrop>(false);
        if (pesci.Length > 0)
            s.AppendLine("Pesci visibili: " + pesci.Length + string.Concat(pesci
                .Where(p => ScenePesciolini.PosizioniPesci.TryGetValue(p, out Vector3 v) && !v.Equals(p.transform.localPosition))
                .Select(p => ", " + p.name + " spostato in " + p.transform.position)));
        return s.ToString();
    }

    // il maiuscoletto mostra le minuscole come maiuscole
    private static string Mostra(TMP_Text t) => t.fontStyle == FontStyles.SmallCaps ? t.text.ToUpperInvariant() : t.text;

    /// <summary>
    /// Uses the first active text under the button. The label is left out when it equals the
    /// button's name, so the digit button "5" with label "5" shows as [5].
    /// </summary>
    private static string Etichetta(Button b)
    {
        TMP_Text t = b.GetComponentsInChildren<TMP_Text>(false).FirstOrDefault();
        return t == null || t.text == b.name ? "" : ": " + Mostra(t);
    }

    /// <summary>
    /// Exact colour equality: any colour other than these four is reported as "gialla".
    /// </summary>
    private static string Colore(Color c) =>
        c == Colori.coloreEsatto ? "verde" : c == Colori.coloreErrato ? "arancione" : c == Color.white ? "bianca" : c == Colori.Trasparente ? "trasparente" : "gialla";
}
