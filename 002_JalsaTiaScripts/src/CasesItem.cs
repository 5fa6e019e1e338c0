/*
 * Shows one thumbnail in the case grid and opens the full-size image when clicked. The thumbnail
 * is read from the base data folder, and when it is missing or does not decode it is downloaded
 * over SFTP first. The first click creates a CasesInfoItem for the content file under the grid's
 * parent; later clicks pass the file name to that same viewer again. The prefab is loaded once and
 * shared by every instance.
 */
using JalsaTia.Scripts;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

using UPLoadSFTP;

namespace JalsaTia.Scripts
{
    public class CasesItem : IPanel
    {
        /// <summary>
        /// Static, so the Resources lookup happens only on the first construction.
        /// </summary>
        static GameObject copyGo;


        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
        RawImage mRawImage;
        Button mImgBtn;

        public string FileName { get; set; }
        public string ThumbnailFileName { get; set; }

        SFTPHelper sftpHelper;
        /// <summary>
        /// Full-size viewer for this item, created on the first click and reused after that.
        /// </summary>
        CasesInfoItem mCasesInfoItem;
        public CasesItem(GameObject parent, string fileName, string thumbnailFileName)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/CasesInfo/CasesItem");
            }
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);

            Init();
            InitEvent();
            OnShow();
            SetData(fileName, thumbnailFileName);
        }

        public void SetData(string fileName, string thumbnailFileName)
        {

            FileName = fileName;
            ThumbnailFileName = thumbnailFileName;
            RefreshView();
        }

        public void Init()
        {
            // The RawImage and the Button sit on the item's root, unlike the viewer, which finds
            // its RawImage in a child.
            mRawImage = Root.GetComponent<RawImage>();
            mImgBtn = Root.GetComponent<Button>();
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
            // Reactivates the item, because CasesInfoView hides surplus items and later reloads
            // them through SetData.
            Root.SetActive(true);

            // Thumbnail names are always taken relative to the base data folder; there is no
            // local-path case here.
            string selectedFilePath = GameConfig.BaseDataPath + ThumbnailFileName;

            if (System.IO.File.Exists(selectedFilePath))
            {
                // 256 is passed as the maximum size, so thumbnails are scaled down to that limit.
                Texture2D selectedImage = NativeGallery.LoadImageAtPath(selectedFilePath, 256);
                if (selectedImage == null)
                {
                    Logger.LogError("本地文件异常！！");
                    LoadPicFromNet();
                    return;
                }
                mRawImage.texture = selectedImage;
            }
            else
            {
                LoadPicFromNet();
            }
        }


        /// <summary>
        /// Downloads only the thumbnail; the content file is fetched by CasesInfoItem when the
        /// viewer opens. Without a server configuration the image is left as it was.
        /// </summary>
        void LoadPicFromNet()
        {
            if (GameConfig.AfterSalesUrlConfig == null)
            {
                Logger.LogError("售后地址配置异常！！");
                return;
            }
            string localUrl = GameConfig.BaseDataPath + ThumbnailFileName;
            string fileTransPath = GameConfig.AfterSalesUrlConfig.RootPath + ThumbnailFileName;
            if (sftpHelper == null)
            {
                // Created lazily and reused for later downloads by this item.
                sftpHelper = new SFTPHelper(GameConfig.AfterSalesUrlConfig.IP, GameConfig.AfterSalesUrlConfig.Port, GameConfig.AfterSalesUrlConfig.User, GameConfig.AfterSalesUrlConfig.Password);
            }
            sftpHelper.Connect();
            sftpHelper.Get(fileTransPath, localUrl);
            sftpHelper.Disconnect();
            Texture2D temTexture = NativeGallery.LoadImageAtPath(GameConfig.BaseDataPath + ThumbnailFileName, 256);
            mRawImage.texture = temTexture;
            Logger.Log("设置图片==============================》完成");
        }

        void OnImgClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            if (mCasesInfoItem==null)
            {
                // The viewer goes under the grid's parent, so it covers the area that holds the
                // grid rather than one cell. The false flag makes it resolve the name under the
                // base data folder and download it when missing.
                mCasesInfoItem = new CasesInfoItem(Parent.transform.parent.gameObject, FileName,false);
            }
            else
            {
                mCasesInfoItem.SetData(FileName, false);
            }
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
