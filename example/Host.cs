// Plays Unity's part for the game: loads a scene, wires its scripts' fields, calls Start and
// delivers the player's clicks. The scenes themselves are not written.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    // The objects that the scripts show first; every other object starts shown.
    static readonly string[] HiddenAtStart = { "ButtonAnswer", "ButtonAction", "TrueMessage", "FalseMessage", "ImageList" };

    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

    public string SceneName { get; private set; }

    public Dictionary<string, GameObject> Objects { get; } = new Dictionary<string, GameObject>();

    public void Load(string sceneName)
    {
        scripts.Clear();
        Objects.Clear();
        if (sceneName == "Title Scene")
        {
            Add<TitleManager>();
        }
        else if (sceneName == "End Scene")
        {
            Add<EndManager>();
        }
        else if (Enumerable.Range(1, 10).Any(n => sceneName == "Game Scene" + n))
        {
            Add<GameManager>();
            Add<HumanManager>();
            Add<AnswerManager>();
        }
        else
        {
            throw new ArgumentException("No such scene: " + sceneName);
        }
        SceneManager.LoadScene(sceneName);
        SceneName = sceneName;

        foreach (MonoBehaviour script in scripts)
        {
            foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
            {
                field.SetValue(script, Get(field.Name, false));
            }
        }
        foreach (MonoBehaviour script in scripts)
        {
            script.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
        }
    }

    /// <summary>
    /// Calls the handler named first on the line, passing the objects named after it, then loads
    /// the scene that the handler asked for. Returns false when no script has such a handler.
    /// </summary>
    public bool Click(string line)
    {
        string[] words = line.Split(' ', 2);
        foreach (MonoBehaviour script in scripts)
        {
            MethodInfo handler = script.GetType().GetMethod(words[0]);
            if (handler == null || !handler.GetParameters().Select(p => p.ParameterType).SequenceEqual(words.Skip(1).Select(w => typeof(GameObject))))
            {
                continue;
            }
            handler.Invoke(script, words.Skip(1).Select(w => (object)Get(w, true)).ToArray());
            if (SceneManager.GetActiveScene().name != SceneName)
            {
                Load(SceneManager.GetActiveScene().name);
            }
            return true;
        }
        return false;
    }

    public string Describe()
    {
        StringBuilder text = new StringBuilder($"{SceneName}, stage {GameManager.Island.IslandCount}\n");
        foreach (GameObject obj in Objects.Values)
        {
            text.Append($"  {obj.name} {(obj.activeSelf ? "shown" : "hidden")}");
            if (obj.GetComponent<Text>() is Text label)
            {
                text.Append($" \"{label.text?.Replace("\n", "\\n")}\"");
            }
            if (obj.GetComponent<Button>() is Button button)
            {
                text.Append(button.interactable ? " interactable" : " not interactable");
            }
            Vector3 p = obj.transform.localPosition;
            if (p.x != 0 || p.y != 0 || p.z != 0)
            {
                text.Append($" at ({p.x}, {p.y}, {p.z})");
            }
            text.Append('\n');
        }
        return text.ToString();
    }

    void Add<T>() where T : MonoBehaviour, new()
    {
        scripts.Add(new GameObject(typeof(T).Name).AddComponent<T>());
    }

    // An object named only as a handler's argument is made hidden, with a Button.
    GameObject Get(string name, bool argument)
    {
        if (!Objects.TryGetValue(name, out GameObject obj))
        {
            obj = Objects[name] = new GameObject(name);
            obj.SetActive(!argument && !HiddenAtStart.Contains(name));
            if (name.EndsWith("Text"))
            {
                obj.AddComponent<Text>();
            }
            if (argument || name.StartsWith("Button"))
            {
                obj.AddComponent<Button>();
            }
        }
        return obj;
    }
}
