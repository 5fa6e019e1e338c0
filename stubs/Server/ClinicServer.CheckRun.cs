// Part of the clinic server stand-in: the check run. 10101 hands out the next check of the
// patient's run (CheckRuns, in order) with the patient's arguments for it (CheckArgs); 10111
// takes that check off the run, writes its result into the run's check record (CheckRecords,
// one record per run) and answers how many checks are left.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using IxriTro.Account;
using IxriTro.Check;
using IxriTro.Record;

namespace ClinicServerStub
{
    public partial class ClinicServer
    {
        /// <summary>How long a check with a time limit runs (NextCheckArgSuc.time), in seconds.</summary>
        public int CheckSeconds = 60;

        /// <summary>
        /// Per check type: the result field of CheckUpReq, the field of the check record that keeps
        /// it, and the record's flag that says the check was done.
        /// </summary>
        private static readonly Dictionary<int, string[]> CheckResultFields = new Dictionary<int, string[]>
        {
            { 1, new[] { "m_Simultaneous", "m_Simultaneous", "is_SimultaneousVision" } },
            { 2, new[] { "m_EyePosition", "m_EyePosition", "is_EyePosition" } },
            { 3, new[] { "m_BlendDetection", "m_BlendDetection", "is_BlendDetection" } },
            { 4, new[] { "m_Stereopsis", "m_Stereopsis", "is_StereopsisDetection" } },
            { 5, new[] { "m_SignalToNoiseRatio", "m_SignalToNoiseRatio", "is_SignalToNoiseRatioCheck" } },
            { 6, new[] { "m_Anisomorphism", "m_Anisomorphism", "is_Anisomorphism" } },
            { 7, new[] { "m_Contrat", "m_Contrat", "is_ContratSensitivityCheck" } },
            { 8, new[] { "m_Color", "m_Color", "is_ColorVisionCheck" } },
            { 9, new[] { "m_Gaze", "m_Gaze", "is_GazeCheck" } },
            { 10, new[] { "m_Scanning", "m_Scanning", "is_ScanningCheck" } },
            { 11, new[] { "m_Follow", "m_Follow", "is_FollowTheInspectionCheck" } },
            { 12, new[] { "m_Reading", "m_Reading", "is_ReadingAbilityCheck" } },
            { 13, new[] { "m_Eye", "m_LeftEye", "is_LeftEye" } },
            { 14, new[] { "m_Eye", "m_RightEye", "is_RightEye" } },
            { 15, new[] { "m_Eye", "m_BothEye", "is_BothEye" } },
            { 16, new[] { "m_Vergence", "m_Vergence", "is_VergenceSensitivityCheck" } },
            { 17, new[] { "m_check", "m_DiscriminativeAbilityCheck", "is_Discriminative" } },
            { 18, new[] { "m_check", "m_MemoryAbilityCheck", "is_Memory" } },
            { 19, new[] { "m_check", "m_DiscriminationAbilityCheck", "is_Discrimination" } },
            { 20, new[] { "m_check", "m_ReplicationCapabilityCheck", "is_Replication" } },
            { 21, new[] { "m_check", "m_VisualProfileInspection", "is_ProfileInspection" } },
            { 22, new[] { "m_check", "m_SpatialOrientationCheck", "is_SpatialOrientation" } },
            { 23, new[] { "m_check", "m_DetailedAbilityCheck", "is_Detailed" } },
            { 24, new[] { "m_check", "m_LargeStereCheck", "is_LargeStere" } },
            { 25, new[] { "m_check", "m_DynamicStereCheck", "is_DynamicStere" } },
            { 26, new[] { "m_titmus", "m_TitmusCheck", "is_TitmusCheck" } },
            { 27, new[] { "m_visalper", "m_VisualPerceptionCheck", "is_VisualPerception" } },
            { 28, new[] { "m_multipoint", "m_multipoint", "is_multipointcheck" } },
        };

        /// <summary>The record each patient's run fills: the run (its list in CheckRuns) and the record's check id.</summary>
        private readonly Dictionary<string, KeyValuePair<List<StartCheckItem>, int>> mRunRecords = new Dictionary<string, KeyValuePair<List<StartCheckItem>, int>>();

        partial void RegisterCheckRun()
        {
            On<NextCheckArgReq>(10101, 20101, (s, req) => NextCheck(req));
            On<CheckUpReq>(10111, 20111, (s, req) => StoreCheckResult(req));
        }

