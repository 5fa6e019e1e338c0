/*
 * Runs a stereo-picture check. A grid of 21 rows by 17 columns of two-layer items is laid out
 * under Content. In every item the first child layer is shifted horizontally by a per-row amount
 * whose sign flips at random, and two bands of rows use different templates. The user answers with
 * aoBt, tuBt or invisibilityBt. Init finds the templates and buttons and, in 3D mode, assigns
 * sprites and polarizing materials, and InitData precomputes the column and row bands. OnShow
 * creates the grid, and each answer reshuffles the existing items through CreateBall(false). After
 * three answers the check ends, and StructureCheckUpData passes it when at least two were correct.
 */
using System.Collections.Generic;
using IxriTro;
using UnityEngine;
using UnityEngine.UI;
 
//大立体图

namespace JalsaTia.Scripts
{
    public class BigStereoView : CheckTypeUIBaseView
    {
        private GameObject item_new;
        private GameObject item1_new;
        private GameObject item2_new;
        private Image itemRed;
        private Image itemBlue;
        private Image item1Red;
        private Image item1Blue;
        private Image item2Red;
        private Image item2Blue;
        private GameObject content;
        private Button aoBt;
        private Button tuBt;
        private Button invisibilityBt;
        
        public int objectSize = 30;
        public List<GameObject>[] rowObjects = new List<GameObject>[7];
        private List<RowDefinition> rowDefinitions;
        
        private int leftRed = 0;
        private int correctNum = 0;
        private int totalNum = 0;

        private bool is3D = false;

        public BigStereoView()
        {
            SetPanelPrefabPath("UI/Check/BigStereo/BigStereoView");
        }

        private Material SingleMaterial; //单偏振材质
        private Material DoubleMaterial; //双偏振材质
        public override void Init()
        {
            base.Init();
            item_new = GameObjectTool.FindChildObj(Root, "item_new");
            item1_new = GameObjectTool.FindChildObj(Root, "item1_new");
            item2_new = GameObjectTool.FindChildObj(Root, "item2_new");
            content = GameObjectTool.FindChildObj(Root, "Content");
            aoBt = GameObjectTool.GetChildUIScript<Button>(Root, "down/aoBt");
            tuBt = GameObjectTool.GetChildUIScript<Button>(Root, "down/tuBt");
            invisibilityBt = GameObjectTool.GetChildUIScript<Button>(Root, "down/invisibilityBt");
            // is3D comes from the user's IsShow permission and is set only here. When it is true,
            // the templates get sprites and polarizing materials below, and reshuffles in
            // SpawnRowNew load the blue_P sprites instead of the new/blue and new/red ones.
            is3D = UserManager.Instance.UserPermission.IsShow == 1;
            if (is3D)
            {
                Root.GetComponent<Image>().color = new Color32(201, 201, 201, 255);
                itemRed = GameObjectTool.GetChildUIScript<Image>(Root, "item_new/red");
                itemBlue = GameObjectTool.GetChildUIScript<Image>(Root, "item_new/blue");
                item1Red = GameObjectTool.GetChildUIScript<Image>(Root, "item1_new/red");
                item1Blue = GameObjectTool.GetChildUIScript<Image>(Root, "item1_new/blue");
                item2Red = GameObjectTool.GetChildUIScript<Image>(Root, "item2_new/red");
                item2Blue = GameObjectTool.GetChildUIScript<Image>(Root, "item2_new/blue");
                // In 3D mode both layers of a template get the same sprite, so the layers differ
                // only by the materials assigned below.
                itemRed.sprite = Resources.Load<Sprite>("Texture/Check/BigStereo/blue_P0");
                itemBlue.sprite = Resources.Load<Sprite>("Texture/Check/BigStereo/blue_P0");
                item1Red.sprite = Resources.Load<Sprite>("Texture/Check/BigStereo/blue_P1");
                item1Blue.sprite = Resources.Load<Sprite>("Texture/Check/BigStereo/blue_P1");
                item2Red.sprite = Resources.Load<Sprite>("Texture/Check/BigStereo/blue_p2");
                item2Blue.sprite = Resources.Load<Sprite>("Texture/Check/BigStereo/blue_p2");
                SingleMaterial=ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/SinglePixel","mat"));
                DoubleMaterial=ResTool.Load<Material>(ResTool.GetResPath("Shader/Pixed/DoublePixel","mat"));
                
                // Polarizedtype 0 gives the blue layers SingleMaterial and the red layers
                // DoubleMaterial; any other value swaps them, so each template has one layer of
                // each material.
                itemBlue.material=UserManager.Instance.Polarizedtype==0?SingleMaterial:DoubleMaterial;
                itemRed.material=UserManager.Instance.Polarizedtype==0?DoubleMaterial:SingleMaterial;
                item1Blue.material=UserManager.Instance.Polarizedtype==0?SingleMaterial:DoubleMaterial;
                item1Red.material=UserManager.Instance.Polarizedtype==0?DoubleMaterial:SingleMaterial;
                item2Blue.material=UserManager.Instance.Polarizedtype==0?SingleMaterial:DoubleMaterial;
                item2Red.material=UserManager.Instance.Polarizedtype==0?DoubleMaterial:SingleMaterial;
            }
            InitData();
        }
      /// <summary>
      /// Holds all spawned items in row order, 17 per row, so column i of row r is at r*17+i; for
      /// example, row 5, column 3 is index 88. CreateBall(false) relies on this layout.
      /// </summary>
      private List<GameObject> mNewObjs; //第一次的时候生成物体
        /// <summary>
        /// This is the horizontal shift of the first child layer, indexed by row. Its 21 entries
        /// cover the 21 rows, peaking at 31 on row 5 and at -31 on row 15.
        /// </summary>
        private List<int> mMovePos;
        private List<int> mTempPos_x;

