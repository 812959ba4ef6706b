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

        Minuti = Minuti / 60;
        Secondi = (int)Durata;
        Secondi %= 60;
        if (Minuti > 0)
        {
            string s = Minuti.ToString().Trim();
            StringaRitorno += s + "\'   ";
        }
        string s2 = Secondi.ToString("00").Trim();
        StringaRitorno += s2 + "\"";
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
        Centesimi = (int)((float)(Durata - Minuti) * 100);

        Minuti = Minuti / 60;
        Secondi = (int)Durata;
        Secondi %= 60;

        if (Minuti > 0)
        {
            string s = Minuti.ToString().Trim();
            StringaRitorno += s + "\'   ";
        }
        string s2 = Secondi.ToString("00").Trim();
        StringaRitorno += s2 + "\"   ";

        string s3 = Centesimi.ToString("00").Trim();
        StringaRitorno += s3 + "c";

        return StringaRitorno;
    }

}
