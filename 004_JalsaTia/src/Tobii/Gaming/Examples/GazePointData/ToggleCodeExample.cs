/*
 * Each frame, shows CodeSnippet2 while this object's Toggle is on and CodeSnippet1 while it is
 * off, so exactly one is active.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Tobii.Gaming.Examples.GazePointData
{
    public class ToggleCodeExample : MonoBehaviour
    {
        public GameObject CodeSnippet1;
        public GameObject CodeSnippet2;

        void Update()
        {
            CodeSnippet1.SetActive(!GetComponent<Toggle>().isOn);
            CodeSnippet2.SetActive(GetComponent<Toggle>().isOn);
        }
    }

}