        /// <summary>The first check left in the patient's run; check type 0 when the run is empty.</summary>
        private NextCheckArgSuc NextCheck(NextCheckArgReq req)
        {
            var reply = new NextCheckArgSuc { Userid = req.Userid, Peopleid = req.Peopleid, Peopletype = req.Peopletype };
            StartCheckItem item = null;
            lock (CheckRuns)
            {
                if (CheckRuns.TryGetValue(req.Peopleid, out var run) && run.Count > 0)
                {
                    item = run[0];
                }
            }
            if (item == null)
            {
                return reply;
            }
            PeopleCheckArg args;
            lock (CheckArgs)
            {
                args = CheckArgs.TryGetValue(req.Peopleid, out var stored) ? stored.Clone() : new PeopleCheckArg();
            }
            reply.Checktype = item.Checktype;
            reply.Sort = item.Sort;
            reply.Time = CheckSeconds;
            reply.MBlendDetection = args.MBlendDetection;
            // The fusion check starts from the patient's horizontal eye position; this server knows none.
            if (reply.MBlendDetection != null && reply.MBlendDetection.Horizontaleyepos == "")
            {
                reply.MBlendDetection.Horizontaleyepos = "0";
            }
            reply.MContrat = args.MContrat;
            reply.MWorth = args.MWorth;
            reply.MEyepo = args.MEyepo;
            reply.MTitmus = args.MTitmus;
            reply.MMulti = args.MMulti;
            // The stereo-type and accommodation arguments are kept per check.
            switch (item.Checktype)
            {
                case 9: reply.MStereopsis = args.MGaze; break;
                case 10: reply.MStereopsis = args.MScan; break;
                case 11: reply.MStereopsis = args.MFollw; break;
                case 12: reply.MStereopsis = args.MRead; break;
                case 16: reply.MStereopsis = args.MVergence; break;
                case 21: reply.MStereopsis = args.MVisual; break;
                default: reply.MStereopsis = args.MStereopsis; break;
            }
            switch (item.Checktype)
            {
                case 13: reply.MAdjust = args.MAdjustleft; break;
                case 14: reply.MAdjust = args.MAdjustright; break;
                default: reply.MAdjust = args.MAdjustboth; break;
            }
            return reply;
        }

        private CheckUpSuc StoreCheckResult(CheckUpReq req)
        {
            int left;
            lock (CheckRuns)
            {
                CheckRuns.TryGetValue(req.Peopleid, out var run);
                lock (CheckRecords)
                {
                    // A run the patient started anew gets a record of its own.
                    if (!mRunRecords.TryGetValue(req.Peopleid, out var current) || run == null || current.Key != run)
                    {
                        int checkId = CheckRecords.Count == 0 ? 1 : CheckRecords.Keys.Last() + 1;
                        CheckRecords[checkId] = new CheckIdSuc
                        {
                            People = new EmptyReturn { Userid = req.Userid, Peopleid = req.Peopleid, Peopletype = req.Peopletype },
                            Peopleinfo = PatientInfo(req.Peopleid),
                            Createtime = Now(),
                        };
                        current = new KeyValuePair<List<StartCheckItem>, int>(run, checkId);
                        mRunRecords[req.Peopleid] = current;
                    }
                    // A check stopped before it ran (state 1) sends no result and leaves the record as it is.
                    var result = CheckResultFields.TryGetValue(req.Checktype, out var fields) ? CheckUpReq.Descriptor.FindFieldByName(fields[0]).Accessor.GetValue(req) : null;
                    if (result != null)
                    {
                        var record = CheckRecords[current.Value];
                        CheckIdSuc.Descriptor.FindFieldByName(fields[1]).Accessor.SetValue(record, result);
                        CheckIdSuc.Descriptor.FindFieldByName(fields[2]).Accessor.SetValue(record, 1);
                        Write("check record " + current.Value + ": check " + req.Checktype + " " + result);
                    }
                }
                if (run != null && run.Count > 0)
                {
                    run.RemoveAt(0);
                }
                left = run?.Count ?? 0;
                if (left == 0)
                {
                    CheckRuns.Remove(req.Peopleid);
                    mRunRecords.Remove(req.Peopleid);
                }
            }
            return new CheckUpSuc { Userid = req.Userid, Peopleid = req.Peopleid, Peopletype = req.Peopletype, Next = left };
        }

        /// <summary>The patient as the patient list knows them, or null.</summary>
        private NewCheckPeople PatientInfo(string peopleid)
        {
            lock (Patients)
            {
                var patient = Patients.FirstOrDefault(p => p.Peopleid == peopleid);
                return patient == null ? null : new NewCheckPeople
                {
                    Userid = patient.Userid,
                    Peopleid = patient.Peopleid,
                    Peopletype = patient.Peopletype,
                    Realname = patient.Name,
                    Telphone = patient.Telphone,
                    Birthday = patient.Birthday,
                };
            }
        }
    }
}
