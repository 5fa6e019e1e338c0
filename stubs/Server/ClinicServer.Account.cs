// The clinic server stand-in's account part: the operator's own profile, phone and password
// (10011, 10141, 10151, 10161), the operation log answered from the request log (10511, 10521),
// a patient's follow-up summary and visits (10541, 10551) and the clinic's follow-up statistics
// of the data file (10571). The phone check's text message is written to the server's log. Each
// accepted change of the profile is followed by the stored profile as the server's own 20171.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Google.Protobuf;
using IxriTro.Account;
using IxriTro.Record;
using Newtonsoft.Json.Linq;

namespace ClinicServerStub
{
    public partial class ClinicServer
    {
        /// <summary>The log's module (1 login, 3 patients, 4 patient details, 5 check records, 6 case records, 7 training, 8 check templates, 9 checks, 10 personal centre) and operation (1 add, 2 delete, 3 change, 4 query) of each request.</summary>
        private static readonly (int Mode, int Operation, int[] Cmds)[] LogKinds =
        {
            (1, 4, new[] { 10001, 10471 }),
            (3, 1, new[] { 10041, 10061 }),
            (3, 2, new[] { 10051 }),
            (3, 3, new[] { 10391, 10561 }),
            (3, 4, new[] { 10021, 10031, 10361, 10371, 10541, 10551 }),
            (4, 1, new[] { 10451, 10601 }),
            (4, 3, new[] { 10081 }),
            (4, 4, new[] { 10071, 10241, 10581, 10611 }),
            (5, 4, new[] { 10121, 10131, 10135 }),
            (6, 1, new[] { 10421 }),
            (6, 2, new[] { 10445 }),
            (6, 4, new[] { 10431, 10441 }),
            (7, 2, new[] { 10311 }),
            (7, 3, new[] { 10301, 10321, 10331 }),
            (7, 4, new[] { 10251, 10261, 10271, 10281, 10291, 10341, 10351, 10641, 10651, 10661, 10671 }),
            (8, 1, new[] { 10201 }),
            (8, 2, new[] { 10231 }),
            (8, 3, new[] { 10211, 10221 }),
            (8, 4, new[] { 10181, 10191 }),
            (9, 1, new[] { 10091, 10111 }),
            (9, 3, new[] { 10491, 10501 }),
            (9, 4, new[] { 10101, 10481 }),
            (10, 3, new[] { 10011, 10151, 10161 }),
            (10, 4, new[] { 10141, 10511, 10521, 10571, 10621, 10631 }),
        };

        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly Random mCodes = new Random();
        /// <summary>The clinic's follow-up counts and success rates per month, of the data file.</summary>
        private List<AccessRecordList> mVisitStatistics;

        partial void RegisterAccount()
        {
            mVisitStatistics = ((JArray)mData["visitStatistics"]).Select(o => JsonParser.Default.Parse<AccessRecordList>(o.ToString())).ToList();
            On<UserInfoUp>(10011, 20011, (s, req) => SendUserInfo(s, ChangeProfile(req)));
            On<Telphone>(10141, 20141, (s, req) => SendPhoneCode(req));
            On<Telphone>(10151, 20151, (s, req) => SendUserInfo(s, ChangePhone(req)));
            On<UserInfo>(10161, 20161, (s, req) => { var reply = ChangePassword(req); return reply.Errorcode != 0 ? reply : SendUserInfo(s, reply); });
            On<CheckListReq>(10511, 20511, (s, req) => ListLog(req));
            On<CheckIdReq>(10521, 20521, (s, req) => LogItem(req.Checkid));
            On<ReturnVisitSys>(10541, 20541, (s, req) => VisitSummary(req));
            On<ReturnVisitListReq>(10551, 20551, (s, req) => ListVisits(req));
            On<AccessRecordListReq>(10571, 20571, (s, req) => VisitStatistics(req));
        }

