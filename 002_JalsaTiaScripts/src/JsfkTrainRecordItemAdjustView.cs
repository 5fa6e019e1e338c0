/*
 * Fills one "Adjust" training-record card: it loads its own prefab, looks up the labels under it,
 * and writes values from the item's MJsfkTrainInfo and MJsfkTjTrainInfo records into them. The
 * base class calls InitGameObject, InitView and InitData in that order. Each override runs the
 * base step first, so the shared star row and result text are handled under the same Root. Several
 * numeric fields are shown by using them as indices into the two string tables, while the others
 * are printed as they stand.
 */
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class JsfkTrainRecordItemAdjustView : JsfkTrainRecordItemBaseView
    {
        private TextMeshProUGUI trian_name;
        private TextMeshProUGUI record_time;
        private TextMeshProUGUI mFangAnText;
        private TextMeshProUGUI mLingMinDuText;
        private TextMeshProUGUI mPingJunZhengText;

        private TextMeshProUGUI mJingPianZheng;
        private TextMeshProUGUI mJingPianFu;

        private TextMeshProUGUI mKaiShiZheng;
        private TextMeshProUGUI mKaiShiFu;

        private TextMeshProUGUI mJieShuZheng;
        private Image mJieShuZhengArrow;
        private TextMeshProUGUI mJieShuFu;
        private Image mJieShuFuArrow;

        private TextMeshProUGUI mFangJingZheng;
        private Image mFangJingZhengArrow;
        private TextMeshProUGUI mFangJingFu;
        private Image mFangJingFuArrow;

        private TextMeshProUGUI mZhengQueLvZheng;
        private TextMeshProUGUI mZhengQueLvFu;

        /// <summary>
        /// Lookup table for the four lens fields (Rightposmirror, Leftposmirror, Rightnegmirror,
        /// Leftnegmirror). Each stored value is an index, so valid values are 0 to 11; e.g. 2 shows
        /// "-1.50D".
        /// </summary>
        protected string[] mGlassType = {
            "遮挡",
            "红蓝",
            "-1.50D",
            "+1.50D",
            "-2.0D",
            "+2.0D",
            "-2.50D",
            "+2.50D",
            "-3.0D",
            "+3.0D",
            "-4.0D",
            "-5.0D",
        };

        /// <summary>
        /// Lookup table for the starting sizes PosOriPicSize and NegOriPicSize. Valid indices are 0
        /// to 14, and neighbouring indices can share a label: 0 through 6 all show "20/50", while 7
        /// shows "20/40".
        /// </summary>
        protected string[] ESizes =
        {
            "20/50",
            "20/50",
            "20/50",
            "20/50",
            "20/50",
            "20/50",
            "20/50",
            "20/40",
            "20/30",
            "20/30",
            "20/20",
            "20/20",
            "20/15",
            "20/10",
            "20/5",
        };

        public override void InitGameObject()
        {
            base.InitGameObject();

            // Set here so GetItemType reports Adjust for this card.
            this.ItemType = TrainRecordItemType.Adjust;
            // Root must exist before InitView runs, because the base Init calls it next and every
            // child path is looked up relative to Root.
            this.Root = ResTool.Load<GameObject>("UI/UserManager/TrainRecord/JSFK_Item/Adjust");
            GameObjectTool.SetParentAndReset(this.Root, this.Parent);
        }

        public override void InitView()
        {
            base.InitView();

            this.trian_name = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "base/trian_name");
            this.record_time = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "base/record_time");

            this.mFangAnText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "FangAnText");
            this.mLingMinDuText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "mLingMinDuText");
            this.mPingJunZhengText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "PingJunZhengText");

            this.mJingPianZheng = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "JingPianTitleTextZheng");
            this.mJingPianFu = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "JingPianTitleTextFu");

            this.mKaiShiZheng = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "KaiShiTitleTextZheng");
            this.mKaiShiFu = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "KaiShiTitleTextFu");

            this.mJieShuZheng = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "JieShuTitleTextZheng");
            this.mJieShuZhengArrow =
                GameObjectTool.GetChildUIScript<Image>(this.Root, "JieShuTitleTextZheng/Arrow");
            this.mJieShuFu = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "JieShuTitleTextFu");
            this.mJieShuFuArrow = GameObjectTool.GetChildUIScript<Image>(this.Root, "JieShuTitleTextFu/Arrow");

            this.mFangJingZheng = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "FangJingTitleTextZheng");
            this.mFangJingZhengArrow =
                GameObjectTool.GetChildUIScript<Image>(this.Root, "FangJingTitleTextZheng/Arrow");
            this.mFangJingFu = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "FangJingTitleTextFu");
            this.mFangJingFuArrow = GameObjectTool.GetChildUIScript<Image>(this.Root, "FangJingTitleTextFu/Arrow");

            this.mZhengQueLvZheng =
                GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "ZhengQueLvTitleTextZheng");
            this.mZhengQueLvFu = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(this.Root, "ZhengQueLvTitleTextFu");
        }

        public override void InitData()
        {
            base.InitData();

            // The base helper picks the title from the train type and eye; see
            // GetTrainKindNameByTrainType for the accepted ranges.
            this.trian_name.SetText(this.GetTrainKindNameByTrainType(this.ItemModel.MJsfkTrainInfo.Traintype,
                this.ItemModel.MJsfkTrainInfo.EyeNMT));
            this.record_time.SetText(Tool.GetDateStr(this.ItemModel.MJsfkTrainInfo.Createtime,
                "yyyy/MM/dd  HH:mm:ss"));

            // Both times are divided by 60 to show minutes. E.g. Sumtime 1800 and Traintime 90
            // give "30/1.5分钟", since "0.##" drops trailing zeros.
            this.mFangAnText.SetText(string.Format("{0}/{1}分钟", this.ItemModel.MJsfkTrainInfo.Sumtime / 60,
                (this.ItemModel.MJsfkTrainInfo.Traintime / 60f).ToString("0.##")));
            // Zero is treated as no measurement and shown as " - ". Any other value gets a "cpm"
            // suffix, e.g. 30 gives "30cpm".
            this.mLingMinDuText.SetText(this.ItemModel.MJsfkTjTrainInfo.Averageperiod == 0
                ? " - "
                : this.ItemModel.MJsfkTjTrainInfo.Averageperiod + "cpm");
            this.mPingJunZhengText.SetText(this.ItemModel.MJsfkTrainInfo.Score.ToString());

            // Each eye's value indexes mGlassType, so a value outside 0 to 11 throws here. E.g.
            // right 3 and left 2 give "R:+1.50D/L:-1.50D".
            this.mJingPianZheng.SetText("R:" + this.mGlassType[this.ItemModel.MJsfkTjTrainInfo.Rightposmirror] +
                                        "/L:" + this.mGlassType[this.ItemModel.MJsfkTjTrainInfo.Leftposmirror]);
            this.mJingPianFu.SetText("R:" + this.mGlassType[this.ItemModel.MJsfkTjTrainInfo.Rightnegmirror] +
                                     "/L:" + this.mGlassType[this.ItemModel.MJsfkTjTrainInfo.Leftnegmirror]);

            // The starting sizes go through ESizes, whereas the ending sizes below are printed as
            // raw numbers.
            this.mKaiShiZheng.SetText(this.ESizes[this.ItemModel.MJsfkTjTrainInfo.PosOriPicSize]);
            this.mKaiShiFu.SetText(this.ESizes[this.ItemModel.MJsfkTjTrainInfo.NegOriPicSize]);

            this.mJieShuZheng.SetText(this.ItemModel.MJsfkTjTrainInfo.PosPicSize.ToString());
            this.mJieShuFu.SetText(this.ItemModel.MJsfkTjTrainInfo.NegPicSize.ToString());

            // Relax and Nervous are already strings and are shown unchanged.
            this.mFangJingZheng.SetText(this.ItemModel.MJsfkTjTrainInfo.Relax);
            this.mFangJingFu.SetText(this.ItemModel.MJsfkTjTrainInfo.Nervous);

            // A blank or missing accuracy shows "0%". Otherwise the stored fraction is scaled by
            // 100, e.g. "0.8567" becomes "85.67 %"; only this branch puts a space before the sign.
            if (string.IsNullOrWhiteSpace(this.ItemModel.MJsfkTjTrainInfo.PosAccuracy))
                this.mZhengQueLvZheng.SetText(0.ToString("0.##") + "%");
            else
                this.mZhengQueLvZheng.SetText((float.Parse(this.ItemModel.MJsfkTjTrainInfo.PosAccuracy) * 100)
                    .ToString("0.##") + " %");

            // The Fu accuracy comes from NegAccuracy and is handled the same way.
            if (string.IsNullOrWhiteSpace(this.ItemModel.MJsfkTjTrainInfo.NegAccuracy))
                this.mZhengQueLvFu.SetText(0.ToString("0.##") + "%");
            else
                this.mZhengQueLvFu.SetText((float.Parse(this.ItemModel.MJsfkTjTrainInfo.NegAccuracy) * 100)
                    .ToString("0.##") + " %");
        }
    }
}
