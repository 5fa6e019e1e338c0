/*
 * Builds one row of the training record list for TrainRecordItemType.Fusion. InitGameObject loads
 * the row object into Root, and InitView binds the header and six detail labels under it. InitData
 * fills those labels from ItemModel, reading both the general MJsfkTrainInfo and the
 * MJsfkRhTrainInfo part. InitData depends on the labels set by InitView, which in turn depends on
 * Root.
 */
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    using TMPro;
    using UnityEngine;

    /// <summary>
    /// 融合锻炼记录单项
    /// </summary>
    public class JsfkZTrainRecordItemFusionView : JsfkZTrainRecordItemBaseView
    {
        private TextMeshProUGUI mTitleText;
        private TextMeshProUGUI mTimeText;
        private Text tx_time;
        private Text tx_picsize;
        private Text tx_spread;
        private Text tx_gather;
        private Text tx_correct;
        private Text tx_score;

        public override void InitGameObject()
        {
            base.InitGameObject();
            ItemType = TrainRecordItemType.Fusion;
            Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/ZYB_Item/TrianRecordPanelblendCeil");
            GameObjectTool.SetParentAndReset(Root, Parent);
        }

        public override void InitView()
        {
            base.InitView();
            mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/title_text");
            mTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/TimeText");
            tx_time = GameObjectTool.GetChildUIScript<Text>(Root, "tx_time");
            tx_picsize = GameObjectTool.GetChildUIScript<Text>(Root, "tx_picsize");
            tx_spread = GameObjectTool.GetChildUIScript<Text>(Root, "tx_spread");
            tx_gather = GameObjectTool.GetChildUIScript<Text>(Root, "tx_gather");
            tx_correct = GameObjectTool.GetChildUIScript<Text>(Root, "tx_correct");
            tx_score = GameObjectTool.GetChildUIScript<Text>(Root, "tx_score");
        }

        public override void InitData()
        {
            base.InitData();
            // The picture size has only two labels, picked by Picsize modulo the array length, so
            // even values show the first label and odd values the second. Example: Picsize 3 gives
            // 3 % 2 = 1, which shows "3度".
            string[] PicsizeRange = new[] { "5度", "3度" };
            mTitleText.SetText(GetTrainKindName(ItemModel));
            mTimeText.SetText(GetCreateTimeStr(ItemModel));
            GameObjectTool.SetText(tx_time, GetTrainTimeStr(ItemModel));
            GameObjectTool.SetText(tx_picsize, PicsizeRange[ItemModel.MJsfkTrainInfo.Picsize % PicsizeRange.Length]);
            // Both values are shown with their sign flipped and a △ suffix. Example: a
            // Fusiondivide of 6 shows "-6△", and -6 shows "6△".
            GameObjectTool.SetText(tx_spread, $"{-ItemModel.MJsfkRhTrainInfo.Fusiondivide}△");
            GameObjectTool.SetText(tx_gather, $"{-ItemModel.MJsfkRhTrainInfo.Fusionconverge}△");
            // tx_correct shows the accuracy string from GetAccuracyStr, not a count of correct
            // answers.
            GameObjectTool.SetText(tx_correct, GetAccuracyStr(ItemModel));


            GameObjectTool.SetText(tx_score, ItemModel.MJsfkTrainInfo.Score.ToString());
        }
    }
}
