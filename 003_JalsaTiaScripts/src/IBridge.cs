/*
 * Dispatch contract: implementers handle a numeric command with its StreamTool payload.
 */
namespace JalsaTia.Scripts
{
    public interface IBridge
	{
		void Invoke(uint cmd, StreamTool stream);
	}
}
