/*
 * Runs a polarization calibration. An image named white alternates between a double and a single
 * polarizing material, and the user presses the left or right button once per state. After four
 * presses ResultFun checks the answers. Left on double and right on single saves polarized type 0,
 * and the exact reverse saves type 1; each save is also sent to the server and closes the panel.
 * Any mixed sequence resets the counters and shows a retry tip. The back button closes the panel
 * without saving.
 */
using IxriTro;
using Account = IxriTro.Account;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    
    public class BoolPositivePolarizingView : BasePanelAdapter
    {
        private IxriTro.Check.PeopleCheckArg mParam; //检查参数

        private Image white; //偏劣图片
        private Button leftBtn;
        private Button rightBtn;
        private Button backBt;

        public static string PanelName => "PANEL_POLARIZING_VIEW";

        //当前按钮次数;
        private int curNum;
        private int leftNum;
        private int rightNum;
        
        private int leftCorrectNum;
        private int rightCorrectNum;

        public BoolPositivePolarizingView()
        {
            panelType = EPanelType.Normal;
            panelLevel = PanelLevel.Root;
            SetPanelPrefabPath("UI/Check/BoolPositivePolarizingView");
    
        }
        
        public override void Init()
        {
            base.Init();
            white=GameObjectTool.GetChildUIScript<Image>(Root,"white");
            leftBtn=GameObjectTool.GetChildUIScript<Button>(Root,"leftBtn");
            rightBtn=GameObjectTool.GetChildUIScript<Button>(Root,"rightBtn");
            backBt=GameObjectTool.GetChildUIScript<Button>(Root,"backbt");
            SingleMaterial=ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel","mat"));
            DoubleMaterial=ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel","mat"));
            // The counters start at zero, so ChangeMat shows DoubleMaterial first.
            curNum=0;
            leftCorrectNum=0;
            rightCorrectNum=0;
            rightNum=0;
            leftNum=0;
            ChangeMat();
        }
        public override void InitEvent()
        {
            base.InitEvent();
            backBt.onClick.AddListener(OnMyBack);
            leftBtn.onClick.AddListener(OnLefBt);
            rightBtn.onClick.AddListener(OnRightBt);
        }

        private Material SingleMaterial;
        private Material DoubleMaterial;
        /// <summary>
        /// Even press counts show DoubleMaterial and odd ones SingleMaterial, so the image
        /// alternates after every press.
        /// </summary>
        private void ChangeMat()
        {
            white.material=curNum%2==0?DoubleMaterial:SingleMaterial;
        }

        /// <summary>
        /// A left press counts as correct on odd presses, when the double material was showing. The
        /// right button counts even presses, when the single material was showing.
        /// </summary>
        private void OnLefBt()
        {
            curNum++;
            if (curNum % 2 == 1)
            {
                leftCorrectNum++;
            }
            leftNum++;
            // The fourth press triggers the result; ChangeMat still runs afterwards, and with
            // curNum at 0 or 4 it shows DoubleMaterial.
            if (curNum==4) 
            {
                ResultFun();
            }
            ChangeMat();
        }

        private void OnRightBt()
        {
            curNum++;
            if (curNum % 2 == 0)
            {
                rightCorrectNum++;
            }
            rightNum++;
            if (curNum==4) 
            {
                ResultFun();
            }
            ChangeMat();
        }

        private void ResultFun()
        {
            Logger.Log($"leftCorrectNum=={leftCorrectNum},rightCorrectNum=={rightCorrectNum}");
            // For example, left, right, left, right gives 2 and 2, so type 0. Right, left, right,
            // left gives 0 and 0, so type 1. Left four times gives 2 and 0 and resets.
            if (leftCorrectNum == 2 && rightCorrectNum == 2)
            {
                Account.polarizedtype req=new Account.polarizedtype(){Userid=UserManager.Instance.UserID, Mypolarizedtype=0};
                // Both outcomes store the type on UserManager and send it in the same request type
                // before closing.
                UserManager.Instance.SetPolarizedtype(0);

                NetWorkManager.Instance.SendCmd((ushort)10501, (ushort)20501, req);
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_POLARIZING_CLOSE");
            }else if (leftCorrectNum == 0 && rightCorrectNum == 0)
            {
                Account.polarizedtype req=new Account.polarizedtype(){Userid=UserManager.Instance.UserID, Mypolarizedtype=1};
                UserManager.Instance.SetPolarizedtype(1);
                NetWorkManager.Instance.SendCmd((ushort)10501, (ushort)20501, req);
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_POLARIZING_CLOSE");
            }
            else
            {
                // All counters return to zero, so the next four presses start a fresh round; the
                // tip's callback does nothing.
                curNum = 0;
                rightNum = 0;
                leftNum = 0;
                leftCorrectNum = 0;
                rightCorrectNum = 0;
                ChangeMat();
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TIP_OPEN", 
                    TipPanelParam.Get().Init("提示", "您的偏振校准无效，请重新校准。", "确定", (() => {
                        
                    })));
            }
        }

        public override void SetParams<T>(T @params)
        {
            base.SetParams(@params);
           
        }
        public override void OnShow()
        { 
        }

        /// <summary>
        /// Closes through the notifier without calling SetPolarizedtype or sending a request.
        /// </summary>
        public void OnMyBack()
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_POLARIZING_CLOSE");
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
