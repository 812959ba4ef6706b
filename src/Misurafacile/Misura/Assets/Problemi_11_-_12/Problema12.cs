/*
 * Builds a random comparison problem about two groups of fish and publishes its text, button
 * labels, input type and expected answer through ValoriComuni. The opening gives one count
 * directly and the other only as a difference. GeneraProblema loads the strings, draws num0 and
 * num1 with num0 < num1, and then calls TestoProblema, which picks one of two openings and one of
 * 24 two-button questions. Group 0 (nomePesci[0], count num0) is always the smaller group, and
 * every answer index below depends on that.
 */
using UnityEngine;

public class Problema12
{
    /// <summary>
    /// Count of group 0 (nomePesci[0]), which is below num1 after GeneraNumeri has run. Both fields
    /// start at 0, so if TestoProblema is called first it states a difference of zero.
    /// </summary>
    static int num0;
    static int num1;

    private static void GeneraNumeri()
    {
        // Unity's integer Random.Range excludes the maximum. As a result, num0 runs from 2 to
        // numeroMassimo - 4, and num1 runs from num0 + 1 to numeroMassimo inclusive, so num1 -
        // num0 is at least 1. For example, with numeroMassimo = 10, num0 is 2..6; if num0 = 6,
        // num1 is 7..10 and the difference is 1..4.
        num0 = Random.Range(2, ValoriComuni.numeroMassimo - 3);
        num1 = Random.Range(num0 + 1, ValoriComuni.numeroMassimo + 1);
    }

    #region ELABORAZIONE DEL PROBLEMA

    /// <summary>
    /// Prepara gli attributi statici pubblici per la successiva visualizzazione o emissione delle frasi del problema.
    /// </summary>
    public static void GeneraProblema()
    {
        // Strings are loaded and numbers drawn before TestoProblema runs, because it reads
        // nomePesci, strNum, Colore, num0 and num1.
        Stringhe.CaricaStringhe();
        GeneraNumeri();
        ValoriComuni.testoProblema = TestoProblema();
    }

