/*
 * Shows thumbnails of the case images for one check record in a grid. OnShow takes the
 * CheckListItem from the panel parameters, updates the breadcrumb and asks the server for image
 * ids by person and check id. The reply reaches RefreshView through CasesInfoLogic. RefreshView
 * reuses CasesItem objects by index: it creates the missing ones, loads new data into the existing
 * ones and hides the surplus. The item list lives until OnDestroy.
 */
using JalsaTia.Scripts;
using IxriTro.Account;
using IxriTro.Record;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace JalsaTia.Scripts
{
    internal class CasesInfoView : BasePanelAdapter
    {
        #region 对象控件
        GameObject mCasesRoot;
        #endregion
        const int MAX_COUNT = 10;
        CheckListItem mCurData;
        /// <summary>
        /// Item pool indexed in the reply's image order. It grows to the largest reply seen and
        /// does not shrink while the panel exists.
        /// </summary>
        List<CasesItem> mCasesItems;
        public static string PanelName
        {
            get { return "PANEL_CASES_INFO_VIEW"; }
        }
        public CasesInfoView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/UserManager/CasesInfo/CasesInfoPanel_new");
        }

        public override void Init()
        {
            base.Init();
            mCasesRoot = GameObjectTool.FindChildObj(Root, "Grid");
        }

        public override void InitEvent()
        {
            base.InitEvent();
        }

        public override void OnShow()
        {
            base.OnShow();
            MenuCurPosition mPos = new MenuCurPosition("用户管理 > 个人信息 > <color=blue>查看病历</color>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", mPos);
            // Parameters of any other type give null, which stops the panel before a request is
            // sent.
            mCurData = m_params as CheckListItem;
            if (mCurData==null)
            {
                Logger.LogError("CasesInfoView界面数据异常！！！");
                return;
            }
            SendRequest();
        }

        private void SendRequest()
        {
            CheckIdReq temReq = new CheckIdReq()
            {
                People = mCurData.People,
                Checkid = mCurData.Checkid
            };
            // Sends the request id together with the id of the success reply it expects.
            NetWorkManager.Instance.SendCmd((ushort)PacketID.PEOPLECASE_ANALYSIS_IMAGE_ID, (ushort)PacketID.PEOPLECASE_ANALYSIS_IMAGE_ID_SUCC, temReq);
        }

        internal void RefreshView(CaseImagesUp caseImagesUp)
        {
            // An empty reply returns before the hide loop, so items from an earlier reply keep
            // their state.
            if (caseImagesUp.Mcaseimages.Count==0)
            {
                Logger.LogError("病例数据异常！！");
                return;
            }

            if (mCasesItems == null)
            {
                mCasesItems = new List<CasesItem>();
            }

            for (int i = 0; i < caseImagesUp.Mcaseimages.Count; i++)
            {
                // Only the file name is kept; CasesItem adds the local base path or the SFTP root
                // path to it.
                string selectedFileName = Path.GetFileName(caseImagesUp.Mcaseimages[i].Content);
                string selectedThunFileName = Path.GetFileName(caseImagesUp.Mcaseimages[i].Thumbnail);
                // Index i beyond the pool creates a new item under the grid; otherwise item i is
                // reloaded, which also reactivates it.
                if (mCasesItems.Count <= i)
                { 
                    mCasesItems.Add(new CasesItem(mCasesRoot, selectedFileName, selectedThunFileName));
                }
                else
                {
                    mCasesItems[i].SetData(selectedFileName,selectedThunFileName);
                }
            }

            // Example: the earlier reply had 5 images and this one has 3, so items 3 and 4 are
            // hidden.
            if (mCasesItems.Count> caseImagesUp.Mcaseimages.Count)
            {
                for (int i = caseImagesUp.Mcaseimages.Count; i < mCasesItems.Count; i++)
                {
                    mCasesItems[i].Hide();
                }
            }
        }

        public override void OnBack()
        {
            base.OnBack();
        }

        public override void OnHide()
        {
            base.OnHide();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Only the list is dropped; the next RefreshView starts a new pool.
            mCasesItems = null;
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