        void InitData()
        {
            mNewObjs = new List<GameObject>();
            mTempPos_x = new List<int>();
            // There are 18 column edges, from 922 down to -914 in steps of 108, bounding 17
            // columns of width 108.
            for (int i = 0; i < 18; i++)
            {
                mTempPos_x.Add(922 - i * 108);
            }

            mMovePos = new List<int>()
            {
                0, 7, 14, 21, 28, 31, 28, 21, 14, 7, 0, -7, -14, -21, -28, -31, -28, -21, -14, -7, 0
            };
            List<int> heightData = new List<int>();
            // There are 22 row edges, from 428 down to -391 in steps of 39. Row i spans
            // heightData[i+1] to heightData[i], so row 0 spans 389 to 428.
            for (int i = 0; i < 22; i++)
            {
                heightData.Add(428 - i * 39);
            }

            rowDefinitions = new List<RowDefinition>();
            for (int i = 0; i < 21; i++)
            {
                rowDefinitions.Add(new RowDefinition(heightData[i + 1], heightData[i], 16));
            }

            // leftRed is overwritten by SetAnswer before any answer can be scored.
            leftRed = 0;
            correctNum = 0;
            totalNum = 0;
        }

        public override void InitEvent()
        {
            base.InitEvent();
            
            aoBt.onClick.AddListener(AnswerAoBt);
            tuBt.onClick.AddListener(AnswerTuBt);
            invisibilityBt.onClick.AddListener(OninvisibilityBt);
        }

        public override void OnShow()
        {
            base.OnShow();
            // isFirst true instantiates the 21 x 17 = 357 items, and later reshuffles reuse them
            // by index.
            CreateBall(true);
        }

        /// <summary>
        /// With three answers per check, a correctNum of 2 or 3 gives the pass string and a
        /// correctNum of 0 or 1 gives the fail string.
        /// </summary>
        public override void StructureCheckUpData(bool isForceStop = false)
        {
            base.StructureCheckUpData(isForceStop);
            IxriTro.WinCheckup.NormalCheck checkData = new IxriTro.WinCheckup.NormalCheck();
            string result = "";
            if (correctNum > 1)
            {
                result = "通过";
            }
            else
            {
                result = "不通过";
            }
            checkData.Result = result;
            CurCheckUpReq.MCheck = checkData;
        }

        /// <summary>
        /// aoBt counts as correct only when SetAnswer chose leftRed 1, and AnswerTuBt is the mirror
        /// case with leftRed 0, so exactly one of the two is right for each layout.
        /// </summary>
        private void AnswerAoBt()
        {
            // Clicks while paused are ignored entirely: they neither count toward the three
            // answers nor reshuffle the grid.
            if (IsPause) return;
            totalNum++;
            if (leftRed == 1)
            {
                AudioManager.Instance.PlayRecognizeSucc();
                correctNum++;
            }
            else
            {
                AudioManager.Instance.PlayRecognizeFail();
            }

            // MyCheckOver runs before the reshuffle, so on the third answer CheckOver(false) is
            // called and the grid is still reshuffled afterwards.
            MyCheckOver();
            CreateBall(false);
        }

