/*
 * Builds, updates and disposes the panel logic objects for one scene type. Init reflects over the
 * non-abstract subclasses of BasePanelLogic, keeps those whose scene type matches the requested
 * one, and stores one instance per LogicName. The constructor registers OnUpdate with GTimer, so
 * each tick walks the stored logics and runs Update only on those flagged as needing it.
 */
using System;
using DG.Tweening;
using GlobalFunction;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JalsaTia.Scripts
{
    public class UILogicController :SQSingleton<UILogicController>
    {
        private XDictionary<E_LogicName, BasePanelLogic> mPanelLogicDict = new XDictionary<E_LogicName, BasePanelLogic>(16);

        public UILogicController()
        {
            // Registered at construction, so ticks already run before Init, over the initially
            // empty dictionary.
            GTimer.AddUpdateHandler(OnUpdate);
        }

        bool OnUpdate(float arg)
        {
            UpdateLogic();
            return false;
        }

        private void UpdateLogic()
        {
            var list = mPanelLogicDict.GetList();
            int arrayCount = list.Count;
            for (int i = 0; i < arrayCount; i++)
            {
                var logic = list[i].Value;
                if (logic.IsNeedUpdate)
                {
                    // Update's result becomes the new flag, so a logic that returns false stops
                    // being updated until something sets the flag again.
                    logic.SetIsNeedUpdate(logic.Update());
                }
            }
        }

        public void Init(E_LogicSceneType TargetScene)
        {
            // Replaces the whole dictionary; logics built for a previous scene are not carried
            // into the new one.
            mPanelLogicDict = CreateLogic(TargetScene);
        }

        public BasePanelLogic GetPanelLogic(E_LogicName nameType)
        {
            BasePanelLogic logic;
            if (mPanelLogicDict.TryGetValue(nameType, out logic))
            {
                return logic;
            }

            return null;
        }

        public override void Dispose()
        {
            foreach (var kv in mPanelLogicDict.GetList())
            {
                var logic = kv.Value;
                logic?.Dispose();
            }

            mPanelLogicDict.Clear();
        }

        private XDictionary<E_LogicName, BasePanelLogic> CreateLogic(E_LogicSceneType logicType)
        {
            var dic = new XDictionary<E_LogicName, BasePanelLogic>();
            Type baseType = typeof(BasePanelLogic);
            var types = baseType.SubTypes();
            for (int i = 0, length = types.Count; i < length; i++)
            {
                Type logicClass = types[i];
                if (logicClass.IsAbstract)
                {
                    continue;
                }

                var curSceneType = E_LogicSceneType.None;
                var flag = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
                // Only a public static LogicType property is read; a class without one counts as
                // All and is created for every target except None.
                var p = logicClass.GetProperty("LogicType", flag);
                if (p != null)
                {
                    curSceneType = (E_LogicSceneType)p.GetValue(null, null);
                }
                else
                {
                    curSceneType = E_LogicSceneType.All;
                }

                if (IsNeedCreate(logicType, curSceneType))
                {
                    // The instance is created before it is keyed because LogicName is read from
                    // the object, not from the type.
                    var logic = Activator.CreateInstance(logicClass) as BasePanelLogic;
                    var name = logic.LogicName;
                    dic.Add(name, logic);
                }
            }

            return dic;
        }

        private static bool IsNeedCreate(E_LogicSceneType target, E_LogicSceneType panel)
        {
            if (target == E_LogicSceneType.None || panel == E_LogicSceneType.None)
            {
                return false;
            }

            if (target == E_LogicSceneType.All || panel == E_LogicSceneType.All)
            {
                return true;
            }

            // Otherwise the values are treated as bit flags: a panel value of 2 with a target of 3
            // shares bit 2 and is created, while 2 with 1 shares no bit and is skipped.
            return (panel & target) != 0;
        }
    }
}
