// Stand-in for the Unity engine's Resources: prefabs are read from plain data files in the game's
// Resources folder (Fighters.tsv: one fighter a row, its columns the fields of the component
// named in the header; PrefabMeshes.txt: the parts of the placeholder mesh prefab; <controller>.txt:
// the default state of each layer of that animator controller). All other art
// (textures, sprites, animator controllers) is a blank placeholder of the asked type.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly Dictionary<string, Type> folderTypes = new Dictionary<string, Type>
        {
            { "Flags", typeof(Sprite) }, { "Weights", typeof(Sprite) }, { "", typeof(RuntimeAnimatorController) }
        };
        public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        static string FolderOf(string path) { int i = path.LastIndexOf('/'); return i < 0 ? "" : path.Substring(0, i); }

        public static Object Load(string path) { return Load(path, null); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type type)
        {
            if (loaded.TryGetValue(path, out Object o)) return o;
            string folder = FolderOf(path);
            if (folder == "Fighters") o = Fighters().FirstOrDefault(f => f.name == path.Substring(9));
            else if (folder == "PrefabMeshes") o = MeshPrefab(path.Substring(13));
            else
            {
                if (type == null || type == typeof(Object)) type = folderTypes.TryGetValue(folder, out Type t) ? t : typeof(Texture2D);
                // Any path outside Fighters and PrefabMeshes yields a new object even when no
                // asset exists for it, whereas Unity returns null for a missing asset.
                o = type == typeof(Texture2D) ? new Texture2D(1, 1) : (Object)Activator.CreateInstance(type);
                o.name = path.Substring(folder.Length == 0 ? 0 : folder.Length + 1);
                string data = Path.Combine(Folder, path + ".txt");
                if (o is RuntimeAnimatorController ac && File.Exists(data)) ac.DefaultStates = File.ReadAllLines(data);
            }
            if (o != null) loaded[path] = o;
            return o;
        }

        public static Object[] LoadAll(string folder)
        {
            if (folder == "Fighters") return Fighters().Cast<Object>().ToArray();
            // This always loads exactly three items named 0, 1 and 2, where Unity returns every
            // asset found in the folder.
            return Enumerable.Range(0, 3).Select(i => Load(folder + "/" + i)).ToArray();
        }

        static List<GameObject> fighters;
        static List<GameObject> Fighters()
        {
            if (fighters != null) return fighters;
            fighters = new List<GameObject>();
            string[] lines = File.ReadAllLines(Path.Combine(Folder, "Fighters.tsv")).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).ToArray();
            string[] header = lines[0].Split('\t');
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(header[0])).First(t => t != null);
            foreach (string line in lines.Skip(1))
            {
                string[] cells = line.Split('\t');
                GameObject g = Prefab(cells[0]);
                Component c = (Component)Activator.CreateInstance(type, true);
                g.Attach(c);
                for (int i = 1; i < header.Length && i < cells.Length; i++)
                {
                    FieldInfo f = type.GetField(header[i]);
                    f.SetValue(c, Parse(cells[i], f.FieldType));
                }
                fighters.Add(g);
            }
            return fighters;
        }

        static object Parse(string text, Type t)
        {
            if (t == typeof(string)) return text;
            if (t.IsEnum) return Enum.Parse(t, text);
            if (t.IsGenericType)
            {
                var list = (System.Collections.IList)Activator.CreateInstance(t);
                foreach (string part in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    list.Add(Parse(part.Trim(), t.GetGenericArguments()[0]));
                return list;
            }
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }

        static GameObject Prefab(string name)
        {
            var g = new GameObject(name, false);
            g.Attach(new Transform());
            return g;
        }

        static GameObject MeshPrefab(string name)
        {
            GameObject root = Prefab(name);
            root.Attach(new Animator { avatar = new Avatar { name = name } });
            foreach (string line in File.ReadAllLines(Path.Combine(Folder, "PrefabMeshes.txt")))
            {
                string[] cells = line.Split('\t');
                if (line.StartsWith("#") || cells[0].Length == 0) continue;
                Transform parent = root.transform;
                foreach (string part in cells[0].Split('/'))
                {
                    Transform child = parent.Find(part);
                    if (child == null)
                    {
                        child = Prefab(part).transform;
                        child.parentValue = parent;
                        parent.children.Add(child);
                    }
                    parent = child;
                }
                if (cells.Length > 1 && cells[1].Length > 0)
                {
                    var r = (Renderer)Activator.CreateInstance(typeof(Object).Assembly.GetType("UnityEngine." + cells[1]));
                    r.materials = new[] { new Material(), new Material() };
                    if (r is SkinnedMeshRenderer s) s.sharedMesh = new Mesh();
                    parent.gameObject.Attach(r);
                }
                if (cells.Length > 2) parent.gameObject.activeSelfValue = cells[2] != "inactive";
            }
            return root;
        }
    }
}
