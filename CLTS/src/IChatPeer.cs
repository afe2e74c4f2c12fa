namespace CLTS
{
    /// <summary>
    /// 소켓 통신 객체 공통 인터페이스 (TcpYard, PlcPort, PlcCollisionDetection)
    /// </summary>
    public interface IChatPeer
    {
        bool Start(string IPAddr, int PortNo);
        bool SocketClose();
        bool Stop();
    }
}
