/*
 * Builds a two-choice comparison question about two groups of fish and stores it in the shared
 * quiz state. GeneraProblema loads the strings through Stringhe.CaricaStringhe, draws two counts
 * into the static fields num0 and num1, then asks TestoProblema for the text and stores it in
 * ValoriComuni.testoProblema. TestoProblema returns only the text. It writes the button captions,
 * the correct button index (ValoriComuni.risposta) and the input type into ValoriComuni as side
 * effects. Every answer assumes the group with index 0 is the smaller one, which GeneraNumeri
 * ensures by drawing num1 above num0.
 */
using UnityEngine;

public class Problema10
{
	/// <summary>
	/// Smaller of the two counts; the opening sentence always shows it beside fish index 0.
	/// </summary>
	static int num0;
	/// <summary>
	/// Larger count, at least num0 + 1; the opening sentence shows it beside fish index 1.
	/// </summary>
	static int num1;

	/// <summary>
	/// Unity's integer Random.Range excludes its upper bound, so num0 falls in 2 to numeroMassimo -
	/// 4 and num1 in num0 + 1 to numeroMassimo. With numeroMassimo = 10, num0 is 2..6; if num0 = 4,
	/// num1 is 5..10, so num1 exceeds num0 and group 1 is the larger.
	/// </summary>
	static void GeneraNumeri()
	{
		num0 = Random.Range(2, ValoriComuni.numeroMassimo - 3);
		num1 = Random.Range(num0 + 1, ValoriComuni.numeroMassimo + 1);
	}

	static public void GeneraProblema()
	{
		// Strings are loaded and numbers drawn before TestoProblema runs, because the text is
		// assembled from Stringhe.nomePesci, Stringhe.Colore, num0 and num1.
		Stringhe.CaricaStringhe();
		GeneraNumeri();
		ValoriComuni.testoProblema = TestoProblema();
	}
	/// <summary>
	/// Besides returning the text, sets testoPulsante0, testoPulsante1, risposta and tipoInput in
	/// ValoriComuni. It reads num0 and num1 as last set by GeneraNumeri, so calling it alone reuses
	/// the previous counts.
	/// </summary>
	static public string TestoProblema()
	{
		string testoProblema = "";
		// Chooses which group is mentioned first. Either way num0 is paired with index 0 and num1
		// with index 1, so the answers below hold for both openings.
		int casoProblema = Random.Range(0, 2);
		switch (casoProblema)
		{
			case 0:
				testoProblema = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num0) + " " + Stringhe.nomePesci[0] + " e " + Stringhe.strNum(num1) + " " + Stringhe.Colore(1) + ".\n";
				break;
			case 1:
				testoProblema = "Nell'acquario di Luca ci sono " + Stringhe.strNum(num1) + " " + Stringhe.nomePesci[1] + " e " + Stringhe.strNum(num0) + " " + Stringhe.Colore(0) + ".\n";
				break;
		}

		// Picks one of 24 question forms, 0..23. risposta is the index of the correct button: 0
		// for testoPulsante0, 1 for testoPulsante1.
		switch (Random.Range(0, 24))
		{
			// Yes/no and true/false forms come in pairs making the same claim. Since group 0 is
			// smaller, "group 0 fewer than group 1" is answered with button 0 and the reversed
			// claim with button 1.
			case 0:
				testoProblema += "I " + Stringhe.nomePesci[0] + " sono meno dei " + Stringhe.nomePesci[1] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 0;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 1:
				testoProblema += "I " + Stringhe.nomePesci[0] + " sono meno dei " + Stringhe.nomePesci[1] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 2:
				testoProblema += "I " + Stringhe.nomePesci[1] + " sono meno dei " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 3:
				testoProblema += "I " + Stringhe.nomePesci[1] + " sono meno dei " + Stringhe.nomePesci[0] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			// Cases 4 to 7 put fish names on the buttons, in swapped order in 6 and 7, so the
			// correct index follows where nomePesci[0] (fewer) or nomePesci[1] (more) lands. For
			// example, case 6 asks for the fewer with nomePesci[1] on button 0, so risposta is 1.
			case 4:
				testoProblema += "Quali pesci sono di meno?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[0];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[1];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 5:
				testoProblema += "Quali pesci sono di più?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[0];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[1];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 6:
				testoProblema += "Quali pesci sono di meno?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 7:
				testoProblema += "Quali pesci sono di più?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 8:
				testoProblema += "Ci sono meno " + Stringhe.nomePesci[0] + " che " + Stringhe.nomePesci[1] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 0;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 9:
				testoProblema += "Ci sono meno " + Stringhe.nomePesci[0] + " che " + Stringhe.nomePesci[1] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 10:
				testoProblema += "Ci sono meno " + Stringhe.nomePesci[1] + " che " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 11:
				testoProblema += "Ci sono meno " + Stringhe.nomePesci[1] + " che " + Stringhe.nomePesci[0] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			// Claims about "più" (more) flip the answers: group 0 is never the larger, so a claim
			// that it has more takes button 1 and the reversed claim button 0.
			case 12:
				testoProblema += "Ci sono più " + Stringhe.nomePesci[0] + " che " + Stringhe.nomePesci[1] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 1;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 13:
				testoProblema += "Ci sono più " + Stringhe.nomePesci[0] + " che " + Stringhe.nomePesci[1] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 14:
				testoProblema += "Ci sono più " + Stringhe.nomePesci[1] + " che " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 15:
				testoProblema += "Ci sono più " + Stringhe.nomePesci[1] + " che " + Stringhe.nomePesci[0] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 16:
				testoProblema += "I " + Stringhe.nomePesci[0] + " sono più dei " + Stringhe.nomePesci[1] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 1;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 17:
				testoProblema += "I " + Stringhe.nomePesci[0] + " sono più dei " + Stringhe.nomePesci[1] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 18:
				testoProblema += "I " + Stringhe.nomePesci[1] + " sono più dei " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 19:
				testoProblema += "I " + Stringhe.nomePesci[1] + " sono più dei " + Stringhe.nomePesci[0] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			// Case 20 asks whether group 1 is more or fewer, answered "Di più" on button 0. Case
			// 21 asks the same of group 0, answered "Di meno" on button 1.
			case 20:
				testoProblema += "I " + Stringhe.nomePesci[1] + " sono di più o di meno?";
				ValoriComuni.testoPulsante0 = "Di più";
				ValoriComuni.testoPulsante1 = "Di meno";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 21:
				testoProblema += "I " + Stringhe.nomePesci[0] + " sono di più o di meno?";
				ValoriComuni.testoPulsante0 = "Di più";
				ValoriComuni.testoPulsante1 = "Di meno";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			// Same swapped button order as cases 6 and 7, with "minore"/"maggiore" wording;
			// nomePesci[0] sits on button 1 and nomePesci[1] on button 0.
			case 22:
				testoProblema += "Quali pesci sono in numero minore?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 23:
				testoProblema += "Quali pesci sono in numero maggiore?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
		}
		// Only the text is returned for the caller to store; the button state is already in
		// ValoriComuni.
		return testoProblema;
	}
}
