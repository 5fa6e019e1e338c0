/*
 * Edits training time per game for a fixed set of games as eighteen dropdowns in four collapsible
 * groups, each offering 0 to 60 minutes in 5-minute steps. The constructor instantiates a shared
 * prefab, Init finds the buttons, group objects and dropdowns, fills every dropdown with the same
 * options and collapses the groups, and OnShow then loads the stored times. RefreshView turns each
 * stored Traintime in seconds into a dropdown index by game id, and GetViewData does the reverse,
 * rebuilding MszjList from every dropdown set above zero. Both rely on the same pairing of game
 * ids to dropdowns, written out in the switch and in the parallel ids and drops arrays.
 */
using IxriTro.Record;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class RsSzjView : IPanel, IDisposable
    {
        /// <summary>
        /// Prefab template shared by all instances, loaded once from Resources.
        /// </summary>
        private static GameObject copyGo;
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }

        private Button sjfbBt;
        private Button sjjjBt;
        private Button sjydBt;
        private Button sjxxBt;

        private GameObject sjfbGo;
        private GameObject sjjjGo;
        private GameObject sjydGo;
        private GameObject sjxxGo;

        private TMP_Dropdown dirTimeDp;
        private TMP_Dropdown xzTimeDp;
        private TMP_Dropdown jxTimeDp;
        private TMP_Dropdown scTimeDp;
        private TMP_Dropdown sjTimeDp;
        private TMP_Dropdown szTimeDp;
        private TMP_Dropdown zzlTimeDp;
        private TMP_Dropdown txTimeDp;
        private TMP_Dropdown szzmTimeDp;
        private TMP_Dropdown zsTimeDp;
        private TMP_Dropdown ssTimeDp;
        private TMP_Dropdown sjydojqTimeDp;
        private TMP_Dropdown zs2TimeDp;
        private TMP_Dropdown kjTimeDp;
        private TMP_Dropdown sjmxTimeDp;
        private TMP_Dropdown yzTimeDp;
        private TMP_Dropdown whereITimeDp;
        private TMP_Dropdown zmcTimeDp;
        public RsSZJTrainInfo mRsSZJTrainInfo { get; private set; }


        /// <summary>
        /// Replaces the stored info and redraws all dropdowns from it at once.
        /// </summary>
        public void SetRsSZJTrainInfo(RsSZJTrainInfo rsSZJTrainInfo)
        {
            mRsSZJTrainInfo = rsSZJTrainInfo;
            RefreshView();
        }
        /// <summary>
        /// Minute value for each dropdown index, filled in Init as 0, 5, ..., 60 in 13 entries;
        /// GetValueIndex searches it to turn minutes back into an index.
        /// </summary>
        private List<int> timeValue = new List<int>();
        public RsSzjView(GameObject parent, RsSZJTrainInfo rsSZJTrainInfo)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/TherapeuticSchedule/Rs/TrainSZJ");
            }
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);
            // Places the panel just before the parent's last child, so that child stays on top.
            Root.transform.SetSiblingIndex(parent.transform.childCount - 2);
            Init();
            InitEvent();


            // Assigned after Init, which fills timeValue and the options that RefreshView needs
            // before OnShow runs.
            mRsSZJTrainInfo = rsSZJTrainInfo;
            OnShow();

        }
        public void Init()
        {
            sjfbBt = GameObjectTool.GetChildUIScript<Button>(Root, "Viewport/Content/sjfbBt");
            sjjjBt = GameObjectTool.GetChildUIScript<Button>(Root, "Viewport/Content/sjjjBt");
            sjydBt = GameObjectTool.GetChildUIScript<Button>(Root, "Viewport/Content/sjydBt");
            sjxxBt = GameObjectTool.GetChildUIScript<Button>(Root, "Viewport/Content/sjxxBt");

            sjfbGo = GameObjectTool.FindChildObj(Root, "Viewport/Content/sjfbGo");
            sjjjGo = GameObjectTool.FindChildObj(Root, "Viewport/Content/sjjjGo");
            sjydGo = GameObjectTool.FindChildObj(Root, "Viewport/Content/sjydGo");
            sjxxGo = GameObjectTool.FindChildObj(Root, "Viewport/Content/sjxxGo");

            dirTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjfbGo/dirTimeDp");
            xzTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjfbGo/xzTimeDp");
            jxTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjfbGo/jxTimeDp");
            scTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjfbGo/scTimeDp");
            sjTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjfbGo/sjTimeDp");
            szTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjfbGo/szTimeDp");

            zzlTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjjjGo/zzlTimeDp");
            txTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjjjGo/txTimeDp");
            szzmTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjjjGo/szzmTimeDp");

            zsTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjydGo/zsTimeDp");
            ssTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjydGo/ssTimeDp");
            sjydojqTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjydGo/sjydojqTimeDp");
            zs2TimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjydGo/zs2TimeDp");
            whereITimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjydGo/whereITimeDp");
            zmcTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjydGo/zmcTimeDp");

            kjTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjxxGo/kjTimeDp");
            sjmxTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjxxGo/sjmxTimeDp");
            yzTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Viewport/Content/sjxxGo/yzTimeDp");

            var options = new List<TMP_Dropdown.OptionData>();
            // i runs from 0 to 12, giving 13 options; index i means i * 5 minutes, so index 3 is
            // 15 minutes.
            for (int i = 0; i <= 12; i++)
            {
                timeValue.Add(i * 5);
                options.Add(new TMP_Dropdown.OptionData((i * 5).ToString() + "分钟"));
            }
            // Every dropdown receives the same options, so a given index means the same time in
            // each of them.
            dirTimeDp.options = xzTimeDp.options = jxTimeDp.options = scTimeDp.options = sjTimeDp.options =
                szTimeDp.options = zzlTimeDp.options = txTimeDp.options = szzmTimeDp.options = zsTimeDp.options =
                ssTimeDp.options = sjydojqTimeDp.options = zs2TimeDp.options = kjTimeDp.options = sjmxTimeDp.options = yzTimeDp.options = zmcTimeDp.options = whereITimeDp.options = options;

            // Groups start collapsed; each group button toggles its own group.
            sjfbGo.SetActive(false);
            sjjjGo.SetActive(false);
            sjydGo.SetActive(false);
            sjxxGo.SetActive(false);
        }
        public void InitEvent()
        {
            sjfbBt.onClick.AddListener(OnSjfbBtClick);
            sjjjBt.onClick.AddListener(OnSjjjBtClick);
            sjydBt.onClick.AddListener(OnSjydBtClick);
            sjxxBt.onClick.AddListener(OnSjxxBtClick);
        }
        private void OnSjfbBtClick()
        {
            // Each click flips the group's visibility, so a second click hides it again.
            sjfbGo.SetActive(!sjfbGo.activeSelf);
        }
        private void OnSjjjBtClick()
        {
            sjjjGo.SetActive(!sjjjGo.activeSelf);

        }

        private void OnSjydBtClick()
        {
            sjydGo.SetActive(!sjydGo.activeSelf);
        }

        private void OnSjxxBtClick()
        {
            sjxxGo.SetActive(!sjxxGo.activeSelf);
        }

        public void OnShow()
        {
            RefreshView();
        }

        private void RefreshView()
        {
            Root.SetActive(true);
            if (mRsSZJTrainInfo == null)
            {
                dirTimeDp.value = xzTimeDp.value = jxTimeDp.value = scTimeDp.value = sjTimeDp.value =
                szTimeDp.value = zzlTimeDp.value = txTimeDp.value = szzmTimeDp.value = zsTimeDp.value =
                ssTimeDp.value = sjydojqTimeDp.value = zs2TimeDp.value = kjTimeDp.value = sjmxTimeDp.value = yzTimeDp.value = zmcTimeDp.value = whereITimeDp.value = 0;
            }
            else
            {
                // Everything is reset to 0 first so games absent from MszjList show 0 rather than
                // a value left from an earlier info.
                dirTimeDp.value = xzTimeDp.value = jxTimeDp.value = scTimeDp.value = sjTimeDp.value =
                szTimeDp.value = zzlTimeDp.value = txTimeDp.value = szzmTimeDp.value = zsTimeDp.value =
                ssTimeDp.value = sjydojqTimeDp.value = zs2TimeDp.value = kjTimeDp.value = sjmxTimeDp.value = yzTimeDp.value = zmcTimeDp.value = whereITimeDp.value = 0;
                foreach (var item in mRsSZJTrainInfo.MszjList)
                {
                    // Traintime is in seconds and is cut to whole minutes, capped at 60. Example:
                    // 900 seconds is 15 minutes and index 3; 4000 seconds is 66 minutes, capped to
                    // 60, index 12.
                    int m = item.Traintime / 60 > 60 ? 60 : item.Traintime / 60;
                    // Minutes that are not a multiple of 5, such as 7, match no entry and fall to
                    // index 0.
                    m = GetValueIndex(m);
                    switch (item.Gameid)
                    {
                        case 823101: dirTimeDp.value = m; break;
                        case 823111: xzTimeDp.value = m; break;
                        case 823121: jxTimeDp.value = m; break;
                        case 823131: scTimeDp.value = m; break;
                        case 823141: sjTimeDp.value = m; break;
                        case 823151: szTimeDp.value = m; break;

                        case 823211: zzlTimeDp.value = m; break;
                        case 823221: txTimeDp.value = m; break;
                        case 823231: szzmTimeDp.value = m; break;

                        case 823311: zsTimeDp.value = m; break;
                        case 823321: ssTimeDp.value = m; break;
                        case 823331: sjydojqTimeDp.value = m; break;
                        case 823332: zs2TimeDp.value = m; break;

                        case 823411: kjTimeDp.value = m; break;
                        case 823421: sjmxTimeDp.value = m; break;
                        case 823431: yzTimeDp.value = m; break;
                        case 823323: zmcTimeDp.value = m; break;
                        case 823322: whereITimeDp.value = m; break;
                        // Unknown ids are ignored; if an id appears twice, its last entry sets the
                        // dropdown.
                        default: break;
                    }
                }
            }
        }

        /// <summary>
        /// Linear search over timeValue; a value with no match yields 0, the zero-minute option.
        /// </summary>
        private int GetValueIndex(int t)
        {
            for (int i = 0; i < timeValue.Count; i++)
            {
                if (t == timeValue[i])
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取当前选择状态 返回的 res是需要传到服务器的数据
        /// </summary>
        /// <returns></returns>
        public RsSZJTrainInfo GetViewData()
        {
            // A new object is created when none exists; otherwise its list is cleared so entries
            // from an earlier call are not repeated.
            if (mRsSZJTrainInfo == null)
            {
                mRsSZJTrainInfo = new RsSZJTrainInfo();
            }
            else
            {
                mRsSZJTrainInfo.MszjList.Clear();
            }
            // Parallel to drops: ids[i] is written for drops[i], so both must keep the same length
            // and order and match the pairing in RefreshView's switch.
            var ids = new int[] {
                823101,
                823111,
                823121,
                823131,
                823141,
                823151,

                823211,
                823221,
                823231,

                823311,
                823321,
                823331,
                823332,

                823411,
                823421,
                823431,
                823323,
                823322
            };
            var drops = new List<TMP_Dropdown>() {
                dirTimeDp,
                xzTimeDp,
                jxTimeDp,
                scTimeDp,
                sjTimeDp,
                szTimeDp,

                zzlTimeDp,
                txTimeDp,
                szzmTimeDp,

                zsTimeDp,
                ssTimeDp,
                sjydojqTimeDp,
                zs2TimeDp,

                kjTimeDp,
                sjmxTimeDp,
                yzTimeDp ,
                zmcTimeDp,
                whereITimeDp
            };

            int trainSecond = 0;
            for (int i = 0; i < ids.Length; i++)
            {
                // Index 0 means zero minutes, so that game is left out of the list.
                if (drops[i].value > 0)
                {
                    var info = new RsSZJTrainInfoList();
                    info.Gameid = ids[i];
                    // Index back to seconds: index 3 gives 3 * 5 * 60 = 900.
                    info.Traintime = drops[i].value * 5 * 60;
                    // Sums indices rather than seconds; only whether the total stays zero is used.
                    trainSecond += drops[i].value;
                    mRsSZJTrainInfo.MszjList.Add(info);
                }
            }
            // When every dropdown is 0, null is returned, even though the stored object has
            // already been created or cleared above.
            if (trainSecond == 0)
            {
                return null;
            }
            return mRsSZJTrainInfo;
        }

        public bool GetShowState()
        {
            // Reports only this panel's own active flag, not whether its parents are visible.
            return Root.activeSelf;
        }

        public void OnBack()
        {
        }

        public bool Update()
        {
            return false;
        }

        public void Hide()
        {
            Root.SetActive(false);
        }
        public void OnHide()
        {
        }

        public void OnDestroy()
        {
        }

        public void Dispose()
        {
            // Destroys only the instantiated copy; the shared template stays loaded for later
            // instances.
            GameObject.Destroy(Root);
        }
    }
}
