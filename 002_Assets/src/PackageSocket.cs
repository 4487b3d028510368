/*
 * Wraps a non-blocking IPv4 TCP socket that its owner drives by calling Update regularly. Connect
 * starts the attempt; Update's state machine then reports success or timeout through OnConnect,
 * flushes queued sends, pulls available bytes into an internal buffer and reports errors through
 * OnDisconnect. Send copies data into pooled streams waiting in a queue, and the Read overloads
 * hand out buffered bytes in arrival order. Readiness is checked with Poll using a zero timeout,
 * so these checks return immediately.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using UnityEngine;

public class PackageSocket
{
    public delegate void ConnectCallback(bool connected);
    public delegate void DisconnectCallback(SocketError socketError, PackageSocketError packageSocketError);

    /// <summary>
    /// Invoked from ProcessConnect with true once connected, or false after ConnectTimeoutSetting
    /// passes; it is called without a null check, so it must be set before Update runs.
    /// </summary>
    public ConnectCallback OnConnect;
    /// <summary>
    /// Invoked from Update on the call after SetError, with the recorded system and package errors.
    /// </summary>
    public DisconnectCallback OnDisconnect;

    enum State
    {
        Closed,
        Connecting,
        Connected,
        UserClosed,
        Error,
    }
    /// <summary>
    /// Closed and UserClosed end in Closed through Reset on the next Update; Error also raises
    /// OnDisconnect.
    /// </summary>
    State CurState;
    /// <summary>
    /// Deadline for the connect attempt: the time of Connect plus ConnectTimeoutSetting
    /// milliseconds.
    /// </summary>
    DateTime CheckTimeout;
    
    public int ConnectTimeoutSetting = 3000;
    
    private Socket CurSocket;
    
    private SocketError LastSystemSocketError;
    private PackageSocketError LastPackageSocketError;
    
    private Queue<MemoryStream> SendQueue;
    private List<MemoryStream> FreeMemList;

    private byte[] SendBuff;
    /// <summary>
    /// Bytes of the head stream of SendQueue already sent; kept across calls so a partial send
    /// resumes mid-message.
    /// </summary>
    private int SendQueueStartIndex;

    private byte[] RecvBuffer;
    /// <summary>
    /// Unread bytes lie between RecvBufferBeginIndex and RecvBufferEndIndex; both return to 0 only
    /// when everything is read, so space is reclaimed only once the buffer is drained.
    /// </summary>
    private int RecvBufferBeginIndex;
    private int RecvBufferEndIndex;
    
    private const int MaxSizePerSend = 4096;
    private const int MemInitSize = 64;

    public PackageSocket()
    {
        SendQueue = new Queue<MemoryStream>();
        FreeMemList = new List<MemoryStream>();
        RecvBuffer = new byte[65537];
        SendBuff = new byte[MaxSizePerSend];
        // The queues must exist before Reset, which clears SendQueue.
        Reset();
    }

    /// <summary>
    /// Reset closes any earlier socket and drops queued sends, so data sent before Connect is lost
    /// while data sent during connecting is kept. A non-blocking connect normally reports
    /// WouldBlock or InProgress, which are expected; other errors reach the caller.
    /// </summary>
    public void Connect(string server, int port)
    {
        Reset();
        CurSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
        CurSocket.Blocking = false;
        try
        {
            CurSocket.Connect(server, port);

        }
        catch (SocketException e)
        {
            if (e.SocketErrorCode == SocketError.WouldBlock
                || e.SocketErrorCode == SocketError.InProgress)
            {
            }
            else
            {
                throw e;
            }
        }
        CurState = State.Connecting;
        CheckTimeout = DateTime.Now.AddMilliseconds(ConnectTimeoutSetting);
    }
    /// <summary>
    /// Closes the socket now and marks it user-closed, so the next Update resets state without
    /// raising OnDisconnect.
    /// </summary>
    public void Close()
    {
        if (CurState != State.Closed)
        {
            CurState = State.UserClosed;
        }

        try
        {
            Debug.Log("close socket");
            CurSocket?.Close();
        }
        catch (Exception e)
        {
            Debug.Log(e.StackTrace);
            Debug.LogError("Failed to Close PackageSocket:" + e.Message);
        }

    }
    public void Update()
    {
        switch (CurState)
        {
            case State.Closed:
                break;
            case State.Connecting:
                ProcessConnect();
                break;
            case State.Connected:
                ProcessSend();
                ProcessReceive();
                break;
            case State.Error:
                Reset();
                OnDisconnect(LastSystemSocketError, LastPackageSocketError);
                break;
            case State.UserClosed:
                Reset();
                break;
        }
    }
    /// <summary>
    /// The bytes are copied, so the caller may reuse buffer right away; when not connected they
    /// wait in the queue.
    /// </summary>
    public void Send(byte[] buffer, int start, int length)
    {
        MemoryStream mem = GetMem();
        mem.Position = 0;
        mem.SetLength(0);
        mem.Write(buffer, start, length);
        mem.Position = 0;
        SendQueue.Enqueue(mem);
        

        if (CurState == State.Connected)
        {
            ProcessSend();
        }
    }
    void ProcessConnect()
    {
        DateTime now = DateTime.Now;
        // Polling for writability refreshes Connected for the non-blocking connect.
        CurSocket.Poll(0, SelectMode.SelectWrite);

        if (!CurSocket.Connected
            && CheckTimeout < now)
        {
            Reset();
            OnConnect(false);
        }
        else if (CurSocket.Connected)
        {
            OnConnect(true);
            CurState = State.Connected;
        }
    }

    /// <summary>
    /// Sends queued streams in order in chunks of at most 4096 bytes. Example: a 10000-byte message
    /// goes as 4096, 4096 and 1808; if the second send would block, break skips the loop increment,
    /// SendQueueStartIndex stays 4096 and a later call resumes there. A fully sent stream is
    /// dequeued; a fatal error sets Error and stops.
    /// </summary>
    void ProcessSend()
    {
        
        if (CurSocket.Poll(0, SelectMode.SelectWrite))
        {
            while (CurState == State.Connected && SendQueue.Count > 0)
            {
                MemoryStream next = SendQueue.Peek();
                int left = (int)next.Length - SendQueueStartIndex;
                int sendCount;
                
                for (; left > 0; left -= sendCount, SendQueueStartIndex += sendCount)
                {
                    int sendSize = Math.Min(MaxSizePerSend, left);
                    next.Position = SendQueueStartIndex;
                    next.Read(SendBuff, 0, sendSize);
                    sendCount = CurSocket.Send(SendBuff, 0, sendSize, SocketFlags.None, out SocketError socketError);
                    if (socketError == SocketError.Success)
                    {
                        continue;
                    }
                    else if (socketError == SocketError.WouldBlock
                        || socketError == SocketError.Interrupted
                        || socketError == SocketError.TryAgain)
                    {
                        break;
                    }
                    else
                    {
                        SetError(socketError, PackageSocketError.None);
                        return;
                    }
                }
                if (left == 0)
                {
                    SendQueue.Dequeue();
                    SendQueueStartIndex = 0;
                }
                else break;
            }
        }
    }
    /// <summary>
    /// Reads until the socket would block or the buffer is full. A successful read of 0 bytes means
    /// the peer closed and is recorded as SocketShutdown.
    /// </summary>
    void ProcessReceive()
    {
        if (CurSocket.Poll(0, SelectMode.SelectRead)) 
        {
            while (CurState == State.Connected)
            {
                
                int capacity = RecvBuffer.Length - RecvBufferEndIndex;
                // A full buffer stops reading until a Read drains it completely.
                if (capacity == 0)
                {
                    break;
                }
                
                int recvSize = CurSocket.Receive(RecvBuffer, RecvBufferEndIndex, capacity, SocketFlags.None, out SocketError errorCode);

                if (errorCode == SocketError.Success)
                {
                    RecvBufferEndIndex += recvSize;
                    if (recvSize == 0)
                    {
                        SetError(errorCode, PackageSocketError.SocketShutdown);
                        return;
                    }
                }
                else if (errorCode == SocketError.WouldBlock
                    || errorCode == SocketError.Interrupted
                    || errorCode == SocketError.TryAgain)
                {
                    break;
                }
                else
                {
                    SetError(errorCode, PackageSocketError.None);
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Returns up to expect unread bytes as a new array, or null when none are buffered. With 100
    /// bytes buffered and expect 30, 30 come back and 70 remain; reading those resets both indices
    /// to 0.
    /// </summary>
    public byte[] Read(int expect)
    {
        if (RecvBufferEndIndex <= RecvBufferBeginIndex)
        {
            return null;
        }
    
        var getSize = Math.Min(expect, RecvBufferEndIndex - RecvBufferBeginIndex);
        var ret = new byte[getSize];
        
        Array.Copy(RecvBuffer, RecvBufferBeginIndex, ret, 0, getSize);                 
        RecvBufferBeginIndex += getSize;
        if (RecvBufferBeginIndex == RecvBufferEndIndex)
        {
            RecvBufferBeginIndex = 0;
            RecvBufferEndIndex = 0;
        }
        return ret;
    }
    /// <summary>
    /// Copies up to expect bytes into buff at startIndex and returns the count, 0 when nothing is
    /// buffered.
    /// </summary>
    public int Read(byte[] buff, int startIndex, int expect)
    {
        if (RecvBufferEndIndex <= RecvBufferBeginIndex)
        {
            return 0;
        }
        var size = Math.Min(expect, RecvBufferEndIndex - RecvBufferBeginIndex);
        Array.Copy(RecvBuffer, RecvBufferBeginIndex, buff, startIndex, size);
        RecvBufferBeginIndex += size;
        if (RecvBufferBeginIndex == RecvBufferEndIndex)
        {
            RecvBufferBeginIndex = 0;
            RecvBufferEndIndex = 0;
        }
        return size;
    }
    /// <summary>
    /// Pulls pending data from the socket first when connected, then copies up to expect bytes to
    /// unmanaged memory at buff.
    /// </summary>
    public int Read(IntPtr buff, int expect)
    {
        if (CurState == State.Connected)
        {
            ProcessReceive();
        }
        if (RecvBufferEndIndex <= RecvBufferBeginIndex)
        {
            return 0;
        }
        
        var size = Math.Min(expect, RecvBufferEndIndex - RecvBufferBeginIndex);
        Marshal.Copy(RecvBuffer, RecvBufferBeginIndex, buff, size);
        RecvBufferBeginIndex += size;
        if (RecvBufferBeginIndex == RecvBufferEndIndex)
        {
            RecvBufferBeginIndex = 0;
            RecvBufferEndIndex = 0;
        }
        return size;
    }
    
    /// <summary>
    /// Only records the error; Reset and OnDisconnect follow on the next Update.
    /// </summary>
    void SetError(SocketError socketError, PackageSocketError packageSocketError)
    {
        LastSystemSocketError = socketError;
        LastPackageSocketError = packageSocketError;
        CurState = State.Error;
    }

    /// <summary>
    /// Returns the first IPv4 address DNS gives for server, or null if there is none.
    /// </summary>
    System.Net.IPAddress GetIPAddress(string server)
    {
        var list = System.Net.Dns.GetHostEntry(server).AddressList;
        foreach (var address in list)
        {
            if (address.AddressFamily == AddressFamily.InterNetwork)
            {
                return address;
            }
        }
        return null;
    }
    /// <summary>
    /// Reuses the last pooled stream if any, otherwise creates one with 64 bytes of capacity; Send
    /// clears its length before writing.
    /// </summary>
    MemoryStream GetMem()
    {
        if (FreeMemList.Count > 0)
        {
            MemoryStream ret = FreeMemList[FreeMemList.Count - 1];
            FreeMemList.RemoveAt(FreeMemList.Count - 1);
            return ret;
        }
        return new MemoryStream(MemInitSize);
    }

    void FreeMem(MemoryStream mem)
    {
        FreeMemList.Add(mem);
    }

    /// <summary>
    /// The last error values and the stream pool are left alone, so Update can still report the
    /// error after resetting.
    /// </summary>
    void Reset()
    {
        CurState = State.Closed;
        CurSocket?.Close();
        CurSocket = null;
        RecvBufferBeginIndex = 0;
        RecvBufferEndIndex = 0;
        SendQueue.Clear();
        SendQueueStartIndex = 0;
    }
 
    public override string ToString()
    {
        return string.Format("State:{0} SendQueue:{1}"
            , CurState
            , SendQueue.Count);
    }
}
