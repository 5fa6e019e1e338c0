// Stand-in for the clinic server: the framing of NetWorkManager over TCP on 127.0.0.1.
// Request: uint32 data_len (12 + body + 2) | uint16 cmd | uint16 cmdsubid | uint16 version |
// uint16 index | protobuf body | 0x0D 0x0A. Reply: uint32 data_len (18 + body) | uint16 cmd |
// uint16 cmdsubid | uint16 version | uint16 index (the request's) | uint32 result | uint16
// reserved | protobuf body. All big-endian. Every request gets exactly its reply id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using IxriTro.Account;
using IxriTro.Check;
using IxriTro.Record;

using Newtonsoft.Json.Linq;

namespace ClinicServerStub
{
    public partial class ClinicServer
    {
        /// <summary>A request the server handled, kept for the log requests.</summary>
        public class LogEntry
        {
            public DateTime Time;
            public string Account;
            public ushort Cmd;
            public string Request;
            public string Reply;
            public string Address;
        }

        private delegate void Handler(Session session, ushort index, byte[] body);

        private readonly Dictionary<ushort, Handler> mHandlers = new Dictionary<ushort, Handler>();
        private readonly List<Session> mSessions = new List<Session>();
        private readonly TcpListener mListener;
        private readonly string mAccount;
        /// <summary>The operator's password: the command line's until 10161 changes it.</summary>
        private string mPassword;
        private readonly JObject mData;
        private readonly TextWriter mLog;
        /// <summary>The clinic's recharge orders of the data file; the program never creates them.</summary>
        private readonly List<HosRechargeRecordList> mRechargeOrders;


        public readonly List<LogEntry> RequestLog = new List<LogEntry>();
        /// <summary>The operator's profile that login answers with: the data file's, as the account part changes it (10011 name, sex, birthday; 10151 phone).</summary>
        public readonly LoginSuc Operator;
        public TimeSpan HeartbeatDelay = TimeSpan.FromSeconds(3);
        public int Port { get; private set; }

        public ClinicServer(int port, string account, string password, string dataJson, TextWriter log)
        {
            mListener = new TcpListener(IPAddress.Loopback, port);
            mAccount = account;
            mPassword = password;
            mData = JObject.Parse(dataJson);
            Operator = Data<LoginSuc>("login");
            mRechargeOrders = ((JArray)mData["rechargeOrders"]).Select(o => JsonParser.Default.Parse<HosRechargeRecordList>(o.ToString())).ToList();
            mLog = log;

            mHandlers[10000] = (s, index, body) => Task.Delay(HeartbeatDelay).ContinueWith(_ => s.Send(20000, index, new HeartBeatSuc()));
            On<LoginReq>(10001, 20002, Login);
            On<EmptyReturn>(10471, 20471, (s, req) =>
            {
                var reply = Data<checkPermission>("checkPermission");
                reply.Userid = req.Userid;
                return reply;
            });
            On<UserListReq>(10021, 20021, (s, req) => ListPatients(req));
            On<HosRechargeRecordListReq>(10621, 20621, (s, req) => CountRechargeOrders(req));
            On<HosRechargeRecordListReq>(10631, 20631, (s, req) => ListRechargeOrders(req));
            RegisterPatients();
            RegisterCaseImages();
            RegisterCheckSetup();
            RegisterCheckRun();
            RegisterCheckRecords();
            RegisterTraining();
            RegisterRecharge();
            RegisterAccount();
        }

        // The server's other parts, each in a file of its own (ClinicServer.<Part>.cs), register their requests here.
        partial void RegisterPatients();
        partial void RegisterCaseImages();
        partial void RegisterCheckSetup();
        partial void RegisterCheckRun();
        partial void RegisterCheckRecords();
        partial void RegisterTraining();
        partial void RegisterRecharge();
        partial void RegisterAccount();

        /// <summary>The follow-ups set by 10561, oldest first (paccessstate's accesscreatetime is when it came); the patients part writes them, the follow-up part reads them.</summary>
        public readonly List<ReturnVisitUpReq> Visits = new List<ReturnVisitUpReq>();
        /// <summary>The check run that each patient started (10091), by people id: the chosen checks in their order, taken by 10101 and 10111.</summary>
        public readonly Dictionary<string, List<StartCheckItem>> CheckRuns = new Dictionary<string, List<StartCheckItem>>();
        /// <summary>The per-patient check arguments (10491, read by 10481 and handed to each check by 10101), by people id.</summary>
        public readonly Dictionary<string, PeopleCheckArg> CheckArgs = new Dictionary<string, PeopleCheckArg>();
        /// <summary>The check records that the check runs filled (10111), by check id, read by the record requests.</summary>
        public readonly SortedDictionary<int, CheckIdSuc> CheckRecords = new SortedDictionary<int, CheckIdSuc>();

