/*
 * Spins its object about its local z axis by Speed degrees every frame, so the turning rate
 * depends on the frame rate.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class RotateSelf : MonoBehaviour
    {
        public float Speed = 2.50f;
        private void Start()
        {

        }

        private void Update()
        {
            this.transform.Rotate(Vector3.back, Speed, Space.Self);
        }
    }
}
