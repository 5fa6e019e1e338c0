/*
 * Fills one "Stereoscopic" training-record card. The base step fills the stars and suggestion;
 * this class then loads its prefab, finds the title, date, time, stereo value, accuracy and score
 * labels, and writes them. Its only data beyond MJsfkTrainInfo is the Stere value from
 * MJsfkLtsTrainInfo.
 */
using UnityEngine;
using IxriTro.Record;
using TMPro;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class JsfkTrainRecordItemStereoscopicView : JsfkTrainRecordItemBaseView
    {
        private TextMeshProUGUI mTitleText;
        private TextMeshProUGUI mTimeText;
        private TextMeshProUGUI mTotalTimeText;
        private TextMeshProUGUI mLiTiText;
        private Image mLiTiTextArrow;
        private TextMeshProUGUI mZhengQueText;
        private TextMeshProUGUI mScoreText;

        public override void InitGameObject()
        {
            base.InitGameObject();

            this.ItemType = TrainRecordItemType.Stereoscopic;
            // Created before the base InitView runs, because that step looks for the star row
            // under this Root.
            this.Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/JSFK_Item/Stereoscopic");
            GameObjectTool.SetParentAndReset(this.Root, this.Parent);
        }

        public override void InitView()
        {
            base.InitView();
            this.mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "base/title_text");
            this.mTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "base/TimeText");
            this.mTotalTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "TotalTimeText");
            this.mLiTiText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "LiTiTitleText");
            this.mLiTiTextArrow = GameObjectTool.GetChildUIScript<Image>(this.Root, "LiTiTitleText/Arrow");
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
            // E.g. Sumtime 600 and Traintime 45 give "10/0.75分钟".
            this.mTotalTimeText.SetText(string.Format("{0}/{1}分钟", this.ItemModel.MJsfkTrainInfo.Sumtime / 60,
                (this.ItemModel.MJsfkTrainInfo.Traintime / 60f).ToString("0.##")));
            // Printed as the raw number, with no unit or lookup table.
            this.mLiTiText.SetText(this.ItemModel.MJsfkLtsTrainInfo.Stere.ToString());
            // E.g. "0.9" becomes "90%". An empty or non-numeric string makes float.Parse throw.
            this.mZhengQueText.SetText((float.Parse(this.ItemModel.MJsfkTrainInfo.Accuracy) * 100)
                .ToString("0.##") + "%");
            this.mScoreText.SetText(this.ItemModel.MJsfkTrainInfo.Score.ToString());
        }
    }
}
