using System;
using System.Collections;
using System.Runtime.ExceptionServices;

// 流程中断: 在 ProcessCoroutine 运行的流程里抛出, 结束该流程并标记 IsError
public class ProcessBreak : Exception
{
	public ProcessBreak(string msg) : base(msg)
	{
	}
}

// 可 yield 的流程: 展开嵌套的 IEnumerator, 其它 yield 指令 (WWW, WaitForSeconds...) 交给外层协程;
// ProcessBreak 结束流程并置 IsError, 其它异常继续向外抛
public class ProcessCoroutine : IEnumerator
{
	private readonly IEnumerator routine;

	public bool IsError { get; private set; }

	public ProcessCoroutine(IEnumerator process)
	{
		routine = CheckResUtil.Throwable(process, OnException);
	}

	private void OnException(Exception e)
	{
		IsError = true;
		if (e is ProcessBreak)
		{
			daldarel.Service.Log.UnityLine("[ProcessBreak] " + e.Message);
			return;
		}
		ExceptionDispatchInfo.Capture(e).Throw();
	}

	public object Current
	{
		get { return routine.Current; }
	}

	public bool MoveNext()
	{
		return routine.MoveNext();
	}

	public void Reset()
	{
		throw new NotSupportedException("ProcessCoroutine can not be reset");
	}
}
