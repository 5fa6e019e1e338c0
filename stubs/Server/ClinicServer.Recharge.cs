// Part of the clinic server stand-in: recharge and purchase. The card or account lookup (10581)
// answers from the patients and the data file's recharge accounts, with the offers and the
// doctors of the data file; orders (10601) are stored unpaid and their state (10611) stays
// unpaid; recharge cards (10451 and the offline card orders) are refused. Only a test's own
// MarkOrderPaid marks an order paid. The recharge history (10241) is the data file's records
// and the paid orders.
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
        /// <summary>Why a recharge card is refused: this stand-in knows no valid card.</summary>
        public const string CardRefused = "充值卡无效或密码错误";

        /// <summary>The orders of 10601 in the order they came, unpaid until MarkOrderPaid.</summary>
        public readonly List<ChargeOrder> Orders = new List<ChargeOrder>();

        /// <summary>The accounts of recharge cards that are no patient of the list (data file).</summary>
        private List<UserItemSuc> mRechargeAccounts;
        /// <summary>The data file's recharge records, each with the people id and type it belongs to.</summary>
        private List<Tuple<string, int, RghRecordList>> mRechargeHistory;
        private int mOrderCount;

        partial void RegisterRecharge()
        {
            mRechargeAccounts = ((JArray)mData["rechargeAccounts"]).Select(o => JsonParser.Default.Parse<UserItemSuc>(o.ToString())).ToList();
            mRechargeHistory = ((JArray)mData["rechargeHistory"]).Cast<JObject>().Select(o =>
            {
                var record = (JObject)o.DeepClone();
                record.Remove("peopleid");
                record.Remove("peopletype");
                return Tuple.Create((string)o["peopleid"], (int)o["peopletype"], JsonParser.Default.Parse<RghRecordList>(record.ToString()));
            }).ToList();

            On<EmptyReturn>(10581, 20581, (s, req) => LookUpRechargeAccount(req));
            On<ChargeOrder>(10601, 20601, (s, req) => PlaceOrder(req));
            On<ChargeOrder>(10611, 20611, (s, req) => OrderState(req));
            On<RechargeReq>(10451, 20451, (s, req) => new RechargeReq { People = req.People, Rhgid = req.Rhgid, Reason = CardRefused });
            On<CheckListReq>(10241, 20241, (s, req) => ListRechargeHistory(req));
        }

        /// <summary>Marks an order paid; for a test's own call only. False when there is no such order.</summary>
        public bool MarkOrderPaid(string ono)
        {
            lock (Orders)
            {
                var order = Orders.FirstOrDefault(o => o.Ono == ono);
                if (order == null)
                {
                    return false;
                }
                order.Ostatus = 1;
                return true;
            }
        }

        /// <summary>The account of the card number or login name, of the people type asked, with the offers of that type; Totalnum 0 when there is none.</summary>
        private RechargeSuc LookUpRechargeAccount(EmptyReturn req)
        {
            UserItemSuc person;
            lock (Patients)
            {
                person = Patients.FirstOrDefault(p => p.Account == req.Peopleid && p.Peopletype == req.Peopletype);
            }
            person = person ?? mRechargeAccounts.FirstOrDefault(p => p.Account == req.Peopleid && p.Peopletype == req.Peopletype);
            var offer = mData["rechargeOffers"][req.Peopletype.ToString()];
            if (string.IsNullOrEmpty(req.Peopleid) || person == null || offer == null)
            {
                return new RechargeSuc { People = req, Totalnum = 0 };
            }
            var reply = JsonParser.Default.Parse<RechargeSuc>(offer.ToString());
            reply.Doctorlist.Add(((JArray)mData["doctors"]).Select(d => new IxriTro.Account.DoctorList { Doctorid = (int)d["doctorid"], Doctorname = (string)d["szname"] }));
            reply.People = new EmptyReturn { Userid = req.Userid, Peopletype = person.Peopletype, Peopleid = person.Peopleid };
            reply.Loginname = person.Account;
            reply.Doctorname = person.Doctorname;
            reply.Doctorid = reply.Doctorlist.FirstOrDefault(d => d.Doctorname == person.Doctorname)?.Doctorid ?? 0;
            reply.Overcount = person.Residuetimes;
            reply.Totalcount = person.Totaltimes;
            reply.Rechargecount = RechargeHistory(person.Peopleid, person.Peopletype).Count;
            reply.Totalnum = 1;
            return reply;
        }

        /// <summary>Stores the order unpaid under a new order number; a recharge card order is refused.</summary>
        private ChargeOrder PlaceOrder(ChargeOrder req)
        {
            var reply = req.Clone();
            if (req.Chargetype == 3 || req.Chargetype == 5)
            {
                reply.Errormsg = CardRefused;
                return reply;
            }
            lock (Orders)
            {
                reply.Ono = "JT" + DateTime.Now.ToString("yyyyMMddHHmmss") + (++mOrderCount).ToString("D4");
                reply.Ostatus = 0;
                reply.Errormsg = "";
                Orders.Add(reply.Clone());
            }
            return reply;
        }

        private ChargeOrder OrderState(ChargeOrder req)
        {
            lock (Orders)
            {
                var order = Orders.FirstOrDefault(o => o.Ono == req.Ono);
                return order != null ? order.Clone() : new ChargeOrder { People = req.People, Ono = req.Ono, Errormsg = "订单不存在" };
            }
        }

        /// <summary>The records of one person, newest first: the data file's and the paid orders for that person.</summary>
        private List<RghRecordList> RechargeHistory(string peopleid, int peopletype)
        {
            var records = mRechargeHistory.Where(r => r.Item1 == peopleid && r.Item2 == peopletype).Select(r => r.Item3).ToList();
            lock (Orders)
            {
                records.AddRange(Orders.Where(o => o.Ostatus == 1 && o.Rechargeuserid == peopleid && o.Rechargeuseridtype == peopletype)
                    .Select(o => new RghRecordList { Createtime = o.Oaddtime, Count = o.Ocardnum.ToString(), Ordercode = o.Ono, Ctype = o.Otitle, Chargetype = o.Chargetype }));
            }
            return records.OrderByDescending(r => r.Createtime).ToList();
        }

        private RghRecordSuc ListRechargeHistory(CheckListReq req)
        {
            var records = RechargeHistory(req.People.Peopleid, req.People.Peopletype);
            var page = req.Mchecklistreq ?? new IxriTro.Record.List();
            var reply = new RghRecordSuc { Totalnum = records.Count, Peopleid = req.People.Peopleid, Peopletype = req.People.Peopletype };
            reply.MRghRecordList.Add(Page(records, page.Curpage, page.Pagecon));
            return reply;
        }
    }
}
