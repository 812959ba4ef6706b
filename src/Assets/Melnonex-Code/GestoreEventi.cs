/*
 * Maps event names to UnityEvents so components can subscribe and fire by string without holding
 * references to each other. Static methods reach the dictionary through questaIstanza, which looks
 * up the scene's GestoreEventi on first use, caches it and creates its dictionary. StartListening
 * creates an event for a new name, and TriggerEvent on an unknown name does nothing.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

public class GestoreEventi : MonoBehaviour
{
    private Dictionary<string, UnityEvent> DizionarioEventi;

    private static GestoreEventi gestoreEventi;

    public static GestoreEventi questaIstanza
    {
        get
        {
            // Unity's bool test also treats a destroyed instance as missing, so after a scene
            // change the cached instance is looked up again.
            if (!gestoreEventi)
            {
                gestoreEventi = FindObjectOfType(typeof(GestoreEventi)) as GestoreEventi;

                if (!gestoreEventi)
                {
                    Debug.LogError("Deve essere presente uno script EventManger attivo su un GameObject nella scena");
                }
                else
                {
                    gestoreEventi.Init();
                }
            }

            return gestoreEventi;
        }
    }


    void Init()
    {
        if (DizionarioEventi == null)
        {
            DizionarioEventi = new Dictionary<string, UnityEvent>();
        }
    }

    public static void StartListening(string eventName, UnityAction listener)
    {
        UnityEvent thisEvent = null;
        if (questaIstanza.DizionarioEventi.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.AddListener(listener);
        }
        else
        {
            thisEvent = new UnityEvent();
            thisEvent.AddListener(listener);
            questaIstanza.DizionarioEventi.Add(eventName, thisEvent);
        }
    }

    public static void StopListening(string eventName, UnityAction listener)
    {
        // Returns early when no instance is cached, so stopping never starts a scene search.
        if (gestoreEventi == null) return;
        UnityEvent thisEvent = null;
        if (questaIstanza.DizionarioEventi.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.RemoveListener(listener);
        }
    }

    public static void TriggerEvent(string eventName)
    {
        UnityEvent thisEvent = null;
        if (questaIstanza.DizionarioEventi.TryGetValue(eventName, out thisEvent))
        {
            thisEvent.Invoke();
        }
    }
}
