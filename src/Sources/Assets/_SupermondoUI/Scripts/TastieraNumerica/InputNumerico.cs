/*
 * Drives the numeric entry box. It shows or hides the panel and keypad, limits the digit count,
 * toggles editing and focus, and colors the box for right, wrong, idle or blinking states. The
 * blink runs as a coroutine, which returning to white or starting a new blink stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class InputNumerico : MonoBehaviour
{

    [Header("Da impostare")]
    [Tooltip("da 1 a 3")]
    [SerializeField]  private int numeroCifreDaUtilizzare=1; 


    // attributi presi dagli oggetti del gioco
    [Header("Oggetti del gioco - già impostati")]
    [SerializeField] private GameObject PannelloCompleto;
    [SerializeField] private GameObject PannelloTastiera;
    [SerializeField]  private  TMP_InputField inputFieldCifre;
    /// <summary>
    /// Keeps the blink loop going; CasellaTestoBianca clears it.
    /// </summary>
    public bool ContinuaLampeggiare;


    private void Start()
    {
        inputFieldCifre.characterLimit = numeroCifreDaUtilizzare;
    }

    public void RendiVisibilePannello(bool Visibile)
    {
        PannelloCompleto.SetActive(Visibile);
    }

    public void RendiVisibileTastiera(bool Visibile)
    {
        PannelloTastiera.SetActive(Visibile);
    }


    public void FocusSuInputField()
    {
        // Failures while selecting are ignored, so focus is just skipped.
        try
        {
            inputFieldCifre.Select();
            inputFieldCifre.ActivateInputField();
        }
        catch
        {

        }
    }

    public void CasellaTestoAttiva(bool Attiva)
    {
        // Read-only also stops the keypad buttons from appending digits.
        inputFieldCifre.readOnly = !Attiva;

        if (Attiva)
        {
            FocusSuInputField();
        }
    }

    public void SvuotaCasellaTesto()
    {
        CasellaTestoBianca();
        inputFieldCifre.text = "";
    }

    public void CasellaTestoBianca()
    {
        ContinuaLampeggiare = false;
        StopAllCoroutines();   // il lampeggio in attesa non ricolora la casella
        if (inputFieldCifre.image.color != Color.white)
        {
            inputFieldCifre.image.color = Color.white;
        }
    }

    public void CasellaTestoTrasparente()
    {
        if (inputFieldCifre.image.color != Colori.Trasparente)
        {
            inputFieldCifre.image.color = Colori.Trasparente;
        }
    }

    public void CasellaTestoColoraEsatto()
    {
        inputFieldCifre.image.color = Colori.coloreEsatto;
    }

    public void CasellaTestoColoraErrato()
    {
        inputFieldCifre.image.color = Colori.coloreErrato;
    }

    public void LampeggiaCasella()
    {
        ContinuaLampeggiare = true;
        StopAllCoroutines();   // un lampeggio alla volta
        StartCoroutine(ieLampeggia());
    }

    private IEnumerator ieLampeggia()

    {
        // Each cycle lasts 0.8 seconds, 0.4 in transparent yellow and 0.4 in white. The flag is
        // checked only between cycles, while StopAllCoroutines ends the loop at once.
        while (ContinuaLampeggiare)
        {
            inputFieldCifre.image.color = Colori.GialloTrasparente;
            yield return new WaitForSeconds(.4f);
            inputFieldCifre.image.color = Colori.Bianco;
            yield return new WaitForSeconds(.4f);
        }
    }


}
