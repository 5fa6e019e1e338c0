/*
 * Sets up and holds the two UI roots: the scene's existing Canvas with its child Camera, and a
 * TopCanvas loaded from resources with its TopCamera and a Bg child. Init only stores the callback
 * and starts a coroutine, so the lookup runs later and the callback fires once every field is
 * assigned. Until then the public properties are null.
 */
using System;
using System.Collections;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class UICanvasManager : VSingleton<UICanvasManager>
    {
        private GameObject mCanvasGO = null;
        private Canvas mCanvas = null;
        private GameObject mTopCanvas = null;
        private GameObject mEventSystem = null;
        private GameObject mGameRoot = null;

        private Camera mCameraCanvas = null;
        private Camera mCameraTopCanvas = null;

        // 默认层级面板背景
        private GameObject mBg = null;

        private LayerMask mCanvasLayerMask = 0;
        private LayerMask mPopCameraLayerMask = 0;

        public GameObject CanvasGO { get { return mCanvasGO; } }
        public Canvas Canvas { get { return mCanvas; } }
        public GameObject TopCanvas { get { return mTopCanvas; } }

        public Camera CameraCanvas { get { return mCameraCanvas; } }
        public Camera CameraTopCanvas { get { return mCameraTopCanvas; } }

        private Action mInitCallback;

        private void Awake()
        {
            // Keeps this manager alive across scene loads, so the cached canvases and cameras stay
            // reachable through Instance.
            DontDestroyOnLoad(gameObject);
        }

        public void Init(Action callback)
        {
            mInitCallback = callback;
            StartCoroutine(StartCreateUICanvas());
        }

        IEnumerator StartCreateUICanvas()
        {
            // Defers the lookup to the end of the current frame instead of running it inside Init.
            yield return new WaitForEndOfFrame();
            GetUICanvas();
        }

        public void GetUICanvas()
        {
            // 第一步：获取existingCanvas
            mCanvasGO = GameObject.Find("Canvas");
            // GameObject.Find only sees active objects, so an active object named Canvas must
            // exist by this point.
            mCanvas = mCanvasGO.GetComponent<Canvas>();
            mCameraCanvas = mCanvasGO.GetChildUIScript<Camera>("Camera");

            // 第二步：加载TopCanvas
            mTopCanvas = ResTool.Load<GameObject>("UI/Root/TopCanvas");
            mTopCanvas.name = "TopCanvas";
            mTopCanvas.SetParentAndReset(null);
            mCameraTopCanvas = mTopCanvas.GetChildUIScript<Camera>("TopCamera");
            mBg = mTopCanvas.FindChildObj("Bg");

            // The Bg child is shown by default each time the canvases are set up.
            SetBGVisble(true);
            InitCameraMaskLayer();


            // Invoked last, after both cameras and their masks are cached, so the callback can
            // rely on the properties.
            mInitCallback?.Invoke();
        }

        private void InitCameraMaskLayer()
        {
            // Caches each camera's culling mask as it was at setup; a camera that was not found
            // leaves its mask field at 0.
            if (mCameraCanvas != null)
            {
                mCanvasLayerMask = mCameraCanvas.cullingMask;
            }

            if (mCameraTopCanvas != null)
            {
                mPopCameraLayerMask = mCameraTopCanvas.cullingMask;
            }

        }

        public void SetBGVisble(bool isVisble)
        {
            if (mBg != null)
            {
                mBg.SetActiveSelf(isVisble);
            }
        }
    }
}
