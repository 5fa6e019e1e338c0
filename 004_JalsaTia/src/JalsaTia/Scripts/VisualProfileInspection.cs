/*
 * Runs a nine-level visual contour check. Each level places its sprites in randomly chosen slots
 * among four button images over a wall, and sprite index 1 is the target. Choosing the slot that
 * holds the target, or pressing Y, advances to the next level. Any other choice, or N, ends the
 * check. OnShow sizes the wall for a 5° view and starts at level 0, and GetResult moves between
 * levels and shows the result tip. The reached level, finishguan, is written into the checkup
 * request by StructureCheckUpData.
 */
using UnityEngine;
using UnityEngine.UI;
using JalsaTia.Scripts;
namespace JalsaTia.Scripts
{
    public class VisualProfileInspection : CheckTypeUIBaseView
    {
        private GameObject cameraObj;

        private Transform pointsTransf;
        private Image[] points;

        private Button[] pointBtns;

        private GameObject[] walls;

        private Sprite[] guan1;
        private Sprite[] guan2;
        private Sprite[] guan3;
        private Sprite[] guan4;
        private Sprite[] guan5;
        private Sprite[] guan6;
        private Sprite[] guan7;
        private Sprite[] guan8;
        private Sprite[] guan9;

        /// <summary>
        /// curGuan is the zero-based level being shown. nextGuan, declared further down, is
        /// normally one more than curGuan.
        /// </summary>
        private int curGuan=0;
        /// <summary>
        /// This is the slot index (0–3) holding the target sprite, set by AddAll.
        /// </summary>
        private int trueImageId;

        /// <summary>
        /// The pixel size of an 8° view at distance 50, computed in OnShow. It is about 198.2.
        /// </summary>
        private float Imagesize;

        private GameObject wallObj;
        private GameObject wallObj2;
        /// <summary>
        /// The horizontal shift per level. Level n moves Wall02 by n × -0.146 from its starting x,
        /// so level 3 shifts it by -0.438.
        /// </summary>
        float offset=-0.146f;

        /// <summary>
        /// The starting x of Wall02, captured on the first MoveCamers call. A value of 0 is treated
        /// as not yet captured.
        /// </summary>
        float fristposx;

        /// <summary>
        /// The level reported in the result tip and in StructureCheckUpData.
        /// </summary>
        int finishguan;

