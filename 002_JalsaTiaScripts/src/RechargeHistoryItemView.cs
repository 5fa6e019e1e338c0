/*
 * Builds one row of a recharge history list from a prefab, parents it under the given object, and
 * fills its five text labels from a record. The constructor loads the row, looks up the labels and
 * shows it. Refresh rewrites the labels for the record's charge type and shows the row again.
 * Dispose destroys the row object.
 */
using System;
using Google.Protobuf;
using IxriTro.Record;
using TMPro;
using UnityEngine;

namespace JalsaTia.Scripts
{
	public class RechargeHistoryItemView : IPanel
	{
		private TextMeshProUGUI mRechargeDateText = null;
		private TextMeshProUGUI mRechargeNameText = null;
		private TextMeshProUGUI mRechargeTypeText = null;
		private TextMeshProUGUI mRechargeTimesText = null;
		private TextMeshProUGUI mRechargeOrderIDText = null;

		public GameObject Root { get; private set; }

		public RechargeHistoryItemView(GameObject Parent)
		{
			Root = ResTool.Load<GameObject>("UI/UserManager/Recharge/RechargeHistoryItem");
			Root.SetParentAndReset(Parent);
			// Setting anchorMin and anchorMax to the same point (0, 0.5) pins the row to the
			// parent's left edge at vertical middle.
			Root.transform.GetComponent<RectTransform>().anchorMin = new Vector2(0f, 0.5f);
			Root.transform.GetComponent<RectTransform>().anchorMax = new Vector2(0f, 0.5f);
			// Init has to run before any Refresh call, because Refresh writes into the label
			// fields that Init looks up.
			Init();
			InitEvent();
			OnShow();
		}

		public void Init()
		{
			 mRechargeDateText = Root.GetChildUIScript<TextMeshProUGUI>("RechargeDateText");
			 mRechargeNameText = Root.GetChildUIScript<TextMeshProUGUI>("RechargeNameText");
			 mRechargeTypeText = Root.GetChildUIScript<TextMeshProUGUI>("RechargeTypeText");
			 mRechargeTimesText = Root.GetChildUIScript<TextMeshProUGUI>("RechargeTimesText");
			 mRechargeOrderIDText = Root.GetChildUIScript<TextMeshProUGUI>("RechargeOrderIDText");


		}
		public void InitEvent()
		{
		}

		public void OnShow()
		{
			Root.SetActiveSelf(true);
		}

		public void OnHide()
		{
			Root.SetActiveSelf(false);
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
			// Only Dispose removes the row object; OnDestroy and OnBack do nothing.
			GameObject.Destroy(Root);
		}


		public void Refresh(RghRecordList cs)
		{
			// Chargetype 4 shows the date as a purchase time, and every other value shows it as a
			// recharge time.
			if(cs.Chargetype == 4)
			{
				mRechargeDateText.text = $"购买时间:{((long)cs.Createtime).GetDateStr("yyyy-MM-dd  HH:mm:ss")}";
			}
			else
			{
				mRechargeDateText.text = $"充值时间:{((long)cs.Createtime).GetDateStr("yyyy-MM-dd  HH:mm:ss")}";
			}

			mRechargeNameText.text = cs.Ctype ?? "";
			var type = "";
			if(cs.Chargetype == 1)
			{
				type = "次数缴费";
			}
			else if(cs.Chargetype == 2)
			{
				type = "疗程卡缴费";
			}
			else if(cs.Chargetype == 3)
			{
				type = "充值卡缴费";
			}
			else if(cs.Chargetype == 4)
			{
				type = "购买缴费";
			}

			mRechargeTypeText.gameObject.SetActiveSelf(!string.IsNullOrEmpty(type));
			mRechargeTypeText.text = type;
			// A blank or whitespace Count or Ordercode gives empty text instead of a prefix with
			// no value after it.
			mRechargeTimesText.text = string.IsNullOrWhiteSpace(cs.Count) ? "" : $"充值次数:{cs.Count}";
			mRechargeOrderIDText.text = string.IsNullOrWhiteSpace(cs.Ordercode) ? "" : $"订单号/充值卡号：{cs.Ordercode}";

			OnShow();
		}

	}



}
