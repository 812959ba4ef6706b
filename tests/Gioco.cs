using TMPro;
using UnityEngine;
using UnityEngine.UI;

// guida le scene di esempio/ come il giocatore, senza standard input
static class Gioco
{
    /// <summary>
    /// Attivo relies on Find returning null for a missing object. Trova has no such check, so it
    /// throws when the object is missing.
    /// </summary>
    public static T Trova<T>(string nome) => GameObject.Find(nome).GetComponent<T>();
    public static string Testo(string nome) => Trova<TMP_Text>(nome).text;
    public static string Etichetta(string pulsante) => GameObject.Find(pulsante).transform.Find("Testo").GetComponent<TMP_Text>().text;
    public static bool Attivo(string nome) => GameObject.Find(nome) != null;
    public static GestioneEsercizi Gestione => Trova<GestioneEsercizi>("GestioneEsercizi");
    public static TMP_InputField Casella => Trova<TMP_InputField>("CasellaNumero");

    public static void Comandi(params string[] righe)
    {
        foreach (string riga in righe) Ospite.Esegui(riga);
    }

    public static void ApriEsercizio(string menu, int opzione)
    {
        Ospite.Avvia();
        Comandi("clic " + menu, "clic PannelloOpzione" + opzione);
    }

    // un clic senza far passare il tempo
    public static void Clic(string nome) => Trova<Button>(nome).onClick.Invoke();

    public static void Passa(float secondi)
    {
        // Time advances in fixed 0.05 s steps, 20 per second. The count is clamped to 1..1000, so
        // 0.01 s still takes one step, 2.5 s takes 50, and nothing goes past 50 s.
        for (int i = 0; i < Mathf.Clamp(secondi * 20, 1, 1000); i++) Motore.Passo(0.05f);
    }

    // le cifre sulla tastiera numerica
    public static void Digita(int numero)
    {
        // There is one click per decimal digit, e.g. 42 sends "clic 4" then "clic 2".
        foreach (char c in numero.ToString()) Comandi("clic " + c);
    }

    // il pulsante di risposta i (da 0) del pannello in uso
    public static string PulsanteRisposta(int i) => (ValoriComuni.tipoInput == ValoriComuni.TipoInput.duePulsanti ? "Risposta" : "Scelta") + (i + 1);

    /// <summary>
    /// This must agree with PulsanteRisposta: two buttons only for duePulsanti, three otherwise.
    /// </summary>
    public static int NumeroPulsanti => ValoriComuni.tipoInput == ValoriComuni.TipoInput.duePulsanti ? 2 : 3;
}