        public static VisualProfileInspection Instance
        {
            get
            {
                return singleInstance;
            }
        }
        /// <summary>
        /// Created when the type is first used. The constructor only sets the prefab path, and Init
        /// does the scene lookups.
        /// </summary>
        private static readonly VisualProfileInspection singleInstance = new VisualProfileInspection();
        public VisualProfileInspection()
        {
            SetPanelPrefabPath("UI/Check/VrCheck/VisualProfileInspection/VisualProfileInspection");
        }
        /// <summary>
        /// Maps a slot index to a sprite index within the current level. It is rebuilt by
        /// ShowGuanImage.
        /// </summary>
        System.Collections.Generic.Dictionary<int, int> imageDict = new System.Collections.Generic.Dictionary<int, int>();
        /// <summary>
        /// Maps each level to its sprite array and is filled in OnShow. Its Count (9) is the number
        /// of levels GetResult checks against.
        /// </summary>
        System.Collections.Generic.Dictionary<int, Sprite[]> spriteDict = new System.Collections.Generic.Dictionary<int, Sprite[]>();
        public override void Init()
        {
            base.Init();
            cameraObj = GameObjectTool.FindChildObj(Root, "Main Camera");

            pointsTransf = GameObjectTool.FindChildTran(Root, "Canvas");
            // Each of the four slots "pos1".."pos4" carries both the Image and the Button, so a
            // click maps directly to a slot index.
            points = new Image[4];
            pointBtns = new Button[4];
            for (int i = 0; i < 4; i++)
            {

                points[i] = GameObjectTool.GetChildUIScript<Image>(Root, "Canvas/Pos/pos" + (i + 1));
                pointBtns[i] = GameObjectTool.GetChildUIScript<Button>(Root, "Canvas/Pos/pos" + (i + 1));
            }


            //墙上子物体
            walls = new GameObject[9];
            // There is one wall child, Guan01..Guan09, per level. The current level's child is
            // hidden while that level is shown.
            for (int i = 0; i < walls.Length; i++)
            {
                walls[i] = GameObjectTool.FindChildObj(Root, "Main Camera/Wall/Wall02/Guan0" + (i + 1));
            }


          


            wallObj = GameObjectTool.FindChildObj(Root, "Main Camera/Wall");
            wallObj2 = GameObjectTool.FindChildObj(Root, "Main Camera/Wall/Wall02");


            // Level 1 has 2 sprites, level 2 has 3, and the rest have 4. No level may have more
            // sprites than the four slots, or the slot-picking loop in ShowGuanImage can never
            // finish.
            guan1 = new Sprite[2];
            for (int i = 0; i < guan1.Length; i++)
            {
                string path = ResTool.GetResPath("Texture/Check/VrCheck/VisualProfileInspection/Wall/Guan01_0" + (i + 1), "png");
                guan1[i] = ResTool.Load<Sprite>(path);
            }
            guan2 = new Sprite[3];
            for (int i = 0; i < guan2.Length; i++)
            {
                string path = ResTool.GetResPath("Texture/Check/VrCheck/VisualProfileInspection/Wall/Guan02_0" + (i + 1), "png");
                guan2[i] = ResTool.Load<Sprite>(path);
            }
            guan3 = new Sprite[4];
            for (int i = 0; i < guan3.Length; i++)
            {
                string path = ResTool.GetResPath("Texture/Check/VrCheck/VisualProfileInspection/Wall/Guan03_0" + (i + 1), "png");
                guan3[i] = ResTool.Load<Sprite>(path);
            }
            guan4 = new Sprite[4];
            for (int i = 0; i < guan4.Length; i++)
            {
                string path = ResTool.GetResPath("Texture/Check/VrCheck/VisualProfileInspection/Wall/Guan04_0" + (i + 1), "png");
                guan4[i] = ResTool.Load<Sprite>(path);
            }
            guan5 = new Sprite[4];
            for (int i = 0; i < guan5.Length; i++)
            {
                string path = ResTool.GetResPath("Texture/Check/VrCheck/VisualProfileInspection/Wall/Guan05_0" + (i + 1), "png");
                guan5[i] = ResTool.Load<Sprite>(path);
            }
            guan6 = new Sprite[4];
            for (int i = 0; i < guan6.Length; i++)
            {
                string path = ResTool.GetResPath("Texture/Check/VrCheck/VisualProfileInspection/Wall/Guan06_0" + (i + 1), "png");
                guan6[i] = ResTool.Load<Sprite>(path);
            }
            guan7 = new Sprite[4];
            for (int i = 0; i < guan7.Length; i++)
            {
                string path = ResTool.GetResPath("Texture/Check/VrCheck/VisualProfileInspection/Wall/Guan07_0" + (i + 1), "png");
                guan7[i] = ResTool.Load<Sprite>(path);
            }
            guan8 = new Sprite[4];
            for (int i = 0; i < guan8.Length; i++)
            {
                string path = ResTool.GetResPath("Texture/Check/VrCheck/VisualProfileInspection/Wall/Guan08_0" + (i + 1), "png");
                guan8[i] = ResTool.Load<Sprite>(path);
            }
            guan9 = new Sprite[4];
            for (int i = 0; i < guan9.Length; i++)
            {
                string path = ResTool.GetResPath("Texture/Check/VrCheck/VisualProfileInspection/Wall/Guan09_0" + (i + 1), "png");
                guan9[i] = ResTool.Load<Sprite>(path);
            }
            SetBasePanel();


        }

