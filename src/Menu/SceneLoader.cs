using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    // Ricarica la prima scena del progetto
    public void RestartGame()
    {
        // Index 0 is the first scene in the build settings.
        SceneManager.LoadScene(0);
    }

    // Carica la scena successiva nell'elenco definito in file -> build settings
    public void LoadNextScene()
    {
        // On the last scene in the build list, buildIndex + 1 is out of range and the load fails.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void LoadScenePerNome(string nomeScena)
    {
        SceneManager.LoadScene(nomeScena);
    }

    public void ChiudiProgramma()
    {
        Application.Quit();
    }

    /// <summary>
    /// Carica la scena indicata come parametro e memorizza la scena di partenza per potervi tornare
    /// </summary>
    /// <param name="nomeScenaDaAprire">nome della scena da aprire</param>
    public void ApriScenaERitorna(string nomeScenaDaAprire)
    {
        // imposta il nome della scena attuale su ValoriComuni prima che venga chiamato il Load della scena.
        ValoriComuni.nomeScenaTornare = SceneManager.GetActiveScene().name;
        SceneManager.LoadScene(nomeScenaDaAprire);
    }

    public void TornaScenaPrecedente()
    {
        // Only one scene is remembered, so nested calls to ApriScenaERitorna overwrite it and
        // return goes back just one step.
        SceneManager.LoadScene(ValoriComuni.nomeScenaTornare);
    }


}
