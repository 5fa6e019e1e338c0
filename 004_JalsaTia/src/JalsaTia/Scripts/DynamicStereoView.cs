/*
 * Runs a three-answer direction test: a figure pointing left, right, up or down is shown, and the
 * user answers with the on-screen buttons, the arrow or WASD keys, or a "no clear" button. In 2D
 * mode OnUpdate steps a nine-frame sprite sequence for the current direction back and forth. In 3D
 * mode, chosen from the user permission flag, a loaded prefab with two SpriteRenderers swings
 * about its Y axis while its materials receive direction textures. Each answer resets the
 * animation and raises the total; the third ends the check through CheckOver, and
 * StructureCheckUpData turns the correct count into a result. Direction codes are 1 left, 2 right,
 * 3 up, 4 down.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class DynamicStereoView : AdjustCheckBaseView
    {
        Image img;
        Button leftBt;
        Button rightBt;
        Button upBt;
        Button downBt;
        /// <summary>
        /// One list per direction, indexed by direction code minus one (sprites[0] is left,
        /// sprites[3] is down); LoadSp fills each with nine frames.
        /// </summary>
        List<Sprite>[] sprites = null;
        /// <summary>
        /// Seconds that must build up in autoTime before the 2D animation moves one frame.
        /// </summary>
        const float intervalTime = 0.15f;
        /// <summary>
        /// Time gathered since the last frame change; ShowImg and every answer set it back to 0.
        /// </summary>
        float autoTime;
        /// <summary>
        /// Index of the frame shown, from 0 to the list count minus one (0..8 with nine frames).
        /// </summary>
        int changeImgNum;
        /// <summary>
        /// True while the frame index climbs, false while it falls back toward 0.
        /// </summary>
        bool isPositive;
        /// <summary>
        /// Correct answers in the current round; StructureCheckUpData reads it to decide the
        /// result.
        /// </summary>
        int correctNum;
        /// <summary>
        /// Answers given in the current round, wrong and "no clear" ones included; the round ends
        /// when it reaches 3.
        /// </summary>
        int totalNum;
        Texture upOrigin;
        Texture upRed;
        Texture upBlue;
        Texture leftOrigin;
        Texture leftRed;
        Texture leftBlue;
        Texture downOrigin;
        Texture downRed;
        Texture downBlue;
        Texture rightOrigin;
        Texture rightRed;
        Texture rightBlue;
        /// <summary>
        /// Shift amount that ThreeGetPixelsToShow divides by 750 to get the red layer's UV offset;
        /// with the value 15 set in InitData that is -0.02.
        /// </summary>
        float offset;

        Texture upRed1;
        Texture upBlue1;
        Texture leftRed1;
        Texture leftBlue1;
        Texture downRed1;
        Texture downBlue1;
        Texture rightRed1;
        Texture rightBlue1;
        Material redMaterial;
        Material blueMaterial;
        /// <summary>
        /// Only x is written, so y stays 0 and the red layer's offset is purely horizontal.
        /// </summary>
        Vector2 subTexOffset;

        /// <summary>
        /// Chooses between the animated 2D image and the rotating 3D prefab; it is fixed once in
        /// InitData.
        /// </summary>
        bool is3D;
        Material SingleMaterial;
        Material DoubleMaterial;
        GameObject normal;
        Sprite threeRedimg;
        Sprite threeBlueImg;
        Image threeRed;
        Image threeBlue;
        Camera Camera3d;
        Camera originalCamera;
        Canvas mCanvas;
        /// <summary>
        /// 旋转速度（度/秒）
        /// </summary>
        public const float rotationSpeed = 30f;
        /// <summary>
        /// 最小角度
        /// </summary>
        const float minAngle = -30f;
        /// <summary>
        /// 最大角度
        /// </summary>
        const float maxAngle = 30f;
        // 添加标记来跟踪当前旋转方向
        private bool rotatingUp;
        private Button mNoClearBtn;

        public DynamicStereoView()
        {
            base.SetPanelPrefabPath("UI/Check/DynamicStereo/DynamicStereoView");
        }

        public override void Init()
        {
            base.Init();
            // The "img" child is both hidden in 3D mode and used as the 2D display, so it is
            // looked up twice, as a GameObject and as an Image.
            normal = GameObjectTool.FindChildObj(Root, "img");
            img = GameObjectTool.GetChildUIScript<Image>(Root, "img");
            leftBt = GameObjectTool.GetChildUIScript<Button>(Root, "dir/left");
            rightBt = GameObjectTool.GetChildUIScript<Button>(Root, "dir/right");
            upBt = GameObjectTool.GetChildUIScript<Button>(Root, "dir/up");
            downBt = GameObjectTool.GetChildUIScript<Button>(Root, "dir/down");
            mNoClearBtn = GameObjectTool.GetChildUIScript<Button>(Root, "NoClear");

            mNoClearBtn.onClick.AddListener(OnNoClear);
            // Each button passes its fixed direction code; OnUpdate maps the keyboard keys to the
            // same codes.
            leftBt.onClick.AddListener(() => { RecognizeDir(1); });
            rightBt.onClick.AddListener(() => { RecognizeDir(2); });
            upBt.onClick.AddListener(() => { RecognizeDir(3); });
            downBt.onClick.AddListener(() => { RecognizeDir(4); });

            // Must run after the lookups above, because InitData ends in ChangeESign, which draws
            // into img in 2D mode.
            InitData();
        }

        /// <summary>
        /// The instantiated 3D prefab; it stays null in 2D mode, so the null checks in SetIsPause,
        /// OnHelpButton and OnHide do nothing there.
        /// </summary>
        private GameObject threeGo_New;
        /// <summary>
        /// 动态立体视
        /// </summary>
        private void InitData()
        {
            // Four lists, one per direction code, so ShowImg can index with CurESignDir - 1.
            sprites = new List<Sprite>[4];
            for (int i = 0; i < 4; i++)
            {
                sprites[i] = new List<Sprite>();
            }
            // Sprites load before ChangeESign below, which indexes them at once in 2D mode.
            LoadSp();
            isPositive = true;
            changeImgNum = 0;
            autoTime = 0;
            correctNum = 0;
            totalNum = 0;
            rotatingUp = true;
            offset = 15;//15

            // A permission IsShow of 1 turns on 3D mode; any other value keeps the 2D image.
            is3D = SQSingleton<UserManager>.Instance.UserPermission.IsShow == 1;
            if (is3D)
            {
                threeGo_New = GameObject.Instantiate(Resources.Load<GameObject>("UI/Check/DynamicStereo/3d_Dynamic"));
                // Parented under Root and moved to Root's first child slot.
                GameObjectTool.SetParentAndReset(threeGo_New, Root);
                threeGo_New.transform.SetAsFirstSibling();

                GameObjectTool.SetActiveSelf(normal, false);
                GetSprite();
                GetSprite1();
                // Sets Root's Image to a flat grey, 201 of 255 on each colour channel, fully
                // opaque.
                Root.GetComponent<Image>().color = new Color(201f / 255, 201f / 255, 201f / 255,255f / 255);
                threeRedimg = GameObjectTool.FindChildObj(threeGo_New, "BG_Red1").GetComponent<Sprite>();
                threeBlueImg = GameObjectTool.FindChildObj(threeGo_New, "BG_Blue1").GetComponent<Sprite>();

                // The two SpriteRenderers must be found and given materials before ChangeESign,
                // because ThreeGetPixelsToShow writes textures into their materials.
                threeRedSp = GameObjectTool.FindChildObj(threeGo_New, "BG_Red1").GetComponent<SpriteRenderer>();
                threeBlueSp = GameObjectTool.FindChildObj(threeGo_New, "BG_Blue1").GetComponent<SpriteRenderer>();
                SingleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel2", "mat"));
                DoubleMaterial = ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel2", "mat"));
                // Polarizedtype 0 gives the red layer the single material and the blue layer the
                // double one; any other value swaps them.
                if (SQSingleton<UserManager>.Instance.Polarizedtype == 0)
                {
                    threeRedSp.material = SingleMaterial;
                    threeBlueSp.material = DoubleMaterial;
                }
                else
                {
                    threeRedSp.material = DoubleMaterial;
                    threeBlueSp.material = SingleMaterial;
                }
            }
            else
            {
                GameObjectTool.SetActiveSelf(normal, true);
            }
            // Shows the first direction; in 3D mode this needs the textures from GetSprite1
            // already loaded.
            ChangeESign();
            Logger.Log($"IsPause=={IsPause}");
        }

        public override void InitEvent()
        {
            base.InitEvent();
        }

        public override void OnShow()
        {
            // Unpausing here also reactivates the 3D prefab if OnHelpButton hid it.
            SetIsPause(false);
        }


        public override void OnResetButton()
        {
            // Starts a new round: counts go to zero, the animation heads forward again and a
            // direction is shown.
            base.OnResetButton();
            correctNum = 0;
            totalNum = 0;
            isPositive = true;
            ChangeESign();
        }

        public override void SetIsPause(bool v)
        {
            base.SetIsPause(v);
            if (threeGo_New != null)
            {
                // Only unpausing touches the prefab; pausing leaves it as it is, and OnHelpButton
                // is where it gets hidden.
                if (!v )
                {
                    if (!threeGo_New.activeInHierarchy)
                    {
                        threeGo_New.SetActive(true);
                    }
                }
            }
        }

        public override void OnHelpButton()
        {
            base.OnHelpButton();
            if (threeGo_New != null)
            {
                // Hides the 3D prefab while help is open; SetIsPause(false) brings it back.
                threeGo_New.SetActive(false);
            }
        }

        public override bool OnUpdate()
        {
            // While paused, neither the animation, the rotation nor the keys are processed.
            if (IsPause) return true;

            if (!is3D)
            {
                autoTime += Time.deltaTime;
                // Frames change only once more than 0.15 s has gathered, whatever the frame rate.
                if (autoTime > intervalTime)
                {
                    if (isPositive)
                    {
                        // Ping-pong over the frames: with nine frames, from index 7 the climb
                        // reaches 8, equal to Count - 1, so the direction turns and the next tick
                        // shows 7.
                        if (changeImgNum < sprites[0].Count - 1)
                        {
                            changeImgNum++;
                        }
                        if (changeImgNum == sprites[0].Count - 1)
                        {
                            isPositive = false;
                        }
                    }
                    else
                    {
                        // Falling side of the ping-pong: reaching 0 turns the direction so the
                        // next tick shows frame 1.
                        if (changeImgNum > 0)
                        {
                            changeImgNum--;
                        }
                        if (changeImgNum == 0)
                        {
                            isPositive = true;
                        }
                    }
                    // Draws the new frame and sets autoTime back to 0, starting the next interval.
                    ShowImg();
                }
            }
            else
            {
                // 往返旋转（30度/秒）
                if (threeGo_New != null)
                {
                    // 获取当前Y轴旋转角度
                    Vector3 currentRot = threeGo_New.transform.localEulerAngles;
                    // localEulerAngles reports Y in 0..360, so values above 180 are moved to the
                    // negative side: 350 becomes -10, which the ±30 limits can compare.
                    float currentY = currentRot.y > 180 ? currentRot.y - 360 : currentRot.y; // 转换到-180~180范围

                    // 计算本次旋转量
                    float rotationAmount = rotationSpeed * Time.deltaTime * (rotatingUp ? 1 : -1);
                    // At 30 degrees per second and a 1/60 s frame the step is 0.5 degrees, added
                    // or subtracted according to rotatingUp.
                    float newY = currentY + rotationAmount;

                    // 到达边界时改变方向
                    if (newY > maxAngle)
                    {
                        // Clamping at the limit and turning the direction makes the prefab swing
                        // between -30 and +30 degrees.
                        newY = maxAngle;
                        rotatingUp = false; // 切换方向
                    }
                    else if (newY < minAngle)
                    {
                        newY = minAngle;
                        rotatingUp = true; // 切换方向
                    }

                    // 应用旋转（保持X和Z轴不变）
                    threeGo_New.transform.localEulerAngles = new Vector3(currentRot.x, newY, currentRot.z);
                }
            }
            // The else-if chain takes at most one answer per frame, checking up first if several
            // keys are pressed at once.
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
            // Returns true on every path, paused or not.
            return true;
        }

        /// <summary>
        /// A "no clear" press counts toward the three answers as a wrong one, with the failure
        /// sound, and never raises correctNum.
        /// </summary>
        private void OnNoClear()
        {
            if (IsPause) return;
            // Each answer restarts the 2D animation from frame 0, climbing.
            autoTime = 0;
            changeImgNum = 0;
            isPositive = true;
            totalNum++;
            VSingleton<AudioManager>.Instance.PlayRecognizeFail();
            // The third answer ends the check instead of showing a new direction.
            if (totalNum == 3)
            {
                CheckOver(false);
            }
            else
            {
                ChangeESign();
            }
        }

        /// <summary>
        /// Scores one answer: dir is compared with CurESignDir from the base class, using the same
        /// 1-4 codes as the buttons and keys.
        /// </summary>
        private void RecognizeDir(int dir)
        {
            if (IsPause) return;
            autoTime = 0;
            changeImgNum = 0;
            isPositive = true;
            totalNum++;
            // A match adds to correctNum and plays the success sound; anything else plays the
            // failure sound.
            if (CurESignDir == dir)
            {
                VSingleton<AudioManager>.Instance.PlayRecognizeSucc();
                correctNum++;
            }
            else
            {
                VSingleton<AudioManager>.Instance.PlayRecognizeFail();
            }
            // After three answers, right or wrong, CheckOver ends the round; before that a new
            // direction is shown.
            if (totalNum == 3)
            {
                CheckOver(false);
            }
            else
            {
                ChangeESign();
            }
        }

        private void ShowImg()
        {
            autoTime = 0;
            // Picks the list for the current direction and the frame at changeImgNum, so
            // CurESignDir must lie in 1..4; it also restarts the frame timer.
            img.sprite = sprites[CurESignDir - 1][changeImgNum];
        }


        public override void ChangeESign()
        {
            // The base call runs first, so the CurESignDir read below and in the helpers is the
            // value it leaves.
            base.ChangeESign();
            if (is3D)
            {
                ThreeGetPixelsToShow(CurESignDir);
            }
            else
            {
                ShowImg();
            }
            Logger.Log($"ChangeESign CurESignDir:{CurESignDir}");
        }

        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            IxriTro.WinCheckup.NormalCheck normalCheck = new IxriTro.WinCheckup.NormalCheck();

            string normalResult = "";
            // More than one correct of the three answers gives the pass text: 2 or 3 correct pass,
            // 0 or 1 fail.
            if (correctNum > 1)
            {
                normalResult = "通过";
            }
            else
            {
                normalResult = "不通过";
            }
            normalCheck.Result = normalResult;
            CurCheckUpReq.MCheck = normalCheck;
        }
        SpriteRenderer threeRedSp;
        SpriteRenderer threeBlueSp;
        /// <summary>
        /// Sets the red layer's _SubTex offset and gives both layers the direction's textures: the
        /// same outline texture as _ArrowTex, and separate red and blue _SubTex textures.
        /// </summary>
        private void ThreeGetPixelsToShow(int dir)
        {
            // 设置红色材质偏移
            subTexOffset.x = -offset * (1f / 750);
            threeRedSp.material.SetTextureOffset("_SubTex", subTexOffset);

            // 设置蓝色材质无偏移
            threeBlueSp.material.SetTextureOffset("_SubTex", new Vector2(0, 0));

            // Codes outside 1-4 fall to default and leave the textures set by the last call.
            switch (dir)
            {
                case 3: // 上
                    threeRedSp.material.SetTexture("_SubTex", upRed1);
                    threeRedSp.material.SetTexture("_ArrowTex", upOrigin);
                    threeBlueSp.material.SetTexture("_SubTex", upBlue1);
                    threeBlueSp.material.SetTexture("_ArrowTex", upOrigin);
                    break;
                case 1: // 左
                    threeRedSp.material.SetTexture("_SubTex", leftRed1);
                    threeRedSp.material.SetTexture("_ArrowTex", leftOrigin);
                    threeBlueSp.material.SetTexture("_SubTex", leftBlue1);
                    threeBlueSp.material.SetTexture("_ArrowTex", leftOrigin);
                    break;
                case 4: // 下
                    threeRedSp.material.SetTexture("_SubTex", downRed1);
                    threeRedSp.material.SetTexture("_ArrowTex", downOrigin);
                    threeBlueSp.material.SetTexture("_SubTex", downBlue1);
                    threeBlueSp.material.SetTexture("_ArrowTex", downOrigin);
                    break;
                case 2: // 右
                    threeRedSp.material.SetTexture("_SubTex", rightRed1);
                    threeRedSp.material.SetTexture("_ArrowTex", rightOrigin);
                    threeBlueSp.material.SetTexture("_SubTex", rightBlue1);
                    threeBlueSp.material.SetTexture("_ArrowTex", rightOrigin);
                    break;
                default:
                    break;
            }
        }

        public override void OnHide()
        {
            base.OnHide();
            if (threeGo_New != null)
            {
                // The prefab is destroyed, not just hidden.
                GameObject.Destroy(threeGo_New);
            }
        }
        private void GetSprite()
        {

        }
        /// <summary>
        /// Loads the direction textures used by ThreeGetPixelsToShow; the E1-E4 file names follow
        /// the same 1 left, 2 right, 3 up, 4 down codes.
        /// </summary>
        private void GetSprite1()
        {
            
            upOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E3");
            downOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E4");
            leftOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E1");
            rightOrigin = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E2");

            upRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E3_red1");
            downRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E4_red1");
            leftRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E1_red1");
            rightRed1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E2_red1");

            upBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E3_blue1");
            downBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E4_blue1");
            leftBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E1_blue1");
            rightBlue1 = Resources.Load<Texture>("Texture/Check/BVFTrainSystem/Stereopsis/E2_blue1");
        }
        /// <summary>
        /// Fills the four lists in direction-code order with frames 1 to 9 each; the ping-pong in
        /// OnUpdate takes its range from sprites[0].Count.
        /// </summary>
        private void LoadSp()
        {
            sprites[0].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/1/left1"));
            sprites[0].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/1/left2"));
            sprites[0].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/1/left3"));
            sprites[0].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/1/left4"));
            sprites[0].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/1/left5"));
            sprites[0].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/1/left6"));
            sprites[0].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/1/left7"));
            sprites[0].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/1/left8"));
            sprites[0].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/1/left9"));
            sprites[1].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/2/right1"));
            sprites[1].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/2/right2"));
            sprites[1].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/2/right3"));
            sprites[1].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/2/right4"));
            sprites[1].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/2/right5"));
            sprites[1].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/2/right6"));
            sprites[1].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/2/right7"));
            sprites[1].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/2/right8"));
            sprites[1].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/2/right9"));
            sprites[2].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/3/up1"));
            sprites[2].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/3/up2"));
            sprites[2].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/3/up3"));
            sprites[2].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/3/up4"));
            sprites[2].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/3/up5"));
            sprites[2].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/3/up6"));
            sprites[2].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/3/up7"));
            sprites[2].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/3/up8"));
            sprites[2].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/3/up9"));
            sprites[3].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/4/down1"));
            sprites[3].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/4/down2"));
            sprites[3].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/4/down3"));
            sprites[3].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/4/down4"));
            sprites[3].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/4/down5"));
            sprites[3].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/4/down6"));
            sprites[3].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/4/down7"));
            sprites[3].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/4/down8"));
            sprites[3].Add(Resources.Load<Sprite>("Texture/Check/DynamicStereo/4/down9"));
        }
    }
}
