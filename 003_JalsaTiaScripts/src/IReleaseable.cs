/*
 * Single-method contract for objects that can be released through Release.
 */
using UnityEngine;

namespace JalsaTia.Scripts
{
    public interface IReleaseable
    {
        void Release();
    }
}
