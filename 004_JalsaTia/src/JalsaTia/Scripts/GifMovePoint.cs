/*
 * Animates a looping preview of 100 dots inside a frame. At start it clones a template dot 100
 * times, hides the template and scatters the clones at random positions. Each frame the dots move
 * unless the IsStop child is active: they are wrapped back into range first, and then 11 dots step
 * up and the rest step right.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    class GifMovePoint : MonoBehaviour
    {
        private Image mPoint;
        private Image mKuang;
        private List<GameObject> gos;
        private float Movespeed;
        private GameObject isStop;

        void Start()
        {
            mPoint = transform.Find("Point").GetComponent<Image>();
            mKuang = transform.Find("Kuang").GetComponent<Image>();
            gos = new List<GameObject>();
            isStop = transform.Find("IsStop").gameObject;
            // Speed is in local units per frame and is not scaled by deltaTime, so the animation
            // speed depends on the frame rate.
            Movespeed = 10;
            for (int i = 0; i < 100; i++)
            {
                CreatePoint();
            }
            // The template is hidden only after cloning, so every clone copies it while it is
            // still active.
            mPoint.gameObject.SetActiveSelf(false);
            for (int i = 0; i < gos.Count; i++)
            {
                RandomPosition(gos[i]);
            }
        }

        void Update()
        {
            if (!isStop.activeSelf && gos.Count != 0)
            {
                LinitPostion();
                for (int i = 0; i < gos.Count; i++)
                {
                    // The test i <= 10 covers indices 0 through 10, so 11 dots move up and the
                    // other 89 move right.
                    if (i <= 10)
                    {
                        MovePoint(gos[i], 1);
                    }
                    else
                    {
                        MovePoint(gos[i], 4);
                    }
                }
            }
        }

        private void CreatePoint()
        {
            GameObject go = Instantiate(mPoint.gameObject);
            go.SetParentAndReset(mKuang.gameObject);
            go.transform.localPosition = Vector3.zero;
            gos.Add(go);
        }

        private void RandomPosition(GameObject go)
        {
            float x = Random.Range(-320f, 320f);
            float y = Random.Range(-320f, 320f);
            // x and y are drawn from the same range, so swapping them in the vector still places
            // each dot inside the 640-unit square.
            go.transform.localPosition = new Vector3(y,x, 0);
        }

        /// <summary>
        /// The direction codes are 1 up, 2 down, 3 left and 4 right. Any other value leaves the dot
        /// where it is.
        /// </summary>
        private void MovePoint(GameObject go, int dir)
        {
            if (dir == 1)
            {
                go.transform.localPosition += new Vector3(0, Movespeed, 0);
            }
            else if (dir == 2)
            {
                go.transform.localPosition += new Vector3(0, -Movespeed, 0);
            }
            else if (dir == 3)
            {
                go.transform.localPosition += new Vector3(-Movespeed, 0, 0);
            }
            else if (dir == 4)
            {
                go.transform.localPosition += new Vector3(Movespeed, 0, 0);
            }
        }

        /// <summary>
        /// Only the right and top edges wrap, which matches the two directions Update uses. Because
        /// of the else, a dot past both edges is moved back on only one axis per frame.
        /// </summary>
        private void LinitPostion()
        {
            for (int i = 0; i < gos.Count; i++)
            {
                if (gos[i].transform.localPosition.x >= 320)
                {
                    gos[i].transform.localPosition = new Vector3(-320, gos[i].transform.localPosition.y, 0);
                }
                else if (gos[i].transform.localPosition.y >= 320)
                {
                    // A dot at y 320 or above drops by 600, so one at 325 moves to -275.
                    gos[i].transform.localPosition = new Vector3(gos[i].transform.localPosition.x, gos[i].transform.localPosition.y - 600, 0);
                }
            }
        }
    }
}
