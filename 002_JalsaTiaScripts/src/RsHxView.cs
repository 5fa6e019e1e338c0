/*
 * Shows one dropdown with three fixed options inside a prefab panel and maps its selection to the
 * spatial frequency fields of an RsCjTrainInfo for one eye. The constructor loads the prefab once
 * into a shared static template, instantiates a copy under the parent, fills the options, stores
 * the info and then calls OnShow. OnShow redraws the dropdown from the stored info for the
 * constructor's eye. GetViewData writes the selected index back into the info, and Dispose
 * destroys the instantiated copy.
 */
using IxriTro.Record;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class RsHxView : IPanel, IDisposable
    {
        /// <summary>
        /// Prefab template shared by every instance; it is loaded from Resources on first
        /// construction and reused afterward, and Dispose destroys only the clone.
        /// </summary>
        private static GameObject copyGo;
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        private TMP_Dropdown _modeDp;
        public RsCjTrainInfo mRsCjTrainInfo { get; private set; }


        /// <summary>
        /// Replaces the stored info and redraws at once for the given eye; this eye is not written
        /// to _eye, so a later OnShow still uses the constructor's eye.
        /// </summary>
        public void SetRsHxTrainInfo(RsCjTrainInfo rsCjTrainInfo, int eye)
        {
            mRsCjTrainInfo = rsCjTrainInfo;
            RefreshView(eye);
        }

        private int _eye;

        public RsHxView(GameObject parent, RsCjTrainInfo rsCjTrainInfo, int eye)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/TherapeuticSchedule/Rs/TrainHX");
            }
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);
            // After parenting, the panel is moved just before the parent's last child, so that
            // child keeps drawing on top of it.
            Root.transform.SetSiblingIndex(parent.transform.childCount - 2);
            _eye = eye;
            Init();
            InitEvent();


            // Assigned after Init so that OnShow, which reads it, finds the dropdown already
            // built.
            mRsCjTrainInfo = rsCjTrainInfo;
            OnShow();
        }
        public void Init()
        {
            _modeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "SpatialFrequency/modeDp");
            var options = new List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData("旁中心注视"),
                new TMP_Dropdown.OptionData("旁黄斑注视"),
                new TMP_Dropdown.OptionData("周边注视"),
            };
            // Index 0 is the fallback when no info exists, and stored frequency values are used
            // directly as indices into these three options.
            _modeDp.options = options;

        }
        public void InitEvent()
        {
        }

        public void OnShow()
        {
            RefreshView(_eye);
        }
        public bool GetShowState()
        {
            // Reports only this panel's own active flag, not whether its parents are visible.
            return Root.activeSelf;
        }

        private void RefreshView(int eye)
        {
            Root.SetActive(true);
            if (mRsCjTrainInfo == null)
            {
                _modeDp.value = 0;
            }
            else
            {
                // Eye 0 selects the left field; any other value selects the right one.
                if (eye == 0)
                {
                    _modeDp.value = mRsCjTrainInfo.LspatialFrequency;
                }
                else
                {
                    _modeDp.value = mRsCjTrainInfo.RspatialFrequency;
                }
            }
        }

        /// <summary>
        /// 获取当前选择状态 返回的 res是需要传到服务器的数据
        /// </summary>
        /// <returns></returns>
        public RsCjTrainInfo GetViewData()
        {
            // A fresh info object is created when none was supplied, so the result is never null.
            if (mRsCjTrainInfo == null)
            {
                mRsCjTrainInfo = new RsCjTrainInfo();
            }
            // Both eyes receive the same selected index, whichever eye the view was shown for.
            mRsCjTrainInfo.LspatialFrequency = _modeDp.value;
            mRsCjTrainInfo.RspatialFrequency = _modeDp.value;
            return mRsCjTrainInfo;
        }

        public void Hide()
        {
            Root.SetActive(false);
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

        public void Dispose()
        {
            // Only the instantiated copy is destroyed; the shared template stays loaded for later
            // instances.
            GameObject.Destroy(Root);
        }
    }
}
