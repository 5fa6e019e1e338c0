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
		ns_ConnectServerErro		//指定服务器连接不上
	}
}
