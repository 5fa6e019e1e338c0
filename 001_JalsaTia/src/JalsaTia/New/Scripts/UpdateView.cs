using System;
using JalsaTia.Scripts;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.New.Scripts
{
    /// <summary>
    /// Tells of a newer version of the program on the server; its button goes on into the game.
    /// </summary>
    public class UpdateView : VSingleton<UpdateView>
    {
        private GameObject mRoot;

        public void Show(VersionConfig config, Action onContinue)
        {
            if (mRoot == null)
            {
                mRoot = ResTool.Load<GameObject>(UIPanelPrefabPathConfig.UI_PANEL_UPDATE);
                mRoot.SetParentAndReset(gameObject);
            }
            mRoot.SetActive(true);
            mRoot.GetChildUIScript<TextMeshProUGUI>("Version").SetText("发现新版本：" + config.Config.Apk.AppVersionCode);
            var button = mRoot.GetChildUIScript<Button>("SureBtn");
            button.onClick.RemoveAllListeners();
            button.onClick.AddListener(() =>
            {
                mRoot.SetActive(false);
                onContinue?.Invoke();
            });
        }
    }
}
