// Part of the clinic server stand-in: training plans and training records. The plans of each
// patient (by people id) are stored as the program sends them: clinic plans of the amblyopia and
// binocular-vision patients (types 1, 2; 10291-10351) and home plans of the home edition (type 3).
// A clinic patient starts with the default plans of the data file, which also holds the game
// catalogue that the clinic plans offer. Training records are made by the training devices, never
// by this program: they come from the data file ("trainingRecords"), chosen by the request's
// people type and answered with its dates and paging (10251-10281, 10341, 10641-10671).
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using IxriTro.Account;
using IxriTro.Record;
using Newtonsoft.Json.Linq;

namespace ClinicServerStub
{
    public partial class ClinicServer
    {
        /// <summary>One patient's plans and their lock and game mode.</summary>
        public class TrainingPlan
        {
            public int Isclock;
            public int GameType;
            public List<RsTrainInfoList> Rs = new List<RsTrainInfoList>();
            public List<HomeTrainInfoList> Home = new List<HomeTrainInfoList>();
        }

        /// <summary>The plans by people id, as 10301-10331 left them.</summary>
        public readonly Dictionary<string, TrainingPlan> TrainingPlans = new Dictionary<string, TrainingPlan>();

        private List<GameList> mTrainingGames;
        private List<TrainRecordAllDay> mRsRecords;
        private List<TrainTgRecordList> mTgRecords;
        private List<JsfkHomeTrainInfoList> mJsfkHomeRecords;
        private List<JsfkProTrainInfoList> mJsfkProRecords;

        partial void RegisterTraining()
        {
            var records = (JObject)mData["trainingRecords"];
            mTrainingGames = DataList<GameList>(mData["trainingGames"]);
            mRsRecords = DataList<TrainRecordAllDay>(records["rs"]).OrderByDescending(r => r.Creattime).ToList();
            mTgRecords = DataList<TrainTgRecordList>(records["tg"]).OrderByDescending(r => r.Creattime).ToList();
            mJsfkHomeRecords = DataList<JsfkHomeTrainInfoList>(records["jsfkHome"]).OrderByDescending(r => r.MJsfkTrainInfo.Createtime).ToList();
            mJsfkProRecords = DataList<JsfkProTrainInfoList>(records["jsfkPro"]).OrderByDescending(r => r.MJsfkTrainInfo.Createtime).ToList();

            // The plan list and the home-edition records have a reply id of their own for each kind
            // of patient.
            OnPeople<CheckListReq>(10291, r => IsClinic(r.People) ? (ushort)20292 : (ushort)20291, (s, req) => ListPlans(req.People));
            OnPeople<CheckListReq>(10341, r => IsHome(r.People) ? (ushort)20342 : (ushort)20341, (s, req) => JsfkRecords(req.People, req.Mchecklistreq));
            OnPeople<TrainRecordAllReq>(10671, r => IsHome(r.People) ? (ushort)20675 : (ushort)20671, (s, req) => JsfkRecords(req.People, req.Mlist));
            On<HomeTrainInfoList>(10301, 20301, (s, req) => SaveHomePlan(req));
            On<HomeTrainDelReq>(10311, 20311, (s, req) => DeletePlan(req));
            On<RsTrainInfoList>(10321, 20321, (s, req) => SaveClinicPlan(req));
            On<RsTrainClockReq>(10331, 20331, (s, req) => ChangePlan(req.People, plan => plan.Isclock = req.IsLock));
            On<EmptyReturn>(10351, 20351, (s, req) => PerceptionGames(req));

            On<CheckListReq>(10251, 20251, (s, req) => RsDays(req));
            On<TrainRecordTypeReq>(10261, 20261, (s, req) => RsTypes(req));
            On<TrainRecordGameReq>(10271, 20271, (s, req) => RsGames(req));
            On<CheckListReq>(10281, 20281, (s, req) => TgRecords(req.Mchecklistreq));
            On<CheckListReq>(10641, 20641, (s, req) => TrainDates(req));
            On<TrainRecordAllReq>(10651, 20651, (s, req) => RsAll(req));
            On<TrainRecordAllReq>(10661, 20661, (s, req) => TgRecords(req.Mlist));
        }

        /// <summary>A request with two reply ids; the request tells which one it waits for.</summary>
        private void OnPeople<TReq>(ushort reqId, Func<TReq, ushort> rspId, Func<Session, TReq, IMessage> answer) where TReq : IMessage<TReq>, new()
        {
            var parser = new MessageParser<TReq>(() => new TReq());
            mHandlers[reqId] = (session, index, body) =>
            {
                var req = parser.ParseFrom(body);
                session.Send(rspId(req), index, answer(session, req));
            };
        }

        /// <summary>The messages of a list in the data file, in protobuf's JSON form.</summary>
        private static List<T> DataList<T>(JToken list) where T : IMessage<T>, new()
        {
            return ((JArray)list).Select(o => JsonParser.Default.Parse<T>(o.ToString())).ToList();
        }

