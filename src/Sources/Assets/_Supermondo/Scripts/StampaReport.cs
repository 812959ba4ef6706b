/*
 * Builds a PDF report in the report folder and opens it with the program the shell associates with
 * the file. Three flows share one setup. StampaDocumentoTesto prints the lines queued with
 * InserisciRigaReport. StampaTabellaImmagini lays the temporary folder's PNG files out in a grid.
 * CreaPDF leaves the document open so callers can add text and a custom table before
 * CompletaDocumento closes it. Each flow first fetches the folder paths, then derives the date, a
 * free file name and, if asked, the right/wrong counts, and writes the title, date and counts
 * before the body.
 */
using UnityEngine;
using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using Font = iTextSharp.text.Font;

public class StampaReport : MonoBehaviour {


    [Header("Titolo: Inserire la key ")]
    [SerializeField] private string TitoloAttivita = "Titolo dell'attività";
    private string SottoTitolo = "";
    /// <summary>
    /// Lines stay here after printing until SvuotaArrayReport is called, so printing twice repeats
    /// them.
    /// </summary>
    private List<string> ListaRighe = new List<string>();

    private string NomeCartellaFileTemporanei;
    private string NomeCartellaReport;

    private string NomeFile;
    /// <summary>
    /// Created by CreaDocumento and left open between CreaPDF and CompletaDocumento.
    /// </summary>
    private Document MioPdf;
    private DateTime Oggi;
    private string DataOdierna;
    private string EsattiErrati;

    private BaseFont MioFontDiBase;
    private Font FontTitolo;
    private Font FontSottoTitolo;
    private Font FontTabella;
    private Font FontIntestazioneTabella;
    /// <summary>
    /// Built by PreparaTabella and the InserisciCella methods; only CompletaDocumento adds it to
    /// the document.
    /// </summary>
    private PdfPTable TabellaPersonale;

    public void SetSottoTitolo(string strSottoTitolo)
    {
        SottoTitolo = strSottoTitolo;
    }

    public void StampaDocumentoTesto(bool SeEsattiErrati)
    {
        RecuperaNomiCartelle();
        RicavaDati(SeEsattiErrati);
        CreaPDFTesto(SeEsattiErrati);
    }

    public void StampaTabellaImmagini(bool SeEsattiErrati, int QuanteColonne)
    {
        RecuperaNomiCartelle();
        RicavaDati(SeEsattiErrati);
        CreaPDFImmagini(SeEsattiErrati, QuanteColonne);
    }

