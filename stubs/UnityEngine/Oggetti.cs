// Stand-in del motore Unity (UnityEngine): oggetti, componenti e trasformazioni, senza renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool distrutto;

        public virtual string name { get; set; }

        internal Object Clona() => (Object)MemberwiseClone();

        // falso per null o per un oggetto distrutto, come nel motore
        public static implicit operator bool(Object o) => o is not null && !o.distrutto;

        public static void Destroy(Object o)
        {
            if (o is GameObject go) Motore.Distruggi(go);
            else if (o is not null) o.distrutto = true;
        }

        public static GameObject Instantiate(GameObject originale, Transform genitore)
        {
            GameObject copia = Motore.Copia(originale, genitore);
            Motore.AggiornaAttivi(copia);
            return copia;
        }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        public static Object FindObjectOfType(Type tipo) => Motore.Componenti(false).FirstOrDefault(tipo.IsInstanceOfType);

        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object => Motore.Componenti(includeInactive).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool attivo = true;
        internal bool inScena;
        internal readonly List<Component> componenti = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = Aggancia(new RectTransform());
            Motore.Registra(this);
        }

        public Transform transform { get; }
        public bool activeSelf => attivo;
        public bool activeInHierarchy => attivo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool valore)
        {
            attivo = valore;
            Motore.AggiornaAttivi(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = Aggancia(new T());
            Motore.Aggiunto(c);
            return c;
        }

        internal T Aggancia<T>(T c) where T : Component
        {
            c.gameObject = this;
            componenti.Add(c);
            return c;
        }

        public T GetComponent<T>() => componenti.OfType<T>().FirstOrDefault();

        public bool CompareTag(string t) => tag == t;

        /// <summary>
        /// Matches the whole name only. Unity's GameObject.Find also accepts a hierarchy path with
        /// '/' separators.
        /// </summary>
        public static GameObject Find(string nome) => Motore.Oggetti().FirstOrDefault(g => g.name == nome && g.activeInHierarchy);

        public static GameObject FindWithTag(string t) => Motore.Oggetti().FirstOrDefault(g => g.tag == t && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public bool CompareTag(string t) => gameObject.CompareTag(t);

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var trovati = new List<T>();
            void Visita(Transform t)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) return;
                trovati.AddRange(t.gameObject.componenti.OfType<T>());
                foreach (Transform figlio in t) Visita(figlio);
            }
            Visita(transform);
            return trovati.ToArray();
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform genitore;
        internal readonly List<Transform> figli = new List<Transform>();
        public Vector3 localPosition;

        public Transform parent => genitore;

        /// <summary>
        /// The plain sum of local positions up the chain. Unlike Unity, the parents' rotation and
        /// scale are not applied.
        /// </summary>
        public Vector3 position
        {
            get => genitore == null ? localPosition : genitore.position + localPosition;
            set => localPosition = genitore == null ? value : value - genitore.position;
        }

        public void SetParent(Transform nuovo)
        {
            genitore?.figli.Remove(this);
            genitore = nuovo;
            nuovo?.figli.Add(this);
        }

        /// <summary>
        /// Looks only at direct children by exact name. Unity's Transform.Find also resolves paths
        /// such as "a/b".
        /// </summary>
        public Transform Find(string nome) => figli.FirstOrDefault(f => f.name == nome);

        public void SetAsLastSibling()
        {
            genitore?.figli.Remove(this);
            genitore?.figli.Add(this);
        }

        // si scorre una copia: i figli possono essere distrutti durante il ciclo
        public IEnumerator GetEnumerator() => figli.ToArray().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        // vertici in basso a sinistra, in alto a sinistra, in alto a destra, in basso a destra (perno al centro)
        public void GetWorldCorners(Vector3[] vertici)
        {
            Vector3 p = position;
            float w = sizeDelta.x / 2, h = sizeDelta.y / 2;
            vertici[0] = new Vector3(p.x - w, p.y - h, p.z);
            vertici[1] = new Vector3(p.x - w, p.y + h, p.z);
            vertici[2] = new Vector3(p.x + w, p.y + h, p.z);
            vertici[3] = new Vector3(p.x + w, p.y - h, p.z);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool sveglio, avviato, abilitato;

        public void StartCoroutine(IEnumerator routine) => Motore.AvviaCoroutine(this, routine);
        public void StopAllCoroutines() => Motore.FermaCoroutine(this);
    }

    public sealed class WaitForEndOfFrame { }

    public sealed class WaitForSeconds
    {
        internal readonly float secondi;
        public WaitForSeconds(float seconds) { secondi = seconds; }
    }
}
