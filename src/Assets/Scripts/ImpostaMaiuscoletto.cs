/*
 * Switches the attached TextMeshProUGUI between small caps and normal style according to the
 * shared ValoriComuni.maiuscoletto flag.
 */
using UnityEngine;
using TMPro;

public class ImpostaMaiuscoletto : MonoBehaviour
{
    TextMeshProUGUI tmp;
    void Start()
    {
        ApplicaMauscoletto();
    }
    public void ApplicaMauscoletto()
    {
        // The component is looked up once and cached, so later calls that re-apply the style skip
        // GetComponent.
        if (!tmp)
            tmp = GetComponent<TextMeshProUGUI>();

        if (ValoriComuni.maiuscoletto)
            tmp.fontStyle = FontStyles.SmallCaps;

        else
            tmp.fontStyle = TMPro.FontStyles.Normal;
    }
}
