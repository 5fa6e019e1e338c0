/*
 * Builds a lens and stimulus settings panel from a prefab that is loaded once and shared by all
 * instances. The constructor clones the prefab under the parent and caches the dropdowns in Init.
 * It then fills them from mInfo through RefreshView, and SetMyopiaFamilySys_AdjustView can later
 * swap in new data and a new eye. The eye value picks the layout: 2 shows the lens dropdowns for
 * both eyes, while 0 and any other value show a single pair relabelled for the left or right eye.
 * GetShowData reads the controls back into mInfo, creating it if none was given, and uses the same
 * index mappings as RefreshView.
 */
using System;
using TMPro;
using IxriTro.Record;
using UnityEngine;


namespace JalsaTia.Scripts
{
    public class MyopiaFamilySys_AdjustView : IPanel, System.IDisposable
    {
        /// <summary>
        /// Loaded on the first construction and then shared by every instance, each of which works
        /// on its own clone.
        /// </summary>
        private static GameObject copyGo;
        /// <summary>
        /// Chooses the layout and which data fields the single lens pair maps to: 2 is both eyes, 0
        /// is the left eye, and any other value is the right eye.
        /// </summary>
        private int _eye;
        TMP_Dropdown posGlass_r;
        TMP_Dropdown negGlass_r;
        /// <summary>
        /// This dropdown and negGlass_l also stand for the right eye when _eye is neither 0 nor 2,
        /// and their labels are rewritten to match.
        /// </summary>
        TMP_Dropdown posGlass_l;
        TMP_Dropdown negGlass_l;
        TMP_Dropdown xiangyingTimeDp;
        TMP_Dropdown pSizeDp;
        TMP_Dropdown nSizeDp;
        TMP_Dropdown eyeMoveDp;
        TMP_Dropdown crowedDp;
        /// <summary>
        /// Labels of the _l dropdowns, rewritten by RefreshView to name the eye those dropdowns
        /// currently stand for.
        /// </summary>
        TMP_Text posGlass_ltx;
        TMP_Text negGlass_ltx;
        HomeTJTrainInfo mInfo;
        GameObject mContent;
        public GameObject Parent { get; private set; }

        public GameObject Root { get; private set; }
        /// <summary>
        /// Replaces the data and eye and redraws at once; passing null data changes only the layout
        /// and labels and leaves the dropdown values as they were.
        /// </summary>
        public void SetMyopiaFamilySys_AdjustView(HomeTJTrainInfo traininfo, int eye)
        {
            mInfo = traininfo;
            _eye = eye;
            RefreshView(eye);
        }