        public override void OnShow()
        {
            base.OnShow();
            // tan(4°) × 72/2.54 × 50 × 2 ≈ 0.0699 × 28.35 × 100 ≈ 198.2 pixels.
            Imagesize = GetPixelByDistanceAndAngle(50, 8);

            // Cleared before re-adding so that OnShow can run again without a duplicate-key
            // exception.
            spriteDict.Clear();
            spriteDict.Add(0, guan1);
            spriteDict.Add(1, guan2);
            spriteDict.Add(2, guan3);
            spriteDict.Add(3, guan4);
            spriteDict.Add(4, guan5);
            spriteDict.Add(5, guan6);
            spriteDict.Add(6, guan7);
            spriteDict.Add(7, guan8);
            spriteDict.Add(8, guan9);
            curGuan = 0;
            nextGuan = 1;
            // This places the wall where the same image covers 5°: 198.2 / (tan(2.5°) × 28.35 × 2)
            // ≈ 80.1.
            SetAngle(5);
            ShowGuanImage(curGuan);
        }
        public override void InitEvent()
        {
            base.InitEvent();

            Logger.Log("pointBtns ==========>" + pointBtns.Length);
            for (int i = 0; i < 4; i++)
            {
                // The loop index is copied so that each listener captures its own slot number.
                int temp = i;
                pointBtns[temp].onClick.AddListener(() =>
                {
                    OnSelectAnswer(temp);
                });
            }
        }
        public override bool OnUpdate()
        {
            // When the base reports false, key input is ignored for this frame.
            if (!base.OnUpdate())
            {
                return false;
            }
            // The Y and N keys stand in for a right and a wrong answer.
            if (Input.GetKeyDown(KeyCode.Y))
            {
                GetResult(true);
            }
            if (Input.GetKeyDown(KeyCode.N))
            {
                GetResult(false);
            }
            return true;
        }
        public void SetAngle(int angle)
        {
            // Because Imagesize was fixed for 8° at 50, the distance works out to
            // 50·tan(4°)/tan(angle/2). That gives 50 for 8°, about 80.1 for 5° and about 133.5 for
            // 3°.
            float dis = GetDistanceByAngleAndPixel(angle, Imagesize);
            Debug.Log("angle" + angle + "Imagesize" + Imagesize + "dis" + dis);
            wallObj.transform.localPosition = new Vector3(wallObj.transform.localPosition.x, wallObj.transform.localPosition.y, dis);
            // Only 3, 5 and 8 change the slot scale. Any other angle keeps the current scale.
            if (angle == 3)
            {
                pointsTransf.localScale = new Vector2(0.5f, 0.48f);
            }
            else if (angle == 5)
            {
                pointsTransf.localScale = new Vector2(0.8f, 0.8f);
            }
            else if (angle == 8)
            {
                pointsTransf.localScale = new Vector2(1.3f, 1.3f);
            }
        }
        public void MoveCamers(float distance)
        {

            if (fristposx == 0)
            {
                fristposx = wallObj2.transform.localPosition.x;
            }

            // The position is set from the captured start rather than the current x, so repeated
            // calls do not add up. MoveCamers(0) returns Wall02 to its start.
            wallObj2.transform.localPosition = new Vector3(fristposx + distance, wallObj2.transform.localPosition.y, wallObj2.transform.localPosition.z);
        }

