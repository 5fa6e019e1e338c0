/*
 * Holds the current logic scene type, which only SetCurSceneType changes; Init runs base setup,
 * then GameDataSync.InitEvent.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
	public class GameDataManager : TSingleton<GameDataManager>
	{
		public E_LogicSceneType CurSceneType { get; private set; }

		public void SetCurSceneType(E_LogicSceneType curSceneType)
		{
			CurSceneType = curSceneType;
		}

		public override void Init()
		{
			base.Init();
			//初始化事件消息
			GameDataSync.InitEvent();
		}
	}
}
