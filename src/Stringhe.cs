/*
 * Keeps six colour-named fish labels in a shared static array, refilled and Fisher–Yates shuffled
 * by CaricaStringhe, plus helpers that format a number and strip the "pesciolini " prefix from a
 * label.
 */
using UnityEngine;


public class Stringhe : MonoBehaviour
{
	public static string[] nomePesci = new string[6];
	
	public static void CaricaStringhe()
	{
		nomePesci[0] = "pesciolini rossi";
		nomePesci[1] = "pesciolini verdi";
		nomePesci[2] = "pesciolini gialli";
		nomePesci[3] = "pesciolini viola";
		nomePesci[4] = "pesciolini rosa";
		nomePesci[5] = "pesciolini blu";
		
		for (int i=0; i < nomePesci.Length; i++)
		{
			int n = Random.Range(i, nomePesci.Length);
			string tmp = nomePesci[i];
			nomePesci[i] = nomePesci[n];
			nomePesci[n] = tmp;
		}	
	}
	

	public static string strNum(int num)
	{
		return num.ToString().Trim();
	}
	
	public static string Colore(int num)
	{
		return nomePesci[num].Replace("pesciolini ", "");
	}
}
