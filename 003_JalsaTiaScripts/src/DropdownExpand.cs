/*
 * Extends the dropdown so the options on show can be a subset of a full option list, and maps the
 * selected shown entry back to its position in that full list. Callers fill totalOptions through
 * ClearTotalOptions and AddTotalOptions, set the shown options from the same OptionData objects,
 * then read realValue.
 */
using System.Collections.Generic;
using System;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 用于拓展Dropdown
    /// </summary>
    public class DropdownExpand : Dropdown
    {
        public List<OptionData> totalOptions { get; private set; }
        
        protected override void Awake()
        {
            base.Awake();
            totalOptions = new List<OptionData>();
        }
        
        public void ClearTotalOptions() 
        {
            totalOptions.Clear();
        }

        public void AddTotalOptions(List<OptionData> options)
        {
            totalOptions.AddRange(options);
        }

        /// <summary>
        /// 获取实际下拉的值
        /// </summary>
        public int realValue
        {
            get
            {
                var showV = this.value;
                var options = this.options;
                var data = options[showV];
                // OptionData has no equality override, so IndexOf compares references; the shown
                // entries must be the very objects added to totalOptions, and with duplicates the
                // first match wins.
                int realValue = totalOptions.IndexOf(data);
                if(realValue > -1)
                {
                    return realValue;
                }
                else
                {
                    // When the shown entry is missing from the full list, both lists are logged
                    // and the shown index itself is returned.
                    Logger.LogError($"这里有问题吧？v:{showV},index:{realValue}");
                    foreach (var item in totalOptions)
                    {
                        Logger.Log("total option item:" + item.text);
                    }

                    foreach (var item in options)
                    {
                        Logger.Log("option item:" + item.text);
                    }
                    return showV;
                }
            }
        }
    }
}
