using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class GestoreCartelle 
{
    private const string NOME_CARTELLA_DATI_UTENTE = "DatiUtente";
    private const string NOME_CARTELLA_FILE_TEMPORANEI = "tmp";
    private const string NOME_CARTELLA_REPORT = "Report";
    private const string NOME_CARTELLA_FEEDBACK = "Feedback";
    
    /// <summary>
    /// These paths are fixed once, from streamingAssetsPath, and all the other folders sit inside
    /// DatiUtente.
    /// </summary>
    private static string PathCartellaDatiUtente = Path.Combine(Application.streamingAssetsPath, NOME_CARTELLA_DATI_UTENTE);
    private static string PathCartellaFileTemporanei = Path.Combine(PathCartellaDatiUtente, NOME_CARTELLA_FILE_TEMPORANEI);
    private static string PathCartellaReport = Path.Combine(PathCartellaDatiUtente, NOME_CARTELLA_REPORT);
    private static string PathCartellaFeedback = Path.Combine(PathCartellaDatiUtente, NOME_CARTELLA_FEEDBACK);

    // funzione di pubblica per controllo iniziale cartelle
    public static void GestisciCartelle()
    {
        // Folders that already exist are left as they are, so repeated calls only create what is
        // missing.
        ControllaCartelle();
    }

    // Controlla che la cartella di lavoro DatiUtente, quella della cartella dei file temporanei, della cartella report
    // e della cartella feedback esistano, se non esistono le crea.
    private static void ControllaCartelle()
    {
        
        // controlla cartella principale
        if (!Directory.Exists(PathCartellaDatiUtente))
            Directory.CreateDirectory(PathCartellaDatiUtente);
        // controlla cartella file temporanei
        if (!Directory.Exists(PathCartellaFileTemporanei))
            Directory.CreateDirectory(PathCartellaFileTemporanei);
        // controlla cartella report
        if (!Directory.Exists(PathCartellaReport))
            Directory.CreateDirectory(PathCartellaReport);
        // controlla cartella feedback
        if (!Directory.Exists(PathCartellaFeedback))
            Directory.CreateDirectory(PathCartellaFeedback);
    }  
    
    // Svuota cartella File Temporanei
    public static void EliminaFileTemporanei()
    {
        // GetFiles throws if the tmp folder does not exist yet, so GestisciCartelle must have run
        // first.
        DirectoryInfo di = new DirectoryInfo(PathCartellaFileTemporanei);
        // AllDirectories also removes files inside subfolders, but the subfolders themselves are
        // kept.
        foreach (var fileInfo in di.GetFiles("*.*",SearchOption.AllDirectories))
        {
            try
            {
                File.Delete(fileInfo.FullName);
            }
            catch
            {
                // se non riesce a cancellare l'eccezione viene gestita ignorando
                // in modo che i file che siano in uso rimangano nella cartella
                // saranno cancellati alla prossima chiamata a EliminaFileTemporanei()
            }
        }
    }

  
    // metodi di solo get per i percorsi delle cartelle
    public static string GetPathCartellaDatiUtente()
    {
        return PathCartellaDatiUtente;
    }

    public static string GetPathCartellaFileTemporanei()
    {
        return PathCartellaFileTemporanei;
    }

    public static string GetPathCartellaReport()
    {
        return PathCartellaReport;
    }

    public static string GetPathCartellaFeedback()
    {
        return PathCartellaFeedback;
    }


    // Crea una lista di stringe con i nomi dei file immagini all'interno della cartella passata al parametro
    public static List<string> ElencoFileImgCartella(string Percorso)
    {
        // Only bare file names are returned, not full paths. Only the top level of the folder is
        // read, png names come before jpg names, and an empty folder gives an empty list.
        List<string> ReturnList = new List<string>();

        DirectoryInfo di = new DirectoryInfo(Percorso);
        foreach (var fi in di.GetFiles("*.png"))
        {
            ReturnList.Add(fi.Name);
        }
        foreach (var fi in di.GetFiles("*.jpg"))
        {
            ReturnList.Add(fi.Name);
        }         

        return ReturnList;
    }


}
