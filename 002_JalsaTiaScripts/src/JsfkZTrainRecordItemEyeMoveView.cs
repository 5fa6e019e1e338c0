/*
 * Builds one row of the training record list for TrainRecordItemType.EyeMove from the shared
 * record model. InitGameObject loads the row object into Root and passes it with Parent to
 * SetParentAndReset. InitView then looks up its labels by child path under Root. InitData fills
 * those labels from ItemModel through the base class formatters. Each step reads what the one
 * before it set, so the three must run in this order.
 */
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    using TMPro;
    using UnityEngine;

    /// <summary>
    /// 眼动训练记录单项
    /// </summary>
    public class JsfkZTrainRecordItemEyeMoveView : JsfkZTrainRecordItemBaseView
    {
        private TextMeshProUGUI mTitleText;
        private TextMeshProUGUI mTimeText;
        private Text mTotalTimeText;
        private Text mCorrectText;
        private Text mWrongText;
        private Text mcorrectRateText;
        private Text mScoreText;

        public override void InitGameObject()
        {
            base.InitGameObject();
            ItemType = TrainRecordItemType.EyeMove;
            // If the row prefab is moved or renamed, this resource path must change with it; every
            // label looked up in InitView has to exist under this object.
            Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/ZYB_Item/TrianRecordPanelEyeMoveCeil");
            GameObjectTool.SetParentAndReset(Root, Parent);
        }

        public override void InitView()
        {
            base.InitView();
            // Paths under "base/" are the header group that every record row type here looks up;
            // the other labels sit directly under Root.
            mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/title_text");
            mTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/TimeText");
            mTotalTimeText = GameObjectTool.GetChildUIScript<Text>(Root, "tx_time");
            mCorrectText = GameObjectTool.GetChildUIScript<Text>(Root, "tx_correct");
            mWrongText = GameObjectTool.GetChildUIScript<Text>(Root, "tx_wrong");
            mcorrectRateText = GameObjectTool.GetChildUIScript<Text>(Root, "tx_correct_rate");
            mScoreText = GameObjectTool.GetChildUIScript<Text>(Root, "tx_score");
        }

        public override void InitData()
        {
            base.InitData();
            mTitleText.SetText(GetTrainKindName(ItemModel));
            mTimeText.SetText(GetCreateTimeStr(ItemModel));
            GameObjectTool.SetText(mTotalTimeText, GetTrainTimeStr(ItemModel));
            // The correct and wrong counts and the score are printed raw with ToString. Only the
            // time, date and accuracy go through the base class formatters.
            GameObjectTool.SetText(mCorrectText, ItemModel.MJsfkTrainInfo.Correctcount.ToString());
            GameObjectTool.SetText(mWrongText, ItemModel.MJsfkTrainInfo.Wrongcount.ToString());
            GameObjectTool.SetText(mcorrectRateText, GetAccuracyStr(ItemModel));
            GameObjectTool.SetText(mScoreText, ItemModel.MJsfkTrainInfo.Score.ToString());
        }
    }
}
