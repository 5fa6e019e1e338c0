using System;
using JalsaTia.Scripts;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.New.Scripts
{
    /// <summary>
    /// The dialog of the version check, shown before the game's UI exists: a title, a message and
    /// up to two buttons. A button hides the dialog, then runs its action.
    /// </summary>
    public class UpdateTipView : VSingleton<UpdateTipView>
    {
        private GameObject mRoot;

        public void Show(string title, string msg, Action sureAct, Action cancelAct, string sureText, string cancelText)
        {
            if (mRoot == null)
            {
                mRoot = ResTool.Load<GameObject>("UI/Update/UpdateTipPanel");
                mRoot.SetParentAndReset(gameObject);
            }
            mRoot.SetActive(true);
            mRoot.GetChildUIScript<TextMeshProUGUI>("Title").SetText(title);
            mRoot.GetChildUIScript<TextMeshProUGUI>("Content").SetText(msg);
            SetButton("SureBtn", sureText, sureAct);
            SetButton("CancelBtn", cancelText, cancelAct);
            mRoot.FindChildObj("CancelBtn").SetActive(cancelAct != null);
        }

        private void SetButton(string path, string text, Action act)
        {
            mRoot.GetChildUIScript<TextMeshProUGUI>(path + "/Text").SetText(text);
            var button = mRoot.GetChildUIScript<Button>(path);
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() =>
            {
                mRoot.SetActive(false);
                act?.Invoke();
            });
        }
    }
}
