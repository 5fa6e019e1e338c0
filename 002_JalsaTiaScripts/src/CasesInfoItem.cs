/*
 * Shows one case image at full size as an overlay, built from a prefab that is loaded once and
 * shared by every instance. The constructor places the copy under a parent, stretches it to fill
 * that parent and wires the click. It then calls SetData, which stores the file name and source
 * flag and reloads the picture. The picture comes from disk when the file can be read; otherwise a
 * non-local name is fetched over SFTP into the base data folder and read from there. A click hides
 * the overlay, and a later SetData call shows it again.
 */
using JalsaTia.Scripts;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

using UPLoadSFTP;

namespace JalsaTia.Scripts
{
    public class CasesInfoItem : IPanel
    {
        /// <summary>
        /// Prefab cache kept static, so the Resources lookup happens only on the first construction
        /// across all instances.
        /// </summary>
        static GameObject copyGo;


        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
        RawImage mRawImage;
        Button mImgBtn;
        /// <summary>
        /// Texture on display, kept so that it can be destroyed when a different texture replaces
        /// it.
        /// </summary>
        Texture2D loadedTexture;

        public string FileName { get; set; }
        public bool IsLocal { get; set; }

        SFTPHelper sftpHelper;
        public CasesInfoItem(GameObject parent, string fileName,bool isLoacl)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/CasesInfo/CasesInfoItem");
            }
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);

            // Zero offsets make the overlay's rect match its parent's rect exactly.
            var rectTransform = Root.GetComponent<RectTransform>();
            rectTransform.offsetMin = Vector2.zero;
            rectTransform.offsetMax = Vector2.zero;


            // Init must run before SetData, because RefreshView writes to the RawImage that Init
            // looks up.
            Init();
            InitEvent();
            OnShow();
            SetData(fileName,isLoacl);
        }

        public void SetData( string fileName, bool isLoacl)
        {
      
            FileName = fileName;
            IsLocal = isLoacl;
             RefreshView();
        }

        public void Init()
        {
            mRawImage = GameObjectTool.GetChildUIScript<RawImage>(Root, "RawImage");
            mImgBtn = Root.GetComponent<Button>();
           // 确保 RawImage 上有 AspectRatioFitter 组件
            var aspectRatioFitter = mRawImage.gameObject.GetComponent<AspectRatioFitter>();
            if (aspectRatioFitter == null)
            {
                aspectRatioFitter = mRawImage.gameObject.AddComponent<AspectRatioFitter>();
            }

            // FitInParent, together with the ratio set in UpdateAspectRatio, keeps the whole image
            // inside the parent without stretching it.
            aspectRatioFitter.aspectMode = AspectRatioFitter.AspectMode.FitInParent;
        }


        public void InitEvent()
        {
            mImgBtn.onClick.AddListener(OnImgClick);
        }

        public void OnShow()
        {

        }
        internal void Hide()
        {
            Root.SetActive(false);
        }
        void RefreshView()
        {
            // Reactivates the root, because a click on the image may have hidden it earlier.
            Root.SetActive(true);

            // With IsLocal the name is used as a complete path; otherwise it is relative to
            // GameConfig.BaseDataPath.
            string selectedFilePath = IsLocal?FileName: GameConfig.BaseDataPath+ FileName;

            if (System.IO.File.Exists(selectedFilePath))
            {
                // 1024 is passed to NativeGallery as the maximum size, so larger images are scaled
                // down to that limit.
                Texture2D selectedImage = NativeGallery.LoadImageAtPath(selectedFilePath, 1024);
                if (selectedImage == null)
                {
                    Logger.LogError("本地文件异常！！");
                    LoadPicFromNet();
                    return;
                }
                SetLoadedTexture(selectedImage);
                UpdateAspectRatio(selectedImage);
            }
            else
            {
                // A missing local file has no server copy to fall back on, so only an error is
                // logged and the previous texture stays.
                if (IsLocal)
                {
                    Logger.LogError("未找到本地图片！！");
                    return;
                }
                LoadPicFromNet();
            }
        }


        /// <summary>
        /// Downloads FileName from the configured root path into the base data folder, then loads
        /// that copy. The connection is opened and closed around each download. Without a server
        /// configuration nothing is loaded.
        /// </summary>
        void LoadPicFromNet()
        {
            if (GameConfig.AfterSalesUrlConfig == null)
            {
                Logger.LogError("售后地址配置异常！！");
                return;
            }
            string localUrl = GameConfig.BaseDataPath + FileName;
            string fileTransPath = GameConfig.AfterSalesUrlConfig.RootPath + FileName;
            // The helper is created on first use with the configured address and credentials, and
            // it is reused on later downloads by this item.
            if (sftpHelper == null)
            {
                sftpHelper = new SFTPHelper(GameConfig.AfterSalesUrlConfig.IP, GameConfig.AfterSalesUrlConfig.Port, GameConfig.AfterSalesUrlConfig.User, GameConfig.AfterSalesUrlConfig.Password);
            }
            sftpHelper.Connect();
            sftpHelper.Get(fileTransPath, localUrl);
            sftpHelper.Disconnect();
            Texture2D temTexture = NativeGallery.LoadImageAtPath(GameConfig.BaseDataPath + FileName, 1024);
            SetLoadedTexture(temTexture);
            UpdateAspectRatio(temTexture);
            Logger.Log("设置图片==============================》完成");
        }

        /// <summary>
        /// Destroys the previous texture unless the new one is the same object, so repeated SetData
        /// calls do not pile up textures. A null texture clears the image.
        /// </summary>
        private void SetLoadedTexture(Texture2D texture)
        {
            if (loadedTexture != null && loadedTexture != texture)
            {
                UnityEngine.Object.Destroy(loadedTexture);
            }
            loadedTexture = texture;
            mRawImage.texture = texture;
        }

        private void UpdateAspectRatio(Texture2D texture)
        {
            if (texture == null)
            {
                return;
            }

            AspectRatioFitter aspectRatioFitter = mRawImage.gameObject.GetComponent<AspectRatioFitter>();
            if (aspectRatioFitter != null)
            {
                // The ratio is width over height; a 1920×1080 image gives about 1.78, and
                // FitInParent sizes the image to that ratio.
                aspectRatioFitter.aspectRatio = (float)texture.width / texture.height;
            }
        }

        /// <summary>
        /// Plays the button sound and only hides the overlay, so the owning CasesItem can reuse
        /// this instance on its next click.
        /// </summary>
        void OnImgClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            Hide();
        }
        public void OnHide()
        {

        }

        public void OnBack()
        {

        }

        public void OnDestroy()
        {

        }

        public bool Update()
        {
            return false;
        }
        public void Dispose()
        {

        }
    }
}
