/*
 * Shows one person's training history in a Unity panel. The constructor instantiates the page
 * prefab under the given parent, looks up the header texts and scroll content, stores the
 * parameter and calls OnShow. RefreshInfo fills the name, age and sex texts. RefreshList turns
 * training records into item views, keeping a pool in mTrainRecordViewList so that inactive views
 * of the right type are reused instead of created again. Dispose destroys the instantiated root.
 */
using System.Collections.Generic;
using System.Linq;
using IxriTro.Account;
using IxriTro.Record;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class TrainJsfkZRecordPage : IPanel, System.IDisposable
    {
        /// <summary>
        /// Init must run after Root is created and parented, because it searches Root's children.
        /// mParam is set after Init and InitEvent, so neither of them can read it.
        /// </summary>
        public TrainJsfkZRecordPage(GameObject parent, UserItemSuc param)
        {
            Parent = parent;
            Root = GameObject.Instantiate(Resources.Load<GameObject>("UI/UserManager/TrainRecord/TrainJsfkZRecordPage"));
            GameObjectTool.SetParentAndReset(Root, Parent);
            Init();
            InitEvent();
            mParam = param;
            OnShow();
        }

        /// <summary>
        /// Container for the record item views, found by path under Root in Init. Each new view
        /// receives it in its Init call.
        /// </summary>
        private GameObject mScrollContent;

        /// <summary>
        /// Pool of every item view created so far, of all types. Views are reused by type and never
        /// removed, so the pool only grows.
        /// </summary>
        List<JsfkZTrainRecordItemBaseView> mTrainRecordViewList;

        private UserItemSuc mParam;

        private TMPro.TextMeshProUGUI mNameText;
        private TMPro.TextMeshProUGUI mSex;
        private TMPro.TextMeshProUGUI mAgeText;

        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }


        public void Init()
        {
            mScrollContent = GameObjectTool.FindChildObj(Root, "CureRecordContent/Viewport/Content");
            mNameText = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Top/name");
            mSex = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Top/sex");
            mAgeText = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Top/age");
        }

        public void InitEvent()
        {
        }

        /// <summary>
        /// Fills the header from a person record. Age is the difference of calendar years, raised
        /// to 1 when that difference is 0, so someone born this year shows 1. Sex "0" shows 男 and
        /// every other value shows 女.
        /// </summary>
        public void RefreshInfo(NewCheckPeople e)
        {
            Debug.Log("e.usid" + e.Userid);
            mNameText.text = e.Realname;
            int age = System.DateTime.Today.Year - Tool.GetDateTime((long) e.Birthday).Year;
            if (age == 0) age = 1;
            mAgeText.SetText(age.ToString(),true);
            string sex = "";
            sex = e.Sex == "0" ? "男" : "女";
            mSex.SetText(sex, true);
        }


        /// <summary>
        /// Returns the first pooled view of the requested type for which IsActive() is false. It
        /// returns null when the pool is null, empty or has no such view, and null tells
        /// RefreshList to create a new view.
        /// </summary>
        JsfkZTrainRecordItemBaseView GetNoActItemView(JsfkZTrainRecordItemBaseView.TrainRecordItemType itemType)
        {
            if (mTrainRecordViewList == null || mTrainRecordViewList.Count == 0) return null;

            foreach (JsfkZTrainRecordItemBaseView item in mTrainRecordViewList)
            {
                if (item.ItemType == itemType && item.IsActive() == false)
                {
                    return item;
                }
            }

            return null;
        }


        /// <summary>
        /// Rebuilds the record list display. p.MList is copied into a List so the records can be
        /// indexed, so p and p.MList must be non-null.
        /// </summary>
        public void RefreshList(JsfkProTrainInfoSuc p)
        {
            List<JsfkProTrainInfoList> list = p.MList.ToList();
            int count = list.Count;
            if (mTrainRecordViewList == null)
            {
                mTrainRecordViewList = new List<JsfkZTrainRecordItemBaseView>();
            }

            // Every pooled view is hidden first, so the reuse lookup below can pick views up
            // again. Views not reused by this call are not shown again here.
            if (mTrainRecordViewList.Count > 0)
            {
                for (int i = 0; i < mTrainRecordViewList.Count; i++)
                {
                    mTrainRecordViewList[i].Hide();
                }
            }

            JsfkZTrainRecordItemBaseView view = null;
            // For each record, an inactive view of the matching type is refreshed with
            // RefreshData. If there is none, a new view of that type is created, initialised with
            // the record and the scroll content, and added to the pool. Types 1005 to 1010 and
            // unlisted types get no view of their own.
            for (int i = 0; i < count; i++)
            {
                switch (list[i].MJsfkTrainInfo.Traintype)
                {
                    case 1001: //近视调节
                        view = GetNoActItemView(JsfkZTrainRecordItemBaseView.TrainRecordItemType.Adjust);
                        if (view == null)
                        {
                            view = new JsfkZTrainRecordItemAdjustView();
                            view.Init(list[i], mScrollContent);
                            mTrainRecordViewList.Add(view);
                        }
                        else
                        {
                            view.RefreshData(list[i]);
                        }
                        break;
                    case 1002: //同时视
                        view = GetNoActItemView(JsfkZTrainRecordItemBaseView.TrainRecordItemType.Simultaneously);
                        if (view == null)
                        {
                            view = new JsfkZTrainRecordItemSimultaneouslyView();
                            view.Init(list[i], mScrollContent);
                            mTrainRecordViewList.Add(view);
                        }
                        else
                        {
                            view.RefreshData(list[i]);
                        }

                        break;
                    case 1003: //融合训练
                        view = GetNoActItemView(JsfkZTrainRecordItemBaseView.TrainRecordItemType.Fusion);
                        if (view == null)
                        {
                            view = new JsfkZTrainRecordItemFusionView();
                            view.Init(list[i], mScrollContent);
                            mTrainRecordViewList.Add(view);
                        }
                        else
                        {
                            view.RefreshData(list[i]);
                        }

                        break;
                    case 1004: //立体训练
                        view = GetNoActItemView(JsfkZTrainRecordItemBaseView.TrainRecordItemType.Stereoscopic);
                        if (view == null)
                        {
                            view = new JsfkZTrainRecordItemStereoscopicView();
                            view.Init(list[i], mScrollContent);
                            mTrainRecordViewList.Add(view);
                        }
                        else
                        {
                            view.RefreshData(list[i]);
                        }

                        break;
                    case 1005: //雾视
                        break;
                    case 1006://合象
                        break;
                    case 1007://破坏
                        break;
                    case 1008://克服
                        break;
                    case 1009://写字训练
                        break;
                    case 1010://变色
                        break;
                    case 1011://后像训练
                        view = GetNoActItemView(JsfkZTrainRecordItemBaseView.TrainRecordItemType.AfterImage);
                        if (view == null)
                        {
                            view = new JsfkZTrainRecordItemAfterImageView();
                            view.Init(list[i], mScrollContent);
                            mTrainRecordViewList.Add(view);
                        }
                        else
                        {
                            view.RefreshData(list[i]);
                        }

                        break;
                    case 1012://注视
                    case 1013://扫视
                    case 1014://跟随
                        view = GetNoActItemView(JsfkZTrainRecordItemBaseView.TrainRecordItemType.EyeMove);
                        if (view == null)
                        {
                            view = new JsfkZTrainRecordItemEyeMoveView();
                            view.Init(list[i], mScrollContent);
                            mTrainRecordViewList.Add(view);
                        }
                        else
                        {
                            view.RefreshData(list[i]);
                        }

                        break;
                    case 1021://专项镜片
                        view = GetNoActItemView(JsfkZTrainRecordItemBaseView.TrainRecordItemType.Read);
                        if (view == null)
                        {
                            view = new JsfkZTrainRecordItemReadView();
                            view.Init(list[i], mScrollContent);
                            mTrainRecordViewList.Add(view);
                        }
                        else
                        {
                            view.RefreshData(list[i]);
                        }
                        break;
                }

                // Moves the view to position i among its siblings, so the display order follows
                // record order, including reused views that sat elsewhere.
                if (view != null)
                {
                    view.Root.transform.SetSiblingIndex(i);
                }
            }
        }

        /// <summary>
        /// Called once from the constructor, after mParam has been set.
        /// </summary>
        public void OnShow()
        {
            OnRefresh();
        }

        private void OnRefresh()
        {
        }

        public void OnHide()
        {
        }

        public void OnBack()
        {
        }

        public bool Update()
        {
            return false;
        }

        public void OnDestroy()
        {
        }

        /// <summary>
        /// Destroys the root GameObject instantiated in the constructor; Parent is left untouched.
        /// </summary>
        public void Dispose()
        {
            Object.Destroy(Root);
        }
    }
}
