// Stand-in for the Unity engine's immediate-mode GUI and Application: with no screen or browser,
// each control and each opened address is written to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUILayout
    {
        private static readonly List<string> s_clicks = new List<string>();

        /// <summary>
        /// The host's part: the next Button with this caption reports a click.
        /// </summary>
        public static void Click(string caption)
        {
            s_clicks.Add(caption);
        }

        public static void Label(string text)
        {
            Console.WriteLine("Label: {0}", text);
        }

        public static void BeginHorizontal()
        {
            Console.WriteLine("BeginHorizontal");
        }

        public static void EndHorizontal()
        {
            Console.WriteLine("EndHorizontal");
        }

        /// <summary>
        /// True once for each click the host made on this caption.
        /// </summary>
        public static bool Button(string text)
        {
            Console.WriteLine("Button: {0}", text);
            return s_clicks.Remove(text);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: {0}", url);
        }
    }
}
