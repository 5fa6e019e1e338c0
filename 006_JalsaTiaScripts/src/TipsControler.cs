using GlobalFunction;
using JalsaTia.Scripts;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A short message over every panel (on the top canvas) that goes by itself after the given
/// seconds; a new message replaces the one shown.
/// </summary>
public class TipsControler : SQSingleton<TipsControler>
{
    private GameObject mTips;
    private TimeoutInfo mHideTimer;

    public void ShowTips(string msg, float seconds)
    {
        if (mTips == null)
        {
            mTips = ResTool.Load<GameObject>("UI/Common/TipsControler");
            mTips.name = "TipsControler";
            mTips.SetParentAndReset(UICanvasManager.Instance.TopCanvas);
        }
        mTips.GetChildUIScript<Text>("Text").text = msg;
        mTips.SetActive(true);
        GTimer.DelTimeout(mHideTimer);
        mHideTimer = GTimer.SetTimeout(t => mTips.SetActiveSelf(false), seconds);
    }
}
