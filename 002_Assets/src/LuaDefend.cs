/*
 * Checks Lua chunks against expected signatures. Init fills a name-to-signature map from the JSON
 * in DaldarelGlobal.LuaMd5Str and starts a low-priority background thread. AddTask queues only
 * names found in that map. The worker polls the queue, with WaitOne(10) serving as a 10 ms pause,
 * computes each chunk's signature natively and marks Lua dirty on a mismatch.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using System.Threading;
using ThreadSafeCollections;
using System.Text;

namespace daldarel
{
public class LuaDefend
{
	const string NATIVE_DLL = "unity_ar";

	[Serializable]
	public class Md5Node
	{
		public string f;
		public string m5;
	}

	[Serializable]
	public class Md5Nodes
	{
		public Md5Node[] nodes;
	}

	[DllImport(NATIVE_DLL, EntryPoint = "daldarel_md5_signature", CallingConvention = CallingConvention.Cdecl)]
	public static extern void daldarel_md5_signature(byte[] data,int sz,byte[] sig);



	private Thread workThread;
	private Dictionary<string, string> md5Data = new Dictionary<string, string>();
	private ThreadSafeCollections.LockFreeQueue<Task> taskQueue = new LockFreeQueue<Task>();


	class Task
	{
		public string mode;
		public byte[] ctx;
	}

	private AutoResetEvent _eventRead = new AutoResetEvent(false);

	/// <summary>
	/// Shared 32-byte output buffer; the signature is compared as 32 ASCII characters against the
	/// stored string.
	/// </summary>
	static byte[] md5Tmp = new byte[32];
	public void Init()
	{
		var nodes = JsonUtility.FromJson<Md5Nodes>( DaldarelGlobal.LuaMd5Str );
		for(int i=0;i< nodes.nodes.Length;i++)
		{
			var node = nodes.nodes[i];
			md5Data[node.f] = node.m5;
		}

		workThread = new Thread(Work);
		workThread.Priority = System.Threading.ThreadPriority.Lowest;
		workThread.IsBackground = true;
		workThread.Start();
	}

	public void AddTask(string mod,byte[] ctx)
	{
		if( !md5Data.ContainsKey(mod)  )
		{
			return;
		}
		var task = new Task();
		task.ctx = ctx;
		task.mode = mod;
		taskQueue.Enqueue(task);
	}

	void StartTask( Task task)
	{	
		daldarel_md5_signature (task.ctx , task.ctx.Length, md5Tmp);
		if (Encoding.ASCII.GetString (md5Tmp) != md5Data [task.mode]) 
		{
			DaldarelGlobal.SetLuaDirty();
		}
	}

	void Work()
	{
		while(true)
		{
			this._eventRead.WaitOne(10);
			Task task;
			if(taskQueue.Dequeue(out task))
			{   
				StartTask(task);
			}
		}
	}
}
}
