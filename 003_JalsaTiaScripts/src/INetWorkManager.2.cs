/*
 * Disposable network manager contract exposing a settable NETSTATE and protobuf sends, with or
 * without a response id.
 */
using System;
using Google.Protobuf;
using UnityEngine;

namespace JalsaTia.Scripts {
    public interface INetWorkManager : IDisposable {
        NETSTATE NetState { get; set; }
		void SendCmd(ushort reqId, ushort rspId, IMessage msg);
        void SendCmd(ushort reqId, IMessage msg);
        void Dispose(bool disposing);
    }
}
