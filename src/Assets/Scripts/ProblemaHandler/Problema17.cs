/*
 * Builds two-group aquarium problems from a smaller count num0 and a strictly larger count num1,
 * choosing at random among seven wordings that ask for a part, the total, or a count given as
 * "more" or "fewer" than the other. Each wording sets the correct answer and numeric input on
 * ValoriComuni.
 */
using UnityEngine;

public class Problema17
{
    private static int num0, num1;
    private static void GeneraNumeri()
    {
        do
        {
            // num0 is drawn from 2..numeroMassimo-4 and num1 from num0+1..numeroMassimo, so num1 -
            // num0 is at least 1; draws repeat until the sum is within numeroMassimo. With a
            // maximum of 10, num0 = 3 and num1 = 5 pass (sum 8).
            num0 = Random.Range(2, ValoriComuni.numeroMassimo - 3);
            num1 = Random.Range(num0+1, ValoriComuni.numeroMassimo+1);
        } while (num0 + num1 > ValoriComuni.numeroMassimo);
    }

    public static void GeneraProblema()
    {
        Stringhe.CaricaStringhe();
        GeneraNumeri();
        ValoriComuni.testoProblema = TestoProblema();
    }

    public static string TestoProblema()
    {
        string Problema = "";

        // Seven cases, 0..6, drawn with the upper bound excluded.
        switch (Random.Range(0, 7))
        {
            case 0:
                // Cases 0 and 1 give the total and one group; the answer is the other group, e.g.
                // total 8 with 3 known gives 5.
                Problema += "Nell'acquario di Luca ci sono " + Stringhe.strNum(num0 + num1) + " pesciolini.\n";
                Problema += "I " + Stringhe.nomePesci[0] + " sono " + Stringhe.strNum(num0) + " e gli altri sono " + Stringhe.Colore(1)+ ".\n";
                Problema += "Quanti sono i " + Stringhe.nomePesci[1] + "?\n";

                ValoriComuni.risposta = num1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

                break;

            case 1:
                Problema += "Nell'acquario di Luca ci sono " + Stringhe.strNum(num0 + num1) + " pesciolini.\n";
                Problema += "I " + Stringhe.nomePesci[1] + " sono " + Stringhe.strNum(num1) + " e gli altri sono " + Stringhe.Colore(0) + ".\n";
                Problema += "Quanti sono i " + Stringhe.nomePesci[0] + "?\n";

                ValoriComuni.risposta = num0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

                break;

            case 2:
                // Plain addition: both groups given, answer num0 + num1.
                Problema += "Nell'acquario di Luca ci sono " + Stringhe.strNum(num0) + " " + Stringhe.nomePesci[0] + " e " + Stringhe.strNum(num1) + " " + Stringhe.nomePesci[1] + ".\n";
                Problema += "Quanti sono i pesciolini?\n";

                ValoriComuni.risposta = num0 + num1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

                break;

            case 3:
                Problema += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[0] + " e " + Stringhe.nomePesci[1] + ".\n";
                Problema += "I " + Stringhe.nomePesci[0] + " sono " + Stringhe.strNum(num0) + ".\n";
                // The larger group is stated as num1 - num0 more than num0, so 3 plus 2 more gives
                // 5.
                Problema += "I " + Stringhe.nomePesci[1] + " sono " + Stringhe.strNum(num1-num0) + " in più.\n";
                Problema += "Quanti sono i " + Stringhe.nomePesci[1] + "?\n";

                ValoriComuni.risposta = num1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

                break;

            case 4:
                Problema += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[0] + " e " + Stringhe.nomePesci[1] + ".\n";
                Problema += "I " + Stringhe.nomePesci[1] + " sono " + Stringhe.strNum(num1) + ".\n";
                // The smaller group is stated as num1 - num0 fewer than num1, so 5 with 2 fewer
                // gives 3.
                Problema += "I " + Stringhe.nomePesci[0] + " sono " + Stringhe.strNum(num1 - num0) + " in meno.\n";
                Problema += "Quanti sono i " + Stringhe.nomePesci[0] + "?\n";


                ValoriComuni.risposta = num0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

                break;

            case 5:
                Problema += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[0] + " e " + Stringhe.nomePesci[1] + ".\n";
                Problema += "I " + Stringhe.nomePesci[1] + " sono " + Stringhe.strNum(num1) + ".\n";
                Problema += "I " + Stringhe.nomePesci[0] + " sono " + Stringhe.strNum(num1 - num0) + " in meno.\n";
                // Same data as case 4 but asks for the total, so the child must first find num0
                // and then add.
                Problema += "Quanti sono i pesciolini?\n";

                ValoriComuni.risposta = num0 + num1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

                break;

            case 6:
                Problema += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[0] + " e " + Stringhe.nomePesci[1] + ".\n";
                Problema += "I " + Stringhe.nomePesci[0] + " sono " + Stringhe.strNum(num0) + ".\n";
                Problema += "I " + Stringhe.nomePesci[1] + " sono " + Stringhe.strNum(num1 - num0) + " in più.\n";
                // Same data as case 3 but asks for the total: 3, then 2 more, gives 3 + 5 = 8.
                Problema += "Quanti sono i pesciolini?\n";

                ValoriComuni.risposta = num0 + num1;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;

                break;
        }
        return Problema;
    }
}
