/*
 * Drives the check panel, where the user picks a saved check template or the default set of check
 * types, reorders templates and items by dragging, saves templates and starts a check. OnShow
 * requests the template list and, in start-check mode, the person's check arguments, then shows
 * the default items at once. RefreshCheckMode rebuilds the template toggles from the server data.
 * ChangeMode or NotSelectMode fill mCheckItemList, and RefreshView mirrors that list into reusable
 * CheckItemView objects. curCheckModeId ties these together: -1 means the default item set, and
 * any other value is the id of a loaded template. The save, add and start commands are all built
 * from mCheckItemList in its current order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxriTro.Check;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 检查总界面
    /// </summary>
    public class CheckManagerView : BasePanelAdapter
    {
        /// <summary>
        /// 最大的检查类别数量
        /// </summary>
        private const int MAX_MODEL_COUNT = 8;

        private static string panelName = "PANEL_CHECK_MANAGER_VIEW";

        public static string PanelName => panelName;

        #region UI Widgets

        private GameObject selectModelGo;

        private GameObject selectModelRoot;

        private GameObject checkRoot;

        private RectTransform checkRootRect;

        private Button startCheckBtn;

        private Button saveBtn;

        private Button addBtn;

        private Button deleteBtn;

        private GameObject addModelView;

        private TMPro.TMP_InputField modelNameInput;

        private Button saveModelCloseBtn;

        private Button saveModelSureBtn;

        private SwapPanel checkModeSwapPanel;

        private SwapPanel checkItemSwapPanel;

        private MenuCheckControlModel mParam;

        private System.Action<GameObject, GameObject> ChangeItemSucAct;

        private System.Action<GameObject, GameObject> ChangeModeSucAct;

        private List<CheckTemplate> mCheckModeData;

        /// <summary>
        /// Template views in display order; an entry is reused by index when the template list is
        /// refreshed.
        /// </summary>
        private List<CheckModeView> mModeList;

        /// <summary>
        /// Template views keyed by template id; the delete button uses it to find the selected
        /// template.
        /// </summary>
        private Dictionary<int, CheckModeView> mCheckModeViewDic;

        /// <summary>
        /// Template views keyed by their root object, so the GameObjects reported by the swap panel
        /// after a drag can be mapped back to their views.
        /// </summary>
        private Dictionary<GameObject, CheckModeView> mCheckModeViewGoDic;

        /// <summary>
        /// The check items shown in the grid, kept in Sort order with Sort equal to the list
        /// position once ChangeMode has renumbered them.
        /// </summary>
        private List<CheckItem> mCheckItemList;

        private List<CheckItemView> mCheckItemViewList;

        private Dictionary<int, CheckItemView> mCheckItemViewDic;

        /// <summary>
        /// Item views keyed by their root object, used to resolve the two GameObjects passed to
        /// OnChangeItemSuc.
        /// </summary>
        private Dictionary<GameObject, CheckItemView> mCheckItemViewGoDic;

        /// <summary>
        /// Indexed by check type: entry i is the sprite for check type i, and its Count also bounds
        /// the check types filled in by the default and padding loops.
        /// </summary>
        private List<Sprite> mCheckItemImg;

        private List<Sprite> mCheckItemImgGray;

        private Color blueColor = new Color(86f / 255f, 104f / 255f, 232f / 255f);

        /// <summary>
        /// Id of the selected template, or -1 when no template is selected and the default item set
        /// is shown.
        /// </summary>
        private int curCheckModeId = -1;

        /// <summary>
        /// Check arguments for the person being checked; reset to null on each show and filled by
        /// OnCheckArgSuc.
        /// </summary>
        private PeopleCheckArg mPeopleCheckArg;

        private Button PolarizingBtn;
        #endregion
        public CheckManagerView() {
            this.panelType = EPanelType.Normal;
            // 面板层级
            panelLevel = 2;
            // 资源路径    
            SetPanelPrefabPath("UI/CheckManager/CheckManagerPanel_new");
        }

        internal void OnDistanceSetting(object param)
        {
        }

        /// <summary>
        /// 不可重写，不可增加其它逻辑
        /// </summary>
        public override void Init()
        {
            base.Init();

            // 找到界面中所有的组件 
            selectModelGo = GameObjectTool.FindChildObj(Root, "SelectModel");
            selectModelRoot = GameObjectTool.FindChildObj(selectModelGo, "Scroll View/Viewport/Content");
            checkRoot = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content");
            checkRootRect = checkRoot.GetComponent<RectTransform>();
            startCheckBtn = GameObjectTool.GetChildUIScript<Button>(Root, "StartCheckBtn");
            saveBtn = GameObjectTool.GetChildUIScript<Button>(Root, "SaveBtn");
            addBtn = GameObjectTool.GetChildUIScript<Button>(Root, "AddBtn");
            deleteBtn = GameObjectTool.GetChildUIScript<Button>(Root, "DeleteBtn");

            addModelView = GameObjectTool.FindChildObj(Root, "AddModelView");
            modelNameInput = GameObjectTool.GetChildUIScript<TMPro.TMP_InputField>(addModelView, "bg/Input");
            saveModelCloseBtn = GameObjectTool.GetChildUIScript<Button>(addModelView, "CloseBtn");
            saveModelSureBtn = GameObjectTool.GetChildUIScript<Button>(addModelView, "SureBtn");
            PolarizingBtn = GameObjectTool.GetChildUIScript<Button>(Root, "PolarizingBtn");

            checkModeSwapPanel = selectModelRoot.GetComponent<SwapPanel>();
            checkItemSwapPanel = checkRoot.GetComponent<SwapPanel>();
            ChangeItemSucAct = OnChangeItemSuc;
            ChangeModeSucAct = OnChangeModeSuc;
            mCheckItemImg = new List<Sprite>();
            mCheckItemImgGray = new List<Sprite>();
            // Loads one sprite per entry of CHECK_TYPE_IMG in the same order, so later code can
            // index mCheckItemImg by check type.
            for (int i = 0; i < CheckManagerConst.CHECK_TYPE_IMG.Length; i++)
            {
                mCheckItemImg.Add(ResTool.LoadNoInstantiate<Sprite>("Texture/CheckManager/" + CheckManagerConst.CHECK_TYPE_IMG[i]));
            }

        }

        public override void InitEvent()
        {
            base.InitEvent();
            startCheckBtn.onClick.AddListener(OnStartCheckBtnClick);
            PolarizingBtn.onClick.AddListener(OnPolarizing);
            saveBtn.onClick.AddListener(OnSaveModeBtnClick);
            addBtn.onClick.AddListener(OnAddModeBtnClick);
            deleteBtn.onClick.AddListener(OnDeleteModeBtnClick);
            modelNameInput.onValueChanged.AddListener(OnModelNameInputValueChanged);
            saveModelCloseBtn.onClick.AddListener(OnSaveModelCloseBtnClick);
            saveModelSureBtn.onClick.AddListener(OnSaveModelSureBtnClick);
            startCheckBtn.AddCooldown(1f);
            // The delegates were stored in fields in Init, and those same instances are handed to
            // the two swap panels to be called after a drag swap.
            checkModeSwapPanel.SetChangeSucAct(ChangeModeSucAct);
            checkItemSwapPanel.SetChangeSucAct(ChangeItemSucAct);
            
        }

        private void OnPolarizing()
        {
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_POLARIZING_OPEN, null);
        }

        public override void OnShow()
        {
            base.OnShow();
            MenuCurPosition position = new MenuCurPosition("用户管理 > <color=blue>检查界面</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, position);
            // mParam is read without a null check further down, so the panel has to be opened with
            // a MenuCheckControlModel.
            mParam = m_params as MenuCheckControlModel;

            startCheckBtn.interactable = true;
            GameObjectTool.SetActiveSelf(PolarizingBtn.gameObject, SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1);
            GameObjectTool.SetActiveSelf(addModelView, false);
            // The template request goes out first. NotSelectMode then resets the selection to -1
            // and builds the default items straight away, so the grid is filled without waiting
            // for the template list.
            CheckModeListReq();
            // Cleared before the argument request so that items built now do not carry arguments
            // from an earlier person.
            mPeopleCheckArg = null;
            if (mParam.IsStartCheck)
            {
                CheckArgReq();
            }
            NotSelectMode();
        }
    

        #region 逻辑功能代码

        #region 请求数据发送

        /// <summary>
        /// 请求我的检查模板列表
        /// </summary>
        public void CheckModeListReq()
        {
            CheckTemplateReq req = new CheckTemplateReq()
            {
                Userid = SQSingleton<UserManager>.Instance.UserID,
                Mlist = new IxriTro.Check.List()
                {
                    Curpage = 1,
                    Pagecon = MAX_MODEL_COUNT,
                }
            };
            NetWorkManager.Instance.SendCmd((ushort)ECommandSet.CMD_GET_CHECK_TEMPLATE, (ushort)ECommandSet.CMD_GET_CHECK_TEMPLATE_SUC, req);
        }

        /// <summary>
        /// 检查开始之前的参数设定
        /// </summary>
        public void CheckArgReq()
        {
            IxriTro.Account.EmptyReturn req = new IxriTro.Account.EmptyReturn
            {
                Userid = SQSingleton<UserManager>.Instance.UserID,
                Peopleid = mParam.UserItem.Peopleid,
                Peopletype = mParam.UserItem.Peopletype
            };
            NetWorkManager.Instance.SendCmd((ushort)ECommandSet.CMD_GET_PEOPLE_CHECK_ARG, (ushort)ECommandSet.CMD_GET_PEOPLE_CHECK_ARG_SUC, req);
        }

        /// <summary>
        /// 检查开始之前的参数设定 责任
        /// </summary>
        public void OnCheckArgSuc(PeopleCheckArg arg)
        {
            mPeopleCheckArg = arg;
            // Items created before the arguments arrived get them here; items created later
            // receive mPeopleCheckArg through the CheckItem constructor.
            if (mCheckItemList != null && mCheckItemList.Count > 0 && mPeopleCheckArg != null)
            {
                foreach (var item in mCheckItemList)
                {
                    item.RefreshOurPeopleCheckArg(mPeopleCheckArg);
                }
            }
        }

        /// <summary>
        /// 刷新检查项模板数据
        /// </summary>
        /// <param name="checkTemplateSuc"></param>
        public void RefreshCheckMode(CheckTemplateSuc checkTemplateSuc)
        {
            if (mCheckModeViewDic == null)
            {
                mCheckModeViewDic = new Dictionary<int, CheckModeView>();
            }
            else
            {
                mCheckModeViewDic.Clear();
            }
            if (mCheckModeViewGoDic == null)
            {
                mCheckModeViewGoDic = new Dictionary<GameObject, CheckModeView>();
            }
            else
            {
                mCheckModeViewGoDic.Clear();
            }
            if (mModeList == null)
            {
                mModeList = new List<CheckModeView>();
            }

            // Orders by ascending Templatesort through subtraction; for example, sorts 3, 1 and 2
            // give the order 1, 2, 3.
            mCheckModeData = checkTemplateSuc.Mchecktemplate.ToList();
            // 排序
            mCheckModeData.Sort((a, b) => { return a.Templatesort - b.Templatesort; });
            if (mCheckModeData.Count > 0)
            {
                // Existing views are rebound by index and only missing ones are created and
                // registered with the swap panel. For example, with 2 views and 4 templates, views
                // 0 and 1 are rebound and views 2 and 3 are created.
                for (int i = 0; i < mCheckModeData.Count; i++)
                {
                    if (mModeList.Count > i)
                    {
                        mModeList[i].ChangeData(i, new CheckMode(mCheckModeData[i].Templateid, mCheckModeData[i].Templatename, mCheckModeData[i].Templatesort));
                    }
                    else
                    {
                        CheckModeView checkModeView = new CheckModeView(selectModelRoot, i, new CheckMode(mCheckModeData[i].Templateid, mCheckModeData[i].Templatename, mCheckModeData[i].Templatesort));
                        mModeList.Add(checkModeView);
                        checkModeSwapPanel.AddItem(checkModeView.Root.GetComponent<RectTransform>());
                    }
                    mCheckModeViewDic[mCheckModeData[i].Templateid] = mModeList[i];
                    mCheckModeViewGoDic[mModeList[i].Root] = mModeList[i];
                }
            }
            // Surplus views are destroyed from the end. For example, with 5 views and 3 templates,
            // views 4 and 3 are removed.
            if (mModeList.Count > mCheckModeData.Count)
            {
                for (int i = mModeList.Count - 1; i >= mCheckModeData.Count; i--)
                {
                    UnityEngine.Object.Destroy(mModeList[i].Root);
                    mModeList.RemoveAt(i);
                }
            }
            // Restores the toggle of the previously selected template, or falls back to the
            // default items if that template is no longer in the list.
            RefreshSelect();
        }

        /// <summary>
        /// 刷新ToggleSelect的状态
        /// </summary>
        public void RefreshSelect()
        {
            Logger.Log("RefreshSelect===================>" + curCheckModeId);
            if (curCheckModeId != -1)
            {
                // ChangeSelect returns true for the view whose template matches. If no view
                // matches, for example after the template was deleted, the panel drops back to the
                // default items.
                bool isHave = false;
                for (int i = 0; i < mModeList.Count; i++)
                {
                    if (mModeList[i].ChangeSelect(curCheckModeId))
                    {
                        isHave = true;
                    }
                }
                if (!isHave)
                {
                    NotSelectMode();
                }
            }
            else
            {
                if (mModeList != null && mModeList.Count > 0)
                {
                    for (int i = 0; i < mModeList.Count; i++)
                    {
                        // Passing -1 here makes every toggle show as unselected before the default
                        // items are loaded.
                        mModeList[i].ChangeSelect(curCheckModeId);
                    }
                }
                NotSelectMode();
            }
        }

        /// <summary>
        /// 获取当前选中模式的Id
        /// </summary>
        /// <returns></returns>
        public int GetCurCheckModeId()
        {
            return curCheckModeId;
        }

        private string GetCurModeTitle()
        {
            if (curCheckModeId == -1)
            {
                return string.Empty;
            }
            // Looks the name up in the views instead of mCheckModeData, and returns an empty
            // string when the id is not found.
            for (int i = 0; i < mModeList.Count; i++)
            {
                if (mModeList[i].mCheckMode.Id == curCheckModeId)
                {
                    return mModeList[i].mCheckMode.Name;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 切换模板成功后续操作
        /// </summary>
        private void OnChangeModeSuc(GameObject start, GameObject end)
        {
            // Both objects must be registered template roots; otherwise the swap is logged and no
            // sort request is sent.
            if (!mCheckModeViewGoDic.ContainsKey(start) || !mCheckModeViewGoDic.ContainsKey(end))
            {
                Logger.LogError("数据异常！！！");
                return;
            }
            CheckModeView startMode = mCheckModeViewGoDic[start];
            CheckModeView endMode = mCheckModeViewGoDic[end];
            // Each template takes the other's sort value. For example, start with sort 2 and end
            // with sort 5 sends start=5 and end=2, and the local CheckMode objects are updated to
            // match before the request goes out.
            CheckTemplateSortReq req = new CheckTemplateSortReq
            {
                Userid = SQSingleton<UserManager>.Instance.UserID,

                Templateid = startMode.mCheckMode.Id,
                Templatesort = endMode.mCheckMode.Sort,

                Templateid1 = endMode.mCheckMode.Id,
                Templatesort1 = startMode.mCheckMode.Sort,
            };
            startMode.mCheckMode.Sort = req.Templatesort;
            endMode.mCheckMode.Sort = req.Templatesort1;
            NetWorkManager.Instance.SendCmd((ushort)ECommandSet.CMD_SORT_CHECK_TEMPLATE, (ushort)ECommandSet.CMD_SORT_CHECK_TEMPLATE_SUC, req);
        }

        /// <summary>
        /// 是否存在模板名
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        private bool IsHaveModeTitle(string title)
        {
            // Exact, case-sensitive comparison against the names in the last template list
            // received.
            foreach (var modeData in mCheckModeData)
            {
                if (modeData.Templatename == title)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 点击事件

        /// <summary>
        /// 保存模式的点击事件
        /// </summary>
        private void OnSaveModeBtnClick()
        {
            // At least one item must be ticked. With no template selected, the cap applies because
            // saving would create a new template; with a template selected, the existing one is
            // updated.
            if (!IsHaveSelected())
            {
                CommonTools.OneBtnTip("请先选择检查项！");
                return;
            }
            if (curCheckModeId == -1 && mCheckModeData.Count >= MAX_MODEL_COUNT)
            {
                CommonTools.OneBtnTip("检查模板数量已达上限，请调整后再添加！");
                return;
            }
            if (curCheckModeId != -1)
            {
                CheckTemplateId req = new CheckTemplateId
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID,
                    Templateid = curCheckModeId,
                    Templatename = GetCurModeTitle()
                };
                StartCheckItem item;
                // Sends every item in the current list order, so the server receives the selection
                // and the order after any drags.
                for (int i = 0; i < mCheckItemList.Count; i++)
                {
                    item = new StartCheckItem();
                    item.Checktype = (int)mCheckItemList[i].Id;
                    item.IsSelected = mCheckItemList[i].IsSelect ? 1 : 0;
                    item.Sort = mCheckItemList[i].Sort;
                    req.Startcheckitem.Add(item);
                }
                NetWorkManager.Instance.SendCmd((ushort)ECommandSet.CMD_UPDATE_CHECK_TEMPLATE, (ushort)ECommandSet.CMD_UPDATE_CHECK_TEMPLATE_SUC, req);
            }
            else
            {
                addModelView.SetActive(true);
                // The title is empty when no template is selected, so the name dialog opens blank.
                modelNameInput.text = GetCurModeTitle();
            }
        }

        /// <summary>
        /// 模式名输入框内容发生改变的响应
        /// </summary>
        private void OnModelNameInputValueChanged(string arg0)
        {

        }

        private void OnSaveModelCloseBtnClick()
        {
            addModelView.SetActive(false);
        }

        private void OnSaveModelSureBtnClick()
        {
            var title = modelNameInput.text;
            //标题是空直接返回
            if (string.IsNullOrEmpty(title) || title == "")
            {
                CommonTools.OneBtnTip("请输入模板名！");
                return;
            }

            if (IsHaveModeTitle(title))
            {
                CommonTools.OneBtnTip("检查名已存在，请换一个模版名！");
                return;
            }
            if (modelNameInput.text.Length > 10)
            {
                CommonTools.OneBtnTip("输入的模板名太长，请限制在10个字以内！");
                return;
            }
            NewCheckTemplateReq req = new NewCheckTemplateReq
            {
                Userid = SQSingleton<UserManager>.Instance.UserID,
                Templatename = title,
                Templatesort = 1,
            };
            StartCheckItem item;
            // Every check type from 1 up to the sprite count minus one is first marked as missing.
            // Types present in mCheckItemList are then unmarked, so types hidden from this user
            // are still stored in the template, unselected, after the listed ones.
            Dictionary<int, bool> normalAddedDic = new Dictionary<int, bool>();
            for (int i = 1; i < mCheckItemImg.Count; i++)
            {
                normalAddedDic[i] = true;
            }
            for (int i = 0; i < mCheckItemList.Count; i++)
            {
                item = new StartCheckItem();
                item.Checktype = (int)mCheckItemList[i].Id;
                item.IsSelected = mCheckItemList[i].IsSelect ? 1 : 0;
                item.Sort = mCheckItemList[i].Sort;
                req.Startcheckitem.Add(item);
                if (normalAddedDic.ContainsKey(item.Checktype))
                {
                    normalAddedDic[item.Checktype] = false;
                }

            }
            // Padding example: with 5 sprites (types 1 to 4) and a list holding types 1 and 3,
            // types 2 and 4 are appended with Sort 3 and 4, which is the count before adding plus
            // one.
            foreach (var kvp in normalAddedDic)
            {
                if (kvp.Value)
                {
                    item = new StartCheckItem();
                    item.Checktype = kvp.Key;
                    item.IsSelected = 0;
                    item.Sort = req.Startcheckitem.Count + 1;
                    req.Startcheckitem.Add(item);
                }
            }
            NetWorkManager.Instance.SendCmd((ushort)ECommandSet.CMD_ADD_CHECK_TEMPLATE, (ushort)ECommandSet.CMD_ADD_CHECK_TEMPLATE_SUC, req);
            // Closes the dialog right after the add request is sent, without waiting for a reply.
            addModelView.SetActive(false);
        }

        /// <summary>
        /// 每个模式的变化
        /// </summary>
        /// <param name="checkTemplateId"></param>
        public void ChangeMode(CheckTemplateId checkTemplateId)
        {
            curCheckModeId = checkTemplateId.Templateid;
            if (mCheckItemList == null)
            {
                mCheckItemList = new List<CheckItem>();
            }
            else
            {
                mCheckItemList.Clear();
            }

            if (startCheckBtn.gameObject.activeSelf != mParam.IsStartCheck)
            {
                GameObjectTool.SetActiveSelf(startCheckBtn.gameObject, mParam.IsStartCheck);
            }
            Logger.Log(string.Format("checkTemplateId.Startcheckitem:{0}", checkTemplateId.Startcheckitem.Count));
            for (int i = 0; i < checkTemplateId.Startcheckitem.Count; i++)
            {
                Logger.Log(string.Format("i:{0},Checktype:{1},IsSelected:{2}", i, checkTemplateId.Startcheckitem[i].Checktype, checkTemplateId.Startcheckitem[i].IsSelected));
                StartCheckItem item = checkTemplateId.Startcheckitem[i];
                // Template entries for check types this user has not opened are dropped, so the
                // grid can show fewer items than the template holds.
                if (SQSingleton<UserManager>.Instance.IsOpenByCheckType(item.Checktype))
                {
                    // Checktype is used directly as an index into the sprite and name tables, so
                    // it has to fall within both.
                    mCheckItemList.Add(new CheckItem((SubCheckEnum.CHECK_TYPE)item.Checktype, item.IsSelected == 1, mCheckItemImg[item.Checktype], CheckManagerConst.CHECK_TYPE_NAME[item.Checktype], item.Sort, mParam.IsStartCheck, mPeopleCheckArg));
                }

            }
            // After sorting by the server's Sort, the values are renumbered to positions 0 to n-1.
            // For example, sorts 3, 7 and 9 become 0, 1 and 2, which keeps Sort and list index the
            // same for the drag swap and for RefreshView.
            mCheckItemList.Sort((a, b) => { return a.Sort - b.Sort; });
            for (int i = 0; i < mCheckItemList.Count; i++)
            {
                mCheckItemList[i].Sort = i;
            }
            RefreshView();
        }

        private void SetNomalData()
        {
            if (mCheckItemList == null)
            {
                mCheckItemList = new List<CheckItem>();
            }
            else
            {
                mCheckItemList.Clear();
            }

            int index = 0;
            // Builds the default set from check type 1 upward, all unselected, with consecutive
            // Sort values counting only the types this user has opened.
            for (int i = 1; i < mCheckItemImg.Count; i++)
            {
                if (SQSingleton<UserManager>.Instance.IsOpenByCheckType(i))
                {
                    mCheckItemList.Add(new CheckItem((SubCheckEnum.CHECK_TYPE)i, false, mCheckItemImg[i], CheckManagerConst.CHECK_TYPE_NAME[i], index, mParam.IsStartCheck, mPeopleCheckArg));
                    index++;
                }

            }
        }

        /// <summary>
        /// 当选中模式的Toggle被点击的时候
        /// </summary>
        public void OnNotSelectMode()
        {
            bool isHave = false;
            // The panel falls back to the default items only when no template toggle is left on.
            for (int i = 0; i < mModeList.Count; i++)
            {
                if (mModeList[i].ToggleIsOn())
                {
                    isHave = true;
                }
            }
            if (!isHave)
            {
                NotSelectMode();
            }
        }

        /// <summary>
        /// 切换成普通检查模式
        /// </summary>
        public void NotSelectMode()
        {
            // Returning to -1 also means a later save opens the name dialog instead of updating a
            // template.
            curCheckModeId = -1;
            SetNomalData();
            if (startCheckBtn.gameObject.activeSelf != mParam.IsStartCheck)
            {
                GameObjectTool.SetActiveSelf(startCheckBtn.gameObject, mParam.IsStartCheck);
            }
            RefreshView();
        }

        /// <summary>
        /// 刷新检查
        /// </summary>
        public void RefreshView()
        {

            if (mCheckItemViewDic == null)
            {
                mCheckItemViewDic = new Dictionary<int, CheckItemView>();
            }
            else
            {
                mCheckItemViewDic.Clear();
            }
            if (mCheckItemViewGoDic == null)
            {
                mCheckItemViewGoDic = new Dictionary<GameObject, CheckItemView>();
            }
            else
            {
                mCheckItemViewGoDic.Clear();
            }
            if (mCheckItemViewList == null)
            {
                mCheckItemViewList = new List<CheckItemView>();
            }

            if (mCheckItemList.Count > 0)
            {
                // A view is reused only if its Root still exists; otherwise a new view is created,
                // appended and registered with the item swap panel. Both lookups are rebuilt from
                // scratch on each call.
                for (int i = 0; i < mCheckItemList.Count; i++)
                {
                    if (mCheckItemViewList.Count > i && mCheckItemViewList[i] != null && mCheckItemViewList[i].Root != null)
                    {
                        mCheckItemViewList[i].SetCheckItem(mCheckItemList[i]);
                    }
                    else
                    {
                        CheckItemView checkModeView = new CheckItemView(checkRoot, mCheckItemList[i]);
                        mCheckItemViewList.Add(checkModeView);
                        checkItemSwapPanel.AddItem(checkModeView.Root.GetComponent<RectTransform>());
                    }
                    mCheckItemViewDic[(int)mCheckItemList[i].Id] = mCheckItemViewList[i];
                    mCheckItemViewGoDic[mCheckItemViewList[i].Root] = mCheckItemViewList[i];
                }
            }
            // Views beyond the item count are destroyed from the end, the same way surplus
            // template views are removed.
            if (mCheckItemViewList.Count > mCheckItemList.Count)
            {
                for (int i = mCheckItemViewList.Count - 1; i >= mCheckItemList.Count; i--)
                {
                    UnityEngine.Object.Destroy(mCheckItemViewList[i].Root);
                    mCheckItemViewList.RemoveAt(i);
                }
            }
            
            Vector2 size = checkRootRect.sizeDelta;
            // The content height fits six items per row at 195 units per row. For example, 7 items
            // give ceil(7/6) = 2 rows, so a height of 390.
            size.y = Mathf.CeilToInt(mCheckItemList.Count / 6f) * 195;
            checkRootRect.sizeDelta = size;
        }

        /// <summary>
        /// 切换检查项的响应
        /// </summary>
        private void OnChangeItemSuc(GameObject start, GameObject end)
        {
            if (!mCheckItemViewGoDic.ContainsKey(start) || !mCheckItemViewGoDic.ContainsKey(end))
            {
                Logger.LogError("数据异常！！！");
                return;
            }
            CheckItemView startItem = mCheckItemViewGoDic[start];
            CheckItemView endItem = mCheckItemViewGoDic[end];

            var endCheckItem = endItem.GetCheckItem();
            var startCheckItem = startItem.GetCheckItem();
            // Swaps the Sort values of the two items. For example, dragging the item with Sort 1
            // onto the one with Sort 4 gives them Sort 4 and Sort 1.
            var tempindex = startItem.GetCheckItem().Sort;
            var changeIndex = endItem.GetCheckItem().Sort;
            endCheckItem.Sort = tempindex;
            startCheckItem.Sort = changeIndex;
            // The two views have changed places, so the lists follow the slots that RefreshView fills.
            mCheckItemList.Sort((a, b) => { return a.Sort - b.Sort; });
            mCheckItemViewList.Sort((a, b) => { return a.GetCheckItem().Sort - b.GetCheckItem().Sort; });

        }

        private void OnStartCheckBtnClick()
        {
            Logger.Log("点击了开始检查");
            if (!IsHaveSelected())
            {
                CommonTools.OneBtnTip("请先选择检查项！");
                return;
            }
            StartCheck req = new StartCheck
            {
                Userid = SQSingleton<UserManager>.Instance.UserID,
                Peopleid = mParam.UserItem.Peopleid,
                Peopletype = mParam.UserItem.Peopletype
            };
            Logger.Log($"mParam.UserItem.Peopletype=============={mParam.UserItem.Peopletype}");
            StartCheckItem item;
            Dictionary<int, bool> normalAddedDic = new Dictionary<int, bool>();
            // Same padding as when a template is saved, except that appended types take Sort equal
            // to the count before adding. For example, with items at Sort 0 and 1, the first
            // padded type gets Sort 2.
            for (int i = 1; i < mCheckItemImg.Count; i++)
            {
                normalAddedDic[i] = true;
            }
            for (int i = 0; i < mCheckItemList.Count; i++)
            {
                item = new StartCheckItem();
                item.Checktype = (int)mCheckItemList[i].Id;
                item.IsSelected = mCheckItemList[i].IsSelect ? 1 : 0;
                item.Sort = mCheckItemList[i].Sort;
                Logger.Log("(int)mItemList[i].Id" + (int)mCheckItemList[i].Id);
                req.Startcheckitem.Add(item);
                if (normalAddedDic.ContainsKey(item.Checktype))
                {
                    normalAddedDic[item.Checktype] = false;
                }

            }
            foreach (var kvp in normalAddedDic)
            {
                if (kvp.Value)
                {
                    item = new StartCheckItem();
                    item.Checktype = kvp.Key;
                    item.IsSelected = 0;
                    item.Sort = req.Startcheckitem.Count;
                    req.Startcheckitem.Add(item);
                }
            }
           
            TSingleton<BluetoothDataManager>.Instance.ChangeMenchine = 0;//检查
            NetWorkManager.Instance.SendCmd((ushort)ECommandSet.CMD_START_CHECK, (ushort)ECommandSet.CMD_START_CHECK_SUC, req);
        }

        /// <summary>
        /// 添加一个检查模式的点击响应
        /// </summary>
        private void OnAddModeBtnClick()
        {
            // Clearing the selection returns the grid to the default items, so the next save asks
            // for a new template name.
            curCheckModeId = -1;
            RefreshSelect();
        }

        private void OnDeleteModeBtnClick()
        {
            // Does nothing unless a template is selected.
            if (mCheckModeViewDic == null || !mCheckModeViewDic.ContainsKey(curCheckModeId))
            {
                return;
            }
            // The confirm callback reads curCheckModeId and the dictionary when the user confirms,
            // not when the dialog opens.
            CommonTools.TwoBtnTip("确定要删除\"" + mCheckModeViewDic[curCheckModeId].GetCheckMode().Name + "\"模板吗？", () =>
             {
                 CheckTemplateIdReq req = new CheckTemplateIdReq
                 {
                     Userid = SQSingleton<UserManager>.Instance.UserID,
                     Templateid = mCheckModeViewDic[curCheckModeId].GetCheckMode().Id,
                 };
                 NetWorkManager.Instance.SendCmd((ushort)ECommandSet.CMD_DEL_CHECK_TEMPLATE, (ushort)ECommandSet.CMD_DEL_CHECK_TEMPLATE_SUC, req);
             });
        }

        /// <summary>
        /// 当前是否存在着选中的检查项
        /// </summary>
        /// <returns></returns>
        private bool IsHaveSelected()
        {
            // Returns true as soon as one item is ticked, and false for an empty list.
            for (int i = 0; i < mCheckItemList.Count; i++)
            {
                if (mCheckItemList[i].IsSelect)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #endregion

        /// <summary>
        /// 不可重写，不可增加其它逻辑
        /// </summary>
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
            // Destroys every view root that still exists and clears both lookups and both swap
            // panels, so nothing from this panel remains after it is destroyed.
            if (mModeList != null)
            {
                for (int i = 0; i < mModeList.Count; i++)
                {
                    if (mModeList[i] != null && mModeList[i].Root != null)
                    {
                        UnityEngine.Object.Destroy(mModeList[i].Root);
                    }
                }
                mModeList.Clear();
            }
            if (mCheckModeViewDic != null)
            {
                mCheckModeViewDic.Clear();
            }
            if (mCheckModeViewGoDic != null)
            {
                mCheckModeViewGoDic.Clear();
            }
            if (checkModeSwapPanel != null)
            {
                checkModeSwapPanel.ClearItem();
            }
            if (mCheckItemViewList != null)
            {
                for (int i = 0; i < mCheckItemViewList.Count; i++)
                {
                    if (mCheckItemViewList[i] != null && mCheckItemViewList[i].Root != null)
                    {
                        UnityEngine.Object.Destroy(mCheckItemViewList[i].Root);
                    }
                }
                mCheckItemViewList.Clear();
            }
            if (mCheckItemViewDic != null)
            {
                mCheckItemViewDic.Clear();
            }
            if (mCheckItemViewGoDic != null)
            {
                mCheckItemViewGoDic.Clear();
            }
            if (checkItemSwapPanel != null)
            {
                checkItemSwapPanel.ClearItem();
            }
            
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
