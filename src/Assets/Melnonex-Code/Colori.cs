/*
 * Shared Unity Color values in RGBA form, with components from 0 to 1.
 */
using UnityEngine;

public class Colori 
{
    // costanti locali per i gestione dei colori

    #region Colori vari

    // colori di base
    public static Color coloreEsatto = new Color(0.5f, 1, 0.5f, 1);
    public static Color coloreErrato = new Color(1, 0.6f, 0, 1);
    public static Color Bianco = new Color(1, 1, 1, 1);
    public static Color Nero = new Color(0, 0, 0, 1);
    /// <summary>
    /// All components are zero, including alpha, so this colour is fully invisible.
    /// </summary>
    public static Color Trasparente = new Color(0, 0, 0, 0);
    public static Color Giallo = new Color(1, 0.92f, 0.016f, 1f);
    public static Color GialloTrasparente = new Color(1, 0.92f, 0.016f, 0.5f);
    public static Color Grigio = new Color(0.4f, 0.4f, 0.4f, 1f);
    public static Color GrigioScuro = new Color(0.3f, 0.3f, 0.3f, 1f);
    /// <summary>
    /// The three-argument constructor leaves alpha at 1.
    /// </summary>
    public static Color GrigioChiaro = new Color(0.85f, 0.85f, 0.85f);
    #endregion
}
