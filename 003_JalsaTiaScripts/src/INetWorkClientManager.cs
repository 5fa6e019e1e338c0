/*
 * Client-side network manager contract that adds a server login call.
 */
namespace JalsaTia.Scripts
{
	public interface INetWorkClientManager : INetWorkManager
	{
		void LoginServer();
	}
}
