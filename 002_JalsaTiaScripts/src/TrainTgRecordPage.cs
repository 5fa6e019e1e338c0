/// <summary>
/// 生物反馈训练记录
/// </summary>
using Google.Protobuf.WellKnownTypes;
using JalsaTia.Scripts;
using IxriTro.Account;
using IxriTro.Record;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Loads the record prefab under a given parent and fills up to ten reusable rows from a record
    /// list. Rows are cloned on demand from a template child and kept for reuse.
    /// </summary>
    public class TrainTgRecordPage : IPanel
    {
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        UserItemSuc mParam;

        GameObject mItem;
        GameObject Content;

        /// <summary>
        /// Row wrappers in display order: index i always matches the i-th record shown, and the
        /// list only grows.
        /// </summary>
        List<TrainRecord> mTrainRecordGoList;
        #region 构造和折构函数

        /// <summary>
        /// Instantiates the prefab from Resources and attaches it to parent, then runs Init before
        /// OnShow so the child lookups exist first.
        /// </summary>
        public TrainTgRecordPage(GameObject parent, UserItemSuc param)
        {
            Parent = parent;

            //创建根目录和设置父物体
            Root = GameObject.Instantiate(Resources.Load<GameObject>("UI/UserManager/TrainRecord/TrainRecordTgPage"));
            GameObjectTool.SetParentAndReset(Root, Parent);

            //初始化
            Init();
            InitEvent();
            mParam = param;
            OnShow();
        }

        public void Init()
        {
            // Template row that is cloned for every record row; it is found under Root.
            mItem = GameObjectTool.FindChildObj(Root, "itemcontent");
            Content = GameObjectTool.FindChildObj(Root, "CureRecordContent/Viewport/Content");  
            mTrainRecordGoList = new List<TrainRecord>();
        }

        public void InitEvent()
        {
        }

        private TrainRecord AddTrainRecord()
        {
            // Clones the template into Content, caches its six text fields by child name and
            // appends the wrapper, keeping list index equal to row position.
            GameObject trainGo = GameObjectTool.AddChild(Content, mItem);

            TrainRecord reportPropItem = new TrainRecord();
            reportPropItem.go = trainGo;
            reportPropItem.trainTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "trainTime");
            reportPropItem.mProject = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "mProject");
            reportPropItem.space = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "space");
            reportPropItem.ss = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "ss");
            reportPropItem.realTime = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "sj_time");
            reportPropItem.all_time = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(trainGo, "all_time");

            mTrainRecordGoList.Add(reportPropItem);
            return reportPropItem;
        }

        /// <summary>
        /// Spatialfrequency must be 0–6 and Flickerfrequency 0–4, or the array lookup throws. The
        /// row is activated last, which undoes any hide from an earlier, shorter list.
        /// </summary>
        private void SetRecordGo(TrainRecord pg, TrainTgRecordList cs)
        {
            string[] Tcircular_size = new string[7] {
                            "108*108像素",
                            "98*98像素",
                            "88*88像素",
                            "78*78像素",
                            "68*68像素",
                            "58*58像素",
                            "48*48像素"
                                                };

            string[] Tflicker_frequency = new string[5] { "1次/秒", "2次/秒", "3次/秒", "4次/秒", "5次/秒" };

            pg.trainTime.SetText(Tool.GetDateStr(cs.Creattime, "yyyy-MM-dd HH:mm:ss"));
            pg.mProject.SetText(cs.Name);
            pg.space.SetText(Tcircular_size[cs.Spatialfrequency]);
            pg.ss.SetText(Tflicker_frequency[cs.Flickerfrequency]);
            pg.realTime.SetText(cs.Curtime + "分钟");
            pg.all_time.SetText(cs.Trainingtime + "分钟");
            pg.go.SetActive(true);
        }

        /// <summary>
        /// Shows at most ten records and ignores any extra ones in p. For example, a first call
        /// with 3 records creates rows 0–2. A later call with 1 record refills row 0 and hides rows
        /// 1 and 2, which are reused rather than destroyed when more records arrive.
        /// </summary>
        public void RefreshList(TrainTgRecordSuc p)
        {
            Debug.Log($"p.Totalnum==={p.Totalnum}");
            List<TrainTgRecordList> ShowData = p.MList.ToList();
            Debug.Log($"ShowData.Count==={ShowData.Count}");
            int count = ShowData.Count;
            for (int i = 0; i < 10; i++)
            {
                if (i < count)
                {
                    // A row is created only when index i has none yet, so the list grows one row
                    // at a time, in order.
                    if (mTrainRecordGoList.Count < i + 1)
                    {
                        SetRecordGo(AddTrainRecord(), ShowData[i]);
                    }
                    else
                    {
                        SetRecordGo(mTrainRecordGoList[i], ShowData[i]);
                    }
                }
                else
                {
                    if (mTrainRecordGoList.Count > i)
                    {
                        mTrainRecordGoList[i].go.SetActive(false);
                    }
                }
            }
        }

        #endregion

        #region 接口实现

        public void OnShow()
        {
            OnRefresh();
        }

        void OnRefresh()
        {
             
        }

        public void OnHide()
        {
           
        }

        public void OnBack()
        {
            
        }

        public bool Update()
        {
            return false;
        }

        public void OnDestroy()
        {

        }
        /// <summary>
        /// Destroying Root also removes every cloned row, because they sit under Content inside
        /// Root.
        /// </summary>
        public void Dispose()
        {
            //最后删除panel自己
            Object.Destroy(Root);
        }
        #endregion

        private class TrainRecord
        {
            public GameObject go;
            public Image imgColor;
            public TextMeshProUGUI trainTime;
            public TextMeshProUGUI mProject;
            public TextMeshProUGUI space;
            public TextMeshProUGUI ss;
            public TextMeshProUGUI realTime;
            public TextMeshProUGUI all_time;
        }
    }
}
