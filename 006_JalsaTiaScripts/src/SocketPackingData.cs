/*
 * Packet record with protocol, sub-protocol, version and string data. The constructor parses JSON
 * with Unity's JsonUtility into a temporary object and copies its fields through
 * SetSocketPackingData. That method also rebuilds DataDS by writing Data into a fresh DataStream.
 */
using System;
using UnityEngine;
namespace JalsaTia.Scripts
{
    [Serializable]
    public class SocketPackingData
    {
        public ushort Protocol;
        public ushort SubProtocol;
        public ushort Version;
        public string Data;
        /// <summary>
        /// DataDS is derived from Data and rebuilt on every SetSocketPackingData call, so it should
        /// not be set separately.
        /// </summary>
        public DataStream DataDS;
        public SocketPackingData(string json)
        {
            SocketPackingData tmp = JsonUtility.FromJson<SocketPackingData>(json);
            Copy(tmp);
        }

        public void SetSocketPackingData(ushort protocol, ushort subProtocol, ushort version, string data)
        {
            Protocol = protocol;
            SubProtocol = subProtocol;
            Version = version;
            Data = data;
            DataDS = new DataStream(true);
            DataDS.WriteString32(Data);
        }

        public void Copy(SocketPackingData packingData)
        {
            // Copying through the setter rebuilds DataDS instead of sharing the source object's
            // stream.
            SetSocketPackingData(packingData.Protocol, packingData.SubProtocol, packingData.Version, packingData.Data);
        }
    }
}
