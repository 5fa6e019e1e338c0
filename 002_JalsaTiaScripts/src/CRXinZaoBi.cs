/*
 * Builds one record item that places a left-eye and a right-eye level marker on a horizontal scale
 * and fills in the result, reference and suggestion labels from a SignalToNoiseRatioCheck. The
 * constructor instantiates a screen or print prefab under the parent, then Init looks up the child
 * widgets, and OnShow runs OnRefresh, which positions and colours the markers and chooses a
 * layout. The layout depends on three flags fixed at construction: print, easy mode, and whether a
 * suggestion is shown. Easy mode hides both marker scales, and the lifecycle methods other than
 * OnShow and Init do nothing.
 */
using System;


using UnityEngine;

using UnityEngine.UI;

using TMPro;



namespace JalsaTia.Scripts

{
	public class CRXinZaoBi : IPanel, IDisposable
	{
		
		// 右眼结果点
		private Image _rightPoint;
		// 左眼结果点
		private Image _leftPoint;
		// 右眼结果值
		private TextMeshProUGUI _rightResult;
		// 左眼结果值
		private TextMeshProUGUI _leftResult;
		// 参考值
		private TextMeshProUGUI _reference;
		// 建议
		private TextMeshProUGUI _suggestion;

		
		private GameObject _resultImg_left;
		
		private GameObject _resultImg_right;
		// 根节点
		public GameObject Parent { get; private set; }
		public GameObject Root { get; private set; }
		
		private IxriTro.WinCheckup.SignalToNoiseRatioCheck _signalToNoiseRatioCheck;

		/// <summary>
		/// Width in local units of the level scale; the constructor sets it to 800 for print and
		/// 600 otherwise, and OnRefresh divides it into 16 steps.
		/// </summary>
		private float chartWeight = 600;

		private Image _imag;
		
		private bool isPrint = false;

		private bool isEasyMode = false;

		private bool isNeedSuggestion = false;
		
		public CRXinZaoBi(GameObject parent, IxriTro.WinCheckup.SignalToNoiseRatioCheck cm, bool easyMode, bool needSuggestion, bool print = false)
		{
			this.Parent = parent;
			_signalToNoiseRatioCheck = cm;
			this.isPrint = print;
			chartWeight = isPrint ? 800 : 600;
			isEasyMode = easyMode;
			isNeedSuggestion = needSuggestion;
			// Root must exist before Init, which searches its children, and Init must run before
			// OnShow because OnRefresh uses every field Init fills.
			Root = GameObject.Instantiate(Resources.Load<GameObject>(isPrint ? "UI/CheckRecord/PrintItems/XinZaoBi":"UI/CheckRecord/Items/XinZaoBi"));
			GameObjectTool.SetParentAndReset(Root,Parent);
			Init();
			InitEvent();
			OnShow();
		}
		

		// 提取数字
		private int ExtractLevel(string input)
		{
			// Returns the first run of digits in the text, so "10级" gives 10, or -1 when the text
			// has no digits.
			var match = System.Text.RegularExpressions.Regex.Match(input, @"\d+");
			return match.Success ? int.Parse(match.Value) : -1;
		}

		public void OnShow()
		{
			OnRefresh();
		}

