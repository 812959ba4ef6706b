/*
 * Static fields shared between scenes and problem generators; Problema13 fills testoProblema, the
 * three button labels, tipoInput and risposta, the zero-based index of the correct button.
 */
using UnityEngine;


public class ValoriComuni : MonoBehaviour
{
	public static int numeroEsercizio;
	public static string nomeScenaTornare;
	public static string sottotitolo;
	
	public enum TipoInput {inputNumerico, duePulsanti, trePulsanti};


	/* 
	* Per la classe Problema 
	*/
	
	public static bool maiuscoletto = PlayerPrefsController.GetMaiuscolettoPref();
	public static string testoProblema;
	public static string testoPulsante0, testoPulsante1, testoPulsante2;
	public static int risposta;
	public static TipoInput tipoInput;
	public static int numeroMassimo = 10;
}
