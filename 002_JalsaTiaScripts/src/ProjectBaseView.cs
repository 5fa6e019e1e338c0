/*
 * Sets up a level 3 popup panel; its OnCorrect and OnCancel handlers have empty bodies.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using IxriTro.Record;

namespace JalsaTia.Scripts
{
    public class ProjectBaseView : BasePanelAdapter
    {
        public ProjectBaseView()
        {
            panelType = EPanelType.Popup;
            panelLevel = 3;
        }

        public void OnCorrect() {

        }

        public void OnCancel() { 
        
        }
    }
}
