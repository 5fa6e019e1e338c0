/*
 * Builds one row of the training record list for TrainRecordItemType.Stereoscopic. InitGameObject
 * loads the row object into Root, and InitView binds the header and five detail labels under it.
 * InitData fills those labels from the shared MJsfkTrainInfo and from the MJsfkLtsTrainInfo part
 * of ItemModel. Each step uses what the previous one set, so they must run in order.
 */
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    using TMPro;
    using UnityEngine;

    /// <summary>
    /// 立体视训练记录单项
    /// </summary>
    public class JsfkZTrainRecordItemStereoscopicView : JsfkZTrainRecordItemBaseView
    {
        private TextMeshProUGUI mTitleText;
        private TextMeshProUGUI mTimeText;
        private Text tx_time;
        private Text tx_startSte;
        private Text tx_endSte;
        private Text tx_correct;
        private Text tx_score;

        public override void InitGameObject()
        {
            base.InitGameObject();
            ItemType = TrainRecordItemType.Stereoscopic;
            // The labels looked up in InitView, including tx_startSte and tx_endSte, must exist
            // under the object loaded from this path.
            Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/ZYB_Item/TrianRecordPanelLitishiCeil");
            GameObjectTool.SetParentAndReset(Root, Parent);
        }

        public override void InitView()
        {
            base.InitView();
            mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/title_text");
            mTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/TimeText");
            tx_time = GameObjectTool.GetChildUIScript<Text>(Root, "tx_time");
            tx_startSte = GameObjectTool.GetChildUIScript<Text>(Root, "tx_startSte");
            tx_endSte = GameObjectTool.GetChildUIScript<Text>(Root, "tx_endSte");
            tx_correct = GameObjectTool.GetChildUIScript<Text>(Root, "tx_correct");
            tx_score = GameObjectTool.GetChildUIScript<Text>(Root, "tx_score");
        }

        public override void InitData()
        {
            base.InitData();
            mTitleText.SetText(GetTrainKindName(ItemModel));
            mTimeText.SetText(GetCreateTimeStr(ItemModel));
            GameObjectTool.SetText(tx_time, GetTrainTimeStr(ItemModel));
            // The start and end labels are both filled from the same Stere value, so they always
            // show the same number. Stere is printed raw with ToString.
            GameObjectTool.SetText(tx_startSte, ItemModel.MJsfkLtsTrainInfo.Stere.ToString());
            GameObjectTool.SetText(tx_endSte, ItemModel.MJsfkLtsTrainInfo.Stere.ToString());
            // The tx_correct field shows the accuracy percentage, not a count. Example: "0.9"
            // shows 90%. A blank Accuracy shows nothing.
            GameObjectTool.SetText(tx_correct, GetAccuracyStr(ItemModel));
            // The score is printed raw from MJsfkTrainInfo with ToString.
            GameObjectTool.SetText(tx_score, ItemModel.MJsfkTrainInfo.Score.ToString());
        }
    }
}
