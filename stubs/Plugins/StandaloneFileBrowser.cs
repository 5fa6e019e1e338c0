// Stand-in for the StandaloneFileBrowser plug-in (the host's file dialog). There is no dialog here:
// the user names the files on the click that opens it (`click PATH FILE...`, Player.ClickFiles).
// It picks those of the filters' extensions (the first one alone unless multiselect), or nothing.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace SFB
{
    public struct ExtensionFilter
    {
        public string Name;
        public string[] Extensions;

        public ExtensionFilter(string filterName, params string[] filterExtensions)
        {
            Name = filterName;
            Extensions = filterExtensions;
        }
    }

    public class StandaloneFileBrowser
    {
        public static string[] OpenFilePanel(string title, string directory, ExtensionFilter[] extensions, bool multiselect)
        {
            var allowed = (extensions ?? new ExtensionFilter[0]).SelectMany(f => f.Extensions ?? new string[0]).ToList();
            var picked = Player.ClickFiles
                .Where(f => allowed.Count == 0 || allowed.Contains("*") || allowed.Any(e => string.Equals(Path.GetExtension(f).TrimStart('.'), e, StringComparison.OrdinalIgnoreCase)))
                .Select(Path.GetFullPath)
                .Take(multiselect ? int.MaxValue : 1)
                .ToArray();
            Debug.Log("File dialog \"" + title + "\": " + (picked.Length > 0 ? string.Join(", ", picked) : "nothing picked (name the files on the click: click PATH FILE...)"));
            return picked;
        }
    }
}
