/*
 * Shows the four AnisomorphismModel counters on a result panel and derives an offset percentage
 * from them. Start binds the child texts and the button, subscribes OnShow to the train system's
 * OnResult event, then hides the panel. OnShow fills the texts, judges the offset against a
 * threshold of 5, and writes the halved differences and the verdict back onto the train system
 * singleton. The return button hides the panel, ends the game and deactivates the train system's
 * object.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class AnisomorphismResult : MonoBehaviour
    {
        private TextMeshProUGUI leftTx;
        private TextMeshProUGUI rightTx;
        private TextMeshProUGUI upTx;
        private TextMeshProUGUI downTx;
        private TextMeshProUGUI offsetTx;

        private Button lastBt;//返回

        private void Start()
        {
            // The child paths are fixed, so if one is renamed in the prefab, Find returns null and
            // the GetComponent call on it throws.
            leftTx = transform.Find("Left/num").GetComponent<TextMeshProUGUI>();
            rightTx = transform.Find("Right/num").GetComponent<TextMeshProUGUI>();
            upTx = transform.Find("Up/num").GetComponent<TextMeshProUGUI>();
            downTx = transform.Find("Down/num").GetComponent<TextMeshProUGUI>();
            offsetTx = transform.Find("offsetTx/num").GetComponent<TextMeshProUGUI>();

            lastBt = transform.Find("lastBt").GetComponent<Button>();

            lastBt.onClick.AddListener(OnlastBt);
            BVFTrainSystem_Anisomorphism.Instance.OnResult += OnShow;

            // The subscription is made before hiding, and OnShow is a plain delegate, so OnResult
            // still reaches it while the panel is inactive.
            if(this.gameObject.activeSelf)
                  this.gameObject.SetActive(false);
        }

        public void OnShow()
        {
            leftTx.text = AnisomorphismModel.LEFTANUM.ToString();
            rightTx.text = AnisomorphismModel.RIGHTNUM.ToString();
            upTx.text = AnisomorphismModel.UPNUM.ToString();
            downTx.text = AnisomorphismModel.DOWNNUM.ToString();
            // The sums are ints; halved as a float, |3-0| + |2-0| = 5 gives 2.5.
            float realoffset=((Mathf.Abs(AnisomorphismModel.LEFTANUM - AnisomorphismModel.RIGHTNUM) +
                                Mathf.Abs(AnisomorphismModel.UPNUM - AnisomorphismModel.DOWNNUM)) / 2f);

            // Only values above 5 count as abnormal; exactly 5 still shows as normal.
            string res = realoffset > 5 ? "不正常" : "正常";
            offsetTx.text = $"{realoffset}%({res})";

            // These are the signed differences halved. For example, -3 gives -1.5.
            BVFTrainSystem_Anisomorphism.Instance.horizontalAnisometric =((AnisomorphismModel.LEFTANUM-AnisomorphismModel.RIGHTNUM)/2f).ToString();
            BVFTrainSystem_Anisomorphism.Instance.verticalAnisometric =((AnisomorphismModel.UPNUM-AnisomorphismModel.DOWNNUM)/2f).ToString();
            BVFTrainSystem_Anisomorphism.Instance.RealResult = res;
        }


        private void OnlastBt()
        {
            if(this.gameObject.activeSelf)
                this.gameObject.SetActive(false);
            
            // The order is: hide this panel, end the game, then deactivate the train system's
            // object.
            BVFTrainSystem_Anisomorphism.Instance.GameOver();
            GameObjectTool.SetActiveSelf(BVFTrainSystem_Anisomorphism.Instance?.GetGameObject, false);
        }
    }
}