    /// <summary>
    /// Returns the problem text and sets ValoriComuni's answer fields as a side effect. Unlike
    /// Problema11, the two groups are fixed: nomePesci[0] is the smaller group and nomePesci[1] the
    /// larger.
    /// </summary>
    public static string TestoProblema()
    {
        string testo ="";

        // Tipo di frase d'esordio
        int tipoFraseAffermativa = Random.Range(0, 2);
        // Random.Range(0, 2) gives 0 or 1. Both openings state one count and express the other as
        // num1 - num0 more or fewer. For num0 = 4 and num1 = 9, case 0 says 4 and then "5 in più",
        // while case 1 says 9 and then "5 in meno".
        switch (tipoFraseAffermativa)
        {
            case 0:
                // Gives group 0's count, then describes group 1 as the difference more than group
                // 0, which is referred to through Colore(0).
                testo = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num0) + " "
                    + Stringhe.nomePesci[0] + ".\n";
                testo = testo + "Ci sono anche " + Stringhe.nomePesci[1]
                    + ", che sono " + Stringhe.strNum(num1 - num0) + " in più di quelli "
                    + Stringhe.Colore(0) + ".\n";
                break;
            case 1:
                // Gives group 1's count, then describes group 0 as the difference fewer than group
                // 1, which is referred to through Colore(1).
                testo = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num1) + " "
                    + Stringhe.nomePesci[1] + ".\n";
                testo = testo + "Ci sono anche " + Stringhe.nomePesci[0] + ", che sono "
                    + Stringhe.strNum(num1 - num0) + " in meno di quelli "
                    + Stringhe.Colore(1) + ".\n";
                break;
        }

        // Tipo di frase o di domanda dubitativa
        int tipoDomandaDubitativa = Random.Range(0, 24);

        // Random.Range(0, 24) yields 0 to 23. The cases follow Problema11's first 24 with group 0
        // in place of colore0 and group 1 in place of colore1. All of them use two buttons, so
        // testoPulsante2 is never written. risposta is the index of the correct button.
        switch (tipoDomandaDubitativa)
        {
            case 0:
                // Group 0 is fewer, so the answer is Sì (0). Case 1 is the Vero/Falso form with
                // the same answer.
                testo = testo + "I " + Stringhe.nomePesci[0] + " sono meno dei " + Stringhe.nomePesci[1] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 1:
                testo = testo + "I " + Stringhe.nomePesci[0] + " sono meno dei " + Stringhe.nomePesci[1] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 2:
                // Cases 2 and 3 reverse the claim, which makes it false, so the answer is 1.
                testo = testo + "I " + Stringhe.nomePesci[1] + " sono meno dei " + Stringhe.nomePesci[0] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 3:
                testo = testo + "I " + Stringhe.nomePesci[1] + " sono meno dei " + Stringhe.nomePesci[0] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 4:
                // The labels are group 0 then group 1, so the fewer group is button 0, and in case
                // 5 the larger group is button 1. Cases 6 and 7 swap the labels, and the answers
                // swap with them.
                testo += "Quali pesci sono di meno?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[0];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[1];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 5:
                testo += "Quali pesci sono di più?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[0];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[1];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 6:
                testo += "Quali pesci sono di meno?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 7:
                testo += "Quali pesci sono di più?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 8:
                // Cases 8 to 11 repeat cases 0 to 3 with the wording "Ci sono meno ... che", and
                // their answers match.
                testo = testo + "Ci sono meno " + Stringhe.nomePesci[0] + " che "
                    + Stringhe.nomePesci[1] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 9:
                testo = testo + "Ci sono meno " + Stringhe.nomePesci[0] + " che "
                    + Stringhe.nomePesci[1] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 10:
                testo = testo + "Ci sono meno " + Stringhe.nomePesci[1] + " che "
                    + Stringhe.nomePesci[0] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 11:
                testo = testo + "Ci sono meno " + Stringhe.nomePesci[1] + " che "
                    + Stringhe.nomePesci[0] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 12:
                // Claiming that group 0 is more numerous is false, so the answer is 1. Cases 14
                // and 15 reverse the groups, and the answer becomes 0.
                testo = testo + "Ci sono più " + Stringhe.nomePesci[0] + " che "
                    + Stringhe.nomePesci[1] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 13:
                testo = testo + "Ci sono più " + Stringhe.nomePesci[0] + " che "
                    + Stringhe.nomePesci[1] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 14:
                testo = testo + "Ci sono più " + Stringhe.nomePesci[1] + " che "
                    + Stringhe.nomePesci[0] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 15:
                testo = testo + "Ci sono più " + Stringhe.nomePesci[1] + " che "
                    + Stringhe.nomePesci[0] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 16:
                // Cases 16 to 19 match cases 12 to 15 with the wording "sono più dei", and their
                // answers match.
                testo = testo + "I " + Stringhe.nomePesci[0] + " sono più dei "
                    + Stringhe.nomePesci[1] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 17:
                testo = testo + "I " + Stringhe.nomePesci[0] + " sono più dei "
                    + Stringhe.nomePesci[1] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 18:
                testo = testo + "I " + Stringhe.nomePesci[1] + " sono più dei "
                    + Stringhe.nomePesci[0] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 19:
                testo = testo + "I " + Stringhe.nomePesci[1] + " sono più dei "
                    + Stringhe.nomePesci[0] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 20:
                // Group 1 is the larger of the two, so the answer is Di più (0). Case 21 asks
                // about group 0, so its answer is Di meno (1).
                testo = testo + "I " + Stringhe.nomePesci[1] + " sono di più o di meno?";
                ValoriComuni.testoPulsante0 = "Di più";
                ValoriComuni.testoPulsante1 = "Di meno";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
            case 21:
                testo = testo + "I " + Stringhe.nomePesci[0] + " sono di più o di meno?";
                ValoriComuni.testoPulsante0 = "Di più";
                ValoriComuni.testoPulsante1 = "Di meno";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 22:
                // The labels are group 1 then group 0, so the fewer group is button 1. Case 23
                // asks for the larger group, which is button 0.
                testo += "Quali pesci sono in numero minore?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
            case 23:
                testo += "Quali pesci sono in numero maggiore?";
                ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
                ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;
        }
        // Both switches cover every value their Random.Range can return, so the returned text
        // always holds an opening and a question.
        return testo;
    }
    #endregion
}
