/*
 * Animates a loading caption on a Text component by enlarging one piece of the text at a time and
 * moving that highlight along in a loop. Show supplies the pieces and the timing. Update advances
 * every volatility seconds and renders through GetContent, which joins all pieces and wraps the
 * current one in a rich-text size tag. Dispose rewinds the animation but keeps the pieces.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    [RequireComponent(typeof(Text))]
    [DisallowMultipleComponent]
    /// <summary>
    /// 加载文字
    /// </summary>
    public class LoadingTextExpand : MonoBehaviour,IDispose
    {
        private float mVolatility = 0.12f;
        private Text mText;

        private List<string> mContentList = new List<string>();
        private float mCurTime = 0;
        private int mTotalLength = 0;
        private int mCurIndex = 0;
        private int mFontSize = 0;
        private float mFontSizePer = 0;

        private StringBuilder mSB = new StringBuilder();

        void Awake()
        {
            mText = GameObjectTool.GetOrAddComponent<Text>(gameObject);
            mText.supportRichText = true;
            // Rich text is needed for the size tag, and horizontal overflow stops the enlarged
            // piece from wrapping the line.
            mText.horizontalOverflow = HorizontalWrapMode.Overflow;
            mFontSize = mText.fontSize;
        }


        void Update()
        {
            mCurTime += Time.deltaTime;
            if(mCurTime >= mVolatility )
            {
                // Subtracting instead of zeroing keeps the leftover time, so the cadence holds
                // when frames are uneven; at most one step is taken per frame.
                mCurTime -= mVolatility;
                GameObjectTool.SetText(mText, GetContent(mCurIndex));

                mCurIndex++;
                // Wraps back to the first piece; with an empty list the index stays 0 and the text
                // becomes empty.
                if (mCurIndex >= mContentList.Count)
                    mCurIndex = 0;
            }
        }

        /// <summary>
        /// Restarts from the first piece; the pieces are copied into the component's own list, so
        /// later changes to the caller's list don't affect the animation.
        /// </summary>
        public void Show(List<string> contentList, float volatility = 0.12f ,float fontSizePer = 1.2f)
        {
            mTotalLength = contentList.Count;
            mVolatility = volatility;
            mFontSizePer = fontSizePer;

            mCurIndex = 0;
            mContentList.Clear();
            mContentList.AddRange(contentList);
        }
        /// <summary>
        /// 设置当前高亮
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        string GetContent(int index)
        {
            mSB.Clear();
            // The highlighted piece gets fontSize times fontSizePer rounded up, e.g. 30 * 1.2 =
            // 36.
            for (int i = 0,imax = mContentList.Count; i < imax ; i++)
            {
                if (index == i)
                    mSB.Append($"<size={Mathf.CeilToInt(mFontSize * mFontSizePer )}>{mContentList[i]}</size>");
                else
                    mSB.Append(mContentList[i]);
            }
            return mSB.ToString();
        }

        public void Dispose()
        {
            mCurIndex = 0;
            mCurTime = 0;
        }
    }
}
