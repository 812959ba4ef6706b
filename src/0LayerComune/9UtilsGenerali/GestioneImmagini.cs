/*
 * Reads an image file from disk, decodes it into a texture and returns a sprite covering the whole
 * texture with a centred pivot.
 */
using System.IO;
using UnityEngine;

public class GestioneImmagini : MonoBehaviour
{
    // Recupera uno Sprite dal percorso specificato
    public static Sprite RecuperaSprite(string Percorso)
    {
        byte[] bytes = File.ReadAllBytes(Percorso);
        // LoadImage resizes the texture to the decoded image, so 2x2 is only a starting size.
        Texture2D texture = new Texture2D(2, 2);
        texture.LoadImage(bytes);

        Sprite sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f), 100.0f);
        return sprite;
    }
}
