/*
 * Builds one row of the training record list for TrainRecordItemType.Simultaneously, holding only
 * a header, training time, accuracy and score. InitGameObject loads Root, InitView binds the
 * labels under it, and InitData fills them from ItemModel. Each step relies on what the one before
 * it set.
 */
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    using TMPro;
    using UnityEngine;

    /// <summary>
    /// 同时视训练记录单项
    /// </summary>
    public class JsfkZTrainRecordItemSimultaneouslyView : JsfkZTrainRecordItemBaseView
    {
        private TextMeshProUGUI mTitleText;
        private TextMeshProUGUI mTimeText;
        private Text tx_time;
        private Text tx_correct_rate;
        private Text tx_score;

        public override void InitGameObject()
        {
            base.InitGameObject();

            ItemType = TrainRecordItemType.Simultaneously;
            // The labels looked up in InitView must exist under the object at this path, so a
            // change to the prefab's layout needs matching changes there.
            Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/ZYB_Item/TrianRecordPanelSimultaneouslyCeil");
            GameObjectTool.SetParentAndReset(Root, Parent);
        }

        public override void InitView()
        {
            base.InitView();

            // The child paths must match the prefab loaded above. The "base/" prefix is the header
            // group that every row type here uses.
            mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/title_text");
            mTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/TimeText");
            tx_time = GameObjectTool.GetChildUIScript<Text>(Root, "tx_time");
            tx_correct_rate = GameObjectTool.GetChildUIScript<Text>(Root, "tx_correct_rate");
            tx_score = GameObjectTool.GetChildUIScript<Text>(Root, "tx_score");
        }

        public override void InitData()
        {
            base.InitData();
            mTitleText.SetText(GetTrainKindName(ItemModel));
            mTimeText.SetText(GetCreateTimeStr(ItemModel));
            GameObjectTool.SetText(tx_time, GetTrainTimeStr(ItemModel));
            // Accuracy is a fraction string scaled to a percent with at most two decimals.
            // Example: "0.5" shows 50%. An empty value shows nothing; a non-numeric one throws here.
            GameObjectTool.SetText(tx_correct_rate, GetAccuracyStr(ItemModel));
            // The score is printed raw with ToString, with no formatting.
            GameObjectTool.SetText(tx_score, ItemModel.MJsfkTrainInfo.Score.ToString());
        }
    }
}
