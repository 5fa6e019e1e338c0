/*
 * Lets the user pick up to ten local images, checks them, and uploads them with a request
 * describing the person and the case. Picked paths go from the file dialog through
 * HandleMultiplePaths and SelectCaseImgCallback into pooled ImgOrVideoItem entries under
 * mCasesRoot, reusing an inactive item before creating a new one. On upload, ExecuteUpload writes
 * thumbnails and copies files into GameConfig.BaseDataPath, and fills upImgOrVideoPathDic and
 * mRequestData. It then starts a thread running UpLoadImgOrVideo, which sends the files over SFTP
 * and sends the network request only if that succeeds. Failures are posted back through the
 * captured SynchronizationContext, and ShowUpCasesResult replaces the editing controls with a
 * result image and text.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using IxriTro.Account;
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    internal class UpCasesView : BasePanelAdapter
    {
        /// <summary>
        /// Cap on active items; HandleMultiplePaths, IsCanAddCase and OnAddCasesClick all compare
        /// against it through GetActiveItemCount.
        /// </summary>
        private const int MAX_COUNT = 10;
        private Button addCasesbtn;
        private Button upCasesbtn;
        private GameObject mCasesRoot;
        private Image upStateImg;
        private TextMeshProUGUI upStateText;
        /// <summary>
        /// A Time.realtimeSinceStartup value; ApplyCases ignores upload clicks until this time
        /// passes, and ExecuteUpload sets it five seconds ahead.
        /// </summary>
        private float btnCd;
        private NewCheckPeople mCurData;
        private IxriTro.Record.CheckListItem mCurData_New;
        private UPLoadSFTP.SFTPHelper sftpHelper;
        /// <summary>
        /// Maps each local file path to its remote destination under AfterSalesUrlConfig.RootPath;
        /// ExecuteUpload fills it on the main thread and the upload thread reads it.
        /// </summary>
        private Dictionary<string, string> upImgOrVideoPathDic;
        private List<ImgOrVideoItem> mImgOrVideoItems;
        private CaseImagesUp mRequestData;
        /// <summary>
        /// Captured in ExecuteUpload so the upload thread can post UI updates back to the thread
        /// that started it.
        /// </summary>
        private SynchronizationContext mMainContext;

        public static string PanelName => "PANEL_UP_CASES_VIEW";

        public UpCasesView()
        {
            base.panelType = EPanelType.Normal;
            base.panelLevel = 3;
            SetPanelPrefabPath("UI/UserManager/UpCases/UpCasesPanel_new");
        }

        public override void Init()
        {
            base.Init();
            addCasesbtn = GameObjectTool.GetChildUIScript<Button>(Root, "AddBtn");
            upCasesbtn = GameObjectTool.GetChildUIScript<Button>(Root, "UpButton");
            mCasesRoot = GameObjectTool.FindChildObj(Root, "AddCasesGrid");
            upStateImg = GameObjectTool.GetChildUIScript<Image>(Root, "UpState");
            upStateText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "UpState/text");
    
        }

        public override void InitEvent()
        {
            base.InitEvent();
            addCasesbtn.onClick.AddListener(OnAddCasesClick);
            upCasesbtn.onClick.AddListener(OnUpCasesClick);
      
        }

        public override void OnShow()
        {
            base.OnShow();
            MenuCurPosition menuCurPosition = new MenuCurPosition("用户管理 > 个人信息><color=blue>上传病历</color>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", menuCurPosition);
            // Editing controls are shown again and the result image hidden, because
            // ShowUpCasesResult hides them after an earlier upload.
            addCasesbtn.gameObject.SetActive(true);
            upCasesbtn.gameObject.SetActive(true);
            mCasesRoot.SetActive(true);
            upStateImg.gameObject.SetActive(false);
            // Only one of these casts succeeds for a given parameter; ExecuteUpload uses mCurData
            // first and falls back to mCurData_New.
            mCurData = m_params as NewCheckPeople;
            mCurData_New = m_params as IxriTro.Record.CheckListItem;
        }

 
        /// <summary>
        /// 选择图片或视频
        /// </summary>
        private void PickImageOrVideo()
        {
            // 定义文件选择对话框的筛选器
            var extensions = new[]
                { new SFB.ExtensionFilter("Image Files", "png","jpg","jpeg")};

            // 打开文件选择对话框
            string[] paths = SFB.StandaloneFileBrowser.OpenFilePanel("选择病历图片", "", extensions, true);

            // 处理选择的文件
            HandleMultiplePaths(paths);

    
        }

        /// <summary>
        /// 处理返回的图片路径
        /// </summary>
        /// <param name="paths"></param>
        private void HandleMultiplePaths(string[] paths)
        {
            // A cancelled dialog can return null or an empty array, and nothing is added then.
            if (paths == null || paths.Length == 0)
            {
                return;
            }
            int nRemain = MAX_COUNT - GetActiveItemCount();
            if (nRemain <= 0)
            {
                CommonTools.OneBtnTip("添加病历图片数量已达上限！！");
                return;
            }

            // Example: with 7 active items and 5 selected paths, nRemain is 3, so a tip is shown
            // and only the first three paths are processed.
            int allowCount = Mathf.Min(paths.Length, nRemain);
            if (paths.Length > nRemain)
            {
                CommonTools.OneBtnTip($"最多添加{nRemain}张，已自动选取前{allowCount}张。");
            }

            // An empty entry or a file rejected by SelectCaseImgCallback still uses one of the
            // allowCount iterations, so fewer items than allowCount can be added.
            for (int i = 0; i < allowCount; i++)
            {
                if (!string.IsNullOrEmpty(paths[i]))
                {
                    SelectCaseImgCallback(paths[i]);
                }
            }
        }

        private void HandleMultiplePathsNative(string[] paths)
        {
            HandleMultiplePaths(paths);
        }

        private void SelectCaseImgCallback(string path)
        {
            Logger.Log("Media path: " + path);
            if (path != null)
            {
                FileInfo fileInfo = new FileInfo(path);
                if (fileInfo.Exists)
                {
                    // Size in mebibytes. A 16,000,000-byte file gives about 15.26 and is rejected,
                    // while exactly 15,728,640 bytes gives 15.0 and is accepted because the test
                    // is strictly greater.
                    if (fileInfo.Length / 1024.0f / 1024.0f > 15)
                    {
                        CommonTools.OneBtnTip("您选择的病历图片大小超过了15M,请修改后上传！！");
                        return;
                    }
                }
                else
                {
                    // A missing file is logged and skipped without a tip to the user.
                    Debug.LogError("File does not exist: " + path);
                    return;
                }



                OnPickImageSuc(path);
            }
        }

        private ImgOrVideoItem GetFreeImgOrVideoItem()
        {
            if (mImgOrVideoItems == null || mImgOrVideoItems.Count == 0)
            {
                return null;
            }

            for (int i = 0; i < mImgOrVideoItems.Count; i++)
            {
                // An item whose Root is inactive counts as free and is reused by OnPickImageSuc
                // before a new item is created.
                if (null != mImgOrVideoItems[i].Root && false == mImgOrVideoItems[i].Root.activeSelf)
                {
                    return mImgOrVideoItems[i];
                }
            }

            return null;
        }

        private int GetActiveItemCount()
        {
            if (mImgOrVideoItems == null || mImgOrVideoItems.Count == 0)
            {
                return 0;
            }

            int nCount = 0;
            for (int i = 0; i < mImgOrVideoItems.Count; i++)
            {
                // Only items with an active Root count toward MAX_COUNT, so pooled inactive items
                // do not use up slots.
                if (null != mImgOrVideoItems[i].Root && true == mImgOrVideoItems[i].Root.activeSelf)
                {
                    nCount++;
                }
            }

            return nCount;
        }

        private void OnPickImageSuc(string path)
        {

            if (mImgOrVideoItems == null)
            {
                // Created on the first accepted image.
                mImgOrVideoItems = new List<ImgOrVideoItem>();
            }

            var data = GetFreeImgOrVideoItem();
            if (data != null)
            {
                data.SetData(path, false, true);
            }
            else
            {
                // No free item exists, so a new one is built under mCasesRoot and kept in the
                // pool.
                mImgOrVideoItems.Add(new ImgOrVideoItem(mCasesRoot, path, false, true));
            }

  
        }

        private bool IsCanAddCase()
        {
            return GetActiveItemCount() < MAX_COUNT;
        }

        private void ApplyCases()
        {
            // Example: an upload started at 100.0 s sets btnCd to 105.0, so a click at 103.0 s
            // returns here with no effect.
            if (btnCd > Time.realtimeSinceStartup)
                return;

            // The upload needs AfterSalesUrlConfig for remote paths and SFTP connection settings,
            // so nothing proceeds without it.
            if (GameConfig.AfterSalesUrlConfig == null)
            {
                Logger.LogError("上传配置异常！！");
                return;
            }




            if (GetActiveItemCount() > 0)
            {
                // ExecuteUpload adds each LocalPath as a dictionary key with Dictionary.Add, which
                // throws on a repeated key, so identical paths are refused here first.
                if (HasDuplicateImages())
                {
                    CommonTools.OneBtnTip("存在相同名称的图片，无法上传！！");
                    return;
                }

                ExecuteUpload();

            }
            else
            {
                CommonTools.OneBtnTip("请先添加病历图片！！");

            }
        }

        private bool HasDuplicateImages()
        {
            if (mImgOrVideoItems == null || mImgOrVideoItems.Count == 0)
            {
                return false;
            }

            HashSet<string> nameSet = new HashSet<string>();
            for (int i = 0; i < mImgOrVideoItems.Count; i++)
            {
                ImgOrVideoItem item = mImgOrVideoItems[i];
                // Inactive or missing items are skipped because ExecuteUpload skips them too.
                if (item == null || item.Root == null || false == item.Root.activeSelf)
                {
                    continue;
                }

                if (string.IsNullOrEmpty(item.LocalPath))
                {
                    continue;
                }

                // HashSet.Add returns false when the path was already seen, which marks a
                // duplicate; the comparison uses the whole LocalPath string.
                if (false == nameSet.Add(item.LocalPath))
                {
                    return true;
                }
            }

            return false;
        }

        private void ExecuteUpload()
        {
            mRequestData = new CaseImagesUp();
            //人员信息
            if (mCurData != null)
            {
                mRequestData.People = new EmptyReturn()
                {
                    Userid = mCurData.Userid,
                    Peopletype = mCurData.Peopletype,
                    Peopleid = mCurData.Peopleid
                };
            }
            else
            {
                // Fallback for a CheckListItem parameter: the person fields come from its People
                // and Caseid from its Checkid, so mCurData_New must be non-null here.
                mRequestData.People = new EmptyReturn()
                {

                    Userid = mCurData_New.People.Userid,
                    Peopletype = mCurData_New.People.Peopletype,
                    Peopleid = mCurData_New.People.Peopleid
                };

                mRequestData.Caseid = mCurData_New.Checkid;

            }



            // Set before the thread starts, so clicks during the next five seconds are ignored by
            // ApplyCases.
            btnCd = Time.realtimeSinceStartup + 5f;

            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_OPEN",
                LoadingPanelParam.Get().Init("正在上传"));

            // Reused across uploads and cleared, so files from an earlier upload are not sent
            // again.
            if (upImgOrVideoPathDic == null)
            {
                upImgOrVideoPathDic = new Dictionary<string, string>();
            }
            else
            {
                upImgOrVideoPathDic.Clear();
            }

            ImgOrVideoItem upData;
            for (int i = 0; i < mImgOrVideoItems.Count; i++)
            {
                upData = mImgOrVideoItems[i];
                if (upData == null)
                {
                    continue;
                }
                // Only active items are uploaded, matching GetActiveItemCount and
                // HasDuplicateImages.
                if (false == upData.Root.activeSelf)
                {
                    continue;
                }

                // The thumbnail is written as a JPG to BaseDataPath and the original is copied
                // there too, replacing any file with the same name. The SFTP keys are the written
                // thumbnail and the original LocalPath, not the copy.
                byte[] smallBuf = upData.Thumbnail.EncodeToJPG();
                File.WriteAllBytes(GameConfig.BaseDataPath + upData.ThumbnailFileName, smallBuf);
                File.Copy(upData.LocalPath, GameConfig.BaseDataPath + upData.FileName, true);
                upImgOrVideoPathDic.Add(GameConfig.BaseDataPath + upData.ThumbnailFileName,
                        GameConfig.AfterSalesUrlConfig.RootPath + upData.ThumbnailFileName);
                upImgOrVideoPathDic.Add(upData.LocalPath,
                        GameConfig.AfterSalesUrlConfig.RootPath + upData.FileName);
                // Each request entry names the thumbnail and the full file by the same file names
                // used in the remote paths.
                caseimages pair = new caseimages();
                pair.Thumbnail = upData.ThumbnailFileName;
                pair.Content = upData.FileName;

                mRequestData.Mcaseimages.Add(pair);
            }


            //开启子线程进行文件上传
            mMainContext = SynchronizationContext.Current;
            // mMainContext is captured just above on the calling thread before the worker starts,
            // because UpLoadImgOrVideo runs on the worker and needs it to reach the UI thread.
            Thread t = new Thread(new ThreadStart(UpLoadImgOrVideo));
            t.Start();
        }

        private void UpLoadImgOrVideo()
        {
            //先进行SFTP上传
            if (null == sftpHelper)
            {
                // Built from AfterSalesUrlConfig when none exists; the finally block nulls it, so
                // each upload connects with a new helper.
                sftpHelper = new UPLoadSFTP.SFTPHelper(GameConfig.AfterSalesUrlConfig.IP,
                    GameConfig.AfterSalesUrlConfig.Port, GameConfig.AfterSalesUrlConfig.User,
                    GameConfig.AfterSalesUrlConfig.Password);
            }

            
            bool success = false;
            try
            {
                // Connect sits inside the try, so an exception here is handled by the catch
                // below.
                sftpHelper.Connect();
                // Each dictionary pair is sent as local path to remote path; any exception stops
                // the loop and leaves success false.
                foreach (var files in upImgOrVideoPathDic)
                {
                    sftpHelper.Put(files.Key, files.Value);
                }
                success = true;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                // UI objects are touched only through the captured context, since this code runs
                // on the worker thread.
                mMainContext.Post(_ =>
                {
                    PanelEventsCenter.sNotifier.DispatchCmd("PANEL_LOADING_CLOSE", null);
                    ShowUpCasesResult(false);
                }, null);
            }
            finally
            {
                // Disconnecting runs whether or not the transfer failed.
                if (null != sftpHelper)
                {
                    sftpHelper.Disconnect();
                    sftpHelper = null;
                }

                //上传数据(如果上传服务器失败就不请求上传了)
                if (success)
                {
                    // Runs only after every file was sent; the request lists the files through
                    // Mcaseimages.
                    NetWorkManager.Instance.SendCmd(10421, 20421,
                        mRequestData);


                }
            }
        }

        private void OnAddCasesClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("添加病例==============================>");
            // Checked before the dialog opens so a full list never shows it; HandleMultiplePaths
            // then checks how many of the chosen files fit.
            if (IsCanAddCase())
            {
                PickImageOrVideo();
            }
            else
            {
                CommonTools.OneBtnTip("添加病历图片数量已达上限！！");
            }
        }

        private void OnUpCasesClick()
        {
            SourceManager.Instance.PlayButtonAudio();
            Logger.Log("上传病例==============================>");
            ApplyCases();
        }

        /// <summary>
        /// Called with true by UpCasesLogic on the upload-complete event and with false by the
        /// upload thread's posted failure callback; OnShow restores the editing controls.
        /// </summary>
        public void ShowUpCasesResult(bool isSuc)
        {
            addCasesbtn.gameObject.SetActive(false);
            upCasesbtn.gameObject.SetActive(false);
            mCasesRoot.SetActive(false);
            upStateImg.gameObject.SetActive(true);
            upStateImg.sprite = isSuc
                ? ResTool.LoadNoInstantiate<Sprite>("Texture/UserManager/chenggong")
                : ResTool.LoadNoInstantiate<Sprite>("Texture/UserManager/shibai");
            upStateText.text = isSuc ? "上传成功!" : "上传失败,请重新上传！";
        }

        public override void OnBack()
        {
            base.OnBack();
        }

        public override void OnHide()
        {
            base.OnHide();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();


            // Drops the item references and the list; the next accepted image creates a new list
            // in OnPickImageSuc.
            if (mImgOrVideoItems != null && mImgOrVideoItems.Count > 0)
            {
                for (int i = 0; i < mImgOrVideoItems.Count; i++)
                {
                    mImgOrVideoItems[i] = null;
                }

                mImgOrVideoItems.Clear();
                mImgOrVideoItems = null;
            }

            upImgOrVideoPathDic = null;


            // The upload thread normally disconnects and nulls sftpHelper itself; this covers a
            // helper still held when the panel is destroyed.
            if (null != sftpHelper)
            {
                sftpHelper.Disconnect();
            }

            mRequestData = null;
        }

     

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
