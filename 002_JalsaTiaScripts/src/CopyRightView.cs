using UnityEngine;
using UnityEngine.UI;
using IxriTro;
using TMPro;

namespace JalsaTia.Scripts
{
    // 版权声明页面
    class CopyRightView : BasePanelAdapter
    {
        private TextMeshProUGUI mContent;

        public static string PanelName
        {
            get
            {
                return "PANEL_COPYRIGHT_VIEW";
            }
        }

        public CopyRightView()
        {
            panelType = EPanelType.WindowPanel;
            panelLevel = EPanelLevel.panel_UIRoot_JinShenPingGu;
            SetPanelPrefabPath("UI/PersonalCenter/CopyRight/CopyRightPanel_new");
        }

        public override void Init()
        {
            base.Init();
            mContent = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Content");
            // The breadcrumb is sent once, while the panel is built, so the menu shows this
            // location as soon as the panel appears.
            var data = new MenuCurPosition("个人中心><color=blue>版权声明</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, data);
        }
    }
}
