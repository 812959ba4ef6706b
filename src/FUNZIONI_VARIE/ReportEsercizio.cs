/*
 * Unity component that only holds four public string fields, empty by default.
 */
using UnityEngine;

public class ReportEsercizio : MonoBehaviour {
    public string Consegna="";
    public string Risposta="";
    public string NumeroErrori="";
    public string DescrErrori="";
}
