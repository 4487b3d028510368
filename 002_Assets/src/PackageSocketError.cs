/// <summary>
/// Socket package error codes: none, shutdown, receive buffer too small, receive timeout.
/// </summary>
public enum PackageSocketError
{
    None = 0,
    SocketShutdown = 1,
    RecviveBufferNotEnough = 2,
    RecviveTimeout = 3,
}
