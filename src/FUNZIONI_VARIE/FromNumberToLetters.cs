/*
 * Converts an Int64 into English number words wrapped in ColoriNumeri color markup, using the same
 * period walk as DaCifreALettere. The number is zero-padded to twelve digits and read as four
 * three-digit periods from billions to units. StringaTerzinaFormattata spells each period, and
 * every piece is colored according to the shared static TipoColore. Unlike the Italian converter,
 * it keeps the whole number in ValoreNum so the units period can be joined with " and " when the
 * number is 1000 or more. It also puts hyphens between tens and units and appends a space after
 * most pieces, then collapses doubled spaces at the end.
 */
using System;
using System.Collections.Generic;
using static Aritmetica_Enum;

public class FromNumberToLetters
{
	/// <summary>
	/// Index 0 is empty so zero digits add no word; strCentinaia[1] is replaced by a hundred or one
	/// hundred before use.
	/// </summary>
	private static string[] strUnita = new string[] { "", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
	private static string[] strDa10A19 = new string[] { "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
	private static string[] strDecine = new string[] { "", "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
	private static string[] strCentinaia = new string[] { "", "hundred", "two hundred", "three hundred", "four hundred", "five hundred", "six hundred", "seven hundred", "eight hundred", "nine hundred" };
	/// <summary>
	/// Words for a period equal to 001, indexed by period 0 to 3.
	/// </summary>
	private static string[] strPeriodi1 = new string[] { "one", "one thousand", "one million", "one billion" };
	private static string[] strPeriodiMolti = new string[] { "", "thousand", "million", "billion" };
	public static Aritmetica_Enum.COLORI_ABACO TipoColore = COLORI_ABACO.COLORE_UNICO;  // se colorato bisogna colorare i numeri per periodi
	public static bool SpaziatoPeriodi = true;   // se vero indica che tra un periodo e l'altro c'è uno spazio
	/// <summary>
	/// The whole number of the current conversion, set at its start and read by the and rules
	/// inside the helpers; it holds meaning only during NumeroInLettere.
	/// </summary>
	private static long ValoreNum = 0;
	/// <summary>
	/// Built once when the class is initialized, so it stays grey whatever TipoColore is.
	/// </summary>
	private static string AndFormattato = ColoriNumeri.TestoColorato(" and ", ColoriNumeri.GRIGIO); // colore fisso

	// imposta il formato del numero, colore periodi o cifre e spazio tra periodi o no
	public static void ImpostaFormato(Aritmetica_Enum.COLORI_ABACO TipoColoreTmp, bool SeSpazioPeriodi)
	{
		ColoriNumeri.ImpostaValori();
		TipoColore = TipoColoreTmp;
		SpaziatoPeriodi = SeSpazioPeriodi;
	}
	public static string NumeroInLettere(Int64 NumeroInCifre)
	{
		// Must be set before any helper runs, since the and rules compare it with 999.
		ValoreNum = NumeroInCifre;
		Aritmetica_Enum.COLORI_ABACO TipoScelto = TipoColore;   // i milioni si colorano per periodi solo in questa conversione
		// Per-digit colors cover only periods 0 and 1, so from 1,000,000 up the conversion
		// switches to period colors and restores the saved mode at the end.
		if (NumeroInCifre > 999999 && TipoColore == COLORI_ABACO.COLORATO_CIFRE) TipoColore = COLORI_ABACO.COLORATO_PERIODI;
		if (NumeroInCifre == 0) return "zero";  // gestisce lo zero in modo speciale
		string Lettere = "";
		// Twelve digits give four periods: 2001 becomes 000000002001.
		string NumeroTmp = NumeroInCifre.ToString("000000000000");
		for (int QualePeriodo = 3; QualePeriodo >= 0; QualePeriodo--, NumeroTmp = NumeroTmp.Remove(0, 3))
		{
			string Terzina = NumeroTmp.Substring(0, 3);
			switch (int.Parse(Terzina))
			{
				case 0: break;
				// A units period equal to 1 after a thousands part gets and first, so 2001 gives
				// two thousand and one; any period equal to 1 uses strPeriodi1, for example one
				// thousand.
				case 1: if (QualePeriodo == 0 && ValoreNum > 999) Lettere += AndFormattato; Lettere += StringaFormattataUno(QualePeriodo); break;
				default: Lettere += StringaTerzinaFormattata(Terzina, QualePeriodo); break;
			}
		}
		// Pieces append their own trailing spaces, so neighbours can produce two in a row; this
		// single Replace pass turns each adjacent pair into one.
		Lettere = Lettere.Replace("  ", " ");   // elimina spazi doppi
		TipoColore = TipoScelto;
		return Lettere;
	}
	/// <summary>
	/// Spells one period as hundreds, an optional and, then the teen word or tens and units, then
	/// the suffix. For 1105, period 1 (001) gave one thousand, and period 0 (105) gives one
	/// hundred, and, an empty tens word, and five.
	/// </summary>
	private static string StringaTerzinaFormattata(string Terzina, int QualePeriodo)
	{
		string Formattata = "";
		int Centinaia = int.Parse(Terzina.Substring(0, 1));
		int Decine = int.Parse(Terzina.Substring(1, 1));
		int Unita = int.Parse(Terzina.Substring(2, 1));
		// The last two digits, used by the and rules and for the 10–19 lookup.
		int Valore = Decine * 10 + Unita;
		Formattata += StringaCentinaiaFormattata(Centinaia, Valore, QualePeriodo);
		// Hundreds followed by a nonzero remainder: 305 gives three hundred and five.
		if (Centinaia > 0 && Valore > 0) Formattata += AndFormattato;
		// In the units period with no hundreds, and links to the higher periods: 2005 gives two
		// thousand and five.
		if (QualePeriodo == 0 && Centinaia == 0 && ValoreNum > 999 && Valore > 0) Formattata += AndFormattato;
		if (Decine == 1)
		{
			Formattata += StringaDa10a19Formattata(Valore, QualePeriodo);
		}
		else
		{
			Formattata += StringaDecineFormattata(Decine, Unita, QualePeriodo);
		}
		if (Decine != 1) Formattata += StringaUnitaFormattata(Unita, QualePeriodo);
		// Only thousands and above take a suffix.
		if (QualePeriodo > 0) Formattata += FinePeriodoFormattato(QualePeriodo);
		if (SpaziatoPeriodi && QualePeriodo > 0) Formattata += " ";
		// Every period ends with a space on top of the optional spacing one; the final Replace in
		// NumeroInLettere collapses the pairs.
		Formattata += " ";
		return Formattata;
	}
	private static string FinePeriodoFormattato(int QualePeriodo)
	{
		string Formattata = "";
		switch (TipoColore)
		{
			case COLORI_ABACO.COLORE_UNICO: Formattata = ColoriNumeri.TestoColorato(strPeriodiMolti[QualePeriodo], ColoriNumeri.GRIGIO); break;
			case COLORI_ABACO.COLORATO_PERIODI: Formattata = ColoriNumeri.TestoColorato(strPeriodiMolti[QualePeriodo], ColoriNumeri.COLORI_PERIODI[QualePeriodo]); break;
			// In per-digit mode the suffix always takes the thousands color, since that mode only
			// reaches period 1 here.
			case COLORI_ABACO.COLORATO_CIFRE: Formattata = ColoriNumeri.TestoColorato(strPeriodiMolti[QualePeriodo], ColoriNumeri.COLORI_PERIODI[1]); break;
		}
		return Formattata;
	}
	/// <summary>
	/// Units word plus a trailing space; for digit 0 the empty entry is still wrapped and spaced.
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
		Formattata += " ";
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
	/// The tens word is followed by a hyphen when both tens and units are nonzero (twenty-one), and
	/// by a space otherwise; tens digit 0 gives the empty entry and a space.
	/// </summary>
	private static string StringaDecineFormattata(int DA, int U, int QualePeriodo)
	{
		string Formattata = strDecine[DA];
		string Colorata = "";
		switch (TipoColore)
		{
			case COLORI_ABACO.COLORE_UNICO: Colorata = ColoriNumeri.TestoColorato(Formattata, ColoriNumeri.GRIGIO); break;
			case COLORI_ABACO.COLORATO_PERIODI: Colorata = ColoriNumeri.TestoColorato(Formattata, ColoriNumeri.COLORI_PERIODI[QualePeriodo]); break;
			// Periods other than 0 and 1 leave Colorata empty before the separator is added.
			case COLORI_ABACO.COLORATO_CIFRE:
				if (QualePeriodo == 0) Colorata = ColoriNumeri.TestoColorato(Formattata, ColoriNumeri.CIFRA_DA);
				if (QualePeriodo == 1) Colorata = ColoriNumeri.TestoColorato(Formattata, ColoriNumeri.CIFRA_DAK);
				break;
		}
		if (U > 0 && DA > 0) Colorata += "-"; else Colorata += " ";
		return Colorata;
	}
	/// <summary>
	/// Teen word indexed by value minus 10, with no trailing space; the period-end space is added
	/// in StringaTerzinaFormattata.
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
	/// Splits each teen word into a units-colored stem and a tens-colored ending, as in thir + teen
	/// or ele + ven; 10 is one tens-colored word. Periods other than 0 and 1 return empty.
	/// </summary>
	private static string StringaDa10a19ColoriCifre(int ValoreDaU, int QualePeriodo)
	{
		string Formattata = "";
		if (QualePeriodo == 0)
		{
			switch (ValoreDaU)
			{
				case 10: Formattata += ColoriNumeri.TestoColorato("ten", ColoriNumeri.CIFRA_DA); break;
				case 11: Formattata += ColoriNumeri.TestoColorato("ele", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("ven", ColoriNumeri.CIFRA_DA); break;
				case 12: Formattata += ColoriNumeri.TestoColorato("twe", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("lve", ColoriNumeri.CIFRA_DA); break;
				case 13: Formattata += ColoriNumeri.TestoColorato("thir", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DA); break;
				case 14: Formattata += ColoriNumeri.TestoColorato("four", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DA); break;
				case 15: Formattata += ColoriNumeri.TestoColorato("fif", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DA); break;
				case 16: Formattata += ColoriNumeri.TestoColorato("six", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DA); break;
				case 17: Formattata += ColoriNumeri.TestoColorato("seven", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DA); break;
				case 18: Formattata += ColoriNumeri.TestoColorato("eigh", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DA); break;
				case 19: Formattata += ColoriNumeri.TestoColorato("nine", ColoriNumeri.CIFRA_U); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DA); break;
			}
		}
		if (QualePeriodo == 1)
		{
			switch (ValoreDaU)
			{
				case 10: Formattata += ColoriNumeri.TestoColorato("ten", ColoriNumeri.CIFRA_DAK); break;
				case 11: Formattata += ColoriNumeri.TestoColorato("ele", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("ven", ColoriNumeri.CIFRA_DAK); break;
				case 12: Formattata += ColoriNumeri.TestoColorato("twe", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("lve", ColoriNumeri.CIFRA_DAK); break;
				case 13: Formattata += ColoriNumeri.TestoColorato("thir", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DAK); break;
				case 14: Formattata += ColoriNumeri.TestoColorato("four", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DAK); break;
				case 15: Formattata += ColoriNumeri.TestoColorato("fif", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DAK); break;
				case 16: Formattata += ColoriNumeri.TestoColorato("six", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DAK); break;
				case 17: Formattata += ColoriNumeri.TestoColorato("seven", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DAK); break;
				case 18: Formattata += ColoriNumeri.TestoColorato("eigh", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DAK); break;
				case 19: Formattata += ColoriNumeri.TestoColorato("nine", ColoriNumeri.CIFRA_UK); Formattata += ColoriNumeri.TestoColorato("teen", ColoriNumeri.CIFRA_DAK); break;
			}
		}
		return Formattata;
	}
	/// <summary>
	/// Takes the two-digit remainder so that a single hundred reads a hundred when nothing follows
	/// (100, or 100000 as a hundred thousand) and one hundred before a remainder (101).
	/// </summary>
	private static string StringaCentinaiaFormattata(int Valore, int ValoreDaU, int QualePeriodo)
	{
		string Parola = strCentinaia[Valore];
		// For hundreds digit 1, this replaces the table entry; other digits keep strCentinaia.
		if (Valore == 1) if (ValoreDaU == 0) Parola = "a hundred"; else Parola = "one hundred";
		string Formattata = "";
		switch (TipoColore)
		{
			case COLORI_ABACO.COLORE_UNICO: Formattata = ColoriNumeri.TestoColorato(Parola, ColoriNumeri.GRIGIO); break;
			case COLORI_ABACO.COLORATO_PERIODI: Formattata = ColoriNumeri.TestoColorato(Parola, ColoriNumeri.COLORI_PERIODI[QualePeriodo]); break;
			case COLORI_ABACO.COLORATO_CIFRE: Formattata = StringaFormattataCentinaiaColoreCifre(Parola, QualePeriodo); break;
		}
		Formattata += " ";
		return Formattata;
	}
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
	/// Fixed word for a period equal to 1, followed by a trailing space.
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
		Formattata += " ";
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
}
