// Stand-in for the clinic server's patient requests: the operator's patients (create, edit, fetch,
// delete, the quick follow-up status), the search and import of accounts, the transfer of a check
// patient to a training account, and the patients' case records.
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
        /// <summary>Every patient's full details, by people id: the operator's, the home groups' members and the other accounts.</summary>
        public readonly Dictionary<string, NewCheckPeople> PatientDetails = new Dictionary<string, NewCheckPeople>();
        /// <summary>The case records of the patients (by caseid, each with its people), oldest first.</summary>
        public readonly List<CaseImagesUp> Cases = new List<CaseImagesUp>();
        /// <summary>When each case record was made, by caseid.</summary>
        public readonly Dictionary<int, int> CaseTimes = new Dictionary<int, int>();
        /// <summary>The members of each home-edition group (peopletype 3), by the group's people id.</summary>
        private readonly Dictionary<string, List<UserItemSuc>> mHomeMembers = new Dictionary<string, List<UserItemSuc>>();
        /// <summary>Accounts of other operators: searched to import (10031) and to transfer to (10361).</summary>
        private readonly List<UserItemSuc> mOtherAccounts = new List<UserItemSuc>();
        private int mNextPeopleId;
        private int mNextCaseId = 1;

        partial void RegisterPatients()
        {
            foreach (var account in ((JArray)mData["accounts"]).Select(a => JsonParser.Default.Parse<UserItemSuc>(a.ToString())))
            {
                (account.Userid == Operator.Userid ? Patients : mOtherAccounts).Add(account);
                PatientDetails[account.Peopleid] = Details(account);
            }
            foreach (var group in (JObject)mData["homeMembers"])
            {
                mHomeMembers[group.Key] = ((JArray)group.Value).Select(a => JsonParser.Default.Parse<UserItemSuc>(a.ToString())).ToList();
                foreach (var member in mHomeMembers[group.Key])
                {
                    PatientDetails[member.Peopleid] = Details(member);
                }
            }
            mNextPeopleId = PatientDetails.Keys.Select(id => int.TryParse(id, out int n) ? n : 0).DefaultIfEmpty(100000).Max() + 1;

            On<NewCheckPeople>(10061, 20061, (s, req) => CreatePatient(req));
            On<UserImportItem>(10071, 20071, (s, req) => FetchPatient(req.Peopleid));
            On<NewCheckPeople>(10081, 20081, (s, req) => EditPatient(req));
            On<UserImprotReq>(10051, 20051, (s, req) => DeletePatients(req));
            On<UserListReq>(10031, 20031, (s, req) => SearchImport(req));
            On<UserImprotReq>(10041, 20041, (s, req) => ImportAccounts(req));
            On<UserListReq>(10361, 20361, (s, req) => SearchTransfer(req));
            On<EmptyReturn>(10401, 20401, (s, req) => ActivateAccount(req));
            On<ListReq>(10371, 20371, (s, req) => ListDoctors(req));
            On<ListReq>(10381, 20381, (s, req) => AccountPlans(req));
            On<UserBindReq>(10391, 20391, (s, req) => BindPatient(req));
            On<ReturnVisitUpReq>(10561, 20561, (s, req) => SetVisitStatus(req));
            On<CheckListReq>(10431, 20431, (s, req) => ListCases(req));
            On<CheckIdReq>(10445, 20445, (s, req) => DeleteCase(req));
        }

        private static int Now()
        {
            return (int)DateTimeOffset.Now.ToUnixTimeSeconds();
        }

        private static NewCheckPeople Details(UserItemSuc account)
        {
            return new NewCheckPeople
            {
                Userid = account.Userid, Peopleid = account.Peopleid, Peopletype = account.Peopletype,
                Realname = account.Name, Telphone = account.Telphone, Birthday = account.Birthday,
            };
        }

        /// <summary>The operator's patient or home-group member with this people id.</summary>
        private UserItemSuc FindPatient(string peopleid)
        {
            return Patients.Concat(mHomeMembers.Values.SelectMany(m => m)).FirstOrDefault(p => p.Peopleid == peopleid);
        }

        /// <summary>The patients listed by 10021: a home group's members when the request names the group, else the operator's patients.</summary>
        private List<UserItemSuc> ListedPatients(UserListReq req)
        {
            if (string.IsNullOrEmpty(req.People))
            {
                return Patients;
            }
            return mHomeMembers.TryGetValue(req.People, out var members) ? members : new List<UserItemSuc>();
        }

        /// <summary>A new patient of the operator; a name and phone that an account on the server already has are refused with errorcode 1.</summary>
        private EmptyReturn CreatePatient(NewCheckPeople req)
        {
            lock (Patients)
            {
                if (PatientDetails.Values.Any(p => p.Realname == req.Realname && p.Telphone == req.Telphone))
                {
                    return new EmptyReturn { Userid = req.Userid, Errorcode = 1, Errormsg = "用户已存在" };
                }
                var details = req.Clone();
                details.Peopleid = (mNextPeopleId++).ToString();
                details.Mcaseimages.Clear();
                PatientDetails[details.Peopleid] = details;
                Patients.Add(new UserItemSuc
                {
                    Userid = req.Userid, Peopleid = details.Peopleid, Peopletype = req.Peopletype,
                    Name = req.Realname, Telphone = req.Telphone, Birthday = req.Birthday,
                    Account = req.Telphone != "" ? req.Telphone : details.Peopleid,
                    Doctorname = Operator.Doctorname, Createtime = Now(), Infostat = 1,
                });
                AddCase(details, req.Mcaseimages);
                return new EmptyReturn { Userid = req.Userid, Peopleid = details.Peopleid, Peopletype = req.Peopletype };
            }
        }

        private NewCheckPeople FetchPatient(string peopleid)
        {
            lock (Patients)
            {
                return PatientDetails.TryGetValue(peopleid, out var details) ? details.Clone() : new NewCheckPeople { Peopleid = peopleid };
            }
        }

        private EmptyReturn EditPatient(NewCheckPeople req)
        {
            lock (Patients)
            {
                var patient = FindPatient(req.Peopleid);
                if (patient == null)
                {
                    return new EmptyReturn { Userid = req.Userid, Peopleid = req.Peopleid, Errorcode = 1, Errormsg = "用户不存在" };
                }
                var details = req.Clone();
                details.Mcaseimages.Clear();
                PatientDetails[req.Peopleid] = details;
                patient.Name = req.Realname;
                patient.Telphone = req.Telphone;
                patient.Birthday = req.Birthday;
                AddCase(details, req.Mcaseimages);
                return new EmptyReturn { Userid = req.Userid, Peopleid = req.Peopleid, Peopletype = req.Peopletype };
            }
        }

        /// <summary>Deletes the patients with their details and case records.</summary>
        private EmptyReturn DeletePatients(UserImprotReq req)
        {
            lock (Patients)
            {
                foreach (var item in req.Importitem)
                {
                    Patients.RemoveAll(p => p.Peopleid == item.Peopleid);
                    PatientDetails.Remove(item.Peopleid);
                    foreach (var c in Cases.Where(c => c.People.Peopleid == item.Peopleid).ToList())
                    {
                        Cases.Remove(c);
                        CaseTimes.Remove(c.Caseid);
                    }
                }
            }
            return new EmptyReturn { Userid = Operator.Userid };
        }

        /// <summary>Other operators' accounts of the type with exactly this name and phone (and account, when given).</summary>
        private UserListSuc SearchImport(UserListReq req)
        {
            List<UserItemSuc> found;
            lock (Patients)
            {
                found = mOtherAccounts.Where(a => a.Peopletype == req.Type && a.Name == req.Name && a.Telphone == req.Telphone
                    && (req.Account == "" || a.Account == req.Account)).ToList();
            }
            var reply = new UserListSuc { Totalnum = found.Count };
            reply.ItemList.Add(Page(found, req.Curpage, req.Pagecon).Select(a => a.Clone()));
            return reply;
        }

        /// <summary>The accounts join the operator's patients, under the operator.</summary>
        private EmptyReturn ImportAccounts(UserImprotReq req)
        {
            lock (Patients)
            {
                foreach (var item in req.Importitem)
                {
                    var account = mOtherAccounts.FirstOrDefault(a => a.Peopleid == item.Peopleid);
                    if (account != null)
                    {
                        Join(account, Operator.Doctorname);
                    }
                }
            }
            return new EmptyReturn { Userid = Operator.Userid };
        }

        private void Join(UserItemSuc account, string doctorname)
        {
            mOtherAccounts.Remove(account);
            account.Userid = Operator.Userid;
            account.Doctorname = doctorname;
            PatientDetails[account.Peopleid].Userid = Operator.Userid;
            Patients.Add(account);
        }

        /// <summary>The training accounts of the type (the operator's and others') whose name, phone and account hold the request's.</summary>
        private UserListSuc SearchTransfer(UserListReq req)
        {
            List<UserItemSuc> found;
            lock (Patients)
            {
                found = Patients.Concat(mOtherAccounts).Where(a => a.Peopletype == req.Type && a.Name.Contains(req.Name)
                    && a.Telphone.Contains(req.Telphone) && a.Account.Contains(req.Account)).ToList();
            }
            var reply = new UserListSuc { Totalnum = found.Count };
            reply.ItemList.Add(Page(found, req.Curpage, req.Pagecon).Select(a => a.Clone()));
            return reply;
        }

        /// <summary>Activates an account that has never been used, before a patient is transferred to it.</summary>
        private UserPpiBind ActivateAccount(EmptyReturn req)
        {
            lock (Patients)
            {
                foreach (var account in Patients.Concat(mOtherAccounts).Where(a => a.Peopleid == req.Peopleid))
                {
                    account.Infostat = 1;
                }
            }
            return new UserPpiBind { Userid = req.Userid };
        }

        private DoctorListSuc ListDoctors(ListReq req)
        {
            var reply = new DoctorListSuc { People = req.People };
            reply.MList.Add(((JArray)mData["doctors"]).Select(d => JsonParser.Default.Parse<IxriTro.Record.DoctorList>(d.ToString())));
            reply.Totalnum = reply.MList.Count;
            return reply;
        }

        /// <summary>The training plans that an account of the data file has.</summary>
        private RsTrainInfoSuc AccountPlans(ListReq req)
        {
            var reply = new RsTrainInfoSuc();
            if (((JObject)mData["accountPlans"]).TryGetValue(req.People?.Peopleid ?? "", out var plans))
            {
                reply.MList.Add(((JArray)plans).Select(p => JsonParser.Default.Parse<RsTrainInfoList>(p.ToString())));
            }
            reply.Totalnum = reply.MList.Count;
            return reply;
        }

        /// <summary>
        /// The check patient (people) moves into the training account (bindpeopleid): the account
        /// joins the operator's patients under the chosen doctor, takes the patient's case records,
        /// and the patient leaves the list.
        /// </summary>
        private EmptyReturn BindPatient(UserBindReq req)
        {
            lock (Patients)
            {
                string target = req.Bindpeopleid.ToString();
                var patient = Patients.FirstOrDefault(p => p.Peopleid == req.People.Peopleid);
                var account = Patients.Concat(mOtherAccounts).FirstOrDefault(a => a.Peopleid == target);
                if (patient == null || account == null)
                {
                    return new EmptyReturn { Userid = req.People.Userid, Peopleid = req.People.Peopleid, Errorcode = 1, Errormsg = "用户不存在" };
                }
                var doctor = ((JArray)mData["doctors"]).Select(d => JsonParser.Default.Parse<IxriTro.Record.DoctorList>(d.ToString())).FirstOrDefault(d => d.Doctorid == req.Doctorid);
                string doctorname = doctor != null ? doctor.Szname : patient.Doctorname;
                if (mOtherAccounts.Contains(account))
                {
                    Join(account, doctorname);
                }
                else
                {
                    account.Doctorname = doctorname;
                }
                foreach (var c in Cases.Where(c => c.People.Peopleid == patient.Peopleid))
                {
                    c.People = new EmptyReturn { Userid = account.Userid, Peopleid = account.Peopleid, Peopletype = account.Peopletype };
                }
                Patients.Remove(patient);
                return new EmptyReturn { Userid = account.Userid, Peopleid = account.Peopleid, Peopletype = account.Peopletype };
            }
        }

        /// <summary>Sets the patient's follow-up status and keeps the follow-up, stamped now, in Visits.</summary>
        private EmptyReturn SetVisitStatus(ReturnVisitUpReq req)
        {
            var visit = req.Clone();
            visit.Paccessstate = visit.Paccessstate ?? new Returnaccess();
            visit.Paccessstate.Accesscreatetime = Now();
            lock (Patients)
            {
                var patient = FindPatient(req.People?.Peopleid);
                if (patient != null)
                {
                    patient.Visitstatus = visit.Paccessstate.Accessstate;
                }
            }
            lock (Visits)
            {
                Visits.Add(visit);
            }
            return new EmptyReturn { Userid = req.People?.Userid ?? 0, Peopleid = req.People?.Peopleid ?? "", Peopletype = req.People?.Peopletype ?? 0 };
        }

        /// <summary>Keeps the images as a new case record of the person; no images, no record. Returns its caseid, or 0.</summary>
        public int AddCase(NewCheckPeople person, IEnumerable<caseimages> images)
        {
            var record = new CaseImagesUp
            {
                People = new EmptyReturn { Userid = person.Userid, Peopleid = person.Peopleid, Peopletype = person.Peopletype },
            };
            record.Mcaseimages.Add(images.Select(i => i.Clone()));
            if (record.Mcaseimages.Count == 0)
            {
                return 0;
            }
            lock (Patients)
            {
                record.Caseid = mNextCaseId++;
                record.Totalnum = record.Mcaseimages.Count;
                Cases.Add(record);
                CaseTimes[record.Caseid] = Now();
            }
            return record.Caseid;
        }

        /// <summary>The person's case records made in the request's time range, newest first, numbered in that order.</summary>
        private CheckListSuc ListCases(CheckListReq req)
        {
            var range = req.Mchecklistreq ?? new IxriTro.Record.List();
            List<CheckListItem> found;
            lock (Patients)
            {
                found = Cases.Where(c => c.People.Peopleid == req.People?.Peopleid && CaseTimes[c.Caseid] >= range.Starttime
                        && (range.Endtime == 0 || CaseTimes[c.Caseid] <= range.Endtime))
                    .OrderByDescending(c => c.Caseid)
                    .Select((c, i) => new CheckListItem { People = c.People.Clone(), No = i + 1, Checkid = c.Caseid, Createtime = CaseTimes[c.Caseid] })
                    .ToList();
            }
            var reply = new CheckListSuc { Totalnum = found.Count };
            reply.Mycheckitem.Add(Page(found, range.Curpage, range.Pagecon));
            return reply;
        }

        private EmptyReturn DeleteCase(CheckIdReq req)
        {
            lock (Patients)
            {
                if (Cases.RemoveAll(c => c.Caseid == req.Checkid && c.People.Peopleid == req.People?.Peopleid) > 0)
                {
                    CaseTimes.Remove(req.Checkid);
                }
            }
            return new EmptyReturn { Userid = req.People?.Userid ?? 0, Peopleid = req.People?.Peopleid ?? "" };
        }
    }
}