        public void ShowGuanImage(int guan)
        {

            imageDict.Clear();
            RemoveObj();
            MoveCamers(offset * guan);
            // Hides this level's wall child. GetResult and OnResetButton show it again when
            // leaving the level.
            walls[guan].SetActive(false);
            // Each sprite i gets a random free slot, retrying on taken ones. For level 0 (two
            // sprites), two of the four slots are filled and two stay empty.
            for (int i = 0; i < spriteDict[guan].Length; i++)
            {
                bool isGeTe = true;
                while (isGeTe)
                {
                    int index = Random.Range(0, points.Length);
                    if (!imageDict.ContainsKey(index))
                    {
                        imageDict.Add(index, i);
                        isGeTe = false;
                    }
                }
            }
            System.Collections.Generic.List<int> keyList = new System.Collections.Generic.List<int>();
            foreach (int key in imageDict.Keys)
            {
                keyList.Add(key);
            }

            // Each of the four slots gets its sprite index, or 125 when empty. AddAll treats 125
            // as "leave this slot hidden".
            int[] item = new int[4];
            for (int i = 0; i < 4; i++)
            {


                if (keyList.Contains(i))
                {
                    item[i] = imageDict[i];
                }
                else
                {
                    item[i] = 125;
                }
            }
            // Target id 1 means the second sprite of every level is the correct answer. Every
            // level has at least two sprites, so the target is always placed.
            AddAll(guan, 1, item[0], item[1], item[2], item[3]);



        }
        public void RemoveObj()
        {

            for (int i = 0; i < points.Length; i++)
            {
                points[i].gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// trueImageId is changed only by a slot holding targetId. Slots still marked 125 stay
        /// hidden because RemoveObj already deactivated them.
        /// </summary>
        public void AddAll(int level, int targetId, int item1SpriteId, int item2SpriteId, int item3SpriteId, int item4SpriteId)
        {
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    case 0:
                        if (item1SpriteId.Equals(targetId))
                        {
                            trueImageId = 0;
                        }
                        if (!item1SpriteId.Equals(125))
                        {
                            AddTempObj(spriteDict[level][item1SpriteId], points[0]);
                        }
                        break;
                    case 1:
                        if (item2SpriteId.Equals(targetId))
                        {
                            trueImageId = 1;
                        }

                        if (!item2SpriteId.Equals(125))
                        {
                            AddTempObj(spriteDict[level][item2SpriteId], points[1]);
                        }
                        break;
                    case 2:

                        if (item3SpriteId.Equals(targetId))
                        {
                            trueImageId = 2;
                        }
                        if (!item3SpriteId.Equals(125))
                        {
                            AddTempObj(spriteDict[level][item3SpriteId], points[2]);
                        }
                        break;
                    case 3:

                        if (item4SpriteId.Equals(targetId))
                        {
                            trueImageId = 3;
                        }
                        if (!item4SpriteId.Equals(125))
                        {
                            AddTempObj(spriteDict[level][item4SpriteId], points[3]);
                        }
                        break;
                }
            }
        }
        public void AddTempObj(Sprite childObj, Image parentObj)
        {
            parentObj.sprite = childObj;
            parentObj.SetNativeSize();
            parentObj.gameObject.SetActive(true);
        }
        private int nextGuan = 1;
        public void GetResult(bool isOk)
        {
            // This uses the non-short-circuit & on two bools, which gives the same result as &&.
            // With 9 levels, a right answer on curGuan 7 (nextGuan 8) shows level 8 and sets
            // nextGuan to 9, and a further right answer falls to the next branch.
            if (nextGuan < spriteDict.Count & isOk)
            {
                walls[curGuan].SetActive(true);
                curGuan = nextGuan;
                ShowGuanImage(nextGuan);
                nextGuan++;

            }
            else if (nextGuan == spriteDict.Count && isOk)
            {
                walls[curGuan].SetActive(true);
                finishguan = nextGuan;
                CommonTools.OneBtnTip("检查结果", "视觉轮廓检测：第 " + nextGuan + " 级", "确定", () =>
                {
                    OnFinish();
                });
            }
            else
            {
                // A wrong answer reports curGuan, the count of levels already passed. A miss on
                // level 0 reports 0.
                finishguan = curGuan;
                CommonTools.OneBtnTip("检查结果", "视觉轮廓检测：第 " + curGuan + " 级", "确定", () =>
                {
                    OnFinish();
                });
            }
        }
        void OnSelectAnswer(int idx)
        {
            SourceManager.Instance.PlayButtonAudio();
            // The answer counts as correct only when the clicked slot is the one holding the
            // target sprite.
            GetResult(idx == trueImageId);
        }
        public void OnFinish()
        {
            SourceManager.Instance.PlayButtonAudio();
            CheckOver(false);
        }


        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            var checkResult = new IxriTro.WinCheckup.NormalCheck();

            // The result string is the level number followed by "级", for example "3级".
            checkResult.Result = finishguan + "级";

            CurCheckUpReq.MCheck = checkResult;

        }

        public override void OnResetButton()
        {
            // Reset is ignored while the check is paused.
            if (IsPause)
            {
                return;
            }
            base.OnResetButton();
            // The wall child of the level being left is shown again before returning to level 0,
            // and nextGuan is reset to match.
            walls[curGuan].SetActive(true);
            curGuan = 0;
            nextGuan = 1;
            ShowGuanImage(curGuan);

        }


        public override void OnBackButton()
        {
            base.OnBackButton();
        }



        //指定角度与与相机距离
        public float GetPixelByDistanceAndAngle(float distance, float angle)
        {
            // 72/2.54 converts centimetres to pixels at 72 per inch. The visible size is
            // 2·distance·tan(angle/2) in pixels, so (50, 8) gives about 198.2.
            return Mathf.Tan(angle / 2 * Mathf.PI / 180) * 72 / 2.54f * distance * 2;
        }
        //指定角度与象素高度求 相机与UI的距离
        public float GetDistanceByAngleAndPixel(float angle, float pixel)
        {
            // This is the inverse of GetPixelByDistanceAndAngle: for (8, 198.2) it returns 50, and
            // for (5, 198.2) about 80.1.
            return pixel / (Mathf.Tan(angle / 2 * Mathf.PI / 180) * 72 / 2.54f * 2);
        }

    }
}
