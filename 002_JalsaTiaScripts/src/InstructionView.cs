/*
 * Instruction panel that, as it initialises, announces its place in the menu so a breadcrumb can
 * show it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class InstructionView : BasePanelAdapter
    {
        public static string PanelName
        {
            get { return "PANEL_INSTRUCTION_VIEW"; }
        }

        public InstructionView()
        {
            panelType = EPanelType.INDEPENDENCE;
            panelLevel = 3;
            SetPanelPrefabPath("UI/PersonalCenter/Instruction/InstructionPanel_new");
        }

        public override void Init()
        {
            base.Init();

            // The position text contains a TextMeshPro rich-text colour tag, which marks the
            // current page in blue.
            MenuCurPosition posTest = new MenuCurPosition("个人中心><color=blue>产品说明</color>");
            PanelEventsCenter.sNotifier.DispatchCmd(PanelEvents.PANEL_MENU_CUR_POSITION, posTest);

        }
    }
}
