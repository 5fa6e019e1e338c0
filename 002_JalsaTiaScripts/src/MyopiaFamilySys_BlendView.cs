/*
 * Builds a fusion settings panel with three dropdowns, filling their options in code on creation
 * and loading their values from a HomeRHTrainInfo. The eye value only decides which range
 * dropdowns are visible, while RefreshView copies the stored indexes into all three regardless.
 * GetShowData reads all three back, creating the data object if none was given. The prefab is
 * loaded once and shared by all instances.
 */
using System;
using System.Collections.Generic;
using TMPro;
using IxriTro.Record;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Settings panel for fusion speed and ranges. Fusiontype is saved as the eye value last passed to
    /// the constructor or SetMyopiaFamilySys_BlendView.
    /// </summary>
    public class MyopiaFamilySys_BlendView : IPanel, System.IDisposable
    {
        /// <summary>
        /// Loaded on the first construction and reused by later instances.
        /// </summary>
        private static GameObject copyGo;
        private int _eye;
        TMP_Dropdown speed;
        TMP_Dropdown sankai;
        TMP_Dropdown jihe;
        HomeRHTrainInfo mInfo;
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
        public void SetMyopiaFamilySys_BlendView(HomeRHTrainInfo traininfo, int eye)
        {
            mInfo = traininfo;
            _eye = eye;
            RefreshView(eye);
        }

        public MyopiaFamilySys_BlendView(GameObject parent, HomeRHTrainInfo traininfo, int eye)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/TherapeuticSchedule/MyopiaFamilySys/TrainBlend");
            }

            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);
            // Places the clone one slot before the parent's last child.
            Root.transform.SetSiblingIndex(parent.transform.childCount - 2);
            Init();
            InitEvent();
            _eye = eye;
            mInfo = traininfo;
            OnShow();
        }
        public void Init()
        {
            speed = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "speed");
            sankai = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "sankai");
            jihe = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "jihe");
            // Options are rebuilt in code, replacing whatever the prefab held, and the stored
            // values are indexes into these lists.
            speed.options.Clear();
            sankai.options.Clear();
            jihe.options.Clear();
            List<TMP_Dropdown.OptionData> sds = new List<TMP_Dropdown.OptionData>();
            // Thirty speed options from 0.1 to 3.0 in steps of 0.1: index 0 shows 0.1, index 9
            // shows 1.0, and index 29 shows 3.0.
            for (int i = 1; i <= 30; i++)
            {
                string v = (i * 0.1f).ToString("F1");
                sds.Add(new TMP_Dropdown.OptionData(v));
            }
            speed.options = sds;

            List<TMP_Dropdown.OptionData> JH = new List<TMP_Dropdown.OptionData>();
            // Forty options from +1∆ to +40∆, where index i stands for i + 1, so index 0 is +1∆.
            for (int i = 0; i < 40; i++)
            {
                int v = i + 1;
                JH.Add(new TMP_Dropdown.OptionData("+" + v + "∆"));
            }
            jihe.options = JH;

            List<TMP_Dropdown.OptionData> SK = new List<TMP_Dropdown.OptionData>();
            // Twenty-five options from -1∆ to -25∆, again with index i standing for i + 1.
            for (int i = 0; i < 25; i++)
            {
                int v = i + 1;
                SK.Add(new TMP_Dropdown.OptionData("-" + v + "∆"));
            }
            sankai.options = SK;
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
            // Eye 0 shows both range dropdowns, eye 1 shows only sankai, and any other value shows
            // only jihe; speed stays visible in every case.
            if (eye == 0)
            {
                sankai.gameObject.SetActive(true);
                jihe.gameObject.SetActive(true);
            }
            else if (eye == 1)
            {
                sankai.gameObject.SetActive(true);
                jihe.gameObject.SetActive(false);
            }else
            {
                sankai.gameObject.SetActive(false);
                jihe.gameObject.SetActive(true);
            }
            // Hidden dropdowns still receive their stored values, so GetShowData passes those
            // values back unchanged.
            if (mInfo != null)
            {
                sankai.value = mInfo.Fusiondivide;
                jihe.value = mInfo.Fusionconverge;
                speed.value = mInfo.RhSpeed;
            }
        }


        public HomeRHTrainInfo GetShowData()
        {
            if (mInfo == null) { mInfo = new HomeRHTrainInfo(); }
            mInfo.Fusiontype = _eye;
            mInfo.Fusionconverge = jihe.value;
            mInfo.Fusiondivide = sankai.value;
            mInfo.RhSpeed = speed.value;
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
