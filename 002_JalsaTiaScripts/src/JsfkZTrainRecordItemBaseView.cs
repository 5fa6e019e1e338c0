/*
 * Base for a training-record row. It holds the row's data model, its parent and root GameObjects,
 * and shared text-formatting helpers. Init stores the model and parent, calls the three virtual
 * steps InitGameObject, InitView and InitData in order, and returns Root, which a subclass sets in
 * InitGameObject. RefreshData reuses an existing row by swapping the model and reactivating Root
 * before refilling it. Hide deactivates the row and Dispose destroys it.
 */
using System;
using IxriTro.Record;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class JsfkZTrainRecordItemBaseView
    {
        public JsfkProTrainInfoList ItemModel { get; private set; }

        /// <summary>
        /// Each subclass sets this in InitGameObject. The base leaves it at the enum default,
        /// Adjust.
        /// </summary>
        public TrainRecordItemType ItemType { get; protected set; }
        public enum TrainRecordItemType
        {
            Adjust,  //调节视
            Simultaneously,//同时视
            Fusion,//融合训练
            Stereoscopic,//立体视
            EyeMove,//眼球运动
            Read,//注视训练
            AfterImage,//后像训练
        }

        public TrainRecordItemType GetItemType()
        {
            return ItemType;
        }

        public GameObject Parent;
        public GameObject Root;

        public JsfkZTrainRecordItemBaseView()
        {
        }

        /// <summary>
        /// Returns Root so the caller can keep the row's GameObject. A plain base instance sets no
        /// Root, so it returns null.
        /// </summary>
        public GameObject Init(JsfkProTrainInfoList item, GameObject parent)
        {

            ItemModel = item;
            Parent = parent;
            InitGameObject();
            InitView();
            InitData();
            return Root;
        }

        public virtual void InitGameObject() { }

        public virtual void InitView()
        {

        }

        public virtual void InitData()
        {

        }

        /// <summary>
        /// 重新设置数据
        /// </summary>
        /// <param name="item"></param>
        public void RefreshData(JsfkProTrainInfoList item)
        {
            // Only InitData runs again, so the widget references cached by InitView are reused.
            // Root must therefore still exist, meaning the row has not been disposed.
            ItemModel = item;
            Root.SetActive(true);
            InitData();
        }

        //================-BaseMethod-==========================

        private string GetTrainKindNameByTrainType(int trainType, int eye)
        {
            string kindName = "";
            string eyeStr = "";
            switch (trainType)
            {
                case 1001:
                    kindName = "调节训练";
                    if (eye == 0)
                    {
                        eyeStr = "左眼";
                    }
                    else if (eye == 1)
                    {
                        eyeStr = "右眼";
                    }
                    else
                    {
                        eyeStr = "双眼";
                    }
                    break;
                case 1002:
                    kindName = "同时视训练";
                    if (eye == 0)
                    {
                        eyeStr = "左眼抑制";
                    }
                    else if (eye == 1)
                    {
                        eyeStr = "右眼抑制";
                    }
                    else
                    {
                        eyeStr = "交替抑制";
                    }
                    break;
                case 1003:
                    kindName = "融合训练";
                    if (eye == 0)
                    {
                        eyeStr = "近";
                    }
                    else if (eye == 1)
                    {
                        eyeStr = "远";
                    }
                    else if (eye == 2)
                    {
                        eyeStr = "辐辏";
                    }

                    break;
                case 1004:
                    kindName = "立体视训练";
                    if (eye == 0)
                    {
                        eyeStr = "近";
                    }
                    else if (eye == 1)
                    {
                        eyeStr = "远";
                    }
                    break;
                case 1011:
                    kindName = "后像训练";
                    break;
                case 1012:
                    kindName = "注视训练";
                    break;
                case 1013:
                    kindName = "扫视训练";
                    break;
                case 1014:
                    kindName = "跟随训练";
                    break;
                case 1021:
                    kindName = "镜片阅读训练";
                    break;
                default:
                    // The raw code is interpolated so that an unrecognised kind is still shown
                    // with its number.
                    kindName = $"未知类型{trainType}";
                    break;
            }

            return eyeStr + kindName;
        }

        public string GetTrainKindName(JsfkProTrainInfoList cs)
        {
            return GetTrainKindNameByTrainType(cs.MJsfkTrainInfo.Traintype, cs.MJsfkTrainInfo.EyeNMT);
        }

        public string GetCreateTimeStr(JsfkProTrainInfoList cs)
        {
            // Createtime is formatted as date, two spaces, then 24-hour time with seconds.
            return Tool.GetDateStr(cs.MJsfkTrainInfo.Createtime, "yyyy/MM/dd  HH:mm:ss");
        }

        public string GetTrainTimeStr(JsfkProTrainInfoList cs)
        {
            // Traintime is divided by 60f so it keeps a fraction, shown with up to two decimals;
            // 90 gives "1.5". Sumtime is divided by the integer 60. The two values are joined with
            // a slash and the unit suffix.
            return cs.MJsfkTrainInfo.Sumtime / 60 + "/" + (cs.MJsfkTrainInfo.Traintime / 60f).ToString("0.##") + "分钟";
        }

        public string GetAccuracyStr(JsfkProTrainInfoList cs)
        {
            // Uses the same blank check and ×100 formatting as the accuracy cells in the row
            // subclasses, so "0.25" gives "25%". Non-numeric text makes float.Parse throw.
            return string.IsNullOrWhiteSpace(cs.MJsfkTrainInfo.Accuracy)
                ? ""
                : (float.Parse(cs.MJsfkTrainInfo.Accuracy) * 100f).ToString("0.##") + "%";
        }

        /// <summary>
        /// Empty hook for subclasses; Hide has a base behaviour but Show does not.
        /// </summary>
        public virtual void Show()
        {
            
        }

        public bool IsActive()
        {
            // After Dispose, Root is null and this call throws, so call it only on a live row.
            return Root.activeSelf;
        }

        public virtual void Hide()
        {
            Root.SetActive(false);
        }

        public void Dispose()
        {
            // The null check and the reset afterward mean a second Dispose call does nothing.
            if (Root != null)
            {
                UnityEngine.Object.Destroy(Root);
                Root = null;
            }
        }
    }
}
