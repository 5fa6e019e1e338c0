/*
 * Runs an alternating eye-adjustment check. An E sign drawn by a shader material sits at a screen
 * position chosen by the eye under test, and each correct answer rotates the glasses to the other
 * setting and shows a new direction. OnShow resets the counters and seeds the per-eye glass
 * settings. OnBeginTrainingConfirmed starts the first ChangeGlass, which hides the sign, asks the
 * peripheral to rotate from the previous setting to the next, and on success shows a new sign and
 * restarts the response timer that OnUpdate advances. AfterRecognizeResult totals correct answers
 * and response time per glass state, and StructureCheckUpData turns those totals into the report
 * when the check ends by timeout or by the button.
 */
using DG.Tweening;
using IxriTro;
using IxriTro.WinCheckup;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class AdjustCheckView : AdjustCheckBaseView
    {
        RectTransform mESignTran;
        Image mESignImage;
        CanvasScaler mESignScaler;
        Material mESignMaterial;
        /// <summary>
        /// The _LP1 vector is read once in Init. Later position updates replace only x and y and
        /// keep this z and w.
        /// </summary>
        Vector4 mESignMaterialVector4;

        /// <summary>
        /// Set in SetParams from CurrentCheckArg.MAdjust. Its Picsize drives the E width in the
        /// CheckState setter and is copied into the report.
        /// </summary>
        IxriTro.WinCheckArg.AdjustEyeCheckArg mCheckParam;
        float mPPI = 0;
        uint mPosCorrectNum;//正反应正确次数
        uint mNegCorrectNum;//负反应正确次数
        uint mLefteyePositive;//左眼正反光状态
        uint mLefteyeNegative;//左眼负反光状态
        uint mRighteyePositive;//右眼正反光状态
        uint mRighteyeNegative;//右眼负反光状态
        /// <summary>
        /// Counts correct answers within the current pair. Every second one adds to mCurentCPM, so
        /// after 5 correct answers mCurentCPM is 2 and mStepper is 1.
        /// </summary>
        uint mStepper;
        uint mCurentCPM;

        /// <summary>
        /// Sums of per-answer response time in seconds, split by glass state. mTempResponseTime
        /// gathers frame time for the current sign and is added to one sum on a correct answer.
        /// </summary>
        float mTotalPosResponseTime;
        float mTotalNegResponseTime;
        float mTempResponseTime;

        Button mNoClearBtn;

        /// <summary>
        /// Stays RIGHT unless Init assigns a state from Checktype.
        /// </summary>
        private ADJUST_CHECK_STATE mCheckState = ADJUST_CHECK_STATE.RIGHT;
        ADJUST_CHECK_STATE CheckState
        {
            get
            {
                return mCheckState;
            }
            // Assigning a state also reconfigures the material, so it reads the scaler and
            // material found in Init and mCheckParam from SetParams.
            set
            {
                mCheckState = value;
                Logger.Log(string.Format("CheckState mCheckState:{0},{1},{2}",mCheckState,mESignScaler.referenceResolution.x/Screen.width,2 * mESignScaler.referenceResolution.x / Screen.width));
                Logger.Log(string.Format("mCheckParam.Picsize = {0}  mCheckParam.Picsizetype = {1}", mCheckParam.Picsize,mCheckParam.Picsizetype));
                int realESize = mCheckParam.Picsize;//Picsizetype固定为1
                // The scale factor is twice the canvas reference width over the screen width; for
                // example, a 1920 reference on a 1920-pixel screen gives 2.
                mESignMaterial.SetFloat("_EWidth", GameConfig.GetRealESize(185f, realESize, 2 * mESignScaler.referenceResolution.x / Screen.width));
                // With the special-screen flag set, RIGHT and LEFT swap sides: normally RIGHT is
                // at 65% of the width and LEFT at 35%. BOTH is always centred.
                bool isSpecial = PlayerPrefsTool.GetSpecialScreen() == 1;
                Logger.Log(string.Format("isSpecial:{0}", isSpecial));
                switch (mCheckState)
                {
                    case ADJUST_CHECK_STATE.RIGHT:
                        if (isSpecial)
                        {
                            mESignMaterial.SetVector("_LP1", new Vector4(Screen.width * 0.35f, Screen.height * 0.5f, mESignMaterialVector4.z, mESignMaterialVector4.w));
                        } else
                        {
                            mESignMaterial.SetVector("_LP1", new Vector4(Screen.width * 0.65f, Screen.height * 0.5f, mESignMaterialVector4.z, mESignMaterialVector4.w));
                        }
                        break;
                    case ADJUST_CHECK_STATE.LEFT:
                        if (isSpecial)
                        {
                            mESignMaterial.SetVector("_LP1", new Vector4(Screen.width * 0.65f, Screen.height * 0.5f, mESignMaterialVector4.z, mESignMaterialVector4.w));
                        } else
                        {
                            mESignMaterial.SetVector("_LP1", new Vector4(Screen.width * 0.35f, Screen.height * 0.5f, mESignMaterialVector4.z, mESignMaterialVector4.w));
                        }
                        break;
                    case ADJUST_CHECK_STATE.BOTH:
                        mESignMaterial.SetVector("_LP1", new Vector4(Screen.width * 0.5f, Screen.height * 0.5f, mESignMaterialVector4.z, mESignMaterialVector4.w));
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the panel prefab path and turns the Bluetooth light on. The light call's result is
        /// ignored.
        /// </summary>
        public AdjustCheckView():base()
        {
            SetPanelPrefabPath("UI/Check/MyopiaCHomeEdition/AdjustCheckItem");

            Peripheral.Instance.ChangeBluetoothLightState(true, (b,c)=> { });
        }

        /// <summary>
        /// Starts true, so no response time builds up until the first successful glass rotation
        /// clears it.
        /// </summary>
        bool mPauseResponseTime = true;
        public override void SetIsPause(bool v)
        {
            base.SetIsPause(v);

            // Guards calls that arrive before Init has found the sign.
            if (mESignTran != null)
            {
                GameObjectTool.SetActiveSelf(mESignTran.gameObject, !IsPause);
            }
        }

        public override void Init()
        {
            base.Init();

            mESignTran = GameObjectTool.FindChildRectTran(Root, "ESign");

            mESignImage = GameObjectTool.GetChildUIScript<Image>(Root, "ESign");
            mESignScaler = mESignImage.canvas.GetComponent<CanvasScaler>();

            mESignMaterial = mESignImage.material;
            // The shader's _DebugModel receives the same special-screen flag that the CheckState
            // setter reads.
            mESignMaterial.SetInt("_DebugModel", PlayerPrefsTool.GetSpecialScreen());

            mESignMaterialVector4 = mESignMaterial.GetVector("_LP1");

            // Stays hidden until a successful rotation calls ChangeESign.
            GameObjectTool.SetActiveSelf(mESignTran.gameObject, false);

            mNoClearBtn = GameObjectTool.GetChildUIScript<Button>(Root, "btn_sure");

            // A Checktype that is none of these three skips the setter, so the state stays RIGHT
            // and the material's width and position are never set.
            if (CurrentCheckArg.Checktype == (uint)CheckTypeEnum.CHECK_CONTINUOUS) CheckState = ADJUST_CHECK_STATE.BOTH;
            else if (CurrentCheckArg.Checktype == (uint)CheckTypeEnum.CHECK_RIGHT) CheckState = ADJUST_CHECK_STATE.RIGHT;
            else if (CurrentCheckArg.Checktype == (uint)CheckTypeEnum.CHECK_LEFT) CheckState = ADJUST_CHECK_STATE.LEFT;

            ChangeBaseUIStyle(SubCheckEnum.CHECK_UI_STYLE.BLACK);//背景黑色的需求
        }

        public override void SetParams<T>(T @params)
        {
            base.SetParams(@params);
            mCheckParam = CurrentCheckArg.MAdjust;
            mPPI = GameConfig.GetPPI(mCheckParam.Horizontal, mCheckParam.Vertical);
            Logger.Log("mCheckParam:" + JsonUtility.ToJson(mCheckParam));
            // These four values are passed as DefaultGlasses to every rotation call.
            SetDefaultGlasses(4, 5, 4, 5);
        }

        enum ADJUST_CHECK_STATE
        {
            BOTH,
            RIGHT,
            LEFT,
        }

        public override void InitEvent()
        {
            base.InitEvent();
            mNoClearBtn.onClick.AddListener(StepOver);
        }

        /// <summary>
        /// Handler for btn_sure. It ends the check at once with the same steps as the timeout.
        /// </summary>
        void StepOver()
        {
            CloseSpeech();
            SetIsPause(true);
            CheckOver();
        }

        public override void OnShow()
        {
            mStepper = 0;
            mCurentCPM = 0;
            mPosCorrectNum = mNegCorrectNum = 0;
            mTotalNegResponseTime = mTotalPosResponseTime = mTempResponseTime = 0;
            GameObjectTool.SetActiveSelf(mESignImage.gameObject, false);
            // Fills the per-eye values (5 positive, 4 negative) before base.OnShow. The current
            // parameters start at 4, so the first rotation begins from 4.
            GetCheckStateData();
            CurLeftGlassParameter = 4;
            CurRightGlassParameter = 4;
            base.OnShow();
        }

        public override void OnHide()
        {
            base.OnHide();
            RemoveEvent();
        }

        public override void OnBeginTrainingConfirmed()
        {
            // The loading panel has no real time limit. The ChangeGlass callback closes it whether
            // the rotation succeeds or not.
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_OPEN, (LoadingPanelParam.Get().Init("正在设置硬件参数", 1, float.MaxValue)));
            ChangeGlass((isSucc) => { PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_LOADING_CLOSE, null); });
            OnChangeRunningState((ushort)E_CHECK_RUNNING_STATE.E_RUNNING);
            mIsOver = false;
        }

        /// <summary>
        /// Frame time is added only while the base reports the view active and the timer is not
        /// paused. The method itself always returns true.
        /// </summary>
        public override bool OnUpdate()
        {
            if (base.OnUpdate())
            {
                if (!mPauseResponseTime)
                {
                    mTempResponseTime += Time.deltaTime;
                }
            }
            return true;
        }

        public override void OnUpdateSecond()
        {
            base.OnUpdateSecond();

            // Ends the check once elapsed seconds reach the configured Time.
            if (CurPassTotalTime >= CurrentCheckArg.Time)
            {
                CloseSpeech();
                SetIsPause(true);
                CheckOver();
            }
        }

        public override void CheckOver(bool isForceStop = false)
        {
            base.CheckOver(isForceStop);
        }

        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);

            var report = new AdjustEyeCheck();

            //运用浮点计算的平均反应时间
            float posAVEResponseTime = mPosCorrectNum > 0 ? ((mTotalPosResponseTime * 1) / (mPosCorrectNum * 1)) : 0;
            float negAVEResponseTime = mNegCorrectNum > 0 ? ((mTotalNegResponseTime * 1) / (mNegCorrectNum * 1)) : 0;
            posAVEResponseTime = (int)(posAVEResponseTime * 100) / 100f;
            negAVEResponseTime = (int)(negAVEResponseTime * 100) / 100f;

            report.Examperiod = (int)mCurentCPM;
            report.Poscorrectnum = (int)mPosCorrectNum;
            report.Negcorrectnum = (int)mNegCorrectNum;
            report.PosAveResTime = posAVEResponseTime.ToString();
            report.NegAveResTime = negAVEResponseTime.ToString();
            report.Picsize = mCheckParam.Picsize;//视标大小

            CurCheckUpReq.MEye = report;
        }

        public override void ChangeESign()
        {
            base.ChangeESign();
            Logger.Log(string.Format("ChangeESign CurESignDir:{0}",CurESignDir));
            // The shader draws the new direction, but the sign is shown only while the view is not
            // paused.
            mESignMaterial.SetInt("_EDirection", CurESignDir);
            if (!IsPause)
            {
                GameObjectTool.SetActiveSelf(mESignTran.gameObject, true);
            }
            else
            {
                GameObjectTool.SetActiveSelf(mESignTran.gameObject, false);
            }
        }

        /// <summary>
        /// The sign is hidden and the timer reset until the hardware confirms. The new parameters
        /// follow GlassState: E_NEGGLASSSTATE picks the negative values, any other state the
        /// positive ones.
        /// </summary>
        public override void ChangeGlass(Action<bool> callback = null)
        {
            base.ChangeGlass(callback);
            mPauseResponseTime = true;
            mTempResponseTime = 0;
            GameObjectTool.SetActiveSelf(mESignTran.gameObject, false);
            var tempPreLeftGlassParameter = CurLeftGlassParameter;
            var tempPreRightGlassParameter = CurRightGlassParameter;
            CurLeftGlassParameter = (GlassState == (int)E_CHECK_TEST_STATE.E_NEGGLASSSTATE ? mLefteyeNegative : mLefteyePositive);
            CurRightGlassParameter = (GlassState == (int)E_CHECK_TEST_STATE.E_NEGGLASSSTATE ? mRighteyeNegative : mRighteyePositive);
            var tempCurGlassParameter = 0u;
            var tempNextGlassParameter = 0u;
            // LEFT and BOTH send the left-eye transition to the peripheral, and RIGHT sends the
            // right-eye one.
            if (CheckState == ADJUST_CHECK_STATE.LEFT || CheckState == ADJUST_CHECK_STATE.BOTH)
            {
                tempCurGlassParameter = tempPreLeftGlassParameter;
                tempNextGlassParameter = CurLeftGlassParameter;
            } else
            {
                tempCurGlassParameter = tempPreRightGlassParameter;
                tempNextGlassParameter = CurRightGlassParameter;
            }

            Logger.Log(string.Format("ChangeGlass tempCurGlassParameter:{0},tempNextGlassParameter:{1},GlassState:{2},CheckState:{3}",tempCurGlassParameter,tempNextGlassParameter,GlassState,CheckState));
            Peripheral.Instance.CallGlassRotation(
                tempCurGlassParameter,
                tempNextGlassParameter,
                DefaultGlasses,
                (code, backCMD) =>
                {
                    // The reply can arrive after the view is gone; a null sign stops further work.
                    if (mESignTran == null) return;
                    bool isSucc = code == PeripheralConfig.CODE_SUCC;
                    if (isSucc)
                    {
                        ChangeESign();
                        Logger.Log(string.Format("tempCurGlassParameter:{0},tempNextGlassParameter:{1}", tempCurGlassParameter, tempNextGlassParameter));
                        mPauseResponseTime = false;
                        if (callback != null)
                        {
                            callback(isSucc);
                        }
                    } else
                    {
                        // On a failed rotation the hardware is reset. If the reset succeeds, both
                        // parameters return to 4 and a new sign is shown, but mPauseResponseTime
                        // stays true. If it fails, a tip is shown whose button quits the
                        // application.
                        Peripheral.Instance.SetRestHardware((tempCodeRest, tempBackCMD) => {
                            if(tempCodeRest == PeripheralConfig.CODE_SUCC)
                            {
                                CurLeftGlassParameter = 4;
                                CurRightGlassParameter = 4;
                                ChangeESign();
                                if (callback != null)
                                {
                                    callback(code == PeripheralConfig.CODE_SUCC);
                                }
                                Logger.Log(string.Format("tempCurGlassParameter:{0},tempNextGlassParameter:{1}", tempCurGlassParameter, tempNextGlassParameter));
                            } else
                            {
                                PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_TIP_OPEN, TipPanelParam.Get().Init("错误", "硬件严重错误，应用即将关机，请仔细检查硬件运行状态再重新开始训练", "确定", () =>
                                {
                                    Application.Quit();
                                }));
                            }
                        });
                    }
                });
        }

        public override void AfterRecognizeResult(ushort index)
        {
            // Answers are ignored while paused.
            if (IsPause) return;
            base.AfterRecognizeResult(index);
            var recognitionOrientation = index;
            Logger.Log(string.Format("AfterRecognizeResult dir:{0},CurESignDir:{1}",recognitionOrientation,CurESignDir));
            if (CurESignDir == recognitionOrientation)
            {
                // Glass state 1 counts as the negative state here; any other value counts as
                // positive.
                if (GlassState == 1)
                {
                    mNegCorrectNum++;
                    mTotalNegResponseTime += mTempResponseTime;
                } else
                {
                    mPosCorrectNum++;
                    mTotalPosResponseTime += mTempResponseTime;
                }
                AudioManager.Instance.PlayRecognizeSucc();
                ChangeGlass();
                // Example: after the 2nd, 4th and 6th correct answers mCurentCPM becomes 1, 2 and
                // 3.
                mStepper++;
                if (mStepper >= 2)
                {
                    mCurentCPM++;
                    mStepper = 0;
                }
            } else
            {
                // A wrong answer zeroes the timer, which keeps running, and draws a new direction
                // without rotating the glasses.
                mTempResponseTime = 0;
                AudioManager.Instance.PlayRecognizeFail();
                ChangeESign();
            }
        }

        /// <summary>
        /// Fixed per-eye glass values: 5 for the positive state and 4 for the negative state, for
        /// both eyes.
        /// </summary>
        void GetCheckStateData()
        {
            mLefteyePositive = 5;
            mLefteyeNegative = 4;
            mRighteyePositive = 5;
            mRighteyeNegative = 4;
            Logger.Log(string.Format("CheckState:{0},mLefteyePositive:{1},mLefteyeNegative:{2},mRighteyePositive:{3},mRighteyeNegative:{4}",CheckState, mLefteyePositive,mLefteyeNegative, mRighteyePositive,mRighteyeNegative));
        }

        /// <summary>
        /// Ignored while paused. This calls base.OnShow directly rather than this class's OnShow,
        /// so the correct counts and response totals carry over.
        /// </summary>
        public override void OnResetButton()
        {
            if (IsPause)
            {
                return;
            }
            base.OnResetButton();
            SetDefaultGlasses(4, 5, 4, 5);
            base.OnShow();
        }
    }
}
