using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part: loads the boot scene, then the iTween sample scene.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        // The boot scene: the engine adds Launcher by its name in the script assembly.
        var boot = new GameObject("Launcher");
        boot.AddComponent(typeof(ComponentLoader).Assembly.GetType("Launcher"));
        object logic = ComponentDepot.Instance["Gods.Client.Module"].GetField("Logic").GetValue(null);
        Console.WriteLine("Gods.Client.Module received: {0}", logic);
        Console.WriteLine("Boot object still alive: {0}", (bool)boot);

        var sample = new GameObject("Sample");
        sample.AddComponent<MoveSample>();
        sample.AddComponent<RotateSample>();
        sample.AddComponent<SampleInfo>();
        sample.SendMessage("Start");
        GUILayout.Click("http://itween.pixelplacement.com");
        sample.SendMessage("OnGUI");

        foreach (iTween tween in UnityEngine.Object.FindObjectsOfType<iTween>())
        {
            var args = tween.args.Cast<DictionaryEntry>().OrderBy(e => e.Key).Select(e => string.Format("{0}={1}", e.Key, e.Value));
            Console.WriteLine("Tween requested on {0}: {1}({2})", tween.name, tween.method, string.Join(", ", args));
        }
    }
}
