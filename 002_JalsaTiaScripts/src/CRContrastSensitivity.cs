/*
 * Builds a check-record panel that plots contrast sensitivity results as a line chart. The
 * constructor loads a print or on-screen prefab, parents it, then runs Init, InitEvent and OnShow
 * in that order, because the refresh uses the chart and text components that Init looks up.
 * ShowChart turns the left, right and both-eye comma-separated strings into lists.
 * UpdateVisionImprove then draws one smoothed line for each eye that has data. If no eye has data,
 * the whole root is hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using IxriTro.WinCheckup;
using XCharts;
using TMPro;
namespace JalsaTia.Scripts {
public class CRContrastSensitivity : IPanel,IDisposable{
    private GameObject _parent;
    private GameObject _root;
    private LineChart _chart;
    private TextMeshProUGUI _reference;
    private TextMeshProUGUI _suggestion;
    private ContratSensitivityCheck _contratSensitivityCheck;
    private bool isPrint=false;
    private UnityEngine.UI.Image _imag;
    private bool isNeedSuggestion;
    public GameObject Parent => _parent;
    public GameObject Root => _root;
    public CRContrastSensitivity(GameObject parent, ContratSensitivityCheck cm,bool needSuggestion, bool print = false){
        _parent = parent;
        _contratSensitivityCheck = cm;
        isPrint = print;
        // The print flag picks between two prefabs under UI/CheckRecord, and the same flag later
        // picks the Print or PC background sprite folder.
        _root = GameObject.Instantiate(Resources.Load<GameObject>(isPrint? "UI/CheckRecord/PrintItems/ContrastSensitivity": "UI/CheckRecord/Items/ContrastSensitivity"));
        GameObjectTool.SetParentAndReset(_root, _parent);
        isNeedSuggestion = needSuggestion;
        Init();
        InitEvent();
        OnShow();
    }
    public void Init(){
        _chart=GameObjectTool.GetChildUIScript<LineChart>(Root,"LineChart");
        _reference=GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_reference");
        _suggestion=GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_suggestion");
        _imag = _root.GetComponent<UnityEngine.UI.Image>();
    }
    public void InitEvent(){
        // The chart calls this delegate back with a number, and GetIndexByChart divides it by
        // three.
        _chart.GetIndexAction=GetIndexByChart;
    }
    public void OnShow(){
        OnRefresh();
    }
    void OnRefresh(){
        ShowChart();
        _reference.SetText("参考值：≥7级");
        _suggestion.SetText("结果:"+_contratSensitivityCheck.ContrastSug);
        // Without a suggestion, the suggestion text is hidden and a NoSuggestion background sprite
        // is loaded at native size. The chart and reference text are then moved to fixed positions
        // that differ between the print and PC layouts.
        if (!isNeedSuggestion) {
            GameObjectTool.SetActiveSelf(_suggestion.gameObject,false);
            var temp = isPrint ? "Print" : "PC";
            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{temp}/NoSuggestion/duibimingandu", "png"));
            _imag.SetNativeSize();
            if (isPrint) {
                _chart.transform.localPosition = new Vector3(-224.9f, -30, 0);
                _reference.transform.localPosition = new Vector3(972.3f, -65, 0);
            } else {
                _chart.transform.localPosition = new Vector3(-147.6519f, -32, 0);
                _reference.transform.localPosition = new Vector3(664, -26, 0);
            }
        }
    }

    public void ShowChart(){
        _chart.RemoveData();
        // A value of "无" or an empty string gives null, so that eye adds no series. Any other
        // value is split on commas, one entry per chart point.
        List<string> leftResult = (_contratSensitivityCheck.ContrastSensitivityLeft == "无"
            || _contratSensitivityCheck.ContrastSensitivityLeft.IsNullOrEmpty()
            || _contratSensitivityCheck.ContrastSensitivityLeft == "")?null: new List<string>(_contratSensitivityCheck.ContrastSensitivityLeft.Split(','));
        List<string> rightResult = (_contratSensitivityCheck.ContrastSensitivityRight == "无"
            || _contratSensitivityCheck.ContrastSensitivityRight.IsNullOrEmpty()
            || _contratSensitivityCheck.ContrastSensitivityRight == "")?null: new List<string>(_contratSensitivityCheck.ContrastSensitivityRight.Split(','));
        List<string> bothResult = (_contratSensitivityCheck.ContrastSensitivityBoth == "无"
            || _contratSensitivityCheck.ContrastSensitivityBoth.IsNullOrEmpty()
            || _contratSensitivityCheck.ContrastSensitivityBoth == "")?null: new List<string>(_contratSensitivityCheck.ContrastSensitivityBoth.Split(','));
        UpdateVisionImprove(leftResult, rightResult, bothResult);
    }
    void UpdateVisionImprove(List<string> leftResult, List<string> rightResult, List<string> bothResult) {
        Debug.Log("init");
        string[] testLable = new string[] { "A", "B", "C", "D", "E", "F" };
        List<string> showList = new List<string>();
        List<List<string>> dataList = new List<List<string>>();
        if (leftResult != null && leftResult.Count > 0) {
            showList.Add("左眼");
            dataList.Add(leftResult);
        }
        if (rightResult != null && rightResult.Count > 0) {
            showList.Add("右眼");
            dataList.Add(rightResult);
        }
        if (bothResult != null && bothResult.Count > 0) {
            showList.Add("双眼");
            dataList.Add(bothResult);
        }
        // Series are added only for eyes with data, in the fixed order left, right, both. Series
        // index j therefore matches position j in showList and dataList.
        if (showList.Count > 0) {
            _chart.xAxes[0].ClearData();
            _chart.xAxes[0].splitNumber = 9;
            // Existing series are cleared first, so the AddSerie calls below start again from
            // index 0.
            _chart.RemoveData();
            for (int i = 0; i < showList.Count; i++) {
                _chart.AddSerie(SerieType.Line);
                _chart.series.GetSerie(i).name = showList[i];
                _chart.series.GetSerie(i).lineType = LineType.Smooth;
            }
            _chart.legend.show = true;
            _chart.legend.location.align = Location.Align.TopRight;
            _chart.legend.location.top = 10;
            _chart.legend.location.right = 30;
            // The number of points comes from the first list present, and every other list is read
            // at the same positions. For example, left "3,5,7" and both "4,6,8" give labels A, B,
            // C, with the left line at 3, 5, 7 and the both-eye line at 4, 6, 8.
            for (int i = 0; i < dataList[0].Count; i++) {
                _chart.AddXAxisData(testLable[i]);
                for (int j = 0; j < dataList.Count; j++) {
                    _chart.AddData(j, int.Parse(dataList[j][i]));
                }
            }
        } else {
            // With no usable data for any eye, the panel stays in the hierarchy but is set
            // inactive.
            Root.SetActive(false);
        }
    }
    float GetIndexByChart(float num){
        // For example, an input of 9 returns 3.
        return num/3;
    }
    public void OnHide(){}
    public void OnBack(){}
    public void OnDestroy(){}

    /// <summary>
    /// Returns false every time, and the remaining lifecycle members do nothing.
    /// </summary>
    public bool Update(){ return false; }
    public void Dispose() {
    }
}
}
