/*
 * Builds a random comparison puzzle about three fish groups and publishes it through the static
 * fields of ValoriComuni. GeneraProblema reshuffles the colour names in Stringhe first.
 * TestoProblema then writes one of eight premise texts, all stating the same order: nomePesci[0]
 * fewest, nomePesci[1] in the middle, nomePesci[2] most. It appends one of 28 questions and sets
 * the button labels, the input type and risposta, the zero-based index of the correct button.
 */
using UnityEngine;

public class Problema13
{
	/// <summary>
	/// Leaves everything the problem needs in ValoriComuni: the text is stored here, and the
	/// buttons and answer are set as side effects of TestoProblema.
	/// </summary>
	public static void GeneraProblema()
	{
		// Must run before TestoProblema, which reads nomePesci[0..2]; reshuffling all six names
		// gives three different colours each time while the roles stay tied to indices, not
		// colours.
		Stringhe.CaricaStringhe();
		ValoriComuni.testoProblema = TestoProblema();
	}

	/// <summary>
	/// Returns only the text; the question case writes the labels, tipoInput and risposta straight
	/// into ValoriComuni, so the answer matches the text built in the same call.
	/// </summary>
	public static string TestoProblema()
	{
		string testo = "";
		// Integer Random.Range excludes the upper bound, so rnd is 0 to 7, one value per premise
		// case.
		int rnd = Random.Range(0, 8);
		// Every wording states, directly or through "più/meno di tutti", the order 0 < 1 < 2, so
		// the questions below can rely on it whatever phrasing was picked.
		switch (rnd)
		{
			case 0:
				testo += "I  " + Stringhe.nomePesci[1] + " sono meno dei " + Stringhe.nomePesci[2] + ", ma più dei " + Stringhe.nomePesci[0] + ".\n";
				break;
			case 1:
				testo += "I  " + Stringhe.nomePesci[1] + " sono più dei " + Stringhe.nomePesci[0] + ", ma meno dei " + Stringhe.nomePesci[2] + ".\n";
				break;
			// An extreme group is described as "più/meno di tutti" and the other sentence still
			// fixes the middle one; in case 4, index 2 is most and 0 fewest, leaving 1 in between.
			case 2:
				testo += "I  " + Stringhe.nomePesci[1] + " sono più dei " + Stringhe.nomePesci[0] + ".\n";
				testo += "I  " + Stringhe.nomePesci[2] + " sono più di tutti.\n";
				break;
			case 3:
				testo += "I  " + Stringhe.nomePesci[1] + " sono meno dei " + Stringhe.nomePesci[2] + ".\n";
				testo += "I  " + Stringhe.nomePesci[0] + " sono meno di tutti.\n";
				break;
			case 4:
				testo += "I  " + Stringhe.nomePesci[2] + " sono più di tutti.\n";
				testo += "I  " + Stringhe.nomePesci[0] + " sono meno di tutti.\n";
				break;
			case 5:
				testo += "I  " + Stringhe.nomePesci[0] + " sono meno di tutti.\n";
				testo += "I  " + Stringhe.nomePesci[2] + " sono più di tutti.\n";
				break;
			case 6:
				testo += "I  " + Stringhe.nomePesci[0] + " sono meno dei " + Stringhe.nomePesci[1] + ".\n";
				testo += "I  " + Stringhe.nomePesci[1] + " sono meno dei " + Stringhe.nomePesci[2] + ".\n";
				break;
			case 7:
				testo += "I  " + Stringhe.nomePesci[2] + " sono più dei " + Stringhe.nomePesci[1] + ".\n";
				testo += "I  " + Stringhe.nomePesci[1] + " sono più dei " + Stringhe.nomePesci[0] + ".\n";
				break;
		}
		// Cases 0 to 23 compare the pair sinistra/destra with two buttons and leave testoPulsante2
		// as it was; cases 24 to 27 ask about all three groups with three buttons.
		int rnd2 = Random.Range(0, 28);
				// sinistra is 0 or 1 and destra is drawn from sinistra+1 to 2, giving the pairs
				// (0,1), (0,2) or (1,2), so the sinistra group always has fewer fish.
				int sinistra = Random.Range(0, 2);
		int destra = Random.Range(sinistra + 1, 3);
		// For Sì/Vero the correct index is 0 and for No/Falso it is 1, so a true statement gets
		// risposta 0.
		switch (rnd2){
			// With sinistra 0 and destra 2 this asks whether group 0 is fewer than group 2, which
			// is true, hence risposta 0 (Sì).
			case 0:
		  		testo += "I " + Stringhe.nomePesci[sinistra] + " sono meno dei " + Stringhe.nomePesci[destra] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 0;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 1:
				testo += "I " + Stringhe.nomePesci[sinistra] + " sono meno dei " + Stringhe.nomePesci[destra] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 2:
				testo += "I " + Stringhe.nomePesci[destra] + " sono meno dei " + Stringhe.nomePesci[sinistra] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 3:
				testo += "I " + Stringhe.nomePesci[destra] + " sono meno dei " + Stringhe.nomePesci[sinistra] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			// The buttons show the two names, and the correct index follows where the fewer
			// (sinistra) or greater (destra) group sits; case 6 puts destra first and asks for
			// fewer, so sinistra at index 1 is right.
			case 4:
				testo += "Quali pesci sono di meno?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[sinistra];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[destra];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 5:
				testo += "Quali pesci sono di più?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[sinistra];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[destra];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 6:
				testo += "Quali pesci sono di meno?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[destra];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[sinistra];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 7:
				testo += "Quali pesci sono di più?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[destra];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[sinistra];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			// Cases 8 to 15 repeat the true/false logic with "Ci sono meno/più ... che ...":
			// claiming sinistra has fewer or destra has more is true (0), the reverse is false
			// (1).
			case 8:
				testo += "Ci sono meno " + Stringhe.nomePesci[sinistra] + " che " + Stringhe.nomePesci[destra] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 0;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 9:
				testo += "Ci sono meno " + Stringhe.nomePesci[sinistra] + " che " + Stringhe.nomePesci[destra] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 10:
				testo += "Ci sono meno " + Stringhe.nomePesci[destra] + " che " + Stringhe.nomePesci[sinistra] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 11:
				testo += "Ci sono meno " + Stringhe.nomePesci[destra] + " che " + Stringhe.nomePesci[sinistra] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 12:
				testo += "Ci sono più " + Stringhe.nomePesci[sinistra] + " che " + Stringhe.nomePesci[destra] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 1;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 13:
				testo += "Ci sono più " + Stringhe.nomePesci[sinistra] + " che " + Stringhe.nomePesci[destra] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 14:
				testo += "Ci sono più " + Stringhe.nomePesci[destra] + " che " + Stringhe.nomePesci[sinistra] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 15:
				testo += "Ci sono più " + Stringhe.nomePesci[destra] + " che " + Stringhe.nomePesci[sinistra] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			// Cases 16 to 19 mirror cases 0 to 3 with "più", which flips each answer; "sinistra
			// più dei destra" is false, so risposta is 1.
			case 16:
				testo += "I " + Stringhe.nomePesci[sinistra] + " sono più dei " + Stringhe.nomePesci[destra] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.risposta = 1;
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				break;
			case 17:
				testo += "I " + Stringhe.nomePesci[sinistra] + " sono più dei " + Stringhe.nomePesci[destra] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 18:
				testo += "I " + Stringhe.nomePesci[destra] + " sono più dei " + Stringhe.nomePesci[sinistra] + "?";
				ValoriComuni.testoPulsante0 = "Sì";
				ValoriComuni.testoPulsante1 = "No";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 19:
				testo += "I " + Stringhe.nomePesci[destra] + " sono più dei " + Stringhe.nomePesci[sinistra] + ".";
				ValoriComuni.testoPulsante0 = "Vero";
				ValoriComuni.testoPulsante1 = "Falso";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			// destra is always the larger member of the pair, so "Di più" at index 0 counts as
			// correct; case 21 asks about sinistra and expects "Di meno".
			case 20:
				testo += "I " + Stringhe.nomePesci[destra] + " sono di più o di meno?";
				ValoriComuni.testoPulsante0 = "Di più";
				ValoriComuni.testoPulsante1 = "Di meno";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 21:
				testo += "I " + Stringhe.nomePesci[sinistra] + " sono di più o di meno?";
				ValoriComuni.testoPulsante0 = "Di più";
				ValoriComuni.testoPulsante1 = "Di meno";
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			// Cases 22 and 23 put destra on button 0 and sinistra on button 1, so the fewer group
			// is answer 1 and the greater group is answer 0.
			case 22:
				testo += "Quali pesci sono in numero minore?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[destra];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[sinistra];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 23:
				testo += "Quali pesci sono in numero maggiore?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[destra];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[sinistra];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
				ValoriComuni.risposta = 0;
				break;
			// sinistra and destra are ignored here; risposta points to the button holding
			// nomePesci[0] for "meno di tutti" or nomePesci[2] for "più di tutti", and in this
			// case index 2 holds nomePesci[0].
			case 24:
				testo += "Quali pesci sono meno di tutti?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[2];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[0];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 2;
				break;
			case 25:
				testo += "Quali pesci sono meno di tutti?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[2];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 1;
				break;
			case 26:
				testo += "Quali pesci sono più di tutti?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[2];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[0];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 0;
				break;
			case 27:
				testo += "Quali pesci sono più di tutti?";
				ValoriComuni.testoPulsante0 = Stringhe.nomePesci[1];
				ValoriComuni.testoPulsante1 = Stringhe.nomePesci[0];
				ValoriComuni.testoPulsante2 = Stringhe.nomePesci[2];
				ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
				ValoriComuni.risposta = 2;
				break;
		}

		return testo;
	}
}
