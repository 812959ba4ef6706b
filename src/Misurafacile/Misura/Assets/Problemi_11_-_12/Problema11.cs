/*
 * Builds a random comparison word problem about three groups of fish and publishes it through the
 * shared static fields of ValoriComuni. GeneraProblema loads the strings from Stringhe, draws
 * three counts into num with Numeri.NumeriInteriOrdinati, and then calls TestoProblema.
 * TestoProblema picks one of three opening sentences, each stating all three counts, and one of 28
 * questions. Each question writes its own button labels, the input type (two or three buttons) and
 * risposta, the index of the correct button, so the text and the expected answer are set together
 * in one pass. Every fixed answer below assumes num[0] < num[1] < num[2].
 */
using UnityEngine;

/// <summary>
/// All members are static, so only one problem is live at a time, and each call to GeneraProblema
/// replaces the previous counts, text and answer fields.
/// </summary>
public class Problema11
{
    #region GENERAZIONE DEL PROBLEMA

    /// <summary>
    /// Counts of the three groups, indexed like Stringhe.nomePesci: num[i] belongs to group i. It
    /// stays null until GeneraNumeri runs, so TestoProblema indexing it before then throws a
    /// NullReferenceException.
    /// </summary>
    static int[] num;

    private static void GeneraNumeri()
    {
        // Asks for 3 integers between 2 and ValoriComuni.numeroMassimo. The answers hard-coded in
        // TestoProblema depend on the values being strictly increasing by index, because every
        // case treats group 0 as the fewest and group 2 as the most.
        num = Numeri.NumeriInteriOrdinati(2, ValoriComuni.numeroMassimo, 3);
    }

    #endregion

    #region ELABORAZIONE DEL PROBLEMA

    /// <summary>
    /// Prepara gli attributi statici pubblici per la successiva visualizzazione o emissione delle frasi del problema.
    /// </summary>
    public static void GeneraProblema()
    {
        // Loaded before TestoProblema runs, because TestoProblema reads Stringhe.nomePesci,
        // Stringhe.strNum and Stringhe.Colore.
        Stringhe.CaricaStringhe();
        GeneraNumeri();
        // Besides returning the text, TestoProblema overwrites the button labels, tipoInput and
        // risposta, so after this line all of ValoriComuni's problem fields describe the same
        // problem.
        ValoriComuni.testoProblema = TestoProblema();
    }

