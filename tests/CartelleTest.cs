/*
 * Checks the folder helper and the image loader against the real file system. The feedback folder
 * comes back after being deleted, and the report folder sits at
 * streamingAssetsPath/DatiUtente/Report. Clearing temporaries empties nested subfolders too.
 * Listing a folder keeps the .png and .jpg files and drops others. A PNG written from a 40x30
 * texture loads as a sprite of the same size.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GestoreCartelleTest
{
    [Fact]
    public void CreaLeCartelleSvuotaITemporaneiEdElencaLeImmagini()
    {
        Directory.Delete(GestoreCartelle.GetPathCartellaFeedback(), true);
        GestoreCartelle.GestisciCartelle();
        Assert.True(Directory.Exists(GestoreCartelle.GetPathCartellaFeedback()));
        Assert.Equal(Path.Combine(Application.streamingAssetsPath, "DatiUtente", "Report"), GestoreCartelle.GetPathCartellaReport());

        string tmp = GestoreCartelle.GetPathCartellaFileTemporanei();
        Directory.CreateDirectory(Path.Combine(tmp, "sotto"));
        File.WriteAllText(Path.Combine(tmp, "sotto", "a.txt"), "x");
        File.WriteAllText(Path.Combine(tmp, "b.png"), "x");
        GestoreCartelle.EliminaFileTemporanei();
        // Only files are counted, so the test passes even if the emptied subfolder "sotto" is left
        // in place.
        Assert.Empty(Directory.GetFiles(tmp, "*", SearchOption.AllDirectories));

        string cartella = Directory.CreateTempSubdirectory().FullName;
        foreach (string nome in new[] { "uno.png", "due.jpg", "tre.txt" }) File.WriteAllText(Path.Combine(cartella, nome), "x");
        Assert.Equal(new[] { "uno.png", "due.jpg" }, GestoreCartelle.ElencoFileImgCartella(cartella));
    }
}

public class GestioneImmaginiTest
{
    [Fact]
    public void RecuperaSpriteHaLeDimensioniDellImmagine()
    {
        string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "img.png");
        File.WriteAllBytes(file, new Texture2D(40, 30).EncodeToPNG());

        Sprite sprite = GestioneImmagini.RecuperaSprite(file);

        Assert.Equal(40, sprite.rect.width);
        Assert.Equal(30, sprite.rect.height);
    }
}
