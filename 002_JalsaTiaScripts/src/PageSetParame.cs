/*
 * Holds the settings for a paging control: total count, current index, a callback taking an int,
 * and layout offsets.
 */
using System;

namespace JalsaTia.Scripts
{
	public class PageSetParame
	{
		public int TotalCount { get; private set; }
		public Action<int> CallBack { get; private set; }
		public int CurIndex { get; private set; }
		public float X { get; private set; }
		public float Y { get; private set; }
		public float InputX { get; private set; }
		
		
		/// <summary>
		/// Returns this for chaining; omitted offsets default to x 0, y -376 and input x 786.
		/// </summary>
		public PageSetParame Init(int totalCount, Action<int> callback, int curIndex, float x = 0, float y = -376, float inputX = 786)
		{
			TotalCount = totalCount;
			CallBack = callback;
			CurIndex = curIndex;
			X = x;
			Y = y;
			InputX = inputX;
			return this;
		}
	}
}