    /// <summary>
    /// Returns the full problem text and, as a side effect, sets the answer fields in ValoriComuni.
    /// It reads num, so GeneraNumeri must have run first. The opening sentence and the question are
    /// drawn independently of each other.
    /// </summary>
    public static string TestoProblema()
    {
        string testo = "";

        // Tipo di frase d'esordio
        int tipoFraseAffermativa = Random.Range(0, 3);

        // Unity's integer Random.Range excludes its upper bound, so tipoFraseAffermativa is 0, 1
        // or 2. Each opening lists all three counts, rotated to start from a different group. The
        // first group is named with nomePesci and the other two with Colore. The sentence ends in
        // a newline so that the question starts on its own line.
        switch (tipoFraseAffermativa)
        {
            case 0:
                // Groups in order 0, 1, 2: for example, num = {3, 5, 8} states the counts 3, 5 and
                // 8 in that order.
                testo = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num[0]) + " "
                    + Stringhe.nomePesci[0] + ", " + Stringhe.strNum(num[1]) + " "
                    + Stringhe.Colore(1) + " e " + Stringhe.strNum(num[2]) + " "
                    + Stringhe.Colore(2) + ".\n";
                break;
            case 1:
                // Groups in order 1, 2, 0, so the middle count comes first.
                testo = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num[1]) + " "
                    + Stringhe.nomePesci[1] + ", " + Stringhe.strNum(num[2]) + " "
                    + Stringhe.Colore(2) + " e " + Stringhe.strNum(num[0]) + " "
                    + Stringhe.Colore(0) + ".\n";
                break;
            case 2:
                // Groups in order 2, 0, 1, so the largest count comes first.
                testo = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num[2]) + " "
                    + Stringhe.nomePesci[2] + ", " + Stringhe.strNum(num[0]) + " "
                    + Stringhe.Colore(0) + " e " + Stringhe.strNum(num[1]) + " "
                    + Stringhe.Colore(1) + ".\n";
                break;
        }
        // Tipo di domanda o di frase affermativa dubitativa
        int tipoDomandaDubitativa = Random.Range(0, 28);
        // colore0 is 0 or 1, and colore1 is drawn from colore0 + 1 up to 2, so colore0 < colore1
        // always holds. The pair is therefore (0,1), (0,2) or (1,2), with (1,2) coming up half the
        // time and each of the other pairs a quarter. Since num grows with the index, colore0
        // always names the smaller of the two groups, and every two-group case below relies on
        // that.
        int colore0 = Random.Range(0, 2);
        int colore1 = Random.Range(colore0 + 1, 3);
        // Random.Range(0, 28) yields 0 to 27, one value per case. In the Sì/No and Vero/Falso
        // cases, risposta 0 means yes or true. In the cases whose buttons carry group names,
        // risposta points at the label holding the right group. Cases 0 to 23 use two buttons and
        // leave testoPulsante2 unchanged; cases 24 to 27 use three.
        switch (tipoDomandaDubitativa)
        {
            case 0:
                // Claims that colore0 is fewer than colore1, which holds, so the answer is Sì (0).
                // Case 1 is the Vero/Falso form of the same statement.
                testo = testo + "I " + Stringhe.nomePesci[colore0] + " sono meno dei "
                    + Stringhe.nomePesci[colore1] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 1:
                testo = testo + "I " + Stringhe.nomePesci[colore0] + " sono meno dei "
                    + Stringhe.nomePesci[colore1] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 2:
                // Cases 2 and 3 swap the groups, which makes the claim false, so the answer is 1.
                testo = testo + "I " + Stringhe.nomePesci[colore1] + " sono meno dei "
                    + Stringhe.nomePesci[colore0] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 3:
                testo = testo + "I " + Stringhe.nomePesci[colore1] + " sono meno dei "
                    + Stringhe.nomePesci[colore0] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 4:
                // The labels are colore0 then colore1, so the fewer group sits on button 0. In
                // case 5, which asks for the larger group, the answer is button 1.
                testo += "Quali pesci sono di meno?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[colore0];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[colore1];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 5:
                testo += "Quali pesci sono di più?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[colore0];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[colore1];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 6:
                // Cases 6 and 7 swap the labels, so the fewer group (colore0) moves to button 1
                // and the larger one to button 0.
                testo += "Quali pesci sono di meno?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[colore1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[colore0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 7:
                testo += "Quali pesci sono di più?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[colore1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[colore0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 8:
                // Cases 8 to 11 repeat cases 0 to 3 with the wording "Ci sono meno ... che", and
                // their answers match.
                testo = testo + "Ci sono meno " + Stringhe.nomePesci[colore0]
                    + " che " + Stringhe.nomePesci[colore1] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 9:
                testo = testo + "Ci sono meno " + Stringhe.nomePesci[colore0] + " che "
                    + Stringhe.nomePesci[colore1] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 10:
                testo = testo + "Ci sono meno " + Stringhe.nomePesci[colore1]
                    + " che " + Stringhe.nomePesci[colore0] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 11:
                testo = testo + "Ci sono meno " + Stringhe.nomePesci[colore1] + " che "
                    + Stringhe.nomePesci[colore0] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 12:
                // Claiming that colore0 is more numerous is false, so the answer is 1, in both the
                // Sì/No and the Vero/Falso form. Cases 14 and 15 reverse the groups, and the
                // answer becomes 0.
                testo = testo + "Ci sono più " + Stringhe.nomePesci[colore0]
                    + " che " + Stringhe.nomePesci[colore1] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 13:
                testo = testo + "Ci sono più " + Stringhe.nomePesci[colore0] + " che "
                    + Stringhe.nomePesci[colore1] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 14:
                testo = testo + "Ci sono più " + Stringhe.nomePesci[colore1]
                    + " che " + Stringhe.nomePesci[colore0] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 15:
                testo = testo + "Ci sono più " + Stringhe.nomePesci[colore1] + " che "
                    + Stringhe.nomePesci[colore0] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 16:
                // Cases 16 to 19 match cases 12 to 15 with the wording "sono più dei", and their
                // answers match.
                testo = testo + "I " + Stringhe.nomePesci[colore0] + " sono più dei "
                    + Stringhe.nomePesci[colore1] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 17:
                testo = testo + "I " + Stringhe.nomePesci[colore0] + " sono più dei "
                    + Stringhe.nomePesci[colore1] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 18:
                testo = testo + "I " + Stringhe.nomePesci[colore1] + " sono più dei "
                    + Stringhe.nomePesci[colore0] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 19:
                testo = testo + "I " + Stringhe.nomePesci[colore1] + " sono più dei "
                    + Stringhe.nomePesci[colore0] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 20:
                // Asks only about colore1, and the answer Di più (0) rests on colore1 being larger
                // than colore0. Case 21 asks about colore0, so its answer is Di meno (1).
                testo = testo + "I " + Stringhe.nomePesci[colore1]
                    + " sono di più o di meno?";
                ValoriComuni.testoPulsante0 = "Di più";
                ValoriComuni.testoPulsante1 = "Di meno";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 21:
                testo = testo + "I " + Stringhe.nomePesci[colore0]
                    + " sono di più o di meno?";
                ValoriComuni.testoPulsante0 = "Di più";
                ValoriComuni.testoPulsante1 = "Di meno";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 22:
                // The labels are colore1 then colore0, so the fewer group (colore0) is button 1.
                // Case 23 asks for the larger group, which is button 0.
                testo += "Quali pesci sono in numero minore?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[colore1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[colore0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 23:
                testo += "Quali pesci sono in numero maggiore?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[colore1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[colore0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 24:
                // Three-button questions ignore colore0 and colore1 and offer all three groups.
                // The fewest is nomePesci[0], placed on the third button here, so risposta is 2.
                testo = testo + "Quali pesci sono meno di tutti?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[2];
                ValoriComuni.testoPulsante2 = Stringhe.nomePesci[0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
                ValoriComuni.risposta = 2;
                break;
            case 25:
                // Same question with nomePesci[0] on the middle button, so risposta is 1.
                testo = testo + "Quali pesci sono meno di tutti?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
                ValoriComuni.testoPulsante2 = Stringhe.nomePesci[2];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 26:
                // The most numerous group is nomePesci[2], placed first, so risposta is 0.
                testo = testo + "Quali pesci sono più di tutti?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[2];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[1];
                ValoriComuni.testoPulsante2 = Stringhe.nomePesci[0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 27:
                // Here nomePesci[2] is the third button, so risposta is 2.
                testo = testo + "Quali pesci sono più di tutti?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
                ValoriComuni.testoPulsante2 = Stringhe.nomePesci[2];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
                ValoriComuni.risposta = 2;
                break;
        }
        // Both switches cover every value Random.Range can return, so the text always holds an
        // opening and a question. GeneraProblema is the caller that stores it in
        // ValoriComuni.testoProblema.
        return testo;
    }

    #endregion
}
