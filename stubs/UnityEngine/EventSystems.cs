// Part of the engine stand-in: UnityEngine.EventSystems — UIBehaviour (the base of the UI
// components, with virtual Awake etc.), one EventSystem, the event data and the handler interfaces
// the program implements, and EventTrigger. The player's `drag` command calls the drag handlers.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void Start() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem s_Current;
        internal GameObject m_Selected;

        // The scene's EventSystem; when there is none, one kept outside the scene.
        public static EventSystem current
        {
            get
            {
                if (IsNull(s_Current))
                    s_Current = new GameObject("EventSystem", true, false).AddComponent<EventSystem>();
                return s_Current;
            }
            set => s_Current = value;
        }

        internal static void Reset() => s_Current = null;

        protected override void OnEnable()
        {
            if (IsNull(s_Current) || !s_Current.m_GameObject.InScene) s_Current = this;
        }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            m_Selected = selected;
        }
    }

    public class BaseEventData
    {
        internal readonly EventSystem m_EventSystem;

        public BaseEventData(EventSystem eventSystem) { m_EventSystem = eventSystem; }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public class EventTrigger : MonoBehaviour, IBeginDragHandler, IEndDragHandler
    {
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
    }
}
