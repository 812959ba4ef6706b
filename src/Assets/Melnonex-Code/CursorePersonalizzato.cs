/*
 * Sets the mouse cursor from a texture when the scene starts, with the hotspot built from the two
 * serialized coordinates. When DimensionaCursore is on, the texture is first drawn into a square
 * RenderTexture of DimensioneXCursore pixels per side, read back, and used as a software cursor.
 */
using UnityEngine;

public class CursorePersonalizzato : MonoBehaviour
{
    [SerializeField] private Texture2D MiaTexture;
    [SerializeField] private float HotPointX;
    [SerializeField] private float HotPointY;

    [SerializeField] private bool DimensionaCursore;
    [Tooltip("Da impostare solo se a true DimensionaCursore")]
    [SerializeField] private int DimensioneXCursore = 32;

    void Start()
    {
        // vettore con la posizione dell'HotPoint
        Vector2 hotSpot = new Vector2(HotPointX, HotPointY);

        if (DimensionaCursore)
            Cursor.SetCursor(TextureRidimensionata(MiaTexture, DimensioneXCursore), hotSpot, CursorMode.ForceSoftware);
        else
            Cursor.SetCursor(MiaTexture, hotSpot, CursorMode.Auto);
    }

    // ridimensiona la texture passata alla nuova dimensione tramite una RenderTexture
    private Texture2D TextureRidimensionata(Texture2D texture2D, int NuovaDimensione)
    {
        // Width and height are both NuovaDimensione, so a non-square texture is stretched to a
        // square.
        RenderTexture rt = new RenderTexture(NuovaDimensione, NuovaDimensione, 32);
        RenderTexture.active = rt;
        Graphics.Blit(texture2D, rt);
        Texture2D cursorTextureResized = new Texture2D(NuovaDimensione, NuovaDimensione);
        // ReadPixels reads from the active RenderTexture, so it must come after the assignment to
        // RenderTexture.active and the Blit.
        cursorTextureResized.ReadPixels(new Rect(0, 0, NuovaDimensione, NuovaDimensione), 0, 0);
        cursorTextureResized.Apply();
        RenderTexture.active = null;   // la RenderTexture serviva solo a ridimensionare
        Destroy(rt);
        return cursorTextureResized;
    }

}
