using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// The fixation figure of a gaze record (prefab UI/Check/Tobii/EyeStare/EyeStareCheckState):
    /// one circle per fixation zone, sized by the zone's share (entries 2 to 5 of the gaze
    /// result), the share labels "Ratio", the summary tip "Tip" on its progress bar "Progress", and
    /// the background "Bg". The float of each setter is the scale of the record's layout.
    /// </summary>
    public class EyeStareCheck : MonoBehaviour
    {
        private const int FIRST_SHARE = 2;
        private const int ZONES = 4;
        // The circle of a 100% share, and the progress bar's length, at scale 1.
        private const float CIRCLE_SIZE = 20f;
        private const float BAR_LENGTH = 100f;

        private readonly List<RectTransform> mCircles = new List<RectTransform>();
        private List<int> mShares = new List<int>();

        /// <summary>Draws the circles anew; showRatio shows the share labels again.</summary>
        public void CreateCircle(List<int> result, bool showRatio)
        {
            foreach (var circle in mCircles)
            {
                Destroy(circle.gameObject);
            }
            mCircles.Clear();
            mShares = new List<int>();
            for (int i = FIRST_SHARE; i < FIRST_SHARE + ZONES && i < result.Count; i++)
            {
                var circle = new GameObject("Circle" + (i - FIRST_SHARE));
                circle.transform.SetParent(transform, false);
                circle.AddComponent<Image>();
                mCircles.Add(circle.GetComponent<RectTransform>());
                mShares.Add(result[i]);
            }
            if (showRatio)
            {
                transform.Find("Ratio").gameObject.SetActive(true);
            }
        }

        /// <summary>Sizes each circle by its share and places it in its quadrant.</summary>
        public void SetImage(float scale)
        {
            for (int i = 0; i < mCircles.Count; i++)
            {
                float size = CIRCLE_SIZE * scale * mShares[i] / 100f;
                mCircles[i].sizeDelta = new Vector2(size, size);
                mCircles[i].anchoredPosition = new Vector2(i % 2 == 0 ? -size : size, i < 2 ? size : -size);
            }
        }

        public void SetTipImage(float scale)
        {
            transform.Find("Tip").localScale = new Vector3(scale, scale, scale);
        }

        /// <summary>Moves the tip along the progress bar to the share of the first two zones.</summary>
        public void ChangeTipPosition(float scale)
        {
            int inner = 0;
            for (int i = 0; i < mShares.Count && i < 2; i++)
            {
                inner += mShares[i];
            }
            transform.Find("Tip").localPosition = new Vector3(BAR_LENGTH * scale * inner / 100f, 0, 0);
            transform.Find("Progress").localScale = new Vector3(scale, 1, 1);
        }

        /// <summary>The background of the enlarged figure.</summary>
        public void ResetBg()
        {
            transform.Find("Bg").GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
        }

        /// <summary>Hides the share labels.</summary>
        public void ResetGameObject()
        {
            transform.Find("Ratio").gameObject.SetActive(false);
        }
    }
}
