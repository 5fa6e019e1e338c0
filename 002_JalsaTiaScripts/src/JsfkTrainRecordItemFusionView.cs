/*
 * Fills one "Fusion" training-record card. After the base class sets the stars and suggestion, it
 * loads the Fusion prefab, finds its labels and writes the title, date, time, divide and converge
 * values, accuracy and score from the item. It follows the InitGameObject, InitView, InitData
 * sequence that the base Init drives, and each step calls the base version first.
 */
using UnityEngine;
using IxriTro.Record;
using TMPro;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class JsfkTrainRecordItemFusionView : JsfkTrainRecordItemBaseView
    {
        private TextMeshProUGUI mTitleText;
        private TextMeshProUGUI mTimeText;
        private TextMeshProUGUI mTotalTimeText;
        private TextMeshProUGUI mESightSizeText;
        private TextMeshProUGUI mFenKaiText;
        private Image mFenKaiTextArrow;
        private TextMeshProUGUI mFuCouText;
        private Image mFuCouTextArrow;
        private TextMeshProUGUI mZhengQueText;
        private TextMeshProUGUI mScoreText;

        public override void InitGameObject()
        {
            base.InitGameObject();

            this.ItemType = TrainRecordItemType.Fusion;
            // The base InitView runs right after this and looks up the star row under this Root,
            // so the Fusion prefab must contain that row.
            this.Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/JSFK_Item/Fusion");
            GameObjectTool.SetParentAndReset(this.Root, this.Parent);
        }

        public override void InitView()
        {
            base.InitView();
            this.mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "base/title_text");
            this.mTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "base/TimeText");
            this.mTotalTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "TotalTimeText");
            this.mESightSizeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "ESightSizeText");
            this.mFenKaiText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "FenKaiTitleText");
            this.mFenKaiTextArrow = GameObjectTool.GetChildUIScript<Image>(this.Root, "FenKaiTitleText/Arrow");
            this.mFuCouText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "FuCouTitleText");
            this.mFuCouTextArrow = GameObjectTool.GetChildUIScript<Image>(this.Root, "FuCouTitleText/Arrow");
            this.mZhengQueText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "ZhengQueText");
            this.mScoreText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "ScoreText");
        }

        public override void InitData()
        {
            base.InitData();

            this.mTitleText.SetText(this.GetTrainKindNameByTrainType(this.ItemModel.MJsfkTrainInfo.Traintype,
                this.ItemModel.MJsfkTrainInfo.EyeNMT));
            this.mTimeText.SetText(Tool.GetDateStr(this.ItemModel.MJsfkTrainInfo.Createtime,
                "yyyy/MM/dd  HH:mm:ss"));
            // E.g. Sumtime 1800 and Traintime 90 give "30/1.5分钟".
            this.mTotalTimeText.SetText(string.Format("{0}/{1}分钟", this.ItemModel.MJsfkTrainInfo.Sumtime / 60,
                (this.ItemModel.MJsfkTrainInfo.Traintime / 60f).ToString("0.##")));
            // Fixed text; no field from the item feeds this label.
            this.mESightSizeText.SetText("3度");
            // Both stored values are negated before display. So Fusiondivide -12 shows "12△", and
            // a positive value shows with a minus sign.
            this.mFenKaiText.SetText(string.Format("{0}△", -this.ItemModel.MJsfkRhTrainInfo.Fusiondivide));
            this.mFuCouText.SetText(string.Format("{0}△", -this.ItemModel.MJsfkRhTrainInfo.Fusionconverge));
            // Accuracy is parsed as a fraction and scaled to a percentage, e.g. "0.75" becomes
            // "75%". An empty or non-numeric string makes float.Parse throw, since there is no
            // blank check here.
            this.mZhengQueText.SetText((float.Parse(this.ItemModel.MJsfkTrainInfo.Accuracy) * 100)
                .ToString("0.##") + "%");
            this.mScoreText.SetText(this.ItemModel.MJsfkTrainInfo.Score.ToString());
        }
    }
}
