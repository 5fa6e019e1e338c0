using System;
using System.Collections.Generic;
using System.Reflection;
using GlobalFunction;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>Extension methods the project's code calls on strings, types, buttons and objects.</summary>
    public static class CommonExt
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>The classes of the loaded assemblies that derive from the type.</summary>
        public static List<Type> SubTypes(this Type baseType)
        {
            var result = new List<Type>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (var type in types)
                {
                    if (type != null && type.IsSubclassOf(baseType))
                    {
                        result.Add(type);
                    }
                }
            }
            return result;
        }

        /// <summary>After each click the button stays off for the given seconds, so one tap sends one command.</summary>
        public static void AddCooldown(this Button button, float seconds)
        {
            button.onClick.AddListener(() =>
            {
                button.interactable = false;
                GTimer.SetTimeout(t => button.interactable = true, seconds);
            });
        }

        /// <summary>Disposes the object when it is disposable and gives back the empty value, for x = x.TryDispose().</summary>

        public static T TryDispose<T>(this T obj)
        {
            (obj as IDisposable)?.Dispose();
            return default(T);
        }
    }

    /// <summary>The system-wide state behind the panels: counts back presses since the last panel was shown.</summary>
    public class GameSystem : SQSingleton<GameSystem>
    {
        private int mBackCount;

        public void ResetBackCount()
        {
            mBackCount = 0;
        }

    }

    /// <summary>Settings of the connection to the clinic server.</summary>
    public static class FoundationConfig
    {
        /// <summary>True once the user has logged in: a lost connection is then reconnected.</summary>
        public static bool IsConnectedIn { get; private set; }

        public static void SetIsConnectedIn(bool value)
        {
            IsConnectedIn = value;
        }
    }

    /// <summary>What GameTool.GetDeviceInfo reports of this machine.</summary>
    public class DeviceInfo
    {
        public string platform;
        public string deviceModel;
        public string versionInfo;
    }
}
