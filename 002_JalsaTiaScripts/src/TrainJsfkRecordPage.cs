/*
 * Drives one training-record panel. The constructor loads a prefab from Resources, parents it
 * under the given object, caches text components and the scroll content by child path, and stores
 * the parameter. RefreshInfo fills the header texts from one person's record. RefreshList turns a
 * list of training records into item views under the scroll content, reusing inactive views of the
 * matching kind before creating new ones. Dispose destroys the instantiated root; the other
 * lifecycle methods do nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using TMPro;
using IxriTro.Account;
using IxriTro.Record;
namespace JalsaTia.Scripts
{
    public class TrainJsfkRecordPage : IPanel,System.IDisposable
    {
        private UserItemSuc mParam;
        GameObject mScrollContent;
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
        /// <summary>
        /// Init must run after Root is instantiated and parented, because it looks up every cached
        /// component by path under Root.
        /// </summary>
        public TrainJsfkRecordPage(GameObject parent, UserItemSuc param)
        {
            Parent = parent;
            Root = GameObject.Instantiate(Resources.Load<GameObject>("UI/UserManager/TrainRecord/TrainJsfkRecordPage"));
            GameObjectTool.SetParentAndReset(Root, Parent);

            Init();
            InitEvent();
            mParam = param;
            OnShow();
        }
        TextMeshProUGUI mNameText;
        TextMeshProUGUI mSex;
        TextMeshProUGUI mAgeText;
        TextMeshProUGUI LuoYanOD;
        TextMeshProUGUI LuoYanOs;
        TextMeshProUGUI JIAOzhengOD;
        TextMeshProUGUI jiaozhengOs;
        TextMeshProUGUI quguangRight;
        TextMeshProUGUI quguangLeft;
        TextMeshProUGUI quguangDS_R;
        TextMeshProUGUI quguangDS_L;
        TextMeshProUGUI quguangDCX_R;
        TextMeshProUGUI quguangDCX_L;
        /// <summary>
        /// Each path is relative to Root and must match the prefab hierarchy under Top and
        /// CureRecordContent.
        /// </summary>
        public void Init()
        {
            mScrollContent = GameObjectTool.FindChildObj(Root, "CureRecordContent/Viewport/Content");
            mNameText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/name");
            mSex = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/sex");
            mAgeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/age");
            quguangRight = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/qod");
            quguangLeft = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/qos");

            LuoYanOD = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/lyod");
            LuoYanOs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/lyos");
            JIAOzhengOD = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/jzod");
            jiaozhengOs = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/jzos");

            quguangDS_R = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/quguangDS_R");
            quguangDS_L = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/quguangDS_L");
            quguangDCX_R = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/quguangDCX_R");
            quguangDCX_L = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Top/quguangDCX_L");
        }

        public void InitEvent()
        {
        }
        public void RefreshInfo(NewCheckPeople e)
        {
            Debug.Log("e.usid" + e.Userid.ToString());
            mNameText.text = e.Realname;
            // Age is a calendar-year difference, and a result of 0 is shown as 1, so a person born
            // this year reads as one year old.
            int age = System.DateTime.Today.Year - Tool.GetDateTime((long)e.Birthday).Year;
            if (age == 0)
            {
                age = 1;
            }
            mAgeText.SetText(age.ToString());
            string sexStr = "";
            // The comparison starts from the "0" literal, so a null Sex selects the female label
            // instead of throwing.
            sexStr = "0".Equals(e.Sex) ? "男" : "女";
            mSex.SetText(sexStr);
            LuoYanOs.SetText(e.Llefteye);
            LuoYanOD.SetText(e.Lrighteye);

            jiaozhengOs.SetText(e.Jlefteye);
            JIAOzhengOD.SetText(e.Jrighteye);

            quguangDS_R.SetText(e.Lds);
            quguangDS_L.SetText(e.Ldc);
            quguangLeft.SetText(e.Lquguang);

            quguangDCX_R.SetText(e.Rds);
            quguangDCX_L.SetText(e.Rdc);
            quguangRight.SetText(e.Rquguang);
        }
        /// <summary>
        /// Returns the first pooled view of the requested type whose IsActive() is false, or null
        /// when no such view exists or the pool has not been created yet.
        /// </summary>
        private JsfkTrainRecordItemBaseView GetNoActItemView(JsfkTrainRecordItemBaseView.TrainRecordItemType itemType)
        {
            if (mTrainRecordViewList == null || mTrainRecordViewList.Count == 0) { return null; }
            foreach (JsfkTrainRecordItemBaseView view in mTrainRecordViewList)
            {
                if (view.ItemType == itemType && !view.IsActive())
                {
                    return view;
                }
            }
            return null;
        }
        /// <summary>
        /// Pool of every item view RefreshList has created; views are never removed from it, only
        /// hidden and reused on later refreshes.
        /// </summary>
        private List<JsfkTrainRecordItemBaseView> mTrainRecordViewList;
        /// <summary>
        /// Hides every pooled view, then walks the records in order. For each, it refreshes a free
        /// view of the matching type or creates and initialises a new one under the scroll content.
        /// Records whose tens digit is not 1 to 4 get no view of their own.
        /// </summary>
        public void RefreshList(JsfkHomeTrainInfoSuc p)
        {
            List<JsfkHomeTrainInfoList> list = p.MList.ToList();
            var count = list.Count;
            if (mTrainRecordViewList == null)
            {
                mTrainRecordViewList = new List<JsfkTrainRecordItemBaseView>();
            }

            if (mTrainRecordViewList.Count > 0)
            {
                for (int i = 0; i < mTrainRecordViewList.Count; i++)
                {
                    mTrainRecordViewList[i].Hide();
                }
            }
            JsfkTrainRecordItemBaseView currView = null;
            for (int i = 0; i < count; i++)
            {
                int tKind = list[i].MJsfkTrainInfo.Traintype / 10;
                if (tKind == 1)
                {
                    currView = GetNoActItemView(JsfkTrainRecordItemBaseView.TrainRecordItemType.Adjust);
                    if (currView == null)
                    {
                        currView = new JsfkTrainRecordItemAdjustView();
                        currView.Init(list[i], mScrollContent);
                        mTrainRecordViewList.Add(currView);
                    }
                    else
                    {
                        currView.RefreshData(list[i]);
                    }

                }
                else if (tKind == 2)
                {
                    currView = GetNoActItemView(JsfkTrainRecordItemBaseView.TrainRecordItemType.Simultaneously);
                    if (currView == null)
                    {
                        currView = new JsfkTrainRecordItemSimultaneouslyView();
                        currView.Init(list[i], mScrollContent);
                        mTrainRecordViewList.Add(currView);
                    }
                    else
                    {
                        currView.RefreshData(list[i]);
                    }
                }
                else if (tKind == 3)
                {
                    currView = GetNoActItemView(JsfkTrainRecordItemBaseView.TrainRecordItemType.Fusion);
                    if (currView == null)
                    {
                        currView = new JsfkTrainRecordItemFusionView();
                        currView.Init(list[i], mScrollContent);
                        mTrainRecordViewList.Add(currView);
                    }
                    else
                    {
                        currView.RefreshData(list[i]);
                    }
                }
                else if (tKind == 4)
                {
                    currView = GetNoActItemView(JsfkTrainRecordItemBaseView.TrainRecordItemType.Stereoscopic);
                    if (currView == null)
                    {
                        currView = new JsfkTrainRecordItemStereoscopicView();
                        currView.Init(list[i], mScrollContent);
                        mTrainRecordViewList.Add(currView);
                    }
                    else
                    {
                        currView.RefreshData(list[i]);
                    }

                }
                if (currView != null)
                {
                    // Setting the sibling index to the loop position makes the on-screen order
                    // follow the record order, even when a reused view sits elsewhere among its
                    // siblings.
                    currView.Root.transform.SetSiblingIndex(i);

                }
            }
        }
        public void OnShow()
        {
            OnRefresh();
        }

        void OnRefresh()
        {

        }

        public void OnHide()
        {

        }
        public void OnBack()
        {


        }
        public void OnDestroy()
        {

        }

        public void Dispose()
        {
            GameObject.Destroy(Root);
        }

        public bool Update()
        {
            return false;
        }
    }
}
