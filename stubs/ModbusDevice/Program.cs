// Stand-in for the field device.
// The real device is not rebuilt here: this is a small working replacement
// that speaks Modbus-TCP so the program's SendData window has a peer.
// It stores written holding registers and prints one line per write.

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ModbusDevice
{
    internal static class Program
    {
        private static readonly Dictionary<int, ushort> Registers = new Dictionary<int, ushort>();
        private static readonly object Sync = new object();

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 502;
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            WriteLine("listening on 127.0.0.1:" + port);

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var thread = new Thread(() => HandleClient(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private static void HandleClient(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        byte[] header = ReadExactly(stream, 7);
                        if (header == null)
                        {
                            return;
                        }

                        int length = ReadUInt16(header, 4);
                        byte[] pdu = length < 2 ? null : ReadExactly(stream, length - 1);
                        if (pdu == null)
                        {
                            return;
                        }

                        byte[] response = HandleRequest(header, pdu);
                        stream.Write(response, 0, response.Length);
                        stream.Flush();
                    }
                }
                catch (IOException)
                {
                    // The client went away; this just ends that client.
                }
            }
        }

        private static byte[] HandleRequest(byte[] header, byte[] pdu)
        {
            byte function = pdu[0];

            if (function == 0x06 && pdu.Length >= 5)
            {
                int address = ReadUInt16(pdu, 1);
                ushort value = (ushort)ReadUInt16(pdu, 3);
                StoreRegisters(function, address, new[] { value });
                return BuildResponse(header, pdu);
            }

            if (function == 0x10 && pdu.Length >= 6)
            {
                int address = ReadUInt16(pdu, 1);
                int count = ReadUInt16(pdu, 3);
                int byteCount = pdu[5];
                if (byteCount == count * 2 && pdu.Length >= 6 + byteCount)
                {
                    var values = new ushort[count];
                    for (int i = 0; i < count; i++)
                    {
                        values[i] = (ushort)ReadUInt16(pdu, 6 + i * 2);
                    }

                    StoreRegisters(function, address, values);
                    return BuildResponse(header, new byte[] { function, pdu[1], pdu[2], pdu[3], pdu[4] });
                }
            }

            // Any request that is not a well-formed 06 or 16 gets exception code 01. This includes
            // a 16 whose byte count does not match its register count, where the Modbus standard
            // gives code 03.
            return BuildResponse(header, new byte[] { (byte)(function | 0x80), 0x01 });
        }

        private static void StoreRegisters(byte function, int address, ushort[] values)
        {
            var line = new StringBuilder();
            line.AppendFormat("write fc={0:D2} addr={1:X4} values=", function, address);
            lock (Sync)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    Registers[address + i] = values[i];
                    if (i > 0)
                    {
                        line.Append(' ');
                    }

                    line.Append(values[i].ToString("X4"));
                }

                WriteLine(line.ToString());
            }
        }

        private static byte[] BuildResponse(byte[] header, byte[] pdu)
        {
            int length = pdu.Length + 1;
            var response = new byte[7 + pdu.Length];
            Buffer.BlockCopy(header, 0, response, 0, 4);
            response[4] = (byte)(length >> 8);
            response[5] = (byte)length;
            response[6] = header[6];
            Buffer.BlockCopy(pdu, 0, response, 7, pdu.Length);
            return response;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read == 0)
                {
                    return null;
                }

                offset += read;
            }

            return buffer;
        }

        private static int ReadUInt16(byte[] data, int offset)
        {
            return (data[offset] << 8) | data[offset + 1];
        }

        private static void WriteLine(string text)
        {
            lock (Sync)
            {
                Console.Out.WriteLine(text);
                Console.Out.Flush();
            }
        }
    }
}
