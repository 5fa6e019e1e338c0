using JalsaTia.Scripts;
using UnityEngine;

namespace Tobii.Gaming.Examples.GazePointData
{
    /// <summary>
    /// Plots the gaze: each frame its object moves to the latest gaze point, shifted by Offset (the
    /// reading check's calibration), in the UI camera's world.
    /// </summary>
    public class GazePlotter : MonoBehaviour
    {
        public Vector2 Offset { get; set; }

        void Update()
        {
            var gazePoint = TobiiAPI.GetGazePoint();
            if (!gazePoint.IsRecent())
            {
                return;
            }

            Vector2 screen = gazePoint.Screen + Offset;
            transform.position = VSingleton<UICanvasManager>.Instance.CameraCanvas.ScreenToWorldPoint(new Vector3(screen.x, screen.y, 10));
        }
    }
}
