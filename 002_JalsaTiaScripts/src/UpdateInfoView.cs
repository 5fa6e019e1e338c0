/*
 * Layout of the update info panel. Init caches the update dialog, the no-update notice and the
 * dialog's text, percent label and slider by child path under the root. Each OnShow shows the
 * dialog and hides the notice, so the panel always opens in dialog state.
 */
using JalsaTia.Scripts;
using TMPro;
using UnityEngine;

using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    internal class UpdateInfoView : BasePanelAdapter
    {
        TextMeshProUGUI mContent;
        TextMeshProUGUI mProcessPercent;
        Slider mProcessBar;
        GameObject mNoUpdate;
        GameObject mUpdateDailog;
        public static string PanelName
        {
            get { return "PANEL_UPDATEINFO_VIEW"; }
        }

        public UpdateInfoView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/PersonalCenter/UpdateInfo/UpdateInfoPanel");
        }

        public override void Init()
        {
            base.Init();
            // The child paths are relative to Root and must match the names in the prefab.
            mNoUpdate = GameObjectTool.FindChildObj(Root, "NoUpdate");
            mUpdateDailog = GameObjectTool.FindChildObj(Root, "UpdateDailog");
            mContent = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "UpdateDailog/Content");
            mProcessPercent = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "UpdateDailog/ProcessPercent");
            mProcessBar = GameObjectTool.GetChildUIScript<Slider>(Root, "UpdateDailog/Processbar");
        }
        public override void OnShow()
        {
            base.OnShow();
            // Both flags are set on every show, so any state left from an earlier display is
            // reset.
            GameObjectTool.SetActiveSelf(mUpdateDailog, true);
            GameObjectTool.SetActiveSelf(mNoUpdate, false);
        }
        public override void OnBack()
        {
            base.OnBack();
        }

        public override void OnHide()
        {
            base.OnHide();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
