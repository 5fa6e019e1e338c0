/*
 * Builds one record item for a gaze check of one eye. It parses the stored per-position
 * percentages, writes them into six labels, and adds an EyeStareCheck chart that can be clicked to
 * toggle between an embedded and an enlarged view. The constructor instantiates a screen or print
 * prefab and swaps in the right-eye background when asked; Init then finds the widgets and OnShow
 * calls OnRefresh. OnRefresh fills the chart and labels first, then the reference texts and the
 * suggestion for the chosen eye. Without a suggestion, CreatConten also switches to a NoSuggestion
 * background and repositions the labels and chart.
 */
using System;

using System.Collections.Generic;

using TMPro;

using UnityEngine;

using UnityEngine.UI;

using Newtonsoft.Json;



namespace JalsaTia.Scripts

{

	public class CRZhuShi : IPanel, IDisposable
	{
		
		// 注视点位置1
		private TextMeshProUGUI tx_zhushi_result_0;
		// 注视点位置2
		private TextMeshProUGUI tx_zhushi_result_1;
		// 注视点位置3
		private TextMeshProUGUI tx_zhushi_result_2;
		// 注视点位置4
		private TextMeshProUGUI tx_zhushi_result_3;
		private TextMeshProUGUI tx_zhushi_result_4;
		private TextMeshProUGUI tx_zhushi_result_5;
		// 参考值
		private TextMeshProUGUI tx_refrece1;
		private TextMeshProUGUI tx_refrece2;
		// 建议
		private TextMeshProUGUI tx_zhushi_sug;
		// 根节点
		public GameObject Parent { get; private set; }
		public GameObject Root { get; private set; }
		
		private IxriTro.WinCheckup.GazeCheck _gazeCheck;

		private bool isPrint;

		private Image _imag;

		private bool isRightEye;

		private bool isNeedSuggestion;
		
		/// <summary>
		/// True while the chart is in its enlarged, reparented state; ChangeSize flips it on each
		/// click.
		/// </summary>
		private bool isBig;
		
		public CRZhuShi(GameObject parent, IxriTro.WinCheckup.GazeCheck cm, bool needSuggestion, bool print = false, bool isRight = false)
		{
			this.Parent = parent;
			_gazeCheck = cm;
			isPrint = print;
			isRightEye =isRight;
			isNeedSuggestion = needSuggestion;
			Root = GameObject.Instantiate(Resources.Load<GameObject>(isPrint ? "UI/CheckRecord/PrintItems/ZhuShi" : "UI/CheckRecord/Items/ZhuShi"));
			GameObjectTool.SetParentAndReset(Root,Parent);

			// The left eye keeps the prefab's own background sprite.
			if (isRight)
			{
				if (print)
				{
					Root.GetComponent<Image>().sprite = ResTool.Load<Sprite>(
						ResTool.GetResPath($"Texture/Check/StaticPositionCheck/print/zhushi_youyan"));

				}
				else
				{
					Root.GetComponent<Image>().sprite = ResTool.Load<Sprite>(
						ResTool.GetResPath($"Texture/Check/StaticPositionCheck/PC/zhushi_youyan"));
				}
			}
			
			Init();
			InitEvent();
			OnShow();
		}

		public void OnShow()
		{
			OnRefresh();
		}

		private void OnRefresh()
		{
			ShowEyeStareRecordView();
			tx_refrece1.SetText("参考值：\n正常≥90%");
			tx_refrece2.SetText("参考值：\n异常<10%");
			tx_zhushi_sug.SetText("结果:" + (isRightEye ? _gazeCheck.GazeRSug :_gazeCheck.GazeSug));
		}

		private void ShowEyeStareRecordView()
		{
			if (isRightEye)
			{
				// When the chosen eye has no stored result, no chart is created and the six
				// percentage labels keep their prefab text.
				if (_gazeCheck !=null && _gazeCheck.Rightresult != null)
				{
					CreatConten(_gazeCheck.Rightresult);
				}
			}
			else
			{
				if (_gazeCheck !=null && _gazeCheck.Result != null)
				{
					CreatConten(_gazeCheck.Result);
				}
			}
		}

