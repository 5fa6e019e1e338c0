/*
 * Builds one record row for an adjust-kind training entry. It loads the row prefab under the
 * parent, caches the row's text widgets, and fills them from the item model. The base class's Init
 * runs InitGameObject, InitView and InitData in that order, so Root exists before the child
 * lookups and the widgets exist before any data is written. The positive and negative halves of
 * the row both read the same training-info object. Its mirror and picture-size fields are integer
 * indexes into the two label arrays below.
 */
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class JsfkZTrainRecordItemAdjustView : JsfkZTrainRecordItemBaseView
    {
        private TextMeshProUGUI trian_name;
        private TextMeshProUGUI record_time;
        private Text tx_time;
        private Text tx_sensitivity;
        private Text tx_score;
        private Text tx_glass_positive;
        private Text tx_start_E_positive;
        private Text tx_end_E_positive;
        private Text tx_relax_tension_positive;
        private Text tx_correct_rate_positive;
        private Text tx_glass_negative;
        private Text tx_start_E_negative;
        private Text tx_end_E_negative;
        private Text tx_relax_tension_negative;
        private Text tx_correct_rate_negative;

        /// <summary>
        /// Label table indexed by the mirror fields of the training info. It has 12 entries, so
        /// valid indexes are 0 to 11, and any other value throws IndexOutOfRangeException while the
        /// row is filled.
        /// </summary>
        protected string[] mGlassType = { "遮挡", "红蓝", "-1.50D", "+1.50D", "-2.0D", "+2.0D", "-2.50D", "+2.50D", "-3.0D", "+3.0D", "-4.0D", "-5.0D" };
        /// <summary>
        /// Label table indexed by the picture-size fields of the training info. It has 13 entries,
        /// so valid indexes are 0 to 12.
        /// </summary>
        protected string[] ESizes = { "1.0", "0.8", "0.6(20/30)", "0.5(20/40)", "0.4(20/50)", "0.3", "0.25", "0.2", "0.15", "0.12", "0.1", "0.03", "0.01" };

        public override void InitGameObject()
        {
            base.InitGameObject();
            ItemType = TrainRecordItemType.Adjust;
            // Root is assigned here because InitView looks up children under it, and the base
            // Hide, IsActive and Dispose all act on it.
            Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/ZYB_Item/TrianRecordPanelAdjustCeil");
            GameObjectTool.SetParentAndReset(Root, Parent);
        }

        public override void InitView()
        {
            base.InitView();
            // Paths are relative to Root. The two header labels sit under the "base" child, and
            // the remaining cells sit directly under Root.
            trian_name = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/trian_name");
            record_time = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/record_time");
            tx_time = GameObjectTool.GetChildUIScript<Text>(Root, "tx_time");
            tx_sensitivity = GameObjectTool.GetChildUIScript<Text>(Root, "tx_sensitivity");
            tx_score = GameObjectTool.GetChildUIScript<Text>(Root, "tx_score");
            tx_glass_positive = GameObjectTool.GetChildUIScript<Text>(Root, "tx_glass_positive");
            tx_start_E_positive = GameObjectTool.GetChildUIScript<Text>(Root, "tx_start_E_positive");
            tx_end_E_positive = GameObjectTool.GetChildUIScript<Text>(Root, "tx_end_E_positive");
            tx_relax_tension_positive = GameObjectTool.GetChildUIScript<Text>(Root, "tx_relax_tension_positive");
            tx_correct_rate_positive = GameObjectTool.GetChildUIScript<Text>(Root, "tx_correct_rate_positive");
            tx_glass_negative = GameObjectTool.GetChildUIScript<Text>(Root, "tx_glass_negative");
            tx_start_E_negative = GameObjectTool.GetChildUIScript<Text>(Root, "tx_start_E_negative");
            tx_end_E_negative = GameObjectTool.GetChildUIScript<Text>(Root, "tx_end_E_negative");
            tx_relax_tension_negative = GameObjectTool.GetChildUIScript<Text>(Root, "tx_relax_tension_negative");
            tx_correct_rate_negative = GameObjectTool.GetChildUIScript<Text>(Root, "tx_correct_rate_negative");
        }

        public override void InitData()
        {
            base.InitData();
            // Header texts come from the shared base helpers, so the title combines Traintype and
            // EyeNMT.
            trian_name.SetText(GetTrainKindName(ItemModel));
            record_time.SetText(GetCreateTimeStr(ItemModel));
            GameObjectTool.SetText(tx_time, GetTrainTimeStr(ItemModel));
            // Averageperiod is concatenated as it stands, followed by the unit suffix.
            GameObjectTool.SetText(tx_sensitivity, ItemModel.MJsfkTjTrainInfo.Averageperiod + "cpm/分钟");
            GameObjectTool.SetText(tx_score, ItemModel.MJsfkTrainInfo.Score.ToString());
            // Right eye comes first, then left. For example, Rightposmirror 1 and Leftposmirror 0
            // give "R:" plus the second label, then "/L:" plus the first label.
            GameObjectTool.SetText(tx_glass_positive, "R:" + mGlassType[ItemModel.MJsfkTjTrainInfo.Rightposmirror] +
                "/L:" + mGlassType[ItemModel.MJsfkTjTrainInfo.Leftposmirror]);
            GameObjectTool.SetText(tx_start_E_positive, ESizes[ItemModel.MJsfkTjTrainInfo.Poripicsize]);
            GameObjectTool.SetText(tx_end_E_positive, ESizes[ItemModel.MJsfkTjTrainInfo.Noripicsize]);
            GameObjectTool.SetText(tx_relax_tension_positive, ItemModel.MJsfkTjTrainInfo.Relax);
            // Posaccuracy is a string holding a fraction. Blank or whitespace text shows as empty.
            // Otherwise it is parsed, multiplied by 100 and formatted with up to two decimals, so
            // "0.8567" gives "85.67%" and "0.5" gives "50%". float.Parse uses the current culture
            // and throws on non-numeric text.
            GameObjectTool.SetText(tx_correct_rate_positive, string.IsNullOrWhiteSpace(ItemModel.MJsfkTjTrainInfo.Posaccuracy) ? "" :
                (float.Parse(ItemModel.MJsfkTjTrainInfo.Posaccuracy) * 100).ToString("0.##") + "%");
            // Same R/L format as the positive cell, using the negative mirror fields.
            GameObjectTool.SetText(tx_glass_negative, "R:" + mGlassType[ItemModel.MJsfkTjTrainInfo.Rightnegmirror] +
                "/L:" + mGlassType[ItemModel.MJsfkTjTrainInfo.Leftnegmirror]);
            GameObjectTool.SetText(tx_start_E_negative, ESizes[ItemModel.MJsfkTjTrainInfo.Noripicsize]);
            GameObjectTool.SetText(tx_end_E_negative, ESizes[ItemModel.MJsfkTjTrainInfo.Npicsize]);
            GameObjectTool.SetText(tx_relax_tension_negative, ItemModel.MJsfkTjTrainInfo.Nervous);
            // Same blank check and percentage conversion as the positive accuracy cell.
            GameObjectTool.SetText(tx_correct_rate_negative, string.IsNullOrWhiteSpace(ItemModel.MJsfkTjTrainInfo.Negaccuracy) ? "" :
                (float.Parse(ItemModel.MJsfkTjTrainInfo.Negaccuracy) * 100).ToString("0.##") + "%");
        }

    }
}
