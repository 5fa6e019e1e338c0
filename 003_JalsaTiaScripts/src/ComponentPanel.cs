/*
 * A concrete panel fixed to the Component type and PanelLevel.Second level, relying on the
 * adapter's empty callbacks.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 面板组件
    /// </summary>
    public class ComponentPanel : BasePanelAdapter
    {
        #region 成员变量
        #endregion

        public ComponentPanel()
        {
            panelType = EPanelType.Component;
            panelLevel = PanelLevel.Second;
        }
    }
}
