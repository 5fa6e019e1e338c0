// Part of the engine stand-in: PlayerPrefs (kept in memory, read from and written to
// <persistentDataPath>/PlayerPrefs.json: written by Save() and when the player stops) and
// JsonUtility (Unity's field-based JSON, done with Newtonsoft.Json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    /// <summary>
    /// Unity keeps these in a per-platform store and also has floats, HasKey and DeleteKey. This
    /// stub offers only ints and strings and keeps them in a JSON file.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_Values;
        static readonly object s_Lock = new object();

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, object>();
                try
                {
                    string path = FilePath;
                    if (File.Exists(path))
                    {
                        foreach (var p in JObject.Parse(File.ReadAllText(path)).Properties())
                        {
                            switch (p.Value.Type)
                            {
                                case JTokenType.Integer: s_Values[p.Name] = (int)(long)p.Value; break;
                                case JTokenType.Float: s_Values[p.Name] = (float)(double)p.Value; break;
                                case JTokenType.String: s_Values[p.Name] = (string)p.Value; break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Debug.LogWarning("PlayerPrefs: could not read " + FilePath + ": " + e.Message);
                }
                return s_Values;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            lock (s_Lock) return Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            lock (s_Lock) return Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            lock (s_Lock) Values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            lock (s_Lock) Values[key] = value ?? "";
        }

        public static void Save()
        {
            lock (s_Lock)
            {
                var obj = new JObject();
                foreach (var kv in Values) obj[kv.Key] = JToken.FromObject(kv.Value);
                string path = FilePath;
                File.WriteAllText(path + ".tmp", obj.ToString(Formatting.Indented));
                if (File.Exists(path)) File.Delete(path);
                File.Move(path + ".tmp", path);
            }
        }

        // Forgets the values in memory; the next use reads the file again.
        internal static void ResetMemory()
        {
            lock (s_Lock) s_Values = null;
        }
    }

    public static class JsonUtility
    {
        // Unity's rules: the fields that are public or [SerializeField], not [NonSerialized];
        // no properties.
        sealed class FieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = new List<MemberInfo>();
                var seen = new HashSet<string>();
                for (var t = objectType; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsNotSerialized || f.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false)) continue;
                        if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                        if (seen.Add(f.Name)) members.Add(f);
                    }
                }
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                p.Readable = true;
                p.Writable = true;
                return p;
            }
        }

        static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldResolver(),
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore,
        };

        /// <summary>
        /// Dictionary fields and top-level arrays go through Newtonsoft here and are written out.
        /// Unity's JsonUtility skips dictionaries and does not take a top-level array.
        /// </summary>
        public static string ToJson(object obj) => obj == null ? "" : JsonConvert.SerializeObject(obj, s_Settings);

        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json)) return default;
            return JsonConvert.DeserializeObject<T>(json, s_Settings);
        }
    }
}
