/*
 * Shows a help panel before a check. It holds a full-size animation chosen by check type, a check
 * title, a list of instruction rows and, for three check types, a line giving the test distance.
 * The panel flow runs Init and then InitEvent, and SetParams must supply a CheckHelpModel before
 * OnShow, because every display step reads that model's CheckArg, State, IsStart, IsDistance_40 or
 * Callback. OnShow calls CreatGif, which asks GetBaseUIPrefabPath for a path; that method also
 * writes the check title as a side effect. SetSelectDistance then fills the distance text inside
 * the loaded animation, and ShowHelpText builds the rows. Both buttons end in OnSure, which runs
 * the model's callback and destroys the panel.
 */
using System.Runtime.CompilerServices;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class CheckHelpView : BasePanelAdapter
    {
        public static string PanelName => "PANEL_CHECK_HELP_VIEW";

        /// <summary>
        /// Set only by SetParams. OnShow and every method it calls dereference it, so it must be
        /// non-null by the time the panel is shown.
        /// </summary>
        CheckHelpModel mCheckHelpModel;
        SubCheckEnum.CHECK_TYPE mCurrentCheckType;

        TextMeshProUGUI mTitleText;
        GameObject mItemSample;
        Button mSureButton;
        Button mCloseButton;
        TextMeshProUGUI mCheckTitleText;
        /// <summary>
        /// Caches row views by help entry ID. A second ShowHelpText on the same panel refreshes the
        /// matching rows instead of cloning the sample again. Rows whose IDs are missing from a
        /// later list are left as they were.
        /// </summary>
        XDictionary<int, CheckHelpItemView> mItemViewDict;
        /// <summary>
        /// Animation instance that CreatGif places under Root. SetSelectDistance searches inside it
        /// for the distance text, so the distance line only exists when the loaded prefab has a
        /// child with that name.
        /// </summary>
        GameObject gif;

        /// <summary>
        /// Looked up again inside the current gif on each SetSelectDistance call, and only for the
        /// worth, blend and multi2 check types; other types never assign it.
        /// </summary>
        TextMeshProUGUI mSelectDistanceTx;

        /// <summary>
        /// Only sets how the panel is registered and which prefab it is built from. All child
        /// lookups wait until Init, because they read children of Root.
        /// </summary>
        public CheckHelpView()
        {
            panelType = EPanelType.Normal;
            panelLevel = PanelLevel.Frist;
            SetPanelPrefabPath("UI/Check/Common/CheckHelpPanel");
        }

        public override void Init()
        {
            base.Init();
            // Every child path below is relative to Root and must match the hierarchy of the
            // CheckHelpPanel prefab.
            mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "TitleText");
            // Template row for the instruction list. Its parent, the scroll view's Content, is
            // where ShowHelpText puts the clones.
            mItemSample = GameObjectTool.FindChildObj(Root, "Scroll View/Viewport/Content/Item");
            mSureButton = GameObjectTool.GetChildUIScript<Button>(Root, "SureButton");
            mCloseButton = GameObjectTool.GetChildUIScript<Button>(Root, "CloseButton");
            mCheckTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "CheckTitleText");
            mItemViewDict = new XDictionary<int, CheckHelpItemView>();


            // Hides the template so that only the clones made by ShowHelpText appear in the list.
            GameObjectTool.SetActiveSelf(mItemSample, false);
            GameObjectTool.SetActiveSelf(Root, true);
        }


        public override void InitEvent()
        {
            base.InitEvent();

            // The buttons are looked up in Init, so InitEvent must run after it.
            mSureButton.onClick.AddListener(OnSure);
            // The close button shares OnSure with the confirm button, so closing the panel also
            // runs the model's callback; there is no way to dismiss it without running that
            // callback.
            mCloseButton.onClick.AddListener(OnSure);
        }

        public override void SetParams<T>(T @params)
        {
            base.SetParams(@params);
            // The as cast yields null for any other parameter type, and OnShow would then fail on
            // its first read of mCheckHelpModel.
            mCheckHelpModel = @params as CheckHelpModel;
        }

        public override void OnShow()
        {
            base.OnShow();
            // The check type comes from the server's check argument carried in the model. It
            // selects the animation, the title, the distance line and the help entries.
            int checkType = mCheckHelpModel.CheckArg.Checktype;
            // Loads the animation and sets the title. It may also hide the sure button, for the
            // stereo check without the 40cm flag.
            CreatGif(checkType);
            ShowHelpText(checkType);
            // Runs after CreatGif, so the model's IsStart decides the final visibility of the sure
            // button, overriding whatever GetBaseUIPrefabPath set.
            mSureButton.gameObject.SetActive(mCheckHelpModel.IsStart);
        }

        public override void OnHide()
        {
            base.OnHide();
        }

        /// <summary>
        /// Lists the check's instructions that CheckHelpManager read from CheckHelp.txt, one item
        /// (a copy of the sample) per entry, under the entry's title.
        /// </summary>
        private void ShowHelpText(int checkType)
        {
            // Help content is fetched per check type. When no entry exists, the method returns
            // before touching the title or the list, so both keep their earlier state.
            var model = SQSingleton<CheckHelpManager>.Instance.GetItemModel(checkType);
            if (model == null)
            {
                return;
            }
            mTitleText.SetText(model.Title);
            foreach (var child in model.ChildList)
            {
                // Reuses an existing row when this entry ID has been shown before on this panel.
                // Only unseen IDs cost a new clone.
                if (!mItemViewDict.TryGetValue(child.ID, out var item))
                {
                    item = new CheckHelpItemView();
                    // Clones the hidden sample into its own parent, so the new row joins the same
                    // scroll content as the template.
                    item.Init(GameObjectTool.AddChild(mItemSample.transform.parent.gameObject, mItemSample));
                    mItemViewDict.Add(child.ID, item);
                }
                // Runs for reused and newly created rows alike, so a reused row picks up the
                // current entry's data.
                item.RefreshModel(child);
            }
        }

        /// <summary>
        /// Loads the animation prefab for the check type, stretches it over the whole panel behind
        /// the other UI, and then fills its distance line. Calling it again assigns a new object to
        /// gif and does nothing with the previous one.
        /// </summary>
        public void CreatGif(int checkType)
        {
            // GetBaseUIPrefabPath also writes mCheckTitleText, so the title is set as part of
            // building this path, before the resource is loaded.
            gif = ResTool.Load<GameObject>(ResTool.GetResPath(GetBaseUIPrefabPath(checkType), ".prefab"));
            gif.name = "CheckGif";
            // The object is parented and reset before its RectTransform is adjusted, so the
            // anchors below are relative to Root.
            GameObjectTool.SetParentAndReset(gif, Root);
            RectTransform gifRectTransform = gif.GetComponent<RectTransform>();
            // Anchors spanning (0,0) to (1,1) with zero offsets make the animation exactly fill
            // Root, whatever size the prefab was authored at.
            gifRectTransform.anchorMin = Vector2.zero;
            gifRectTransform.anchorMax = Vector2.one;
            gifRectTransform.offsetMin = Vector2.zero;
            gifRectTransform.offsetMax = Vector2.zero;
            // In a Unity UI hierarchy the first sibling is drawn first, so the animation sits
            // behind the title, the list and the buttons.
            gif.transform.SetAsFirstSibling();
            // Must come after parenting, because it searches the newly placed gif for its distance
            // text.
            SetSelectDistance(checkType);
        }

        /// <summary>
        /// Writes the distance instruction into the animation for the worth, blend and multi2
        /// checks. The distance is chosen from the model's State and from bits or values in the
        /// check argument, then passed to CheckHelpConfig. Every other check type leaves the text
        /// alone.
        /// </summary>
        private void SetSelectDistance(int checkType)
        {
            switch (checkType)
            {
                case SubCheckEnum.CHECK_WORTH:
                        // uint.Parse throws on empty or non-numeric Worthdistance text. The parse
                        // runs even for states whose branch never reads the bits.
                        uint worthdistance = uint.Parse(mCheckHelpModel.CheckArg.MWorth.Worthdistance);
                        mSelectDistanceTx = gif?.GetChildUIScript<TextMeshProUGUI>("selectDistanceTx");
                        string distance = "";
                        // State 0 chooses from the Worthdistance bits. They are tested in order,
                        // so bit 1 wins over bit 2 when both are set, and neither bit gives 3m.
                        // State 1 always shows 1m and every other state shows 3m. Example: State 2
                        // shows 3m whatever value was parsed.
                        if (mCheckHelpModel.State == 0)
                        {
                            if (BitUtil.GetBit(worthdistance, 1))
                            {
                                distance = "<b><color=red>40cm</color></b>";
                                if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 1, distance);
                                }
                                else
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 0, distance);
                                }
                            }
                            else if (BitUtil.GetBit(worthdistance, 2))
                            {
                                distance = "<b><color=red>1m</color></b>";
                                if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 1, distance);
                                }
                                else
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 0, distance);
                                }
                            }
                            else
                            {
                                distance = "<b><color=red>3m</color></b>";
                                if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 1, distance);
                                }
                                else
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 0, distance);
                                }
                            }
                        }
                        else if (mCheckHelpModel.State == 1)
                        {
                            distance = "<b><color=red>1m</color></b>";
                            if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                            {
                                mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 1, distance);
                            }
                            else
                            {
                                mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 0, distance);
                            }
                        }
                        else
                        {
                            distance = "<b><color=red>3m</color></b>";
                            if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                            {
                                mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 1, distance);
                            }
                            else
                            {
                                mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_WORTH, 0, distance);
                            }
                        }
                    break;
                case SubCheckEnum.CHECK_BLEND:
                        // Same parsing rule as the worth case, applied to the blend check's
                        // Fusiondistance; non-numeric text throws before any text is set.
                        uint blenddistance = uint.Parse(mCheckHelpModel.CheckArg.MBlendDetection.Fusiondistance);
                        mSelectDistanceTx = gif?.GetChildUIScript<TextMeshProUGUI>("selectDistanceTx");
                        string distance2 = "";
                        // Only state 0 looks at the bits: bit 1 gives 40cm, and anything else
                        // gives 1.5m. Every other state gives 1.5m; for example, State 1 shows
                        // 1.5m even when bit 1 is set.
                        if (mCheckHelpModel.State == 0)
                        {
                            if (BitUtil.GetBit(blenddistance, 1))
                            {
                                distance2 = "<b><color=red>40cm</color></b>";
                                if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_BLEND, 1, distance2);
                                }
                                else
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_BLEND, 0, distance2);
                                }
                            }
                            else
                            {
                                distance2 = "<b><color=red>1.5m</color></b>";
                                if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_BLEND, 1, distance2);
                                }
                                else
                                {
                                    mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_BLEND, 0, distance2);
                                }
                            }
                        }
                        else
                        {
                            distance2 = "<b><color=red>1.5m</color></b>";
                            if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                            {
                                mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_BLEND, 1, distance2);
                            }
                            else
                            {
                                mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_BLEND, 0, distance2);
                            }
                        }
                    break;
                case SubCheckEnum.CHECK_MULTI2:
                        // Unlike the two cases above, this check reads a numeric CheckDistance
                        // directly rather than bits of a parsed string, and it ignores State.
                        mSelectDistanceTx = gif?.GetChildUIScript<TextMeshProUGUI>("selectDistanceTx");
                        string distance3 = "";
                        if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                        {
                            // CheckDistance 0 gives 40cm and 1 gives 80cm; any other value passes
                            // the initial value unchanged. The two IsShow branches differ only in
                            // the instruction line index.
                            if (mCheckHelpModel.CheckArg.MMulti.CheckDistance == 0)
                            {
                                distance3 = "<b><color=red>40cm</color></b>";
                            }
                            else if (mCheckHelpModel.CheckArg.MMulti.CheckDistance == 1)
                            {
                                distance3 = "<b><color=red>80cm</color></b>";
                            }
                            mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_MULTI2, 1, distance3);
                        }
                        else
                        {
                            if (mCheckHelpModel.CheckArg.MMulti.CheckDistance == 0)
                            {
                                distance3 = "<b><color=red>40cm</color></b>";
                            }
                            else if (mCheckHelpModel.CheckArg.MMulti.CheckDistance == 1)
                            {
                                distance3 = "<b><color=red>80cm</color></b>";
                            }
                            mSelectDistanceTx.text = CheckHelpConfig.GetInstructionLine(SubCheckEnum.CHECK_MULTI2, 0, distance3);
                        }
                        break;
            }
        }



        /// <summary>
        /// Returns the animation prefab path for a check type and, as a side effect, writes that
        /// check's title into mCheckTitleText. Checks with two variants return the one chosen when
        /// IsShow equals 1, mostly a name ending in Gif1. Checks with a single animation ignore
        /// IsShow. Unknown types fall back to the worth title and animation.
        /// </summary>
        private string GetBaseUIPrefabPath(int checkType)
        {
            switch (checkType)
            {
                case SubCheckEnum.CHECK_WORTH:
                        mCheckTitleText.text = "worth-4点检查";
                        if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                        {
                            return "UI/Check/Amblyopia/SimultaneousVision/Amblyopia_SimultaneousVision_Gif1";
                        }
                        return "UI/Check/Amblyopia/SimultaneousVision/Amblyopia_SimultaneousVision_Gif";
                case SubCheckEnum.CHECK_BASE:
                        mCheckTitleText.text = "眼位检查";
                        if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                        {
                            return  "UI/Check/BVFTrainSystem/BVFTrainSystem_NormalCheckTopLayer/BVFTrainSystem_NormalCheckTopLayer_Gif1";
                        }
                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_NormalCheckTopLayer/BVFTrainSystem_NormalCheckTopLayer_Gif";
                case SubCheckEnum.CHECK_BLEND:
                        mCheckTitleText.text = "融合检查";
                        if(SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                        {
                            return "UI/Check/BVFTrainSystem/BVFTrainSystem_BlendDetection/BVFTrainSystem_BlendDetection_Gif1";
                        }
                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_BlendDetection/BVFTrainSystem_BlendDetection_Gif";
                case SubCheckEnum.CHECK_MULTI:
                        // Without the 40cm flag, this branch shows the 3m title and hides the sure
                        // button. Because IsDistance_40 is false inside it, only the 3m prefabs
                        // are reachable.
                        if (!mCheckHelpModel.IsDistance_40)
                        {
                            if(mCheckHelpModel.IsDistance_40)
                            {
                                mCheckTitleText.text = "随机点立体视检查(RDS) 40cm";
                            }
                            else
                            {
                                mCheckTitleText.text = "随机点立体视检查(RDS) 3m";
                                mSureButton.gameObject.SetActive(false);
                            }
                            // With IsShow equal to 1, both Picsizetype values return
                            // StereopsisDetection_3m_Gif1. Otherwise Picsizetype 0 returns the
                            // plain 3m animation and any other value returns the Graphy 3m
                            // animation.
                            if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                            {
                                if (mCheckHelpModel.CheckArg.MStereopsis.Picsizetype == 0)
                                {
                                    if (mCheckHelpModel.IsDistance_40)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Gif1";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_3m_Gif1";
                                    }
                                }
                                else
                                {
                                    if (mCheckHelpModel.IsDistance_40)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Gif1";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_3m_Gif1";
                                    }
                                }
                            }
                            else
                            {
                                if (mCheckHelpModel.CheckArg.MStereopsis.Picsizetype == 0)
                                {
                                    if (mCheckHelpModel.IsDistance_40)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Gif";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_3m_Gif";
                                    }
                                }
                                else
                                {
                                    if (mCheckHelpModel.IsDistance_40)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_Gif";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_3m_Gif";
                                    }
                                }
                            }

                        }
                        else
                        {
                            // With the 40cm flag set, the title and animation come from the
                            // Steredistance bits instead. uint.Parse throws on non-numeric text.
                            uint csteredistance = uint.Parse(mCheckHelpModel.CheckArg.MStereopsis.Steredistance);

                            // Bit 1 alone decides: with or without bit 2 it gives the 40cm title
                            // and the same paths, and without bit 1 the 3m title and paths.
                            // Picsizetype 0 picks the plain animation and any other value the
                            // Graphy one; IsShow equal to 1 picks the Gif1 variant.
                            if (BitUtil.GetBit(csteredistance, 1) && BitUtil.GetBit(csteredistance, 2))
                            {
                                mCheckTitleText.text = "随机点立体视检查(RDS) 40cm";
                                if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                                {
                                    if (mCheckHelpModel.CheckArg.MStereopsis.Picsizetype == 0)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Gif1";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_Gif1";
                                    }
                                }
                                else
                                {
                                    if (mCheckHelpModel.CheckArg.MStereopsis.Picsizetype == 0)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Gif";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_Gif";
                                    }
                                }
                            }
                            else if (BitUtil.GetBit(csteredistance, 1))
                            {
                                mCheckTitleText.text = "随机点立体视检查(RDS) 40cm";
                                if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                                {
                                    if (mCheckHelpModel.CheckArg.MStereopsis.Picsizetype == 0)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Gif1";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_Gif1";
                                    }
                                }
                                else
                                {
                                    if (mCheckHelpModel.CheckArg.MStereopsis.Picsizetype == 0)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Gif";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_Gif";
                                    }
                                }
                            }
                            else
                            {
                                mCheckTitleText.text = "随机点立体视检查(RDS) 3m";
                                if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                                {
                                    if (mCheckHelpModel.CheckArg.MStereopsis.Picsizetype == 0)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_3m_Gif1";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_3m_Gif1";
                                    }
                                }
                                else
                                {
                                    if (mCheckHelpModel.CheckArg.MStereopsis.Picsizetype == 0)
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_3m_Gif";
                                    }
                                    else
                                    {
                                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_StereopsisDetection/BVFTrainSystem_StereopsisDetection_Graphy_3m_Gif";
                                    }
                                }
                            }
                        }
                case SubCheckEnum.CHECK_SNR:
                        mCheckTitleText.text = "动态立体视信噪比检查";
                        if(SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                        {
                            return "UI/Check/BVFTrainSystem/BVFTrainSystem_SNRCheck/BVFTrainSystem_SNRCheck_Gif1";
                        }
                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_SNRCheck/BVFTrainSystem_SNRCheck_Gif";
                case SubCheckEnum.CHECK_ANISOMORPHISM:
                        mCheckTitleText.text = "不等像检查";
                        if(SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                        {
                            return  "UI/Check/BVFTrainSystem/BVFTrainSystem_Anisomorphism/BVFTrainSystem_Anisomorphism_Gif1";
                        }
                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_Anisomorphism/BVFTrainSystem_Anisomorphism_Gif";
                case SubCheckEnum.CHECK_SENSITIVITY:
                        mCheckTitleText.text = "聚散灵敏度检查";
                        // Compares the stereo argument's Steredistance as text. Exactly "2"
                        // returns the single non-3D animation and skips the IsShow choice; any
                        // other value falls through to the IsShow pair.
                        if(mCheckHelpModel.CheckArg.MStereopsis.Steredistance == "2")
                        {
                            return "UI/Check/MyopiaCHomeEdition/VergenceSensitivityCheckView_Gif";
                        }
                        else
                        {
                            if(SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                            {
                                return "UI/Check/MyopiaCHomeEdition/VergenceSensitivityCheckView_Gif1_3d";
                            }
                            return "UI/Check/MyopiaCHomeEdition/VergenceSensitivityCheckView_Gif1";
                        }
                // This case and the single-animation cases after it return one fixed path and
                // never read IsShow.
                case SubCheckEnum.CHECK_CONTRAST:
                        mCheckTitleText.text = "对比敏感度检查";
                        return "UI/Check/BVFTrainSystem/BVFTrainSystem_ContratSensitivityCheck/BVFTrainSystem_ContratSensitivityCheck_Gif";
                case SubCheckEnum.CHECK_COLORVISION:
                        mCheckTitleText.text = "色觉检查";
                        return "UI/Check/VrCheck/ColorVisionExamination/ColorVisionExamination_Gif";
                case SubCheckEnum.CHECK_STARE:
                        mCheckTitleText.text = "注视检查";
                        return "UI/Check/Tobii/EyeStare/EyeStare_Gif";
                case SubCheckEnum.CHECK_SCAN:
                        mCheckTitleText.text = "扫视检查";
                        return "UI/Check/Tobii/EyeScan/EyeScan_Gif";
                case SubCheckEnum.CHECK_FOLLOW:
                        mCheckTitleText.text = "跟随检查";
                        return "UI/Check/Tobii/FollowTheInspection/FollowTheInspection_Gif";
                case SubCheckEnum.CHECK_READING:
                        mCheckTitleText.text = "阅读能力综合检查";
                        return "UI/Check/Tobii/ReadingAbility/ReadingAbility_Gif";
                case SubCheckEnum.CHECK_ADJUST_LEFT:
                        mCheckTitleText.text = "调节灵敏度检查(左眼)";
                        return "UI/Check/MyopiaCHomeEdition/AdjustCheckItem_0_Gif";
                case SubCheckEnum.CHECK_ADJUST_RIGHT:
                        mCheckTitleText.text = "调节灵敏度检查(右眼)";
                        return "UI/Check/MyopiaCHomeEdition/AdjustCheckItem_1_Gif";
                case SubCheckEnum.CHECK_ADJUST_BOTH:
                        mCheckTitleText.text = "调节灵敏度检查(双眼)";
                        return "UI/Check/MyopiaCHomeEdition/AdjustCheckItem_2_Gif";
                case SubCheckEnum.CHECK_AUTHENTICATION:
                        mCheckTitleText.text = "判别能力检查";
                        return "UI/Check/VrCheck/DiscriminantAbilityTest/DiscriminantAbilityTest_Gif";
                case SubCheckEnum.CHECK_REMEMBER:
                        mCheckTitleText.text = "记忆能力检查";
                        return "UI/Check/MemoryAbility_Gif";
                case SubCheckEnum.CHECK_DISTINGUISH:
                        mCheckTitleText.text = "分辨能力检查";
                        return "UI/Check/ResolvingPowerCheck_Gif";
                case SubCheckEnum.CHECK_COPY:
                        mCheckTitleText.text = "复制能力检查";
                        return "UI/Check/VrCheck/CopyCheck/CopyCheck_Gif";
                case SubCheckEnum.CHECK_VISUAL:
                        mCheckTitleText.text = "视觉轮廓检查";
                        return "UI/Check/VrCheck/VisualProfileInspection/VisualProfileInspection_Gif";
                case SubCheckEnum.CHECK_SPACE:
                        mCheckTitleText.text = "空间方向检查";
                        return "UI/Check/SpatialAbilityCheck/SpatialAbilityCheck_Gif";
                case SubCheckEnum.CHECK_FINE:
                        mCheckTitleText.text = "精细能力检查";
                        return "UI/Check/VrCheck/DetailedAbilityCheck/DetailedAbilityCheck_GIF";
                case SubCheckEnum.CHECK_BIGSCOPE_STERE:
                        mCheckTitleText.text = "周边大范围立体视检查";
                        if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                        {
                            return "UI/Check/BigStereo/BigStereoView_Gif1";
                        }
                        return "UI/Check/BigStereo/BigStereoView_Gif";
                case SubCheckEnum.CHECK_DYNAMIC_STEREO:
                        mCheckTitleText.text = "动态立体视检查";
                        if(SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                        {
                            return "UI/Check/DynamicStereo/DynamicStereoView_Gif1";
                        }
                        return "UI/Check/DynamicStereo/DynamicStereoView_Gif";
                case SubCheckEnum.CHECK_TITMUS:
                        mCheckTitleText.text = "Titmus检查";
                        // Bits 1 and 2 of the parsed Titmus value drive the choice for state 0
                        // only. The parse still runs, and can throw, for the other states.
                        uint tTitmus = uint.Parse(mCheckHelpModel.CheckArg.MTitmus.Titmus);
                        bool titmus1 = BitUtil.GetBit(tTitmus, 1);
                        bool titmus2 = BitUtil.GetBit(tTitmus, 2);
                        bool isShow = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;
                        // State 0 tests bit 1 and then bit 2. State 1 always behaves like the
                        // bit-2 case, and any other state like the case with neither bit. Example:
                        // State 1 with isShow true returns TitmusCheckView_Gif_pz_2 whatever
                        // Titmus holds.
                        if (mCheckHelpModel.State == 0)
                        {
                            if (titmus1)
                            {
                                if (isShow)
                                {
                                    return "UI/Check/Titmus/TitmusCheckView_Gif_pz_1";
                                }
                                else
                                {
                                    return "UI/Check/Titmus/TitmusCheckView_Gif";
                                }
                            }
                            else if (titmus2)
                            {
                                if (isShow)
                                {
                                    return "UI/Check/Titmus/TitmusCheckView_Gif_pz_2";
                                }
                                else
                                {
                                    return "UI/Check/Titmus/TitmusCheckView_Gif1";
                                }
                            }
                            else
                            {
                                if (isShow)
                                {
                                    return "UI/Check/Titmus/TitmusCheckView_Gif_pz_3";
                                }
                                else
                                {
                                    return "UI/Check/Titmus/TitmusCheckView_Gif2";
                                }
                            }
                        }
                        else if(mCheckHelpModel.State == 1)
                        {
                            if (isShow)
                            {
                                return "UI/Check/Titmus/TitmusCheckView_Gif_pz_2";
                            }
                            else
                            {
                                return "UI/Check/Titmus/TitmusCheckView_Gif1";
                            }
                        }
                        else
                        {
                            if (isShow)
                            {
                                return "UI/Check/Titmus/TitmusCheckView_Gif_pz_3";
                            }
                            else
                            {
                                return "UI/Check/Titmus/TitmusCheckView_Gif2";
                            }
                        }
                case SubCheckEnum.CHECK_TVPS:
                        mCheckTitleText.text = "视觉感知检查";
                        return "UI/Check/TVPSCheck/TVPSCheck_Gif";
                case SubCheckEnum.CHECK_MULTI2:
                        mCheckTitleText.text = "静态知觉视轴多点定位检查";
                        if (SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1)
                        {
                            return "UI/Check/StaticPositionCheck/StaticPositionCheck_Gif1";
                        }
                        return "UI/Check/StaticPositionCheck/StaticPositionCheck_Gif";
                default:
                        // Unlisted check types reuse the worth animation without the IsShow
                        // variant, and also get the worth title.
                        mCheckTitleText.text = "worth4点检查";
                        return  "UI/Check/Amblyopia/SimultaneousVision/Amblyopia_SimultaneousVision_Gif";
            }
        }

        /// <summary>
        /// Plays the click sound, then runs the callback before destroying the panel. Code in the
        /// callback, such as opening the check panel, therefore starts while this panel still
        /// exists. A null callback just closes the panel.
        /// </summary>
        private void OnSure()
        {
            SourceManager.Instance.PlayButtonAudio();
            mCheckHelpModel.Callback?.Invoke();
            UIPanelManager.DestroyPanel(this);
        }
    }
}
