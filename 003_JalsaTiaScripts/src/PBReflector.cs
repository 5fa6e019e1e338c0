/*
 * Maps protocol command numbers to protobuf message types and parses incoming streams into the
 * registered type. A type must be registered with Regist before MakeInstance can decode its
 * command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace JalsaTia.Scripts
{
    public static class PBReflector
    {
        private static readonly Dictionary<uint, Type> mTypeMap = new Dictionary<uint, Type>();

        public static void Regist<T>(uint cmd) where T : IMessage, new()
        {
            // The first registration for a command wins; later ones with the same number are
            // ignored without notice.
            if (!mTypeMap.ContainsKey(cmd))
            {
                mTypeMap.Add(cmd, typeof(T));
            }
        }

        public static IMessage MakeInstance(uint cmd, Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));
            IMessage msg = null;
            if (mTypeMap.TryGetValue(cmd, out var type))
            {
                try
                {
                    var temp = (IMessage)Activator.CreateInstance(type);
                    // Rewinds to the start, so the stream must be seekable and must hold the
                    // message from position 0 to its end.
                    stream.Position = 0;
                    // Gets the generated static Parser property by reflection and calls its
                    // ParseFrom(Stream). Any failure is written to the console, and null is
                    // returned.
                    var parser  = type.GetProperty("Parser").GetMethod.Invoke(null, null);
                    msg = (IMessage)parser.GetType().GetMethod("ParseFrom", new Type[] { typeof(Stream) })
                        .Invoke(parser, new object[] { stream });
                }
                catch (Exception e)
                {
                    Console.WriteLine("反序列化失败: " + e.Message);
                }
            }
            else
            {
                Console.WriteLine("协议号 " + cmd + " 没有在 PBReflector 中注册。");
                return null;
            }

            return msg;
        }
    }


}
