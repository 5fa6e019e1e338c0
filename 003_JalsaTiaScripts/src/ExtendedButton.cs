/*
 * Adds pointer-enter and pointer-exit events to a standard button so other code can react to
 * hovering. Each override raises its event first and then lets the base button update its
 * highlight state; with no subscribers only the base behaviour runs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class ExtendedButton : Button
    {
        public delegate void PointerEnterDelegate();
        public delegate void PointerExitDelegate();
        public event PointerEnterDelegate OnPointerEnterEvent;
        public event PointerExitDelegate OnPointerExitEvent;

        public override void OnPointerEnter(PointerEventData eventData)
        {
            if (OnPointerEnterEvent != null)
            {
                OnPointerEnterEvent();
            }
            base.OnPointerEnter(eventData);
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            if (OnPointerExitEvent != null)
            {
                OnPointerExitEvent();
            }
            base.OnPointerExit(eventData);
        }
    }
}
