/*
 * Runs a simultaneous-vision check as a UI panel: the patient counts objects on screen at each
 * viewing distance enabled in a bitmask (40 cm, 1 m, 3 m), and choosing "five" opens a second
 * question about where one mark sits relative to another. Init reads the mask into three pending
 * flags, and the Step setter redraws the prompt and option labels. OnSureButton maps the checked
 * toggle to a Status code and stores it for the first pending distance. It then clears that flag
 * and either restarts at step 0 for the next distance or ends the check. StructureCheckUpData
 * packs the three stored results, with 999 for distances not in the mask.
 */
using GlobalFunction;
using IxriTro;
using IxriTro.WinCheckup;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class Amblyopia_SimultaneousVision : CheckTypeUIBaseView
    {
        private TMPro.TextMeshProUGUI mTipText;

        private RectTransform mTogglesRect;

        private Toggle mTwoToggle;
        private TMPro.TextMeshProUGUI mTwoToggleText;
        private Toggle mThreeToggle;
        private TMPro.TextMeshProUGUI mThreeToggleText;
        private Toggle mFourToggle;
        private TMPro.TextMeshProUGUI mFourToggleText;
        private Toggle mFiveToggle;
        private TMPro.TextMeshProUGUI mFiveToggleText;

        private Button mSureButtn;

        /// <summary>
        /// 0 is the counting question, 1 the position question, 2 a finished answer; OnResetButton
        /// writes this field directly and so bypasses the setter.
        /// </summary>
        private int mStep = 0; // 流程索引

        /// <summary>
        /// Every assignment unchecks all four toggles and relabels them, so setting the same step
        /// again still refreshes the panel. Step 0 narrows the toggle row with 600-unit insets and
        /// picks the prompt from the first pending distance (40 cm, then 1 m, else 3 m) and from
        /// the glasses type. Every other value, including the terminal 2, shows the four position
        /// options with 500-unit insets.
        /// </summary>
        public int Step { get => mStep; private set
            {
                mStep = value;
                mTwoToggle.isOn = mThreeToggle.isOn = mFourToggle.isOn = mFiveToggle.isOn = false;

                if (mStep == 0)
                {
                    mTogglesRect.offsetMin = new Vector2(600, mTogglesRect.offsetMin.y);
                    mTogglesRect.offsetMax = new Vector2(-600, mTogglesRect.offsetMax.y);

                    if (is3D)
                    {
                        if (select40)
                        {
                            mTipText.SetText("请佩戴矫正眼镜和偏振眼镜，保持距离屏幕40厘米，请选择图中有几个物体？");
                        }
                        else if (select1)
                        {
                            mTipText.SetText("请佩戴矫正眼镜和偏振眼镜，保持距离屏幕1米，请选择图中有几个物体？");
                        }
                        else
                        {
                            mTipText.SetText("请佩戴矫正眼镜和偏振眼镜，保持距离屏幕3米，请选择图中有几个物体？");
                        }

                    }
                    else
                    {
                        if (select40)
                        {
                            mTipText.SetText("请佩戴矫正眼镜和红蓝眼镜，保持距离屏幕40厘米，请选择图中有几个物体？");
                        }
                        else if (select1)
                        {
                            mTipText.SetText("请佩戴矫正眼镜和红蓝眼镜，保持距离屏幕1米，请选择图中有几个物体？");
                        }
                        else
                        {
                            mTipText.SetText("请佩戴矫正眼镜和红蓝眼镜，保持距离屏幕3米，请选择图中有几个物体？");
                        }

                    }
                    mTwoToggleText.SetText("两个");
                    mThreeToggleText.SetText("三个");
                    mFourToggleText.SetText("四个");
                    mFiveToggleText.SetText("五个");


                }
                else //明视融合第二步
                {
                    mTogglesRect.offsetMin = new Vector2(500, mTogglesRect.offsetMin.y);
                    mTogglesRect.offsetMax = new Vector2(-500, mTogglesRect.offsetMax.y);
                    mTipText.SetText("存在复视和斜视，请完成下面选择（单选）");
                    mTwoToggleText.SetText(is3D ? "+号在菱形的左侧" : "蓝灯在红灯左侧");
                    mThreeToggleText.SetText(is3D ? "+号在菱形的右侧" : "蓝灯在红灯右侧");
                    mFourToggleText.SetText(is3D ? "+号在菱形的上方" : "蓝灯在红灯上方");
                    mFiveToggleText.SetText(is3D ? "+号在菱形的下方" : "蓝灯在红灯下方");
                }
            }
        }

        private int Status = 0; //状态 0：两个 1：三个 2：四个 3：+号左侧  4：+号右方 5：+号上方 6：+号下方
        private bool is3D;
        private Material SingleMaterial;      //红材质球
        private Material DoubleMaterial;  //蓝材质球
        private Image red;
        private Image lBlue;
        private Image rBlue;
        /// <summary>
        /// Bits 1, 2 and 3 enable the 40 cm, 1 m and 3 m tests. The mask itself is never changed,
        /// so StructureCheckUpData and OnResetButton can reread the configured set after the flags
        /// below are cleared.
        /// </summary>
        uint distance;//用向左移位来进行规则设置
        /// <summary>
        /// Pending flags: each is set from the mask and cleared once its distance has an answer;
        /// the earliest pending one decides which result slot and which prompt are used.
        /// </summary>
        bool select40 = false;
        bool select1 = false;
        bool select3 = false;
        /// <summary>
        /// Status codes stored per distance (result1 for 40 cm, result2 for 1 m, result3 for 3 m);
        /// each stays 0 until answered.
        /// </summary>
        private int result1;
        private int result2;
        private int result3;
        private TimeoutInfo m5SClose;//关闭提示的计时器


        /// <summary>
        /// Only registers the prefab path; the child lookups and mask parsing happen later in Init.
        /// </summary>
        public Amblyopia_SimultaneousVision()
        {
            base.SetPanelPrefabPath("UI/Check/Amblyopia/SimultaneousVision/Amblyopia_SimultaneousVision");
        }

        public override void Init()
        {
            base.Init();

            mTipText = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "TipText");
            mTogglesRect = GameObjectTool.FindChildRectTran(Root, "Toggles");
            mTwoToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Toggles/TwoToggle");
            mThreeToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Toggles/ThreeToggle");
            mFourToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Toggles/FourToggle");
            mFiveToggle = GameObjectTool.GetChildUIScript<Toggle>(Root, "Toggles/FiveToggle");
            mTwoToggleText = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Toggles/TwoToggle/Label");
            mThreeToggleText = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Toggles/ThreeToggle/Label");
            mFourToggleText = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Toggles/FourToggle/Label");
            mFiveToggleText = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Toggles/FiveToggle/Label");

            mSureButtn = GameObjectTool.GetChildUIScript<Button>(Root, "SureButton");

            Logger.Log("CurrentCheckArg.MWorth.Worthdistance==" + CurrentCheckArg.MWorth.Worthdistance);
            // uint.Parse throws if Worthdistance is not a non-negative integer string, so Init
            // stops here on a bad value.
            distance = uint.Parse(CurrentCheckArg.MWorth.Worthdistance);
            // Each bit sets its flag independently, so any combination of the three distances can
            // be enabled.
            if (BitUtil.GetBit(distance, 1))
            {
                select40 = true;
            }
            if (BitUtil.GetBit(distance, 2))
            {
                select1 = true;
            }
            if (BitUtil.GetBit(distance, 3))
            {
                select3 = true;
            }
            //检测是否3D模式
            Debug.Log($"UserManager.Instance.UserPermission.IsShow=={UserManager.Instance.UserPermission.IsShow}");
            // IsShow equal to 1 selects polarized (3D) mode; any other value uses the red-blue
            // variant and keeps the default images.
            is3D = UserManager.Instance.UserPermission.IsShow == 1;
            Logger.Log($"UserManager.Instance.Polarizedtype==={UserManager.Instance.Polarizedtype}");
            if (is3D)
            {
                Root.GetComponent<Image>().color = new Color(201 / 255f, 201 / 255f, 201 / 255f, 1);
                red = GameObjectTool.GetChildUIScript<Image>(Root, "ShowContent/Blue");//替换红（非蓝色皆替换红）
                lBlue = GameObjectTool.GetChildUIScript<Image>(Root, "ShowContent/LBlue");
                rBlue = GameObjectTool.GetChildUIScript<Image>(Root, "ShowContent/RBlue");
                red.sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/SimultaneousVision/juxingred1", "png"));
                lBlue.sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/SimultaneousVision/juxinglan1", "png"));
                rBlue.sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/BVFTrainSystem/SimultaneousVision/juxinglan1", "png"));
                SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel", "mat"));
                DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel", "mat"));
                // Polarizedtype 0 gives the red image SingleMaterial and both blue images
                // DoubleMaterial; any other value swaps them, so red and blue always get opposite
                // materials.
                red.material = UserManager.Instance.Polarizedtype == 0 ? SingleMaterial : DoubleMaterial;
                lBlue.material = UserManager.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
                rBlue.material = UserManager.Instance.Polarizedtype == 0 ? DoubleMaterial : SingleMaterial;
            }

            ChangeBaseUIStyle(SubCheckEnum.CHECK_UI_STYLE.WHITE);
        }

        public override void InitEvent()
        {
            base.InitEvent();

            mSureButtn.onClick.AddListener(OnSureButton);
        }

        /// <summary>
        /// Only the toggles are disabled; the confirm button stays clickable, and OnSureButton
        /// checks IsPause itself.
        /// </summary>
        public override void SetIsPause(bool v)
        {
            base.SetIsPause(v);

            if (IsPause)
            {
                mTwoToggle.interactable = false;
                mThreeToggle.interactable = false;
                mFourToggle.interactable = false;
                mFiveToggle.interactable = false;
            }
            else
            {
                mTwoToggle.interactable = true;
                mThreeToggle.interactable = true;
                mFourToggle.interactable = true;
                mFiveToggle.interactable = true;
            }
        }

        public override void OnShow()
        {
            base.OnShow();

            // Going through the setter clears leftover selections and shows the prompt for the
            // first pending distance.
            Step = 0;
        }

        /// <summary>
        /// Reads the original mask rather than the pending flags, so every configured distance
        /// reports its stored code even after its flag was cleared; unconfigured ones report 999.
        /// </summary>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);

            //按顺序40厘米，1米，3米
            IxriTro.WinCheckup.SimultaneousVision PB = new IxriTro.WinCheckup.SimultaneousVision();
            if (BitUtil.GetBit(distance, 1))//bit 1
            {
                PB.Simultaneous = result1;//40厘米
            }
            else
            {
                PB.Simultaneous = 999;
            }

            if (BitUtil.GetBit(distance, 2))//bit 2
            {
                PB.Simultaneous1 = result2;//1米
            }
            else
            {
                PB.Simultaneous1 = 999;
            }

            if (BitUtil.GetBit(distance, 3))//bit 3
            {
                PB.Simultaneous3 = result3;//3 米
            }
            else
            {
                PB.Simultaneous3 = 999;
            }


            CurCheckUpReq.MSimultaneous = PB;
        }

        /// <summary>
        /// In step 0, the two/three/four toggles give Status 0 to 2 and finish the answer, while
        /// five moves to step 1 without storing anything; in step 1 the toggles give Status 3 to 6
        /// and set step 2. Example with mask bits 1 and 3: "three" stores result1 = 1 and returns
        /// to step 0 with the 3 m prompt; then "five" opens step 1, and the first option stores
        /// result3 = 3 and ends the check.
        /// </summary>
        private void OnSureButton()
        {
            if (IsPause) return;
            SourceManager.Instance.PlayButtonAudio();

            // Nothing checked: a tip is shown and the current step stays as it is.
            if (!mTwoToggle.isOn && !mThreeToggle.isOn && !mFourToggle.isOn && !mFiveToggle.isOn)
            {
                CommonTools.OneBtnTip("请正确选择您所看到的物体");
                return;
            }

            if (mTwoToggle.isOn)
            {
                if (Step == 1)//第二步
                {
                    Status = 3;
                    Step = 2;
                }
                else if (Step == 0)//第一步
                {
                    Status = 0;
                }
            }
            else if (mThreeToggle.isOn)
            {
                if (Step == 1)//第二步
                {
                    Status = 4;
                    Step = 2;
                }
                else if (Step == 0)//第一步
                {
                    Status = 1;
                }
            }
            else if (mFourToggle.isOn)
            {
                if (Step == 1)//第二步
                {
                    Status = 5;
                    Step = 2;
                }
                else if (Step == 0)//第一步
                {
                    Status = 2;
                }
            }
            else if (mFiveToggle.isOn)
            {
                if (Step == 0)//第一步
                {
                    Step = 1;
                }
                else if (mStep == 1)//第二步
                {
                    Step = 2;
                    Status = 6;
                }
            }
            //选择完毕后
            if (Step == 2 || Step == 0)
            {
                //结果判定特殊：是否是明视的数据结算
                //保存结果
                if (select40)
                {
                    // The answer goes to the first pending distance in the order 40 cm, 1 m, 3 m;
                    // saving is skipped when Step is 1, which happens only right after "five" was
                    // chosen.
                    result1 = Status;
                    Logger.Log($"result1==={result1}");
                    if (select1)
                    {
                        //开启下一步的提示
                        PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_OPEN", new CheckHelpModel(CurrentCheckArg, () => { }, false, false, 1));
                        // Opens the help panel for the next distance (index 1 for 1 m, 2 for 3 m)
                        // and schedules CloseInstructionPanel with a timeout of 5.
                        m5SClose = GTimer.SetTimeout(CloseInstructionPanel, 5);
                    }
                    else if (select3)
                    {
                        //开启下一步的提示
                        PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_OPEN", new CheckHelpModel(CurrentCheckArg, () => { }, false, false, 2));
                        m5SClose = GTimer.SetTimeout(CloseInstructionPanel, 5);
                    }
                    // Clearing the flag before the final test lets both the "all cleared" check
                    // and the Step = 0 prompt move on to the next distance.
                    select40 = false;
                    if (select1)//如果后边还有1m的选择，选择40cm进入下一个
                    {
                        SetState(1);
                    }
                    else if (select3)
                    {
                        SetState(2);
                    }
                }
                else if (select1)
                {
                    result2 = Status;
                    if (select3)
                    {
                        //开启下一步的提示
                        PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_OPEN", new CheckHelpModel(CurrentCheckArg, () => { }, false, false, 2));
                        m5SClose = GTimer.SetTimeout(CloseInstructionPanel, 5);
                    }
                    Logger.Log($"result2==={result2}");
                    select1 = false;
                    if (select3)//如果后边还有3m的选择，选择1m进入下一个
                    {
                        SetState(2);
                    }
                }
                else
                {
                    // Reached when neither earlier flag is pending, so the answer lands in the 3 m
                    // slot.
                    result3 = Status;
                    Logger.Log($"result3=={result3}");
                    select3 = false;
                }
                // With every flag cleared the check ends; otherwise Step = 0 restarts the counting
                // question, and the setter picks the prompt for the distance that is now first
                // pending.
                if (!select40 && !select1 && !select3)
                {
                    CheckOver(false);
                  
                }
                else
                {
                    Step = 0;
                }
                
            }
        }

        /// <summary>
        /// 关闭下次选择的提示
        /// </summary>
        /// <param name="obj"></param>
        void CloseInstructionPanel(TimeoutInfo obj) 
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_CLOSE", null);
            SetIsPause(false);
        }

        public override void OnHide()
        {
            base.OnHide();
            // Drops a pending help-panel close through GTimer.DelTimeout so its callback is no
            // longer scheduled once the panel hides.
            if (m5SClose != null)
            {
                GTimer.DelTimeout(m5SClose);
                m5SClose = null;
            }
        }


        /// <summary>
        /// Restarts from the first distance enabled in the mask, re-arming its flag and those of
        /// the later enabled distances. Stored results are left in place, except result3, which is
        /// zeroed in the branch where only the 3 m bit path remains.
        /// </summary>
        public override void OnResetButton()
        {
            base.OnResetButton();

            if (IsPause) return;

            //重置后回到第一步
            if (mStep == 1)
            {
                // Writes the field rather than the property, so the setter's toggle clearing and
                // inset change do not run; the labels are restored by hand and the toggles are
                // cleared at the end.
                mStep = 0;
                mTwoToggleText.SetText("两个");
                mThreeToggleText.SetText("三个");
                mFourToggleText.SetText("四个");
                mFiveToggleText.SetText("五个");
            }
            if (BitUtil.GetBit(distance, 1))//bit 1
            {
                if (is3D)
                {
                    mTipText.SetText("请佩戴矫正眼镜和偏振眼镜，保持距离屏幕40厘米，请选择图中有几个物体？");
                }
                else
                {
                    mTipText.SetText("请佩戴矫正眼镜和红蓝眼镜，保持距离屏幕40厘米，请选择图中有几个物体？");

                }
                select40 = true;
                if (BitUtil.GetBit(distance, 2))
                {
                    select1 = true;
                }

                if (BitUtil.GetBit(distance, 3))//bit 3
                {
                    select3 = true;
                }
            }
            else if (BitUtil.GetBit(distance, 2))//bit 2
            {
                if (is3D)
                {
                    mTipText.SetText("请佩戴矫正眼镜和偏振眼镜，保持距离屏幕1米，请选择图中有几个物体？");
                }
                else
                {
                    mTipText.SetText("请佩戴矫正眼镜和红蓝眼镜，保持距离屏幕1米，请选择图中有几个物体？");
                }
                select1 = true;
                if (BitUtil.GetBit(distance, 3))//bit 3
                {
                    select3 = true;
                }
            }
            else
            {
                if (is3D)
                {
                    mTipText.SetText("请佩戴矫正眼镜和偏振眼镜，保持距离屏幕3米，请选择图中有几个物体？");
                }
                else
                {
                    mTipText.SetText("请佩戴矫正眼镜和红蓝眼镜，保持距离屏幕3米，请选择图中有几个物体？");
                }


                result3 = 0;
                select3 = true;
            }
            mTwoToggle.isOn = mThreeToggle.isOn = mFourToggle.isOn = mFiveToggle.isOn = false;
        }
    }
}