        /// <summary>The clinic's recharge orders of the data file that fall in the request's time range.</summary>
        private List<HosRechargeRecordList> RechargeOrders(HosRechargeRecordListReq req)
        {
            var range = req.Mrechargeorderlist ?? new IxriTro.Record.List();
            return mRechargeOrders.Where(o => o.Createtime >= range.Starttime && (range.Endtime == 0 || o.Createtime <= range.Endtime)).ToList();
        }

        /// <summary>Orders per product (1 amblyopia, 2 binocular, 3 home edition) and per payment type (1 times, 2 course, 3 card; for the home edition, card is offline and the others are purchases).</summary>
        private HosRechargeRecordCountSuc CountRechargeOrders(HosRechargeRecordListReq req)
        {
            var orders = RechargeOrders(req);
            int Count(int product, Func<int, bool> type) => orders.Count(o => o.Producttype == product && type(o.Rechargetype));
            return new HosRechargeRecordCountSuc
            {
                People = req.People,
                Weakcount = Count(1, t => true), Weakyuncount = Count(1, t => t == 1), Weakcardcount = Count(1, t => t == 2), Weakrechargecount = Count(1, t => t == 3),
                Doublecount = Count(2, t => true), Doubleyuncount = Count(2, t => t == 1), Doublecardcount = Count(2, t => t == 2), Doublererechargecount = Count(2, t => t == 3),
                Familycount = Count(3, t => true), Familyonlinecount = Count(3, t => t != 3), Familyofflinecount = Count(3, t => t == 3),
            };
        }

        private HosRechargeRecordListSuc ListRechargeOrders(HosRechargeRecordListReq req)
        {
            var found = RechargeOrders(req).Where(o => o.Producttype == req.Producttype && o.Rechargetype == req.Rechargeorder
                && o.Rechargeorder.Contains(req.Account) && o.Name.Contains(req.Name) && o.Account.Contains(req.Useraccount)).ToList();
            var reply = new HosRechargeRecordListSuc { People = req.People, Totalnum = found.Count };
            reply.Paccess.Add(Page(found, req.Mrechargeorderlist.Curpage, req.Mrechargeorderlist.Pagecon));
            return reply;
        }

        private static IEnumerable<T> Page<T>(List<T> items, int page, int size)
        {
            size = Math.Max(size, 1);
            return items.Skip((Math.Max(page, 1) - 1) * size).Take(size);
        }

        /// <summary>The patients of the list requests, as the requests that add and change patients left them.</summary>
        public readonly List<UserItemSuc> Patients = new List<UserItemSuc>();

        private UserListSuc ListPatients(UserListReq req)
        {
            List<UserItemSuc> found;
            lock (Patients)
            {
                found = ListedPatients(req).Where(p => p.Peopletype == req.Type
                    && p.Name.Contains(req.Name) && p.Telphone.Contains(req.Telphone)
                    && p.Account.Contains(req.Account) && p.Doctorname.Contains(req.Doctorname)
                    && (req.Pvisitstatus == null || p.Visitstatus == req.Pvisitstatus.Visitstatus)).ToList();
            }
            var reply = new UserListSuc { Totalnum = found.Count };
            reply.ItemList.Add(Page(found, req.Curpage, req.Pagecon));
            return reply;
        }

