/*
 * Adds begin-drag and end-drag events to a slider, each passing the slider's value at that moment.
 * Implementing the two handler interfaces makes the EventSystem deliver those callbacks; setting
 * either event to null turns it off.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
	/// <summary>
	/// 扩展Slider以响应拖拽开始和结束事件
	/// </summary>
	public class SliderExpand : Slider, IBeginDragHandler, IEndDragHandler
    {
        /// <summary>
        /// 添加事件
        /// </summary>
        public SliderEvent onBeginDrag { get; set; } = new SliderEvent();
        public SliderEvent onEndDrag { get; set; } = new SliderEvent();

        public void OnBeginDrag(PointerEventData eventData)
        {
            onBeginDrag?.Invoke(value);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            onEndDrag?.Invoke(value);
        }
    }

}