    private void CreaPDFImmagini(bool SeEsattiErrati, int QuanteColonne)
    {
        PreparaDocumento(SeEsattiErrati);

        // Creo Tabella
        PdfPTable Tabella = new PdfPTable(QuanteColonne);
        Tabella.TotalWidth = 550f;

        // Lettura file
        DirectoryInfo Selected_Directory = new DirectoryInfo(NomeCartellaFileTemporanei);
        int ConteggioCelle = 0;
        foreach (var fichero in Selected_Directory.GetFiles("*.png"))
        {
            iTextSharp.text.Image MiaImmagine = iTextSharp.text.Image.GetInstance(fichero.FullName);
            Tabella.AddCell(MiaImmagine);
            ConteggioCelle++;
        }

        // A partial last row gets blank cells: 7 images in 3 columns give 7 % 3 = 1, so 3 blanks
        // are appended, two of which complete the third row.
        if (ConteggioCelle % QuanteColonne != 0)
        {
            for (int VuoteDiTroppo = 1; VuoteDiTroppo <= QuanteColonne; VuoteDiTroppo++)
            {
                Tabella.AddCell(new Paragraph("    "));
            }
        }

        // Inserisco la tabella nel documento pdf
        MioPdf.Add(Tabella);
        // Chiudo il documento
        MioPdf.Close();
        // Visualizzo il documento
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(NomeFile) { UseShellExecute = true });

    }

    /// <summary>
    /// Fonts must be set before the title uses them, and the document must be open before anything
    /// is added. The counts line is written only when requested, and a blank paragraph then spaces
    /// the body.
    /// </summary>
    private void PreparaDocumento(bool SeEsattiErrati)
    {
        ImpostaFont();
        CreaDocumento();
        InserisciTitolo();
        MioPdf.Add(new Paragraph(DataOdierna));
        if (SeEsattiErrati)
        {
            MioPdf.Add(new Paragraph(EsattiErrati));
        }
        MioPdf.Add(new Paragraph("    "));
    }

    private void CreaPDFTesto(bool SeEsattiErrati)
    {
        PreparaDocumento(SeEsattiErrati);
        InserisciRighe();
        MioPdf.Close();
        // The document is closed before it is opened, so the file on disk is complete.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(NomeFile) { UseShellExecute = true });
    }

    private void ImpostaFont()
    {
        // Built-in Helvetica with Windows-1252 encoding, not embedded in the file.
        MioFontDiBase = BaseFont.CreateFont("Helvetica", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);

        FontTitolo = new Font(MioFontDiBase, 20, Font.ITALIC, BaseColor.Red);
        FontSottoTitolo = new Font(MioFontDiBase, 16, Font.ITALIC, BaseColor.Red);
        FontTabella = new Font(MioFontDiBase, 12, Font.NORMAL, BaseColor.DarkGray);
        FontIntestazioneTabella = new Font(MioFontDiBase, 12, Font.BOLD, BaseColor.DarkGray);
    }


    private void CreaDocumento()
    {
        // A4 page with margins of 10 left, 5 right, 5 top and 0 bottom points.
        MioPdf = new Document(PageSize.A4, 10f, 5f, 5f, 0f);
        try
        {
            PdfWriter.GetInstance(MioPdf, new FileStream(NomeFile, FileMode.Create));
        }
        catch (Exception ex)
        {
            Debug.Log(ex.ToString());
            throw;   // senza file il report non si scrive e non si apre
        }
        MioPdf.Open();
    }

    private void InserisciTitolo()
    {
        Paragraph paragraph = new Paragraph(TitoloAttivita, FontTitolo);
        paragraph.Alignment = Element.ALIGN_CENTER;
        MioPdf.Add(paragraph);

        // An empty subtitle, the default, writes no second heading.
        if(SottoTitolo != "")
        {
            Paragraph paragraph2 = new Paragraph(SottoTitolo, FontSottoTitolo);
            paragraph2.Alignment = Element.ALIGN_CENTER;
            MioPdf.Add(paragraph2);
        }

    }

    private void InserisciRighe()
    {
        for (int i = 0; i < ListaRighe.Count; i++)
        {
            MioPdf.Add(new Paragraph(ListaRighe[i]));
        }
    }

    public void InserisciRigaReport(string StringaRiga)
    {
        ListaRighe.Add(StringaRiga);
    }

    public void SvuotaArrayReport()
    {
        ListaRighe.Clear();
    }

    private void RecuperaNomiCartelle()
    {
        GestoreCartelle.GestisciCartelle();
        NomeCartellaFileTemporanei = GestoreCartelle.GetPathCartellaFileTemporanei();
        NomeCartellaReport = GestoreCartelle.GetPathCartellaReport();
    }

    private void RicavaDati(bool SeEsattiErrati)
    {
        Oggi = DateTime.Today;
        // Long date in the current culture's format, printed under the title.
        DataOdierna = Oggi.ToString("D");
        // Oggi must be set first, because the file name is built from it.
        NomeFile = RicavaNomeFile();
        if(SeEsattiErrati)
        {
            EsattiErrati = RicavaEsattiErrati();
        }
    }

    private string RicavaNomeFile()
    {
        string FileDaRitornare = "";

        string NomeFileProvvisorio;
        int numeroFile = 1;
        string strNumeroFile;
        // Names follow year_month_day_n.pdf, with no zero padding and n starting at 1.
        NomeFileProvvisorio = Oggi.Year.ToString() + "_" + Oggi.Month.ToString() + "_" + Oggi.Day.ToString() + "_";
        strNumeroFile = numeroFile.ToString();
        NomeFileProvvisorio = NomeFileProvvisorio + strNumeroFile + ".pdf";
        FileDaRitornare = System.IO.Path.Combine(NomeCartellaReport, NomeFileProvvisorio);

        // Increments n until the name is free: if _1 and _2 already exist for the day, the report
        // becomes _3.
        while (File.Exists(FileDaRitornare))
        {
            numeroFile++;
            NomeFileProvvisorio = Oggi.Year.ToString() + "_" + Oggi.Month.ToString() + "_" + Oggi.Day.ToString() + "_";
            strNumeroFile = numeroFile.ToString();
            NomeFileProvvisorio = NomeFileProvvisorio + strNumeroFile + ".pdf";
            FileDaRitornare = System.IO.Path.Combine(NomeCartellaReport, NomeFileProvvisorio);
        }

        return FileDaRitornare;

    }

    private string RicavaEsattiErrati()
    {
        // Reads the counts from the scene object named EsattoErrato and gives text such as "Esatti
        // 5 - Errati 2".
        EsattoErrato script_Esatto = GameObject.Find("EsattoErrato").GetComponent<EsattoErrato>();
        int conteggioEsatti = script_Esatto.GetConteggioEsatti();
        int conteggioErrati = script_Esatto.GetConteggioErrati();

        string Esatti = "Esatti ";
        string Errati = "Errati ";

        return Esatti + conteggioEsatti.ToString() + " - " + Errati + conteggioErrati.ToString();
    }

    /// <summary>
    /// Starts a custom report and leaves it open. Call PreparaTabella next, then add cells or text,
    /// then CompletaDocumento. The table fonts are set here, so cells need this call first.
    /// </summary>
    public void CreaPDF(bool SeEsattiErrati)
    {
        RecuperaNomiCartelle();
        RicavaDati(SeEsattiErrati);
        PreparaDocumento(SeEsattiErrati);
    }

    public void PreparaTabella(int QuanteColonne, float[] LarghezzaColonne)
    {
        TabellaPersonale = new PdfPTable(QuanteColonne);
        // Widths are relative, one per column: {1, 3} makes the second column three times as wide
        // as the first.
        TabellaPersonale.SetWidths(LarghezzaColonne);
    }

    public void InserisciStringaTesto(string Stringa)
    {
        MioPdf.Add(new Paragraph(Stringa));
    }

    public void InserisciCellaTesto(string Stringa, bool Grassetto = false )
    {
        Paragraph ParagrafoTabella = new Paragraph(Stringa, FontTabella);

        // Bold swaps in the header font in place of the normal table font.
        if (Grassetto == true)
        {
            ParagrafoTabella = new Paragraph(Stringa, FontIntestazioneTabella);
        }

        TabellaPersonale.AddCell(ParagrafoTabella);
    }

    public void InserisciCellaTestoCentrato(string Stringa, bool Grassetto = false)
    {
        Paragraph ParagrafoTabella = new Paragraph(Stringa, FontTabella);

        if (Grassetto == true)
        {
            ParagrafoTabella = new Paragraph(Stringa, FontIntestazioneTabella);
        }

        // Wrapping the paragraph in a PdfPCell lets the cell itself carry the horizontal and
        // vertical centering.
        PdfPCell ParagrafoCentrato = new PdfPCell(ParagrafoTabella);
        ParagrafoCentrato.HorizontalAlignment = Element.ALIGN_CENTER;
        ParagrafoCentrato.VerticalAlignment = Element.ALIGN_MIDDLE;

        TabellaPersonale.AddCell(ParagrafoCentrato);
    }

    public void CompletaDocumento()
    {
        // The table must be added before closing, because closing writes the file.
        MioPdf.Add(TabellaPersonale);
        MioPdf.Close();
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(NomeFile) { UseShellExecute = true });
    }

}
