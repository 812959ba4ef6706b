/*
 * Builds a yes/no or true/false question about which fish colours are in Luca's aquarium.
 * GeneraProblema loads the strings, fills num, then stores the text from TestoProblema in
 * ValoriComuni.testoProblema. TestoProblema first picks one of six short stories that name colour
 * indices for the shop and for the aquarium. With the story it draws two indices: one the answers
 * treat as present in the aquarium and one treated as absent. It then picks one of twelve question
 * forms about one of those indices and writes the buttons, the correct button index and the input
 * type into ValoriComuni.
 */
using UnityEngine;

public class Problema8
{
	static int[] num;

	static void GeneraNumeri()
	{
		num = Numeri.NumeriInteriMescolati(2, ValoriComuni.numeroMassimo, 3);
	}

	public static void GeneraProblema()
	{
		// CaricaStringhe must run first because TestoProblema reads Stringhe.Colore and
		// Stringhe.nomePesci.
		Stringhe.CaricaStringhe();
		GeneraNumeri();
		ValoriComuni.testoProblema = TestoProblema();
	}
	public static string TestoProblema()
	{
		string testoProblema = "";
		// Story index 0..5, since Unity's integer Random.Range excludes the upper bound.
		int pesceBuonoPresente = Random.Range(0, 6);
		// Index of a fish the answers treat as in the aquarium; every case of the switch below
		// replaces the starting 0.
		int pesceBuonoMancante = 0;
		// Index of a fish the answers treat as not in the aquarium; every case below also sets it.
		int pesceCattivo = 0;

		switch (pesceBuonoPresente)
		{
			case 0:
				testoProblema += "Luca ha visto in negozio dei bellissimi pesciolini " + Stringhe.Colore(3) + ", " + Stringhe.Colore(4) + " e " + Stringhe.Colore(5) + ".\n";
				testoProblema += "Non li ha però comperati perchè nel suo acquario ha già tanti pesciolini " + Stringhe.Colore(0) + ", " + Stringhe.Colore(1) + " e " + Stringhe.Colore(2) + ".\n";

				// The ranges match the colour indices the story puts in the aquarium, here
				// Colore(0..2). Random.Range(0, 3) gives 0, 1 or 2, and Random.Range(3, 6) gives
				// 3, 4 or 5.
				pesceBuonoMancante = Random.Range(0, 3);
				pesceCattivo = Random.Range(3, 6);
				break;
			case 1:
				testoProblema += "Luca ha visto in negozio dei bellissimi pesciolini " + Stringhe.Colore(2) + ", " + Stringhe.Colore(3) + ", " + Stringhe.Colore(4) + " e " + Stringhe.Colore(5) + ".\n";
				testoProblema += "Non li ha però comperati perchè nel suo acquario ha già tanti pesciolini " + Stringhe.Colore(0) + " e " + Stringhe.Colore(1) + ".\n";

				// The aquarium holds only indices 0 and 1, so the absent range widens to 2..5.
				pesceBuonoMancante = Random.Range(0, 2);
				pesceCattivo = Random.Range(2, 6);
				break;
			case 2:
				testoProblema += "Luca ha visto in negozio dei bellissimi pesciolini " + Stringhe.Colore(1) + ", " + Stringhe.Colore(2) + ", " + Stringhe.Colore(4) + " e " + Stringhe.Colore(5) + ".\n";
				testoProblema += "Non li ha però comperati perchè nel suo acquario ha già tanti pesciolini " + Stringhe.Colore(0) + ", " + Stringhe.Colore(1) + " e " + Stringhe.Colore(2) + ".\n";

				pesceBuonoMancante = Random.Range(0, 3);
				pesceCattivo = Random.Range(3, 6);
				break;
			case 3:
				testoProblema += "Luca ha visto in negozio dei bellissimi pesciolini " + Stringhe.Colore(0) + ", " + Stringhe.Colore(1) + ", " + Stringhe.Colore(2) + " e " + Stringhe.Colore(3) + ".\n";
				testoProblema += "Non li ha però comperati perchè sono gli stessi colori che ha già nel suo acquario.\n";

				// The shop colours 0..3 are said to match the aquarium, so the absent index comes
				// from 4 or 5 only.
				pesceBuonoMancante = Random.Range(0, 3);
				pesceCattivo = Random.Range(4, 6);
				break;
			case 4:
				testoProblema += "Luca ha visto in negozio dei bellissimi pesciolini " + Stringhe.Colore(0) + " e " + Stringhe.Colore(1) + ".\n";
				testoProblema += "Li ha comperati per unirli i suoi che sono " + Stringhe.Colore(2) + " e " + Stringhe.Colore(3) + ".\n";

				// Bought 0 and 1 join his 2 and 3, giving 0..3 present and 4..5 absent.
				pesceBuonoMancante = Random.Range(0, 4);
				pesceCattivo = Random.Range(4, 6);
				break;
			case 5:
				testoProblema += "Luca ha visto in negozio dei bellissimi pesciolini " + Stringhe.Colore(0) + " e " + Stringhe.Colore(1) + ".\n";
				testoProblema += "Li ha comperati per unirli i suoi che sono " + Stringhe.Colore(2) + ".\n";

				// Bought 0 and 1 plus his 2 give 0..2 present and 3..5 absent.
				pesceBuonoMancante = Random.Range(0, 3);
				pesceCattivo = Random.Range(3, 6);
				break;
		}

		// Twelve forms use three phrasings, each asked as a question and as a statement, about
		// either index. Forms about the present index are answered with button 0 (Sì/Vero); forms
		// about the absent one with button 1 (No/Falso).
		switch (Random.Range(0, 12))
		{
			case 0:
				testoProblema += "Luca ha i " + Stringhe.nomePesci[pesceBuonoMancante] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 0;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 1:
				testoProblema += "Luca ha i " + Stringhe.nomePesci[pesceBuonoMancante] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 2:
				testoProblema += "Luca ha i " + Stringhe.nomePesci[pesceCattivo] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 3:
				testoProblema += "Luca ha i " + Stringhe.nomePesci[pesceCattivo] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 4:
				testoProblema += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[pesceBuonoMancante] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 0;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 5:
				testoProblema += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[pesceBuonoMancante] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 6:
				testoProblema += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[pesceCattivo] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 7:
				testoProblema += "Nell'acquario di Luca ci sono " + Stringhe.nomePesci[pesceCattivo] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 8:
				testoProblema += "Ci sono " + Stringhe.nomePesci[pesceBuonoMancante] + " nell'acquario di Luca?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 0;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 9:
				testoProblema += "Ci sono " + Stringhe.nomePesci[pesceBuonoMancante] + " nell'acquario di Luca.";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 10:
				testoProblema += "Ci sono " + Stringhe.nomePesci[pesceCattivo] + " nell'acquario di Luca?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 11:
				testoProblema += "Ci sono " + Stringhe.nomePesci[pesceCattivo] + " nell'acquario di Luca.";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
		}
		return testoProblema;
	}
}
