/*
 * Builds a question about which fish the group nomePesci[0] swims with and which it fears. The
 * opening sentence names Colore(1) and Colore(2) as welcome companions and all other colours as
 * feared. Every answer below relies on that split: indices 1 and 2 are welcome, 3 to 5 feared.
 * GeneraProblema loads the strings, fills num and stores the text from TestoProblema in
 * ValoriComuni.testoProblema. TestoProblema picks one of twenty question forms and writes the
 * button captions, the correct button index and a two- or three-button input type into
 * ValoriComuni.
 */
using UnityEngine;

public class Problema9
{
	static int[] num;

	static void GeneraNumeri()
	{
		num = Numeri.NumeriInteriMescolati(2, ValoriComuni.numeroMassimo, 3);
	}

	public static void GeneraProblema()
	{
		// Strings must be loaded first because TestoProblema reads Stringhe.nomePesci and
		// Stringhe.Colore.
		Stringhe.CaricaStringhe();
		GeneraNumeri();
		ValoriComuni.testoProblema = TestoProblema();
	}
	public static string TestoProblema()
	{
		string testoProblema = "I " + Stringhe.nomePesci[0] + " nuotano volentieri con quelli " + Stringhe.Colore(1) + " e con quelli " + Stringhe.Colore(2) + ", ma hanno molta paura quelli di altri colori.\n";

		// Random.Range excludes the upper bound. The welcome index is 1 or 2 and the feared index
		// 3, 4 or 5, matching the opening sentence.
		int pesceGradito = Random.Range(1, 3);
		int pesceIndesiderato = Random.Range(3, 6);

		// Cases 0..19; risposta is the index of the correct button.
		switch (Random.Range(0, 20))
		{
			// Cases 0 to 3 ask whether group 0 swims gladly with the welcome or the feared fish.
			// The welcome fish gives button 0 (Sì/Vero) and the feared fish button 1.
			case 0:
				testoProblema += "I " + Stringhe.nomePesci[0] + " nuotano volentieri con i " + Stringhe.nomePesci[pesceGradito] + " ? ";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 0;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 1:
				testoProblema += "I " + Stringhe.nomePesci[0] + " nuotano volentieri con i " + Stringhe.nomePesci[pesceGradito] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 2:
				testoProblema += "I " + Stringhe.nomePesci[0] + " nuotano volentieri con i " + Stringhe.nomePesci[pesceIndesiderato] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 3:
				testoProblema += "I " + Stringhe.nomePesci[0] + " nuotano volentieri con i " + Stringhe.nomePesci[pesceIndesiderato] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			// Cases 4 to 6 show three fish, only one of them welcome (index 2 or 1), with indices
			// 4 and 5 filling the other buttons. The welcome fish moves to button 0, 1 and 2 in
			// turn, so risposta follows its position.
			case 4:
				testoProblema += "Con quali di questi pesci nuotano volentieri i " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[2];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[4];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[5];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 5:
				testoProblema += "Con quali di questi pesci nuotano volentieri i " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[4];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[5];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 6:
				testoProblema += "Con quali di questi pesci nuotano volentieri i " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[4];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[5];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[1];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 2;
				break;
			// Negated statements flip the result: "non nuotano volentieri" with a welcome fish is
			// false (button 1), and with a feared fish true (button 0).
			case 7:
				testoProblema += "I " + Stringhe.nomePesci[0] + " non nuotano volentieri con i " + Stringhe.nomePesci[pesceGradito] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 8:
				testoProblema += "I " + Stringhe.nomePesci[0] + " non nuotano volentieri con i " + Stringhe.nomePesci[pesceIndesiderato] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 9:
				// Cases 9 to 12 ask about fear, so the welcome fish takes button 1 and the feared
				// fish button 0.
				testoProblema += "I " + Stringhe.nomePesci[0] + " hanno paura dei " + Stringhe.nomePesci[pesceGradito] + " ? ";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 1;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 10:
				testoProblema += "I " + Stringhe.nomePesci[0] + " hanno paura dei " + Stringhe.nomePesci[pesceGradito] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 11:
				testoProblema += "I " + Stringhe.nomePesci[0] + " hanno paura dei " + Stringhe.nomePesci[pesceIndesiderato] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 12:
				testoProblema += "I " + Stringhe.nomePesci[0] + " hanno paura dei " + Stringhe.nomePesci[pesceIndesiderato] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 13:
				// Cases 13 to 15 show index 4 as the only feared fish among indices 1, 2 and 4,
				// moved to button 0, 1 and 2. For example, case 15 lists 2, 1, 4, so risposta is
				// 2.
				testoProblema += "Quali di questi pesci fanno paura ai " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[4];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[2];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 14:
				testoProblema += "Quali di questi pesci fanno paura ai " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[2];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[4];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[1];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 15:
				testoProblema += "Quali di questi pesci fanno paura ai " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[2];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[4];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 2;
				break;
			case 16:
				// Cases 16 to 19 use fixed indices instead of the random ones. Index 4 is feared
				// (button 0, Vero/Sì) and index 2 is welcome (button 1).
				testoProblema += "I " + Stringhe.nomePesci[4] + " fanno paura ai " + Stringhe.nomePesci[0] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 17:
				testoProblema += "I " + Stringhe.nomePesci[2] + " fanno paura ai " + Stringhe.nomePesci[0] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 18:
				testoProblema += "I " + Stringhe.nomePesci[4] + " fanno paura ai " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 19:
				testoProblema += "I " + Stringhe.nomePesci[2] + " fanno paura ai " + Stringhe.nomePesci[0] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
		}
		// Only the text is returned for the caller to store; the button state is already in
		// ValoriComuni.
		return testoProblema;
	}
}
