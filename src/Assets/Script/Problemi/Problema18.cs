/*
 * Generates a two-person addition word problem with a numeric answer. GeneraNumeri draws num0
 * smaller than num1 with a sum no greater than numeroMassimo. TestoProblema then picks one of five
 * wordings, builds the text and stores the expected number in ValoriComuni.risposta.
 */
using UnityEngine;

public class Problema18
{
	static int num0;
	static int num1;

	/// <summary>
	/// Retries until the sum fits. num0 comes from 2 to numeroMassimo-4 and num1 from num0+1 to
	/// numeroMassimo, since the upper bounds are exclusive. With numeroMassimo 10, 3 and 9 sum to
	/// 12 and are redrawn, while 3 and 5 are kept. The loop ends only if some pair fits.
	/// </summary>
	static void GeneraNumeri()
	{
		do
		{
			num0 = Random.Range(2, ValoriComuni.numeroMassimo-3);
			num1 = Random.Range(num0+1 , ValoriComuni.numeroMassimo+1);
		}while(num0+num1>ValoriComuni.numeroMassimo);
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

		// num1 is always greater than num0, so the difference num1-num0 in the "more" and "less"
		// wordings is at least 1.
		int casoProblema = Random.Range(0,5);
		switch(casoProblema)
		{
		case 0:
			txt = txt + "Luca ha " + Stringhe.strNum(num0) + " " + Stringhe.nomePesci[0] + ".\n";
			txt = txt + "Silvia ha " + Stringhe.strNum(num1)+ " " + Stringhe.nomePesci[1] + ".\n";
			txt = txt + "Quanti sono i pesciolini se li uniscono?\n";
			ValoriComuni.risposta = num0+num1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;
			break;
		case 1:
			txt = txt + "Luca ha " + Stringhe.strNum(num0) + " " + Stringhe.nomePesci[0] + ".\n";
			// With num0 3 and num1 5, Silvia has 2 more and the answer is 5.
			txt = txt + "Silvia ne ha " + Stringhe.strNum(num1-num0) + " in più.\n";
			txt = txt + "Quanti pesci ha Silvia?\n";
			ValoriComuni.risposta = num1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;
			break;
		case 2:
			txt = txt + "Silvia ha " + Stringhe.strNum(num1) + " " + Stringhe.nomePesci[1] + ".\n";
			txt = txt + "Luca ne ha " + Stringhe.strNum(num1-num0) + " in meno.\n";
			txt = txt + "Quanti pesci ha Luca?\n";
			ValoriComuni.risposta = num0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;
			break;
		case 3:
			txt = txt + "Luca ha " + Stringhe.strNum(num0) + " " + Stringhe.nomePesci[0] + ".\n";
			txt = txt + "Silvia ne ha " + Stringhe.strNum(num1-num0) + " in più.\n";
			// Same givens as case 1, but this asks for the total, so the answer is num0+num1, e.g.
			// 3+5=8.
			txt = txt + "Quanti pesci hanno insieme?\n";
			ValoriComuni.risposta = num0+num1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;
			break;
		case 4:
			txt = txt + "Silvia ha " + Stringhe.strNum(num1) + " " + Stringhe.nomePesci[1] + ".\n";
			txt = txt + "Luca ne ha " + Stringhe.strNum(num1-num0) + " in meno.\n";
			txt = txt + "Quanti sono i pesciolini se li uniscono?\n";
			ValoriComuni.risposta = num0+num1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.inputNumerico;
			break;
		}
		return txt;
	}
}
