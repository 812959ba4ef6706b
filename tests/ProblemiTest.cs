/*
 * Generates word problems by calling each ProblemaN.GeneraProblema through reflection, then checks
 * the shared ValoriComuni fields they fill: problem text, input type, button labels, and the index
 * or value of the correct answer. Several tests parse the Italian text with regular expressions to
 * rebuild the fish counts and the question, then check that the stored answer agrees. Generation
 * is random, so every check repeats hundreds of times. The last test measures how often shuffled
 * orders come out over 40000 draws.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static ValoriComuni.TipoInput;

public class ProblemiTest
{
    /// <summary>
    /// The limit is set and all three labels are cleared before generating. A label left over from
    /// an earlier problem therefore cannot slip past the empty-label check.
    /// </summary>
    private static void Genera(int problema, int limite)
    {
        ValoriComuni.numeroMassimo = limite;
        ValoriComuni.testoPulsante0 = ValoriComuni.testoPulsante1 = ValoriComuni.testoPulsante2 = null;
        // The class is looked up by name, Problema1 to Problema19, and GeneraProblema is invoked
        // as a static method with no arguments.
        typeof(ValoriComuni).Assembly.GetType("Problema" + problema).GetMethod("GeneraProblema").Invoke(null, null);
    }

    private static string[] Etichette => new[] { ValoriComuni.testoPulsante0, ValoriComuni.testoPulsante1, ValoriComuni.testoPulsante2 };

    /// <summary>
    /// For button problems, risposta is the index of the correct label.
    /// </summary>
    private static string Giusta => Etichette[ValoriComuni.risposta];

    // quanti pesciolini di ogni colore dice la prima frase
    private static Dictionary<string, int> Conteggi(string testo) => Regex.Matches(testo.Split('\n')[0], @"(\d+) (?:pesciolini )?([a-z]+)")
        .ToDictionary(m => m.Groups[2].Value, m => int.Parse(m.Groups[1].Value));

    [Fact]
    public void OgniTipoEstraeSoloISuoiProblemi()
    {
        // Opening option 1 of the Entro20 menu creates the GestioneEsercizi object used below.
        Gioco.ApriEsercizio("Entro20", 1);
        // Ranges per exercise type: type 1 draws problems 1 to 9, type 2 draws 10 to 13, type 3
        // draws 14 to 19, and type 4 draws all of 1 to 19.
        var attesi = new Dictionary<int, IEnumerable<int>>
        {
            [1] = Enumerable.Range(1, 9), [2] = Enumerable.Range(10, 4), [3] = Enumerable.Range(14, 6), [4] = Enumerable.Range(1, 19),
        };
        foreach ((int tipo, IEnumerable<int> problemi) in attesi)
        {
            ValoriComuni.numeroEsercizio = tipo;
            string log = Utilita.Stampato(() => { for (int i = 0; i < 400; i++) Gioco.Gestione.GeneraEsercizio(); });
            // Depends on generation printing ProblemaN. Distinct and OrderBy reduce the log to the
            // sorted set of numbers, which must equal the expected range exactly.
            Assert.Equal(problemi, Regex.Matches(log, @"Problema(\d+)").Select(m => int.Parse(m.Groups[1].Value)).Distinct().OrderBy(n => n));
        }
    }

    [Fact]
    public void RispostaEPulsantiCoerentiInOgniProblema()
    {
        foreach (int limite in new[] { 10, 20 })
            for (int problema = 1; problema <= 19; problema++)
                for (int i = 0; i < 300; i++)
                {
                    Genera(problema, limite);
                    Assert.False(string.IsNullOrWhiteSpace(ValoriComuni.testoProblema));
                    // Numeric answers are typed in, so only their range is checked, 0 up to the
                    // limit.
                    if (ValoriComuni.tipoInput == inputNumerico)
                    {
                        Assert.InRange(ValoriComuni.risposta, 0, limite);
                        continue;
                    }
                    // Button problems must have a valid index, and non-empty, distinct labels on
                    // the two or three buttons in use.
                    string[] etichette = Etichette.Take(ValoriComuni.tipoInput == duePulsanti ? 2 : 3).ToArray();
                    Assert.InRange(ValoriComuni.risposta, 0, etichette.Length - 1);
                    Assert.All(etichette, e => Assert.False(string.IsNullOrEmpty(e)));
                    Assert.Equal(etichette.Length, etichette.Distinct().Count());
                }
    }

    [Fact]
    public void LeRisposteSeguonoIlTesto()
    {
        for (int i = 0; i < 300; i++)
        {
            Genera(1, 20);
            var conteggi = Conteggi(ValoriComuni.testoProblema);
            // Problem 1 asks for one colour's count. The correct label must equal the number the
            // first sentence gives for that colour.
            string chiesti = Regex.Match(ValoriComuni.testoProblema, @"Quanti sono i pesciolini (\w+)\?").Groups[1].Value;
            Assert.Equal(conteggi[chiesti].ToString(), Giusta);

            Genera(2, 20);
            // Problem 2 gives a number and asks which fish have it. The colour in the correct
            // label must have that count.
            int numero = int.Parse(Regex.Match(ValoriComuni.testoProblema, @"che sono (\d+)\?").Groups[1].Value);
            Assert.Equal(numero, Conteggi(ValoriComuni.testoProblema)[Giusta]);

            Genera(14, 20);
            conteggi = Conteggi(ValoriComuni.testoProblema);
            string regalati = Regex.Match(ValoriComuni.testoProblema, @"regala a Sivia i pesciolini (\w+)").Groups[1].Value;
            // Problem 14: the answer is the total minus the colour given away. For example, 5 red
            // and 3 blue with the red given away leaves 3.
            Assert.Equal(conteggi.Values.Sum() - conteggi[regalati], ValoriComuni.risposta);

            Genera(9, 20);
            // Labels here include the pesciolini prefix, so the two liked colours get the prefix
            // added before comparing.
            string[] graditi = Regex.Match(ValoriComuni.testoProblema, @"con quelli (\w+) e con quelli (\w+)").Groups.Values.Skip(1).Select(g => "pesciolini " + g.Value).ToArray();
            if (ValoriComuni.testoProblema.Contains("Con quali di questi pesci")) Assert.Contains(Giusta, graditi);
            if (ValoriComuni.testoProblema.Contains("fanno paura ai")) Assert.DoesNotContain(Giusta, graditi);
        }
    }

    [Fact]
    public void IConfrontiSeguonoINumeri()
    {
        for (int i = 0; i < 500; i++)
        {
            Genera(10, 20);
            Dictionary<string, int> n = Conteggi(ValoriComuni.testoProblema);
            string domanda = ValoriComuni.testoProblema.Split('\n')[1];
            int Di(string nome) => n[nome.Replace("pesciolini ", "")];
            // Matches the two comparison phrasings, "I A sono meno/più dei B" and "Ci sono
            // meno/più A che B". The groups are rearranged into (a, verso, b) so both forms are
            // checked the same way.
            Match m = Regex.Match(domanda, @"^(?:I (.+) sono (meno|più) dei (.+)|Ci sono (meno|più) (.+) che (.+))[?.]$");
            if (m.Success)
            {
                (string a, string verso, string b) = m.Groups[1].Success ? (m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value)
                    : (m.Groups[5].Value, m.Groups[4].Value, m.Groups[6].Value);
                // Answer 0 means the statement is true. With 4 red and 7 blue, "red are fewer than
                // blue" is true, so risposta must be 0.
                bool vero = verso == "meno" ? Di(a) < Di(b) : Di(a) > Di(b);
                Assert.Equal(vero ? 0 : 1, ValoriComuni.risposta);
            }
            else if (domanda.StartsWith("Quali pesci"))
            {
                // A question with meno or minore expects the colour with the smallest count;
                // otherwise it expects the largest.
                bool meno = domanda.Contains("meno") || domanda.Contains("minore");
                Assert.Equal(meno ? n.Values.Min() : n.Values.Max(), Di(Giusta));
            }
            else
            {
                // The remaining form asks whether one colour is more or less. Di più is correct
                // exactly when that colour's count equals the maximum.
                string pesce = Regex.Match(domanda, @"^I (.+) sono di più o di meno\?$").Groups[1].Value;
                Assert.Equal(Di(pesce) == n.Values.Max() ? "Di più" : "Di meno", Giusta);
            }
        }
    }

    [Fact]
    public void EsconoTutteLeDomande()
    {
        // Only one of the 300 draws has to produce the three-button form of problem 13.
        Assert.Contains(Enumerable.Range(0, 300), _ => { Genera(13, 20); return ValoriComuni.tipoInput == trePulsanti; });
        // treScelte proves the three-choice form of problem 11 came up at least once, so the check
        // inside the loop actually ran.
        bool treScelte = false;
        for (int i = 0; i < 300; i++)
        {
            Genera(11, 20);
            if (ValoriComuni.tipoInput != trePulsanti) continue;
            treScelte = true;
            Dictionary<string, int> n = Conteggi(ValoriComuni.testoProblema);
            Assert.Equal(ValoriComuni.testoProblema.Contains("meno di tutti") ? n.Values.Min() : n.Values.Max(), n[Giusta.Replace("pesciolini ", "")]);
        }
        Assert.True(treScelte);

        bool suSilvia = false;
        for (int i = 0; i < 300; i++)
        {
            Genera(7, 20);
            string[] righe = ValoriComuni.testoProblema.Split('\n');
            // Problem 7: take Luca's three colours from the first line, remove the one he gives
            // Silvia and add the one he receives. That gives what he holds after the swap.
            var luca = Regex.Match(righe[0], @"pesciolini (\w+), (\w+) e (\w+)\.").Groups.Values.Skip(1).Select(g => g.Value).ToList();
            Match scambio = Regex.Match(righe[2], @"Silvia i pesciolini (\w+), ricevendone in cambio i pesciolini (\w+)");
            luca.Remove(scambio.Groups[1].Value);
            luca.Add(scambio.Groups[2].Value);
            string chiesti = Regex.Match(righe[3], @"pesciolini (\w+)").Groups[1].Value;
            suSilvia |= righe[3].Contains("Silvia");
            // The answer is 0 when Luca holds the asked colour and the question is about Luca, or
            // lacks it and the question is about Silvia. For example, if Luca traded red for blue
            // and is asked about blue, the answer is 0.
            Assert.Equal(luca.Contains(chiesti) != righe[3].Contains("Silvia") ? 0 : 1, ValoriComuni.risposta);
        }
        // suSilvia proves the Silvia phrasing appeared at least once.
        Assert.True(suSilvia);
    }

    [Fact]
    public void IMescolamentiSonoAllaPari()
    {
        // Each CaricaStringhe call reshuffles the fish names. The accepted bands bracket 1/6 ≈
        // 0.167 for the first name and 1/19 ≈ 0.053 for the first number.
        int verdiPrimi = 0, trePrimo = 0;
        for (int i = 0; i < 40000; i++)
        {
            Stringhe.CaricaStringhe();
            if (Stringhe.nomePesci[0] == "pesciolini verdi") verdiPrimi++;
            if (Numeri.NumeriInteriMescolati(2, 20, 3)[0] == 3) trePrimo++;
        }
        Assert.InRange(verdiPrimi / 40000.0, 0.15, 0.185);   // uno su sei
        Assert.InRange(trePrimo / 40000.0, 0.046, 0.06);     // uno su diciannove
    }
}
