/*
 * Runs a vergence test in one of two modes, chosen from the stereopsis distance parameter. In each
 * mode the user confirms a target while the view alternates between a separate state and a
 * converge state. In the hardware mode (gameNum 0), a shader draws the E sign three times, and
 * each confirmation turns the peripheral glasses between two settings within a 60-second timer. In
 * the screen mode (gameNum 1), red and blue images are pushed apart or crossed, and the user names
 * the E's direction before a countdown ends. SetParams picks the mode, Init finds the UI and wires
 * the buttons, OnUpdate drives timing and input, and StructureCheckUpData turns the shared
 * counters into a score and per-state average times.
 */
using IxriTro.WinCheckup;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using TMPro;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Both modes share the same counters, timers and IsSeparateState flag; only the gameNum checks
    /// inside each override decide which mode's objects and hardware calls are touched.
    /// </summary>
    public class VergenceSensitivityCheckView : AdjustCheckBaseView
    {
        /// <summary>
        /// 0 selects the glasses-driven Game1 panel and 1 the on-screen Game2 panel; set in
        /// SetParams and read by nearly every override.
        /// </summary>
        int gameNum = 0;
        /// <summary>
        /// Root objects of the two modes; InitData activates exactly one of them according to
        /// gameNum.
        /// </summary>
        GameObject Game1;
        GameObject Game2;
        #region GameOne
        /// <summary>
        /// 60s时间
        /// </summary>
        private const float MAX_TIME = 60f;
        /// <summary>
        /// mESignTran is the E sign found in the prefab; mESignGo1 and mESignGo2 are the two clones
        /// Init makes of it, so all three must be shown and hidden together.
        /// </summary>
        RectTransform mESignTran;
        GameObject mESignGo1;
        GameObject mESignGo2;
        /// <summary>
        /// E字母图
        /// </summary>
        Image mESignImage;
        /// <summary>
        ///  E字母图画布
        /// </summary>
        CanvasScaler mESignScaler;
        /// <summary>
        /// 材质
        /// </summary>
        Material mESignMaterial;
        /// <summary>
        /// 位置参数
        /// </summary>
        Vector4 mESignMaterialVector4;
        /// <summary>
        /// 检测参数
        /// </summary>
        IxriTro.WinCheckArg.AdjustEyeCheckArg mCheckParam;

        /// <summary>
        /// Elapsed-time label and the three Game1 buttons; the buttons must be looked up before
        /// IsStartCheck is first assigned, because its setter touches them.
        /// </summary>
        TextMeshProUGUI curTimeText;
        private Button mStartBtn;
        private Button mSureBtn;
        private Button mFinishBtn;

        /// <summary>
        /// 知悉出有多少PPI值
        /// </summary>
        private float mPPI;

        /// <summary>
        /// 梯度
        /// </summary>
        uint mStepper;
        /// <summary>
        /// 当前的值
        /// </summary>
        uint mCurentCPM;
        /// <summary>
        /// 当前时间
        /// </summary>
        float curTime = 0;

        public VergenceSensitivityCheckView()
        {
            //加载Panel预设
            SetPanelPrefabPath("UI/Check/MyopiaCHomeEdition/VergenceSensitivityCheckView");
        }

        /// <summary>
        /// Backing field for IsStartCheck; it is true only between pressing start and a reset.
        /// </summary>
        bool isStartCheck;
        /// <summary>
        /// Assigning this also swaps the visible buttons: while a check runs, confirm and finish
        /// are shown and start is hidden, and the reverse before it starts.
        /// </summary>
        bool IsStartCheck {
            get {
                return isStartCheck;
            }
            set {
                isStartCheck = value;
                GameObjectTool.SetActiveSelf(mSureBtn.gameObject, isStartCheck);
                GameObjectTool.SetActiveSelf(mFinishBtn.gameObject, isStartCheck);
                GameObjectTool.SetActiveSelf(mStartBtn.gameObject, !isStartCheck);
            }
        }

        /// <summary>
        /// After the base pause handling, Game1 hides every E sign while paused and shows them when
        /// resumed; the null checks cover calls made before Init has created the clones.
        /// </summary>
        public override void SetIsPause(bool v)
        {
            base.SetIsPause(v);

            if(gameNum == 0)
            {
                if (mESignTran != null)
                    GameObjectTool.SetActiveSelf(mESignTran.gameObject, !IsPause);
                if (mESignGo1 != null)
                    GameObjectTool.SetActiveSelf(mESignGo1, !IsPause);
                if (mESignGo2 != null)
                    GameObjectTool.SetActiveSelf(mESignGo2, !IsPause);
            }
            
        }

        /// <summary>
        /// Looks up the objects of both modes, wires the buttons, and finally calls InitData to
        /// reset counters and choose the visible panel.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Both panels are looked up whatever the mode, because InitData toggles their active
            // state.
            Game1 = GameObjectTool.FindChildObj(Root, "Game1");
            Game2 = GameObjectTool.FindChildObj(Root, "Game2");
            mESignTran = GameObjectTool.FindChildRectTran(Root, "Game1/ESign");
            mESignImage = GameObjectTool.GetChildUIScript<Image>(Root, "Game1/ESign");
            Logger.Log("VergenceSensitivityCheckViewInit");

            // The Game1 shader setup reads mCheckParam.Picsize and mPPI, which SetParams assigns,
            // and it runs only when gameNum is 0 at this point.
            if (gameNum == 0)
            {
                mESignScaler = mESignImage.canvas.GetComponent<CanvasScaler>();
                mESignMaterial = mESignImage.material;
                // The special-screen preference is passed to the shader as its debug-model switch.
                mESignMaterial.SetInt("_DebugModel",PlayerPrefsTool.GetSpecialScreen());
                mESignMaterialVector4 = mESignMaterial.GetVector("_LP1");

                GameObjectTool.SetActiveSelf(mESignTran.gameObject, false);

                // The E width comes from the screen PPI, the configured picture size, and the
                // canvas reference width divided by the screen width; this ratio converts real
                // screen pixels into canvas units.
                int temSize = mCheckParam.Picsize;
                mESignMaterial.SetFloat("_EWidth", GameConfig.GetRealESize(mPPI, temSize, mESignScaler.referenceResolution.x / Screen.width));
                // _LP1 holds the sign centre in screen pixels; z and w are kept from the
                // material's stored vector.
                mESignMaterial.SetVector("_LP1", new Vector4(Screen.width * 0.5f, Screen.height * 0.5f, mESignMaterialVector4.z, mESignMaterialVector4.w));

                // The clones are made after the width and centre are set on the source material,
                // so they start with those values.
                mESignGo1 = UnityEngine.Object.Instantiate(mESignTran.gameObject, mESignTran.parent);
                mESignGo2 = UnityEngine.Object.Instantiate(mESignTran.gameObject, mESignTran.parent);
                // Each clone gets its own material copy, so setting _LP1 on one clone does not
                // move the other signs.
                mESignGo1.GetComponent<Image>().material = new Material(mESignMaterial);
                mESignGo2.GetComponent<Image>().material = new Material(mESignMaterial);

                // The clones sit at 35% and 65% of screen height, above and below the source sign
                // at 50%.
                mESignGo1.GetComponent<Image>().material.SetVector("_LP1", new Vector4(Screen.width * 0.5f, Screen.height * 0.35f, mESignMaterialVector4.z, mESignMaterialVector4.w));
                mESignGo2.GetComponent<Image>().material.SetVector("_LP1", new Vector4(Screen.width * 0.5f, Screen.height * 0.65f, mESignMaterialVector4.z, mESignMaterialVector4.w));
            }

            // All Game1 widgets are found under the Game1 child of Root, so the prefab hierarchy
            // must keep these names.
            curTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Game1/Time");
            mSureBtn = GameObjectTool.GetChildUIScript<Button>(Root, "Game1/sureBtn");
            mFinishBtn = GameObjectTool.GetChildUIScript<Button>(Root, "Game1/finishBtn");
            mStartBtn = GameObjectTool.GetChildUIScript<Button>(Root, "Game1/startBtn");

            ChangeBaseUIStyle(SubCheckEnum.CHECK_UI_STYLE.BLACK);
            mSureBtn.onClick.AddListener(OnSureClick);
            mFinishBtn.onClick.AddListener(OnFinishClick);
            mStartBtn.onClick.AddListener(OnStartClick);

            // The Game1 screen starts idle, with only the start button visible.
            IsStartCheck = false;

            //Game2
            mGame_2Bg = GameObjectTool.GetChildUIScript<Image>(Root, "Game2/bg");
            ERedTran = GameObjectTool.FindChildTran(Root, "Game2/bg/ImageRed/ERed");
            EBlueTran = GameObjectTool.FindChildTran(Root, "Game2/bg/ImageBlue/EBlue");
            redTran = GameObjectTool.FindChildTran(Root, "Game2/bg/ImageRed");
            blueTran = GameObjectTool.FindChildTran(Root, "Game2/bg/ImageBlue");
            mBlue_3d = GameObjectTool.FindChildTran(Root, "Game2/bg/ImageBlue_3d");
            mRed_3d = GameObjectTool.FindChildTran(Root, "Game2/bg/ImageRed_3d");
            mERedTran_3d = GameObjectTool.FindChildTran(Root, "Game2/bg/ImageRed_3d/ERed");
            mEBlueTran_3d = GameObjectTool.FindChildTran(Root, "Game2/bg/ImageBlue_3d/EBlue");
            timeTx = GameObjectTool.GetChildUIScript<Text>(Root, "Game2/TimeTx");
            leftBt = GameObjectTool.GetChildUIScript<Button>(Root, "Game2/dir/left");
            rightBt = GameObjectTool.GetChildUIScript<Button>(Root, "Game2/dir/right");
            upBt = GameObjectTool.GetChildUIScript<Button>(Root, "Game2/dir/up");
            downBt = GameObjectTool.GetChildUIScript<Button>(Root, "Game2/dir/down");
            // Direction codes used throughout Game2: 1 left, 2 right, 3 up, 4 down; CurESignDir
            // uses the same codes, so a press is correct when they match.
            leftBt.onClick.AddListener(()=> { RecognizeDir(1); });
            rightBt.onClick.AddListener(()=> { RecognizeDir(2); });
            upBt.onClick.AddListener(()=> { RecognizeDir(3); });
            downBt.onClick.AddListener(()=> { RecognizeDir(4); });
            //Game2

            SeparateVlaue = UNIT_PIXEL * 3.0f;
            // With a unit of 14.0625, separation is 42.1875 and convergence is 168.75; ShowTf uses
            // these as local x offsets.
            ConvergeVlaue = UNIT_PIXEL * 12.0f;

            // InitData runs last because it needs the Game2 transforms and materials found above.
            InitData();
        }

        /// <summary>
        /// Chooses the mode and, for Game1, prepares the hardware-side values that Init and OnShow
        /// use.
        /// </summary>
        public override void SetParams<T>(T @params)
        {
            base.SetParams(@params);
            Logger.Log("VergenceSensitivityCheckViewSetParams");

            mCheckParam = CurrentCheckArg.MAdjust;
            // int.Parse throws if Steredistance is not an integer string.
            int temV = int.Parse(CurrentCheckArg.MStereopsis.Steredistance);
            // A value of 2 selects the glasses mode (0); any other number selects the screen mode
            // (1).
            gameNum = temV == 2 ? 0 : 1;
            Logger.Log("CurrentCheckArg.MStereopsis.Steredistance=="+CurrentCheckArg.MStereopsis.Steredistance);
            if (gameNum == 0)
            {
                // Only the glasses mode turns on the Bluetooth light; the result callback is
                // ignored.
                SQSingleton<Peripheral>.Instance.ChangeBluetoothLightState(true, (code, backCMD) => {});
                mPPI = GameConfig.GetPPI(mCheckParam.Horizontal, mCheckParam.Vertical);
                Logger.Log("mCheckParam:" + JsonUtility.ToJson(mCheckParam));
                // Default glasses parameters passed later to CallGlassRotation in ChangeGlass.
                SetDefaultGlasses(4, 5, 4, 5);
            }
        }

        /// <summary>
        /// Resets every counter to a fresh run in the separate state, shows only the current mode's
        /// panel, and in screen mode picks the plain or 3D image set.
        /// </summary>
        private void InitData()
        {
            // The 3D set is used only when the user permission IsShow equals 1.
            mIs3d = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;
            showSpRan = 0;
            separateNum = 0;
            convergeNum = 0;
            SeparateTime = 0;
            convergeTime = 0;
            cpmNum = 0;
            State = 0;
            IsSeparateState = true;

            // Exactly one of the two panels stays active.
            GameObjectTool.SetActiveSelf(Game1, gameNum == 0);
            GameObjectTool.SetActiveSelf(Game2, gameNum == 1);

            if(gameNum == 1)
            {
                // In 3D mode a grey background is used, the plain red and blue images are hidden,
                // and the polarizing materials are applied instead.
                if (mIs3d)
                {
                    mGame_2Bg.color = new Color(201 / 255.0f, 201 / 255.0f, 201 / 255.0f);
                    GameObjectTool.SetActiveSelf(mBlue_3d.gameObject, true);
                    GameObjectTool.SetActiveSelf(mRed_3d.gameObject, true);
                    GameObjectTool.SetActiveSelf(redTran.gameObject, false);
                    GameObjectTool.SetActiveSelf(blueTran.gameObject, false);
                    mSingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel", "mat"));
                    mDoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel", "mat"));
                    // Polarizedtype 0 gives blue the single-pixel material and red the
                    // double-pixel one; any other value swaps them, so each eye sees one colour.
                    mBlue_3d.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mSingleMaterial : mDoubleMaterial;
                    mEBlueTran_3d.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mSingleMaterial : mDoubleMaterial;
                    mRed_3d.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mDoubleMaterial : mSingleMaterial;
                    mERedTran_3d.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mDoubleMaterial : mSingleMaterial;
                }
                else
                {
                    GameObjectTool.SetActiveSelf(mBlue_3d.gameObject, false);
                    GameObjectTool.SetActiveSelf(mRed_3d.gameObject, false);
                    GameObjectTool.SetActiveSelf(redTran.gameObject, true);
                    GameObjectTool.SetActiveSelf(blueTran.gameObject, true);
                }
            }
        }

        /// <summary>
        /// Game1 only prepares the view and waits for the start button; Game2 starts its countdown
        /// and shows the first E at once.
        /// </summary>
        public override void OnShow()
        {
            if(gameNum == 0)
            {
                // The sign stays hidden until ChangeESign makes it visible after an unpaused
                // change.
                GameObjectTool.SetActiveSelf(mESignImage.gameObject, false);
                CurLeftGlassParameter = 4;
                CurRightGlassParameter = 4;
                base.OnShow();
                CloseSpeech();
            }
            else
            {
                // MyTime is loaded from the remaining total time and counted down in OnUpdate.
                SetBasePanel();
                MyTime = GetLeftTotalTime();
                Logger.Log(string.Format("MyTime:{0}", MyTime));
                CurPassTotalTime = 0;
                SetIsPause(false);
                ChangeESign();
            }
        }

        /// <summary>
        /// RemoveEvent runs after the base hide handling.
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();
            RemoveEvent();
        }

        /// <summary>
        /// Only the glasses mode reacts: a loading panel stays open until ChangeGlass reports the
        /// rotation outcome, the running state is set, and speech stays closed until start is
        /// pressed.
        /// </summary>
        public override void OnBeginTrainingConfirmed()
        {
            if(gameNum == 0)
            {
                // The loading panel is closed only inside the ChangeGlass callback.
                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN", LoadingPanelParam.Get().Init("正在设置硬件参数"));
                ChangeGlass((isSucc) =>
                {
                    PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);
                });
                // Marks the check as running; the user must still press start before the timer
                // runs.
                OnChangeRunningState((ushort)E_CHECK_RUNNING_STATE.E_RUNNING);
                mIsOver = false;
                CloseSpeech();
            }
        }

        public override void OnUpdateSecond()
        {
            base.OnUpdate();
        }

        /// <summary>
        /// Runs each frame and does nothing while paused; it always returns true.
        /// </summary>
        public override bool OnUpdate()
        {
            if (!IsPause)//没有暂停
            {
                if (gameNum == 0)
                {
                    if (IsStartCheck)
                    {
                        // curTime counts up from 0 to MAX_TIME, and the same frame time is
                        // credited to whichever state is showing.
                        curTime += Time.deltaTime;
                        // The minutes are floor(curTime / 60) and the seconds are curTime mod 60;
                        // for example, 75 s gives 01:15.
                        curTimeText.SetText("倒计时:" + string.Format("{0:00}:{1:00}", Math.Floor(curTime / MAX_TIME), (curTime % MAX_TIME)));
                        // Time is split by the current state, so StructureCheckUpData can average
                        // time per answer in each state.
                        if (IsSeparateState)
                        {
                            SeparateTime += Time.deltaTime;
                        }
                        else
                        {
                            convergeTime += Time.deltaTime;
                        }
                        // After 60 s the check stops: speech is closed, the view pauses (hiding
                        // the signs), and the base CheckOver runs.
                        if (curTime >= MAX_TIME)
                        {
                            CloseSpeech();
                            SetIsPause(true);
                            CheckOver(false);
                        }
                    }
                }
                else
                {
                    // Game2 counts down instead, starting from the remaining total time set in
                    // OnShow or OnResetButton.
                    MyTime -= Time.deltaTime;
                    // The label shows whole seconds, so 65.7 s is shown as the value for 65.
                    timeTx.text = GameTool.sec_to_ms(((int)MyTime));
                    if (IsSeparateState)
                    {
                        SeparateTime += Time.deltaTime;
                    }
                    else
                    {
                        convergeTime += Time.deltaTime;
                    } 
                    // Keys mirror the on-screen buttons, with arrows or WASD mapped to the same
                    // codes 3, 4, 1 and 2; only one key is handled per frame.
                    if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W))
                    {
                        RecognizeDir(3);
                    }
                    else if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S))
                    {
                        RecognizeDir(4);
                    }
                    else if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
                    {
                        RecognizeDir(1);
                    }
                    else if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
                    {
                        RecognizeDir(2);
                    } 

                    // The check ends once the countdown goes below zero.
                    if (MyTime < 0)
                    {
                        SetIsPause(true);
                        CheckOver(false);
                    }
                }
            }
            return true;
        }

        public override void CheckOver(bool isForceStop = false)
        {
            base.CheckOver(isForceStop);
        }

        /// <summary>
        /// Builds the vergence result from the shared counters after the base upload data is
        /// prepared.
        /// </summary>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            VergenceSensitivityCheck temVergence = new VergenceSensitivityCheck();
            // Each full separate-plus-converge pair counts as one cycle, and integer division
            // drops an unpaired answer: 7 correct answers give 3.
            temVergence.Result = cpmNum / 2;
            // The separate average is seconds per correct separate answer; for example, 30 s over
            // 4 answers gives "7.50".
            if (separateNum != 0)
            {
                separateResult = (SeparateTime / separateNum).ToString("F2");
            }
            else
            {
                separateResult = "0";
            }
            // When the patient answered in separate state but never in converge state, the
            // converge average becomes the time accumulated in converge state.
            // Example: separate 20 s of a full 60 s session gives "40.00". With no answers at all both values stay "0".
            if (convergeNum != 0)
            {
                convergeResult = (convergeTime / convergeNum).ToString("F2");
            }
            else if (separateNum == 0)
            {
                convergeResult = "0";
            }
            else
            {
                convergeResult = convergeTime.ToString("F2");
            }
            Logger.Log("Reactiontime====" + separateResult + " / " + convergeResult);
            // The two averages are joined with units, for example "7.50s/12.00s".
            temVergence.Reactiontime = separateResult + "s/" + convergeResult + "s";
            CurCheckUpReq.MVergence = temVergence;
        }

        /// <summary>
        /// In Game1 the shader material gets the base-chosen direction and all signs are shown or
        /// hidden by the pause state; in Game2 a new random direction rotates both E images and the
        /// red and blue images are repositioned.
        /// </summary>
        public override void ChangeESign()
        {
            if(gameNum == 0)
            {
                base.ChangeESign();
                Logger.Log(string.Format("ChangeESign CurESignDir:{0}",CurESignDir));
                // The direction code is passed straight to the shader as an int.
                mESignMaterial.SetInt("_EDirection", (int)CurESignDir);

                // An unpaused call makes the signs visible, which is how they first appear after
                // OnShow hides them.
                if (!IsPause)
                {
                    GameObjectTool.SetActiveSelf(mESignTran.gameObject, true);
                    GameObjectTool.SetActiveSelf(mESignGo1, true);
                    GameObjectTool.SetActiveSelf(mESignGo2, true);
                }
                else
                {
                    GameObjectTool.SetActiveSelf(mESignTran.gameObject, false);
                    GameObjectTool.SetActiveSelf(mESignGo1, false);
                    GameObjectTool.SetActiveSelf(mESignGo2, false);
                }
            }

            else
            {
                // GetRandomDir receives the current direction to pick the next one.
                CurESignDir = GetRandomDir(CurESignDir);
                // An unmatched direction code leaves the E unrotated.
                Quaternion quaternion = Quaternion.identity;
            if (CurESignDir == 1)
            {
                quaternion = SubGameConfig.LeftQuaternion;
            }
            else if (CurESignDir == 2)
            {
                quaternion = SubGameConfig.RightQuaternion;
            }
            else if (CurESignDir == 3)
            {
                quaternion = SubGameConfig.UpQuaternion;
            }
            else if (CurESignDir == 4)
            {
                quaternion = SubGameConfig.DownQuaternion;
            }
                // Positions must follow the current IsSeparateState, which RecognizeDir has
                // already flipped for a correct answer.
                ShowTf();
                // Only the active image set is rotated, red and blue always to the same angle.
                if (mIs3d)
                {
                    if(mERedTran_3d != null)
                    {
                        mERedTran_3d.localRotation = quaternion;
                        mEBlueTran_3d.localRotation = quaternion;
                    }
                }
                else
                {
                    if(redTran != null)
                    {
                        ERedTran.localRotation = quaternion;
                        EBlueTran.localRotation = quaternion;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a Game2 direction answer and ignores input while paused.
        /// </summary>
        private void RecognizeDir(int dir)
        {
            if (IsPause)
            {
                return;
            }
            // A correct answer counts toward the state that was showing, then flips the state, so
            // the next E appears in the other state.
            if (CurESignDir == dir)
            {
                VSingleton<AudioManager>.Instance.PlayRecognizeSucc();
                if (IsSeparateState)
                {
                    separateNum++;
                }
                else
                {
                    convergeNum++;
                }
                cpmNum++;
                // A wrong answer keeps the state, so the user must get the same state right before
                // it alternates.
                IsSeparateState = !IsSeparateState;
            }
            else
            {
                VSingleton<AudioManager>.Instance.PlayRecognizeFail();
            }
            // A new E is shown after every answer, right or wrong.
            ChangeESign();
        }
        /// <summary>
        /// Moves red and blue to mirror-image offsets: apart in separate state (red at −42.1875,
        /// blue at +42.1875), crossed and farther out in converge state (red at +168.75, blue at
        /// −168.75).
        /// </summary>
        private void ShowTf()
        {
            if (IsSeparateState)
            {
                if (mIs3d)
                {
                    mRed_3d.localPosition = new Vector3(-(float)SeparateVlaue, 0, 0);
                    mBlue_3d.localPosition = new Vector3((float)SeparateVlaue, 0, 0);
                }
                else
                {
                    redTran.localPosition = new Vector3(-(float)SeparateVlaue, 0, 0);
                    blueTran.localPosition = new Vector3((float)SeparateVlaue, 0, 0);
                }
            }
            else
            {
                if (mIs3d)
                {
                    mRed_3d.localPosition = new Vector3((float)ConvergeVlaue, 0, 0);
                    mBlue_3d.localPosition = new Vector3(-(float)ConvergeVlaue, 0, 0);
                }
                else
                {
                    redTran.localPosition = new Vector3((float)ConvergeVlaue, 0, 0);
                    blueTran.localPosition = new Vector3(-(float)ConvergeVlaue, 0, 0);
                }
            }
        }

        /// <summary>
        /// Turns the glasses to match the current state; Game2 has no glasses, so the call returns
        /// at once there.
        /// </summary>
        public override void ChangeGlass(Action<bool> callback = null)
        {
            if (gameNum != 0) return;
            base.ChangeGlass(callback);
            Logger.Log(string.Format("ChangeGlass curGlassParameter:{0},nextGlassParameter:{1},GlassState:{2}",
                (uint)(IsSeparateState ? 5 : 4),(uint)(IsSeparateState ? 4 : 5),GlassState));
            // The parameter pair is (5, 4) in separate state and (4, 5) in converge state, so each
            // correct answer reverses the glasses.
            SQSingleton<Peripheral>.Instance.CallGlassRotation((uint)(IsSeparateState ? 5 : 4), (uint)(IsSeparateState?4:5), DefaultGlasses, (code,backCMD)=> {
                if (mESignTran == null) return;/** 试图返回首页时调用这个方法**/
                // On success, speech resumes only once a check has started, and the caller's
                // callback receives true.
                bool succeed = code == PeripheralConfig.CODE_SUCC;
                if (succeed)
                {
                    if (IsStartCheck)
                        OpenSpeech();
                    if (callback != null)
                    {
                        callback(succeed);
                    }
                }
                else
                {
                    // On failure the hardware is reset; if the reset succeeds, the glasses
                    // parameters return to 4 and the callback gets the original failed code, so it
                    // receives false.
                    SQSingleton<Peripheral>.Instance.SetRestHardware((tempCodeRest, tempBackCMD) => {
                        if (tempCodeRest == PeripheralConfig.CODE_SUCC)
                        {
                            CurLeftGlassParameter = 4;
                            CurRightGlassParameter = 4;
                            if (IsStartCheck)
                                OpenSpeech();
                            if (callback != null)
                            {
                                callback(code == PeripheralConfig.CODE_SUCC);
                            }
                        }
                        else
                        {
                            // If the reset also fails, a tip panel is shown, and confirming it
                            // quits the application; the callback is never called on this path.
                            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TIP_OPEN", TipPanelParam.Get().Init("错误", "硬件严重错误，应用即将关机，请仔细检查硬件运行状态再重新开始训练", "确定", ()=> {
                                Application.Quit();
                            }));
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Glasses-mode answer handler used by the confirm button: 2 counts a correct answer, 1
        /// ends the check, 0 does nothing after the base call, and values above 2 are ignored.
        /// </summary>
        public override void AfterRecognizeResult(ushort index)
        {
            // Answers are ignored until start is pressed and while paused.
            if (!IsStartCheck || IsPause) return; 
            if (this.gameNum != 0) return;
            if (index > 2) return;
            base.AfterRecognizeResult(index);
            int temDir = index;

            Logger.Log(string.Format("AfterRecognizeResult dir:{0},CurESignDir:{1}", temDir,CurESignDir));
            // A confirmation counts for the current state, flips it, then turns the glasses to the
            // new state.
            if (2 == temDir)
            {
                VSingleton<AudioManager>.Instance.PlayRecognizeSucc();
                if (IsSeparateState)
                {
                    separateNum++;
                }
                else
                {
                    convergeNum++;
                }
                cpmNum++;
                IsSeparateState = !IsSeparateState;

                ChangeGlass();
            }
            else if (1 == temDir)
            {
                // Code 1 ends the check early, just like the finish button.
                CheckOver(false);
            }
        }

        /// <summary>
        /// The confirm button always reports a correct answer (2).
        /// </summary>
        private void OnSureClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            AfterRecognizeResult(2);
        }

        /// <summary>
        /// The finish button ends the check without a forced stop.
        /// </summary>
        private void OnFinishClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            CheckOver(false);
        }

        /// <summary>
        /// Starts the Game1 timer from zero and turns the glasses to the separate setting, because
        /// a fresh run starts in the separate state.
        /// </summary>
        private void OnStartClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            // Speech opens before the glasses turn; ChangeGlass opens it again on success, since
            // IsStartCheck is set by then.
            OpenSpeech();
            curTime = 0;
            IsStartCheck = true;
            ChangeGlass();
        }

        /// <summary>
        /// Ignored while paused; otherwise clears all counters and timers and returns to the
        /// separate state.
        /// </summary>
        public override void OnResetButton()
        {
            if(IsPause)
            {
                return;
            }
            base.OnResetButton();
            cpmNum = 0;
            curTime = 0;
            SeparateTime = 0;
            convergeTime = 0;
            separateNum = 0;
            convergeNum = 0;
            IsSeparateState = true;
            // Game1 goes back to the pre-start screen with 00:00 shown and the glasses reset to
            // the separate setting; the user must press start again.
            if(gameNum == 0)
            {
                OpenSpeech();
                IsStartCheck = false;
                curTimeText.SetText("倒计时:" + string.Format("{0:00}:{1:00}", Math.Floor(curTime / MAX_TIME), (curTime % MAX_TIME)));
                ChangeGlass();
            }
            else
            {
                // Game2 restarts its countdown from the remaining total time and shows a new E
                // straight away.
                MyTime = GetLeftTotalTime();
                Logger.Log(string.Format("MyTime:{0}", MyTime));
                CurPassTotalTime = 0;
                SetIsPause(false);
                ChangeESign();
            }
           
        }

        #endregion

        #region GameTwo---------------------------

        /// <summary>
        /// 辐辏的单位间隔
        /// </summary>
        const float UNIT_PIXEL = 14.0625f;
        /// <summary>
        /// Counts correct answers in both states; the result is half this value.
        /// </summary>
        private int cpmNum;

        private ushort State;

        /// <summary>
        /// Half-distances in local units that ShowTf applies with opposite signs to red and blue.
        /// </summary>
        double SeparateVlaue;
        double ConvergeVlaue;

        /// <summary>
        /// Seconds spent in each state and the number of correct answers given there; their ratios
        /// become the reaction times.
        /// </summary>
        float SeparateTime;
        float convergeTime;
        int separateNum;
        int convergeNum;

        /// <summary>
        /// Formatted averages kept for the result string built in StructureCheckUpData.
        /// </summary>
        string separateResult;
        string convergeResult;

        bool IsSeparateState = true;//分离状态  true:分离状态  false:辐辏状态

        List<Sprite> EList = new List<Sprite>();
        int showSpRan = 0;
        float MyTime = 0;
        #region ui
        [SerializeField]
        Image mGame_2Bg;

        [SerializeField]
        Transform ERedTran;

        [SerializeField]
        Transform EBlueTran;

        [SerializeField]
        Transform redTran;

        [SerializeField]
        Transform blueTran;

        /// <summary>
        /// Chosen in InitData from the user permission; it picks which of the two Game2 image sets
        /// is moved and rotated.
        /// </summary>
        bool mIs3d = false;

        [SerializeField]
        Material mSingleMaterial;

        [SerializeField]
        Material mDoubleMaterial;

        [SerializeField]
        Transform mRed_3d;

        [SerializeField]
        Transform mBlue_3d;

        [SerializeField]
        Transform mERedTran_3d;

        [SerializeField]
        Transform mEBlueTran_3d;

        /// <summary>
        /// Countdown label and direction buttons of Game2; each button sends its direction code to
        /// RecognizeDir.
        /// </summary>
        Text timeTx;

        Button leftBt;
        Button rightBt;
        Button upBt;
        Button downBt;
        #endregion



        #endregion
    }
}
