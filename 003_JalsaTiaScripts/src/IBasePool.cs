/*
 * Contract for an untyped object pool: take, return, pre-fill, empty.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    public interface IBasePool
    {
        object GetX();

        void PutX(object item);

        void MakeReserveItems(int count);

        void Clear();
    }
}