        /// <summary>Sends the operator's stored profile (20171, the server's message, which the program never asks for) before the reply.</summary>
        private IMessage SendUserInfo(Session session, IMessage reply)
        {
            UserInfo info;
            lock (Operator)
            {
                info = new UserInfo { Userid = Operator.Userid, Account = mAccount, Password = mPassword, RealName = Operator.RealName, Telphone = Operator.Telphone, Sex = Operator.Sex, Birthday = Operator.Birthday };
            }
            session.Send(20171, 0, info);
            return reply;
        }

        private UserInfoUp ChangeProfile(UserInfoUp req)
        {
            lock (Operator)
            {
                Operator.RealName = req.RealName;
                Operator.Sex = req.Sex;
                Operator.Birthday = req.Birthday;
                return new UserInfoUp { Userid = Operator.Userid, RealName = Operator.RealName, Sex = Operator.Sex, Birthday = Operator.Birthday };
            }
        }

        /// <summary>Texts a code to the operator's phone and answers with it; another number gets no code.</summary>
        private Telphone SendPhoneCode(Telphone req)
        {
            var reply = new Telphone { Userid = req.Userid, Telphone_ = req.Telphone_ };
            lock (Operator)
            {
                if (req.Telphone_ != Operator.Telphone)
                {
                    return reply;
                }
            }
            lock (mCodes)
            {
                reply.Code = mCodes.Next(1000000).ToString("D6");
            }
            Write("text message to " + req.Telphone_ + ": your code is " + reply.Code);
            return reply;
        }

        private Telphone ChangePhone(Telphone req)
        {
            lock (Operator)
            {
                Operator.Telphone = req.Telphone_;
                return new Telphone { Userid = Operator.Userid, Telphone_ = Operator.Telphone };
            }
        }

        /// <summary>Errorcode 2: the old password is wrong, nothing changes.</summary>
        private UserInfo ChangePassword(UserInfo req)
        {
            if (req.Oldpassword != mPassword)
            {
                return new UserInfo { Userid = req.Userid, Errorcode = 2 };
            }
            mPassword = req.Password;
            return new UserInfo { Userid = req.Userid, Account = mAccount };
        }

        /// <summary>The logged requests (heartbeats left out) in the request's time range, newest first; a log id is the request's place in the log, from 1.</summary>
        private LogListSuc ListLog(CheckListReq req)
        {
            var range = req.Mchecklistreq ?? new IxriTro.Record.List();
            List<LogListItem> found;
            lock (RequestLog)
            {
                found = RequestLog.Select((entry, i) => LogItem(entry, i + 1))
                    .Where(item => item != null && item.Createtime >= range.Starttime && (range.Endtime == 0 || item.Createtime <= range.Endtime))
                    .Reverse().ToList();
            }
            var reply = new LogListSuc { Totalnum = found.Count };
            reply.Mycheckitem.Add(Page(found, range.Curpage, range.Pagecon));
            return reply;
        }

        private LogListItem LogItem(int logid)
        {
            lock (RequestLog)
            {
                return (logid >= 1 && logid <= RequestLog.Count ? LogItem(RequestLog[logid - 1], logid) : null) ?? new LogListItem();
            }
        }

        private LogListItem LogItem(LogEntry entry, int logid)
        {
            if (entry.Cmd == 10000)
            {
                return null;
            }
            var kind = LogKinds.FirstOrDefault(k => k.Cmds.Contains(entry.Cmd));
            string reply = entry.Reply ?? "";
            int userid;
            lock (Operator)
            {
                userid = Operator.Userid;
            }
            return new LogListItem
            {
                Logid = logid,
                Userid = userid,
                Sysmode = kind.Mode,
                Operationtype = kind.Operation,
                Createtime = Seconds(entry.Time),
                Ipaddr = entry.Address ?? "",
                // A reply with an error code or message tells of a failure.
                State = reply.Contains("\"errorcode\"") || reply.Contains("\"errormsg\"") ? 0 : 1,
                Reqarg = entry.Request ?? "",
                Returnarg = reply,
            };
        }

