/*
 * Builds one row of the training record list for TrainRecordItemType.Read. InitGameObject loads
 * Root, and InitView binds ten labels under it. InitData then maps the stored indices in ItemModel
 * to display strings. The eye index picks the title and decides which eye's mirror fields are read
 * from MJsfkTjTrainInfo. Picsizetype and Picsize pick a size label, and the mirror indices pick
 * signed lens labels. Unlike the other rows, the title and the accuracy are formatted here rather
 * than through GetTrainKindName and GetAccuracyStr.
 */
using System.Collections.Generic;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    using TMPro;
    using UnityEngine;

    /// <summary>
    /// 阅读锻炼记录单项
    /// </summary>
    public class JsfkZTrainRecordItemReadView : JsfkZTrainRecordItemBaseView
    {
        private TextMeshProUGUI mTitleText;
        private TextMeshProUGUI mTimeText;
        private Text tx_time;
        private Text tx_E_size;
        private Text tx_start_glass;
        private Text tx_end_glass;
        private Text tx_correct;
        private Text tx_wong;
        private Text tx_correct_rate;
        private Text tx_score;

        public override void InitGameObject()
        {
            base.InitGameObject();
            ItemType = TrainRecordItemType.Read;
            Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/ZYB_Item/TrianRecordPanelReadCeil");
            GameObjectTool.SetParentAndReset(Root, Parent);
        }

        public override void InitView()
        {
            base.InitView();
            mTitleText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/title_text");
            mTimeText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "base/TimeText");
            tx_time = GameObjectTool.GetChildUIScript<Text>(Root, "tx_time");
            tx_E_size = GameObjectTool.GetChildUIScript<Text>(Root, "tx_E_size");
            tx_start_glass = GameObjectTool.GetChildUIScript<Text>(Root, "tx_start_glass");
            tx_end_glass = GameObjectTool.GetChildUIScript<Text>(Root, "tx_end_glass");
            tx_correct = GameObjectTool.GetChildUIScript<Text>(Root, "tx_correct");
            tx_wong = GameObjectTool.GetChildUIScript<Text>(Root, "tx_wong");
            tx_correct_rate = GameObjectTool.GetChildUIScript<Text>(Root, "tx_correct_rate");
            tx_score = GameObjectTool.GetChildUIScript<Text>(Root, "tx_score");
        }

        public override void InitData()
        {
            base.InitData();
            // The title comes from this table, so EyeNMT must be 0 to 3. Entries 0 and 1 are the
            // left-eye titles and 2 and 3 the right-eye ones, which matches the branch below that
            // picks the mirror fields.
            string[] EyeNameRange = new[] { "左眼正镜阅读训练", "左眼负镜阅读训练", "右眼正镜阅读训练", "右眼负镜阅读训练" };
  
            mTitleText.SetText(EyeNameRange[ItemModel.MJsfkTrainInfo.EyeNMT]);
            mTimeText.SetText(GetCreateTimeStr(ItemModel));
            GameObjectTool.SetText(tx_time, GetTrainTimeStr(ItemModel));
            // Picsizetype selects the list and Picsize indexes into it.
            if (ItemModel.MJsfkTrainInfo.Picsizetype == 0)
            {
                // With Picsizetype 0 the list has thirteen entries, so the valid Picsize range is
                // 0 to 12. Example: a Picsize of 10 shows "0.1" with no suffix.
                var str = new List<string>() { "1.0", "0.8", "0.6(20/30)", "0.5(20/40)", "0.4(20/50)", "0.3", "0.25", "0.2", "0.15", "0.12", "0.1", "0.03", "0.01" };
                GameObjectTool.SetText(tx_E_size, str[ItemModel.MJsfkTrainInfo.Picsize]);
            }
            else
            {
                // In this branch, Picsize from 0 to 10 is valid, and the label gets the
                // three-character suffix. Example: 2 shows 0.6(20/30)(三字符).
                var str = new List<string>() { "1.0", "0.8", "0.6(20/30)", "0.5(20/40)", "0.4(20/50)", "0.3", "0.25", "0.2", "0.15", "0.12", "0.1" };
                GameObjectTool.SetText(tx_E_size, str[ItemModel.MJsfkTrainInfo.Picsize] + "(三字符)");
            }


            // posRange has five entries (indices 0 to 4) and negRange has sixteen (0 to 15). The
            // stored mirror values are indices into these lists, not the lens values themselves.
            // Example: a negative index of 3 shows "-2.0△", and a positive index of 1 shows
            // "+1.0△".
            var posRange = new List<string>() { "+0.5", "+1.0", "+1.5", "+2.0", "+2.5" };
            var negRange = new List<string>() { "-0.5", "-1.0", "-1.5", "-2.0", "-2.5", "-3.0", "-3.5", "-4.0", "-4.5", "-5.0", "-5.5", "-6.0", "-6.5", "-7.0", "-7.5", "-8.0" };
            // EyeNMT 0 and 1 use the left-eye mirror fields. Values 2 and 3 read the
            // right-eye fields.
            if (ItemModel.MJsfkTrainInfo.EyeNMT <= 1)
            {
                // For either eye, the start label reads from negRange and the end label reads from
                // posRange.
                GameObjectTool.SetText(tx_start_glass, negRange[ItemModel.MJsfkTjTrainInfo.Leftnegmirror] + "△");
                GameObjectTool.SetText(tx_end_glass, posRange[ItemModel.MJsfkTjTrainInfo.Leftposmirror] + "△");
            }
            else
            {
                GameObjectTool.SetText(tx_start_glass, negRange[ItemModel.MJsfkTjTrainInfo.Rightnegmirror]+ "△");
                GameObjectTool.SetText(tx_end_glass, posRange[ItemModel.MJsfkTjTrainInfo.Rightposmirror] + "△");
            }
            // The counts and the score are printed raw through string interpolation.
            GameObjectTool.SetText(tx_correct, $"{ItemModel.MJsfkTrainInfo.Correctcount}");
            GameObjectTool.SetText(tx_wong, $"{ItemModel.MJsfkTrainInfo.Wrongcount}");
            // A blank or unreadable accuracy value is shown as 0%.
            GameObjectTool.SetText(tx_correct_rate, (float.TryParse(ItemModel.MJsfkTrainInfo.Accuracy, out var accuracy) ? accuracy * 100f : 0f).ToString("0.##") + "%");
            GameObjectTool.SetText(tx_score, $"{ItemModel.MJsfkTrainInfo.Score}");
        }
    }
}
