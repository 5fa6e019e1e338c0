/*
 * Edits four settings of an RsTSSTrainInfo record through four TMP dropdowns placed in a parent
 * panel. The constructor builds the panel from a shared prefab, fills each dropdown's option list,
 * and copies the record into the dropdowns through RefreshView. GetViewData copies the dropdown
 * indices back into the same record. Each stored field is the selected option's index, so its
 * meaningful range is set by the option lists built in Init.
 */
using System;
using System.Collections.Generic;
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class RsTssView : IPanel, IDisposable
    {
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
        public RsTSSTrainInfo mRsTSSTrainInfo { get; private set; }

        // (*)抑制眼
        private TMP_Dropdown _dominantEyeDp;

        // (三)刺激背景
        private TMP_Dropdown _stimulusBgDp;

        // 频闪去抑制
        private TMP_Dropdown _stroboscopicDisinhibitionDp;

        // (四)闪烁频率
        private TMP_Dropdown _flashingFrequencyDp;

        /// <summary>
        /// Static, so only the first view loads the prefab from Resources and every later instance
        /// reuses it. Each view instantiates its own copy.
        /// </summary>
        private static GameObject copyGo = null;
        
        /// <summary>
        /// Replaces the record and rewrites all four dropdowns, which also makes the panel visible
        /// again.
        /// </summary>
        public void SetRsTSSTrainInfo(RsTSSTrainInfo rsTSSTrainInfo)
        {
            this.mRsTSSTrainInfo = rsTSSTrainInfo;
            this.RefreshView();
        }
        
        public RsTssView(GameObject parent, RsTSSTrainInfo rsTSSTrainInfo)
        {
            this.Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/TherapeuticSchedule/Rs/TrainTSS");
            }
            // Instantiate is needed here because copyGo holds the loaded prefab asset, not a scene
            // object.
            this.Root = UnityEngine.GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(this.Root, this.Parent);
            // The new Root already counts as a child, so this puts it one slot before the last
            // child. E.g. with four children it moves to index 2, and the final child still comes
            // after it.
            this.Root.transform.SetSiblingIndex(parent.transform.childCount - 2);
            // Init must run before the record is applied, so the dropdowns already hold their
            // option lists when OnShow sets their values.
            this.Init();
            this.InitEvent();
            this.mRsTSSTrainInfo = rsTSSTrainInfo;
            this.OnShow();
        }

        public void Init()
        {
            _dominantEyeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(this.Root, "DominantEye/Dropdown");
            _stimulusBgDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(this.Root, "StimulusBg/Dropdown");
            _stroboscopicDisinhibitionDp =
                GameObjectTool.GetChildUIScript<TMP_Dropdown>(this.Root, "StroboscopicDisinhibition/Dropdown");
            _flashingFrequencyDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(this.Root, "FlashingFrequency/Dropdown");
            List<TMP_Dropdown.OptionData> dominantEyeOption = new List<TMP_Dropdown.OptionData>();
            // Ten options, where index i is labelled i followed by "阶". So a stored Inhibitionarg
            // of 0 to 9 matches its label number.
            for (int i = 0; i < 10; i++)
            {
                dominantEyeOption.Add(new TMP_Dropdown.OptionData(i + "阶"));
            }

            List<TMP_Dropdown.OptionData> isStimulusBgOption = new List<TMP_Dropdown.OptionData>()
            {
                new TMP_Dropdown.OptionData("无"),
                new TMP_Dropdown.OptionData("有")
            };

            List<TMP_Dropdown.OptionData> isStroboscopicDisinhibitionOption = new List<TMP_Dropdown.OptionData>()
            {
                new TMP_Dropdown.OptionData("无"),
                new TMP_Dropdown.OptionData("有")
            };

            // Indices 0, 1 and 2 follow the order of these three labels, so Tflickerfrequency is
            // expected in 0 to 2.
            List<TMP_Dropdown.OptionData> flashingFrequencyOption = new List<TMP_Dropdown.OptionData>()
            {
                new TMP_Dropdown.OptionData("轻度（一秒1闪）"),
                new TMP_Dropdown.OptionData("中度（一秒2闪）"),
                new TMP_Dropdown.OptionData("重度（一秒3闪）")
            };
            _dominantEyeDp.options = dominantEyeOption;
            _stimulusBgDp.options = isStimulusBgOption;
            _stroboscopicDisinhibitionDp.options = isStroboscopicDisinhibitionOption;
            _flashingFrequencyDp.options = flashingFrequencyOption;
        }

        public void InitEvent()
        {

        }

        public void OnShow()
        {
            this.RefreshView();
        }

        private void RefreshView()
        {
            this.Root.SetActive(true);
            // With no record, every dropdown resets to its first option; the chained assignment
            // sets each value to 0.
            if (this.mRsTSSTrainInfo == null)
            {
                this._dominantEyeDp.value = this._stimulusBgDp.value = this._stroboscopicDisinhibitionDp.value =
                    this._flashingFrequencyDp.value = 0;
                return;
            }
            this._dominantEyeDp.value = this.mRsTSSTrainInfo.Inhibitionarg;
            this._stimulusBgDp.value = this.mRsTSSTrainInfo.Isstimulback;
            this._stroboscopicDisinhibitionDp.value = this.mRsTSSTrainInfo.Isflash;
            this._flashingFrequencyDp.value = this.mRsTSSTrainInfo.Tflickerfrequency;
        }

        /// <summary>
        /// Writes into the record the view holds, which is the same object passed to the
        /// constructor or SetRsTSSTrainInfo, so that caller's instance changes too. A fresh record
        /// is created only when none was given.
        /// </summary>
        public RsTSSTrainInfo GetViewData()
        {
            if (this.mRsTSSTrainInfo == null)
            {
                this.mRsTSSTrainInfo = new RsTSSTrainInfo();
            }

            this.mRsTSSTrainInfo.Inhibitionarg = this._dominantEyeDp.value;
            this.mRsTSSTrainInfo.Isstimulback = this._stimulusBgDp.value;
            this.mRsTSSTrainInfo.Isflash = this._stroboscopicDisinhibitionDp.value;
            this.mRsTSSTrainInfo.Tflickerfrequency = this._flashingFrequencyDp.value;
            
            return this.mRsTSSTrainInfo;
        }

        public bool GetShowState()
        {
            return this.Root.activeSelf;
        }

        public void Hide()
        {
            this.Root.SetActive(false);
        }

        public void OnBack()
        {
        }

        public bool Update()
        {
            return false;
        }

        public void OnHide()
        {
        }

        public void OnDestroy()
        {
            
        }

        /// <summary>
        /// Only this view's instance is destroyed; the shared prefab in copyGo stays cached for
        /// later views.
        /// </summary>
        public void Dispose()
        {
            UnityEngine.GameObject.Destroy(this.Root);
        }
    }
}