        private void AnswerTuBt()
        {
            if (IsPause) return;
            totalNum++;
            if (leftRed == 0)
            {
                AudioManager.Instance.PlayRecognizeSucc();
                correctNum++;
            }
            else
            {
                AudioManager.Instance.PlayRecognizeFail();
            }

            MyCheckOver();
            CreateBall(false);
        }

        /// <summary>
        /// This always counts as a wrong answer, because totalNum rises but correctNum does not.
        /// </summary>
        private void OninvisibilityBt()
        {
            if (IsPause) return;
            AudioManager.Instance.PlayRecognizeFail();
            totalNum++;
            MyCheckOver();
            CreateBall(false);
        }

        
        private int rightRed;
        private int num = 0;
        /// <summary>
        /// Ends the check once totalNum equals exactly 3.
        /// </summary>
        private void MyCheckOver()
        {
            if (totalNum == 3)
            {
                CheckOver(false);
                return;
            }
        }

        /// <summary>
        /// Clears the score and reshuffles the existing items. Because this indexes mNewObjs,
        /// OnShow must already have created the grid.
        /// </summary>
        public override void OnResetButton()
        {
            base.OnResetButton();
            totalNum = 0;
            correctNum = 0;
            CreateBall(false);
        }

        /// <summary>
        /// SetAnswer must run first, because SpawnRowNew reads rightRed to pick the templates and
        /// sprites, and num for the offset sign.
        /// </summary>
        private void CreateBall(bool isFirst)
        {
            SetAnswer();
            for (int j = 0; j < rowDefinitions.Count; j++)
            {
                SpawnRowNew(rowDefinitions[j], j, isFirst);
            }
        }

        /// <summary>
        /// Picks rightRed and a shift direction num (+1 or -1) independently. leftRed equals
        /// rightRed when num is 1 and is its opposite when num is -1. For example, rightRed 0 with
        /// randomDirection 0 gives num -1 and leftRed 1, so aoBt is the correct answer.
        /// </summary>
        void SetAnswer()
        {
            // Random.Range with int bounds excludes the upper bound, so this yields 0 or 1.
            rightRed = UnityEngine.Random.Range(0, 2); //右红蓝的排列
            int randomDirection = UnityEngine.Random.Range(0, 2);
            if (randomDirection == 1) //左红变多
            {
                num = 1;
                if (rightRed == 1)
                {
                    leftRed = 1;
                }
                else
                {
                    leftRed = 0;
                }
            }
            else
            {
                num = -1;
                if (rightRed == 1)
                {
                    leftRed = 0;
                }
                else
                {
                    leftRed = 1;
                }
            }
        }
    
