/*
 * Builds an addition-only problem: Luca has two fish groups, sees two more in a shop, buys one of
 * them and is asked for his new total.
 */
using UnityEngine;

public class Problema16  // e' il 15 senza sottrazioni
{
    private static int[] num = new int[4];
    private static void GeneraNumeri()
    {
        do
        {
            // Redraws until Luca's two groups plus either shop group stay within numeroMassimo, so
            // the answer fits whichever shop group is bought.
            num[0] = Random.Range(2, ValoriComuni.numeroMassimo);
            num[1] = Random.Range(2, ValoriComuni.numeroMassimo);
            num[2] = Random.Range(2, ValoriComuni.numeroMassimo);
            num[3] = Random.Range(2, ValoriComuni.numeroMassimo);

        } while (num[0] + num[1] + num[2] > ValoriComuni.numeroMassimo || num[0] + num[1] + num[3] > ValoriComuni.numeroMassimo);
    }

    public static void GeneraProblema()
    {
        Stringhe.CaricaStringhe();
        GeneraNumeri();
        ValoriComuni.testoProblema = TestoProblema();
    }

    public static string TestoProblema()
    {
        string End = "Luca ha " + Stringhe.strNum(num[0]) + " " + Stringhe.nomePesci[0] + " e " + Stringhe.strNum(num[1]) + " " + Stringhe.nomePesci[1] + ".\n";

        End += "Vede al negozio " + Stringhe.strNum(num[2]) + " " + Stringhe.nomePesci[2] + " e " + Stringhe.strNum(num[3]) + " " + Stringhe.nomePesci[3] + ".\n";

        // Picks shop group 2 or 3 (upper bound excluded).
        int pesceComprato = Random.Range(2, 4);
        End += "Decide di acquistare i " + Stringhe.nomePesci[pesceComprato] + ".\n";

        End += "Quanti pesciolini ha ora Luca?";
        // With 2 and 3 owned and 4 bought, the answer is 9.
        ValoriComuni.risposta = num[0] + num[1] + num[pesceComprato];
        ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

        return End;
    }
}
