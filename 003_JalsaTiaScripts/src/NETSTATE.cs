namespace JalsaTia.Scripts
{
	public enum NETSTATE
	{
		/// <summary>
		/// As the first member it is 0, the default before any connection attempt.
		/// </summary>
		ns_none,
		ns_Connecting,
		ns_Connected,
		ns_DisConnected,
		ns_ConnectServerErro,		//指定服务器连接不上
		// The names NetWorkManager and HeartBeatLogic use for the same states; IDLE is the
		// connect in progress that TCPProtocolClient.ConnectServer sets.
		NONE = ns_none,
		IDLE = ns_Connecting,
		CONNECTED = ns_Connected,
		LOST = ns_DisConnected,
		DISPOSED = ns_ConnectServerErro + 1,
	}
}
