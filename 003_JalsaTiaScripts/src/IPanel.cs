/*
 * UI panel lifecycle contract; Update reports its outcome as a bool.
 */
namespace JalsaTia.Scripts
{
    public interface IPanel {
        void Init();

        void InitEvent();

        void OnShow();

        void OnHide();

        void OnBack();

        void OnDestroy();

        bool Update();
    }
}
