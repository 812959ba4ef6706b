/*
 * Converts an Int64 into Italian number words wrapped in ColoriNumeri color markup.
 * NumeroInLettere zero-pads the number to twelve digits and walks it as four three-digit periods,
 * from billions down to units. StringaTerzinaFormattata spells each period by joining hundreds,
 * then either the 10–19 word or tens plus units, then the period suffix. Each piece is colored by
 * a helper that switches on the shared static TipoColore. ImpostaFormato sets the shared format
 * fields, and NumeroInLettereNonFormattato reuses the same path with plain settings and strips the
 * markup for speech.
 */
using System;
using System.Collections.Generic;
using static Aritmetica_Enum;

public class DaCifreALettere
{
	/// <summary>
	/// Indexed by digit value; index 0 is empty so a zero digit adds no word (the same holds for
	/// strDecine and strCentinaia).
	/// </summary>
	private static string[] strUnita = new string[] { "", "uno", "due", "tre", "quattro", "cinque", "sei", "sette", "otto", "nove" };
	/// <summary>
	/// Indexed by the two-digit value minus 10, so 17 reads index 7.
	/// </summary>
	private static string[] strDa10A19 = new string[] { "dieci", "undici", "dodici", "tredici", "quattordici", "quindici", "sedici", "diciassette", "diciotto", "diciannove" };
	private static string[] strDecine = new string[] { "", "dieci", "venti", "trenta", "quaranta", "cinquanta", "sessanta", "settanta", "ottanta", "novanta" };
	private static string[] strCentinaia = new string[] { "", "cento", "duecento", "trecento", "quattrocento", "cinquecento", "seicento", "settecento", "ottocento", "novecento" };
	/// <summary>
	/// Word used when a whole period equals 001, indexed by period (0 units, 1 thousands, 2
	/// millions, 3 billions), so 1000 becomes mille instead of a plural suffix.
	/// </summary>
	private static string[] strPeriodi1 = new string[] { "uno", "mille", "unmilione", "unmiliardo" };
	/// <summary>
	/// Plural suffix appended after a period above 1, with the same period index; index 0 is empty
	/// because the units period takes no suffix.
	/// </summary>
	private static string[] strPeriodiMolti = new string[] { "", "mila", "milioni", "miliardi" };
	/// <summary>
	/// Read by every coloring helper; NumeroInLettere may change it during a call and puts the
	/// saved value back before its final return.
	/// </summary>
	public static Aritmetica_Enum.COLORI_ABACO TipoColore = COLORI_ABACO.COLORE_UNICO;  // se colorato bisogna colorare i numeri per periodi
	public static bool SpaziatoPeriodi = true;   // se vero indica che tra un periodo e l'altro c'è uno spazio
	// imposta il formato del numero, colore periodi o cifre e spazio tra periodi o no
	public static void ImpostaFormato(Aritmetica_Enum.COLORI_ABACO TipoColoreTmp, bool SeSpazioPeriodi)
	{
		ColoriNumeri.ImpostaValori();
		TipoColore = TipoColoreTmp;
		SpaziatoPeriodi = SeSpazioPeriodi;
	}

