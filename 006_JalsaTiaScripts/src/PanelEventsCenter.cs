using UnityEngine;
namespace JalsaTia.Scripts
{
    public class PanelEventsCenter
    {
        /// <summary>
        /// A single shared notifier for UI panel events. It is created when the class is first used
        /// and is never replaced, so subscriptions last for the whole app session.
        /// </summary>
        public static Notifier sNotifier = new Notifier();
    }
}
