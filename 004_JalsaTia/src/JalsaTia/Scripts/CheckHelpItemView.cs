/*
 * Binds one help entry, made of text and an optional picture, to a UI item under a root
 * GameObject. Init must be given a non-null root before RefreshModel is called, because
 * RefreshModel uses the child references that Init looks up.
 */
using JalsaTia.Scripts;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    public class CheckHelpItemView
    {
        GameObject mRoot;

        TextMeshProUGUI mContentText;
        Image mContentImage;

        CheckHelpChildModel mCheckHelpChildModel;

        public void Init(GameObject root)
        {
            mRoot = root;
            if( mRoot == null )
            {
                Logger.LogError("InstructionsItemView 没有Root。");
                return;
            }

            // With a null root this is skipped, so mContentText and mContentImage stay null.
            InitView();
        }

        void InitView()
        {
            mContentText = GameObjectTool.GetChildUIScript<TextMeshProUGUI>(mRoot, "ContentText");
            mContentImage = GameObjectTool.GetChildUIScript<Image>(mRoot, "ContentImage");
        }

        public void RefreshModel(CheckHelpChildModel model)
        {
            mCheckHelpChildModel = model;
            mContentText.SetText(mCheckHelpChildModel.Content);

            // An empty or whitespace picture name hides the image slot rather than loading
            // anything.
            if( string.IsNullOrWhiteSpace(mCheckHelpChildModel.Picture) )
            {
                GameObjectTool.SetActiveSelf(mContentImage.gameObject, false);
            }
            else
            {
                // Picture is a resource name turned into a png path. SetNativeSize resizes the
                // image to the sprite's own pixel size.
                mContentImage.sprite = ResTool.LoadNoInstantiate<Sprite>(ResTool.GetResPath(mCheckHelpChildModel.Picture, "png"));
                mContentImage.SetNativeSize();
                GameObjectTool.SetActiveSelf(mContentImage.gameObject, true);
            }

            // The root is activated only after the text and image are set.
            GameObjectTool.SetActiveSelf(mRoot, true);
        }
    }
}