	public static string NumeroInLettere(Int64 NumeroInCifre)
	{
		Aritmetica_Enum.COLORI_ABACO TipoScelto = TipoColore;   // i milioni si colorano per periodi solo in questa conversione
		// Per-digit coloring has colors only for periods 0 and 1, so from 1,000,000 up the whole
		// conversion uses period colors instead.
		if (NumeroInCifre > 999999 && TipoColore == COLORI_ABACO.COLORATO_CIFRE) TipoColore = COLORI_ABACO.COLORATO_PERIODI;
		// Zero needs this case because every all-zero period is skipped, so the loop would return
		// an empty string; the word comes back with no color markup.
		if (NumeroInCifre == 0) return "zero";  // gestisce lo zero in modo speciale
		string Lettere = "";
		// Twelve digits always give four periods of three: 21018 becomes 000000021018.
		string NumeroTmp = NumeroInCifre.ToString("000000000000");
		// Each pass reads the first three digits and then removes them, so QualePeriodo counts
		// down 3, 2, 1, 0 in step with the string.
		for (int QualePeriodo = 3; QualePeriodo >= 0; QualePeriodo--, NumeroTmp = NumeroTmp.Remove(0, 3))
		{
			string Terzina = NumeroTmp.Substring(0, 3);
			switch (int.Parse(Terzina))
			{
				// An all-zero period adds nothing, neither words nor suffix.
				case 0: break;
				// A period equal to 1 uses the fixed strPeriodi1 word instead of digit words plus
				// suffix; only periods above 0 get the spacing blank.
				case 1: Lettere += StringaFormattataUno(QualePeriodo); if (SpaziatoPeriodi && QualePeriodo > 0) Lettere += " "; break;
				default: Lettere += StringaTerzinaFormattata(Terzina, QualePeriodo); break;
			}
		}
		// Puts back the color mode that may have been switched for large numbers.
		TipoColore = TipoScelto;
		return Lettere;
	}
	/// <summary>
	/// Spells one period. With spacing on, period 1 of 21018 (021) gives vent, uno, mila and a
	/// space; period 0 (018) gives diciotto, so the result reads ventunomila diciotto.
	/// </summary>
	private static string StringaTerzinaFormattata(string Terzina, int QualePeriodo)
	{
		string Formattata = "";
		int Centinaia = int.Parse(Terzina.Substring(0, 1));
		int Decine = int.Parse(Terzina.Substring(1, 1));
		int Unita = int.Parse(Terzina.Substring(2, 1));
		Formattata += StringaCentinaiaFormattata(Centinaia, QualePeriodo);
		// Tens digit 1 means a 10–19 word, which already contains the units, so the units digit is
		// added only when the tens digit is not 1.
		if (Decine == 1)
		{
			int NumeroConfrontoDieci = Decine * 10 + Unita;
			Formattata += StringaDa10a19Formattata(NumeroConfrontoDieci, QualePeriodo);
		}
		else
		{
			Formattata += StringaDecineFormattata(Decine, Unita, QualePeriodo);
		}
		if (Decine != 1) Formattata += StringaUnitaFormattata(Unita, QualePeriodo);
		// Only thousands and above take a suffix.
		if (QualePeriodo > 0) Formattata += FinePeriodoFormattato(QualePeriodo);
		if (SpaziatoPeriodi && QualePeriodo > 0) Formattata += " ";
		return Formattata;
	}
	/// <summary>
	/// In per-digit mode the suffix always takes the thousands color, since that mode only reaches
	/// period 1 here.
	/// </summary>
	private static string FinePeriodoFormattato(int QualePeriodo)
	{
		string Formattata = "";
		switch (TipoColore)
		{
			case COLORI_ABACO.COLORE_UNICO: Formattata = ColoriNumeri.TestoColorato(strPeriodiMolti[QualePeriodo], ColoriNumeri.GRIGIO); break;
			case COLORI_ABACO.COLORATO_PERIODI: Formattata = ColoriNumeri.TestoColorato(strPeriodiMolti[QualePeriodo], ColoriNumeri.COLORI_PERIODI[QualePeriodo]); break;
			case COLORI_ABACO.COLORATO_CIFRE: Formattata = ColoriNumeri.TestoColorato(strPeriodiMolti[QualePeriodo], ColoriNumeri.COLORI_PERIODI[1]); break;
		}
		return Formattata;
	}
	/// <summary>
	/// In per-digit mode, period 0 units take CIFRA_U and any higher period takes CIFRA_UK.
	/// </summary>
	private static string StringaUnitaFormattata(int Valore, int QualePeriodo)
	{
		string Formattata = "";
		switch (TipoColore)
		{
			case COLORI_ABACO.COLORE_UNICO: Formattata = ColoriNumeri.TestoColorato(strUnita[Valore], ColoriNumeri.GRIGIO); break;
			case COLORI_ABACO.COLORATO_PERIODI: Formattata = ColoriNumeri.TestoColorato(strUnita[Valore], ColoriNumeri.COLORI_PERIODI[QualePeriodo]); break;
			case COLORI_ABACO.COLORATO_CIFRE:
				if (QualePeriodo == 0) Formattata = ColoriNumeri.TestoColorato(strUnita[Valore], ColoriNumeri.CIFRA_U);
				else Formattata = ColoriNumeri.TestoColorato(strUnita[Valore], ColoriNumeri.CIFRA_UK);
				break;
		}
		return Formattata;
	}
	private static string StringaFormattataUnitaColoreCifre(string Parola, int QualePeriodo)
	{
		string ParolaFormattata = "";
		switch (QualePeriodo)
		{
			case 0: ParolaFormattata = ColoriNumeri.TestoColorato(Parola, ColoriNumeri.CIFRA_H); break;
			case 1: ParolaFormattata = ColoriNumeri.TestoColorato(Parola, ColoriNumeri.CIFRA_HK); break;
		}
		return ParolaFormattata;
	}
	/// <summary>
	/// Tens word that drops its final vowel when the units word is uno or otto: for 38, trenta
	/// becomes trent and otto follows, giving trentotto.
	/// </summary>
	private static string StringaDecineFormattata(int DA, int U, int QualePeriodo)
	{
		string Formattata = strDecine[DA];
		// The guard skips the empty entry for tens digit 0, where removing a character would
		// throw.
		if (DA > 0)
		{
			if (U == 1 || U == 8) Formattata = Formattata.Remove(Formattata.Length - 1, 1);
		}
		string Colorata = "";
		// In per-digit mode, periods other than 0 and 1 leave the result empty; the switch at the
		// start of NumeroInLettere keeps higher periods out of this mode.
		switch (TipoColore)
		{
			case COLORI_ABACO.COLORE_UNICO: Colorata = ColoriNumeri.TestoColorato(Formattata, ColoriNumeri.GRIGIO); break;
			case COLORI_ABACO.COLORATO_PERIODI: Colorata = ColoriNumeri.TestoColorato(Formattata, ColoriNumeri.COLORI_PERIODI[QualePeriodo]); break;
			case COLORI_ABACO.COLORATO_CIFRE:
				if (QualePeriodo == 0) Colorata = ColoriNumeri.TestoColorato(Formattata, ColoriNumeri.CIFRA_DA);
				if (QualePeriodo == 1) Colorata = ColoriNumeri.TestoColorato(Formattata, ColoriNumeri.CIFRA_DAK);
				break;
		}
		return Colorata;
	}
	/// <summary>
	/// The 10–19 word is indexed by value minus 10; per-digit mode delegates to a split spelling.
	/// </summary>
	private static string StringaDa10a19Formattata(int ValoreDaU, int QualePeriodo)
	{
		string Formattata = "";
		switch (TipoColore)
		{
			case COLORI_ABACO.COLORE_UNICO: Formattata = ColoriNumeri.TestoColorato(strDa10A19[ValoreDaU - 10], ColoriNumeri.GRIGIO); break;
			case COLORI_ABACO.COLORATO_PERIODI: Formattata = ColoriNumeri.TestoColorato(strDa10A19[ValoreDaU - 10], ColoriNumeri.COLORI_PERIODI[QualePeriodo]); break;
			case COLORI_ABACO.COLORATO_CIFRE: Formattata = StringaDa10a19ColoriCifre(ValoreDaU, QualePeriodo); break;
		}
		return Formattata;
	}
	/// <summary>
	/// Splits each 10–19 word into a part in the units color and a part in the tens color. For 11
	/// to 16 the units stem comes first (tre + dici), and for 17 to 19 the tens stem comes first
	/// (dici + otto). Periods other than 0 and 1 return empty.
	/// </summary>
	private static string StringaDa10a19ColoriCifre(int ValoreDaU, int QualePeriodo)
	{
		string Formattata = "";
		if (QualePeriodo == 0)
		{
			switch (ValoreDaU)
			{
				case 10: Formattata += ColoriNumeri.TestoColorato("dieci", ColoriNumeri.CIFRA_DA); break;
				case 11: Formattata += ColoriNumeri.TestoColorato("un", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DA); break;
				case 12: Formattata += ColoriNumeri.TestoColorato("do", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DA); break;
				case 13: Formattata += ColoriNumeri.TestoColorato("tre", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DA); break;
				case 14: Formattata += ColoriNumeri.TestoColorato("quattor", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DA); break;
				case 15: Formattata += ColoriNumeri.TestoColorato("quin", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DA); break;
				case 16: Formattata += ColoriNumeri.TestoColorato("se", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DA); break;
				case 17: Formattata += ColoriNumeri.TestoColorato("dicias", ColoriNumeri.CIFRA_DA); Formattata += ColoriNumeri.TestoColorato("sette", ColoriNumeri.CIFRA_U); break;
				case 18: Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DA); Formattata += ColoriNumeri.TestoColorato("otto", ColoriNumeri.CIFRA_U); break;
				case 19: Formattata += ColoriNumeri.TestoColorato("dician", ColoriNumeri.CIFRA_DA); Formattata += ColoriNumeri.TestoColorato("nove", ColoriNumeri.CIFRA_U); break;
			}
		}
		if (QualePeriodo == 1)
		{
			switch (ValoreDaU)
			{
				case 10: Formattata += ColoriNumeri.TestoColorato("dieci", ColoriNumeri.CIFRA_DAK); break;
				case 11: Formattata += ColoriNumeri.TestoColorato("un", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DAK); break;
				case 12: Formattata += ColoriNumeri.TestoColorato("do", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DAK); break;
				case 13: Formattata += ColoriNumeri.TestoColorato("tre", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DAK); break;
				case 14: Formattata += ColoriNumeri.TestoColorato("quattor", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DAK); break;
				case 15: Formattata += ColoriNumeri.TestoColorato("quin", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DAK); break;
				case 16: Formattata += ColoriNumeri.TestoColorato("se", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DAK); break;
				case 17: Formattata += ColoriNumeri.TestoColorato("dicias", ColoriNumeri.CIFRA_DAK); Formattata += ColoriNumeri.TestoColorato("sette", ColoriNumeri.CIFRA_UK); break;
				case 18: Formattata += ColoriNumeri.TestoColorato("dici", ColoriNumeri.CIFRA_DAK); Formattata += ColoriNumeri.TestoColorato("otto", ColoriNumeri.CIFRA_UK); break;
				case 19: Formattata += ColoriNumeri.TestoColorato("dician", ColoriNumeri.CIFRA_DAK); Formattata += ColoriNumeri.TestoColorato("nove", ColoriNumeri.CIFRA_UK); break;
			}
		}
		return Formattata;
	}
	/// <summary>
	/// Hundreds word from strCentinaia; digit 0 passes the empty entry through the color wrapper.
	/// </summary>
	private static string StringaCentinaiaFormattata(int Valore, int QualePeriodo)
	{
		string Formattata = "";
		switch (TipoColore)
		{
			case COLORI_ABACO.COLORE_UNICO: Formattata = ColoriNumeri.TestoColorato(strCentinaia[Valore], ColoriNumeri.GRIGIO); break;
			case COLORI_ABACO.COLORATO_PERIODI: Formattata = ColoriNumeri.TestoColorato(strCentinaia[Valore], ColoriNumeri.COLORI_PERIODI[QualePeriodo]); break;
			case COLORI_ABACO.COLORATO_CIFRE: Formattata = StringaFormattataCentinaiaColoreCifre(strCentinaia[Valore], QualePeriodo); break;
		}
		return Formattata;
	}
	/// <summary>
	/// Per-digit hundreds color: CIFRA_H for the units period, CIFRA_HK for thousands, and empty
	/// for any other period.
	/// </summary>
	private static string StringaFormattataCentinaiaColoreCifre(string Parola, int QualePeriodo)
	{
		string ParolaFormattata = "";
		switch (QualePeriodo)
		{
			case 0: ParolaFormattata = ColoriNumeri.TestoColorato(Parola, ColoriNumeri.CIFRA_H); break;
			case 1: ParolaFormattata = ColoriNumeri.TestoColorato(Parola, ColoriNumeri.CIFRA_HK); break;
		}
		return ParolaFormattata;
	}
	/// <summary>
	/// Colors the strPeriodi1 word for a period equal to 1, following the same color modes as the
	/// other helpers.
	/// </summary>
	private static string StringaFormattataUno(int QualePeriodo)
	{
		string Formattata = "";
		switch (TipoColore)
		{
			case COLORI_ABACO.COLORE_UNICO: Formattata = ColoriNumeri.TestoColorato(strPeriodi1[QualePeriodo], ColoriNumeri.GRIGIO); break;
			case COLORI_ABACO.COLORATO_PERIODI: Formattata = ColoriNumeri.TestoColorato(strPeriodi1[QualePeriodo], ColoriNumeri.COLORI_PERIODI[QualePeriodo]); break;
			case COLORI_ABACO.COLORATO_CIFRE: Formattata = StringaFormattataUnoColoreCifre(QualePeriodo); break;
		}
		return Formattata;
	}
	private static string StringaFormattataUnoColoreCifre(int QualePeriodo)
	{
		string Formattata = "";
		switch (QualePeriodo)
		{
			case 0: Formattata = ColoriNumeri.TestoColorato(strPeriodi1[QualePeriodo], ColoriNumeri.CIFRA_U); break;
			case 1: Formattata = ColoriNumeri.TestoColorato(strPeriodi1[QualePeriodo], ColoriNumeri.CIFRA_UK); break;
		}
		return Formattata;
	}
    // stessa funzione di prima senza la formattazione, per audio
    public static string NumeroInLettereNonFormattato(Int64 NumeroInCifre)
    {
		// Both shared settings are saved because ImpostaFormato overwrites them.
		Aritmetica_Enum.COLORI_ABACO TipoScelto = TipoColore; bool SpazioScelto = SpaziatoPeriodi;
		// Single color and no spacing: 21018 comes out as ventunomiladiciotto once the markup is
		// removed.
		ImpostaFormato(COLORI_ABACO.COLORE_UNICO, false);
        // Removing the GRIGIO and CHIUDI_COLORE strings leaves only words, because single-color
        // mode wraps every piece with GRIGIO.
        string Numero=NumeroInLettere(NumeroInCifre).Replace(ColoriNumeri.GRIGIO,"").Replace(ColoriNumeri.CHIUDI_COLORE,"");
		// Restoring goes through ImpostaFormato, so ColoriNumeri.ImpostaValori runs again.
		ImpostaFormato(TipoScelto, SpazioScelto);   // torna il formato scelto
        return  Numero;
    }


}