        /// <summary>
        /// Places 17 items in the row, one per column band, each at a random point in its cell. The
        /// first call instantiates them, and later calls update the existing ones at rowIndex*17+i.
        /// </summary>
        void SpawnRowNew(RowDefinition rowDef, int rowIndex,bool isFirst=false)
        {
            for (int i = 0; i < 17; i++)
            {
                float y = UnityEngine.Random.Range(rowDef.minY, rowDef.maxY); //手动指定生成的区域
                // Column i spans mTempPos_x[i+1] to mTempPos_x[i]; for example, column 0 spans 814
                // to 922.
                float x = UnityEngine.Random.Range(mTempPos_x[i + 1], mTempPos_x[i]);
                if (isFirst)
                {
                    GameObject obj;
                    // Rows 4–6 and 14–16 use the alternate templates, chosen oppositely from
                    // rightRed. When rightRed is 1, rows 4–6 get template 2 and rows 14–16 get
                    // template 6, and the reverse applies when it is 0.
                    if (rowIndex > 3 &&rowIndex < 7) //特殊生成第二种
                    {
                        if (rightRed == 1) 
                        {
                            obj = SpawnObjectNew(2, x, y);
                        }
                        else
                        {
                            obj = SpawnObjectNew(6, x, y);
                        }
                    }
                    else if (rowIndex > 13 &&rowIndex < 17)
                    {
                        if (rightRed == 1) 
                        {
                            obj = SpawnObjectNew(6, x, y);
                        }
                        else
                        {
                            obj = SpawnObjectNew(2, x, y);
                        }
                    }
                    else
                    {
                        obj = SpawnObjectNew(0, x, y);
                    }
                    mNewObjs.Add(obj);
                    // For example, row 5 with num -1 shifts child 0 by -31, and row 15 with the
                    // same num shifts it by +31.
                    SetOffset(obj, mMovePos[rowIndex] * num);
                }
                else
                {
                    // In reshuffles only rows 4–6 move to the new random position. Rows 14–16 keep
                    // their place and only swap sprites, and the other rows keep both, receiving
                    // just the new offset.
                    if (rowIndex > 3 &&rowIndex < 7) //特殊生成第二种
                    {
                        mNewObjs[rowIndex * 17 + i].transform.localPosition = new Vector2(x, y);
                        if (rightRed == 1) 
                        {
                            // In 3D mode both layers get blue_P1, the sprite Init gave item1_new.
                            // Otherwise child 0 gets a blue sprite and child 1 a red one.
                            if (is3D)
                            {
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(0).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/blue_P1", "png"));
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(1).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/blue_P1", "png"));
                            }
                            else
                            {
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(0).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/new/blue_1", "png"));
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(1).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/new/red_1", "png"));
                            }
                        }
                        else
                        {
                            if (is3D)
                            {
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(0).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/blue_P2", "png"));
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(1).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/blue_P2", "png"));
                            }
                            else
                            {
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(0).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/new/blue_2", "png"));
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(1).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/new/red_2", "png"));
                            }

                        }
                    }
                    else if (rowIndex > 13 &&rowIndex < 17) //特殊生成第二种
                    {
                        // This mirrors rows 4–6: rightRed 1 gives the P2/_2 sprites here and P1/_1
                        // otherwise.
                        if (rightRed == 1) 
                        {
                            if (is3D)
                            {
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(0).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/blue_P2", "png"));
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(1).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/blue_P2", "png"));
                            }
                            else
                            {
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(0).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/new/blue_2", "png"));
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(1).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/new/red_2", "png"));
                            }

                        }
                        else
                        {
                            if (is3D)
                            {
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(0).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/blue_P1", "png"));
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(1).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/blue_P1", "png"));
                            }
                            else
                            {
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(0).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/new/blue_1", "png"));
                                mNewObjs[rowIndex * 17 + i].transform.GetChild(1).GetComponent<Image>().sprite=ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/Check/BigStereo/new/red_1", "png"));
                            }
                        }
                    }
                    
                    // The offset is reapplied to every item, since num may have flipped in
                    // SetAnswer.
                    SetOffset(mNewObjs[rowIndex * 17 + i], mMovePos[rowIndex] * num);
                }
            }
        }

        /// <summary>
        /// Moves only child 0 along x, relative to the item's origin; child 1 is left where it is.
        /// </summary>
        void SetOffset(GameObject obj, float offset)
        {
            obj.transform.GetChild(0).transform.localPosition = new Vector3(offset, 0, 0);
        }

        /// <summary>
        /// templateIndex picks a template: 2 gives item1_new, 6 gives item2_new, and any other value
        /// gives item_new.
        /// </summary>
        private GameObject SpawnObjectNew(int templateIndex, float posX, float posY)
        {
            GameObject ball;
            if (templateIndex == 2)
            {
                ball = GameObjectTool.AddChild(content, item1_new);
            }
            else if (templateIndex == 6)
            {
                ball = GameObjectTool.AddChild(content, item2_new);
            }
            else
            {
                ball = GameObjectTool.AddChild(content, item_new);
            }
            // The position is set relative to Content's anchors, within the cell the caller chose.
            ball.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);
            return ball;
           

        }

        /// <summary>
        /// This is the vertical band for one row; SpawnRowNew draws each item's y between minY and
        /// maxY.
        /// </summary>
        private class RowDefinition
        {
            public float minY;
            public float maxY;
            public int count;

            public RowDefinition(float minY, float maxY, int count)
            {
                this.minY = minY;
                this.maxY = maxY;
                this.count = count;
            }
        }

    }
    
}
