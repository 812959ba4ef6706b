/*
 * Builds an above/below position question about two fish kinds in Luca's aquarium. The story
 * always places nomePesci[0] with num[0] above and nomePesci[1] with num[1] below. One of 32
 * answer cases then asks about names, counts, colours or position and sets the button labels,
 * tipoInput and risposta, the index of the correct button. num[2] never appears in the story and
 * only fills a third count button.
 */
using UnityEngine;

public class Problema4
{
	/// <summary>
	/// GeneraNumeri sets this and TestoProblema reads it, so the call order inside GeneraProblema
	/// must stay as it is.
	/// </summary>
	static int[] num;

	static void GeneraNumeri()
	{
		num = Numeri.NumeriInteriMescolati(2, ValoriComuni.numeroMassimo, 3);
	}


	/// <summary>
	/// Stringhe is loaded before the text reads nomePesci and Colore, and the numbers are generated
	/// before TestoProblema uses num.
	/// </summary>
	public static void GeneraProblema()
	{
		Stringhe.CaricaStringhe();
		GeneraNumeri();
		ValoriComuni.testoProblema = TestoProblema();
	}
		
	public static string TestoProblema()
	{
		string txt = "";

		// Cases 0 and 1 mention the upper fish first; cases 2 and 3 mention the lower fish first
		// and place the other kind above it. The layout is the same in every case, so the answer
		// cases do not depend on this choice.
		int casoProblema = Random.Range(0,4);	//pesci sopra o sotto
		switch(casoProblema)
		{
		case 0:
			txt = "Nell'acquario di Luca nuotano " + Stringhe.strNum(num[0]) + " " + Stringhe.nomePesci[0] + ".\n";
			txt = txt + "Sotto di loro nuotano " + Stringhe.strNum(num[1]) + " " + Stringhe.nomePesci[1] + ".\n";
			break;
		case 1:
			txt = "Nell'acquario di Luca nuotano " + Stringhe.strNum(num[0]) + " " + Stringhe.nomePesci[0] + ".\n";
			txt = txt + "Più in basso nuotano " + Stringhe.strNum(num[1]) + " " + Stringhe.nomePesci[1] + ".\n";
			break;
		case 2:
			txt = "Nell'acquario di Luca nuotano " + Stringhe.strNum(num[1]) + " " + Stringhe.nomePesci[1] + ".\n";
			txt = txt + "Sopra di loro nuotano " + Stringhe.strNum(num[0]) + " " + Stringhe.nomePesci[0] + ".\n";
			break;
		case 3:
			txt = "Nell'acquario di Luca nuotano " + Stringhe.strNum(num[1]) + " " + Stringhe.nomePesci[1] + ".\n";
			txt = txt + "Più in alto nuotano " + Stringhe.strNum(num[0]) + " " + Stringhe.nomePesci[0] + ".\n";
			break;
		}
			
		// Two buttons are used for names (0-7), counts (8-15) and positions (28-31), with risposta
		// 0 meaning the first button. Three buttons are used for counts (16-21) and colours
		// (22-27). All 32 cases are equally likely, so three-button counts come up 6 times in 32.
		int casoRisposta = Random.Range(0,32);
		switch(casoRisposta)
		{
		// In cases 0-15, even cases ask a question with Sì/No labels and odd cases make a
		// statement with Vero/Falso labels. Cases 0-3 make true claims (risposta 0), and cases 4-7
		// swap up and down to make false ones (risposta 1).
		case 0:	//nomi
			txt = txt + "I " + Stringhe.nomePesci[0] + " nuotano in alto?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.risposta = 0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			break;
		case 1:
			txt = txt + "I " + Stringhe.nomePesci[0] + " nuotano in alto.";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 0;
			break;
		case 2:
			txt = txt + "I " + Stringhe.nomePesci[1] + " nuotano in basso?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 0;
			break;
		case 3:
			txt = txt + "I " + Stringhe.nomePesci[1] + " nuotano in basso.";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 0;
			break;
		// Fish 1 swims below, so claiming it swims above is false and the answer is 1, the second
		// button.
		case 4:
			txt = txt + "I " + Stringhe.nomePesci[1] + " nuotano in alto?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 1;
			break;
		case 5:
			txt = txt + "I " + Stringhe.nomePesci[1] + " nuotano in alto.";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 1;
			break;
		case 6:
			txt = txt + "I " + Stringhe.nomePesci[0] + " nuotano in basso?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.risposta = 1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			break;
		case 7:
			txt = txt + "I " + Stringhe.nomePesci[0] + " nuotano in basso.";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 1;
			break;
		// Cases 8-11 pair the upper position with num[0] and the lower with num[1], which is true.
		// Cases 12-15 swap the counts, which is false, so risposta is 1.
		case 8:	//numeri
			txt = txt + "I pesciolini che nuotano in alto sono " + Stringhe.strNum(num[0]) + "?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 0;
			break;
		case 9:
			txt = txt + "I pesciolini che nuotano in alto sono " + Stringhe.strNum(num[0]) + ".";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 0;
			break;
		case 10:
			txt = txt + "I pesciolini che nuotano in basso sono " + Stringhe.strNum(num[1]) + "?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.risposta = 0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			break;
		case 11:
			txt = txt + "I pesciolini che nuotano in basso sono " + Stringhe.strNum(num[1]) + ".";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.risposta = 0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			break;
		// num[1] belongs to the lower fish, so calling it the upper count is false.
		case 12:
			txt = txt + "I pesciolini che nuotano in alto sono " + Stringhe.strNum(num[1]) + "?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 1;
			break;
		case 13:
			txt = txt + "I pesciolini che nuotano in alto sono " + Stringhe.strNum(num[1]) + ".";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 1;
			break;
		case 14:
			txt = txt + "I pesciolini che nuotano in basso sono " + Stringhe.strNum(num[0]) + "?";
			ValoriComuni.testoPulsante0 = "Sì";
			ValoriComuni.testoPulsante1 = "No";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 1;
			break;
		case 15:
			txt = txt + "I pesciolini che nuotano in basso sono " + Stringhe.strNum(num[0]) + ".";
			ValoriComuni.testoPulsante0 = "Vero";
			ValoriComuni.testoPulsante1 = "Falso";
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			ValoriComuni.risposta = 1;
			break;
		// The three buttons show num[0], num[1], num[2] in three rotations, and risposta follows
		// where the right count lands. For the upper fish the right count is num[0], at index 0, 1
		// or 2 in cases 16, 17 and 18.
		case 16:	//quanti
			txt = txt + "Quanti pesciolini nuotano in alto?";
			ValoriComuni.testoPulsante0 = Stringhe.strNum(num[0]);
			ValoriComuni.testoPulsante1 = Stringhe.strNum(num[1]);
			ValoriComuni.testoPulsante2 = Stringhe.strNum(num[2]);
			ValoriComuni.risposta = 0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		// This rotation puts num[2] first, so num[0] sits on button 1.
		case 17:
			txt = txt + "Quanti pesciolini nuotano in alto?";
			ValoriComuni.testoPulsante0 = Stringhe.strNum(num[2]);
			ValoriComuni.testoPulsante1 = Stringhe.strNum(num[0]);
			ValoriComuni.testoPulsante2 = Stringhe.strNum(num[1]);
			ValoriComuni.risposta = 1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		case 18:
			txt = txt + "Quanti pesciolini nuotano in alto?";
			ValoriComuni.testoPulsante0 = Stringhe.strNum(num[1]);
			ValoriComuni.testoPulsante1 = Stringhe.strNum(num[2]);
			ValoriComuni.testoPulsante2 = Stringhe.strNum(num[0]);
			ValoriComuni.risposta = 2;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		// For the lower fish the right count is num[1], at index 1 in case 19, 2 in case 20 and 0
		// in case 21.
		case 19:
			txt = txt + "Quanti pesciolini nuotano in basso?";
			ValoriComuni.testoPulsante0 = Stringhe.strNum(num[0]);
			ValoriComuni.testoPulsante1 = Stringhe.strNum(num[1]);
			ValoriComuni.testoPulsante2 = Stringhe.strNum(num[2]);
			ValoriComuni.risposta = 1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		case 20:
			txt = txt + "Quanti pesciolini nuotano in basso?";
			ValoriComuni.testoPulsante0 = Stringhe.strNum(num[2]);
			ValoriComuni.testoPulsante1 = Stringhe.strNum(num[0]);
			ValoriComuni.testoPulsante2 = Stringhe.strNum(num[1]);
			ValoriComuni.risposta = 2;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		case 21:
			txt = txt + "Quanti pesciolini nuotano in basso?";
			ValoriComuni.testoPulsante0 = Stringhe.strNum(num[1]);
			ValoriComuni.testoPulsante1 = Stringhe.strNum(num[2]);
			ValoriComuni.testoPulsante2 = Stringhe.strNum(num[0]);
			ValoriComuni.risposta = 0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		// Colours use the same rotations, with Colore(0) for the upper fish and Colore(1) for the
		// lower one. This holds only while Colore(i) names the colour of nomePesci[i].
		case 22:	//colori
			txt = txt + "Di che colore sono i pesciolini che nuotano in alto?";
			ValoriComuni.testoPulsante0 = Stringhe.Colore(0);
			ValoriComuni.testoPulsante1 = Stringhe.Colore(1);
			ValoriComuni.testoPulsante2 = Stringhe.Colore(2);
			ValoriComuni.risposta = 0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		case 23:
			txt = txt + "Di che colore sono i pesciolini che nuotano in alto?";
			ValoriComuni.testoPulsante0 = Stringhe.Colore(2);
			ValoriComuni.testoPulsante1 = Stringhe.Colore(0);
			ValoriComuni.testoPulsante2 = Stringhe.Colore(1);
			ValoriComuni.risposta = 1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		// The buttons read Colore(1), Colore(2), Colore(0), so Colore(0) is the third button and
		// risposta is 2.
		case 24:
			txt = txt + "Di che colore sono i pesciolini che nuotano in alto?";
			ValoriComuni.testoPulsante0 = Stringhe.Colore(1);
			ValoriComuni.testoPulsante1 = Stringhe.Colore(2);
			ValoriComuni.testoPulsante2 = Stringhe.Colore(0);
			ValoriComuni.risposta = 2;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		// For the lower fish, Colore(1) sits at index 1, 2 and 0 in cases 25, 26 and 27.
		case 25:
			txt = txt + "Di che colore sono i pesciolini che nuotano in basso?";
			ValoriComuni.testoPulsante0 = Stringhe.Colore(0);
			ValoriComuni.testoPulsante1 = Stringhe.Colore(1);
			ValoriComuni.testoPulsante2 = Stringhe.Colore(2);
			ValoriComuni.risposta = 1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		case 26:
			txt = txt + "Di che colore sono i pesciolini che nuotano in basso?";
			ValoriComuni.testoPulsante0 = Stringhe.Colore(2);
			ValoriComuni.testoPulsante1 = Stringhe.Colore(0);
			ValoriComuni.testoPulsante2 = Stringhe.Colore(1);
			ValoriComuni.risposta = 2;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		case 27:
			txt = txt + "Di che colore sono i pesciolini che nuotano in basso?";
			ValoriComuni.testoPulsante0 = Stringhe.Colore(1);
			ValoriComuni.testoPulsante1 = Stringhe.Colore(2);
			ValoriComuni.testoPulsante2 = Stringhe.Colore(0);
			ValoriComuni.risposta = 0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.trePulsanti;
			break;
		// The first button means up and the second means down, so fish 0 answers 0 and fish 1
		// answers 1. Cases 30 and 31 repeat 28 and 29 with Sopra/Sotto labels.
		case 28:	//dove
			txt = txt + "Dove nuotano i " + Stringhe.nomePesci[0] + "?";
			ValoriComuni.testoPulsante0 = "In alto";
			ValoriComuni.testoPulsante1 = "In basso";
			ValoriComuni.risposta = 0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			break;
		case 29:
			txt = txt + "Dove nuotano i " + Stringhe.nomePesci[1] + "?";
			ValoriComuni.testoPulsante0 = "In alto";
			ValoriComuni.testoPulsante1 = "In basso";
			ValoriComuni.risposta = 1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			break;
		case 30:
			txt = txt + "Dove nuotano i " + Stringhe.nomePesci[0] + "?";
			ValoriComuni.testoPulsante0 = "Sopra";
			ValoriComuni.testoPulsante1 = "Sotto";
			ValoriComuni.risposta = 0;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			break;
		case 31:
			txt = txt + "Dove nuotano i " + Stringhe.nomePesci[1] + "?";
			ValoriComuni.testoPulsante0 = "Sopra";
			ValoriComuni.testoPulsante1 = "Sotto";
			ValoriComuni.risposta = 1;
			ValoriComuni.tipoInput = ValoriComuni.TipoInput.duePulsanti;
			break;
		}


		// Every value 0-31 has a case, so tipoInput, risposta and at least two button labels are
		// always set before returning.
		return txt;
	}
}
