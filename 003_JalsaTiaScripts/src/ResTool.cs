/*
 * Loads assets from Resources. Load returns an instantiated copy, while LoadNoInstantiate returns
 * the asset itself. Each comes in a synchronous form and in an asynchronous form that uses
 * LoadAsync and hands the result to an optional callback on completion. GetResPath returns the
 * path unchanged.
 */
using UnityEngine;
using System;
namespace JalsaTia.Scripts
{
    public static class ResTool
    {
        public static string GetResPath(string path, string suffix = "")
        {
            return path;
        }
        public static T Load<T>(string pathName) where T : UnityEngine.Object
        {
            Logger.Log("Load pathName:" + pathName);
            // Instantiating keeps changes to the returned object off the loaded asset;
            // BasePanel.ShowPanel depends on this.
            return GameObject.Instantiate<T>(LoadNoInstantiate<T>(pathName));
        }
        public static T LoadNoInstantiate<T>(string pathName) where T : UnityEngine.Object
        {
            return Resources.Load<T>(pathName);
        }

        public static void Load<T>(string pathName, Action<T> callback = null) where T : UnityEngine.Object
        {
            var req = Resources.LoadAsync<T>(pathName);
            // The handler runs when the async load finishes. The loaded asset is instantiated
            // before the callback receives it.
            req.completed += (operation) =>
            {
                var resourceRequest = (ResourceRequest)operation;
                var prefab = GameObject.Instantiate(req.asset as T);
                callback?.Invoke(prefab);
            };
        }

        public static void LoadNoInstantiate<T>(string pathName, Action<T> callback = null) where T : UnityEngine.Object
        {
            var req = Resources.LoadAsync<T>(pathName);
            req.completed += (operation) =>
            {
                var resourceRequest = (ResourceRequest)operation;
                // Hands over the loaded asset itself, cast to T, without making a copy.
                var prefab = req.asset as T;
                callback?.Invoke(prefab);
            };
        }
    }
}
