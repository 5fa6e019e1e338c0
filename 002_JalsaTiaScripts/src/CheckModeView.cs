/*
 * Shows one check mode as a toggle in a horizontal row and asks the server for that mode's
 * template when it is switched on. Each view clones a shared cached prefab, joins the parent's
 * ToggleGroup and places itself by index. When a toggle turns off it broadcasts the mode id so
 * listeners can clear the selection; ChangeData rebinds a view to another mode and slot.
 */
using UnityEngine;
using TMPro;
using Google.Protobuf;
using System;
using UnityEngine.UI;
using Google.Protobuf.Collections;
using IxriTro.Check;

namespace JalsaTia.Scripts
{
    public class CheckModeView : IPanel, IDisposable
    {
        private static GameObject copyGo;

        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        public CheckMode mCheckMode { get; private set; }

        TextMeshProUGUI mTitleTx;

        Toggle mToggle;
        int curIdx;

        public bool IsSelect { get; set; }

        /// <summary>
        /// Setting the index places items 135 units apart starting at x 67 from the left-middle
        /// anchor, e.g. index 2 gives x 337, and makes the sibling order match the index.
        /// </summary>
        public int CurIdx
        {
            get
            {
                return curIdx;
            }
            set
            {
                curIdx = value;
                Root.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(67 + 135 * curIdx, 0);
                Root.transform.SetSiblingIndex(curIdx);
            }
        }
        public CheckModeView(GameObject parent, int idx, CheckMode cm)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/CheckManager/ModleItem_new");
            }
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);
            Root.transform.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.5f);
            Root.transform.GetComponent<RectTransform>().anchorMax = new Vector2(0, 0.5f);
            Init();
            InitEvent();
            // mCheckMode must be set before OnShow, because OnRefresh reads its Name.
            mCheckMode = cm;
            CurIdx = idx;
            OnShow();
        }

        public void ChangeData(int idx, CheckMode cm) {
            mCheckMode = cm;
            CurIdx = idx;
            OnRefresh();
        }
        public CheckMode GetCheckMode() {
            return mCheckMode;
        }

        public void Init()
        {
            mTitleTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Title");
            mToggle = Root.GetComponent<Toggle>();
            // Joins the parent's ToggleGroup so switching one mode on switches the others off,
            // each of which then fires OnSelect(false); if the parent has no ToggleGroup,
            // GetComponent returns null and the toggle stays ungrouped.
            mToggle.group = Parent.GetComponent<ToggleGroup>();
        }
        public void InitEvent()
        {
            mToggle.onValueChanged.AddListener(OnSelect);
        }

        public void OnShow()
        {
            OnRefresh();
        }

        void OnRefresh()
        {
            mTitleTx.SetText(mCheckMode.Name);
        }

        public bool ToggleIsOn() {
            return mToggle.isOn;
        }
        /// <summary>
        /// Turns the toggle on for a matching id and off otherwise, returning whether it matched;
        /// assigning a value the toggle already holds fires no OnSelect, so an already-selected
        /// mode sends no new request.
        /// </summary>
        public bool ChangeSelect(int id) {
            if (id == mCheckMode.Id)
            {
                mToggle.isOn = true;
                return true;
            }
            else
            {
                mToggle.isOn = false;
                return false;
            }
        }
        void OnSelect(bool isOn)
        {
            if (isOn)
            {
                mTitleTx.color = Color.white;
                // Requests this mode's template, sending the current user's id and the mode id as
                // the template id.
                CheckTemplateIdReq req = new CheckTemplateIdReq()
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID,
                    Templateid = mCheckMode.Id
                };
                NetWorkManager.Instance.SendCmd((ushort)10191, (ushort)20191, req);
            }
            else
            {
                mTitleTx.color = Color.black;
                // Broadcasts the deselected mode id so listeners can react to this mode no longer
                // being chosen.
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_MANAGER_NOT_SELECT_VIEW", mCheckMode.Id);
            }
        }

        void OnDelClick()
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

        public bool Update()
        {
            return false;
        }

        public void Dispose()
        {
        }
    }
}
