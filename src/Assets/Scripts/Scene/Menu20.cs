/*
 * Menu for the "within 20" exercises: it finds four option buttons by name, sets the shared
 * maximum to 20 and, on a click, stores the exercise type and subtitle before loading the exercise
 * scene. The chosen type, 1 to 4, is what GestioneEsercizi uses to pick a generator; 4 means
 * mixed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class Menu20 : MonoBehaviour
{
    Button Pulsante1;
    Button Pulsante2;
    Button Pulsante3;
    Button Pulsante4;
    string RadiceSottotitolo = "Entro 20";
    void Awake()
    {
        CaricaPulsanti();
    }

    void Start()
    {
        AggiungiListener();
        // Shared limit read by the generators and by Pesci to size the fish shown.
        ValoriComuni.numeroMassimo = 20;
    }

    void CaricaPulsanti()
    {
        // The four GameObjects with these names must exist in the scene, each with a Button;
        // lookup happens in Awake so Start can attach listeners.
        Pulsante1 = GameObject.Find("PannelloOpzione1").GetComponent<Button>();
        Pulsante2 = GameObject.Find("PannelloOpzione2").GetComponent<Button>();
        Pulsante3 = GameObject.Find("PannelloOpzione3").GetComponent<Button>();
        Pulsante4 = GameObject.Find("PannelloOpzione4").GetComponent<Button>();
    }
    void AggiungiListener()
    {
        Pulsante1.onClick.AddListener(Cliccato1);
        Pulsante2.onClick.AddListener(Cliccato2);
        Pulsante3.onClick.AddListener(Cliccato3);
        Pulsante4.onClick.AddListener(Cliccato4);
    }

    public void Cliccato1()
    {
        ValoriComuni.numeroEsercizio = 1;

        TMP_Text t = Pulsante1.transform.Find("Titolo").GetComponent<TMP_Text>();
        // Subtitle is the root plus the button's "Titolo" child text, e.g. "Entro 20 - " followed
        // by that title; GestioneEsercizi prints it on the report.
        ValoriComuni.sottotitolo = RadiceSottotitolo + " - " + t.text;

        ApriScenaERitorna();
    }

    public void Cliccato2()
    {
        ValoriComuni.numeroEsercizio = 2;

        TMP_Text t = Pulsante2.transform.Find("Titolo").GetComponent<TMP_Text>();
        ValoriComuni.sottotitolo = RadiceSottotitolo + " - " + t.text;

        ApriScenaERitorna();
    }
    public void Cliccato3()
    {
        ValoriComuni.numeroEsercizio = 3;

        TMP_Text t = Pulsante3.transform.Find("Titolo").GetComponent<TMP_Text>();
        ValoriComuni.sottotitolo = RadiceSottotitolo + " - " + t.text;

        ApriScenaERitorna();
    }

    public void Cliccato4()
    {
        ValoriComuni.numeroEsercizio = 4;

        TMP_Text t = Pulsante4.transform.Find("Titolo").GetComponent<TMP_Text>();
        ValoriComuni.sottotitolo = RadiceSottotitolo + " - " + t.text;

        ApriScenaERitorna();
    }

    public void ApriScenaERitorna()
    {
        // Stores this scene's name before loading "Esercizio", so the exercise scene can come back
        // to this menu.
        ValoriComuni.nomeScenaTornare = SceneManager.GetActiveScene().name;
        SceneManager.LoadScene("Esercizio");
    }
}
