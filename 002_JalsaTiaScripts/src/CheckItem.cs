/*
 * Describes one selectable check as a model object and holds the lookup tables that turn a numeric
 * check type into a display name and icon names. CheckItem stores the check's id, title, icons,
 * sort key, selection state and a PeopleCheckArg. Its predicates classify the id so views can
 * decide things such as whether a settings button applies. CheckManagerConst's three arrays are
 * parallel and read by the same index, so an entry added to one must be added at the same position
 * in the other two.
 */
using UnityEngine;
using TMPro;
using Google.Protobuf;
using UnityEngine.UI;
using IxriTro.Check;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Mutable model shared with CheckItemView, which writes IsSelect back into it whenever its
    /// toggle changes; Id can only change again through ChangeData.
    /// </summary>
    public class CheckItem
    {
        public SubCheckEnum.CHECK_TYPE Id { get; private set; }
        public string Title { get; set; }
        public bool IsSelect { get; set; }
        public Sprite Icon { get; set; }
        public Sprite IconGray { get; set; }
        public int Sort { get; set; }
        public bool IsStartCheck { get; set; }
        public PeopleCheckArg OurPeopleCheckArg { get; set; }

        /// <summary>
        /// IconGray is not a constructor parameter and stays null until ChangeData assigns it.
        /// </summary>
        public CheckItem(SubCheckEnum.CHECK_TYPE id, bool isSelect, Sprite icon,
                         string title, int sort, bool isStartCheck, PeopleCheckArg ourPeopleCheckArg)
        {
            Id = id;
            IsSelect = isSelect;
            Icon = icon;
            Title = title;
            Sort = sort;
            IsStartCheck = isStartCheck;
            OurPeopleCheckArg = ourPeopleCheckArg;
        }

        /// <summary>
        /// Overwrites every property including IconGray, so an existing item can be rebound to a
        /// different check without creating a new object.
        /// </summary>
        public void ChangeData(SubCheckEnum.CHECK_TYPE id, bool isSelect, Sprite icon, Sprite iconGray,
                               string title, int sort, bool isStartCheck, PeopleCheckArg ourPeopleCheckArg)
        {
            Id = id;
            IsSelect = isSelect;
            Icon = icon;
            IconGray = iconGray;
            Title = title;
            Sort = sort;
            IsStartCheck = isStartCheck;
            OurPeopleCheckArg = ourPeopleCheckArg;
        }
        /// <summary>
        /// Replaces only the argument object and leaves id, selection and icons untouched; a null
        /// argument makes CheckItemView's settings click show an error tip instead of opening the
        /// settings view.
        /// </summary>
        public void RefreshOurPeopleCheckArg(PeopleCheckArg ourPeopleCheckArg)
        {
            this.OurPeopleCheckArg = ourPeopleCheckArg;
        }

        /// <summary>
        /// Returns false whenever IsStartCheck is false, whatever the Id; otherwise true only for
        /// the twelve ids listed. CheckItemView uses this to show or hide its Setting button, e.g.
        /// a TITMUS item with IsStartCheck false gets no button, while the same item with
        /// IsStartCheck true gets one.
        /// </summary>
        public bool IsNeedSetting() //是否有检查设置项
        {
            if (!IsStartCheck)
            {
                return false;
            }
            return Id == SubCheckEnum.CHECK_TYPE.JUSANLINMIN || Id == SubCheckEnum.CHECK_TYPE.LITISHI || Id == SubCheckEnum.CHECK_TYPE.RONGHE || Id == SubCheckEnum.CHECK_TYPE.DUIBIMINGANDU || Id == SubCheckEnum.CHECK_TYPE.TIAOJIE_ZUO || Id == SubCheckEnum.CHECK_TYPE.TIAOJIE_YOU || Id == SubCheckEnum.CHECK_TYPE.TIAOJIE_SHUAN || Id == SubCheckEnum.CHECK_TYPE.YANWEI || Id == SubCheckEnum.CHECK_TYPE.WORTH_4D || Id == SubCheckEnum.CHECK_TYPE.TITMUS || Id == SubCheckEnum.CHECK_TYPE.TVPS || Id == SubCheckEnum.CHECK_TYPE.MULTIPOINT;
        }
        /// <summary>
        /// True for the three TIAOJIE ids (ZUO, YOU, SHUAN); unlike IsNeedSetting it does not look
        /// at IsStartCheck.
        /// </summary>
        public bool IsAdjustCkeck()
        {
            return Id == SubCheckEnum.CHECK_TYPE.TIAOJIE_ZUO || Id == SubCheckEnum.CHECK_TYPE.TIAOJIE_YOU || Id == SubCheckEnum.CHECK_TYPE.TIAOJIE_SHUAN;
        }
        /// <summary>
        /// This and the single-id predicates below test Id alone and ignore IsStartCheck.
        /// </summary>
        public bool IsVergenceSensitivityCheck() {
            return Id == SubCheckEnum.CHECK_TYPE.JUSANLINMIN;
        }
        public bool IsEyePosition() {
            return Id == SubCheckEnum.CHECK_TYPE.YANWEI;
        }
        public bool IsSimultaneousVision() {
            return Id == SubCheckEnum.CHECK_TYPE.WORTH_4D;
        }
        public bool IsTitmusCheck() {
            return Id == SubCheckEnum.CHECK_TYPE.TITMUS;
        }
        public bool IsBlendCheck() {
            return Id == SubCheckEnum.CHECK_TYPE.RONGHE;
        }
        public bool IsStereopsisDetection() {
            return Id == SubCheckEnum.CHECK_TYPE.LITISHI;
        }
        public bool IsTVPSCheck() {
            return Id == SubCheckEnum.CHECK_TYPE.TVPS;
        }
        public bool IsMultiPointCheck() {
            return Id == SubCheckEnum.CHECK_TYPE.MULTIPOINT;
        }
        public bool IsStereopsisCheck() {
            return Id == SubCheckEnum.CHECK_TYPE.LITISHI;
        }
        public bool IsContratSensitivityCheck() {
            return Id == SubCheckEnum.CHECK_TYPE.DUIBIMINGANDU;
        }
    }

    public class CheckManagerConst
    {
        public CheckManagerConst() { }

        /// <summary>
        /// Indexed by check type number: entry 0 is a placeholder and indices 1 to 28 hold display
        /// names, some with embedded newlines that split them over two label lines.
        /// CheckItemTagView indexes it with a record's Checktype, so a value outside 0 to 28 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static readonly string[] CHECK_TYPE_NAME = new string[] { "--", "worth4点检查", "眼位检查", "融合检查", "随机点立体视检查", "动态立体视\n信噪比检查", "不等像检查", "对比敏感度检查", "色觉检查", "注视检查", "扫视检查",
            "跟随检查", "阅读能力\n综合检查", "调节灵敏度\n检查(左眼)","调节灵敏度\n检查(右眼)","调节灵敏度\n检查(双眼)","聚散灵敏度检查",
            "判别能力检查","记忆能力检查","分辨能力检查", "复制能力检查", "视觉轮廓检查", "空间方向检查","精细能力检查","周边大范围立体视检查", "动态立体视检查", "titmus检查", "视觉感知检查", "静态知觉视轴多点定位检查"};

        /// <summary>
        /// Icon resource names in the same order as CHECK_TYPE_NAME, 29 entries with an empty
        /// placeholder at index 0.
        /// </summary>
        public static readonly string[] CHECK_TYPE_IMG = new string[]{"","worth4","yanwei", "ronghe", "litishi", "xinzaobi", "budengxiang", "duibimingandu", "sejue", "zhushi", "saoshi",
            "gensui", "yuedunengli", "tiaojie_zuo", "tiaojie_you", "tiaojie_shuang","jusanlinmin","panbie", "jiyi","fenbian","fuzhi","shijuelunkuo","kongjianfangxiang", "jinxi", "zhoubiandafanwei", "dongtailitishi", "titmus", "shijueganzhinengli", "jingtaizhijuezhou"};
        /// <summary>
        /// Gray icon names, each formed by appending _no to the matching CHECK_TYPE_IMG entry, e.g.
        /// index 3 ronghe becomes ronghe_no.
        /// </summary>
        public static readonly string[] CHECK_TYPE_IMG_GRAY = new string[]{"","worth4_no", "yanwei_no", "ronghe_no", "litishi_no", "xinzaobi_no", "budengxiang_no", "duibimingandu_no", "sejue_no", "zhushi_no", "saoshi_no",
            "gensui_no", "yuedunengli_no", "tiaojie_zuo_no", "tiaojie_you_no", "tiaojie_shuang_no","jusanlinmin_no","panbie_no", "jiyi_no","fenbian_no","fuzhi_no","shijuelunkuo_no","kongjianfangxiang_no", "jinxi_no", "zhoubiandafanwei_no", "dongtailitishi_no", "titmus_no", "shijueganzhinengli_no", "jingtaizhijuezhou_no"};
    }
}
