using System;
using UnityEngine;

// Avvia il gioco e legge i comandi del giocatore, uno per riga.
Ospite.Avvia();
Console.WriteLine(Ospite.Schermo());
string riga;
while ((riga = Console.ReadLine()) != null && Ospite.Esegui(riga))
    Console.WriteLine(Ospite.Schermo());
