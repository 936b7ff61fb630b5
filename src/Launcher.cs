/*
 * Bootstrap behaviour that, on the first Awake in the process, resolves Gods.Client.Module through
 * ComponentDepot and invokes its public static Initialize with the adapter and null. Every
 * Launcher GameObject, including later duplicates, destroys itself at the end of Awake.
 */
using System;
using System.Reflection;
using UnityEngine;

internal class Launcher : MonoBehaviour
{
    private static bool s_initialized;

    void Awake()
    {
        if (!s_initialized)
        {
            // Set before initializing, so a throwing Initialize is not retried by later Launchers.
            s_initialized = true;

            if (UpdateObbFile())
            {
                ComponentDepot depot = ComponentDepot.Instance;

                Type module = depot["Gods.Client.Module"];
                var initializeMethod = module.GetMethod("Initialize", BindingFlags.Static | BindingFlags.Public);
                // The argument array must match Initialize's two parameters or Invoke throws.
                initializeMethod.Invoke(null, new object[] { FixedLogicAdapter.Instance, null });
            }
        }

        DestroyImmediate(gameObject);
    }

    private static bool UpdateObbFile()
    {

        string localFile = null;



        if (string.IsNullOrEmpty(localFile))
        {
            return true;
        }

        using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            return activity.Call<bool>("CheckObb", new object[] { localFile });
        }
    }
}
