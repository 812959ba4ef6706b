/*
 * Converts a duration in seconds to display strings, truncating rather than rounding. Minutes
 * appear only once at least one full minute has passed.
 */
using UnityEngine;

public class Formati 
{
    /*************************
    * Funzioni di cambio formato orologio
    * ***********************/

    // Scrive la durata passata in formato m'ss"
    public static string DurataFormattataMS(float Durata)
    {
        string StringaRitorno = "";

        int Minuti = (int)Durata;
        int Secondi;

        // Example: Durata 125.7 gives 125 whole seconds, so Minuti 2 and Secondi 5, and the result
        // 2'   05".
        Minuti = Minuti / 60;
        Secondi = (int)Durata;
        Secondi %= 60;
        if (Minuti > 0)
        {
            StringaRitorno += Minuti.ToString().Trim() + "\'   ";
        }
        StringaRitorno += Secondi.ToString("00").Trim() + "\"";
        return StringaRitorno;
    }

    // Scrive la durata passata in formato m'ss"cc
    public static string DurataFormattataMSC(float Durata)
    {
        string StringaRitorno = "";

        int Minuti;
        int Secondi;
        int Centesimi;

        Minuti = (int)Durata;
        // Centesimi is the fractional part times 100, truncated. Float precision can make it one
        // lower: 125.7 gives 69, not 70.
        Centesimi = (int)((Durata - Minuti) * 100);

        Minuti = Minuti / 60;
        Secondi = (int)Durata;
        Secondi %= 60;

        if (Minuti > 0)
        {
            StringaRitorno += Minuti.ToString().Trim() + "\'   ";
        }
        StringaRitorno += Secondi.ToString("00").Trim() + "\"   ";

        StringaRitorno += Centesimi.ToString("00").Trim() + "c";

        return StringaRitorno;
    }

}