        public MyopiaFamilySys_AdjustView(GameObject parent, HomeTJTrainInfo traininfo, int eye)
        {
            Parent = parent;
            if (copyGo == null)
            {
                copyGo = Resources.Load<GameObject>("UI/UserManager/TherapeuticSchedule/MyopiaFamilySys/TrainAdjust");
            }

            // SetSiblingIndex(childCount - 2) moves the clone one slot before the parent's last
            // child; for example, with 4 children it lands at index 2.
            Root = GameObject.Instantiate(copyGo);
            GameObjectTool.SetParentAndReset(Root, Parent);
            Root.transform.SetSiblingIndex(parent.transform.childCount - 2);
            // Init must run before OnShow because RefreshView works through the controls Init
            // caches, and _eye and mInfo are set before OnShow for the same reason.
            Init();
            InitEvent();
            _eye = eye;
            mInfo = traininfo;
            OnShow();
        }
        public void Init()
        {
            posGlass_ltx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Content/posGlass_l/Tt");
            negGlass_ltx = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(Root, "Content/negGlass_l/Tt");
            posGlass_r = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "posGlass_r");
            negGlass_r = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "negGlass_r");
            posGlass_l = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Content/posGlass_l");
            negGlass_l = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Content/negGlass_l");
            xiangyingTimeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Content/xiangyingTimeDp");
            pSizeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Content/pSizeDp");
            nSizeDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Content/nSizeDp");
            eyeMoveDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Content/eyeMoveDp");
            crowedDp = GameObjectTool.GetChildUIScript<TMP_Dropdown>(Root, "Content/crowedDp");
            // Holds the single-eye controls; RefreshView moves it vertically according to the
            // layout.
            mContent = GameObjectTool.FindChildObj(Root, "Content");
        }
        public void InitEvent() { }

        public void OnShow() { RefreshView(_eye); }

        public bool GetShowState()
        {
            return Root.activeSelf;
        }
        private void RefreshView(int eye)
        {
            Root.SetActive(true);
            if (mInfo != null)
            {
                if (eye == 2)
                {
                    // In the both-eyes layout, Content sits at y 0, keeps its x, and the right-eye
                    // pair is shown.
                    mContent.transform.localPosition = new Vector3(mContent.transform.localPosition.x, 0, 0);
                    posGlass_r.gameObject.SetActive(true);
                    negGlass_r.gameObject.SetActive(true);
                    posGlass_ltx.text = "左眼正镜";
                    negGlass_ltx.text = "左眼负镜";
                    posGlass_l.value = mInfo.Leftposmirror;
                    negGlass_l.value = mInfo.Leftnegmirror;
                    posGlass_r.value = mInfo.Rightposmirror;
                    negGlass_r.value = mInfo.Rightnegmirror;
                }
                else if (eye == 0)
                {
                    // The single-eye layout moves Content to y 57 and hides the right-eye pair, so
                    // only the _l pair is used, holding left-eye values here.
                    mContent.transform.localPosition = new Vector3(mContent.transform.localPosition.x, 57, 0);
                    posGlass_r.gameObject.SetActive(false);
                    negGlass_r.gameObject.SetActive(false);
                    posGlass_ltx.text = "左眼正镜";
                    negGlass_ltx.text = "左眼负镜";
                    posGlass_l.value = mInfo.Leftposmirror;
                    negGlass_l.value = mInfo.Leftnegmirror;
                }
                else
                {
                    // Any eye other than 0 or 2 lands here: the _l dropdowns are relabelled and
                    // loaded from the right-eye fields, and GetShowData writes them back to those
                    // same fields.
                    mContent.transform.localPosition = new Vector3(mContent.transform.localPosition.x, 57, 0);
                    posGlass_r.gameObject.SetActive(false);
                    negGlass_r.gameObject.SetActive(false);
                    posGlass_ltx.text = "右眼正镜";
                    negGlass_ltx.text = "右眼负镜";
                    posGlass_l.value = mInfo.Rightposmirror;
                    negGlass_l.value = mInfo.Rightnegmirror;
                }
                // Dropdown indexes are the stored values as they are; only eye movement and
                // crowding are translated.
                xiangyingTimeDp.value = mInfo.TjResponsetime;
                pSizeDp.value = mInfo.PositivePicsize;
                nSizeDp.value = mInfo.NegativePicsize;
                // Eyemovement 1 shows as option 0, and every other value shows as option 1.
                eyeMoveDp.value = mInfo.Eyemovement == 1 ? 0 : 1;
                // Esigncount 1 maps to option 0, 3 to option 1, and anything else to option 2; for
                // example, 4 shows as option 2 and GetShowData later stores it as 5.
                crowedDp.value = (mInfo.Esigncount == 1 ? 0 : (mInfo.Esigncount == 3 ? 1 : 2));
            }
            else
            {
                // Without data, only the layout and labels change, and the dropdowns keep whatever
                // values they last held.
                if (eye == 2)
                {
                    mContent.transform.localPosition = new Vector3(mContent.transform.localPosition.x, 0, 0);
                    posGlass_r.gameObject.SetActive(true);
                    negGlass_r.gameObject.SetActive(true);
                    posGlass_ltx.text = "左眼正镜";
                    negGlass_ltx.text = "左眼负镜";
                }
                else if (eye == 0)
                {
                    mContent.transform.localPosition = new Vector3(mContent.transform.localPosition.x, 57, 0);
                    posGlass_r.gameObject.SetActive(false);
                    negGlass_r.gameObject.SetActive(false);
                    posGlass_ltx.text = "左眼正镜";
                    negGlass_ltx.text = "左眼负镜";
                }
                else
                {
                    mContent.transform.localPosition = new Vector3(mContent.transform.localPosition.x, 57, 0);
                    posGlass_r.gameObject.SetActive(false);
                    negGlass_r.gameObject.SetActive(false);
                    posGlass_ltx.text = "右眼正镜";
                    negGlass_ltx.text = "右眼负镜";
                }
            }
        }
        void ChangePos()
        {

        }

        /// <summary>
        /// Writes the lens fields for the current eye into mInfo and leaves the other eye's fields
        /// as they were; response time, picture sizes, eye movement and crowding are written back
        /// as RefreshView reads them.
        /// </summary>
        public HomeTJTrainInfo GetShowData()
        {
            // A new object is created when none was given, so a result is always returned; later
            // calls reuse that same object.
            if (mInfo == null)
            {
                mInfo = new HomeTJTrainInfo();
            }
            if (_eye == 2)
            {
                mInfo.Leftposmirror = posGlass_l.value;
                mInfo.Leftnegmirror = negGlass_l.value;
                mInfo.Rightposmirror = posGlass_r.value;
                mInfo.Rightnegmirror = negGlass_r.value;
            }
            else if (_eye == 0)
            {
                mInfo.Leftposmirror = posGlass_l.value;
                mInfo.Leftnegmirror = negGlass_l.value;
            }
            else
            {
                mInfo.Rightposmirror = posGlass_l.value;
                mInfo.Rightnegmirror = negGlass_l.value;
            }
            mInfo.TjResponsetime = xiangyingTimeDp.value;
            mInfo.PositivePicsize = pSizeDp.value;
            mInfo.NegativePicsize = nSizeDp.value;
            mInfo.Eyemovement = eyeMoveDp.value == 0 ? 1 : 0;
            mInfo.Esigncount = crowedDp.value == 0 ? 1 : (crowedDp.value == 1 ? 3 : 5);
            return mInfo;
        }
        public void Hide()
        {
            Root.SetActive(false);
        }
        public void OnBack() { }
        public bool Update() { return false; }

        public void OnHide() { }
        public void OnDestroy() { }

        /// <summary>
        /// Destroys only this instance's clone, and the prefab held in copyGo stays loaded for
        /// later instances.
        /// </summary>
        public void Dispose()
        {
            GameObject.Destroy(Root);
        }

    }
}
