/*
 * Builds a panel for per-eye spatial and flicker frequency settings, shown and collected through
 * an RsCjTrainInfo. Each setting has a left and a right dropdown that share one option list. With
 * a single eye, only the right-hand pair is shown, relabelled for that eye and holding that eye's
 * values. RefreshView chooses between an add mode, used when no data exists and showing all four
 * dropdowns at 0, and an edit mode driven by mCurEye. GetViewData reads the dropdowns back
 * according to that mode, creating the data object if needed and zeroing the other eye in
 * single-eye edits.
 */
using System;
using System.Collections.Generic;
using TMPro;
using IxriTro.Record;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class RsCjView : IPanel, System.IDisposable
    {
        private static GameObject copyGo;

        TMP_Dropdown _spatialFrequencyLeft;
        TMP_Dropdown _spatialFrequencyRight;
        TMP_Dropdown _flashingFrequencyLeft;
        TMP_Dropdown _flashingFrequencyRight;
        /// <summary>
        /// Labels over the right-hand dropdowns, showing the left eye when mCurEye is 0 and the
        /// right eye otherwise.
        /// </summary>
        TMP_Text mFlashRightTx;
        TMP_Text mSpatialRightTx;
        /// <summary>
        /// 0 is the left eye, 1 the right eye, and anything above 1 both eyes; values below 0 also
        /// take the single right-eye path, since only 0 counts as left.
        /// </summary>
        int mCurEye;
        /// <summary>
        /// Set to true after a refresh without data, in which case GetViewData copies all four
        /// dropdowns as they are, regardless of mCurEye.
        /// </summary>
        bool mCurIsAdd;
        public GameObject Parent { get; private set; }

        public GameObject Root { get; private set; }
        public RsCjTrainInfo mRsCjTrainInfo { get; private set; }
        /// <summary>
        /// Replaces the data and eye and redraws, and null data puts the panel into add mode.
        /// </summary>
        public void SetRsCjTrainInfo(RsCjTrainInfo rsCjTrainInfo, int eye)
        {
            mCurEye = eye;
            mRsCjTrainInfo = rsCjTrainInfo;
            RefreshView(false);
        }

        public RsCjView(GameObject parent, RsCjTrainInfo rsCjTrainInfo, int eye)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/TherapeuticSchedule/Rs/TrainCJ");
            }

            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);
            Root.transform.SetSiblingIndex(parent.transform.childCount - 2);
            Init();
            InitEvent();
            // Data and eye are set before OnShow because RefreshView reads both, and Init runs
            // first so the controls are already cached.
            mRsCjTrainInfo = rsCjTrainInfo;
            mCurEye = eye;
            OnShow();
        }
        public void Init()
        {
            _spatialFrequencyLeft = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "SpatialFrequency/leftDp");
            _spatialFrequencyRight = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "SpatialFrequency/rightDp");
            _flashingFrequencyLeft = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "FlashingFrequency/leftDp");
            _flashingFrequencyRight = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "FlashingFrequency/rightDp");
            mFlashRightTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "FlashingFrequency/right");
            mSpatialRightTx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "SpatialFrequency/right");
            // Seven sizes from 48 to 108 pixels in steps of 10, where the stored value is the
            // index; for example, 2 means 68*68.
            List<TMP_Dropdown.OptionData> Spatial = new List<TMP_Dropdown.OptionData>() {
        new TMP_Dropdown.OptionData("48*48像素"),
        new TMP_Dropdown.OptionData("58*58像素"),
        new TMP_Dropdown.OptionData("68*68像素"),
        new TMP_Dropdown.OptionData("78*78像素"),
        new TMP_Dropdown.OptionData("88*88像素"),
        new TMP_Dropdown.OptionData("98*98像素"),
        new TMP_Dropdown.OptionData("108*108像素"),
        };
            // Three rates, from once to three times a second, with index 0 meaning once a second.
            List<TMP_Dropdown.OptionData> Flash = new List<TMP_Dropdown.OptionData>() {
            new TMP_Dropdown.OptionData("一秒1次"),
            new TMP_Dropdown.OptionData("一秒2次"),
            new TMP_Dropdown.OptionData("一秒3次")
            };
            // The left and right dropdowns get the same list object, so both show identical
            // choices.
            _spatialFrequencyLeft.options = _spatialFrequencyRight.options = Spatial;
            _flashingFrequencyLeft.options = _flashingFrequencyRight.options = Flash;
        }

        private void ShowFlashEye(int eye)
        {
            Logger.Log($"GetViewData==============mCurEye:{mCurEye},eye:{eye}");
            // For a single eye, both left-hand dropdowns are hidden and the right-hand pair is
            // labelled with the chosen eye.
            if (eye <= 1)
            {
                _spatialFrequencyLeft.gameObject.SetActive(false);
                _spatialFrequencyRight.gameObject.SetActive(true);
                _flashingFrequencyLeft.gameObject.SetActive(false);
                _flashingFrequencyRight.gameObject.SetActive(true);
                if (eye == 0)
                {
                    mFlashRightTx.SetText("左眼");
                    mSpatialRightTx.SetText("左眼");
                }
                else
                {
                    mFlashRightTx.SetText("右眼");
                    mSpatialRightTx.SetText("右眼");
                }
            }
            else
            {
                // For both eyes, all four dropdowns are shown and the right-hand labels are reset
                // to the right eye, undoing any single-eye relabel.
                _spatialFrequencyLeft.gameObject.SetActive(true);
                _spatialFrequencyRight.gameObject.SetActive(true);
                _flashingFrequencyLeft.gameObject.SetActive(true);
                _flashingFrequencyRight.gameObject.SetActive(true);
                mFlashRightTx.SetText("右眼");
                mSpatialRightTx.SetText("右眼");
            }
        }
        public void InitEvent() { }

        public void OnShow() { RefreshView(true); }

        public bool GetShowState()
        {
            return Root.activeSelf;
        }
        
        private void RefreshView(bool isAdd = false)
        {
            Root.SetActive(true);
            // No data means add mode: the full two-eye layout is shown, every dropdown is set to
            // index 0, and mCurIsAdd makes GetViewData copy all four.
            if (mRsCjTrainInfo == null)
            {
                mFlashRightTx.SetText("右眼");
                mSpatialRightTx.SetText("右眼");
                _spatialFrequencyLeft.gameObject.SetActive(true);
                _spatialFrequencyRight.gameObject.SetActive(true);
                _flashingFrequencyLeft.gameObject.SetActive(true);
                _flashingFrequencyRight.gameObject.SetActive(true);
                _spatialFrequencyLeft.value = _spatialFrequencyRight.value = _flashingFrequencyLeft.value = _flashingFrequencyRight.value = 0;
                mCurIsAdd = true;
                return;
            }
            ShowFlashEye(mCurEye);
            mCurIsAdd = false;
            // Single-eye data always goes into the right-hand dropdowns; for example, with mCurEye
            // 0, LspatialFrequency goes into _spatialFrequencyRight.
            if (mCurEye <= 1)//0 left 1right
            {
                Logger.Log($"GetViewData=======_spatialFrequencyLeft:{mRsCjTrainInfo.LspatialFrequency},_spatialFrequencyRight:{mRsCjTrainInfo.RspatialFrequency},_flashingFrequencyLeft:{mRsCjTrainInfo.LflickerFrequency},_flashingFrequencyRight:{mRsCjTrainInfo.RflickerFrequency}");
                _spatialFrequencyRight.value = mCurEye == 0 ? mRsCjTrainInfo.LspatialFrequency : mRsCjTrainInfo.RspatialFrequency;
                _flashingFrequencyRight.value = mCurEye == 0 ? mRsCjTrainInfo.LflickerFrequency : mRsCjTrainInfo.RflickerFrequency;
            }
            else
            {
                _spatialFrequencyLeft.value = mRsCjTrainInfo.LspatialFrequency;
                _spatialFrequencyRight.value = mRsCjTrainInfo.RspatialFrequency;
                _flashingFrequencyLeft.value = mRsCjTrainInfo.LflickerFrequency;
                _flashingFrequencyRight.value = mRsCjTrainInfo.RflickerFrequency;
            }
        }
        public RsCjTrainInfo GetViewData()
        {
            // Creates the data object when none exists, and later calls keep and return that same
            // object.
            if (mRsCjTrainInfo == null)
            {
                mRsCjTrainInfo = new RsCjTrainInfo();
            }
            Logger.Log($"GetViewData==============mCurIsAdd:{mCurIsAdd},_spatialFrequencyLeft.value:{_spatialFrequencyLeft.value},_spatialFrequencyRight.value:{_spatialFrequencyRight.value},_flashingFrequencyLeft.value:{_flashingFrequencyLeft.value},_flashingFrequencyRight.value:{_flashingFrequencyRight.value}");
            if (mCurIsAdd)
            {
                mRsCjTrainInfo.LspatialFrequency = _spatialFrequencyLeft.value;
                mRsCjTrainInfo.RspatialFrequency = _spatialFrequencyRight.value;
                mRsCjTrainInfo.LflickerFrequency = _flashingFrequencyLeft.value;
                mRsCjTrainInfo.RflickerFrequency = _flashingFrequencyRight.value;
            }
            else
            {
                // In a single-eye edit, the right-hand dropdowns hold the chosen eye's values and
                // the other eye's two fields are set to 0; for example, mCurEye 1 with spatial
                // index 3 gives RspatialFrequency 3 and LspatialFrequency 0.
                if (mCurEye <= 1)//0 left 1right
                {
                    if (mCurEye == 0)
                    {
                        mRsCjTrainInfo.LspatialFrequency = _spatialFrequencyRight.value;
                        mRsCjTrainInfo.LflickerFrequency = _flashingFrequencyRight.value;
                        mRsCjTrainInfo.RspatialFrequency = 0;
                        mRsCjTrainInfo.RflickerFrequency = 0;
                    }
                    else
                    {
                        mRsCjTrainInfo.RspatialFrequency = _spatialFrequencyRight.value;
                        mRsCjTrainInfo.RflickerFrequency = _flashingFrequencyRight.value;
                        mRsCjTrainInfo.LspatialFrequency = 0;
                        mRsCjTrainInfo.LflickerFrequency = 0;
                    }
                }
                else
                {
                    // An edit with both eyes copies each dropdown to its own field.
                    mRsCjTrainInfo.LspatialFrequency = _spatialFrequencyLeft.value;
                    mRsCjTrainInfo.RspatialFrequency = _spatialFrequencyRight.value;
                    mRsCjTrainInfo.LflickerFrequency = _flashingFrequencyLeft.value;
                    mRsCjTrainInfo.RflickerFrequency = _flashingFrequencyRight.value;
                }
            }
            Logger.Log($"GetViewData==============end,_spatialFrequencyLeft.value:{_spatialFrequencyLeft.value},_spatialFrequencyRight.value:{_spatialFrequencyRight.value},_flashingFrequencyLeft.value:{_flashingFrequencyLeft.value},_flashingFrequencyRight.value:{_flashingFrequencyRight.value}");
            return mRsCjTrainInfo;
        }
        public void Hide()
        {
            Root.SetActive(false);
        }
        public void OnBack() { }
        public bool Update() { return false; }



        public void OnHide() { }
        public void OnDestroy() { }

        /// <summary>
        /// Destroys only this clone, and copyGo stays loaded for later instances.
        /// </summary>
        public void Dispose()
        {
            GameObject.Destroy(Root);
        }
    }
}
