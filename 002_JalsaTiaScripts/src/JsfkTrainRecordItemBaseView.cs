/*
 * Base class for one row in the training-record list. Init stores the data item and parent, then
 * calls the virtual InitGameObject, InitView and InitData in that order; subclasses override these
 * to create their own Root, find their labels and fill them. The base versions of InitView and
 * InitData handle the five-star rating and the suggestion text, which every row prefab is expected
 * to hold under "ResultTitleText". RefreshData reuses a built row for a new item by rerunning only
 * InitData. Hide deactivates the Root and Dispose destroys it.
 */
using UnityEngine;
using IxriTro.Record;
using TMPro;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class JsfkTrainRecordItemBaseView
    {
        public GameObject Parent;
        public GameObject Root;
        public JsfkHomeTrainInfoList ItemModel { get; private set; }

        public Sprite UpSprite;
        public Sprite DownSprite;

        /// <summary>
        /// The base class leaves this unset; each subclass assigns it in InitGameObject.
        /// </summary>
        public TrainRecordItemType ItemType { get; protected set; }

        private Image mFace;

        private Image[] mStar;
        private TextMeshProUGUI mResultText;
        public string[] Colors = { "#ff4848", "#2b9a33", "#1a1a1a" };

        public TrainRecordItemType GetItemType()
        {
            return this.ItemType;
        }

        public enum TrainRecordItemType
        {
            Adjust,
            Simultaneously,
            Fusion,
            Stereoscopic,
            JingPianYueDu,
            AfterImage
        }

        /// <summary>
        /// ItemModel and Parent are stored first because the overrides read Parent when attaching
        /// Root and ItemModel when filling data. The returned Root is whatever InitGameObject
        /// created.
        /// </summary>
        public GameObject Init(JsfkHomeTrainInfoList item, GameObject parent)
        {
            Debug.Log(string.Format("Init JsfkTrainRecordItemBaseView with item: {0}, parent: {1}", item, parent));
            this.ItemModel = item;
            this.Parent = parent;
            this.UpSprite = Resources.Load<Sprite>("Texture/Common/shangsheng");
            this.DownSprite = Resources.Load<Sprite>("Texture/Common/jiantou");
            this.InitGameObject();
            this.InitView();
            this.InitData();

            return this.Root;
        }

        public virtual void InitGameObject()
        {
        }

        /// <summary>
        /// Needs the Root that a subclass's InitGameObject created. It expects children named Star1
        /// to Star5 and ResultText under "ResultTitleText".
        /// </summary>
        public virtual void InitView()
        {
            this.mStar = new Image[5];
            for (int i = 0; i < 5; i++)
            {
                this.mStar[i] = GameObjectTool.GetChildUIScript<Image>(this.Root,
                    string.Format("ResultTitleText/Star{0}", i + 1));
            }

            this.mResultText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "ResultTitleText/ResultText");
        }

        public virtual void InitData()
        {
            // Starnum stars are filled from the left. E.g. Starnum 3 fills stars 0 to 2 and leaves
            // 3 and 4 empty; zero or less leaves all empty, and five or more fills all.
            for (int i = 0; i < 5; i++)
            {
                if (i < this.ItemModel.MJsfkTrainInfo.Starnum)
                {
                    this.mStar[i].sprite = ResTool.LoadNoInstantiate<Sprite>("Texture/Record/Star_Had");
                }
                else
                {
                    this.mStar[i].sprite = ResTool.LoadNoInstantiate<Sprite>("Texture/Record/Star_No");
                }
            }

            this.mResultText.SetText(this.ItemModel.MJsfkTrainInfo.Suggest);
        }

        /// <summary>
        /// Reactivates the Root in case Hide was called, then refills it from the new item without
        /// looking up children again. InitView must therefore already have run through Init.
        /// </summary>
        public void RefreshData(JsfkHomeTrainInfoList item)
        {
            this.ItemModel = item;

            this.Root.SetActive(true);

            this.InitData();
        }

        /// <summary>
        /// trainType is split by tens: kind = trainType / 10 - 1 with integer division. So 10 to 19
        /// give kind 0, 20 to 29 kind 1, 30 to 39 kind 2 and 40 to 49 kind 3; other values fall
        /// outside trainKind and throw.
        /// </summary>
        protected string GetTrainKindNameByTrainType(int trainType, int eye)
        {
            string[] trainKind = { "调节训练", "训练", "训练", "立体视训练" };
            int kind = trainType / 10 - 1;
            string trainKindName = trainKind[kind];

            string trainMethodName = "";
            // The eye value picks a prefix by kind. Kinds 0 and 1 treat any value other than 0 or
            // 1 as the third case; kind 2 leaves the prefix empty for values other than 0, 1 and
            // 2; kind 3 never adds one. E.g. trainType 21 with eye 1 gives "右眼被抑制训练".
            if (kind == 0)
            {
                if (eye == 0)
                {
                    trainMethodName = "左眼";
                }
                else if (eye == 1)
                {
                    trainMethodName = "右眼";
                }
                else
                {
                    trainMethodName = "双眼";
                }
            }
            else if (kind == 1)
            {
                if (eye == 0)
                {
                    trainMethodName = "左眼被抑制";
                }
                else if (eye == 1)
                {
                    trainMethodName = "右眼被抑制";
                }
                else
                {
                    trainMethodName = "交替抑制";
                }
            }
            else if (kind == 2)
            {
                if (eye == 0)
                {
                    trainMethodName = "融合";
                }
                else if (eye == 1)
                {
                    trainMethodName = "分开";
                }
                else if (eye == 2)
                {
                    trainMethodName = "辐辏";
                }
            }
            else if (kind == 3)
            {
                trainMethodName = "";
            }

            return trainMethodName + trainKindName;
        }

        public virtual void Show()
        {
        }

        public bool IsActive()
        {
            return this.Root.activeSelf;
        }

        public virtual void Hide()
        {
            this.Root.SetActive(false);
        }

        /// <summary>
        /// Clearing Root after destroying it makes a second Dispose call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.Root != null)
            {
                GameObject.Destroy(this.Root);
                this.Root = null;
            }
        }
    }
}
