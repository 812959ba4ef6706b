/*
 * Builds a random true/false question about which coloured fish are in Luca's aquarium. It writes
 * the text to ValoriComuni.testoProblema and the buttons, correct answer and input type to the
 * other ValoriComuni fields. GeneraProblema loads the strings, runs GeneraNumeri and then stores
 * the result of TestoProblema, which sets the button fields itself. One draw chooses how the
 * colours split into present and absent, and sets a to a present index and b to an absent one. A
 * second draw picks one of 12 question forms, whose answer depends only on whether a or b is used.
 */
using UnityEngine;

public class Problema6
{
    static int[] num;
    static void GeneraNumeri()
    {
        //Genera 2 numeri casuali nell'intervallo 1,numeroMassimo e 3 con controllo che non siano uguali   
        num = Numeri.NumeriInteriMescolati(2, ValoriComuni.numeroMassimo, 3);
    }

    /// <summary>
    /// Stringhe.CaricaStringhe must run before TestoProblema, which reads Stringhe.Colore and
    /// Stringhe.nomePesci.
    /// </summary>
    public static void GeneraProblema()
    {   //Creazione del testo del Problema seguendo questi passi:
        Stringhe.CaricaStringhe();
        GeneraNumeri();
        ValoriComuni.testoProblema = TestoProblema();
    }

    public static string TestoProblema()
    {   //Creazione del testo del Problema
        string s = "";
        int n;
        // n is 0–3, since Unity's integer Random.Range leaves out its upper bound.
        n = Random.Range(0, 4);
        int a, b; //indici dei pesciolini
        // Both start at 0 because the switch has no default, and C# requires them to be definitely
        // assigned before they index nomePesci below.
        a = 0;
        b = 0;
        switch (n)
        {
            case 0:
                // Colours 0–2 are present and 3–5 absent, so a is drawn from 0–2 and b from 3–5.
                s += "Luca ha nel suo acquario pesciolini " + Stringhe.Colore(0) + ", " + Stringhe.Colore(1) + " e " + Stringhe.Colore(2) + ", ma non ha nè pesciolini " + Stringhe.Colore(3) + ", nè " + Stringhe.Colore(4) + ", nè " + Stringhe.Colore(5) + ".\n";
                a = Random.Range(0, 3);
                b = Random.Range(3, 6);
                break;

            case 1:
                // Colour 3 moves to the present group, so a ranges over 0–3 and b over only 4–5.
                s += "Luca ha nel suo acquario pesciolini " + Stringhe.Colore(0) + ", " + Stringhe.Colore(1) + ", " + Stringhe.Colore(2) + " e " + Stringhe.Colore(3) + ", ma non ha nè pesciolini " + Stringhe.Colore(4) + ", nè " + Stringhe.Colore(5) + ".\n";
                a = Random.Range(0, 4);
                b = Random.Range(4, 6);
                break;

            case 2:
                // Only colours 0 and 1 are present, so b covers every index from 2 to 5.
                s += "Luca ha nel suo acquario pesciolini " + Stringhe.Colore(0) + " e " + Stringhe.Colore(1) + ", ma non li ha di nessun altro colore.\n";
                a = Random.Range(0, 2);
                b = Random.Range(2, 6);
                break;

            case 3:
                // Reverses the split: 0 and 1 are the missing colours, so here a is drawn from 2–5
                // and b from 0–1.
                s += "A Luca ha nel suo acquario mancano solo i pesciolini " + Stringhe.Colore(0) + " e " + Stringhe.Colore(1) + ", mentre li ha di tutti gli altri colori.\n";
                a = Random.Range(2, 6);
                b = Random.Range(0, 2);
                break;               
        }

        // Every form using a has button 0 (Sì or Vero) as the answer, and every form using b has
        // button 1. Even cases are questions and odd cases are statements. Example: n = 3, b = 1
        // and case 2 ask whether Luca has nomePesci[1]; colour 1 is missing, so risposta is 1
        // (No).
        switch (Random.Range(0, 12))
        {
            case 0:
                s += "Luca ha i " + Stringhe.nomePesci[a] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;

            case 1:
                s += "Luca ha i " + Stringhe.nomePesci[a] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 2:
                s += "Luca ha i " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 3:
                s += "Luca ha i " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 4:
                s += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[a] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 5:
                s += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[a] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 6:
                s += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[b] + "?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 7:
                s += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[b] + ".";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;


            case 8:
                s += "Ci sono " + Stringhe.nomePesci[a] + " nell'acquario di Luca?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.risposta = 0;
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                break;
            case 9:
                s += "Ci sono " + Stringhe.nomePesci[a] + " nell'acquario di Luca.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 0;
                break;

            case 10:
                s += "Ci sono " + Stringhe.nomePesci[b] + " nell'acquario di Luca?";
                ValoriComuni.testoPulsante0 = "Sì";
                ValoriComuni.testoPulsante1 = "No";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;

            case 11:
                s += "Ci sono " + Stringhe.nomePesci[b] + " nell'acquario di Luca.";
                ValoriComuni.testoPulsante0 = "Vero";
                ValoriComuni.testoPulsante1 = "Falso";
                ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
                ValoriComuni.risposta = 1;
                break;
        }
        // All 12 values of the draw are covered, so the button fields are always replaced before
        // returning.
        return s;
    }
}
