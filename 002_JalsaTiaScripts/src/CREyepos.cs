/*
 * Builds and fills one eye-position record item in a check-record UI, using either the on-screen
 * prefab or the print prefab. The constructor instantiates the prefab, parents it, caches its
 * child widgets in Init, then fills them through OnShow and OnRefresh, so all content is computed
 * once when the object is built. OnRefresh parses the horizontal string into the left grid and
 * arrows and the vertical string into the right grid and arrows. Each string holds one or nine
 * "x,y" pairs; each pair becomes formatted cell text and an arrow that UpdateArrow colours,
 * rotates and sizes. It then calls EasyModeSet or ImgModeSet, which swap the background sprite and
 * move grids, arrows, reference and result texts to fixed coordinates chosen by four things: print
 * or PC, suggestion shown or not, one or nine values, and which grids are in use. The flags stored
 * by the constructor and the widget fields cached by Init are the state every method shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxriTro.WinCheckup;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 眼位
    /// </summary>
    public class CREyepos:IPanel, IDisposable
    {
        //左右眼一致、只有一个眼的图
        private UnityEngine.UI.Image _imag;
        //左眼图
        private GridLayoutGroup _gridLeft;
        //右眼图  
        private GridLayoutGroup _gridRight;
        //左眼箭头
        private Transform _leftArrows;
        //右眼箭头
        private Transform _rightArrows;
        //参考
        private TextMeshProUGUI _reference;
        //结果（定性）
        private TextMeshProUGUI _suggestion;
        
        /// <summary>
        /// The flags must be stored before Init and OnShow run, because the prefab choice and every
        /// layout branch in EasyModeSet, ImgModeSet and UpdateArrow read them; print defaults to
        /// false, which selects the PC variants.
        /// </summary>
        public CREyepos(GameObject parent,EyePosition eyePosition,bool easyMode,bool needSuggestion,bool print=false)
        {
            Parent = parent;
            _eyePosition = eyePosition;
            isPrint = print;
            isEasyMode = easyMode;
            isNeedSuggestion = needSuggestion;
            // The print flag picks one of two prefab resource paths; both prefabs must contain
            // every child name that Init looks up, or the later layout code dereferences a missing
            // widget.
            Root = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(isPrint ? "UI/CheckRecord/PrintItems/Eyepos" : "UI/CheckRecord/Items/Eyepos"));
            // The copy is attached under the caller's object through the shared helper before any
            // content is written into it.
            GameObjectTool.SetParentAndReset(Root,Parent);
            // Init, then InitEvent, then OnShow is a required order: OnShow reaches OnRefresh,
            // which uses every widget field that Init fills, so reversing these calls would read
            // unset fields.
            Init();
            InitEvent();
            OnShow();
        }

        /// <summary>
        /// Every widget is found by a fixed child name under Root, so a renamed child in either
        /// prefab breaks the lookup for the matching field.
        /// </summary>
        public void Init()
        {
            // The Image sits on Root itself and serves as the background; both layout methods
            // replace its sprite and in most branches resize Root to that sprite with
            // SetNativeSize.
            _imag = Root.GetComponent<UnityEngine.UI.Image>();
            // The left grid is the one OnRefresh fills from the horizontal string, and the right
            // grid is filled from the vertical string.
            _gridLeft = GameObjectTool.GetChildUIScript<GridLayoutGroup>(Root, "grid_left");
            _gridRight = GameObjectTool.GetChildUIScript<GridLayoutGroup>(Root, "grid_right");
            // Each arrow container's children line up by index with the grid cells, and each child
            // holds an Image named "arrow" that UpdateArrow reshapes.
            _leftArrows = GameObjectTool.FindChildTran(Root, "grid_left_arrows"); 
            _rightArrows = GameObjectTool.FindChildTran(Root, "grid_right_arrows");
            _reference = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_reference");
            _suggestion = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "tx_suggestion");
        }
        
        /// <summary>
        /// No handlers are registered; the item only displays data.
        /// </summary>
        public void InitEvent() {}
        
        public void OnShow()
        {
            // All content is built here, and the constructor calls OnShow, so a second call
            // rebuilds everything from the same stored record.
            OnRefresh();
        }
        //简易模式
        private void EasyModeSet(bool isNeed, bool isOne, int index)
        {
            // The background sprite path is
            // Texture/CheckRecord_new/EasyMode/{Print|PC}/{Suggestion|NoSuggestion}/, plus a
            // "yidian" name when isOne and a "jiudian" name otherwise, ending in zuoyan for index
            // 1, youyan for index 2 and shuangyan for any other index. The index is OnRefresh's
            // judge: 1 means only the horizontal string, 2 only the vertical, 3 both, and 0
            // (neither) also falls into the shuangyan branch. Example: PC, suggestion shown, one
            // value, index 2 gives ".../EasyMode/PC/Suggestion/yanwei_yidian_youyan".
            string isNeedStr = isNeed ? "Suggestion" : "NoSuggestion";
            string printStr = isPrint ? "Print" : "PC";
            // Easy mode hides both arrow containers after OnRefresh has already drawn the arrows,
            // so only the grid text stays visible.
            GameObjectTool.SetActiveSelf(_leftArrows.gameObject,false);
            GameObjectTool.SetActiveSelf(_rightArrows.gameObject,false);
            // This is the default suggestion position, used by the PC one-value branch; the print
            // branches and the PC nine-value branch overwrite it below.
            _suggestion.transform.localPosition = new Vector3(15f,-90f,0);
            GameObjectTool.SetActiveSelf(_suggestion.gameObject,isNeed);
            // isOne comes from OnRefresh and is true when any parsed string had fewer than nine
            // pairs, which selects the "yidian" sprites and coordinates.
            if (isOne)
            {
                if (isPrint)
                {
                    if (index == 1)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(
                            ResTool.GetResPath($"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_yidian_zuoyan", "png"));
                        // In each ternary below, the first vector is used when the suggestion line
                        // is shown and the second when it is hidden; only the grid that OnRefresh
                        // activated for this index is moved.
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-889f, 136f, 0f) : new Vector3(-889, 37f, 0f);
                        // In the print single-grid cases the reference text moves in both
                        // suggestion states, unlike the both-grids case below.
                        _reference.transform.localPosition = isNeed ? new Vector3(901f, 50f, 0f) : new Vector3(901, -52, 0);
                    } else if (index == 2)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_yidian_youyan", "png"));
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-889f, 136f, 0f) : new Vector3(-889, 37f, 0f);
                        _reference.transform.localPosition = isNeed ? new Vector3(901f, 50f, 0f) : new Vector3(901, -52, 0);
                    }
                    else
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_yidian_shuangyan", "png"));
                        // With both grids, the right grid is placed to the left of the left grid
                        // (x -1206 against -310), and their heights match so the two rows line up.
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-1206f, 107f, 0f) : new Vector3(-1206f, 1f, 0f);
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-310f, 107f, 0f) : new Vector3(-310f, 1f, 0f);
                        // With a suggestion shown, the reference keeps whatever position it
                        // already had; it moves only when there is no suggestion.
                        if (!isNeed)
                        {
                            _reference.transform.localPosition =  new Vector3(901, -46, 0);
                        }
                    }
                    // All three print one-value cases share this suggestion position, which
                    // replaces the default set above.
                    _suggestion.transform.localPosition = new Vector3(18f,-149f,0);
                }
                else
                {
                    if (index == 1)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_yidian_zuoyan", "png"));
                        // The PC one-value branches move only the grid; the reference is adjusted
                        // once after the index branches.
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-493f, 75, 0) : new Vector3(-493f, 12, 0f);
                    } else if (index == 2)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_yidian_youyan", "png"));
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-493f, 75, 0) : new Vector3(-493f, 12, 0f);
                    }
                    else
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_yidian_shuangyan", "png"));
                        // The right grid again sits left of the left grid, at the same coordinates
                        // the PC nine-value branches use further down.
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-778.3f, 48, 0) : new Vector3(-778.3f, -15f, 0f);
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-117f, 48f, 0) : new Vector3(-117f, -15f, 0f);
                    }
                    
                    // When no suggestion is shown, the reference goes to (664,-31) for all three
                    // PC one-value indexes; with a suggestion it stays where it was.
                    if (!isNeed)
                    {
                        _reference.transform.localPosition =  new Vector3(664, -31, 0);
                    }
                }    
            }
            else
            {
                if (isPrint)
                {
                    if (index == 1)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_jiudian_zuoyan", "png"));
                        // The print nine-value branches also change cell size, to 640x120 for a
                        // single grid and 300x120 for each grid when both are shown. This
                        // overrides the 640x96 or 320x96 that OnRefresh set, while the PC branches
                        // keep OnRefresh's sizes.
                        _gridLeft.cellSize = new Vector2(640,120);
                        _gridLeft.transform.localPosition =
                            isNeed ? new Vector3(-1236f, 133, 0f) : new Vector3(-1236f, 19f, 0f);
                        _reference.transform.localPosition =
                            isNeed ? new Vector3(901f, 42f, 0f) : new Vector3(901f, -42f, 0f);
                    }
                    else if (index == 2)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_jiudian_youyan", "png"));
                        // This is the same widening as the left-only case, applied to the right
                        // grid, which OnRefresh activated for index 2.
                        _gridRight.cellSize = new Vector2(640,120);
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-1236f, 133, 0) : new Vector3(-1236, 19f, 0f);
                        _reference.transform.localPosition =
                            isNeed ? new Vector3(901f, 42f, 0f) : new Vector3(901f, -42f, 0f);
                    }
                    else
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_jiudian_shuangyan", "png"));
                        // Both grids get equal, narrower cells here so the two nine-cell blocks
                        // fit side by side on the shuangyan sprite.
                        _gridRight.cellSize = new Vector2(300,120);
                        _gridLeft.cellSize = new Vector2(300,120);
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-1172, 128, 0) : new Vector3(-1172, 41f, 0f);
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-293f, 128f, 0f) : new Vector3(-293f, 41f, 0f);
                        _reference.transform.localPosition =
                            isNeed ? new Vector3(901f, 44f, 0f) : new Vector3(901f, -27f, 0f);
                    }
                    // One suggestion position serves all print nine-value cases; it sits lower
                    // than the print one-value position (-149) because these blocks are taller.
                    _suggestion.transform.localPosition = new Vector3(18f,-281f,0);
                }
                else
                {
                    if (index == 1)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_jiudian_zuoyan", "png"));
                        // A PC nine-value single grid uses the same coordinates as the right grid
                        // in the PC both-grids case, with cell size left as OnRefresh set it.
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-778.3f, 48, 0) : new Vector3(-778.3f, -15f, 0f);
                    } else if (index == 2)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_jiudian_youyan", "png"));
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-778.3f, 48, 0) : new Vector3(-778.3f, -15f, 0f);
                    }
                    else
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/EasyMode/{printStr}/{isNeedStr}/yanwei_jiudian_shuangyan", "png"));
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-778.3f, 48, 0) : new Vector3(-778.3f, -15f, 0f);
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-117f, 48f, 0) : new Vector3(-117f, -15f, 0f);
                    }
                    // PC nine-value cases share this suggestion position, and the reference moves
                    // only when no suggestion is shown, as in the PC one-value branch.
                    _suggestion.transform.localPosition = new Vector3(15f,-154f,0);
                    if (!isNeed)
                    {
                        _reference.transform.localPosition =  new Vector3(664, -12, 0);
                    }
                }
            }
            // Every path through this method reaches this call, so Root's image always takes the
            // pixel size of the sprite loaded above.
            _imag.SetNativeSize();
        }
        //图片模式
        private void ImgModeSet(bool isNeed, bool isOne, int index)
        {
            // The sprite paths follow the EasyModeSet scheme under ImgMode, but arrows stay
            // visible and their containers are placed along with the grids. The nine-value case
            // with a suggestion is handled differently: on print it only swaps the sprite, and on
            // PC it changes nothing, leaving OnRefresh's sprite and all positions in place.
            string isNeedStr = isNeed ? "Suggestion" : "NoSuggestion";
            string printStr = isPrint ? "Print" : "PC";
            // Suggestion visibility is set first, before the branch; branches that skip
            // positioning still honour this flag.
            GameObjectTool.SetActiveSelf(_suggestion.gameObject,isNeed);
            if (isOne)
            {
                if (isPrint)
                {
                    if (index == 1)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_yidian_zuoyan", "png"));
                        // Print one-value single grid: the grid and its arrow container move
                        // together, and the second vector of each pair applies when the suggestion
                        // is hidden.
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-1129f,-165,0) : new Vector3(-1123, -245f, 0f);
                        _leftArrows.transform.localPosition = isNeed ? new Vector3(-264f, 57, 0f) : new Vector3(-264f, -31, 0);
                        // In print single-grid cases the reference always sits at (969,-31),
                        // whether or not a suggestion is shown.
                        _reference.transform.localPosition = new Vector3(969f, -31, 0f);
                        _suggestion.transform.localPosition = new Vector3(18f,-399f,0);
                    } else if (index == 2)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_yidian_youyan", "png"));
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-1129f,-165,0) : new Vector3(-1123,-245,0);
                        _rightArrows.transform.localPosition = isNeed ? new Vector3(-264f,57f,0f) : new Vector3(-264f, -31f, 0f);
                        _reference.transform.localPosition = new Vector3(969f, -31, 0f);
                        _suggestion.transform.localPosition = new Vector3(18f,-399f,0);
                    }
                    else
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_yidian_shuangyan", "png"));
                        // With both arrow containers, the left set is placed right of the right
                        // set (x 242 against -731), mirroring the grid placement on the next
                        // lines.
                        _leftArrows.transform.localPosition = isNeed ? new Vector3(242,54f,0) : new Vector3(242, -35f, 0f);
                        _rightArrows.transform.localPosition = isNeed ? new Vector3(-731f,54f,0f) : new Vector3(-731f, -35f, 0f);
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-1163,-157f,0) : new Vector3(-1163, -249f, 0f);
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-195f,-157,0) : new Vector3(-195f, -249f, 0f);
                        _suggestion.transform.localPosition = new Vector3(18f,-395f,0);
                        // Print both-grids one-value moves the reference only without a
                        // suggestion; with one it keeps its earlier position.
                        if (!isNeed)
                        {
                            _reference.transform.localPosition = new Vector3(664, -31f, 0);
                        }
                    }
                }
                else
                {
                    if (index == 1)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_yidian_zuoyan", "png"));
                        // PC one-value single grid: the grid drops from -127 to -185 and its
                        // arrows from 40 to -21 when no suggestion is shown.
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-761f, -127f, 0f) : new Vector3(-761f, -185, 0);
                        _leftArrows.transform.localPosition = isNeed ? new Vector3(-160f, 40, 0f) : new Vector3(-160f, -21f, 0f);
                        _suggestion.transform.localPosition = new Vector3(15f,-271f,0);
                    }
                    else if (index == 2)
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_yidian_youyan", "png"));
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-761f, -127f, 0f) : new Vector3(-761f, -185, 0);
                        _rightArrows.transform.localPosition = isNeed ? new Vector3(-160f, 40, 0f) : new Vector3(-160f, -21f, 0f);
                        _suggestion.transform.localPosition = new Vector3(15f,-271,0);
                    }
                    else
                    {
                        _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                            $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_yidian_shuangyan", "png"));
                        _leftArrows.transform.localPosition = isNeed ? new Vector3(168,41f,0) : new Vector3(168, -27, 0f);
                        _rightArrows.transform.localPosition = isNeed ? new Vector3(-500, 41f, 0f) : new Vector3(-500, -27, 0);
                        _gridRight.transform.localPosition = isNeed ? new Vector3(-778.3f, -129f, 0f) : new Vector3(-778.3f, -189, 0);
                        _gridLeft.transform.localPosition = isNeed ? new Vector3(-117f, -129, 0f) : new Vector3(-117f, -189f, 0f);
                        _suggestion.transform.localPosition = new Vector3(15f,-267,0);
                    }
                    // This reference move covers all three PC one-value indexes whenever the
                    // suggestion is hidden.
                    if (!isNeed)
                    {
                        _reference.transform.localPosition = new Vector3(664, -31f, 0);
                    }
                    
                }
                // Native sizing is applied for every one-value layout; the nine-value branches
                // below call it separately.
                _imag.SetNativeSize();
            }
            else
            {
                // Nine-value layouts split on the suggestion flag first: without a suggestion, the
                // full set of positions is applied; with one, only the print sprite is swapped.
                if(!isNeed)
                {
                    if (isPrint)
                    {
                        if (index == 1)
                        {
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                                $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_jiudian_zuoyan", "png"));
                            // Print nine-value without suggestion: the reference sits at (973,-12)
                            // for a single grid and at (964,-12) when both grids are shown.
                            _gridLeft.transform.localPosition = new Vector3(-1173f, -247, 0f);
                            _leftArrows.transform.localPosition = new Vector3(-247f, 60, 0f);
                            _reference.transform.localPosition = new Vector3(973, -12, 0f);
                        } else if (index == 2)
                        {
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                                $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_jiudian_youyan", "png"));
                            _gridRight.transform.localPosition = new Vector3(-1173f,-247,0);
                            _rightArrows.transform.localPosition = new Vector3(-247f,60,0f);
                            _reference.transform.localPosition = new Vector3(973, -12, 0f);
                        }
                        else
                        {
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                                $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_jiudian_shuangyan", "png"));
                            // Print both-grids nine-value reuses the x positions of the print
                            // both-grids one-value layout, at a single height with no suggestion
                            // variant.
                            _leftArrows.transform.localPosition = new Vector3(242,60f,0);
                            _rightArrows.transform.localPosition = new Vector3(-731f,60f,0f);
                            _gridRight.transform.localPosition = new Vector3(-1163,-247f,0f);
                            _gridLeft.transform.localPosition = new Vector3(-195f,-247f,0f);
                            _reference.transform.localPosition = new Vector3(964, -12, 0f);
                        }
                    }
                    else
                    {
                        if (index == 1)
                        {
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                                $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_jiudian_zuoyan", "png"));
                            // PC nine-value without suggestion mirrors the PC one-value,
                            // no-suggestion coordinates, except the grid y is -186 instead of
                            // -185.
                            _gridLeft.transform.localPosition = new Vector3(-761f, -186f, 0f);
                            _leftArrows.transform.localPosition = new Vector3(-160f, 40, 0f);
                        } else if (index == 2)
                        {
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                                $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_jiudian_youyan", "png"));
                            _gridRight.transform.localPosition = new Vector3(-761f, -186, 0);
                            _rightArrows.transform.localPosition = new Vector3(-160f,40,0f);
                        }
                        else
                        {
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                                $"Texture/CheckRecord_new/ImgMode/{printStr}/{isNeedStr}/yanwei_jiudian_shuangyan", "png"));
                            _leftArrows.transform.localPosition = new Vector3(168,41f,0);
                            _rightArrows.transform.localPosition = new Vector3(-500,41f,0f);
                            _gridRight.transform.localPosition = new Vector3(-778.3f,-184,0f);
                            _gridLeft.transform.localPosition = new Vector3(-117f,-184,0f);
                        }
                        if (!isNeed)
                        {
                            // Every PC nine-value case without a suggestion puts the reference at
                            // (664,-12).
                            _reference.transform.localPosition = new Vector3(664, -12, 0);
                        }
                    }
                    // Native sizing here covers both print and PC nine-value layouts without a
                    // suggestion.
                    _imag.SetNativeSize();
                }
                else
                {
                    // With a suggestion and nine values, no grid, arrow or text is repositioned.
                    // On print, only the sprite changes, via a hard-coded Print/Suggestion path
                    // identical to what printStr and isNeedStr would give; on PC even the sprite
                    // stays the one OnRefresh loaded from Texture/CheckRecord.
                    if (isPrint)
                    {
                        if (index == 1)
                        {
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                                $"Texture/CheckRecord_new/ImgMode/Print/Suggestion/yanwei_jiudian_zuoyan", "png"));
                        } else if (index == 2)
                        {
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                                $"Texture/CheckRecord_new/ImgMode/Print/Suggestion/yanwei_jiudian_youyan", "png"));
                        }
                        else
                        {
                            _imag.sprite = ResTool.Load<Sprite>(ResTool.GetResPath(
                                $"Texture/CheckRecord_new/ImgMode/Print/Suggestion/yanwei_jiudian_shuangyan", "png"));
                        }
                        // Only the print branch resizes Root here; PC with a suggestion keeps
                        // whatever size the image already had.
                        _imag.SetNativeSize();
                    }
                }
            }
        }
        
        /// <summary> 刷新位图</summary>
        private void OnRefresh()
        {
            //  返回字符串的解析
            string GetVerticalType(float y)
            {
                // This formats the vertical part of a pair: an exact zero (including -0) gives
                // "0", a positive value gives "L/R" plus the absolute value with two decimals, and
                // a negative one gives "R/L". Example: 0.5 gives "L/R0.50", and -1.25 gives
                // "R/L1.25".
                if (y == 0)
                {
                    return "0";
                }
                else if (y > 0)
                {
                    return "L/R" + Mathf.Abs(y).ToString("f2");
                }
                else
                {
                    return "R/L" + Mathf.Abs(y).ToString("f2");
                }
            }

            // This formats one pair for a grid cell. The horizontal part gets an explicit "+" when
            // positive and the default float text otherwise, without fixed decimals, unlike the
            // vertical part. Examples: (0,0) gives "0"; (0,-0.5) gives "R/L0.50"; (3,0) gives
            // "+3"; (-2.5,0) gives "-2.5"; (2,1) gives "+2 L/R1.00".
            string getStr(float p, float v)
            {
                if (p == 0 && v == 0)
                {
                    return "0";
                }
                else if (p == 0)
                {
                    return GetVerticalType(v);
                }
                else if (v == 0)
                {
                    if (p > 0)
                    {
                        return "+" + p.ToString();
                    }
                    else
                    {
                        return p.ToString();
                    }
                }
                else
                {
                    // Both parts are non-zero, so the horizontal text comes first, then one space,
                    // then the vertical text.
                    return (p > 0 ? ("+" + p.ToString()) : p + "") + " " + GetVerticalType(v);
                }
            }
            //一种后者两种一起
            bool isOne = false;
            //计数（左右眼、两只眼）
            int judge = 0;
            // 两个都有
            if (!string.IsNullOrEmpty(_eyePosition.HorizontalAnisometric) &&
                !string.IsNullOrEmpty(_eyePosition.VerticalAnisometric))
            {
                // judge records which strings are present and is passed as the layout index: 3 for
                // both, 1 for horizontal only, 2 for vertical only. It stays 0 when both are
                // empty, in which case no grid is filled but the layout methods still run their
                // both-grids branch.
                judge = 3;
                // This background comes from the older Texture/CheckRecord folder through
                // Resources. EasyModeSet and ImgModeSet replace it in every path except the
                // ImgMode PC nine-value case with a suggestion, where it remains.
                _imag.sprite = Resources.Load<Sprite>(@"Texture/CheckRecord/yanwei_shuangyan");
                //左右眼一样大
                _gridLeft.cellSize = isPrint ? new Vector2(320f, 96f) : new Vector2(220f, 64f);
                // Both grids get equal cells, larger on print; the print nine-value easy layout
                // later replaces this with 300x120.
                _gridRight.cellSize =  isPrint ? new Vector2(320f, 96f) : new Vector2(220f, 64f);
                
                // All four containers are switched on here, while the single-string branches below
                // switch off the unused pair; nothing else in this class toggles the containers
                // back.
                _gridLeft.gameObject.SetActive(true);
                _gridRight.gameObject.SetActive(true);
                _leftArrows.gameObject.SetActive(true);
                _rightArrows.gameObject.SetActive(true);


                
                //右眼
                var v = GetFloatList(_eyePosition.VerticalAnisometric);
                //简易模式
                if (v.Count < 9)
                {
                    // Fewer than nine valid pairs selects one-value mode: only the first pair goes
                    // to centre child 4 and its arrow, and the eight other arrow images are
                    // hidden, while the other cells keep their prefab text. At least one parsable
                    // pair is required, because v[0] is read without a check.
                    _gridRight.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = getStr(v[0].Item1, v[0].Item2);
                    UpdateArrow(v[0].Item1, v[0].Item2, _rightArrows.GetChild(4).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(1).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(7).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(3).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(5).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(0).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(6).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(2).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(8).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    // isOne is shared by both grids, so one short list switches the whole item to
                    // one-value layouts even if the other string holds nine pairs.
                    isOne = true;
                }
                else
                {
                    //  各个角度的刷新
                    _gridRight.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = getStr(v[0].Item1, v[0].Item2);
                    // The nine pairs fill children in the order 4, 1, 7, 3, 5, 0, 6, 2, 8, so pair
                    // 0 lands in child 4 and pair 5 in child 0; pairs past the ninth are ignored.
                    // The arrow calls below use the same order so each pair's text and arrow share
                    // an index.
                    _gridRight.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = getStr(v[1].Item1, v[1].Item2);
                    _gridRight.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = getStr(v[2].Item1, v[2].Item2);
                    _gridRight.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = getStr(v[3].Item1, v[3].Item2);
                    _gridRight.transform.GetChild(5).GetComponent<TextMeshProUGUI>().text = getStr(v[4].Item1, v[4].Item2);
                    _gridRight.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = getStr(v[5].Item1, v[5].Item2);
                    _gridRight.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = getStr(v[6].Item1, v[6].Item2);
                    _gridRight.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = getStr(v[7].Item1, v[7].Item2);
                    _gridRight.transform.GetChild(8).GetComponent<TextMeshProUGUI>().text = getStr(v[8].Item1, v[8].Item2);
                    
                    // Right-side arrows receive the pair as parsed, so a positive horizontal value
                    // points along +x.
                    UpdateArrow(v[0].Item1, v[0].Item2, _rightArrows.GetChild(4).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[1].Item1, v[1].Item2, _rightArrows.GetChild(1).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[2].Item1, v[2].Item2, _rightArrows.GetChild(7).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[3].Item1, v[3].Item2, _rightArrows.GetChild(3).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[4].Item1, v[4].Item2, _rightArrows.GetChild(5).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[5].Item1, v[5].Item2, _rightArrows.GetChild(0).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[6].Item1, v[6].Item2, _rightArrows.GetChild(6).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[7].Item1, v[7].Item2, _rightArrows.GetChild(2).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[8].Item1, v[8].Item2, _rightArrows.GetChild(8).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                }
                //左眼
                var v1 = GetFloatList(_eyePosition.HorizontalAnisometric);
                // The horizontal string follows the same rule: fewer than nine valid pairs means
                // one centre value with the other arrows hidden.
                if (v1.Count < 9)
                {
                    _gridLeft.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = getStr(v1[0].Item1, v1[0].Item2);
                    // Left-side arrows receive both components negated, so each left arrow points
                    // opposite to the same pair on the right side. UpdateArrow negates x back only
                    // for its colour test.
                    UpdateArrow(v1[0].Item1 * -1, v1[0].Item2 * -1, _leftArrows.GetChild(4).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(1).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(7).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(3).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(5).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(0).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(6).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(2).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(8).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    // Setting isOne again here is what lets a short horizontal list alone trigger
                    // one-value layouts in the both-strings case.
                    isOne = true;
                }
                else
                {
                    
                    // This uses the same child order as the right grid, keeping the two nine-cell
                    // blocks aligned cell for cell.
                    _gridLeft.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = getStr(v1[0].Item1, v1[0].Item2);
                    _gridLeft.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = getStr(v1[1].Item1, v1[1].Item2);
                    _gridLeft.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = getStr(v1[2].Item1, v1[2].Item2);
                    _gridLeft.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = getStr(v1[3].Item1, v1[3].Item2);
                    _gridLeft.transform.GetChild(5).GetComponent<TextMeshProUGUI>().text = getStr(v1[4].Item1, v1[4].Item2);
                    _gridLeft.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = getStr(v1[5].Item1, v1[5].Item2);
                    _gridLeft.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = getStr(v1[6].Item1, v1[6].Item2);
                    _gridLeft.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = getStr(v1[7].Item1, v1[7].Item2);
                    _gridLeft.transform.GetChild(8).GetComponent<TextMeshProUGUI>().text = getStr(v1[8].Item1, v1[8].Item2);
                    
                    // Each left arrow is fed the negated pair in the shared child order; a zero
                    // pair leaves its arrow untouched.
                    UpdateArrow(v1[0].Item1 * -1, v1[0].Item2 * -1, _leftArrows.GetChild(4).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[1].Item1 * -1, v1[1].Item2 * -1, _leftArrows.GetChild(1).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[2].Item1 * -1, v1[2].Item2 * -1, _leftArrows.GetChild(7).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[3].Item1 * -1, v1[3].Item2 * -1, _leftArrows.GetChild(3).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[4].Item1 * -1, v1[4].Item2 * -1, _leftArrows.GetChild(5).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[5].Item1 * -1, v1[5].Item2 * -1, _leftArrows.GetChild(0).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[6].Item1 * -1, v1[6].Item2 * -1, _leftArrows.GetChild(6).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[7].Item1 * -1, v1[7].Item2 * -1, _leftArrows.GetChild(2).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[8].Item1 * -1, v1[8].Item2 * -1, _leftArrows.GetChild(8).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                }
            }
            //水平
            else if (!string.IsNullOrEmpty(_eyePosition.HorizontalAnisometric))
            {
                // Horizontal only: the left grid is shown alone with its arrows, and the right
                // grid and its arrows are hidden.
                judge = 1;
                _imag.sprite = Resources.Load<Sprite>(@"Texture/CheckRecord/yanwei_zuoyan");
                // A lone grid gets double-width cells (640 print, 440 PC) compared with the
                // both-grids case.
                _gridLeft.cellSize = isPrint ? new Vector2(640f, 96f) : new Vector2(440, 64f);
                // The left grid first takes the right grid's current position. The layout methods
                // overwrite this in every index-1 branch except the ImgMode
                // nine-value-with-suggestion case, where this copied position stays.
                _gridLeft.transform.localPosition = _gridRight.transform.localPosition;
                _gridLeft.gameObject.SetActive(true);
                _gridRight.gameObject.SetActive(false);
                _leftArrows.gameObject.SetActive(true);
                _rightArrows.gameObject.SetActive(false);
                // The arrow container gets a fixed offset per target; ImgModeSet may move it
                // again, and EasyModeSet hides it.
                _leftArrows.localPosition = isPrint ? new Vector3(-240f, 146f, 0f) : new Vector3(-160f,100f,0f);
                var v1 = GetFloatList(_eyePosition.HorizontalAnisometric);
                // Same one-or-nine split as in the both-strings branch, with negated values for
                // the left arrows.
                if (v1.Count < 9)
                {
                    _gridLeft.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = getStr(v1[0].Item1, v1[0].Item2);
                    UpdateArrow(v1[0].Item1 * -1, v1[0].Item2 * -1, _leftArrows.GetChild(4).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(1).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(7).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(3).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(5).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(0).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(6).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(2).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_leftArrows.GetChild(8).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    isOne = true;
                }
                else
                {
                    _gridLeft.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = getStr(v1[0].Item1, v1[0].Item2);
                    _gridLeft.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = getStr(v1[1].Item1, v1[1].Item2);
                    _gridLeft.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = getStr(v1[2].Item1, v1[2].Item2);
                    _gridLeft.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = getStr(v1[3].Item1, v1[3].Item2);
                    _gridLeft.transform.GetChild(5).GetComponent<TextMeshProUGUI>().text = getStr(v1[4].Item1, v1[4].Item2);
                    _gridLeft.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = getStr(v1[5].Item1, v1[5].Item2);
                    _gridLeft.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = getStr(v1[6].Item1, v1[6].Item2);
                    _gridLeft.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = getStr(v1[7].Item1, v1[7].Item2);
                    _gridLeft.transform.GetChild(8).GetComponent<TextMeshProUGUI>().text = getStr(v1[8].Item1, v1[8].Item2);
                    
                    UpdateArrow(v1[0].Item1 * -1, v1[0].Item2 * -1, _leftArrows.GetChild(4).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[1].Item1 * -1, v1[1].Item2 * -1, _leftArrows.GetChild(1).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[2].Item1 * -1, v1[2].Item2 * -1, _leftArrows.GetChild(7).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[3].Item1 * -1, v1[3].Item2 * -1, _leftArrows.GetChild(3).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[4].Item1 * -1, v1[4].Item2 * -1, _leftArrows.GetChild(5).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[5].Item1 * -1, v1[5].Item2 * -1, _leftArrows.GetChild(0).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[6].Item1 * -1, v1[6].Item2 * -1, _leftArrows.GetChild(6).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[7].Item1 * -1, v1[7].Item2 * -1, _leftArrows.GetChild(2).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v1[8].Item1 * -1, v1[8].Item2 * -1, _leftArrows.GetChild(8).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                }

            }
            //垂直
            else if (!string.IsNullOrEmpty(_eyePosition.VerticalAnisometric))
            {
                // Vertical only: the right grid is shown alone but keeps its own position, unlike
                // the horizontal branch, which moves the left grid.
                judge = 2;
                _imag.sprite = Resources.Load<Sprite>(@"Texture/CheckRecord/yanwei_youyan");
                _gridRight.cellSize = isPrint ? new Vector2(640f, 96f) : new Vector2(440f, 64f);
                _gridLeft.gameObject.SetActive(false);
                _gridRight.gameObject.SetActive(true);
                _leftArrows.gameObject.SetActive(false);
                _rightArrows.gameObject.SetActive(true);
                // This uses the same arrow offsets as the horizontal-only branch, applied to the
                // right container.
                _rightArrows.localPosition = isPrint ?  new Vector3(-240f, 146f, 0f) : new Vector3(-160f,100f,0f);
                var v = GetFloatList(_eyePosition.VerticalAnisometric);
                // A vertical string with fewer than nine valid pairs fills only centre child 4 and
                // hides the other right arrows.
                if (v.Count < 9)
                {
                    _gridRight.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = getStr(v[0].Item1, v[0].Item2);
                    UpdateArrow(v[0].Item1, v[0].Item2, _rightArrows.GetChild(4).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(1).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(7).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(3).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(5).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(0).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(6).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(2).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    GameObjectTool.SetActiveSelf(_rightArrows.GetChild(8).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow").gameObject,false);
                    isOne = true;
                }
                else
                {
                    // A full vertical string fills the right grid in the shared 4, 1, 7, 3, 5, 0,
                    // 6, 2, 8 order, with arrows passed un-negated.
                    _gridRight.transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = getStr(v[0].Item1, v[0].Item2);
                    _gridRight.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = getStr(v[1].Item1, v[1].Item2);
                    _gridRight.transform.GetChild(7).GetComponent<TextMeshProUGUI>().text = getStr(v[2].Item1, v[2].Item2);
                    _gridRight.transform.GetChild(3).GetComponent<TextMeshProUGUI>().text = getStr(v[3].Item1, v[3].Item2);
                    _gridRight.transform.GetChild(5).GetComponent<TextMeshProUGUI>().text = getStr(v[4].Item1, v[4].Item2);
                    _gridRight.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = getStr(v[5].Item1, v[5].Item2);
                    _gridRight.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = getStr(v[6].Item1, v[6].Item2);
                    _gridRight.transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = getStr(v[7].Item1, v[7].Item2);
                    _gridRight.transform.GetChild(8).GetComponent<TextMeshProUGUI>().text = getStr(v[8].Item1, v[8].Item2);
                    
                    UpdateArrow(v[0].Item1, v[0].Item2, _rightArrows.GetChild(4).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[1].Item1, v[1].Item2, _rightArrows.GetChild(1).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[2].Item1, v[2].Item2, _rightArrows.GetChild(7).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[3].Item1, v[3].Item2, _rightArrows.GetChild(3).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[4].Item1, v[4].Item2, _rightArrows.GetChild(5).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[5].Item1, v[5].Item2, _rightArrows.GetChild(0).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[6].Item1, v[6].Item2, _rightArrows.GetChild(6).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[7].Item1, v[7].Item2, _rightArrows.GetChild(2).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                    UpdateArrow(v[8].Item1, v[8].Item2, _rightArrows.GetChild(8).gameObject.GetChildUIScript<UnityEngine.UI.Image>("arrow"));
                }
            }
            // Layout runs after all content is written, so it sees the final isOne and judge
            // values, and its sprite replaces the one loaded above.
            if (isEasyMode)
            {
                EasyModeSet(isNeedSuggestion,isOne,judge);
            }
            else
            {
                ImgModeSet(isNeedSuggestion,isOne,judge);
            }
            //  设置值
            _reference.SetText("参考值：\n水平：-6△ ~+3△ \n垂直：-1△ ~+1△");

            // The reference text set just before this lists horizontal -6 to +3 and vertical -1 to
            // +1, the same bounds UpdateArrow uses for green versus orange, so changing one means
            // changing the other. A null Eyesug concatenates as empty and leaves just the label.
            _suggestion.SetText("结果：" + _eyePosition.Eyesug);
        }
        
        /// <summary> 分割字符串</summary>
        private List<(float, float)> GetFloatList(string str)
        {
            // The input is split on '|' and then each item on ','. Only items with exactly two
            // float-parsable parts are kept, and bad items are dropped silently, which shifts
            // later pairs into earlier cells. Example: "1,0|2,x|-3,0.5" gives [(1,0), (-3,0.5)],
            // two pairs, so OnRefresh uses one-value mode.
            var horizontalAnisometric = str.Split('|').Select(s1 => s1.Split(','))
                .Where(parts1 => parts1.Length == 2 && float.TryParse(parts1[0], out _) && float.TryParse(parts1[1], out _))
                .Select(parts1 => (float.Parse(parts1[0]), float.Parse(parts1[1])));
            // The list is materialised because OnRefresh reads Count for the nine-pair test and
            // then indexes into it.
            return horizontalAnisometric.ToList();
        }
        
        //更新箭头
        //x 水平
        //y 垂直
        private void UpdateArrow(float x, float y, UnityEngine.UI.Image arrowImage)
        {
            // A zero pair returns before any change, so that arrow keeps its current colour,
            // rotation and width and stays active.
            if (x == 0 && y == 0)
            {
                return;
            }
            // 正负箭头颜色
        
            float shownX = arrowImage.transform.IsChildOf(_leftArrows) ? -x : x;
            // For left arrows shownX undoes the negation applied in OnRefresh, so the test sees
            // the recorded horizontal value; y is not undone, but its range is symmetric, so the
            // result is the same. Example: a left pair (-7,0) arrives as (7,0), shownX is -7, it
            // falls outside -6 to 3, and the arrow turns orange.
            bool isXPositive = shownX >= -6 && shownX <= 3;
            bool isYPositive = y >= -1 && y <= 1;
            // Green needs both components inside their inclusive bounds; anything else is orange
            // (1, 0.5, 0).
            if (isXPositive && isYPositive)
            {
                arrowImage.color = Color.green;
            }
            else
            {
                arrowImage.color = new Color(1, 0.5f, 0);
            }
            
            //  修正改变  
            float correctiveValues = isPrint ? 0.45f : 0.3f;
            // Each component is scaled by 36/1.75 and then by 0.45 for print or 0.3 for PC.
            // Example on PC: x = 3.5 gives 3.5/1.75 = 2, times 36 = 72, times 0.3 = 21.6 units.
            x = x / 1.75f * 36 * correctiveValues;
            y = y / 1.75f * 36 * correctiveValues;
            
            //  角度更改
            RectTransform rayTransform = arrowImage.rectTransform;
            // Both components share the same scale, so the angle matches the raw pair's direction.
            // Setting rotation rather than localRotation fixes the world angle regardless of the
            // parents' rotation.
            float angle = Mathf.Atan2(y, x) * Mathf.Rad2Deg;
            rayTransform.rotation = Quaternion.Euler(0, 0, angle);

            //  箭头长度更改
            float length = Mathf.Sqrt(x * x + y * y);
            // Only the width changes, to the scaled magnitude, and the height is kept. Example on
            // PC: (3.5,0) gives width 21.6 at 0°, and (0,-1.75) gives width 10.8 at -90°.
            rayTransform.sizeDelta = new Vector2(length,rayTransform.sizeDelta.y);
        }
        /// <summary>
        /// These lifecycle hooks do nothing; none of them hides or destroys Root.
        /// </summary>
        public void OnHide() {}
        public void OnBack() {}
        public void OnDestroy() {}

        /// <summary>
        /// Returns false without doing any work.
        /// </summary>
        public bool Update()
        {
            return false;
        }

        /// <summary>
        /// This is the object the constructor received, used only as the parent of Root.
        /// </summary>
        public GameObject Parent { get; private set; }
        /// <summary>
        /// This is the prefab copy created in the constructor; every widget field points into it.
        /// </summary>
        public GameObject Root { get; private set; }

        /// <summary>
        /// The record is read only by OnRefresh: HorizontalAnisometric fills the left side,
        /// VerticalAnisometric the right side, and Eyesug the result text.
        /// </summary>
        private EyePosition _eyePosition;
        /// <summary>
        /// isPrint selects the prefab, the sprite folders, the coordinates and the arrow scale
        /// factor in UpdateArrow.
        /// </summary>
        private bool isPrint;
        /// <summary>
        /// isEasyMode chooses between EasyModeSet and ImgModeSet at the end of OnRefresh.
        /// </summary>
        private bool isEasyMode;
        /// <summary>
        /// isNeedSuggestion shows or hides the result text and selects the Suggestion or
        /// NoSuggestion sprite folder.
        /// </summary>
        private bool isNeedSuggestion;

        /// <summary>
        /// Dispose is empty and does not destroy Root.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
