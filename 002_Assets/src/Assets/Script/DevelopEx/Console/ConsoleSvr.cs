/*
 * Opens a separate native console window on Windows that lasts across scene loads and closes when
 * this component is destroyed. The static helpers reopen the window or read typed lines through
 * ConsoleWindow.
 */
using UnityEngine;

namespace daldarel
{
    public class ConsoleSvr : MonoBehaviour {
        public bool showUnityDebugConsole;

        public static string ReadConsoleString()
        {
            return ConsoleWindow.ReadConsoleString();
        }

        public static bool IsOpen()
        {
            // Reports only whether the platform is the Windows editor or player, not whether a
            // window is open now.
            return (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer);
        }

        public static void StartConsole()
        {
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
            {
                ConsoleWindow.DestroyWindow();
                ConsoleWindow.CreateWindow();
            }
        }

        void  Awake () 
    	{
    		// Shuts down any existing window before making a new one, so only one stays attached.
    		ConsoleWindow.DestroyWindow();
    		DontDestroyOnLoad (gameObject);
    		ConsoleWindow.CreateWindow();
    	}
    	
    	void  Update () {
    	}

        void OnDestroy()
        {
            Debug.LogWarning("--> console windows destroy");
            ConsoleWindow.DestroyWindow();
        }
    }
}
