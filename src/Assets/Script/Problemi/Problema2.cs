/*
 * Builds a three-button colour question about Luca's aquarium and shares the result through
 * ValoriComuni. GeneraProblema loads Stringhe, fills num and stores the text. The story lists the
 * three kinds in one of three rotated orders, then names one count and asks for that fish's
 * colour.
 */
using UnityEngine;

public class Problema2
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

		// risposta is the fish index, and the buttons show Colore(0), Colore(1), Colore(2) in
		// fixed order. The answer is therefore right only while Colore(i) names the colour of
		// nomePesci[i].
		int nomePesce = Random.Range(0,3);
		txt = txt + "Di che colore sono i pesciolini che sono " + Stringhe.strNum(num[nomePesce]) + "?";
		ValoriComuni.risposta = nomePesce;
		ValoriComuni.testoPulsante0 = Stringhe.Colore(0);
		ValoriComuni.testoPulsante1 = Stringhe.Colore(1);
		ValoriComuni.testoPulsante2 = Stringhe.Colore(2);
		ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;

		return txt;
	}
}
