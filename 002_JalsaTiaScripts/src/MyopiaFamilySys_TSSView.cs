/*
 * Builds a stimulus settings panel with four dropdowns whose option lists are set in code, then
 * shows and collects a HomeTSSTrainInfo. Each stored field is the index of the selected option.
 * RefreshView copies the fields in when data exists, and GetShowData reads them back, creating the
 * data object when none was given. The eye value only hides goodEye when it is 2, and the prefab
 * is loaded once and shared by all instances.
 */
using System;
using System.Collections.Generic;
using TMPro;
using IxriTro.Record;
using UnityEngine;


namespace JalsaTia.Scripts
{
    public class MyopiaFamilySys_TSSView : IPanel, System.IDisposable
    {
        private static GameObject copyGo;
        /// <summary>
        /// Eye passed to the constructor and used by OnShow; a value of 2 hides goodEye.
        /// </summary>
        private int _eye;
        TMP_Dropdown isFlash;
        TMP_Dropdown cjObj;
        TMP_Dropdown flashCount;
        TMP_Dropdown goodEye;
        HomeTSSTrainInfo mInfo;
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
        /// <summary>
        /// Redraws with the given eye without storing it in _eye, so a later OnShow goes back to
        /// the constructor's eye.
        /// </summary>
        public void SetMyopiaFamilySys_TSSView(HomeTSSTrainInfo traininfo, int eye)
        {
            mInfo = traininfo;
            RefreshView(eye);
        }

        public MyopiaFamilySys_TSSView(GameObject parent, HomeTSSTrainInfo traininfo, int eye)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/TherapeuticSchedule/MyopiaFamilySys/TrainTSS");
            }

            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);
            Root.transform.SetSiblingIndex(parent.transform.childCount - 2);
            Init();
            InitEvent();
            _eye = eye;
            mInfo = traininfo;
            OnShow();
        }
        public void Init()
        {
            isFlash = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "isFlash");
            cjObj = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "cjObj");
            flashCount = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "flashCount");
            goodEye = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "goodEye");
            // The lists are replaced just below, and because stored values are indexes into those
            // new lists, their order matters.
            isFlash.options.Clear();
            cjObj.options.Clear();
            flashCount.options.Clear();
            goodEye.options.Clear();
            // Index 0 means not added and index 1 means added.
            cjObj.options = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData
                {
                    text="不添加"
                },
                new TMP_Dropdown.OptionData
                {
                    text="添加"
                }
            };
            // Index 0 means no flashing and index 1 means flashing.
            isFlash.options = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData
                {
                    text="不闪烁"
                },
                new TMP_Dropdown.OptionData
                {
                    text="闪烁"
                }
            };
            // Three levels ordered severe, moderate and mild, so a higher index is a milder level.
            flashCount.options = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData
                {
                    text="重度"
                },
                new TMP_Dropdown.OptionData
                {
                    text="中度"
                },
                new TMP_Dropdown.OptionData
                {
                    text="轻度"
                }
            };
            List<TMP_Dropdown.OptionData> sds = new List<TMP_Dropdown.OptionData>();
            // Ten steps labelled 0 to 9, where index i shows step i.
            for (int i = 0; i < 10; i++)
            {
                sds.Add(new TMP_Dropdown.OptionData(i.ToString()+"阶"));
            }
            goodEye.options = sds;
        }
        public void InitEvent() { }

        public void OnShow() { RefreshView(_eye); }

        public bool GetShowState()
        {
            return Root.activeSelf;
        }
        private void RefreshView(int eye)
        {
            Root.SetActive(true);
            // Hidden only for eye 2, but its stored value is still loaded here and still written
            // back by GetShowData.
            goodEye.gameObject.SetActive(eye != 2);
            if (mInfo != null)
            {
                isFlash.value = mInfo.Isflash;
                cjObj.value = mInfo.TssStimulatebackground;
                flashCount.value = mInfo.TssFlickerfrequency;
                goodEye.value = mInfo.Inhibitionarg;
            }
        }
        public HomeTSSTrainInfo GetShowData()
        {
            if (mInfo == null) { mInfo = new HomeTSSTrainInfo(); }
            mInfo.Isflash = isFlash.value;
            mInfo.TssStimulatebackground = cjObj.value;
            mInfo.TssFlickerfrequency = flashCount.value;
            mInfo.Inhibitionarg = goodEye.value;
            return mInfo;
        }
        public void Hide()
        {
            Root.SetActive(false);
        }
        public void OnBack() { }
        public bool Update() { return false; }

        public void OnHide() { }
        public void OnDestroy() { }

        public void Dispose()
        {
            GameObject.Destroy(Root);
        }
    }
}
