// The host does the engine's part for the game's scripts: it registers the scenes, runs frames of
// 0.02 s and turns a player's typed actions into button presses, triggers, keys and values.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Turns each typed line into one step of the game: Run splits it into words, acts on the objects
/// Engine holds for the loaded scene, then runs one frame of FrameLength seconds. Start must come
/// first, because it registers the scene builders and its first frame is what builds MainMenu. Quit
/// is shared with the input loop and is set by Application.quitting. Bad input is caught in Run and
/// printed with a usage line, so the loop goes on.
/// </summary>
public static class Host
{
    /// <summary>
    /// Unscaled seconds per frame; Engine.Frame multiplies them by Time.timeScale to get
    /// Time.deltaTime.
    /// </summary>
    public const float FrameLength = 0.02f;
    public static bool Quit;

    static Host()
    {
        // Set by any script's Application.Quit, which ends both a running wait and the input loop.
        Application.quitting += () => Quit = true;
    }

    /// <summary>Loads the first scene, MainMenu, and runs its first frame.</summary>
    public static void Start()
    {
        Scenes.Register();
        Quit = false;
        // This only marks MainMenu as pending; the frame below is what builds it.
        SceneManager.LoadScene("MainMenu");
        Engine.Frame(FrameLength);
    }

    /// <summary>One action of the player's; each but wait and show is followed by one frame.</summary>
    public static void Run(string line)
    {
        // A blank line gives no words, so FirstOrDefault is null and nothing runs, not even a
        // frame.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    return;
                case "wait":
                    // Seconds become whole frames through Math.Round: wait 1 gives 50 frames,
                    // while wait 0.01 gives exactly 0.5, which rounds to the even 0 and runs none.
                    int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameLength);
                    for (int i = 0; i < frames && !Quit; i++)
                    {
                        Engine.Frame(FrameLength);
                    }
                    return;
                case "show":
                    Show(words.Length > 1 ? Find(words[1]) : null);
                    return;
                case "click":
                    Click(words[1].Split('.'));
                    break;
                case "enter":
                    // The trigger is found by name even when inactive, but Engine.Trigger ignores
                    // the pair unless both objects are active and both colliders are enabled.
                    Engine.Trigger(Find(words[1]), GameObject.FindWithTag(words[2]) ?? throw new ArgumentException("no active object tagged " + words[2]));
                    break;
                case "key":
                    // The release shows up in the frame run at the end of this action, where
                    // GetKeyUp is true for Update.
                    Input.Release(Enum.Parse<KeyCode>(words[1]));
                    break;
                case "set":
                    Set(Find(words[1]), words[2].Split('.'), words[3]);
                    break;
                default:
                    throw new ArgumentException("unknown action " + words[0]);
            }
            Engine.Frame(FrameLength);
        }
        catch (Exception wrong) when (wrong is ArgumentException || wrong is IndexOutOfRangeException || wrong is FormatException)
        {
            Console.WriteLine("? " + wrong.Message + " (click Type.Method | wait SECONDS | enter OBJECT TAG | key Escape | set OBJECT Type.member VALUE | show [OBJECT])");
        }
    }

    /// <summary>The object of that name in the loaded scene, active or not.</summary>
    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);

    /// <summary>
    /// Only the object's activeness is checked, not the script's enabled flag, and the handler must
    /// be a public parameterless method.
    /// </summary>
    private static void Click(string[] handler)
    {
        MonoBehaviour script = Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => s.GetType().Name == handler[0]) ?? throw new ArgumentException("no active " + handler[0]);
        if (script.GetType().GetMethod(handler[1], Type.EmptyTypes) == null)
        {
            throw new ArgumentException("no handler " + handler[1]);
        }
        Engine.Send(script, handler[1]);
    }

    /// <summary>
    /// The member must be a public field, and the text is converted in invariant culture, so set
    /// Car1 RCC_CarControllerV3.speed 12.5 stores the float 12.5.
    /// </summary>
    private static void Set(GameObject holder, string[] member, string value)
    {
        Component component = holder.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == member[0]) ?? throw new ArgumentException("no " + member[0] + " on " + holder.name);
        FieldInfo field = component.GetType().GetField(member[1]) ?? throw new ArgumentException("no field " + member[1]);
        field.SetValue(component, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
    }

    private static void Show(GameObject shown)
    {
        if (shown != null)
        {
            Console.WriteLine($"{shown.name}: active {shown.activeInHierarchy}, position {shown.transform.position}, rotation {shown.transform.rotation}");
            foreach (Component part in shown.GetComponents<Component>())
            {
                foreach (FieldInfo field in part.GetType().GetFields())
                {
                    Console.WriteLine($"  {part.GetType().Name}.{field.Name} = {Format(field.GetValue(part))}");
                }
            }
            return;
        }
        GameObject[] active = Engine.Objects.Where(o => o.activeInHierarchy).ToArray();
        Console.WriteLine($"scene {SceneManager.GetActiveScene().name}, timeScale {Format(Time.timeScale)}, audio volume {Format(AudioListener.volume)} pause {AudioListener.pause}, skybox {Format(RenderSettings.skybox)}");
        Console.WriteLine("active: " + string.Join(", ", active.Select(o => o.name)));
        foreach (GameObject o in active)
        {
            Text text = o.GetComponent<Text>();
            Slider slider = o.GetComponent<Slider>();
            Button button = o.GetComponent<Button>();
            if (text != null)
            {
                Console.WriteLine($"  Text {o.name}: {text.text}");
            }
            if (slider != null)
            {
                Console.WriteLine($"  Slider {o.name}: {Format(slider.value)}");
            }
            if (button != null)
            {
                Console.WriteLine($"  Button {o.name}: interactable {button.interactable}");
            }
        }
        Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.Values.Select(p => p.Key + "=" + Format(p.Value))));
    }

    /// <summary>
    /// Cases are tried in order: objects and components print as their object's name, arrays print
    /// element by element, numbers print in invariant culture, and anything else prints its public
    /// fields, so a position prints as {x 10, y 0, z 90}.
    /// </summary>
    private static string Format(object value) => value switch
    {
        null => "none",
        GameObject o => o.name,
        Component c => c.gameObject.name,
        Material m => m.name,
        Array list => "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]",
        IFormattable number => number.ToString(null, CultureInfo.InvariantCulture),
        string or bool => value.ToString(),
        _ => "{" + string.Join(", ", value.GetType().GetFields().Select(f => f.Name + " " + Format(f.GetValue(value)))) + "}",
    };
}
