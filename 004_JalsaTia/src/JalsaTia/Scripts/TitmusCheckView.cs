/*
 * Runs a three-stage test view: stage 1 records one of two fixed answers from an up or down press,
 * stage 2 asks the user to pick which of five blue/red image pairs is split apart, and stage 3
 * asks which of four direction targets is split apart, with the split shrinking each round.
 * SetParams must run before Init, because InitData reads the selectLevel flags that SetParams
 * derives from bits 1-3 of the check argument. Init wires every button to SelectBT or OnSelect,
 * and OnShow or OnResetButton starts the first selected stage. Stages chain through Level1End and
 * Level2End, which open a help panel that a 5-second timer closes. Each stage stores a string
 * result that StructureCheckUpData copies into the request, and mIs3d switches every stage between
 * flat images and images drawn with single or double pixel materials.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using IxriTro.WinCheckup;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class TitmusCheckView : CheckTypeUIBaseView
    {
        /// <summary>
        /// Stage now on screen, 1 to 3. OnSelect routes each direction press by it, and OnShwoLevel
        /// shows only the matching Level object.
        /// </summary>
        private int curLevel;
        /// <summary>
        /// Whether each stage runs, set in SetParams. Stages run in the order 1, 2, 3, and unset
        /// ones are skipped.
        /// </summary>
        private bool selectLevel1;
        private bool selectLevel2;
        private bool selectLevel3;
        GameObject Level1;
        GameObject Level2;
        GameObject Level3;
        /// <summary>
        /// Result label per stage: "-" after InitData, "" after a reset, then a fixed string once
        /// the stage ends. StructureCheckUpData sends all three.
        /// </summary>
        string result1;
        string result2;
        string result3;
        Button yesBT, noBt;//左右按钮

        List<Sprite> spList;
        Transform kuangTf;
        List<GameObject> animalGos;

        /// <summary>
        /// Position 0-4 of the split animal pair in the current stage-2 round. It starts at 0, and
        /// ShowLevel2 rerolls until the value differs from the last one, so the first round never
        /// puts the target at position 0.
        /// </summary>
        int ranNum = 0;//随机变量值
        /// <summary>
        /// Shuffled animal order: position i shows sprite arrayRans[i] on its blue half and
        /// arrayRans[i] + 5 on its red half. The correct answer is the position, not the animal.
        /// </summary>
        List<int> arrayRans;//用来打乱的数组索引值

        /// <summary>
        /// Stage-2 round, 1-3. ShowLevel2 raises it only when no miss is pending, and it selects a
        /// split of ±8, ±4 or ±2 units.
        /// </summary>
        int twoLevelNum = 0;//当前关卡次数
        /// <summary>
        /// Index 0-4 of the highlight frame moved by left/right in stage 2. The frame sits at x =
        /// -390 + 180 * moveNum, so 0 gives -390 and 4 gives 330.
        /// </summary>
        int moveNum = 0;
        /// <summary>
        /// Stage-2 result labels by round index. Passing round 3 takes index 3, and a second miss
        /// in round n takes index n - 1.
        /// </summary>
        string[] twoJiao;
        Button bt0, bt1, bt2, bt3, bt4;

        GameObject mAnimal;
        List<GameObject> animalGos_3d;
        GameObject mAnimal_3d;
        List<Sprite> spList_3d;

        /// <summary>
        /// Loaded in InitData only in 3D, then assigned to the blue and red halves of each selected
        /// stage's images.
        /// </summary>
        Material mSingleMaterial;
        Material mDoubleMaterial;

        /// <summary>
        /// Set in Init from UserPermission.IsShow == 1. It chooses the *_3d objects and enables the
        /// material setup in InitData.
        /// </summary>
        bool mIs3d;
        GameObject mCangYing;
        Transform mCangYing_blue_3d;
        Transform mCangYing_red_3d;

        /// <summary>
        /// Stage-3 halves in left, right, up, down order, blue then red per direction. Direction
        /// code d (1-4) therefore owns indices (d-1)*2 and (d-1)*2+1.
        /// </summary>
        List<Transform> threeTfs;
        /// <summary>
        /// Stage-3 round, 1-9. It indexes offsets[threeNum - 1] and is displayed in threeTx.
        /// </summary>
        int threeNum = 0;//当前关卡次数
        Text threeTx;
        /// <summary>
        /// Direction code 1-4 of the split target in the current stage-3 round, using the same
        /// codes as OnSelect: 1 left, 2 right, 3 up, 4 down.
        /// </summary>
        int threeRanNum = 0;//第三关循环随机值 （上下左右）
        /// <summary>
        /// Horizontal split per stage-3 round, nine entries. Both halves move by the value in
        /// opposite directions, so round 1 puts them 26 units apart.
        /// </summary>
        List<float> offsets;
        /// <summary>
        /// Ten stage-3 labels, one more than offsets. Passing round 9 takes index 9, and a second
        /// miss in round n takes index n - 1.
        /// </summary>
        string[] threeJiaos;

        Button leftBt, rightBt, upBt, downBt;//上下左右操作按钮

        GameObject mCube;
        List<Transform> threeTfs_3d;
        GameObject mCube_3d;
        /// <summary>
        /// Parsed from the check argument's Titmus string. uint.Parse throws if that string is not
        /// a number.
        /// </summary>
        private uint mChoiseModel;
        /// <summary>
        /// Set after a first miss, and a second miss while it is set ends the stage. It also keeps
        /// ShowLevel2 and ShowLevel3 from advancing the round, so the retry repeats the same split
        /// with a new target.
        /// </summary>
        private bool isError;

        public TitmusCheckView()
        {
            SetPanelPrefabPath("UI/Check/Titmus/TitmusCheck");
        }

        /// <summary>
        /// Bits 1, 2 and 3 of the parsed value, read with BitUtil.GetBit, turn stages 1, 2 and 3
        /// on. This must happen before Init, since InitData loads 3D assets only for selected
        /// stages.
        /// </summary>
        public override void SetParams<T>(T @params)
        {
            base.SetParams(@params);
            mChoiseModel = uint.Parse(CurrentCheckArg.MTitmus.Titmus);
            selectLevel1 = BitUtil.GetBit(mChoiseModel, 1);
            selectLevel2 = BitUtil.GetBit(mChoiseModel, 2);
            selectLevel3 = BitUtil.GetBit(mChoiseModel, 3);
        }

        public override void Init()
        {
            base.Init();
            mIs3d = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;
            Level1 = GameObjectTool.FindChildObj(Root, "Level1");
            Level2 = GameObjectTool.FindChildObj(Root, "Level2");
            Level3 = GameObjectTool.FindChildObj(Root, "Level3");

            mCangYing = GameObjectTool.FindChildObj(Root, "Level1/cangying");
            mCangYing_blue_3d = GameObjectTool.FindChildTran(Root, "Level1/cangying_blue_3d");
            mCangYing_red_3d = GameObjectTool.FindChildTran(Root, "Level1/cangying_red_3d");

            kuangTf = GameObjectTool.FindChildTran(Root, "Level2/kuang");

            mAnimal = GameObjectTool.FindChildObj(Root, "Level2/animal");
            mAnimal_3d = GameObjectTool.FindChildObj(Root, "Level2/animal_3d");
            
            // Flat stage-2 halves in position order 0-4, blue then red, so pair i sits at indices
            // i*2 and i*2+1 as ShowLevel2 expects.
            if (!mIs3d)
            {
                animalGos = new List<GameObject>();
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/0/blue"));
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/0/red"));
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/1/blue"));
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/1/red"));
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/2/blue"));
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/2/red"));
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/3/blue"));
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/3/red"));
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/4/blue"));
                animalGos.Add(GameObjectTool.FindChildObj(Root, "Level2/animal/4/red"));
            }

            // Each flat animal position button reports its index 0-4 to SelectBT. The 3D buttons
            // are wired in InitData.
            bt0 = GameObjectTool.GetChildUIScript<Button>(Level2, "animal/0");
            bt1 = GameObjectTool.GetChildUIScript<Button>(Level2, "animal/1");
            bt2 = GameObjectTool.GetChildUIScript<Button>(Level2, "animal/2");
            bt3 = GameObjectTool.GetChildUIScript<Button>(Level2, "animal/3");
            bt4 = GameObjectTool.GetChildUIScript<Button>(Level2, "animal/4");

            bt0.onClick.AddListener(() =>
            {
                SelectBT(0);
            });

            bt1.onClick.AddListener(() =>
            {
                SelectBT(1);
            });

            bt2.onClick.AddListener(() =>
            {
                SelectBT(2);
            });

            bt3.onClick.AddListener(() =>
            {
                SelectBT(3);
            });

            bt4.onClick.AddListener(() =>
            {
                SelectBT(4);
            });

            //上下左右控件
            leftBt = GameObjectTool.GetChildUIScript<Button>(Level3, "dir/left");
            rightBt = GameObjectTool.GetChildUIScript<Button>(Level3, "dir/right");
            upBt = GameObjectTool.GetChildUIScript<Button>(Level3, "dir/up");
            downBt = GameObjectTool.GetChildUIScript<Button>(Level3, "dir/down");

            // These direction codes are shared by OnSelect, the Response overrides and
            // threeRanNum.
            leftBt.onClick.AddListener(() => { OnSelect(1); });
            rightBt.onClick.AddListener(() => { OnSelect(2); });
            upBt.onClick.AddListener(() => { OnSelect(3); });
            downBt.onClick.AddListener(() => { OnSelect(4); });

            if (!mIs3d)
            {
                // Five blue sprites, then the same five animals in red, so sprite k and sprite k +
                // 5 form one animal's pair.
                spList = new List<Sprite>();
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/cat_blue", "png")));
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/chicken_blue", "png")));
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/monkey_blue", "png")));
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/rabbit_blue", "png")));
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/squirrel_blue", "png")));
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/cat_red", "png")));
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/chicken_red", "png")));
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/monkey_red", "png")));
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/rabbit_red", "png")));
                spList.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/squirrel_red", "png")));
            }

            mCube = GameObjectTool.FindChildObj(Root, "Level3/cube");
            mCube_3d = GameObjectTool.FindChildObj(Root, "Level3/cube_3d");

            if (!mIs3d)
            {
                threeTfs = new List<Transform>();
                threeTfs.Add(GameObjectTool.FindChildTran(Root, "Level3/cube/left1/blue"));
                threeTfs.Add(GameObjectTool.FindChildTran(Root, "Level3/cube/left1/red"));
                threeTfs.Add(GameObjectTool.FindChildTran(Root, "Level3/cube/right1/blue"));
                threeTfs.Add(GameObjectTool.FindChildTran(Root, "Level3/cube/right1/red"));
                threeTfs.Add(GameObjectTool.FindChildTran(Root, "Level3/cube/up1/blue"));
                threeTfs.Add(GameObjectTool.FindChildTran(Root, "Level3/cube/up1/red"));
                threeTfs.Add(GameObjectTool.FindChildTran(Root, "Level3/cube/down1/blue"));
                threeTfs.Add(GameObjectTool.FindChildTran(Root, "Level3/cube/down1/red"));
            }

            threeTx = GameObjectTool.GetChildUIScript<Text>(Root, "Level3/cube/num");

            // Stage-1 buttons are wired in InitEvent: this one to ResponseUp and noBt to
            // ResponseDown, which become OnSelect codes 3 and 4.
            yesBT = GameObjectTool.GetChildUIScript<Button>(Root, "Level1/down");
            noBt = GameObjectTool.GetChildUIScript<Button>(Root, "Level1/left");

            // InitData uses the objects found above, so it runs last.
            InitData();
        }

        /// <summary>
        /// Handles a stage-2 pick by position, the same way as the up press in OnSelect. A hit
        /// advances the round, or in round 3 ends the stage with twoJiao[3]. A first miss sets
        /// isError and redraws the same round. A second miss in a row ends the stage with the
        /// previous round's label, for example two misses in round 2 give twoJiao[1].
        /// </summary>
        void SelectBT(int v)
        {
            if (v == ranNum)
            {
                AudioManager.Instance.PlayRecognizeSucc();
                // ShowLevel2 runs before isError is cleared, so a hit right after a miss redraws
                // the same round number instead of advancing.
                if (twoLevelNum < 3)
                {
                    ShowLevel2();
                }
                else if (twoLevelNum == 3)
                {
                    result2 = twoJiao[twoLevelNum];
                    Level2End();
                }
                isError = false;
                return;
            }
            else
            {
                AudioManager.Instance.PlayRecognizeFail();
                if (isError)
                {
                    // In round 1 there is no earlier round, so index 0 is used.
                    if (twoLevelNum > 0)
                        result2 = twoJiao[twoLevelNum - 1];
                    else
                        result2 = twoJiao[0];
                    Level2End();
                    return;
                }
                else
                {
                    isError = true;
                    ShowLevel2();
                }
            }
            isError = true;
        }
		
		/// <summary>
		/// Restarts from the first selected stage with the round counters and the miss flag
		/// cleared. Results become empty strings, not the "-" that InitData uses. ranNum and
		/// threeRanNum keep their values, so the next draw still differs from the last target.
		/// </summary>
		public override void OnResetButton()
        {
            base.OnResetButton();
            twoLevelNum = 0;
            threeNum = 0;
            isError = false;

            // If no stage bit is set, the final else branch still runs stage 3.
            if (selectLevel1)
            {
                curLevel = 1;
            }
            else if (selectLevel2)
            {
                curLevel = 2;
                ShowLevel2();
            }
            else
            {
                curLevel = 3;
                ShowLevel3();
            }
            OnShwoLevel();
            result1 = result3 = result2 = "";
        }

        /// <summary>
        /// Loads 3D materials and 3D objects only for the selected stages, then sets the starting
        /// values of all counters and label tables for both modes.
        /// </summary>
        void InitData()
        {
            if (mIs3d)
            {
                Root.GetComponent<Image>().color = new Color(0.7882353f, 0.7882353f, 0.7882353f, 1);
                mSingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel", "mat"));
                mDoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel", "mat"));

                if (selectLevel1)
                {
                    // The blue and red halves get opposite materials, and which half gets the
                    // double-pixel material flips when Polarizedtype is not 0.
                    mCangYing_blue_3d.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mDoubleMaterial : mSingleMaterial;
                    mCangYing_red_3d.GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mSingleMaterial : mDoubleMaterial;

                }

                if (selectLevel2)
                {
                    // 3D animal buttons report their child index to SelectBT, so the child order
                    // under animal_3d must match positions 0-4.
                    for (int i = 0; i < mAnimal_3d.transform.childCount; i++)
                    {
                        int index = i;
                        mAnimal_3d.transform.GetChild(i).GetComponent<Button>().onClick.AddListener(() =>
                        {
                            SelectBT(index);
                        });
                    }

                    // Both halves of this list load the blue files. In 3D the two halves of a pair
                    // differ only by the material set below.
                    spList_3d = new List<Sprite>();
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/cat_blue", "png")));
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/chicken_blue", "png")));
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/monkey_blue", "png")));
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/rabbit_blue", "png")));
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/squirrel_blue", "png")));
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/cat_blue", "png")));
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/chicken_blue", "png")));
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/monkey_blue", "png")));
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/rabbit_blue", "png")));
                    spList_3d.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath("Texture/Check/Titmus/3d/squirrel_blue", "png")));

                    animalGos_3d = new List<GameObject>();
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/0/blue"));
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/0/red"));
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/1/blue"));
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/1/red"));
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/2/blue"));
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/2/red"));
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/3/blue"));
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/3/red"));
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/4/blue"));
                    animalGos_3d.Add(GameObjectTool.FindChildObj(Root, "Level2/animal_3d/4/red"));

                    // Even indices (blue) and odd indices (red) get opposite materials. Which of
                    // them gets the double-pixel material flips with Polarizedtype.
                    for (int i = 0; i < animalGos_3d.Count; i++)
                    {
                        if (i % 2 != 0)
                        {
                            animalGos_3d[i].GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mDoubleMaterial : mSingleMaterial;
                        }
                        else
                        {
                            animalGos_3d[i].GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mSingleMaterial : mDoubleMaterial;
                        }
                    }
                }

                if (selectLevel3)
                {
                    // In 3D stage 3 shows cube_3d instead of cube. OnShwoLevel and ShowLevel3
                    // toggle the same pair again.
                    GameObjectTool.SetActiveSelf(mCube.gameObject, false);
                    GameObjectTool.SetActiveSelf(mCube_3d.gameObject, true);

                    threeTfs_3d = new List<Transform>();
                    threeTfs_3d.Add(GameObjectTool.FindChildTran(Root, "Level3/cube_3d/left1/blue"));
                    threeTfs_3d.Add(GameObjectTool.FindChildTran(Root, "Level3/cube_3d/left1/red"));
                    threeTfs_3d.Add(GameObjectTool.FindChildTran(Root, "Level3/cube_3d/right1/blue"));
                    threeTfs_3d.Add(GameObjectTool.FindChildTran(Root, "Level3/cube_3d/right1/red"));
                    threeTfs_3d.Add(GameObjectTool.FindChildTran(Root, "Level3/cube_3d/up1/blue"));
                    threeTfs_3d.Add(GameObjectTool.FindChildTran(Root, "Level3/cube_3d/up1/red"));
                    threeTfs_3d.Add(GameObjectTool.FindChildTran(Root, "Level3/cube_3d/down1/blue"));
                    threeTfs_3d.Add(GameObjectTool.FindChildTran(Root, "Level3/cube_3d/down1/red"));

                    for (int i = 0; i < threeTfs_3d.Count; i++)
                    {
                        if (i % 2 != 0)
                        {
                            threeTfs_3d[i].GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mDoubleMaterial : mSingleMaterial;
                        }
                        else
                        {
                            threeTfs_3d[i].GetComponent<Image>().material = SQSingleton<UserManager>.Instance.Polarizedtype == 0 ? mSingleMaterial : mDoubleMaterial;
                        }
                    }
                }
            }

            isError = false;
            // Placeholder results until a stage ends, so a stage that is skipped or stopped early
            // reports "-".
            result1 = result2 = result3 = "-";
            //第三关数据初始化
            offsets = new List<float>{
            13.0f,
            6.50f,
            3.25f,
            2.275f,
            1.62f,
            1.30f,
            0.97f,
            0.80f,
            0.65f
        };
            threeJiaos = new string[] { "1200\"", "800\"", "400\"", "200\"", "140\"", "100\"", "80\"", "60\"", "50\"", "40\"" };
            threeRanNum = 0;
            threeNum = 0;
            //第二关数据初始化
            twoJiao = new string[] { "400\"", "400\"", "200\"", "100\"" };
            twoLevelNum = 0;
            ranNum = 0;
            arrayRans = new List<int> { 0, 1, 2, 3, 4 };
            moveNum = 0;
        }

        public override void InitEvent()
        {
            base.InitEvent();
            yesBT.onClick.AddListener(ResponseUp);
            noBt.onClick.AddListener(ResponseDown);
        }

        /// <summary>
        /// Picks the first selected stage. Stage 1 needs no drawing step, while stages 2 and 3 draw
        /// their first round here, because the round counters start at 0 and the first draw makes
        /// them 1.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            if (selectLevel1)
            {
                curLevel = 1;
            }
            else if (selectLevel2)
            {
                curLevel = 2;
                ShowLevel2();
            }
            else
            {
                curLevel = 3;
                ShowLevel3();
            }
            OnShwoLevel();
        }

        /// <summary>
        /// Copies each stage label into a new TitmusCheck on the request, as Fly, Animal and Circle
        /// for stages 1-3. After InitData the labels are strings, so the null checks matter only if
        /// this runs earlier.
        /// </summary>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            TitmusCheck tc = new TitmusCheck();
            if (result1 != null)
                tc.Fly = result1;
            if (result2 != null)
                tc.Animal = result2;
            if (result3 != null)
                tc.Circle = result3;
            Logger.Log("result1==" + result1 + ",result2===" + result2 + ",result3===" + result3);
            CurCheckUpReq.MTitmus = tc;
        }

        /// <summary>
        /// Handle of the 5-second timer that closes the help panel. It is kept so OnHide and
        /// OnDestroy can cancel it.
        /// </summary>
        private TimeoutInfo m5SClose;

        /// <summary>
        /// Cancelling the timer stops CloseInstructionPanel from firing after the view is hidden.
        /// </summary>
        public override void OnHide()
        {
            base.OnHide();
            // 关闭时关闭说明弹窗
            if (m5SClose != null)
            {
                GlobalFunction.GTimer.DelTimeout(m5SClose);
                m5SClose = null;
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            if (m5SClose != null)
            {
                GlobalFunction.GTimer.DelTimeout(m5SClose);
                m5SClose = null;
            }
        }

        /// <summary>
        /// Shows only the current stage's Level object and, inside it, either the flat or the 3D
        /// version.
        /// </summary>
        void OnShwoLevel()
        {
            GameObjectTool.SetActiveSelf(Level1, curLevel == 1);
            GameObjectTool.SetActiveSelf(Level2, curLevel == 2);
            GameObjectTool.SetActiveSelf(Level3, curLevel == 3);

            if (curLevel == 1)
            {
                if (mIs3d)
                {
                    GameObjectTool.SetActiveSelf(mCangYing, false);
                    GameObjectTool.SetActiveSelf(mCangYing_blue_3d.gameObject, true);
                    GameObjectTool.SetActiveSelf(mCangYing_red_3d.gameObject, true);
                }
                else
                {
                    GameObjectTool.SetActiveSelf(mCangYing, true);
                    GameObjectTool.SetActiveSelf(mCangYing_blue_3d.gameObject, false);
                    GameObjectTool.SetActiveSelf(mCangYing_red_3d.gameObject, false);
                }
            }
            else if (curLevel == 2)
            {
                if (mIs3d)
                {
                    GameObjectTool.SetActiveSelf(mAnimal, false);
                    GameObjectTool.SetActiveSelf(mAnimal_3d, true);
                }
                else
                {
                    GameObjectTool.SetActiveSelf(mAnimal, true);
                    GameObjectTool.SetActiveSelf(mAnimal_3d, false);
                }
            }
            else
            {
                if (mIs3d)
                {
                    GameObjectTool.SetActiveSelf(mCube, false);
                    GameObjectTool.SetActiveSelf(mCube_3d, true);
                }
                else
                {
                    GameObjectTool.SetActiveSelf(mCube, true);
                    GameObjectTool.SetActiveSelf(mCube_3d, false);

                }
            }
        }

        /// <summary>
        /// Moves to stage 2, or to stage 3 if stage 2 is off, or ends the check. The help panel
        /// opens before stage 2 only when IsExplain is 1, but always before stage 3, and each
        /// opening starts the 5-second close timer.
        /// </summary>
        void Level1End()
        {
            if (selectLevel2)
            {
                curLevel = 2;
                isError = false;
                if (SQSingleton<UserManager>.Instance.UserPermission.IsExplain == 1)
                {
                    PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_OPEN", new CheckHelpModel(CurrentCheckArg, delegate {}, false, false, 1));
                    this.m5SClose = GlobalFunction.GTimer.SetTimeout(CloseInstructionPanel, 5f);
                }

                // OnShwoLevel runs first so Level2 is active before ShowLevel2 draws round 1.
                // isError was cleared above so that draw advances twoLevelNum from 0 to 1.
                OnShwoLevel();
                ShowLevel2();
            }
            else if (selectLevel3)
            {
                curLevel = 3;
                isError = false;

                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_OPEN", new CheckHelpModel(CurrentCheckArg, delegate {}, false, false, 2));
                this.m5SClose = GlobalFunction.GTimer.SetTimeout(CloseInstructionPanel, 5f);
                
                OnShwoLevel();
                ShowLevel3();
            }
            else
            {
                CheckOver(false);
            }
        }

        /// <summary>
        /// Timer callback: closes the help panel and calls SetIsPause(false). OnSelect ignores all
        /// input while IsPause is set.
        /// </summary>
        private void CloseInstructionPanel(TimeoutInfo obj)
        {
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_CLOSE", null);
            SetIsPause(false);
        }

        /// <summary>
        /// Same hand-off as Level1End for stage 3. If stage 3 is off, the check ends here.
        /// </summary>
        void Level2End()
        {
            if (selectLevel3)
            {
                curLevel = 3;
                isError = false;

                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_CHECK_HELP_OPEN", new CheckHelpModel(CurrentCheckArg, delegate {}, false, false, 2));
                this.m5SClose = GlobalFunction.GTimer.SetTimeout(CloseInstructionPanel, 5f);
                
                OnShwoLevel();
                ShowLevel3();
            }
            else
            {
                CheckOver(false);
            }
        }

        /// <summary>
        /// Draws one stage-2 round. It advances the round unless a miss is pending, returns the
        /// frame to position 0, and picks a new target position different from the last one. It
        /// then shuffles which animal appears where and splits only the target pair.
        /// </summary>
        void ShowLevel2()
        {
            if (!isError)
                twoLevelNum++;

            if (mIs3d)
            {
                GameObjectTool.SetActiveSelf(mAnimal, false);
                GameObjectTool.SetActiveSelf(mAnimal_3d, true);
            }
            else
            {
                GameObjectTool.SetActiveSelf(mAnimal, true);
                GameObjectTool.SetActiveSelf(mAnimal_3d, false);

            }
            moveNum = 0;
            kuangTf.transform.localPosition = new Vector3(-390, -181, 0);

            int temp = ranNum;
            // Random.Range with int bounds excludes the upper bound, so this yields 0-4. The loop
            // rerolls until the value differs from the previous target.
            ranNum = UnityEngine.Random.Range(0, 5);

            while (ranNum == temp)
            {
                ranNum = UnityEngine.Random.Range(0, 5);
            }

            arrayRans = new List<int> { 0, 1, 2, 3, 4 };

            ShuffleUsingUnityRandom(arrayRans);
            for (int i = 0; i < arrayRans.Count; i++)
            {
                Logger.Log(string.Format("arrayRans==={0},==={1}", i, arrayRans[i]));
            }

            if (mIs3d)
            {
                for (int i = 0; i < animalGos_3d.Count / 2; i++)
                {
                    // Pair i shows animal arrayRans[i]. For example, arrayRans[2] = 4 puts sprite
                    // 4 on the blue half and sprite 9 on the red half of position 2.
                    animalGos_3d[i * 2].GetComponent<Image>().sprite = spList_3d[arrayRans[i]];
                    animalGos_3d[i * 2 + 1].GetComponent<Image>().sprite = spList_3d[arrayRans[i] + 5];
                    // Only the target pair is moved apart: ±8 in round 1, ±4 in round 2, ±2 in
                    // round 3. All other pairs sit on top of each other at zero.
                    if (ranNum == i)
                    {
                        if (twoLevelNum == 1)
                        {
                            animalGos_3d[i * 2].transform.localPosition = new Vector3(-8f, 0, 0);
                            animalGos_3d[i * 2 + 1].transform.localPosition = new Vector3(8f, 0, 0);
                        }
                        else if (twoLevelNum == 2)
                        {
                            animalGos_3d[i * 2].transform.localPosition = new Vector3(-4f, 0, 0);
                            animalGos_3d[i * 2 + 1].transform.localPosition = new Vector3(4f, 0, 0);

                        }
                        else if (twoLevelNum == 3)
                        {
                            animalGos_3d[i * 2].transform.localPosition = new Vector3(-2f, 0, 0);
                            animalGos_3d[i * 2 + 1].transform.localPosition = new Vector3(2f, 0, 0);
                        }
                    }
                    else
                    {
                        animalGos_3d[i * 2].transform.localPosition = Vector3.zero;
                        animalGos_3d[i * 2 + 1].transform.localPosition = Vector3.zero;
                    }
                }
            }
            else
            {
                for (int i = 0; i < animalGos.Count / 2; i++)
                {

                    animalGos[i * 2].GetComponent<Image>().sprite = spList[arrayRans[i]];
                    animalGos[i * 2 + 1].GetComponent<Image>().sprite = spList[arrayRans[i] + 5];
                    if (ranNum == i)
                    {
                        if (twoLevelNum == 1)
                        {
                            animalGos[i * 2].transform.localPosition = new Vector3(-8f, 0, 0);
                            animalGos[i * 2 + 1].transform.localPosition = new Vector3(8f, 0, 0);
                        }
                        else if (twoLevelNum == 2)
                        {
                            animalGos[i * 2].transform.localPosition = new Vector3(-4f, 0, 0);
                            animalGos[i * 2 + 1].transform.localPosition = new Vector3(4f, 0, 0);

                        }
                        else if (twoLevelNum == 3)
                        {
                            animalGos[i * 2].transform.localPosition = new Vector3(-2f, 0, 0);
                            animalGos[i * 2 + 1].transform.localPosition = new Vector3(2f, 0, 0);
                        }
                    }
                    else
                    {
                        animalGos[i * 2].transform.localPosition = Vector3.zero;
                        animalGos[i * 2 + 1].transform.localPosition = Vector3.zero;
                    }
                }
            }
        }

        /// <summary>
        /// Fisher–Yates shuffle in place. j is drawn from 0 to i inclusive, because the int
        /// Random.Range excludes i + 1.
        /// </summary>
        void ShuffleUsingUnityRandom<T>(List<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = UnityEngine.Random.Range(0, i + 1);
                T temp = list[i];
                list[i] = list[j];
                list[j] = temp;
            }
        }

        /// <summary>
        /// Draws one stage-3 round. It advances threeNum unless a miss is pending, shows the count
        /// in threeTx, and picks a direction code 1-4 different from the last one. Only that target
        /// is split, by offsets[threeNum - 1].
        /// </summary>
        void ShowLevel3()
        {
            if (!isError)
                threeNum++;

            if (mIs3d)
            {
                GameObjectTool.SetActiveSelf(mCube, false);
                GameObjectTool.SetActiveSelf(mCube_3d, true);
            }
            else
            {
                GameObjectTool.SetActiveSelf(mCube, true);
                GameObjectTool.SetActiveSelf(mCube_3d, false);

            }

            threeTx.text = threeNum.ToString();

            int temp = threeRanNum;
            threeRanNum = UnityEngine.Random.Range(1, 5);

            while (threeRanNum == temp)
            {
                threeRanNum = UnityEngine.Random.Range(1, 5);
            }

            if (mIs3d)
            {
                // Loop variable i is the direction code 1-4, and its pair sits at (i-1)*2. For
                // example, round 3 with threeRanNum 2 moves indices 2 and 3 to -3.25 and +3.25.
                for (int i = 1; i < threeTfs_3d.Count / 2 + 1; i++)
                {
                    if (threeRanNum == i)
                    {
                        threeTfs_3d[(i - 1) * 2].transform.localPosition = new Vector3(-offsets[threeNum - 1], 0, 0);
                        threeTfs_3d[(i - 1) * 2 + 1].transform.localPosition = new Vector3(offsets[threeNum - 1], 0, 0);
                    }
                    else
                    {
                        threeTfs_3d[(i - 1) * 2].transform.localPosition = Vector3.zero;
                        threeTfs_3d[(i - 1) * 2 + 1].transform.localPosition = Vector3.zero;
                    }
                }
            }
            else
            {
                for (int i = 1; i < threeTfs.Count / 2 + 1; i++)
                {
                    if (threeRanNum == i)
                    {
                        threeTfs[(i - 1) * 2].transform.localPosition = new Vector3(-offsets[threeNum - 1], 0, 0);
                        threeTfs[(i - 1) * 2 + 1].transform.localPosition = new Vector3(offsets[threeNum - 1], 0, 0);
                    }
                    else
                    {
                        threeTfs[(i - 1) * 2].transform.localPosition = Vector3.zero;
                        threeTfs[(i - 1) * 2 + 1].transform.localPosition = Vector3.zero;
                    }
                }
            }

        }

        /// <summary>
        /// Key or device responses map to the same direction codes as the on-screen buttons.
        /// </summary>
        public override void ResponseLeft()
        {
            base.ResponseLeft();
            OnSelect(1);
        }

        public override void ResponseRight()
        {
            base.ResponseLeft();
            OnSelect(2);
        }

        public override void ResponseUp()
        {
            base.ResponseLeft();
            OnSelect(3);
        }

        public override void ResponseDown()
        {
            base.ResponseLeft();
            OnSelect(4);
        }

        /// <summary>
        /// Routes a direction code by stage. In stage 1, up (3) or down (4) sets a fixed label and
        /// ends the stage, and left/right are ignored. In stage 2, left and right move the frame
        /// with wraparound, and up confirms the framed position like SelectBT. In stage 3, the code
        /// must equal threeRanNum.
        /// </summary>
        void OnSelect(int dir)
        {
            if (IsPause)
            {
                return;
            }
            if (curLevel == 1)
            {
                if (dir == 4)
                {
                    result1 = "3000\"(-)";
                    Level1End();
                }
                else if (dir == 3)
                {
                    result1 = "3000\"(+)";
                    Level1End();
                }
            }
            else if (curLevel == 2)
            {
                if (dir == 1)
                {
                    // Left from position 0 wraps to 4, and right from 4 wraps to 0.
                    if (moveNum == 0)
                        moveNum = 4;
                    else
                        moveNum--;
                    kuangTf.transform.localPosition = new Vector3(-390f + 180 * moveNum, -181, 0);
                }
                else if (dir == 2)
                {
                    if (moveNum == 4)
                        moveNum = 0;
                    else
                        moveNum++;
                    kuangTf.transform.localPosition = new Vector3(-390f + 180 * moveNum, -181, 0);
                }
                else if (dir == 3)
                {
                    // The framed position is compared with ranNum, just as SelectBT compares a
                    // clicked position.
                    if (moveNum == ranNum)
                    {
                        AudioManager.Instance.PlayRecognizeSucc();
                        if (twoLevelNum < 3)
                        {
                            ShowLevel2();
                        }
                        else if (twoLevelNum == 3)
                        {
                            result2 = twoJiao[twoLevelNum];
                            Level2End();
                        }
                        isError = false;
                        return;
                    }
                    else
                    {
                        AudioManager.Instance.PlayRecognizeFail();
                        if (isError)
                        {
                            result2 = twoJiao[twoLevelNum - 1];
                            Level2End();
                            return;
                        }
                        else
                        {
                            isError = true;
                            ShowLevel2();
                        }
                    }
                    isError = true;
                }
            }
            else if (curLevel == 3)
            {
                if (dir == threeRanNum)
                {
                    AudioManager.Instance.PlayRecognizeSucc();
                    // Rounds 1-8 advance. Passing round 9 (offsets.Count) records threeJiaos[9]
                    // and ends the check.
                    if (threeNum < 9)
                    {
                        ShowLevel3();
                    }
                    else if (threeNum == offsets.Count)
                    {
                        result3 = threeJiaos[threeNum];
                        CheckOver(false);
                    }
                    isError = false;
                    return;
                }
                else
                {
                    AudioManager.Instance.PlayRecognizeFail();
                    if (isError)
                    {
                        // A second miss in a row records the previous round's label. For example,
                        // two misses in round 3 give threeJiaos[2].
                        result3 = threeJiaos[threeNum - 1];
                        CheckOver(false);
                    }
                    else
                    {
                        isError = true;
                        ShowLevel3();
                    }
                }
                isError = true;
            }
        }
    }
}
