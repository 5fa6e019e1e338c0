using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// Base of a check view that works on a root object it is given; its subclass fills Init
    /// (finding its parts under Root) and OnShow.
    /// </summary>
    public abstract class CheckTypeBaseView
    {
        public GameObject Root { get; protected set; }

        public virtual void Init()
        {
        }

        public virtual void OnShow()
        {
        }
    }
}
