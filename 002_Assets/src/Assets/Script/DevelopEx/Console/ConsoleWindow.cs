/*
 * Gives the process a native Windows console and mirrors Unity log messages into it. CreateWindow
 * makes the single static instance, allocates the console through kernel32, redirects Console.Out
 * and Console.In to its standard handles and subscribes HandleLog. HandleLog picks a text
 * attribute from the log type and the message markup, then writes the line. DestroyWindow restores
 * the saved writer and reader before freeing the console.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;

namespace daldarel
{
	class ConsoleWindow
	{
		/// <summary>
		/// These structs mirror the native coordinate and rectangle layouts, so their field order
		/// and short width must stay as they are to be passed by value.
		/// </summary>
		struct _coord
		{
			public short x;
			public short y;
		};

		struct _small_rect
		{
			public short left;
			public short top;
			public short right;
			public short bottom;
		};

		/// <summary>
		/// The one live window: CreateWindow replaces it and the other static methods act on it.
		/// </summary>
		static ConsoleWindow g_window;

		/// <summary>
		/// The console streams that were in place before redirection; Shutdown restores them.
		/// </summary>
		TextWriter oldOutput;
		TextReader oldInput;

		const int STD_OUTPUT_HANDLE = -11;
		const int STD_INPUT_HANDLE = -10;
		const uint DISABLE_NEWLINE_AUTO_RETURN = 0x0008;

		IntPtr stdOutHandle;
		IntPtr stdInHandler;
		public StreamReader standardInput;

		[DllImport("kernel32.dll", SetLastError = true)]
		static extern bool AttachConsole(uint dwProcessId);
		[DllImport("kernel32.dll", SetLastError = true)]
		static extern bool AllocConsole();
		[DllImport("kernel32.dll", SetLastError = true)]
		static extern bool FreeConsole();
		[DllImport("kernel32.dll", SetLastError = true)]
		static extern IntPtr GetStdHandle(int nStdHandle);
		[DllImport("kernel32.dll")]
		static extern bool SetConsoleTitle(string lpConsoleTitle);
		[DllImport("kernel32.dll")]
		static extern void SetConsoleTextAttribute(IntPtr handle, uint color);
		[DllImport("kernel32.dll")]
		static extern bool SetConsoleWindowInfo(IntPtr handle, _small_rect rect);
		[DllImport("kernel32.dll")]
		static extern bool SetConsoleScreenBufferSize(IntPtr handle, _coord coord);

	    [DllImport("kernel32.dll")]
	    static extern bool SetConsoleOutputCP(uint mode);

	    /// <summary>
	    /// Branches are tested in order, so specific prefixes such as the red error-message markup
	    /// must stay above the general red-markup test. Only Warning and Error get their own
	    /// branches, so Log, Assert and Exception messages all fall into the prefix checks.
	    /// </summary>
	    static void HandleLog(string message, string stackTrace, LogType type)
		{
			if (type == LogType.Warning)
			{
				if (message.IndexOf("<color=red>") >= 0)
				{
					g_window.SetForegroundColor(0xc);
				}
				else
				{
					g_window.SetForegroundColor(0xe);
				}
			}else if(type == LogType.Error)
			{
				g_window.SetForegroundColor(0xc);
			}else{
				if (message.IndexOf("[blog]") == 0)
				{
					g_window.SetForegroundColor(0xd);
				}
				else if (message.IndexOf("[DEBUG]-><color=teal>") == 0)
				{
					g_window.SetForegroundColor(0xb);
					// Strips the prefix and closing tags so the console shows plain text. Replace
					// removes every occurrence in the message, not just the first.
					message = message.Replace("[DEBUG]-><color=teal>","");
					message = message.Replace("</color>","");
				}
	            else if (message.IndexOf("<color=red>err_msg") >= 0 || message.IndexOf("<color=red>msg:") >= 0 )
	            {
	                // Example: "<color=red>msg: x</color>" is written as "[ERROR] -> msg: x".
	                message = message.Replace("<color=red>", "[ERROR] -> ");
	                message = message.Replace("</color>","");
	                g_window.SetForegroundColor(0xc);
	            }
	            else if (message.IndexOf("<color=red>") >= 0)
	            {
	                g_window.SetForegroundColor(0xc);
	            }
	            else if(message.StartsWith("[LOG] -> <color=green>") || message.StartsWith("<color=green>"))
	            {
			        message = message.Replace("<color=green>","");
			        message = message.Replace("</color>","");
	                g_window.SetForegroundColor(0xa);
		        }
				else if (message.IndexOf("[NOTICE]") == 0)
				{
					g_window.SetForegroundColor(0xa0);
				}
				else if (message.IndexOf("[CRITICAL]") == 0)
				{
					g_window.SetForegroundColor(0xcF);
				}
				else
				{
					g_window.SetForegroundColor(0xf);
				}
			}

		    // A failed write is logged back to Unity rather than thrown out of the log callback.
		    if (g_window != null)
	        {
	            try
	            {
	                Console.WriteLine(message);
	            }
	            catch (System.Exception e)
	            {
	                UnityEngine.Debug.Log("Console Window already close:" + e.Message);
	            }
	        }
		}

		public static string ReadConsoleString()
		{
	        string result;
	        // Blocks the calling thread, retrying null reads until a line arrives.
	        do
	        {
	            result = g_window.standardInput.ReadLine();
	        } while (result == null);
	        return result;
	    }

	    public static void DestroyWindow()
	    {
	        if (g_window != null)
	        {
	            g_window.Shutdown();
	        }
	    }

	    public static void CreateWindow()
		{
			g_window = new ConsoleWindow();
	        g_window.Initialize();
			g_window.SetTitle("M1 Console");
			// From here on, each Unity log message also goes through HandleLog.
			Application.logMessageReceived += HandleLog;
		}

		public void SetForegroundColor(uint color)
		{
			SetConsoleTextAttribute(stdOutHandle, color);
		}

	    public void Initialize()
	    {
	        AllocConsole();
	        oldOutput = Console.Out;
	        oldInput = Console.In;

	        try
	        {
	            var encoding = System.Text.Encoding.UTF8;
	            stdOutHandle = GetStdHandle(STD_OUTPUT_HANDLE);

	            // Wraps the raw output handle in a stream. AutoFlush makes each line appear at
	            // once instead of waiting for the buffer to fill.
	            FileStream fileStreamOut = new FileStream(stdOutHandle, FileAccess.ReadWrite);
	            Console.SetOut(new StreamWriter(fileStreamOut, encoding) { AutoFlush = true });
	            
	            stdInHandler = GetStdHandle(STD_INPUT_HANDLE);

	            FileStream fileStreamIn = new FileStream(stdInHandler, FileAccess.Read);
	            standardInput = new StreamReader(fileStreamIn, encoding);
	            Console.SetIn(standardInput);

	            SetConsoleOutputCP(65001);
	            // Sets the buffer to 200 columns by 10000 lines so that long logs can be scrolled
	            // back.
	            SetConsoleScreenBufferSize(stdOutHandle, new _coord { x = 200, y = 10000 });
	        }
	        catch (System.Exception e)
	        {
	            UnityEngine.Debug.Log("Couldn't redirect output: " + e.Message);
	        }
	    }

	    public void Shutdown()
	    {
	        // Restores the saved streams before FreeConsole, so later Console writes go to their
	        // earlier targets rather than the released handles.
	        Console.SetOut(oldOutput);
	        Console.SetIn(oldInput);
	        FreeConsole();
	    }

	    public void SetTitle(string strName)
	    {
	        SetConsoleTitle(strName);
	    }
	}
}
