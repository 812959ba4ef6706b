/*
 * Builds a random true/false question about a fish swap between Luca and Silvia and publishes it
 * through the static fields of ValoriComuni. GeneraProblema loads the strings, runs GeneraNumeri
 * and stores the text from TestoProblema. TestoProblema also sets the button labels, the correct
 * button in risposta and the input type. The three story variants start Luca with different
 * colours, but after he gives colour 3 and gets one back, he always holds indices 0–2 and Silvia
 * 3–5. The question switch relies on that result: a (0–2) is Luca's and b (3–5) is Silvia's.
 */
using UnityEngine;

public class Problema7
{
    /// <summary>
    /// Static and shared by all calls; GeneraNumeri replaces it for each new problem.
    /// </summary>
    static int[] num;

    static void GeneraNumeri()
    {
        //Genera 2 numeri casuali nell'intervallo 1,numeroMassimo e 3 con controllo che non siano uguali   
        num = Numeri.NumeriInteriMescolati(2, ValoriComuni.numeroMassimo, 3);
    }

    /// <summary>
    /// The three calls must keep this order. The strings are loaded before TestoProblema reads
    /// Stringhe.Colore and Stringhe.nomePesci, and testoProblema is written from the same call that
    /// set the answer fields.
    /// </summary>
    public static void GeneraProblema()
    {   //Creazione del testo del Problema seguendo questi passi:
        Stringhe.CaricaStringhe();
        GeneraNumeri();
        ValoriComuni.testoProblema = TestoProblema();
    }

    /// <summary>
    /// Returns the story and the question. The ValoriComuni button, answer and input fields are set
    /// here as a side effect, so calling it on its own also changes the active answer key.
    /// </summary>
    public static string TestoProblema()
    {   //Creazione del testo del Problema
        string s = "";
        int n;
        // n is 0, 1 or 2, since Unity's integer Random.Range leaves out its upper bound.
        n = Random.Range(0, 3);
        switch (n)
        {
            case 0:
                // Assignment, not append, starts the text. Luca begins with 0, 3 and 2, and
                // swapping 3 for 1 leaves him with 0, 1 and 2.
                s = "Luca aveva nel suo acquario pesciolini " + Stringhe.Colore(0) + ", " + Stringhe.Colore(3) + " e " + Stringhe.Colore(2) + ".\n";
                // Silvia's starting colours are implied as the ones Luca lacks; after the swap she
                // holds colour 3 plus the rest of her own, which comes to 3, 4 and 5.
                s += "Silvia aveva pesciolini di tutti gli altri colori.\n";
                s += "Luca ha regalato a Silvia i pesciolini " + Stringhe.Colore(3) + ", ricevendone in cambio i pesciolini " + Stringhe.Colore(1) + ".\n";
                break;

            case 1:
                // Luca begins with 3, 1 and 2 and receives 0 in exchange for 3, again ending with
                // 0–2.
                s = "Luca aveva nel suo acquario pesciolini " + Stringhe.Colore(3) + ", " + Stringhe.Colore(1) + " e " + Stringhe.Colore(2) + ".\n";
                s += "Silvia aveva pesciolini di tutti gli altri colori.\n";
                s += "Luca ha regalato a Silvia i pesciolini " + Stringhe.Colore(3) + ", ricevendone in cambio i pesciolini " + Stringhe.Colore(0) + ".\n";
                break;

            case 2:
                // Luca begins with 0, 1 and 3 and receives 2 in exchange for 3. Colour 3 is the
                // one given away in every variant, so Silvia ends with 3, 4 and 5.
                s = "Luca aveva nel suo acquario pesciolini " + Stringhe.Colore(0) + ", " + Stringhe.Colore(1) + " e " + Stringhe.Colore(3) + ".\n";
                s += "Silvia aveva pesciolini di tutti gli altri colori.\n";
                s += "Luca ha regalato a Silvia i pesciolini " + Stringhe.Colore(3) + ", ricevendone in cambio i pesciolini " + Stringhe.Colore(2) + ".\n";
                break;


        }
        // a indexes a fish Luca holds after the swap (0–2) and b one Silvia holds (3–5), whichever
        // story was chosen.
        int a, b;
        a = Random.Range(0, 3);
        b = Random.Range(3, 6);
        // There are 24 forms, 0–23: cases 0–11 ask about Luca and 12–23 about Silvia. They come in
        // question/statement pairs, where the even case uses Sì/No and the odd one Vero/Falso, and
        // risposta is the index of the correct button.
        switch (Random.Range(0, 24))
        {
            case 0:
                // Asking about Luca's own fish a gives Sì, so risposta is 0. Cases 2 and 3 use
                // Silvia's fish b and are answered with 1.
                s += "Luca ora ha i " + Stringhe.nomePesci[a] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 1:
                s += "Luca ora ha i " + Stringhe.nomePesci[a] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 2:
                s += "Luca ora ha i " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 3:
                s += "Luca ora ha i " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 4:
                // Cases 4–11 repeat the same check with reworded sentences: a is true and b is
                // false.
                s += "Nell'acquario di Luca ora ci sono " + Stringhe.nomePesci[a] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 5:
                s += "Nell'acquario di Luca ora ci sono " + Stringhe.nomePesci[a] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 6:
                s += "Nell'acquario di Luca ora ci sono " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 7:
                s += "Nell'acquario di Luca ora ci sono " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;


            case 8:
                s += "Ora ci sono " + Stringhe.nomePesci[a] + " nell'acquario di Luca?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 9:
                s += "Ora ci sono " + Stringhe.nomePesci[a] + " nell'acquario di Luca.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 10:
                s += "Ora ci sono " + Stringhe.nomePesci[b] + " nell'acquario di Luca?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 11:
                s += "Ora ci sono " + Stringhe.nomePesci[b] + " nell'acquario di Luca.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 12:
                // From here the owner is Silvia, so the roles flip: b is true (0) and a is false
                // (1). Example: with b = 5, case 12 asks whether Silvia now has nomePesci[5],
                // answered Sì.
                s += "Silvia ora ha i " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 13:
                s += "Silvia ora ha i " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 14:
                s += "Silvia ora ha i " + Stringhe.nomePesci[a] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 15:
                s += "Silvia ora ha i " + Stringhe.nomePesci[a] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 16:
                // Same rule as cases 12–15 with the aquarium wording: b is present and a is
                // absent.
                s += "Nell'acquario di Silvia ora ci sono " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 17:
                s += "Nell'acquario di Silvia ora ci sono " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 18:
                s += "Nell'acquario di Silvia ora ci sono " + Stringhe.nomePesci[a] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 19:
                s += "Nell'acquario di Silvia ora ci sono " + Stringhe.nomePesci[a] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;


            case 20:
                // The word order changes but the key does not: b gives 0 and a gives 1.
                s += "Ora ci sono " + Stringhe.nomePesci[b] + " nell'acquario di Silvia?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 21:
                s += "Ora ci sono " + Stringhe.nomePesci[b] + " nell'acquario di Silvia.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 22:
                s += "Ora ci sono " + Stringhe.nomePesci[a] + " nell'acquario di Silvia?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 23:
                s += "Ora ci sono " + Stringhe.nomePesci[a] + " nell'acquario di Silvia.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
        }
        // Every value from 0 to 23 has a case, so the button fields are always set before the text
        // is returned.
        return s;
    }
}
