/*
 * Generates a halving or doubling word problem with a numeric answer. GeneraNumeri picks num0 so
 * that num0*2 stays within numeroMassimo. TestoProblema shows either 2*num0 fish halved or num0
 * fish doubled.
 */
using UnityEngine;

public class Problema19
{
	static int num0;

	static void GeneraNumeri()
	{		
		// With integer division this gives 1 to numeroMassimo/2-1, and the increment shifts it to
		// 2 to numeroMassimo/2. For numeroMassimo 11 that is 2 to 5, so the doubled count is at
		// most 10.
		num0 = Random.Range(1 , ValoriComuni.numeroMassimo/2);
		num0++;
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
			txt = txt + "Luca ha " + Stringhe.strNum(num0*2) + " " + Stringhe.nomePesci[0] + ".\n";
			txt = txt + "Ne regala a Silvia la metà.\n";
			txt = txt + "Quanti pesci regala a Silvia?\n";
			ValoriComuni.risposta = num0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;
			break;
		case 1:
			txt = txt + "Luca ha " + Stringhe.strNum(num0*2) + " " + Stringhe.nomePesci[0] + ".\n";
			txt = txt + "Ne regala a Silvia la metà.\n";
			txt = txt + "Quanti pesci rimangono a Luca?\n";
			// Giving away half leaves half, so this question has the same answer as case 0.
			ValoriComuni.risposta = num0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;
			break;
		case 2:
			txt = txt + "Luca ha " + Stringhe.strNum(num0) + " " + Stringhe.nomePesci[0] + ".\n";
			txt = txt + "Silvia ne ha tanti come Luca.\n";
			txt = txt + "Quanti sono i pesciolini se li uniscono?\n";
			ValoriComuni.risposta = num0*2;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;
			break;
		}
		return txt;
	}
}
