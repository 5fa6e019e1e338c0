using System;
using System.IO;
using Renci.SshNet;
using JalsaTia.Scripts;

namespace UPLoadSFTP
{
    /// <summary>
    /// Puts and gets the case images on the SFTP server of GameConfig.AfterSalesUrlConfig.
    /// Connect and Get report a failure with false; a failed Put throws, so the upload can tell
    /// the user why.
    /// </summary>
    public class SFTPHelper
    {
        private readonly SftpClient mClient;

        public SFTPHelper(string ip, int port, string user, string password)
        {
            mClient = new SftpClient(ip, port, user, password);
        }

        public bool Connect()
        {
            try
            {
                if (!mClient.IsConnected)
                {
                    mClient.Connect();
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.LogError("SFTP连接失败：" + e.Message);
                return false;
            }
        }

        public void Disconnect()
        {
            if (mClient.IsConnected)
            {
                mClient.Disconnect();
            }
        }

        /// <summary>Uploads the local file to the remote path, replacing what is there.</summary>
        public bool Put(string localPath, string remotePath)
        {
            using (var file = File.OpenRead(localPath))
            {
                mClient.UploadFile(file, remotePath, true);
            }
            return true;
        }

        /// <summary>Downloads the remote file to the local path.</summary>
        public bool Get(string remotePath, string localPath)
        {
            try
            {
                using (var file = File.Create(localPath))
                {
                    mClient.DownloadFile(remotePath, file);
                }
                return true;
            }
            catch (Exception e)
            {
                if (File.Exists(localPath))
                {
                    File.Delete(localPath);
                }
                Logger.LogError("SFTP下载失败：" + remotePath + " " + e.Message);
                return false;
            }
        }
    }
}
