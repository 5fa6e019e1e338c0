/*
 * Shows one image or video attachment as a thumbnail in a parent grid, and lets the user hide it
 * or open it in a detail view. The constructor clones a shared prefab under the parent, fills the
 * widget references, wires the buttons and then calls SetData, which positions the item and
 * chooses how to load it. New attachments (IsApply) get generated upload names and a preview read
 * straight from the device path. Existing ones are read from the data directory; if that copy is
 * missing or unreadable, they are first downloaded over SFTP.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using UPLoadSFTP;

namespace JalsaTia.Scripts
{
    public class ImgOrVideoItem : IPanel, IDisposable
    {
        /// <summary>
        /// One prefab, loaded from Resources on first use and shared by all instances; each item
        /// instantiates its own copy of it.
        /// </summary>
        private static GameObject copyGo;
        private RawImage mRawImage;
        private GameObject mVideoIcon;
        private Button mDeleteBtn;
        private Button mImgBtn;
        /// <summary>
        /// Created on this item's first network load and reused for any later download by the same
        /// item.
        /// </summary>
        private SFTPHelper sftpHelper;
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        public string FileName { get; set; }

        public string LocalPath { get; set; }

        public bool IsVideo { get; set; }

        public bool IsApply { get; set; }

        public Texture2D Thumbnail { get; set; }

        public string ThumbnailFileName { get; set; }


        /// <summary>
        /// Detail view for this item; it is built on the first click and reused with fresh data on
        /// later clicks.
        /// </summary>
        private CasesInfoItem mCasesInfoItem;

        public ImgOrVideoItem(GameObject parent, string path, bool isVideo, bool isApply)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/CreateUser/ImgOrVideoItem");
            }
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);

            // Init must run before InitEvent and SetData, because both use the widget references
            // that Init fills.
            Init();
            InitEvent();
            OnShow();

            SetData(path, isVideo, isApply);
        }

        /// <summary>
        /// Builds the user ID, a millisecond timestamp and a random number from 1000 to 9998 (the
        /// int upper bound of Random.Range is exclusive). It appends either "_t.jpg" for the
        /// thumbnail or the extension of LocalPath, such as ".mp4". LocalPath must already be set,
        /// which is why SetData assigns it before calling this.
        /// </summary>
        private string CreateFileName(bool isThumbnail)
        {
            String fileName = SQSingleton<UserManager>.Instance.UserID.ToString()
                + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff")
                + "_" + UnityEngine.Random.Range(1000, 9999);

            var extension = Path.GetExtension(LocalPath);
            if (isThumbnail)
            {
                return fileName + "_t.jpg";
            }
            else
            {
                return fileName + extension;
            }
        }

        public void SetData(string path, bool isVideo, bool isApply)
        {
            // Places the item second to last among the parent's children, so the parent's last
            // child stays at the end. For example, with 5 children the item moves to index 3.
            Root.transform.SetSiblingIndex(Parent.transform.childCount - 2);
            LocalPath = path;
            IsVideo = isVideo;
            IsApply = isApply;
            // Only new attachments get upload names; existing ones keep whatever FileName and
            // ThumbnailFileName already hold.
            if (IsApply)
            {
                FileName = CreateFileName(false);
                ThumbnailFileName = CreateFileName(true);
            }
            RefreshView();
        }

        public void Init()
        {
            mRawImage = Root.GetComponent<RawImage>();
            mImgBtn = Root.GetComponent<Button>();
            mVideoIcon = GameObjectTool.FindChildObj(Root, "video");
            mDeleteBtn = GameObjectTool.GetChildUIScript<Button>(Root, "close");
        }

        public void InitEvent()
        {
            mDeleteBtn.onClick.AddListener(OnDelete);
            mImgBtn.onClick.AddListener(OnImgClick);
        }

        public void OnShow()
        {
        }

        private void RefreshView()
        {
            Texture2D texture;
            if (IsApply)//新增的图片或者视频
            {
                Root.SetActive(true);
                this.mVideoIcon.SetActive(IsVideo);
                mDeleteBtn.gameObject.SetActive(true);

                // Both loaders cap the preview at 256 pixels.
                if (IsVideo)
                {
                   
                    texture = NativeGallery.GetVideoThumbnail(LocalPath, 256, -1d, false);
                }
                else
                {
                    texture = NativeGallery.LoadImageAtPath(LocalPath, 256, false);
                }

                // If the load fails, the item stays visible with no new texture and Thumbnail is
                // left unset.
                if (texture == null)
                {
                    Logger.LogError("Couldn't load texture from " + LocalPath);
                    return;
                }

                this.mRawImage.texture = texture;
                Thumbnail = texture;
                return;
            }

            Root.SetActive(true);
            this.mVideoIcon.SetActive(IsVideo);
            // Existing attachments get no close button, so only newly added ones can be hidden
            // through OnDelete.
            mDeleteBtn.gameObject.SetActive(false);

            // LocalPath is treated as relative here: it is appended to the data directory for the
            // cached copy, and LoadPicFromNet appends it to the remote root.
            String localFile = GameConfig.BaseDataPath + LocalPath;
            if (File.Exists(localFile))
            {
                texture = NativeGallery.LoadImageAtPath(localFile, 256);
               
                // An unreadable cached file falls back to downloading it again to the same local
                // path.
                if (texture == null)
                {
                    Logger.LogError("本地文件异常！！");

                    LoadPicFromNet();

                    return;
                }

                this.mRawImage.texture = texture;
            }
            else
            {
                LoadPicFromNet();
            }
        }

        /// <summary>
        /// Downloads the remote file to the same local path that RefreshView checked, then loads it
        /// from there. The texture is read right after Get returns, so it depends on Get having
        /// written the file by then.
        /// </summary>
        private void LoadPicFromNet()
        {

            // Without the after-sales server configuration there is nothing to fetch from, and the
            // thumbnail stays empty.
            if (GameConfig.AfterSalesUrlConfig == null)
            {
                Logger.LogError("售后地址配置异常！！");
                return;
            }

            string localFile = GameConfig.BaseDataPath + LocalPath;
            String remoteFile = GameConfig.AfterSalesUrlConfig.RootPath + LocalPath;

            if (sftpHelper == null)
            {
                sftpHelper = new SFTPHelper(GameConfig.AfterSalesUrlConfig.IP, GameConfig.AfterSalesUrlConfig.Port, GameConfig.AfterSalesUrlConfig.User,
                    GameConfig.AfterSalesUrlConfig.Password);
            }
            sftpHelper.Connect();
            sftpHelper.Get(remoteFile, localFile);
            sftpHelper.Disconnect();

            Texture2D texture = NativeGallery.LoadImageAtPath(GameConfig.BaseDataPath + LocalPath, 256);

            this.mRawImage.texture = texture;

            Logger.Log("设置图片==============================》完成");
        }

        private void OnDelete()
        {
            // Hides the item rather than destroying it, so Root stays under the parent; the
            // parent's last child is then made visible again.
            Root.SetActive(false);
            Parent.transform.GetChild(Parent.transform.childCount - 1).gameObject.SetActive(true);
        }

        private void OnImgClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("OnImgClick==============================>");

            // The first click builds the detail view under the parent's parent; later clicks
            // refresh that same view with this item's path.
            if (mCasesInfoItem == null)
            {
                mCasesInfoItem = new CasesInfoItem(Parent.transform.parent.gameObject, this.LocalPath, true);
                return;
            }

            mCasesInfoItem.SetData(this.LocalPath, true);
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
