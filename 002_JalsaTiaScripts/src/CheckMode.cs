/*
 * Plain data for one check mode: an id fixed at construction, plus a display name and a sort key
 * that stay writable.
 */
using UnityEngine;
using TMPro;
using Google.Protobuf;
using UnityEngine.UI;
using IxriTro.Check;

namespace JalsaTia.Scripts
{
    public class CheckMode
    {
        public int Id { get; private set; }
        public string Name { get; set; }
        public int Sort { get; set; }
        public CheckMode(int id, string name, int sort)
        {
            Id = id;
            Name = name;
            Sort = sort;
        }
    }
}