        /// <summary>Amblyopia and binocular-vision patients have clinic plans and day records.</summary>
        private static bool IsClinic(EmptyReturn people) => people.Peopletype == 1 || people.Peopletype == 2;

        private static bool IsHome(EmptyReturn people) => people.Peopletype == 3;

        private static EmptyReturn Echo(EmptyReturn people) => new EmptyReturn { Userid = people.Userid, Peopletype = people.Peopletype, Peopleid = people.Peopleid };

        /// <summary>The patient's plans; the caller holds the lock. A clinic patient starts with the data file's default plans of its type.</summary>
        private TrainingPlan PlanOf(EmptyReturn people)
        {
            if (!TrainingPlans.TryGetValue(people.Peopleid, out var plan))
            {
                plan = new TrainingPlan();
                var defaults = mData["trainingPlanDefaults"][people.Peopletype.ToString()];
                if (IsClinic(people) && defaults != null)
                {
                    plan.Rs.AddRange(DataList<RsTrainInfoList>(defaults));
                }
                TrainingPlans[people.Peopleid] = plan;
            }
            return plan;
        }

        private IMessage ListPlans(EmptyReturn people)
        {
            lock (TrainingPlans)
            {
                var plan = PlanOf(people);
                if (!IsClinic(people))
                {
                    var home = new HomeTrainInfoSuc { Totalnum = plan.Home.Count, Isclock = plan.Isclock };
                    home.MList.Add(plan.Home.Select(p => p.Clone()));
                    return home;
                }
                var reply = new RsTrainInfoSuc { Totalnum = plan.Rs.Count, Isclock = plan.Isclock };
                foreach (var item in plan.Rs)
                {
                    var rs = item.Clone();
                    rs.People = Echo(people);
                    rs.GameType = plan.GameType;
                    rs.MgameList.Add(mTrainingGames);
                    reply.MList.Add(rs);
                }
                return reply;
            }
        }

        private EmptyReturn ChangePlan(EmptyReturn people, Action<TrainingPlan> change)
        {
            lock (TrainingPlans)
            {
                change(PlanOf(people));
            }
            return Echo(people);
        }

        /// <summary>A home plan replaces the one of its training type, or comes last with the next sort number.</summary>
        private EmptyReturn SaveHomePlan(HomeTrainInfoList req)
        {
            return ChangePlan(req.People, plan =>
            {
                var saved = req.Clone();
                int i = plan.Home.FindIndex(p => p.MTraininfo.Traintype == req.MTraininfo.Traintype);
                if (i >= 0)
                {
                    saved.Psort = plan.Home[i].Psort;
                    plan.Home[i] = saved;
                }
                else
                {
                    saved.Psort = plan.Home.Count == 0 ? 1 : plan.Home.Max(p => p.Psort) + 1;
                    plan.Home.Add(saved);
                }
            });
        }

        /// <summary>
        /// A clinic plan without a training sets the game mode (all or half open); with one, it
        /// replaces the plan of its training type and eye, or comes last.
        /// </summary>
        private EmptyReturn SaveClinicPlan(RsTrainInfoList req)
        {
            return ChangePlan(req.People, plan =>
            {
                if (req.MTraininfo == null)
                {
                    plan.GameType = req.GameType;
                    return;
                }
                var saved = req.Clone();
                saved.MgameList.Clear();
                int i = plan.Rs.FindIndex(p => SameTraining(p.MTraininfo, req.MTraininfo));
                if (i >= 0)
                {
                    plan.Rs[i] = saved;
                }
                else
                {
                    plan.Rs.Add(saved);
                }
            });
        }

        private static bool SameTraining(TrainInfo a, TrainInfo b) => a.Traintype == b.Traintype && a.EyeNMT == b.EyeNMT;

        /// <summary>A home plan goes by its sort number, a clinic plan by its training type and eye.</summary>
        private EmptyReturn DeletePlan(HomeTrainDelReq req)
        {
            return ChangePlan(req.People, plan =>
            {
                if (IsClinic(req.People))
                {
                    plan.Rs.RemoveAll(p => SameTraining(p.MTraininfo, req.MTraininfo));
                }
                else
                {
                    plan.Home.RemoveAll(p => p.Psort == req.Psort);
                }
            });
        }

        /// <summary>The games of the patient's visual-perception plan (type 23) with their times.</summary>
        private RsSZJTrainInfoReq PerceptionGames(EmptyReturn people)
        {
            var reply = new RsSZJTrainInfoReq { People = Echo(people) };
            lock (TrainingPlans)
            {
                var plan = PlanOf(people).Rs.FirstOrDefault(p => p.MTraininfo.Traintype == 23);
                if (plan?.MRsSZJTrainInfo != null)
                {
                    reply.MszjList.Add(plan.MRsSZJTrainInfo.MszjList);
                }
            }
            reply.Totalszjnum = reply.MszjList.Count;
            return reply;
        }

