/*
 * Runs the exercise scene by picking a problem generator at random, showing its text, setting up
 * the matching answer input, checking the child's answers and collecting one report record per
 * solved problem for a PDF. Generators communicate only through static fields on ValoriComuni
 * (text, correct answer, input type, button labels), so GenerazioneEsercizio must run before
 * CompletaCaricamento reads them. Control flows GeneraEsercizio → ReimpostaOggetti →
 * CaricaProblema → CompletaCaricamento → CaricaTipoInput, then waits for ConfermaPulsante or
 * Conferma. A correct answer stores a record and enables Avanti, which starts the cycle again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GestioneEsercizi : MonoBehaviour
{
    #region inspector

    [SerializeField] InputNumerico inputNumerico;
    [SerializeField] TMP_InputField inputFieldNumero;
    [SerializeField] EsattoErrato mioEsattoErrato;
    [SerializeField] StampaReport MioStampaReport;

    [SerializeField] Button buttonAvanti;
    [SerializeField] Button buttonConferma;
    [SerializeField] Button buttonElimina;
    [SerializeField] GameObject oggConferma;
    [SerializeField] GameObject oggElimina;

    /// <summary>
    /// Fish groups; each is sized to ValoriComuni.numeroMassimo on Start and sent back to its start
    /// position for each new problem.
    /// </summary>
    [SerializeField] Pesci[] pesci;

    [SerializeField] ReportEsercizio ReportCorrente;
    [SerializeField] TMP_Text testoProblema;

    [SerializeField] GameObject pannelloInputNumerico;
    [SerializeField] GameObject duePulsanti;
    [SerializeField] GameObject trePulsanti;

    [SerializeField] GameObject panelTastieraNumerica;

    /// <summary>
    /// Indices 0-1 belong to the two-button layout and 2-4 to the three-button layout; the handlers
    /// below rely on this split.
    /// </summary>
    [SerializeField] Button[] pulsantiRisposta;
    [SerializeField] TMP_Text[] testoPulsantiRisposta;

    #endregion

    /// <summary>
    /// Wrong attempts on the current problem; reset in ReimpostaOggetti and copied into the report
    /// when the problem is solved.
    /// </summary>
    private int numeroErroriProblema;

    /// <summary>
    /// Finished records, one per solved problem, in the order solved; AvviaStampa prints them as
    /// table rows.
    /// </summary>
    List<ReportEsercizio> ListaReport = new List<ReportEsercizio>();

    void Awake()
    {
        ImpostazioniIniziali();
    }

    void Start()
    {
        mioEsattoErrato.Resetta();
        // Hides the fish beyond the current maximum before the first problem is generated.
        for (int i = 0; i < pesci.Length; i++)
            pesci[i].RidimensionaArray();
        StartCoroutine(AvviaGeneraEsercizio());
    }

    private void OnDisable()
    {
        SintesiVocale.InterrompiRiproduzione();
    }
    private void ImpostazioniIniziali()
    {
         MioStampaReport.SetSottoTitolo(ValoriComuni.sottotitolo);
        SintesiVocale.CreaVoce();

        buttonAvanti.interactable = false;
    }
    public void Avanti()
    {
        // Disabled until the next correct answer, so a double tap cannot skip a problem.
        buttonAvanti.interactable = false;
        StartCoroutine(AvviaGeneraEsercizio());
    }

    #region GeneraEsercizio

    IEnumerator AvviaGeneraEsercizio()
    {
        yield return new WaitForSeconds(0.3f);
        GeneraEsercizio();
    }
    public void GeneraEsercizio()
    {
        ReimpostaOggetti();
        CaricaProblema();
    }

    private void ReimpostaOggetti()
    {
        // A new problem starts with zero errors and every input panel hidden; CaricaTipoInput
        // re-enables only the one it needs.
        numeroErroriProblema = 0;

        for (int i = 0; i < pesci.Length; i++)
            pesci[i].PortaInPosizionePartenza();

        pannelloInputNumerico.SetActive(false);
        duePulsanti.SetActive(false);
        trePulsanti.SetActive(false);

    }

    private void CaricaProblema()
    {
        SintesiVocale.InterrompiRiproduzione();

        int numEsercizio = ValoriComuni.numeroEsercizio;

        // Mixed mode: Random.Range with int arguments excludes the upper bound, so this picks type
        // 1, 2 or 3.
        if (ValoriComuni.numeroEsercizio == 4)  // Misto
            numEsercizio = UnityEngine.Random.Range(1, 4);

        int num = 0;
        // Each type maps to a band of generator numbers, upper bound excluded: type 1 → 1..9, type
        // 2 → 10..13, type 3 → 14..19. Type 3 drawing 17, for example, loads Problema17.
        switch (numEsercizio)  // prime tre tipologie di problema.
        {
            case 1:
                num = UnityEngine.Random.Range(1, 10);
                break;
            case 2:
                num = UnityEngine.Random.Range(10, 14);
                break;
            case 3:
                num = UnityEngine.Random.Range(14, 20);
                break;
        }

        // The generator class is found by name, so each ProblemaN class must exist in this
        // assembly with a public GeneraProblema method.
        string nomeClasse = "Problema" + num.ToString().Trim();
        Debug.Log (nomeClasse);
        RichiamaMetodo(nomeClasse, "GeneraProblema");

        StartCoroutine(CompletaCaricamento());

    }

    private void RichiamaMetodo(string nomeClasse, string nomeMetodo)
    {
    // Looks the type up by its full name in the running assembly, creates an instance with its
    // parameterless constructor and invokes the method with no arguments; for a static method,
    // such as GeneraProblema in the generators, the instance is not used.
    Type tipoClasse = Assembly.GetExecutingAssembly().GetType(nomeClasse);
    MethodInfo metodo = tipoClasse.GetMethod(nomeMetodo);
    object istanza = Activator.CreateInstance(tipoClasse);
    metodo.Invoke(istanza, null);
    }

    IEnumerator CompletaCaricamento()
    {
        // Waits until the end of the frame before reading the text and input type the generator
        // wrote to ValoriComuni.
        yield return new WaitForEndOfFrame();

        testoProblema.text = ValoriComuni.testoProblema;
        CaricaTipoInput();
    }
    #endregion

    #region InputLoad
    private void CaricaTipoInput()
    {
        switch (ValoriComuni.tipoInput)
        {
            case ValoriComuni.TipoInput.inputNumerico:
                ImpostaInputnumerico();
                break;

            case ValoriComuni.TipoInput.duePulsanti:
                ImpostaDuePulsanti();
                break;

            case ValoriComuni.TipoInput.trePulsanti:
                ImpostaTrePulsanti();
                break;
        }
    }

    private void ImpostaInputnumerico()
    {
        pannelloInputNumerico.SetActive(true);

        // Clears the previous answer and its green or red feedback colour, then unlocks the field
        // that a correct answer made read-only.
        inputFieldNumero.text = "";
        inputFieldNumero.image.color = Color.white;
        inputFieldNumero.readOnly = false;

        panelTastieraNumerica.SetActive(true);

        oggConferma.SetActive(true);
        buttonConferma.interactable = true;

        oggElimina.SetActive(true);
        buttonElimina.interactable = true;

        inputFieldNumero.Select();
    }

    private void ImpostaDuePulsanti()
    {
        duePulsanti.SetActive(true);

        // Two-button layout uses indices 0 and 1; labels come from the generator.
        testoPulsantiRisposta[0].text = ValoriComuni.testoPulsante0;
        testoPulsantiRisposta[1].text = ValoriComuni.testoPulsante1;

        for (int i = 0; i < 2; i++)
        {
            pulsantiRisposta[i].gameObject.SetActive(true);
            pulsantiRisposta[i].interactable = true;
        }

        oggConferma.SetActive(false);
        oggElimina.SetActive(false);
    }

    private void ImpostaTrePulsanti()
    {
        trePulsanti.SetActive(true);

        // Three-button layout uses indices 2 to 4, fed from the same three label fields as 0, 1
        // and 2.
        testoPulsantiRisposta[2].text = ValoriComuni.testoPulsante0;
        testoPulsantiRisposta[3].text = ValoriComuni.testoPulsante1;
        testoPulsantiRisposta[4].text = ValoriComuni.testoPulsante2;

        for (int i = 2; i < 5; i++)
        {
            pulsantiRisposta[i].gameObject.SetActive(true);
            pulsantiRisposta[i].interactable = true;
        }

        oggConferma.SetActive(false);
        oggElimina.SetActive(false);
    }
    #endregion

    #region Conferma - AggigiungiReport

    /// <summary>
    /// risposta is the button's index within its own layout, 0-based; in the three-button layout it
    /// is shifted by 2 to reach the array, so button 1 there is index 3.
    /// </summary>
    public void ConfermaPulsante(int risposta)
    {
        if (risposta == ValoriComuni.risposta)
        {
            mioEsattoErrato.Esatto(false, false);

            switch (ValoriComuni.tipoInput)
            {
                case ValoriComuni.TipoInput.duePulsanti:
                    ReportCorrente.Risposta = testoPulsantiRisposta[risposta].text;

                    // The correct button stays visible but locked while its siblings are hidden,
                    // leaving only the right answer on screen.
                    pulsantiRisposta[risposta].interactable = false;
                    for (int i = 0; i < 2; i++)
                        pulsantiRisposta[i].gameObject.SetActive(risposta == i);

                    break;

                case ValoriComuni.TipoInput.trePulsanti:
                    ReportCorrente.Risposta = testoPulsantiRisposta[risposta + 2].text;

                    pulsantiRisposta[risposta + 2].interactable = false;
                    for (int i = 2; i < 5; i++)
                        pulsantiRisposta[i].gameObject.SetActive((risposta + 2) == i);

                    break;
            }

            AggiungiRecordReport();
            StartCoroutine(AttivaAvanti());
        }

        else
        {
            mioEsattoErrato.Errato();
            numeroErroriProblema++;

            // Wrong answers are joined with " - ", so wrong choices "5" then "7" give "5 - 7";
            // this needs DescrErrori reset to "" after each record.
            if (ReportCorrente.DescrErrori != "")
                ReportCorrente.DescrErrori += " - ";

            switch (ValoriComuni.tipoInput)
            {
                case ValoriComuni.TipoInput.duePulsanti:
                    ReportCorrente.DescrErrori += testoPulsantiRisposta[risposta].text;
                    // Only the wrong button is locked, so the child can still try the others.
                    pulsantiRisposta[risposta].interactable = false;

                    break;

                case ValoriComuni.TipoInput.trePulsanti:
                    ReportCorrente.DescrErrori += testoPulsantiRisposta[risposta + 2].text;
                    pulsantiRisposta[risposta + 2].interactable = false;

                    break;
            }

        }
    }

    /// <summary>
    /// Copies the current record into a new ReportEsercizio component added to this GameObject,
    /// then clears the current record so the next problem starts with empty fields.
    /// </summary>
    private void AggiungiRecordReport()
    {
        ReportCorrente.Consegna = testoProblema.text;
        ReportCorrente.NumeroErrori = numeroErroriProblema.ToString().Trim();

        ListaReport.Add(gameObject.AddComponent<ReportEsercizio>());

        ListaReport[ListaReport.Count - 1].Consegna = ReportCorrente.Consegna;
        ListaReport[ListaReport.Count - 1].Risposta = ReportCorrente.Risposta;
        ListaReport[ListaReport.Count - 1].NumeroErrori = ReportCorrente.NumeroErrori;
        ListaReport[ListaReport.Count - 1].DescrErrori = ReportCorrente.DescrErrori;

        ReportCorrente.Consegna = "";
        ReportCorrente.Risposta = "";
        ReportCorrente.NumeroErrori = "";
        ReportCorrente.DescrErrori = "";
    }

    #endregion
    public void Conferma()
    {
        string strRisposta = inputFieldNumero.text.Trim();

        // An empty field does nothing: no error is counted and nothing is logged.
        if (strRisposta.Length > 0)
        {
            if (int.Parse(strRisposta) == ValoriComuni.risposta)
            {
                mioEsattoErrato.Esatto(false, false);
                ReportCorrente.Risposta = strRisposta;

                inputFieldNumero.image.color = Colori.coloreEsatto;
                // Locks every input on a correct answer so it cannot be submitted twice.
                buttonConferma.interactable = false;
                buttonElimina.interactable = false;
                inputFieldNumero.readOnly = true;

                panelTastieraNumerica.SetActive(false);

                AggiungiRecordReport();
                StartCoroutine(AttivaAvanti());
            }

            else
            {
                mioEsattoErrato.Errato();
                numeroErroriProblema++;

                if (ReportCorrente.DescrErrori != "")
                    ReportCorrente.DescrErrori += " - ";

                ReportCorrente.DescrErrori += strRisposta;
                inputFieldNumero.image.color = Colori.coloreErrato;
            }
        }
    }

    IEnumerator AttivaAvanti()
    {
        // Same short delay as before generation, so Avanti becomes usable only after the feedback
        // has started.
        yield return new WaitForSeconds(0.3f);

        buttonAvanti.interactable = true;
    }
    public void Cestina()
    {
        // Clears the typed answer and its red colour without changing the error count.
        inputFieldNumero.text = "";
        inputFieldNumero.Select();
        inputFieldNumero.image.color = Color.white;
    }
    #region Parla
    public void Parla()
    {
        SintesiVocale.InterrompiRiproduzione();

        SintesiVocale.Parla(testoProblema.text);
    }
    #endregion

    #region Stampa
    public void AvviaStampa()
    {
        MioStampaReport.CreaPDF(true);

        // Widths for the four columns, in header order: problem text, answer, error count, error
        // list.
        float[] dimColonne = { 400, 70, 70, 100 };
        MioStampaReport.PreparaTabella(4, dimColonne);

        MioStampaReport.InserisciCellaTestoCentrato("Problema", true);
        MioStampaReport.InserisciCellaTestoCentrato("Risposta", true);
        MioStampaReport.InserisciCellaTestoCentrato("Numero errori", true);
        MioStampaReport.InserisciCellaTestoCentrato("Descrizione errori", true);

        // One row per stored record; only the problem text is left-aligned.
        for (int i = 0; i < ListaReport.Count; i++)
        {
            MioStampaReport.InserisciCellaTesto(ListaReport[i].Consegna, false);
            MioStampaReport.InserisciCellaTestoCentrato(ListaReport[i].Risposta, false);
            MioStampaReport.InserisciCellaTestoCentrato(ListaReport[i].NumeroErrori, false);
            MioStampaReport.InserisciCellaTestoCentrato(ListaReport[i].DescrErrori, false);
        }

        MioStampaReport.CompletaDocumento();
    }
    #endregion

    #region Ricomincia
    public void Ricomincia()
    {
        // Puts the fish back without generating a new problem or touching the report.
        for (int i = 0; i < pesci.Length; i++)
            pesci[i].PortaInPosizionePartenza();
    }
    #endregion
}
