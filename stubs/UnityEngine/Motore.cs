// Stand-in del motore Unity: ciclo di vita dei componenti, coroutine e scene. L'ospite (esempio/) fa avanzare i fotogrammi.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Motore
    {
        private sealed class Routine
        {
            public MonoBehaviour proprietario;
            public IEnumerator passi;
            public object attesa;
            public float sveglia;
            public int fotogramma;
        }

        private static readonly List<(string nome, Action costruisci)> scene = new List<(string, Action)>();
        private static readonly List<GameObject> oggetti = new List<GameObject>();
        private static readonly List<Routine> routine = new List<Routine>();
        private static readonly Dictionary<(Type, string), MethodInfo> metodi = new Dictionary<(Type, string), MethodInfo>();
        private static int indice = -1, richiesta = -1, fotogramma;
        private static bool costruendo;
        private static float tempo;

        // le scene nell'ordine di build: indice 0 per la prima registrata
        public static void RegistraScena(string nome, Action costruisci) => scene.Add((nome, costruisci));

        // un oggetto fuori da ogni scena (prefab): non si sveglia e non si trova finché non viene istanziato
        public static void FuoriScena(GameObject g)
        {
            g.inScena = false;
            oggetti.Remove(g);
        }

        // un fotogramma: carica la scena richiesta, Start, Update, coroutine, fine del fotogramma
        public static void Passo(float secondi)
        {
            if (richiesta >= 0)
            {
                int i = richiesta;
                richiesta = -1;
                Carica(i);
            }
            fotogramma++;
            // Only Start and Update run each frame here. Unity also calls FixedUpdate and
            // LateUpdate, which this stub never calls.
            foreach (MonoBehaviour m in Attivi())
                if (m.abilitato && !m.avviato) { m.avviato = true; Chiama(m, "Start"); }
            foreach (MonoBehaviour m in Attivi())
                if (m.abilitato && m.avviato) Chiama(m, "Update");
            Riprendi(false);
            Riprendi(true);
            tempo += secondi;
            Input.FineFotogramma();
        }

        internal static Scene ScenaAttiva => indice < 0 ? default : new Scene(scene[indice].nome, indice);

        internal static void Richiedi(string nome) => Richiedi(scene.FindIndex(s => s.nome == nome));

        internal static void Richiedi(int i)
        {
            if (i < 0 || i >= scene.Count) Debug.LogError("Scena non registrata: " + i);
            else richiesta = i;
        }

        private static void Carica(int i)
        {
            foreach (GameObject g in oggetti.Where(g => g.transform.parent == null).ToArray()) Distruggi(g);
            routine.Clear();
            indice = i;
            costruendo = true;
            scene[i].costruisci();
            costruendo = false;
            foreach (GameObject g in oggetti.ToArray())
                foreach (MonoBehaviour m in g.componenti.OfType<MonoBehaviour>().ToArray()) Aggiorna(m);
        }

        internal static void Registra(GameObject g)
        {
            if (indice < 0) return;
            g.inScena = true;
            oggetti.Add(g);
        }

        internal static IEnumerable<GameObject> Oggetti() => oggetti.ToArray();

        internal static IEnumerable<Component> Componenti(bool ancheInattivi) =>
            oggetti.Where(g => ancheInattivi || g.activeInHierarchy).SelectMany(g => g.componenti).ToArray();

        private static MonoBehaviour[] Attivi() => Componenti(false).OfType<MonoBehaviour>().ToArray();

        // un componente aggiunto mentre la scena gira si sveglia subito
        internal static void Aggiunto(Component c)
        {
            if (c is MonoBehaviour m && !costruendo && c.gameObject.inScena) Aggiorna(m);
        }

        internal static void AggiornaAttivi(GameObject g)
        {
            if (costruendo || !g.inScena) return;
            foreach (MonoBehaviour m in g.componenti.OfType<MonoBehaviour>().ToArray()) Aggiorna(m);
            foreach (Transform f in g.transform) AggiornaAttivi(f.gameObject);
        }

        // Awake alla prima attivazione, poi OnEnable; OnDisable quando l'oggetto si spegne
        private static void Aggiorna(MonoBehaviour m)
        {
            if (m.gameObject.activeInHierarchy)
            {
                if (!m.sveglio) { m.sveglio = true; Chiama(m, "Awake"); }
                if (!m.abilitato && !m.distrutto && m.gameObject.activeInHierarchy) { m.abilitato = true; Chiama(m, "OnEnable"); }
            }
            else if (m.abilitato)
            {
                m.abilitato = false;
                Chiama(m, "OnDisable");
            }
        }

        /// <summary>
        /// Destruction is immediate and no OnDestroy is called. Unity's Destroy defers the actual
        /// destruction to the end of the current frame and does call OnDestroy.
        /// </summary>
        internal static void Distruggi(GameObject g)
        {
            foreach (Transform f in g.transform) Distruggi(f.gameObject);
            foreach (MonoBehaviour m in g.componenti.OfType<MonoBehaviour>())
                if (m.abilitato) { m.abilitato = false; Chiama(m, "OnDisable"); }
            g.distrutto = true;
            g.componenti.ForEach(c => c.distrutto = true);
            oggetti.Remove(g);
            g.transform.SetParent(null);
        }

        /// <summary>
        /// Each component is a shallow member copy, so references into the original hierarchy stay
        /// pointing there. The new RectTransform also keeps the default sizeDelta. Unity's
        /// Instantiate remaps internal references to the clone and copies the size.
        /// </summary>
        internal static GameObject Copia(GameObject originale, Transform genitore)
        {
            var copia = new GameObject(originale.name + "(Clone)") { tag = originale.tag, attivo = originale.attivo };
            copia.transform.localPosition = originale.transform.localPosition;
            copia.transform.SetParent(genitore);
            foreach (Component c in originale.componenti.Where(c => c is not Transform))
                copia.Aggancia((Component)c.Clona());
            foreach (Transform f in originale.transform) Copia(f.gameObject, copia.transform);
            return copia;
        }

        private static void Chiama(MonoBehaviour m, string nome)
        {
            var chiave = (m.GetType(), nome);
            if (!metodi.TryGetValue(chiave, out MethodInfo metodo))
                metodi[chiave] = metodo = m.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try
            {
                metodo?.Invoke(m, null);
            }
            catch (TargetInvocationException e)
            {
                // come il motore: l'errore va nel log e il gioco prosegue
                Debug.LogError(e.InnerException);
            }
        }

        internal static void AvviaCoroutine(MonoBehaviour m, IEnumerator passi) => Avanza(new Routine { proprietario = m, passi = passi });

        internal static void FermaCoroutine(MonoBehaviour m) => routine.RemoveAll(r => r.proprietario == m);

        private static void Avanza(Routine r)
        {
            if (!r.passi.MoveNext()) return;
            r.attesa = r.passi.Current;
            r.fotogramma = fotogramma;
            if (r.attesa is WaitForSeconds w) r.sveglia = tempo + w.secondi;
            routine.Add(r);
        }

        // fineFotogramma: riprende le WaitForEndOfFrame; altrimenti null (fotogramma dopo) e WaitForSeconds scadute
        private static void Riprendi(bool fineFotogramma)
        {
            foreach (Routine r in routine.ToArray())
            {
                if (!routine.Contains(r)) continue;   // fermata da StopAllCoroutines in questo stesso giro
                if (!r.proprietario || !r.proprietario.gameObject.activeInHierarchy)
                {
                    routine.Remove(r);
                    continue;
                }
                bool pronta = r.attesa switch
                {
                    WaitForEndOfFrame _ => fineFotogramma,
                    WaitForSeconds _ => !fineFotogramma && tempo >= r.sveglia - 0.0001f,
                    _ => !fineFotogramma && r.fotogramma < fotogramma,
                };
                if (!pronta) continue;
                routine.Remove(r);
                Avanza(r);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public readonly struct Scene
    {
        public Scene(string nome, int indice) { name = nome; buildIndex = indice; }
        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        // come nel motore, il caricamento avviene all'inizio del fotogramma seguente
        public static void LoadScene(int sceneBuildIndex) => Motore.Richiedi(sceneBuildIndex);
        public static void LoadScene(string sceneName) => Motore.Richiedi(sceneName);
        public static Scene GetActiveScene() => Motore.ScenaAttiva;
    }
}
