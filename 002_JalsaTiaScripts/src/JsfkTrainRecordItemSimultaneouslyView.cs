/*
 * Fills one "Simultaneously" training-record card, reading only MJsfkTrainInfo. After the base
 * step sets the stars and suggestion, it loads its prefab, then finds and fills the title, date,
 * time, accuracy and score labels.
 */
using UnityEngine;
using IxriTro.Record;
using TMPro;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class JsfkTrainRecordItemSimultaneouslyView : JsfkTrainRecordItemBaseView
    {
        private TextMeshProUGUI mTitleText;
        private TextMeshProUGUI mTimeText;
        private TextMeshProUGUI mTotalTimeText;
        private TextMeshProUGUI mZhengQueText;
        private TextMeshProUGUI mScoreText;

        public override void InitGameObject()
        {
            base.InitGameObject();

            // Assigned before the base InitView runs, because that step searches this Root for the
            // star row.
            this.ItemType = TrainRecordItemType.Simultaneously;
            this.Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/JSFK_Item/Simultaneously");
            GameObjectTool.SetParentAndReset(this.Root, this.Parent);
        }

        public override void InitView()
        {
            base.InitView();
            this.mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "base/title_text");
            this.mTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "base/TimeText");
            this.mTotalTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "TotalTimeText");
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
            // Sumtime and Traintime are converted to minutes; e.g. 1800 and 90 give "30/1.5分钟".
            this.mTotalTimeText.SetText(string.Format("{0}/{1}分钟", this.ItemModel.MJsfkTrainInfo.Sumtime / 60,
                (this.ItemModel.MJsfkTrainInfo.Traintime / 60f).ToString("0.##")));
            // A fraction such as "0.5" shows as "50%". An empty or non-numeric string makes
            // float.Parse throw.
            this.mZhengQueText.SetText((float.Parse(this.ItemModel.MJsfkTrainInfo.Accuracy) * 100)
                .ToString("0.##") + "%");
            this.mScoreText.SetText(this.ItemModel.MJsfkTrainInfo.Score.ToString());
        }
    }
}
