// Stand-in for the Tobii Unity SDK (Tobii.Gaming): the eye tracker's gaze point. Here the gaze
// follows the player's pointer (the `point` command), and a point is always at hand.
using UnityEngine;

namespace Tobii.Gaming
{
    public struct GazePoint
    {
        /// <summary>Where on the screen the eyes look, in pixels.</summary>
        public Vector2 Screen { get; private set; }

        internal GazePoint(Vector2 screen)
        {
            Screen = screen;
        }

        /// <summary>Whether the point is fresh enough to use.</summary>
        public bool IsRecent()
        {
            return true;
        }
    }

    public static class TobiiAPI
    {
        public static GazePoint GetGazePoint()
        {
            return new GazePoint(Input.mousePosition);
        }
    }
}
