/*
 * Builds the return-visit setting panel, which has a status dropdown with three fixed options, a
 * remark input, and confirm and close buttons. OnShow needs an EmptyReturn as the panel parameter
 * and resets the inputs; without one it shows an error tip and destroys itself. Confirming packs
 * the parameter, the chosen status and the remark into a ReturnVisitUpReq and sends it over the
 * network. The panel stays open until the logic class receives the upload-complete event and the
 * user confirms the tip.
 */
using TMPro;
using IxriTro.Account;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class ReturnVisitSettingView : BasePanelAdapter
    {
        private Button _SureBtn;
        private Button _CloseBtn;
        private TMP_Dropdown _stateDp;
        private TMP_InputField _msgInput;
        
        public static string PanelName
        {
            get { return "PANEL_RETURNVISIT_SETTING_VIEW"; }
        }
        
        private EmptyReturn _param;
        
        public ReturnVisitSettingView()
        {
            panelType = EPanelType.Second;
            panelLevel = 2;
            SetPanelPrefabPath("UI/ReturnVisit/ReturnVisitSetting");
        }

        public override void Init()
        {
            base.Init();
            _stateDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "ReturnVisitState");
            // The options are set in code, replacing any options on the prefab, and their order
            // decides the status code that OnSureClick sends.
            _stateDp.options = new System.Collections.Generic.List<TMP_Dropdown.OptionData>
            {
                new TMP_Dropdown.OptionData("已回访"),
                new TMP_Dropdown.OptionData("联系不上"),
                new TMP_Dropdown.OptionData("已康复"),
            };

            _msgInput = GameObjectTool.GetChildUIScript<TMP_InputField>(Root, "ReturnVisitMsg");
            _SureBtn = GameObjectTool.GetChildUIScript<Button>(Root, "SureButton");
            _CloseBtn = GameObjectTool.GetChildUIScript<Button>(Root, "CloseBtn");
        }

        public override void InitEvent()
        {
            base.InitEvent();
            _SureBtn.onClick.AddListener(OnSureClick);
            _CloseBtn.onClick.AddListener(OnCloseClick);
        }
        
        public override void OnShow()
        {
            base.OnShow();
            _param = m_params as EmptyReturn;
            if (null == _param)
            {
                CommonTools.OneBtnTip("数据异常！！");
                UIPanelManager.DestroyPanel(this);
                // Returning here skips the reset below because the panel is already being
                // destroyed.
                return;
            }

            // Each show starts from the first option and an empty remark, so values entered on a
            // previous show are not reused.
            _stateDp.value = 0;
            _msgInput.text = "";
        }

        void OnSureClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            
            // The status code is the dropdown index plus 2: the first option sends 2, the second
            // sends 3 and the third sends 4. People carries the EmptyReturn taken in OnShow.
            IxriTro.Record.ReturnVisitUpReq req = new IxriTro.Record.ReturnVisitUpReq()
            {
                People = _param,
                Paccessstate = new IxriTro.Record.Returnaccess
                {
                    Accessstate = _stateDp.value + 2,
                    Remark = _msgInput.text
                }
            };
            
            // Sent with the Record main type and the return-visit upload subtype; the reply is
            // handled by the logic class, not here.
            NetWorkManager.Instance.SendCmd((ushort)MainProtoType.Record, (ushort)RecordProtoSub.RecordReturnVisitUpReq, req);
        }

        void OnCloseClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            UIPanelManager.DestroyPanel(this);
        }
        
        /// <summary>
        /// These lifecycle overrides only forward to the base panel.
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
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