        /// <summary>The patients whose account holds the request's, paged by plistreq, with their last follow-up.</summary>
        private ReturnVisitSysSuc VisitSummary(ReturnVisitSys req)
        {
            string account = req.Paccount?.Account ?? "";
            List<UserItemSuc> found;
            lock (Patients)
            {
                found = Patients.Where(p => p.Account.Contains(account)).ToList();
            }
            var page = req.Plistreq ?? new IxriTro.Record.List { Curpage = 1, Pagecon = found.Count };
            var reply = new ReturnVisitSysSuc { Totalnum = found.Count };
            reply.Myreturnitem.Add(Page(found, page.Curpage, page.Pagecon).Select(Summary));
            return reply;
        }

        private ReturnVisitSys Summary(UserItemSuc patient)
        {
            Returnaccess last;
            lock (Visits)
            {
                last = Visits.LastOrDefault(v => v.People?.Peopleid == patient.Peopleid)?.Paccessstate;
            }
            var birthday = Epoch.AddSeconds(patient.Birthday).ToLocalTime();
            int age = DateTime.Now.Year - birthday.Year - (DateTime.Now.DayOfYear < birthday.DayOfYear ? 1 : 0);
            return new ReturnVisitSys
            {
                People = new EmptyReturn { Userid = patient.Userid, Peopleid = patient.Peopleid, Peopletype = patient.Peopletype },
                // The follow-ups count the account types from 0 (amblyopia, binocular, home edition); the patient list from 1.
                Ptype = new Returntype { Type = patient.Peopletype - 1 },
                Psex = new Returnsex(),
                Page = new Returnage { Agenum = Math.Max(age, 0) },
                Ptelphone = new Returntel { Telphone = patient.Telphone },
                Pname = new Returnname { Name = patient.Name },
                Paccount = new Returnaccount { Account = patient.Account },
                Paccessstate = last ?? new Returnaccess { Accessstate = patient.Visitstatus },
                Ptraintime = new Returntraintime(),
                Doctorname = patient.Doctorname,
                Overcount = patient.Residuetimes,
                Spendcount = patient.Totaltimes - patient.Residuetimes,
                Lastaccesstime = last?.Accesscreatetime ?? 0,
            };
        }

        /// <summary>A patient's follow-ups in the request's time range (and of its state, when it names one), newest first.</summary>
        private ReturnVisitListSuc ListVisits(ReturnVisitListReq req)
        {
            var range = req.Mvisitlist ?? new IxriTro.Record.List();
            string peopleid = req.People?.Peopleid ?? "";
            List<Returnaccess> found;
            lock (Visits)
            {
                found = Visits.Where(v => v.People?.Peopleid == peopleid)
                    .Select(v => v.Paccessstate)
                    .Where(a => a.Accesscreatetime >= range.Starttime && (range.Endtime == 0 || a.Accesscreatetime <= range.Endtime)
                        && (req.Paccessstate == null || a.Accessstate == req.Paccessstate.Accessstate))
                    .Reverse().ToList();
            }
            var reply = new ReturnVisitListSuc { People = req.People, Totalnum = found.Count };
            reply.Paccessstate.Add(Page(found, range.Curpage, range.Pagecon));
            return reply;
        }

        /// <summary>The months of the data file (createtime yyyy-MM) that start in the request's time range.</summary>
        private AccessRecordListSuc VisitStatistics(AccessRecordListReq req)
        {
            var range = req.Mvisitlist ?? new IxriTro.Record.List();
            var found = mVisitStatistics.Where(row =>
            {
                int start = Seconds(DateTime.ParseExact(row.Createtime, "yyyy-MM", CultureInfo.InvariantCulture));
                return start >= range.Starttime && (range.Endtime == 0 || start < range.Endtime);
            }).ToList();
            var reply = new AccessRecordListSuc { People = req.People, Totalnum = found.Count };
            reply.Paccess.Add(Page(found, range.Curpage, range.Pagecon));
            return reply;
        }

        private static int Seconds(DateTime time)
        {
            return (int)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }
    }
}
