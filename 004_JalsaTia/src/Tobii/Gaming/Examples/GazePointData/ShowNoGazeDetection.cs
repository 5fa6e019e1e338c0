/*
 * Each frame, shows the Indicator object while TobiiAPI has no recent gaze point and hides it as
 * soon as a recent one is available.
 */
using Tobii.Gaming;
using UnityEngine;

namespace Tobii.Gaming.Examples.GazePointData
{
    public class ShowNoGazeDetection : MonoBehaviour
    {
        public GameObject Indicator;

        void Update()
        {
            // Check the validity.
            var gazePoint = TobiiAPI.GetGazePoint();
            if (!gazePoint.IsRecent())
            {
                ShowGraphic(true);
                return;
            }

            ShowGraphic(false);
        }

        void ShowGraphic(bool isVisible)
        {
            Indicator.SetActive(isVisible);
        }
    }
}
