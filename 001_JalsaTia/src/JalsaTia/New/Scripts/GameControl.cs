using System.Collections;
using System.Collections.Generic;
using GlobalFunction;
using JalsaTia.New.Scripts;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// The start component of the first scene: opens the log, starts the version check (which
    /// then enters the game), ticks GTimer every frame, runs the UI's named coroutines, and closes
    /// the log when the program quits.
    /// </summary>
    public class GameControl : VSingleton<GameControl>
    {
        private readonly Dictionary<string, Coroutine> mCoroutines = new Dictionary<string, Coroutine>();

        private void Awake()
        {
            mInstance = this;
            DontDestroyOnLoad(gameObject);
            LoggerTool.Open();
        }

        private void Start()
        {
            VersionCtr.Instance.Init();
        }

        private void Update()
        {
            GTimer.Update(Time.deltaTime);
        }

        private void OnApplicationQuit()
        {
            LoggerTool.Close();
        }

        /// <summary>Starts the coroutine; a named one replaces the running one of that name.</summary>
        public void UIStartCoroutine(string name, IEnumerator routine)
        {
            if (string.IsNullOrEmpty(name))
            {
                StartCoroutine(routine);
                return;
            }
            UIStopCoroutine(name);
            mCoroutines[name] = StartCoroutine(routine);
        }

        public void UIStopCoroutine(string name)
        {
            if (name != null && mCoroutines.TryGetValue(name, out var coroutine))
            {
                mCoroutines.Remove(name);
                if (coroutine != null)
                {
                    StopCoroutine(coroutine);
                }
            }
        }

        public void AppQuit()
        {
            Application.Quit();
        }
    }
}