		private void CreatConten(string str)
		{
			var go = ResTool.Load<GameObject>(ResTool.GetResPath("UI/Check/Tobii/EyeStare/EyeStareCheckState", "prefab"));
			GameObjectTool.SetParentAndReset(go,Root);
			// The result is a JSON array of integers and only elements 2 to 5 are read, so an
			// array with fewer than six elements throws ArgumentOutOfRangeException here.
			var temp = JsonConvert.DeserializeObject<List<int>>(str);
			tx_zhushi_result_0.SetText(temp[2].ToString() + "%");
			tx_zhushi_result_1.SetText(temp[3].ToString() + "%");
			tx_zhushi_result_2.SetText(temp[4].ToString() + "%");
			tx_zhushi_result_3.SetText(temp[5].ToString() + "%");
			// The two summary labels add pairs of positions: for [_, _, 40, 50, 6, 4] they read
			// 90% and 10%, to be compared with the "≥90%" and "<10%" reference texts.
			tx_zhushi_result_4.SetText((temp[2] + temp[3]).ToString() + "%");
			tx_zhushi_result_5.SetText((temp[4] + temp[5]).ToString() + "%");
			var check = go.GetComponent<EyeStareCheck>();
			check.CreateCircle(temp,false);
			// Print uses smaller scales for the balls, tips and progress bar than the screen
			// layout.
			if (isPrint)
			{
				check.SetImage(2);
				check.ChangeTipPosition(2.5f);
				check.SetTipImage(1.5f);
			}
			else
			{
				check.SetImage(4.5f);
				check.ChangeTipPosition(5f);
				check.SetTipImage(3);
			}

			go.transform.localPosition = isPrint ? new Vector2(-570,54): new Vector2(-386,34);
			go.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
			var button = go.GetComponent<Button>();
			// The lambda keeps the parsed list and this chart, so every click reuses the same data
			// when the chart is rebuilt at normal size.
			button.onClick.AddListener(() => { ChangeSize(temp, go); });
			if (!isNeedSuggestion)
			{
				string pathState = isPrint ? "Print" : "PC";
				string imgName = isRightEye ? "zhushi_youyan":"zhushi_zuoyan";
				// SetNativeSize resizes the root to the NoSuggestion sprite, after which the
				// reference labels and the chart are moved to fit it.
				_imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath($"Texture/CheckRecord_new/ImgMode/{pathState}/NoSuggestion/{imgName}"));
				_imag.SetNativeSize();
				GameObjectTool.SetActiveSelf(tx_zhushi_sug.gameObject, false);
				tx_refrece1.transform.localPosition = isPrint ?
					new Vector3(1017, 103, 0) : new Vector3(664, 31, 0);
				tx_refrece2.transform.localPosition = isPrint ? 
					new Vector3(1017, -188, 0) : new Vector3(664, -92, 0);
				go.transform.localPosition = isPrint ? 
					new Vector3(-578, -39, 0) : new Vector3(-384,-31,0);
			}
		}

		// 改变开关大小
		private void ChangeSize(List<int> list,GameObject go)
		{
			if (!isBig)
			{
				// Moving the chart three levels above the parent lets it draw outside this record
				// item; its scales drop to 1.25 for the enlarged view.
				go.transform.SetParent(Parent.transform.parent.parent.parent);
				go.transform.localPosition = new Vector2(-0.1f,-1.73f);
				// 重置小球放大后的背景框大小
				go.GetComponent<EyeStareCheck>().ResetBg();
				// 隐藏比例值
				go.GetComponent<EyeStareCheck>().ResetGameObject();
				// 移动小球位置
				go.GetComponent<EyeStareCheck>().SetImage(1.25f);
				//  改变注视汇总的比例
				go.GetComponent<EyeStareCheck>().SetTipImage(1.25f);
				//  改变进度条
				go.GetComponent<EyeStareCheck>().ChangeTipPosition(1.25f);
				isBig = true;
			}
			else
			{
				go.transform.SetParent(Root.transform);
				// Back under Root, the position depends on the suggestion flag, and the circles
				// are rebuilt from the list before the scales 4.5, 3 and 5 are restored.
				go.transform.localPosition =  isNeedSuggestion? new Vector3(-386, 34, 0):new Vector3(-384, -31, 0);
				isBig = false;
				go.GetComponent<EyeStareCheck>().CreateCircle(list,true);
				go.GetComponent<EyeStareCheck>().SetImage(4.5f);
				go.GetComponent<EyeStareCheck>().SetTipImage(3);
				go.GetComponent<EyeStareCheck>().ChangeTipPosition(5f);
			}
		}
		public void Init()
		{
			tx_zhushi_result_0 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_zhushi_result_0");
			tx_zhushi_result_1 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_zhushi_result_1");
			tx_zhushi_result_2 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_zhushi_result_2");
			tx_zhushi_result_3 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_zhushi_result_3");
			tx_zhushi_result_4 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_zhushi_result_4");
			tx_zhushi_result_5 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_zhushi_result_5");
			tx_refrece1 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_reference_1");
			tx_refrece2 = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_reference_2");
			tx_zhushi_sug = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root,"tx_suggestion");
			_imag = Root.GetComponent<Image>();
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
