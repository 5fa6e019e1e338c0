/*
 * Static wrappers over PlayerPrefs keys. Integer parameters default to 0, the music flag is stored
 * as 1 or 0 and defaults to on, and the printer MAC and special-screen value are stored as single
 * entries. Two connection lists are kept: one '$'-terminated string appended on every set, and one
 * ';'-joined list that is cached in a static XList on first use and rewritten in full by
 * SetCacheConnectedMac.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public static class PlayerPrefsTool
    {
        private const string OPERATION_CurJawSupportParameter = "OPERATION_CurJawSupportParameter";
        private const string OPERATION_CurPDParameter = "OPERATION_CurPDParameter";
        private const string OPERATION_CurGrassLeftParameter = "OPERATION_CurGrassLeftParameter";
        private const string OPERATION_CurGrassRightParameter = "OPERATION_CurGrassRightParameter";
        private const string MUSIC_STATE = "MUSIC_STATE";
        public const string BLUETOOTH_HAD_CONNECTED = "BLUETOOTH_HAD_CONNECTED";
        public const string PRINTER_CACHE_MAC = "PRINTER_CACHE_MAC";
        //手机被连接过的蓝牙列表
        private const string CACHE_CONNECTED_MAC_LIST = "CACHE_CONNECTED_MAC_LIST";
        //手机被连接过的蓝牙列表
        private static XList<string> mCacheConnectedMacList;
        public const string SPECIAL_SCREEN = "SPECIAL_SCREEN";

        public static int Cache_CurJawSupportParameter
        {
            get
            {
                return PlayerPrefs.GetInt(OPERATION_CurJawSupportParameter, 0);
            }
            set
            {
                PlayerPrefs.SetInt(OPERATION_CurJawSupportParameter, value);
            }
        }

        public static int Cache_CurPDParameter
        {
            get
            {
                return PlayerPrefs.GetInt(OPERATION_CurPDParameter, 0);
            }
            set
            {
                PlayerPrefs.SetInt(OPERATION_CurPDParameter, value);
            }
        }


        public static int Cache_CurGrassLeftParameter
        {
            get
            {
                return PlayerPrefs.GetInt(OPERATION_CurGrassLeftParameter, 0);
            }
            set
            {
                PlayerPrefs.SetInt(OPERATION_CurGrassLeftParameter, value);
            }
        }
        public static int Cache_CurGrassRightParameter
        {
            get
            {
                return PlayerPrefs.GetInt(OPERATION_CurGrassRightParameter, 0);
            }
            set
            {
                PlayerPrefs.SetInt(OPERATION_CurGrassRightParameter, value);
            }
        }
        public static bool MusicState
        {
            get
            {
                // A missing key reads as true. Any stored value other than 1 reads as false.
                return PlayerPrefs.GetInt(MUSIC_STATE, 1) == 1;
            }
            set
            {
                int mValue = 1;
                if (!value)
                {
                    mValue = 0;
                }
                PlayerPrefs.SetInt(MUSIC_STATE, mValue);
            }
        }
        /// <summary>
        /// Appends the value plus '$' on every set without checking for duplicates. Example: ""
        /// becomes "A$", then "A$B$".
        /// </summary>
        public static string SetBluetootHadConnected
        {
            set
            {
                string mStr = PlayerPrefs.GetString(BLUETOOTH_HAD_CONNECTED, string.Empty);
                PlayerPrefs.SetString(BLUETOOTH_HAD_CONNECTED, mStr + value + "$");
            }
        }
        public static List<string> GetBluetootHadConnected
        {
            get
            {
                // "A$B$" splits into "A", "B" and "" because of the trailing separator; the
                // whitespace filter leaves A and B. A missing key gives an empty list, and
                // duplicates are kept.
                string[] mStrSplit = PlayerPrefs.GetString(BLUETOOTH_HAD_CONNECTED, string.Empty).Split('$');
                int mStrSplitLength = mStrSplit.Length;
                List<string> mReturnList = new List<string>(mStrSplitLength);
                {
                    string mAddress;
                    for (int i = 0; i < mStrSplitLength; i++)
                    {
                        mAddress = mStrSplit[i];
                        if (!string.IsNullOrWhiteSpace(mAddress))
                        {
                            mReturnList.Add(mAddress);
                        }
                    }
                }
                return mReturnList;
            }
        }

        public static string Cache_PrinterMAC
        {
            get
            {
                return PlayerPrefs.GetString(PRINTER_CACHE_MAC, "");
            }
            set
            {
                PlayerPrefs.SetString(PRINTER_CACHE_MAC, value);
            }
        }
        //APP启动之后，就会初始化一次
        public static List<string> CacheConnectedMacList
        {
            // Returns the cached instance itself. Changes made by callers alter the cache but
            // reach PlayerPrefs only when SetCacheConnectedMac writes the list back.
            get
            {
                GetCacheConnectedMacList();
                return mCacheConnectedMacList;
            }
        }

        private static void GetCacheConnectedMacList()
        {
            // The list is loaded once per process: the stored string is split on ';' and blanks
            // and repeats are dropped. Later changes to the stored string are not read again.
            if (mCacheConnectedMacList == null)
            {
                string[] macs = PlayerPrefs.GetString(CACHE_CONNECTED_MAC_LIST, "").Split(';');
                mCacheConnectedMacList = new XList<string>();
                foreach (var item in macs)
                {
                    if (!string.IsNullOrWhiteSpace(item))
                    {
                        if (!mCacheConnectedMacList.Contains(item))
                        {
                            mCacheConnectedMacList.Add(item);
                        }
                    }
                }
            }
        }

        public static string GetBluetootHadConnectedByIndex(int index)
        {
            GetCacheConnectedMacList();
            var eleCount = mCacheConnectedMacList.Count;
            // An index at or beyond the count falls back to the first entry. Example: with count
            // 3, index 5 returns element 0.
            if (index >= eleCount)
            {
                return mCacheConnectedMacList[0];
            }
            else
            {
                return mCacheConnectedMacList[index];
            }
        }

        public static bool IsCacheConnectedMac(string mac)
        {
            GetCacheConnectedMacList();
            return mCacheConnectedMacList.Contains(mac);
        }

        public static void SetCacheConnectedMac(string mac)
        {
            GetCacheConnectedMacList();
            if (!mCacheConnectedMacList.Contains(mac))
            {
                mCacheConnectedMacList.Add(mac);
            }
            // The whole list is rewritten even when mac was already present. Example: [A, B] is
            // stored as "A;B", with no trailing separator.
            var strBuilder = new System.Text.StringBuilder();
            var count = mCacheConnectedMacList.Count;
            for (var i = 0; i < count; i++)
            {
                strBuilder.Append(mCacheConnectedMacList[i]);
                if (i < count - 1)
                {
                    strBuilder.Append(";");
                }
            }
            PlayerPrefs.SetString(CACHE_CONNECTED_MAC_LIST, strBuilder.ToString());
        }

        public static void SetSpecialScreen(int v)
        {
            Logger.Log(string.Format("SetSpecialScreen v:{0}", v));
            PlayerPrefs.SetInt(SPECIAL_SCREEN, v);
        }

        public static int GetSpecialScreen(int defaultV = 0)
        {
            // The caller's default is returned when the key has never been set.
            return PlayerPrefs.GetInt(SPECIAL_SCREEN, defaultV);
        }
    }
}
