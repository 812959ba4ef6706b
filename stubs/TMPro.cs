// Stand-in di TextMeshPro (TMPro): testi, casella di input e menu a tendina che tengono solo il loro stato.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public enum FontStyles { Normal = 0, SmallCaps = 32 }

    public class TMP_FontAsset : Object { }

    public class TMP_Text : MonoBehaviour
    {
        public string text = "";
        public TMP_FontAsset font;
        public float fontSize = 36;
        public Color color = Color.white;
        public FontStyles fontStyle;
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_InputField : Selectable
    {
        public enum ContentType { Standard, IntegerNumber }

        public string text = "";
        public bool readOnly;
        public int characterLimit;
        public ContentType contentType;

        // la casella che riceve i tasti
        public static TMP_InputField Selezionata { get; private set; }

        /// <summary>
        /// Here Select only records this field for Digita; TextMeshPro's Select works through the
        /// event system.
        /// </summary>
        public void Select() => Selezionata = this;
        public void ActivateInputField() => Selezionata = this;

        // testo battuto alla tastiera: rispetta sola lettura, tipo di contenuto e limite di caratteri
        public void Digita(string battuto)
        {
            if (readOnly || !interactable) return;
            foreach (char c in battuto.Where(c => contentType == ContentType.Standard || char.IsDigit(c)))
            {
                if (characterLimit > 0 && text.Length >= characterLimit) break;
                text += c;
            }
        }
    }

    public class TMP_Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
            public OptionData(string text) { this.text = text; }
        }

        private int scelto;
        public List<OptionData> options = new List<OptionData>();
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();

        public int value
        {
            get => scelto;
            // Any integer is stored here; TextMeshPro clamps the value to the range of the
            // options.
            set { if (scelto == value) return; scelto = value; onValueChanged.Invoke(value); }
        }

        public void ClearOptions() => options.Clear();
        public void AddOptions(List<OptionData> nuove) => options.AddRange(nuove);
    }
}
