/*
 * Builds a problem where Luca gives one of his three fish groups to a second child who already has
 * a fourth group, then randomly asks for what Luca keeps or what the other child now has.
 */
using UnityEngine;

public class Problema15
{
    private static int[] num = new int[4];
    private static void GeneraNumeri()
    {
        // Redraws until Luca's three groups sum to at most numeroMassimo and each group plus
        // num[3] does too, so either answer stays within the maximum for any group chosen.
        do
        {
            num[0] = Random.Range(2, ValoriComuni.numeroMassimo);
            num[1] = Random.Range(2, ValoriComuni.numeroMassimo);
            num[2] = Random.Range(2, ValoriComuni.numeroMassimo);
            num[3] = Random.Range(2, ValoriComuni.numeroMassimo);

        } while (num[0] + num[1] + num[2] > ValoriComuni.numeroMassimo || num[0] + num[3] > ValoriComuni.numeroMassimo
        || num[1] + num[3] > ValoriComuni.numeroMassimo || num[2] + num[3] > ValoriComuni.numeroMassimo);
    }

    public static void GeneraProblema()
    {
        Stringhe.CaricaStringhe();
        GeneraNumeri();
        ValoriComuni.testoProblema = TestoProblema();
    }

    public static string TestoProblema()
    {
        string Start = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num[0]) + " " + Stringhe.nomePesci[0] + ", " + Stringhe.strNum(num[1])
            + " " + Stringhe.nomePesci[1] + " e " + Stringhe.strNum(num[2]) + " " + Stringhe.nomePesci[2] + ".\n";

        int pesce = Random.Range(0, 3);
        string Mid = Start + "Luca regala a Sivia, che ha già " + Stringhe.strNum(num[3]) + " " + Stringhe.nomePesci[3] + ", i suoi " + Stringhe.nomePesci[pesce] + ".\n";

        // 0 or 1, selecting which of the two questions is asked.
        int tipoDomanda = Random.Range(0, 2);

        switch (tipoDomanda)
        {

            case 0:
                Start = Mid + "Quanti pesciolini rimangono a Luca?";

                // With groups 3, 2, 4, group 0 given and num[3] = 5, case 0 answers 6.
                ValoriComuni.risposta = num[0] + num[1] + num[2] - num[pesce];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

                break;

            case 1:
                Start = Mid + "Quanti pesciolini ha ora Silvia?";

                // With those same numbers, case 1 answers 5 + 3 = 8.
                ValoriComuni.risposta = num[3] + num[pesce];
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

                break;
        }

        return Start;
    }
}