		private void OnRefresh()
		{
			// With width 600 each level step is 37.5 units and level 0 sits at -300, so level 8
			// lands at 0 (the centre), level 16 at +300 and level 3 at -187.5; for print the step
			// is 50 and level 0 sits at -400.
			float pointValue = chartWeight / 16;
			float zeroPoint = chartWeight / 2 * (-1);
			int result_r = ExtractLevel(_signalToNoiseRatioCheck.Motionresultright);
			int result_l = ExtractLevel(_signalToNoiseRatioCheck.Motionresult);
			// Level 8 or above is shown green and anything lower red, matching the "≥8" reference
			// text set below.
			if (result_r >= 8)
			{
				_rightPoint.transform.localPosition = new Vector3(zeroPoint + pointValue * result_r, 0, 0);
				_rightPoint.color = Color.green;
			}
			else
			{
				if (result_r == -1)
				{
					// A result with no digits is drawn at level 0, the left end of the scale, in
					// red.
					result_r = 0;
				}
				_rightPoint.transform.localPosition = new Vector3(zeroPoint+ pointValue * result_r, 0, 0);
				_rightPoint.color = Color.red;
			}

			if (result_l >= 8)
			{
				_leftPoint.transform.localPosition = new Vector3(zeroPoint + pointValue * result_l, 0, 0);
				_leftPoint.color = Color.green;
			}
			else
			{
				if (result_l == -1)
				{
					result_l = 0;
				}
				_leftPoint.transform.localPosition = new Vector3(zeroPoint + pointValue * result_l, 0, 0);
				_leftPoint.color = Color.red;
			}
			_rightResult.SetText("结果:" + _signalToNoiseRatioCheck.Motionresultright);
			_leftResult.SetText("结果:" + _signalToNoiseRatioCheck.Motionresult);
			_reference.SetText("参考值：≥8级");
			_suggestion.SetText("结果:" + _signalToNoiseRatioCheck.SignalSug);

			// Outside easy mode, when a suggestion is shown, the prefab's own layout is kept
			// unchanged.
			if (isEasyMode)
			{
				EasyModeSet(isNeedSuggestion);
			}
			else
			{
				// Without a suggestion the background becomes a NoSuggestion image, SetNativeSize
				// resizes the root to that sprite, and the labels and both scales are moved to fit
				// it.
				if (!isNeedSuggestion)
				{
					GameObjectTool.SetActiveSelf(_suggestion.gameObject, false);
					string pathState = isPrint ? "Print" : "PC";
					_imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{pathState}/NoSuggestion/xinzaobi"));
					_imag.SetNativeSize();
					_rightResult.transform.localPosition = isPrint ? 
						new Vector3(-704, -217, 0) : new Vector3(-490, -153, 0);
					_leftResult.transform.localPosition = isPrint ? 
						new Vector3(257, -217, 0) : new Vector3(175, -153, 0);
					_reference.transform.localPosition = isPrint ? 
						new Vector3(976, -23, 0) : new Vector3(664, -23, 0);
					_resultImg_left.transform.localPosition = isPrint ? new Vector3(274, -46, 0) : new Vector3(172, -46, 0); 
					_resultImg_right.transform.localPosition = isPrint ? new Vector3(-712, -46, 0) : new Vector3(-493, -46, 0);
				}
			}
			
		}
		

		// 简易模式设置
		private void EasyModeSet(bool isNeed)
		{
			string isNeedPath = isNeed ? "Suggestion" : "NoSuggestion";
			string pathPrint = isPrint ? "Print" : "PC";
			_resultImg_left.SetActive(false);
			_resultImg_right.SetActive(false);
			// In print mode this position is overwritten below, so it only takes effect on screen.
			_suggestion.transform.localPosition = new Vector3(15, -91, 0);
			_suggestion.gameObject.SetActive(isNeed);
			// The background path picks among four variants: PC or Print, each with or without a
			// suggestion.
			_imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{pathPrint}/{isNeedPath}/xinzaobi"));
			if (isPrint)
			{
				_rightResult.transform.localPosition = isNeed ? new Vector3(-751,4.5f,0) : new Vector3(-751,-87,0);
				_leftResult.transform.localPosition = isNeed ? new Vector3(142,4.5f,0) : new Vector3(142,-87,0);
				_suggestion.transform.localPosition =new Vector3(15,-150,0);
				_reference.transform.localPosition = isNeed ?  new Vector3(883,39,0): new Vector3(883,-53,0);
			}
			else
			{
				_rightResult.transform.localPosition = isNeed ? new Vector3(-490,7,0) : new Vector3(-490,-60,0);
				_leftResult.transform.localPosition = isNeed ? new Vector3(175,7,0) : new Vector3(175,-60,0);
				// On screen with a suggestion, the reference label keeps its prefab position.
				if (!isNeed)
				{
					_reference.transform.localPosition = new Vector3(664, -32, 0);
				}
			}
			
			_imag.SetNativeSize();
		}

		public void Init()
		{
			_rightPoint = GameObjectTool.GetChildUIScript<Image>(Root,"resultRight/bg/point");
			_leftPoint = GameObjectTool.GetChildUIScript<Image>(Root,"resultLeft/bg/point");
			_rightResult = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_right_value");
			_leftResult = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_left_value");
			_reference = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_reference");
			_suggestion = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_suggestion");
			// The background image sits on the root itself, not on a child.
			_imag = Root.GetComponent<Image>();
			_resultImg_right = GameObjectTool.FindChildObj(Root, "resultRight");
			_resultImg_left = GameObjectTool.FindChildObj(Root, "resultLeft");
		}

		public void InitEvent()
		{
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
