/*
 * Shows access statistics as a bar chart over a period chosen in a dropdown. Every show resets the
 * dropdown to one month and sends a request, and every change of the dropdown sends a new one. The
 * period ends at the start of next month. RefreshChart rebuilds the chart from a reply, with
 * access counts as series 0 and the success rate as a percentage in series 1, which is scaled on
 * the second y axis.
 */
using IxriTro.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine.UI;
using JalsaTia.Scripts;

namespace JalsaTia.Scripts
{
    class ReturnVisitDataView : BasePanelAdapter
    {
        TMP_Dropdown MonthDp;
        XCharts.BarChart mBarChart;
        public static string PanelName
        {
            get { return "PANEL_RETURNVISIT_DATA_VIEW"; }
        }
        public ReturnVisitDataView()
        {
            panelType = EPanelType.Normal;
            panelLevel = 3;
            SetPanelPrefabPath("UI/PersonalCenter/ReturnVisitData/ReturnVisitDataPanel_new");
        }
        public override void Init()
        {
            base.Init();
            MonthDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root,"MonthDp");
            mBarChart = GameObjectTool.GetChildUIScript<XCharts.BarChart>(Root, "Chart/BarChart");
            // Twelve options are labelled 1 to 12 months, so index v stands for v+1 months, which
            // SendReq uses.
            List<TMP_Dropdown.OptionData> temlist = new List<TMP_Dropdown.OptionData>();
            for (int i = 1; i <= 12; ++i)
            {
                temlist.Add(new TMP_Dropdown.OptionData( string.Format("近{0}月",i)));
            }
            MonthDp.options = temlist;
        }
        public override void InitEvent()
        {
            base.InitEvent();
            MonthDp.onValueChanged.AddListener(OnMonthChanged);
        }
        public override void OnShow()
        {
            base.OnShow();
            MenuCurPosition mPos = new MenuCurPosition("个人中心><color=blue>数据统计</color>");
            PanelEventsCenter.sNotifier.DispatchCmd("PANEL_MENU_CUR_POSITION", mPos);
            // Each show goes back to the shortest period before the request is sent.
            MonthDp.value = 0;
            SendReq();
        }
        void SendReq()
        {
            DateTime  temNow =   DateTime.Now;
            // Midnight on the first day of the current month plus one month, so the period also
            // covers the days still to come this month.
            DateTime temEnd = new DateTime(temNow.Year, temNow.Month, 1).AddMonths(1);
            // With dropdown index v the range runs from temEnd minus v+1 months to temEnd. On 15
            // March with v=0 that is 1 March to 1 April, with v=2 1 January to 1 April.
            IxriTro.Record.AccessRecordListReq req = new IxriTro.Record.AccessRecordListReq()
            {
                People = new EmptyReturn()
                {
                    Userid = SQSingleton<UserManager>.Instance.UserID
                },
                Mvisitlist = new IxriTro.Record.List()
                {
                    Curpage = 1,
                    Pagecon = 999,
                    Starttime = (int)Tool.GetSecondByDateTime(temEnd.AddMonths(-1*(MonthDp.value+1))),
                    Endtime = (int)Tool.GetSecondByDateTime(temEnd),
                }
            };
            // Page 1 with a page size of 999 asks for the whole period in one reply.
            NetWorkManager.Instance.SendCmd((ushort)PacketID.ACCESSRECORDLISTINFO, (ushort)PacketID.ACCESSRECORDLISTINFO_SUCC, req);
        }

        public void RefreshChart(IxriTro.Record.AccessRecordListSuc mod)
        {
            List<IxriTro.Record.AccessRecordList> temData = mod.Paccess.ToList();
            // Both series and the x axis are cleared first, so points from the previous period do
            // not remain.
            mBarChart.xAxis0.ClearData();
            mBarChart.series.GetSerie(0).ClearData();
            mBarChart.series.GetSerie(1).ClearData();
            // A fixed 0–100 axis split into 10 parts puts a grid line at every 10 percent.
            mBarChart.yAxis1.minMaxType = XCharts.Axis.AxisMinMaxType.Custom;
            mBarChart.yAxis1.max = 100;
            mBarChart.yAxis1.min = 0;
            mBarChart.yAxis1.splitNumber = 10;
            mBarChart.yAxis1.axisLabel.formatter = "{value}%";
            mBarChart.tooltip.formatter = "时间：{b}\n访问次数：{c0}\n成功率：{c1}%";
            if (temData != null && temData.Count > 0)
            {
                // One split for each record gives each day or entry its own label.
                mBarChart.xAxis0.splitNumber = temData.Count;
                for (int i = 0; i < temData.Count;++i)
                {
                    mBarChart.AddXAxisData(temData[i].Createtime);
                    mBarChart.AddData(0, temData[i].Accesscount);
                    // The rate arrives as a string fraction; "0.85" becomes 85, which matches the
                    // percent axis and tooltip.
                    mBarChart.AddData(1, float.Parse(temData[i].Accessrate) * 100);
                }
            }
            else
            {
                mBarChart.xAxis0.splitNumber = 0;
            }

        }
        public void OnMonthChanged(int value)
        {
            SendReq();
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
        }
    }
}
