/*
 * Holds an IsStartCheck flag that only code inside this class can assign.
 */
using UnityEngine;
using TMPro;
using Google.Protobuf;
using UnityEngine.UI;
using IxriTro.Check;

namespace JalsaTia.Scripts
{
    public class CheckManagerData
    {
        public bool IsStartCheck { get; private set; }

        public CheckManagerData()
        {
        }

    }
}
