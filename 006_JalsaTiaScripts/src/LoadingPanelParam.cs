/*
 * Pooled settings for the loading panel: content text, background alpha, auto-finish time, initial
 * progress and back-button visibility, all read-only outside the class. Instances come from Get
 * and are filled by one of the Init overloads, which return this so calls can be chained. Put
 * resets an instance and returns it to the pool, and ignores a null argument.
 */
namespace JalsaTia.Scripts
{
    public class LoadingPanelParam
    {
        private static readonly SQThreadSafePool<LoadingPanelParam> Pool = new SQThreadSafePool<LoadingPanelParam>(5, 5);

        public static LoadingPanelParam Get()
        {
            return Pool.Get();
        }

        public static void Put(LoadingPanelParam v)
        {
            if (v == null)
                return;
            Pool.Put(v.Dispose());
        }

        public string Content { get; private set; }

        public float NeedBg { get; private set; }

        public float Time { get; private set; }

        public float Progress { get; private set; }

        public bool IsShowBackButton { get; private set; }

        public LoadingPanelParam Init(string content, float needBg = 0.6f, float time = float.MaxValue, float progress = -1, bool isShowBackButton = false)
        {
            Content = content;
            NeedBg = needBg;
            Time = time;
            Progress = progress;
            IsShowBackButton = isShowBackButton;
            return this;
        }

        public LoadingPanelParam Init(string content)
        {
            Content = content;
            NeedBg = 0.6f;
            Time = float.MaxValue;
            Progress = -1;
            IsShowBackButton = false;
            return this;
        }

        private LoadingPanelParam Dispose()
        {
            // The reset uses a Time of 0 rather than the float.MaxValue default. LoadingPanelView
            // treats a time of zero or less as having no auto-finish.
            return Init(string.Empty, 0.6f, 0, -1);
        }
    }
}
