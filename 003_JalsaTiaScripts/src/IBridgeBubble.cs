/*
 * Extends IBridge so callers register or remove protobuf message handlers per command.
 */
using System;
using Google.Protobuf;

namespace JalsaTia.Scripts
{
	public interface IBridgeBubble : IBridge
	{
        void Regist(uint cmd, Action<IMessage> fn);
        void Remove(uint cmd, Action<IMessage> fn);
	}
}
