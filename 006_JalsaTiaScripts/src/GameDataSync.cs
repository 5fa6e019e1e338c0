/*
 * Static holder of InitEvent, whose empty body does nothing when called.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
	public static class GameDataSync
	{

		public static void InitEvent()
		{

		}
	}
}
