/*
 * Builds an inventory problem with three fish groups in Luca's aquarium, one of which is given
 * away, and asks for the remaining count as a typed number.
 */
using UnityEngine;

public class Problema14
{
    private static int[] num = new int[3];
    private static void GeneraNumeri()
    {
        // Each count is 2..numeroMassimo-1 (upper bound excluded); draws repeat until all three
        // sum to at most numeroMassimo. With a maximum of 10, 2, 3 and 4 (sum 9) are kept.
        do
        {
            num[0] = Random.Range(2, ValoriComuni.numeroMassimo);
            num[1] = Random.Range(2, ValoriComuni.numeroMassimo);
            num[2] = Random.Range(2, ValoriComuni.numeroMassimo);
        } while (num[0] + num[1] + num[2] > ValoriComuni.numeroMassimo);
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

        // One of the three groups, 0..2, is given away.
        int pesce = Random.Range(0, 3);
        string End = Start + "Luca regala a Sivia i " + Stringhe.nomePesci[pesce] + ".\n" + "Quanti pesciolini rimangono a Luca?";

        // The total minus the group given away; with 2, 3, 4 and group 1 given, the answer is 6.
        ValoriComuni.risposta = num[0] + num[1] + num[2] - num[pesce];
        ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

        return End;
    }
}
