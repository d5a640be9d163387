/*
 * Adds a text label to a power-up icon that shows how many copies of that power-up the icon stands
 * for. The patch adds this component to the icon it keeps for each power-up. For each duplicate it
 * removes, the patch reads getCount and passes that value plus one to updateCount. A count of one
 * or less shows no text, so a single icon looks unchanged.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace CompactPowerups
{
    class PowerupCounter : MonoBehaviour
    {
        private int count = 0;
        private GameObject textObject;
        private TextMeshProUGUI text;
        private RectTransform rectTransform;

        private void Awake()
        {
            textObject = new GameObject("CounterText");
            textObject.transform.SetParent(gameObject.transform);
            rectTransform = textObject.AddComponent<RectTransform>();
            rectTransform.anchoredPosition = new Vector2(0f, 0f);
            rectTransform.sizeDelta = new Vector2(1.5f, 1.5f);

            text = textObject.AddComponent<TextMeshProUGUI>();
            // First throws if no loaded font asset is named Lantern, which stops Awake before the
            // initial count is set.
            text.font = Resources.FindObjectsOfTypeAll<TMP_FontAsset>().First(font => font.name == "Lantern");
            text.UpdateFontAsset();
            text.alignment = TextAlignmentOptions.BottomRight;
            text.fontSize = 0.5f;
            text.color = new Color(0.99215686f, 0.31764707f, 0.38039216f, 1f);
            // Starts at one so a new counter shows nothing; merging two duplicates then calls
            // updateCount(2) and updateCount(3), showing "3".
            updateCount(1);
        }
        public void updateCount(int number)
        {
            count = number;
            if (count > 1)
            {
                text.text = count.ToString();
            }
            else
            {
                text.text = "";
            }
        }

        public int getCount()
        {
            return count;
        }
    }
}
