using UnityEngine;


public class Numeri
{
	/* NUMERI */
    	public static int[] NumeriInteriMescolati(int Minimo, int Massimo, int Quanti)
	{
		/* Genera un array mescolato di Quanti numeri tra Minimo e Massimo, inclusi */
		int[] temp = new int[Massimo + 1 - Minimo];	// tutti i numeri ammissibili
		// Quanti must not exceed Massimo - Minimo + 1. For example, 3..7 gives five values, and
		// Quanti 3 returns three distinct ones.
		int i;

		for (i = 0; i < temp.Length; i++)
			temp[i] = i + Minimo;

		for (int n = 0; n < temp.Length; n++)
		{
			// Integer Random.Range excludes the upper bound, so m stays within n..Length-1 and
			// every ordering is equally likely.
			int m = Random.Range(n, temp.Length);
			// posizione a caso che fa da intermediario all'operazione di "scambio"
			int tmp = temp[n];
			temp[n] = temp[m];
			temp[m] = tmp;
		}

		int[] NumeriMescolati = new int[Quanti];
		for (i = 0; i < NumeriMescolati.Length; i++)
			NumeriMescolati[i] = temp[i];

		return NumeriMescolati;
	}


	
	public static int [] NumeriInteriOrdinati (int Minimo, int Massimo, int Quanti)
	{
		int[] array = NumeriInteriMescolati(Minimo, Massimo, Quanti);
		System.Array.Sort(array);
		return array;
	}

}
