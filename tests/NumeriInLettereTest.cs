/*
 * Checks the Italian and English number-to-words converters, and duration formatting in Formati.
 * For the converters it tests both the plain words and the colour tags wrapped around each piece.
 * The format is static state set through ImpostaFormato. Several tests therefore convert a
 * million-range number or call the unformatted form first, then check that the next formatted call
 * still uses the chosen colouring. The regex <[^>]*> strips tags to recover the bare words.
 */
using System.Text.RegularExpressions;
using Xunit;
using static Aritmetica_Enum;

public class DaCifreALettereTest
{
    [Fact]
    public void ColoraOgniPeriodoDelSuoColore()
    {
        DaCifreALettere.ImpostaFormato(COLORI_ABACO.COLORATO_PERIODI, true);
        string lettere = DaCifreALettere.NumeroInLettere(21003);

        // With COLORATO_PERIODI, every piece of the thousands period of 21003 gets one colour and
        // the units period gets another. The space after mila separates the two periods.
        Assert.Contains("<#E2BD00>vent</color><#E2BD00>uno</color><#E2BD00>mila</color> ", lettere);
        Assert.EndsWith("<#0022AD>tre</color>", lettere);
        // With tags removed the result is ventunomila tre. A thousands period of one reads mille,
        // as in mille tre for 1003.
        Assert.Equal("ventunomila tre", Regex.Replace(lettere, "<[^>]*>", ""));
        Assert.Equal("mille tre", Regex.Replace(DaCifreALettere.NumeroInLettere(1003), "<[^>]*>", ""));
    }

    [Fact]
    public void IlFormatoSceltoRestaDopoMilioniEAudio()
    {
        DaCifreALettere.ImpostaFormato(COLORI_ABACO.COLORATO_CIFRE, true);
        // A million-range number and an unformatted call run in between. The following 2003 must
        // still end with the units colour CIFRA_U.
        DaCifreALettere.NumeroInLettere(2000000);
        DaCifreALettere.NumeroInLettereNonFormattato(5);

        string lettere = DaCifreALettere.NumeroInLettere(2003);
        Assert.EndsWith(ColoriNumeri.CIFRA_U + "tre</color>", lettere);
        Assert.Equal("duemila tre", Regex.Replace(lettere, "<[^>]*>", ""));
    }

    [Fact]
    public void NonFormattatoDaLeSoleParole()
    {
        DaCifreALettere.ImpostaFormato(COLORI_ABACO.COLORATO_CIFRE, true);

        // The unformatted form joins the words with no space, so 1001 becomes milleuno, while the
        // formatted 1003 gives mille tre.
        Assert.Equal("zero", DaCifreALettere.NumeroInLettereNonFormattato(0));
        Assert.Equal("diciotto", DaCifreALettere.NumeroInLettereNonFormattato(18));
        Assert.Equal("milleuno", DaCifreALettere.NumeroInLettereNonFormattato(1001));
        Assert.Equal("duemilaquattrocentoventotto", DaCifreALettere.NumeroInLettereNonFormattato(2428));
    }
}

public class FromNumberToLettersTest
{
    private static string Parole(long n)
    {
        FromNumberToLetters.ImpostaFormato(COLORI_ABACO.COLORE_UNICO, true);
        // Tags are removed, runs of spaces are collapsed and the ends are trimmed. Only the words
        // are compared, such as the and in twenty-one thousand and three.
        return Regex.Replace(Regex.Replace(FromNumberToLetters.NumeroInLettere(n), "<[^>]*>", ""), " +", " ").Trim();
    }

    [Fact]
    public void ScriveINumeriInInglese()
    {
        Assert.Equal("zero", Parole(0));
        Assert.Equal("fifteen", Parole(15));
        Assert.Equal("a hundred", Parole(100));
        Assert.Equal("three hundred and forty-two", Parole(342));
        Assert.Equal("twenty-one thousand and three", Parole(21003));
        Assert.Equal("one thousand and one", Parole(1001));
    }

    [Fact]
    public void IlColorePerCifreRestaDopoIMilioni()
    {
        FromNumberToLetters.ImpostaFormato(COLORI_ABACO.COLORATO_CIFRE, true);
        FromNumberToLetters.NumeroInLettere(2000000);

        // The million-range conversion must not leave the per-digit colouring switched off for the
        // next small number.
        Assert.Contains(ColoriNumeri.CIFRA_U + "three</color>", FromNumberToLetters.NumeroInLettere(3));
    }
}

public class FormatiTest
{
    [Fact]
    public void DurateInMinutiSecondiECentesimi()
    {
        // 125.5 s is 2 minutes and 5.5 s. It shows as 2'   05" with the half second dropped and
        // the seconds padded to two digits. Below a minute the minutes part is left out. The MSC
        // form adds hundredths, so 65.25 ends in 25c.
        Assert.Equal("2'   05\"", Formati.DurataFormattataMS(125.5f));
        Assert.Equal("09\"", Formati.DurataFormattataMS(9f));
        Assert.Equal("1'   05\"   25c", Formati.DurataFormattataMSC(65.25f));
    }
}
