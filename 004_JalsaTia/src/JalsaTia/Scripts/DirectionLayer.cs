/*
 * While a direction pad is held, the blue box of the static check layer moves by moveDistance on
 * each physics step. Pressing also switches off the layer's MouseMove and KeyMove flags.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class DirectionLayer : MonoBehaviour,  IPointerDownHandler, IPointerUpHandler
    {
        public DirectionType directionType;
        public int moveDistance = 21;

        public enum DirectionType
        {
            Left,
            Right,
            Up,
            Down
        }

        private bool isStartPress;
        
        public void OnPointerDown(PointerEventData eventData)
        {
            Debug.Log("点击了");
            isStartPress = true;
            BVFTrainSystem_NormalCheckTopLayer.Instance.MouseMove = false;
            BVFTrainSystem_NormalCheckTopLayer.Instance.KeyMove = false;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            isStartPress = false;
        }

        /// <summary>
        /// Runs on the fixed physics step, so speed is moveDistance per step; the default 21 moves
        /// 21 units each step while the pad is held.
        /// </summary>
        void FixedUpdate()
        {
            if (isStartPress)
            {
                var blueBox = BVFTrainSystem_NormalCheckTopLayer.Instance.GetBlue();
                Vector3 position = blueBox.localPosition;
                switch (directionType)
                {
                    case DirectionType.Up:
                    {
                        position.y += moveDistance;
                        break;
                    }
                    case DirectionType.Left:
                    {
                        position.x -= moveDistance;
                        break;
                    }
                    case DirectionType.Right:
                    {
                        position.x += moveDistance;
                        break;
                    }
                    case DirectionType.Down:
                    {
                        position.y -= moveDistance;
                        break;
                    }
                }
                
                // Keeps the box within half the screen size of its parent origin; Screen.width / 2
                // is integer division, so a 1920 width gives ±960.
                BVFTrainSystem_NormalCheckTopLayer.Instance.GetBlue().localPosition= new Vector3(
                    Mathf.Clamp(position.x, -Screen.width / 2, Screen.width / 2), 
                    Mathf.Clamp(position.y, -Screen.height / 2, Screen.height / 2), 
                    0);
            }
        }
    }
}
