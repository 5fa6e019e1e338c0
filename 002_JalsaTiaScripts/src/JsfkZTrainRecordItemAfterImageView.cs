/*
 * Builds one record row for an after-image training entry, using the base class's load, look-up
 * and fill order. The header texts come from the base helpers. The eye and kind cells map integer
 * fields of the training info to fixed label lists.
 */
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class JsfkZTrainRecordItemAfterImageView : JsfkZTrainRecordItemBaseView
    {
        private TextMeshProUGUI mTitleText;
        private TextMeshProUGUI mTimeText;
        private Text tx_time;
        private Text tx_eye;
        private Text tx_kind;

        public override void InitGameObject()
        {
            base.InitGameObject();
            ItemType = TrainRecordItemType.AfterImage;

            // Root must be set here, because the child lookups in InitView and the base Hide and
            // Dispose act on it.
            Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/ZYB_Item/TrianRecordPanelAfterImageCeil");

            GameObjectTool.SetParentAndReset(Root, Parent);
        }

        public override void InitView()
        {
            base.InitView();
            mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/title_text");
            mTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/TimeText");
            tx_time = GameObjectTool.GetChildUIScript<Text>(Root, "tx_time");
            tx_eye = GameObjectTool.GetChildUIScript<Text>(Root, "tx_eye");
            tx_kind = GameObjectTool.GetChildUIScript<Text>(Root, "tx_kind");
        }

        public override void InitData()
        {
            base.InitData();
            mTitleText.SetText(GetTrainKindName(ItemModel));
            mTimeText.SetText(GetCreateTimeStr(ItemModel));
            GameObjectTool.SetText(tx_time, GetTrainTimeStr(ItemModel));
            // EyeNMT indexes this two-entry list, so only 0 and 1 are valid; for example, 1 picks
            // the second label. Any other value throws.
            string[] eyeTypeNames = { "左眼后像", "右眼后像" };
            GameObjectTool.SetText(tx_eye, eyeTypeNames[ItemModel.MJsfkTrainInfo.EyeNMT]);

            // The same variable is reused for a three-entry list indexed by Picsizetype, so valid
            // values are 0 to 2.
            eyeTypeNames = new string[] { "旁中心注视", "旁黄斑注视", "周边注视" };
            GameObjectTool.SetText(tx_kind, eyeTypeNames[ItemModel.MJsfkTrainInfo.Picsizetype]);
        }


    }
}
