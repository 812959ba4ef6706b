/*
 * Builds a two-button yes/no or true/false item about Luca's aquarium. It uses the same three
 * rotated story orders as the counting questions, then claims that one fish kind has some count.
 * Giving the kind its own count makes the claim true; giving it another kind's count makes it
 * false. Button 0 is the affirmative answer, and risposta holds the correct button index.
 */
using UnityEngine;

public class Problema3
{
	static int[] num;

	static void GeneraNumeri()
	{
		num = Numeri.NumeriInteriMescolati(2, ValoriComuni.numeroMassimo, 3);
	}


	public static void GeneraProblema()
	{
		Stringhe.CaricaStringhe();
		GeneraNumeri();
		ValoriComuni.testoProblema = TestoProblema();
	}
		
	public static string TestoProblema()
	{
		string txt = "";

		int casoProblema = Random.Range(0,3);
		switch(casoProblema)
		{
		case 0:
			txt = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num[0]) + " " + Stringhe.nomePesci[0];
			txt = txt + ", " + Stringhe.strNum(num[1]) + " " + Stringhe.nomePesci[1];
			txt = txt + " e " + Stringhe.strNum(num[2]) + " " + Stringhe.nomePesci[2] + ".\n";
			break;
		case 1:
			txt = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num[2]) + " " + Stringhe.nomePesci[2];
			txt = txt + ", " + Stringhe.strNum(num[0]) + " " + Stringhe.nomePesci[0];
			txt = txt + " e " + Stringhe.strNum(num[1]) + " " + Stringhe.nomePesci[1] + ".\n";
			break;
		case 2:
			txt = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num[1]) + " " + Stringhe.nomePesci[1];
			txt = txt + ", " + Stringhe.strNum(num[2]) + " " + Stringhe.nomePesci[2];
			txt = txt + " e " + Stringhe.strNum(num[0]) + " " + Stringhe.nomePesci[0] + ".\n";
			break;
		}
			
		// Cases 0 and 1 pair a fish with its own count (answer 0), while cases 2 and 3 use a
		// different fish's count (answer 1). Even cases ask a question with Sì/No labels; odd
		// cases make a statement with Vero/Falso labels.
		int casoRisposta = Random.Range(0,4);
		int casoPesci;
		int casoPesci2;
		// Redraws until the two indices differ, so casoPesci2 always names another fish; each try
		// succeeds with chance 2/3.
		do
		{
			casoPesci = Random.Range(0,3);
			casoPesci2 = Random.Range(0,3);
		}while( casoPesci == casoPesci2);
		switch(casoRisposta)
		{
		case 0:
			txt = txt + "I " + Stringhe.nomePesci[casoPesci] + " sono " + Stringhe.strNum(num[casoPesci])+"?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.risposta = 0;
			break;
		case 1:
			txt = txt + "I " + Stringhe.nomePesci[casoPesci] + " sono " + Stringhe.strNum(num[casoPesci])+".";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.risposta = 0;
			break;
		case 2:
			txt = txt + "I " + Stringhe.nomePesci[casoPesci] + " sono " + Stringhe.strNum(num[casoPesci2])+"?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.risposta = 1;
			break;
		case 3:
			txt = txt + "I " + Stringhe.nomePesci[casoPesci] + " sono " + Stringhe.strNum(num[casoPesci2])+".";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.risposta = 1;
			break;
		}

		ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;

		return txt;
	}
}
