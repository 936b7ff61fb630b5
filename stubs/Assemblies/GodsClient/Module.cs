// Stand-in for the game logic's entry point: it keeps what Launcher hands it.
using UnityEngine;

namespace Gods.Client
{
    public class Module : MonoBehaviour
    {
        /// <summary>
        /// The adapter that Launcher handed to Initialize.
        /// </summary>
        public static IFixedLogic Logic;

        public static void Initialize(IFixedLogic logic, object arg)
        {
            Logic = logic;
        }
    }
}