        /// <summary>The records made between the range's start and end (no end: up to now).</summary>
        private static bool InRange(int time, IxriTro.Record.List range)
        {
            return range == null || time >= range.Starttime && (range.Endtime == 0 || time <= range.Endtime);
        }

        private List<TrainRecordAllDay> RsDaysIn(IxriTro.Record.List range) => mRsRecords.Where(d => InRange(d.Creattime, range)).ToList();

        private static TrainRecordDayList DayOf(TrainRecordAllDay d) => new TrainRecordDayList
        {
            UgarId = d.UgarId, Creattime = d.Creattime, Playtime = d.Playtime, TrainTime = d.TrainTime, Accuracy = d.Accuracy, Tascomrates = d.Tascomrates,
        };

        private TrainRecordDaySuc RsDays(CheckListReq req)
        {
            var days = RsDaysIn(req.Mchecklistreq);
            var reply = new TrainRecordDaySuc { Totalnum = days.Count, Type = req.People.Peopletype };
            reply.MList.Add(Page(days, req.Mchecklistreq.Curpage, req.Mchecklistreq.Pagecon).Select(DayOf));
            return reply;
        }

        private TrainRecordTypeSuc RsTypes(TrainRecordTypeReq req)
        {
            var types = mRsRecords.Where(d => d.UgarId == req.Id).SelectMany(d => d.Types_).Select(t => new TrainRecordTypeList
            {
                UgarId = t.UgarId, Creattime = t.Creattime, Playtime = t.Playtime, TrainTime = t.TrainTime, Accuracy = t.Accuracy, Tascomrates = t.Tascomrates,
                Peopleid = t.Peopleid, Typeid = t.Typeid, Directeye = t.Directeye, Name = t.Name, Recordtypeid = t.Recordtypeid,
            }).ToList();
            var reply = new TrainRecordTypeSuc { Totalnum = types.Count };
            reply.MList.Add(types);
            return reply;
        }

        private TrainRecordGameSuc RsGames(TrainRecordGameReq req)
        {
            var games = mRsRecords.Where(d => d.UgarId == req.UgarId).SelectMany(d => d.Types_)
                .Where(t => t.Recordtypeid == req.Recordtypeid).SelectMany(t => t.Games).ToList();
            var reply = new TrainRecordGameSuc { Totalnum = games.Count };
            reply.MList.Add(games);
            return reply;
        }

        private TrainRecordAllSuc RsAll(TrainRecordAllReq req)
        {
            var days = RsDaysIn(req.Mlist);
            var reply = new TrainRecordAllSuc { Totalnum = days.Count, Isdownload = req.Isdownload };
            reply.Days.Add(Page(days, req.Mlist.Curpage, req.Mlist.Pagecon));
            return reply;
        }

        private TrainTgRecordSuc TgRecords(IxriTro.Record.List range)
        {
            var found = mTgRecords.Where(r => InRange(r.Creattime, range)).ToList();
            var reply = new TrainTgRecordSuc { Totalnum = found.Count };
            reply.MList.Add(Page(found, range.Curpage, range.Pagecon));
            return reply;
        }

        private IMessage JsfkRecords(EmptyReturn people, IxriTro.Record.List range)
        {
            if (IsHome(people))
            {
                var home = mJsfkHomeRecords.Where(r => InRange(r.MJsfkTrainInfo.Createtime, range)).ToList();
                var homeReply = new JsfkHomeTrainInfoSuc { Totalnum = home.Count };
                homeReply.MList.Add(Page(home, range.Curpage, range.Pagecon));
                return homeReply;
            }
            var pro = mJsfkProRecords.Where(r => InRange(r.MJsfkTrainInfo.Createtime, range)).ToList();
            var reply = new JsfkProTrainInfoSuc { Totalnum = pro.Count };
            reply.MList.Add(Page(pro, range.Curpage, range.Pagecon));
            return reply;
        }

        /// <summary>The training days in the range of the patient's kind of records, one date per record.</summary>
        private TrainDateSuc TrainDates(CheckListReq req)
        {
            var range = req.Mchecklistreq;
            IEnumerable<int> times;
            switch (req.People.Peopletype)
            {
                case 1:
                case 2:
                    times = mRsRecords.Select(r => r.Creattime);
                    break;
                case 3:
                    times = mJsfkHomeRecords.Select(r => r.MJsfkTrainInfo.Createtime);
                    break;
                case 4:
                    times = mJsfkProRecords.Select(r => r.MJsfkTrainInfo.Createtime);
                    break;
                case 5:
                    times = mTgRecords.Select(r => r.Creattime);
                    break;
                default:
                    times = Enumerable.Empty<int>();
                    break;
            }
            var found = times.Where(t => InRange(t, range)).ToList();
            var reply = new TrainDateSuc { Totalnum = found.Count, People = Echo(req.People) };
            reply.Mlist.Add(Page(found, range.Curpage, range.Pagecon).Select(t => new TrainDateItem { Traindate = t }));
            return reply;
        }
    }
}
