/*
 * Lets the user tick up to three games from a list, drawn as cloned toggles inside an instantiated
 * prefab, and turns that choice into a list of game ids. AddDic rebuilds the view for a new game
 * list: it grows or hides the pooled toggles, clears them, writes labels and maps each game id to
 * its toggle in mDic. OnSelect enforces the three-toggle limit as the user clicks, while
 * IsSelectThree, GetSelectedThree and GetThree read the first mCurCount toggles to check and
 * complete the choice. When the current id is 24 or 27 the rules change to at most one pick and a
 * single returned id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxriTro.Record;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class RsSelectGame : IPanel, IDisposable
    {
        public GameObject Parent { get; private set; }
        public GameObject Root { get; private set; }
        private Toggle mItemTg;
        private Text mTx;
        /// <summary>
        /// Prefab template shared by all instances; loaded once from Resources and cloned for each
        /// panel.
        /// </summary>
        private static GameObject copyGo;
        /// <summary>
        /// Maps each game id to the toggle that shows it; rebuilt on every AddDic and used both to
        /// turn ticked toggles back into ids and to restore saved picks.
        /// </summary>
        private Dictionary<int, Toggle> mDic;
        /// <summary>
        /// Pool of cloned toggles in display order; it survives AddDic calls so toggles are reused,
        /// and surplus ones are hidden rather than destroyed.
        /// </summary>
        private List<Toggle> mTgList;
        /// <summary>
        /// Id of the current group; ids 24 and 27 switch validation to a single pick, hide the tip
        /// and make GetThree return one id.
        /// </summary>
        private int mCurIndex;
        private TextMeshProUGUI mTip;
        public void Dispose()
        {
        }
        private List<GameList> mCurGame = new List<GameList>();
        public RsSelectGame(GameObject parent, List<GameList> game, int index)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/TherapeuticSchedule/Rs/RSSelectGame");
            }
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);
            // Moves the panel to the parent's last child index so it draws above its siblings.
            Root.transform.SetSiblingIndex(parent.transform.childCount - 1);
            Init();
            InitEvent();
            OnShow();
            // Set here and again inside AddDic, which overwrites it with the same value.
            mCurIndex = index;
            AddDic(game, index);

            // Called again after AddDic has added toggles under Root, so the tip ends up in front
            // of them.
            SetTipIndex();
        }

        public void Init()
        {
            mItemTg = GameObjectTool.GetChildUIScript<UnityEngine.UI.Toggle>(Root, "item");
            mTx = GameObjectTool.GetChildUIScript<UnityEngine.UI.Text>(Root, "item/Lable");
            mDic = new Dictionary<int, Toggle>();
            mTgList = new List<Toggle>();

            mTip = GameObjectTool.GetChildUIScript<TMPro.TextMeshProUGUI>(Root, "Tip");
            // The template item stays hidden; only its clones made in AddDic are shown.
            mItemTg.gameObject.SetActive(false);
        }

        /// <summary>
        /// 让提示图片在前边
        /// </summary>
        private void SetTipIndex()
        {
            // Toggles are parented to Root as later children and would otherwise draw over the
            // tip, so it is moved to the end.
            mTip.transform.SetAsLastSibling();

        }

        /// <summary>
        /// Moves the whole panel to the end of its parent's children; the argument does not affect
        /// where it goes.
        /// </summary>
        private void ChangeSiblingIndex(int kind)
        {
            Root.transform.SetSiblingIndex(Parent.transform.childCount - 1);
        }
        /// <summary>
        /// 拿放这个tg的顺序号
        /// </summary>
        /// <param name="tg"></param>
        /// <returns></returns>
        private int GetToggleIndex(UnityEngine.UI.Toggle tg)
        {
            for (int i = 0; i < mTgList.Count; i++)
            {
                if (mTgList[i] == tg)
                {
                    return i;
                }
            }
            return 0;
        }
        public void AddDic(List<GameList> game, int curId)
        {
            mDic.Clear();
            mCurGame = game;
            mCurIndex = curId;
            // mCurCount bounds the loops in IsSelectThree and GetSelectedThree, so hidden pool
            // toggles beyond the current list are never read.
            mCurCount = game.Count;
            //复用  先处理不够的
            if (game.Count > mTgList.Count)
            {
                //不够创建
                int num = game.Count - mTgList.Count;
                // Example: a list of 5 with 3 pooled toggles clones 2 more. Each clone's listener
                // looks up its pool position when clicked rather than capturing it now.
                for (int i = 0; i < num; i++)
                {
                    var tg = GameObject.Instantiate<Toggle>(mItemTg);
                    tg.gameObject.SetActive(true);
                    GameObjectTool.SetParentAndReset(tg.gameObject, Root);

                    // Cleared before the listener is attached, so this assignment does not reach
                    // OnSelect.
                    tg.isOn = false;
                    mTgList.Add(tg);
                    tg.onValueChanged.AddListener((a) =>
                    {
                        OnSelect(tg.isOn, GetToggleIndex(tg));
                    });
                }
            }
            else
            {
                if (game.Count < mTgList.Count)
                {
                    // Example: 5 pooled toggles and a list of 3 hide positions 3 and 4.
                    for (int i = 0; i < mTgList.Count - game.Count; i++)
                    {
                        int curIndex = i + game.Count;
                        mTgList[curIndex].gameObject.SetActive(false);
                    }
                }
            }
            // Turning off toggles that were on fires OnSelect with false, which counts nothing, so
            // ticks from the previous list never carry over.
            for (int i = 0; i < mTgList.Count; i++)
            {
                mTgList[i].isOn = false;
            }
            int number = mTgList.Count;
            for (int i = 0; i < game.Count && i < number; i++)
            {
                if (mTgList[i] != null)
                {
                    mTgList[i].gameObject.SetActive(true);
                }
                else
                {
                    mTgList.RemoveAt(i);
                }
            }
            //上面代码全部为复用的

            if (game.Count != 0)
            {
                //把内容赋值上
                for (int i = 0; i < game.Count; i++)
                {
                    int curIndex = i;
                    // Each label comes from the game at the same position, so toggle i always
                    // stands for game[i].
                    GameObjectTool.FindChildObj(mTgList[curIndex].gameObject, "Label")
                        .GetComponent<Text>().text = game[curIndex].Gamename;
                    // A repeated Gameid keeps only its first toggle in mDic; a later toggle with
                    // that id has no entry and maps back to 0 in GetDicKey.
                    if (!mDic.ContainsKey(game[curIndex].Gameid))
                    {
                        mDic.Add(game[curIndex].Gameid, mTgList[curIndex]);
                    }
                }
            }
            ChangeSiblingIndex(curId);
            SetTipIndex();
            // Ids 27 and 24 hide the tip; any other id shows it.
            if (curId == 27 || curId == 24)
            {
                IsShowTip(false);
            }
            else
            {
                IsShowTip(true);
            }
        }

        /// <summary>
        /// Only a toggle turning on is checked. Visible toggles that are on are counted in pool
        /// order; when a fourth is found, the toggle just clicked is turned off again, which calls
        /// back here with false, and a one-button tip is shown.
        /// </summary>
        private void OnSelect(bool arg0, int id)
        {
            int count = 0;
            if (arg0)
            {
                for (int i = 0; i < mTgList.Count; i++)
                {
                    if (mTgList[i].gameObject.activeInHierarchy && mTgList[i].isOn)
                    {
                        count++;
                        if (count > 3)
                        {
                            mTgList[id].isOn = false;
                            CommonTools.OneBtnTip("只能选择三个！");
                            break;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// For ids 24 and 27 zero or one pick passes; for any other id the count must be exactly 0
        /// or 3, so 1 or 2 picks fail.
        /// </summary>
        public bool IsSelectThree()
        {
            int num = 0;
            for (int i = 0; i < mCurCount; i++)
            {
                if (mTgList[i].isOn)
                {
                    num++;
                }
            }
            if (mCurIndex == 24 || mCurIndex == 27)
            {
                if (num > 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            if (num != 3 && num != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取客户勾选的三个 如果大于0 小于3返回的会是补充到3个的
        /// </summary>
        /// <returns></returns>
        public List<int> GetThree()
        {
            List<int> res = new List<int>();
            //保存一份数据
            List<IxriTro.Record.GameList> changeList = new List<IxriTro.Record.GameList>(mCurGame);
            //获取选中的游戏
            List<int> selectThree = GetSelectedThree();
            if (mCurIndex != 24 && mCurIndex != 27)
            {
                if (selectThree.Count == 0)
                {
                    res = GetRandom(3, changeList);
                }
                else if (selectThree.Count == 1)
                {
                    int length = changeList.Count;
                    for (int i = 0; i < length; i++)
                    {
                        if (changeList[i].Gameid == selectThree[0])
                        {
                            changeList.RemoveAt(i);
                            break;
                        }
                    }
                    res = GetRandom(2, changeList);
                    res.Add(selectThree[0]);
                }
                else if (selectThree.Count == 2)
                {
                    int strengthReduce = 0;
                    for (int i = 0; i < changeList.Count; i++)
                    {
                        if (changeList[i].Gameid == selectThree[0] || changeList[i].Gameid == selectThree[1])
                        {
                            //相等则删除
                            changeList.RemoveAt(i);
                            // Stepping i back re-checks the item that slid into the removed slot;
                            // the loop stops once both picks are removed.
                            i--;
                            strengthReduce++;
                        }
                        if (strengthReduce >= 2)
                        {
                            break;
                        }
                    }
                    res = GetRandom(1, changeList);
                    res.Add(selectThree[0]);
                    res.Add(selectThree[1]);
                }
                else if (selectThree.Count == 3)
                {
                    // Three picks are returned as is, in toggle order, with no random draw.
                    res = selectThree;
                }
            }
            else
            {
                res.Add(changeList[0].Gameid);
            }
            return res;
        }


        /// <summary>
        /// 计算几个三个随机并取出
        /// </summary>
        /// <param name="length">length 数量</param>
        /// <param name="ganeList"></param>
        private List<int> GetRandom(int length, List<IxriTro.Record.GameList> ganeList)
        {
            List<int> res = new List<int>();
            for (int i = 0; i < length; i++)
            {
                // Integer Range excludes the upper bound, so num is always a valid index; removing
                // each drawn game keeps one call from returning the same id twice.
                int num = UnityEngine.Random.Range(0, ganeList.Count);
                res.Add(ganeList[num].Gameid);
                ganeList.RemoveAt(num);
            }
            return res;
        }

        public int GetCurId()
        {
            return mCurIndex;
        }
        public void SetCurId(int id)
        {
            mCurIndex = id;
        }
        public void Hide()
        {
            Root.SetActive(false);
        }
        public void Show()
        {
            Root.SetActive(true);
        }

    
        /// <summary>
        /// Returns the ids of ticked toggles among the first mCurCount, in display order, resolving
        /// each toggle through mDic.
        /// </summary>
        public List<int> GetSelectedThree()
        {
            var list = new List<int>();
            for (int i = 0; i < mCurCount; i++)
            {
                if (mTgList[i].isOn)
                {
                    list.Add(GetDicKey(mTgList[i]));
                }
            }
            return list;
        }

        /// <summary>
        /// Reverse lookup over mDic by reference; a toggle with no entry yields 0.
        /// </summary>
        private int GetDicKey(UnityEngine.UI.Toggle toggle)
        {
            foreach (var item in mDic)
            {
                if (item.Value == toggle)
                {
                    return item.Key;
                }
            }
            return 0;
        }
        /// <summary>
        /// Ticks at most the first three saved entries whose ids exist in mDic; ids absent from the
        /// current list are skipped. Each tick passes through OnSelect, which still applies the
        /// three-toggle limit.
        /// </summary>
        public void SetThreeToggleSelected(RsSZJTrainInfo res)
        {
            int count = res.MszjList.Count > 3 ? 3 : res.MszjList.Count;
            for (int i = 0; i < count; i++)
            {
                if (mDic.TryGetValue(res.MszjList[i].Gameid, out var toggle))
                {
                    toggle.isOn = true;
                }
            }
        }

        private int mCurCount;
        public void ResetActive(TimeoutInfo info)
        {
            // For any id other than 23, deactivating and reactivating Root re-runs the enable
            // handling of its components.
            if (mCurIndex != 23)
            {
                Root.SetActive(false);
                Root.SetActive(true);
            }

        }

        public void IsShowTip(bool isShow)
        {
            mTip.gameObject.SetActive(isShow);
        }
        public void InitEvent()
        {
        }

        public void OnBack()
        {
        }

        public void OnDestroy()
        {
        }

        public void OnHide()
        {
        }


        public void OnShow()
        {
        }
        
        public bool Update()
        {
            return false;
        }
    }
}
