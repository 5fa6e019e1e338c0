/*
 * Builds a cache of twelve E-sprite pairs keyed 1–12 from the FVF textures and finds the red and
 * blue images. Refresh picks one cache entry at random.
 */
using IxriTro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class FVFCheckView : CheckTypeBaseView {

        const float UNIT_PIXEL = 14.0625f;
        Image imageRed;
        Image imageBlue;

        Vector2 mRedPos;
        Vector2 mBluePos;
        int mStep;
        XDictionary<int, XList<Sprite>> mCachePicDict;

        public override void Init()
        {
            base.Init();
            imageRed = GameObjectTool.FindChildObj(Root, "showQuestion/red").GetComponent<Image>();
            imageBlue = GameObjectTool.FindChildObj(Root, "showQuestion/blue").GetComponent<Image>();
            mCachePicDict = new XDictionary<int, XList<Sprite>>();
            XList<Sprite> sprites = null;
            for (int i = 1; i <= 12; i++)
            {
                // Each list holds the blue sprite at index 0 and the red one at index 1.
                sprites = new XList<Sprite>(2);
                sprites.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath(string.Format("Texture/Check/FVF/E_B_{0}", i), "png")));
                sprites.Add(ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath(string.Format("Texture/Check/FVF/E_R_{0}", i), "png")));
                mCachePicDict.Add(i, sprites);
            }
        }

        public override void OnShow()
        {
            base.OnShow();
      
        }

        public void Refresh()
        {
            // Random.Range(0, 100) on ints yields 0–99, so the key is always 1–12; for example, 37
            // % 12 + 1 = 2.
            int index = Random.Range(0, 100) % 12 + 1;
            var data = mCachePicDict[index];
        }
    }
}
