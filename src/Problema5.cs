/*
 * Builds one randomly chosen true/false question about Luca giving some of his fish to Silvia, and
 * publishes it through the shared static fields of ValoriComuni. GeneraProblema calls
 * Stringhe.CaricaStringhe, then GeneraNumeri, then stores the text returned by TestoProblema in
 * ValoriComuni.testoProblema. TestoProblema also writes the two button labels, the correct button
 * index in risposta and the input type, so all these fields come from the same call. Two random
 * draws pick the story sentence and one of 28 question forms. The answer key assumes fish indices
 * 0–2 went to Silvia and 3–5 stayed with Luca.
 */
using UnityEngine;

public class Problema5
{
    /// <summary>
    /// Static, so each call of GeneraNumeri replaces the array left by the previous problem.
    /// </summary>
    static int[] num;

    static void GeneraNumeri()
    {
        //Genera 2 numeri casuali nell'intervallo 1,numeroMassimo e 3 con controllo che non siano uguali   
        num = Numeri.NumeriInteriMescolati(2, ValoriComuni.numeroMassimo, 3);
    }

    /// <summary>
    /// Stringhe.CaricaStringhe runs before TestoProblema, which reads Stringhe.Colore and
    /// Stringhe.nomePesci. testoProblema is assigned only after TestoProblema has set the button
    /// and answer fields, so all of these shared values describe the same question.
    /// </summary>
    public static void GeneraProblema()
    {   //Creazione del testo del Problema seguendo questi passi:
        Stringhe.CaricaStringhe();
        GeneraNumeri();
        ValoriComuni.testoProblema = TestoProblema();
    }

    /// <summary>
    /// Returns the story plus the question and, as a side effect, sets testoPulsante0,
    /// testoPulsante1, risposta and tipoInput on ValoriComuni. Calling it on its own therefore
    /// still replaces the current question's answer key.
    /// </summary>
    public static string TestoProblema()
    {   //Creazione del testo del Problema
        string s = "Luca aveva nel suo acquario pesciolini di tutti i colori.\n";
        int n;
        // Unity's integer Random.Range leaves out its upper bound, so n is 0 or 1 and picks one of
        // the two opening sentences.
        n = Random.Range(0, 2);
        switch (n)
        {
            case 0:
                // Names colours 0, 1 and 2 as the fish given to Silvia.
                s += "Ha regalato a Silvia i pesciolini " + Stringhe.Colore(0) + ", " + Stringhe.Colore(1) + " e " + Stringhe.Colore(2) + ".\n";
                break;

            case 1:
                // States the same split from the other side: Luca keeps colours 3, 4 and 5 and
                // gives away the rest. Both openings therefore share one answer key for the
                // question below.
                s += "Ha tenuto i pesciolini " + Stringhe.Colore(3) + ", " + Stringhe.Colore(4) + " e " + Stringhe.Colore(5) + " e ha regalato gli altri a Silvia.\n";
                break;
        }
        int a, b, i;
        // a picks one of 28 question forms (0–27). b is a fish index from 3 to 5 that Luca kept,
        // and i is an index from 0 to 2 that Silvia received. Each case uses only one of b and i.
        a = Random.Range(0, 28);
        b = Random.Range(3, 6);
        i = Random.Range(0, 3);
        // Each case sets risposta to the correct button: 0 means testoPulsante0 (Sì or Vero) and 1
        // means testoPulsante1 (No or Falso). In cases 0–19 and 22–25, each even case asks a Sì/No
        // question and the following odd case states the same fact for Vero/Falso.
        switch (a)
        {
            case 0:
                // Example: a = 0 and i = 1 asks whether Silvia now has nomePesci[1]. Index 1 is in
                // Silvia's group 0–2, so the answer is Sì and risposta is 0.
                s += "Silvia ora ha i " + Stringhe.nomePesci[i] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 1:
                s += "Silvia ora ha i " + Stringhe.nomePesci[i] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 2:
                s += "Luca ha ancora i " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 3:
                s += "Luca ha ancora i " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 4:
                // Cases 4–7 swap the indices used in cases 0–3, asking whether Silvia has Luca's
                // fish or Luca has Silvia's fish, so the answer flips to button 1.
                s += "Silvia ora ha i " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 5:
                s += "Silvia ora ha i " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 6:
                s += "Luca ha ancora i " + Stringhe.nomePesci[i] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 7:
                s += "Luca ha ancora i " + Stringhe.nomePesci[i] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 8:
                // Cases 8–15 ask about ownership rather than possession. b with Luca and i with
                // Silvia are true (risposta 0), while the swapped pairs in cases 12–15 are false.
                s += "I " + Stringhe.nomePesci[b] + " sono di Luca?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 9:
                s += "I " + Stringhe.nomePesci[b] + " sono di Luca.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 10:
                s += "I " + Stringhe.nomePesci[i] + " sono di Silvia?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 11:
                s += "I " + Stringhe.nomePesci[i] + " sono di Silvia.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 12:
                s += "I " + Stringhe.nomePesci[b] + " sono di Silvia?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 13:
                s += "I " + Stringhe.nomePesci[b] + " sono di Silvia.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 14:
                s += "I " + Stringhe.nomePesci[i] + " sono di Luca?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 15:
                s += "I " + Stringhe.nomePesci[i] + " sono di Luca.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 16:
                // Cases 16–19 ask about the gift itself: giving the i fish is true, and giving the
                // b fish is false.
                s += "Luca ha regalato a Silvia i " + Stringhe.nomePesci[i] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 17:
                s += "Luca ha regalato a Silvia i " + Stringhe.nomePesci[i] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 18:
                s += "Luca ha regalato a Silvia i " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 19:
                s += "Luca ha regalato a Silvia i " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 20:
                // Negated statements with no question form. "Did not give the b fish" is true, so
                // risposta is 0, while case 21 with i is false. Example: b = 4 appends "Luca non
                // ha regalato a Silvia i" + nomePesci[4], answered Vero.
                s += "Luca non ha regalato a Silvia i " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 21:
                s += "Luca non ha regalato a Silvia i " + Stringhe.nomePesci[i] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 22:
                // Cases 22–25 repeat the gift checks from Silvia's side: receiving the i fish is
                // true, and receiving the b fish is false.
                s += "Silvia ha ricevuto in dono i " + Stringhe.nomePesci[i] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 23:
                s += "Silvia ha ricevuto in dono i " + Stringhe.nomePesci[i] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 24:
                s += "Silvia ha ricevuto in dono i " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 25:
                s += "Silvia ha ricevuto in dono i " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 26:
                // Negated receiving statements mirror cases 20 and 21: not receiving b is true
                // (0), and not receiving i in case 27 is false (1).
                s += "Silvia non ha ricevuto in dono i " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 27:
                s += "Silvia non ha ricevuto in dono i " + Stringhe.nomePesci[i] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
        }
        // Every value of a from 0 to 27 has a case, so the switch always appends a question and
        // sets the button fields before s is returned.
        return s;
    }
}
