/*
 * Extends IBasePool with auto-cleanup opt-in and reserve sizing; two setters return IPool for
 * chaining.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    public interface IPool : IBasePool
    {
        void AutoCleanup();

        bool RemoveWhenAutoCleanup { get; }

        IPool SetRemoveWhenAutoCleanup();

        IPool MakeReserve(int count);

        void AddReserve(int aAddCapacity);
    }
}