        public void Start()
        {
            mListener.Start();
            Port = ((IPEndPoint)mListener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            mListener.Stop();
            lock (mSessions)
            {
                foreach (var session in mSessions)
                {
                    session.Close();
                }
                mSessions.Clear();
            }
        }

        private IMessage Login(Session session, LoginReq req)
        {
            if (req.Account != mAccount || req.Password != mPassword)
            {
                return new LoginSuc { Errormsg = "账号或密码错误" };
            }
            session.Account = req.Account;
            LoginSuc reply;
            lock (Operator)
            {
                reply = Operator.Clone();
            }
            reply.Account = req.Account;
            reply.Password = req.Password;
            reply.Errormsg = "";
            return reply;
        }

        /// <summary>A message of the data file, in protobuf's JSON form.</summary>
        private T Data<T>(string key) where T : IMessage<T>, new()
        {
            return JsonParser.Default.Parse<T>(mData[key].ToString());
        }

        private void On<TReq>(ushort reqId, ushort rspId, Func<Session, TReq, IMessage> answer) where TReq : IMessage<TReq>, new()
        {
            var parser = new MessageParser<TReq>(() => new TReq());
            mHandlers[reqId] = (session, index, body) =>
            {
                var req = parser.ParseFrom(body);
                var reply = answer(session, req);
                session.Entry.Request = JsonFormatter.Default.Format(req);
                session.Entry.Reply = JsonFormatter.Default.Format(reply);
                session.Send(rspId, index, reply);
            };
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = mListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                var session = new Session(client);
                lock (mSessions)
                {
                    mSessions.Add(session);
                }
                new Thread(() => Serve(session)) { IsBackground = true }.Start();
            }
        }

        private void Serve(Session session)
        {
            try
            {
                while (true)
                {
                    byte[] head = session.Read(4);
                    if (head == null)
                    {
                        break;
                    }
                    int length = (int)BigEndian(head, 0, 4);
                    byte[] rest = session.Read(length - 4);
                    if (rest == null || length < 14)
                    {
                        break;
                    }
                    ushort cmd = (ushort)BigEndian(rest, 0, 2);
                    ushort index = (ushort)BigEndian(rest, 6, 2);
                    byte[] body = new byte[length - 14];
                    Array.Copy(rest, 8, body, 0, body.Length);
                    Handle(session, cmd, index, body);
                }
            }
            catch (Exception e)
            {
                Write("connection error: " + e.Message);
            }
            session.Close();
            lock (mSessions)
            {
                mSessions.Remove(session);
            }
        }

        private void Handle(Session session, ushort cmd, ushort index, byte[] body)
        {
            if (!mHandlers.TryGetValue(cmd, out var handler))
            {
                Write("request " + cmd + ": not handled here");
                return;
            }
            session.Entry = new LogEntry { Time = DateTime.Now, Account = session.Account, Cmd = cmd, Address = session.Address };
            lock (RequestLog)
            {
                RequestLog.Add(session.Entry);
            }
            Write("request " + cmd + (session.Account != null ? " from " + session.Account : ""));
            handler(session, index, body);
        }

        private void Write(string line)
        {
            lock (mLog)
            {
                mLog.WriteLine(line);
                mLog.Flush();
            }
        }

        internal static uint BigEndian(byte[] data, int offset, int size)
        {
            uint value = 0;
            for (int i = 0; i < size; i++)
            {
                value = (value << 8) | data[offset + i];
            }
            return value;
        }

        /// <summary>One client connection.</summary>
        private class Session
        {
            private readonly TcpClient mClient;
            private readonly NetworkStream mStream;

            public string Account;
            /// <summary>The log entry of the request being handled.</summary>
            public LogEntry Entry;
            public readonly string Address;

            public Session(TcpClient client)
            {
                mClient = client;
                mStream = client.GetStream();
                Address = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
            }

            public byte[] Read(int count)
            {
                var data = new byte[count];
                int read = 0;
                while (read < count)
                {
                    int n = mStream.Read(data, read, count - read);
                    if (n <= 0)
                    {
                        return null;
                    }
                    read += n;
                }
                return data;
            }

            public void Send(ushort rspId, ushort index, IMessage msg)
            {
                byte[] body = msg.ToByteArray();
                var frame = new byte[18 + body.Length];
                Put(frame, 0, (uint)frame.Length, 4);
                Put(frame, 4, rspId, 2);
                Put(frame, 10, index, 2);
                Array.Copy(body, 0, frame, 18, body.Length);
                lock (this)
                {
                    try
                    {
                        mStream.Write(frame, 0, frame.Length);
                    }
                    catch (Exception)
                    {
                        // The client has gone; its read loop ends the session.
                    }
                }
            }

            public void Close()
            {
                mClient.Close();
            }

            private static void Put(byte[] data, int offset, uint value, int size)
            {
                for (int i = size - 1; i >= 0; i--)
                {
                    data[offset + i] = (byte)value;
                    value >>= 8;
                }
            }
        }
    }
}
