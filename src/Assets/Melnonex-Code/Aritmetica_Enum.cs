/// <summary>
/// Groups six nested enums used as option sets; each value's number follows its declaration order,
/// starting at zero.
/// </summary>
public class Aritmetica_Enum 
{
	public enum TIPO_MARCHE { COLORATE, NERE, PERIODI, NASCOSTE }

	public enum TIPO_PERIODO { MIGLIAIA, SEMPLICE }

	public enum COLORI_PALLINE { LEGNO, U, DA, H, UK, DAK, HK, PER_U, PER_K }

	public enum QUALE_BARRA_ABACO6 { HK, DAK, UK, H, DA, U }

	public enum QUALE_BARRA_PERIODO { H, DA, U }
    public enum COLORI_ABACO { COLORE_UNICO, COLORATO_CIFRE, COLORATO_PERIODI }
}
