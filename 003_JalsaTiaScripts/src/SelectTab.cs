/*
 * Lets the Tab key move UI focus through a set of Selectable elements in a loop. One of the
 * SetSelect overloads must fill the list first: with every active Selectable under this object,
 * with those of one type, or with those matching any of several types. Update then watches for
 * Tab, and DoTab selects the next entry through the EventSystem captured in Start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    [DisallowMultipleComponent]
    public class SelectTab : MonoBehaviour
    {
        private EventSystem mCurSystem = null;
        //三种选择方式
        private Selectable[] mSelecttableArray = null;

        /// <summary>
        /// Starts at 0 and is advanced before selecting, so the first Tab picks the second entry;
        /// with three entries focus goes 1, 2, 0, 1. It isn't reset when the list is replaced, and
        /// the wrap check in DoTab handles a shorter list.
        /// </summary>
        private int mCurIndex = 0;

        void Start()
        {
            mCurSystem = EventSystem.current;
        }
        void Update()
        {
            if(Input.GetKeyDown(KeyCode.Tab))
            {
                DoTab();
            }
        }

        void DoTab()
        {
            int count = mSelecttableArray.Length;
            Logger.Log($"Selectable mSelecttableArray count:{count} mCurIndex:{mCurIndex}");
            // An empty list leaves focus unchanged.
            if (count <= 0)
                return;
            mCurIndex++;
            if ( mCurIndex >= count ) mCurIndex = 0;
            mCurSystem.SetSelectedGameObject(mSelecttableArray[mCurIndex].gameObject, new BaseEventData(mCurSystem));
        }

        /// <summary>
        /// 设置选中组件
        /// </summary>
        public void SetSelect()
		{
            // GetComponentsInChildren includes this object itself and skips inactive objects.
            mSelecttableArray = GetComponentsInChildren<Selectable>();
		}
        public void SetSelect<T>() where T : Selectable
		{
            mSelecttableArray = GetComponentsInChildren<T>();
        }

        /// <summary>
        /// 设置选中组件
        /// </summary>
        /// <param name="types"></param>
        public void SetSelect(params Type[] types)
        {
            // Types that don't derive from Selectable are logged and ignored; if none remain, the
            // list ends up empty and Tab does nothing.
            List<Type> selectableTypes = new List<Type>();
            // 遍历传入的每个类型，检查其是否是Selectable的子类
            foreach (var type in types)
            {
                if (typeof(Selectable).IsAssignableFrom(type))
                {
                    selectableTypes.Add(type);
                }
                else
                {
                    Logger.LogError($"Type {type} is not a subclass of Selectable");
                }
            }

            //存储结果
            List<Selectable> selectableList = new List<Selectable>();
            // Only direct children are walked, each with its whole subtree, so Selectables on this
            // object itself are left out.
            foreach (Transform item in transform)
            {
                var selecArr = item.GetComponentsInChildren<Selectable>();
                foreach (var selectable in selecArr)
                {
                    // Subclasses match too, so passing Selectable keeps every element found.
                    if (IsValidType(selectable.GetType(), selectableTypes))
                    {
                        selectableList.Add(selectable);
                    }
                }
            }
            mSelecttableArray = selectableList.ToArray();
        }

        private bool IsValidType(Type type, List<Type> validTypes)
        {
            // 遍历有效类型列表，检查传入的类型是否是其中某个类型的子类
            foreach (var validType in validTypes)
            {
                if (validType.IsAssignableFrom(type))
                {
                    return true;
                }
            }

            // 如果没有找到匹配的类型，则返回false
            return false;
        }
    }
}
