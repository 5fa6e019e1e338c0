/*
 * Holds an Init method whose body is empty, so calling it does nothing.
 */
using UnityEngine;

namespace JalsaTia.Scripts {
    public static class CacheUtil  {

        public static void Init() {
            
        }
    }
}
