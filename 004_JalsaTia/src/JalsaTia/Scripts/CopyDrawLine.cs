using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// The gaze trail of the reading check: each point handed to OnDraw is added to the end of the
    /// LineRenderer of its object.
    /// </summary>
    public class CopyDrawLine : MonoBehaviour
    {
        private LineRenderer mLine;

        public void OnDraw(Vector3 worldPos)
        {
            if (mLine == null)
            {
                mLine = GetComponent<LineRenderer>();
            }
            mLine.positionCount++;
            mLine.SetPosition(mLine.positionCount - 1, worldPos);
        }
    }
}
