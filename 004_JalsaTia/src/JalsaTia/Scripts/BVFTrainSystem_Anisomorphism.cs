/*
 * Runs a two-phase size-matching check on a UI panel: in each phase the user grows or shrinks one
 * image of a pair with plus and minus buttons, then confirms, and the pair is rotated with its
 * sprites swapped for a second pass. A single page counter drives the sequence. Confirms on the
 * Frist panel move it to 1 (second pass) and then 2 (switch to Two). Confirms on Two move it to 3
 * (second pass) and then 4 (hide Two, show the result object, raise OnResult). Step counts live in
 * static AnisomorphismModel fields, reset by OnShow and OnResetButton, and any count leaving
 * -99..99 forces its panel's confirm. StructureCheckUpData copies the three result strings into
 * the outgoing request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using IxriTro.WinCheckup;
namespace JalsaTia.Scripts
{
    /// <summary>
    /// 异时视觉检查
    /// </summary>
    public class BVFTrainSystem_Anisomorphism: CheckTypeUIBaseView
    {
        /// <summary>
        /// Set to the view in OnShow, so the most recently shown view is the one reachable through
        /// this field.
        /// </summary>
        public static BVFTrainSystem_Anisomorphism Instance;
        /// <summary>
        /// Panel for pages 0 and 1; the only one of the three panels that is public.
        /// </summary>
        public GameObject Frist;
        GameObject Two;
        GameObject result;
        /// <summary>
        /// Frist_Right is the image that all four left and right handlers resize; Frist_Left is
        /// only ever set back to 200 by 400.
        /// </summary>
        RectTransform Frist_Left;
        RectTransform Frist_Right;
        /// <summary>
        /// Two_Down is the image that all four up and down handlers resize; Two_Up is only ever set
        /// back to 200 by 400.
        /// </summary>
        RectTransform Two_Up;
        RectTransform Two_Down;
        /// <summary>
        /// The left pair is visible only on page 1 and the right pair only on page 0; InitData and
        /// OnFristConfirm swap them.
        /// </summary>
        Button letfAddBt;
        Button leftReduceBt;
        Button rightAddBt;
        Button rightReduceBt;
        /// <summary>
        /// The down pair is visible on page 2 and the up pair on page 3; InitData and OnTwoConfirm
        /// swap them.
        /// </summary>
        Button upAddBt;
        Button upReduceBt;
        Button downAddBt;
        Button downReduceBt;
        Button fristConfirm;
        Button twoConfirm;
        /// <summary>
        /// Raised once, after the second Two pass is confirmed and the result object is shown;
        /// having no subscriber is allowed.
        /// </summary>
        public Action OnResult;
        Button back;
        Button mlight;
        GameObject InstructionPanel;
        Button close;
        /// <summary>
        /// Filled by InItSp in Add order: indexes 0 and 1 are used in flat mode, 2 and 3 in 3D
        /// mode.
        /// </summary>
        private List<Sprite> mSps;
        /// <summary>
        /// 是否初始化分配数组长度
        /// </summary>
        private bool isInit;
        /// <summary>
        /// Confirm counter shared by both panels: 0 and 1 are the Frist passes, 2 and 3 the Two
        /// passes, and 4 shows the result.
        /// </summary>
        private int page;
        /// <summary>
        /// These three strings are cleared in InitData and copied into the request by
        /// StructureCheckUpData.
        /// </summary>
        public string horizontalAnisometric;
        public string verticalAnisometric;
        public string RealResult;
        //判断是否3D
        bool is3D;
        /// <summary>
        /// Loaded only in 3D mode and assigned only on 3D paths.
        /// </summary>
        private Material SingleMaterial;
        private Material DoubleMaterial;
        /// <summary>
        /// Only records the prefab path; scene objects are looked up later in Init.
        /// </summary>
        public BVFTrainSystem_Anisomorphism()
        {
            base.SetPanelPrefabPath("UI/Check/BVFTrainSystem/BVFTrainSystem_Anisomorphism/BVFTrainSystem_Anisomorphism");
        }
        /// <summary>
        /// The order matters: sprites must be loaded and model counters cleared before InitData,
        /// which indexes mSps and lays out the page-0 state.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            Instance = this;
            InItSp();
            AnisomorphismModel.InIt();
            InitData();
        }

        /// <summary>
        /// is3D is read only here, so a permission change after Init does not change how this view
        /// draws.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Frist = GameObjectTool.FindChildObj(Root, "Frist").gameObject;
            Two = GameObjectTool.FindChildObj(Root, "Two").gameObject;
            result = GameObjectTool.FindChildObj(Root, "result").gameObject;
            // Makes sure the result object carries an AnisomorphismResult behaviour before it is
            // ever shown.
            GameObjectTool.GetOrAddComponent<AnisomorphismResult>(result);
            Frist_Left = GameObjectTool.FindChildObj(Root, "Frist/left").GetComponent<RectTransform>();
            Frist_Right = GameObjectTool.FindChildObj(Root, "Frist/right").GetComponent<RectTransform>();
            Two_Up = GameObjectTool.FindChildObj(Root, "Two/up").GetComponent<RectTransform>();
            Two_Down = GameObjectTool.FindChildObj(Root, "Two/down").GetComponent<RectTransform>();
            letfAddBt = GameObjectTool.FindChildObj(Root, "Frist/jiaBt").GetComponent<Button>();
            leftReduceBt = GameObjectTool.FindChildObj(Root, "Frist/jianBt").GetComponent<Button>();
            rightAddBt = GameObjectTool.FindChildObj(Root, "Frist/jiaBt1").GetComponent<Button>();
            rightReduceBt = GameObjectTool.FindChildObj(Root, "Frist/jianBt1").GetComponent<Button>();
            upAddBt = GameObjectTool.FindChildObj(Root, "Two/jiaBt").GetComponent<Button>();
            upReduceBt = GameObjectTool.FindChildObj(Root, "Two/jianBt").GetComponent<Button>();
            downAddBt = GameObjectTool.FindChildObj(Root, "Two/jiaBt1").GetComponent<Button>();
            downReduceBt = GameObjectTool.FindChildObj(Root, "Two/jianBt1").GetComponent<Button>();
            fristConfirm = GameObjectTool.FindChildObj(Root, "Frist/confirm").GetComponent<Button>();
            twoConfirm = GameObjectTool.FindChildObj(Root, "Two/confirm").GetComponent<Button>();
            back = GameObjectTool.FindChildObj(Root, "back").GetComponent<Button>();
            mlight = GameObjectTool.FindChildObj(Root, "light").GetComponent<Button>();
            InstructionPanel = GameObjectTool.FindChildObj(Root, "InstructionPanel").gameObject;
            close =InstructionPanel.transform.Find("kuang/Close"). GetComponent<Button>();
            
            Debug.Log($"UserManager.Instance.UserPermission.IsShow=={SQSingleton<UserManager>.Instance.UserPermission.IsShow}");
            // An IsShow of 1 selects 3D mode; any other value keeps the flat sprites and no
            // materials.
            is3D = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;
            if (is3D)
            {
                // In 3D mode the background becomes a gray of 201/255 on each channel, fully
                // opaque.
                Root.GetComponent<Image>().color = new Color(201f/ 255f, 201f/255f, 201f/255f, 1);
                SingleMaterial =ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel", "mat"));
                DoubleMaterial =ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel", "mat"));
              
            }
        }
        /// <summary>
        /// Wires every button found in Init, so it needs Init to have run first; the Two panel
        /// starts hidden.
        /// </summary>
        public override void InitEvent()
        {
            base.InitEvent();
            this.letfAddBt.onClick.AddListener(OnLetfAddBt);
            this.leftReduceBt.onClick.AddListener(OnLeftReduceBt);
            this.rightAddBt.onClick.AddListener(OnRightAddBt);
            this.rightReduceBt.onClick.AddListener(OnRightReduceBt);
            this.upAddBt.onClick.AddListener(OnUpAddBt);
            this.upReduceBt.onClick.AddListener(OnUpReduceBt);
            this.downAddBt.onClick.AddListener(OnDownAddBt);
            this.downReduceBt.onClick.AddListener(OnDownReduceBt);
            this.fristConfirm.onClick.AddListener(OnFristConfirm);
            this.twoConfirm.onClick.AddListener(OnTwoConfirm);
            this.close.onClick.AddListener(OnClose);
            this.mlight.onClick.AddListener(OnLight);
            this.back.onClick.AddListener(OnBackButton);
            if (Two.activeSelf)
            {
                Two.SetActive(false);
            }
        }

        /// <summary>
        /// Replaces CurCheckUpReq.MAnisomorphism with a new object built from the three strings; if
        /// the check ends before they are set, they are the empty strings from InitData.
        /// </summary>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            Anisomorphism _anisomorphism = new Anisomorphism();
            _anisomorphism.HorizontalAnisometric= horizontalAnisometric;
            _anisomorphism.VerticalAnisometric= verticalAnisometric;
            _anisomorphism.Result= RealResult;
            CurCheckUpReq.MAnisomorphism = _anisomorphism;
        }

        /// <summary>
        /// Public entry that ends the check through CheckOver with false.
        /// </summary>
        public void GameOver()
        {
            CheckOver(false);
        }

        /// <summary>
        /// Rebuilt on every show; the code elsewhere depends on the Add order for its indexes.
        /// </summary>
        void InItSp()
        {
            mSps = new List<Sprite>();
            mSps.Add(Resources.Load<Sprite>("Texture/Check/BVFTrainSystem/Anisomorphism/blue"));
            mSps.Add(Resources.Load<Sprite>("Texture/Check/BVFTrainSystem/Anisomorphism/red"));
            mSps.Add(Resources.Load<Sprite>("Texture/Check/BVFTrainSystem/Anisomorphism/blue1"));
            mSps.Add(Resources.Load<Sprite>("Texture/Check/BVFTrainSystem/Anisomorphism/red1"));
        }
        /// <summary>
        /// Restores the page-0 layout: all four images at 200 by 400, Frist shown and Two hidden,
        /// right and down buttons active, Frist at 0 degrees and Two at 270. It does not touch the
        /// result object or the model counters.
        /// </summary>
        public void InitData()
        {
            this.RealResult = "";
            this.horizontalAnisometric = "";
            this.verticalAnisometric = "";
            page = 0;

            Frist_Left.sizeDelta = new Vector2(200, 400);
            Frist_Right.sizeDelta = new Vector2(200, 400);
            Two_Up.sizeDelta = new Vector2(200, 400);
            Two_Down.sizeDelta = new Vector2(200, 400);
            if (!Frist.activeSelf)
            {
                Frist.SetActive(true);
            }
            MSetactive(letfAddBt.gameObject, false);
            MSetactive(leftReduceBt.gameObject, false);
            MSetactive(rightAddBt.gameObject, true);
            MSetactive(rightReduceBt.gameObject, true);

            Frist_Left.transform.localRotation = Quaternion.Euler(Vector3.zero);
            Frist_Right.transform.localRotation = Quaternion.Euler(Vector3.zero);

            if (is3D)
            {
                Frist_Left.GetComponent<Image>().sprite = mSps[2];
                Frist_Right.GetComponent<Image>().sprite = mSps[3];
                // With Polarizedtype 0 the left image gets SingleMaterial and the right
                // DoubleMaterial; any other value swaps them, and Two_Up and Two_Down follow the
                // same rule below.
                Frist_Left.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                Frist_Right.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
            }
            else
            {
                Frist_Left.GetComponent<Image>().sprite = mSps[0];
                Frist_Right.GetComponent<Image>().sprite = mSps[1];
            }
            MSetactive(upAddBt.gameObject, false);
            MSetactive(upReduceBt.gameObject, false);
            MSetactive(downAddBt.gameObject, true);
            MSetactive(downReduceBt.gameObject, true);

            // Two starts turned 270 degrees; OnTwoConfirm later turns it to 90, a half turn, for
            // its second pass.
            Two_Up.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
            Two_Down.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 270));
            if (is3D)
            {
                Two_Up.GetComponent<Image>().sprite = mSps[2];
                Two_Down.GetComponent<Image>().sprite = mSps[3];
                Two_Up.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                Two_Down.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
            }
            else
            {
                Two_Up.GetComponent<Image>().sprite = mSps[0];
                Two_Down.GetComponent<Image>().sprite = mSps[1];
            }
          
            if (Two.activeSelf)
            {
                Two.SetActive(false);
            }
        }

        /// <summary>
        /// Calls SetActive only when the state would actually change.
        /// </summary>
        private void MSetactive(GameObject g, bool b)
        {
            if (b)
            {
                if (!g.activeSelf)
                {
                    g.SetActive(true);
                }
            }
            else
            {
                if (g.activeSelf)
                {
                    g.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Opens the instruction panel; unlike the check buttons, it is not blocked by IsPause.
        /// </summary>
        private void OnLight()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (!InstructionPanel.activeInHierarchy)
            {
                InstructionPanel.SetActive(true);
            }
        }

        private void OnClose()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (InstructionPanel.activeInHierarchy)
            {
                InstructionPanel.SetActive(false);
            }
        }
        /// <summary>
        /// When Two first appears, page is 2, so the first confirm makes it 3 and sets up the
        /// second pass. Any later confirm hides Two, shows the result and raises OnResult. Presses
        /// made while paused are ignored and play no sound.
        /// </summary>
        private void OnTwoConfirm()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            page++;
            if (page == 3)
            {
                Two_Up.sizeDelta = new Vector2(200, 400);
                Two_Down.sizeDelta = new Vector2(200, 400);
                MSetactive(upAddBt.gameObject, true);
                MSetactive(upReduceBt.gameObject, true);
                MSetactive(downAddBt.gameObject, false);
                MSetactive(downReduceBt.gameObject, false);
                // Both images turn from 270 to 90 degrees, and their sprites and materials swap
                // between up and down.
                Two_Up.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
                Two_Down.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
                if (is3D)
                {
                    Two_Up.GetComponent<Image>().sprite = mSps[3];
                    Two_Down.GetComponent<Image>().sprite = mSps[2];
                    Two_Up.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    Two_Down.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                 
                }
                else
                {
                    Two_Up.GetComponent<Image>().sprite = mSps[1];
                    Two_Down.GetComponent<Image>().sprite = mSps[0];
                }
            }
            else
            {
                if (Two.activeSelf)
                {
                    Two.SetActive(false);
                }
                if (!result.activeSelf)
                {
                    result.SetActive(true);
                }
                OnResult?.Invoke();
            }
        }

        /// <summary>
        /// The first press (page 0 to 1) resets the sizes, switches to the left buttons, turns both
        /// images 180 degrees and swaps their sprites and materials. The second press (1 to 2)
        /// hides Frist and shows Two.
        /// </summary>
        private void OnFristConfirm()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            page++;
            if (page == 1)
            {
                Frist_Left.sizeDelta = new Vector2(200, 400);
                Frist_Right.sizeDelta = new Vector2(200, 400);
                MSetactive(letfAddBt.gameObject, true);
                MSetactive(leftReduceBt.gameObject, true);
                MSetactive(rightAddBt.gameObject, false);
                MSetactive(rightReduceBt.gameObject, false);
                Frist_Left.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
                Frist_Right.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 180));
                if (is3D)
                {
                    Frist_Left.GetComponent<Image>().sprite = mSps[3];
                    Frist_Right.GetComponent<Image>().sprite = mSps[2];
                    Frist_Left.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                    Frist_Right.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                }
                else
                {
                    Frist_Left.GetComponent<Image>().sprite = mSps[1];
                    Frist_Right.GetComponent<Image>().sprite = mSps[0];
                }
            }
            else
            {
                if (Frist.activeSelf)
                {
                    Frist.SetActive(false);
                }
                if (!Two.activeSelf)
                {
                    Two.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Each press moves LEFTANUM by one and scales Frist_Right by 1 + LEFTANUM/100: at 10 the
        /// image is 220 by 440, and at -50 it is 100 by 200. Dividing by 100f keeps the ratio
        /// fractional.
        /// </summary>
        private void OnLetfAddBt()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            AnisomorphismModel.LEFTANUM++;
            // At 100 or -100 the panel's confirm runs instead, which advances the page and skips
            // the resize, so the image never reaches 400 by 800 or zero size.
            if (AnisomorphismModel.LEFTANUM>99|| AnisomorphismModel.LEFTANUM < -99)
            {
                OnFristConfirm();
                return;
            }
            Frist_Right.sizeDelta = new Vector2(200*(1+ AnisomorphismModel.LEFTANUM/100f), 400 * (1 + AnisomorphismModel.LEFTANUM / 100f));
        }

        /// <summary>
        /// Mirror of OnLetfAddBt: LEFTANUM drops by one, so -10 gives 180 by 360, and leaving
        /// -99..99 confirms.
        /// </summary>
        private void OnLeftReduceBt()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            AnisomorphismModel.LEFTANUM--;
            if (AnisomorphismModel.LEFTANUM > 99 || AnisomorphismModel.LEFTANUM < -99)
            {
                OnFristConfirm();
                return;
            }
            Frist_Right.sizeDelta = new Vector2(200 * (1 + AnisomorphismModel.LEFTANUM / 100f), 400 * (1 + AnisomorphismModel.LEFTANUM / 100f));
        }
        /// <summary>
        /// Same scaling driven by RIGHTNUM; on page 0 this pair is the one shown.
        /// </summary>
        private void OnRightAddBt()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            AnisomorphismModel.RIGHTNUM++;
            if (AnisomorphismModel.RIGHTNUM > 99 || AnisomorphismModel.RIGHTNUM < -99)
            {
                OnFristConfirm();
                return;
            }
            Frist_Right.sizeDelta = new Vector2(200 * (1 + AnisomorphismModel.RIGHTNUM / 100f), 400 * (1 + AnisomorphismModel.RIGHTNUM / 100f));
        }
        /// <summary>
        /// RIGHTNUM drops by one; at -99 Frist_Right is 2 by 4, and one more press confirms
        /// instead.
        /// </summary>
        private void OnRightReduceBt()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            AnisomorphismModel.RIGHTNUM--;
            if (AnisomorphismModel.RIGHTNUM > 99 || AnisomorphismModel.RIGHTNUM < -99)
            {
                OnFristConfirm();
                return;
            }
            Frist_Right.sizeDelta = new Vector2(200 * (1 + AnisomorphismModel.RIGHTNUM / 100f), 400 * (1 + AnisomorphismModel.RIGHTNUM / 100f));
        }
        /// <summary>
        /// UPNUM scales Two_Down by 1 + UPNUM/100. Leaving -99..99 calls OnTwoConfirm, which on
        /// page 3 goes straight to the result.
        /// </summary>
        private void OnUpAddBt()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            AnisomorphismModel.UPNUM++;
            if (AnisomorphismModel.UPNUM > 99 || AnisomorphismModel.UPNUM < -99)
            {
                OnTwoConfirm();
                return;
            }
            Two_Down.sizeDelta = new Vector2(200 * (1 + AnisomorphismModel.UPNUM / 100f), 400 * (1 + AnisomorphismModel.UPNUM / 100f));
        }
        /// <summary>
        /// Mirror of OnUpAddBt with UPNUM decreasing.
        /// </summary>
        private void OnUpReduceBt()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            AnisomorphismModel.UPNUM--;
            if (AnisomorphismModel.UPNUM > 99 || AnisomorphismModel.UPNUM < -99)
            {
                OnTwoConfirm();
                return;
            }
            Two_Down.sizeDelta = new Vector2(200 * (1 + AnisomorphismModel.UPNUM / 100f), 400 * (1 + AnisomorphismModel.UPNUM / 100f));
        }
        /// <summary>
        /// DOWNNUM drives Two_Down during page 2; leaving the range calls OnTwoConfirm, which
        /// starts the up pass.
        /// </summary>
        private void OnDownAddBt()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            AnisomorphismModel.DOWNNUM++;
            if (AnisomorphismModel.DOWNNUM > 99 || AnisomorphismModel.DOWNNUM < -99)
            {
                OnTwoConfirm();
                return;
            }
            Two_Down.sizeDelta = new Vector2(200 * (1 + AnisomorphismModel.DOWNNUM / 100f), 400 * (1 + AnisomorphismModel.DOWNNUM / 100f));
        }
        /// <summary>
        /// Mirror of OnDownAddBt; DOWNNUM at -20 gives 160 by 320.
        /// </summary>
        private void OnDownReduceBt()
        {
            if (IsPause)
            {
                return;
            }
            SourceManager.Instance.PlayButtonAudio();
            AnisomorphismModel.DOWNNUM--;
            if (AnisomorphismModel.DOWNNUM > 99 || AnisomorphismModel.DOWNNUM < -99)
            {
                OnTwoConfirm();
                return;
            }
            Two_Down.sizeDelta = new Vector2(200 * (1 + AnisomorphismModel.DOWNNUM / 100f), 400 * (1 + AnisomorphismModel.DOWNNUM / 100f));
        }

        /// <summary>
        /// 检查重置
        /// </summary>
        public override void OnResetButton()
        {
            // While paused the whole reset is ignored, including the base reset.
            if (IsPause)
            {
                return;
            }
            base.OnResetButton();
            // Counters are cleared before InitData, so the restored 200 by 400 sizes match a count
            // of zero.
            AnisomorphismModel.InIt();
            // A result left open is hidden here, not in InitData: on the first show its behaviour
            // has not started yet, and its Start would hide it again when the result comes.
            MSetactive(result, false);
            InitData();
        }
    }
}
