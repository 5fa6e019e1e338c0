// Part of the clinic server stand-in: the check records that the check runs filled (CheckRecords),
// listed by patient, date range and page (10121), one record (10131), and a preview built from
// chosen checks of several records (10135).
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Reflection;
using IxriTro.Record;

namespace ClinicServerStub
{
    public partial class ClinicServer
    {
        /// <summary>Each checktype (1-28, the order of the program's check names) with the record's flag and result fields.</summary>
        private static readonly string[,] CheckFields =
        {
            { "is_SimultaneousVision", "m_Simultaneous" }, { "is_EyePosition", "m_EyePosition" }, { "is_BlendDetection", "m_BlendDetection" },
            { "is_StereopsisDetection", "m_Stereopsis" }, { "is_SignalToNoiseRatioCheck", "m_SignalToNoiseRatio" }, { "is_Anisomorphism", "m_Anisomorphism" },
            { "is_ContratSensitivityCheck", "m_Contrat" }, { "is_ColorVisionCheck", "m_Color" }, { "is_GazeCheck", "m_Gaze" },
            { "is_ScanningCheck", "m_Scanning" }, { "is_FollowTheInspectionCheck", "m_Follow" }, { "is_ReadingAbilityCheck", "m_Reading" },
            { "is_LeftEye", "m_LeftEye" }, { "is_RightEye", "m_RightEye" }, { "is_BothEye", "m_BothEye" },
            { "is_VergenceSensitivityCheck", "m_Vergence" }, { "is_Discriminative", "m_DiscriminativeAbilityCheck" }, { "is_Memory", "m_MemoryAbilityCheck" },
            { "is_Discrimination", "m_DiscriminationAbilityCheck" }, { "is_Replication", "m_ReplicationCapabilityCheck" }, { "is_ProfileInspection", "m_VisualProfileInspection" },
            { "is_SpatialOrientation", "m_SpatialOrientationCheck" }, { "is_Detailed", "m_DetailedAbilityCheck" }, { "is_LargeStere", "m_LargeStereCheck" },
            { "is_DynamicStere", "m_DynamicStereCheck" }, { "is_TitmusCheck", "m_TitmusCheck" }, { "is_VisualPerception", "m_VisualPerceptionCheck" },
            { "is_multipointcheck", "m_multipoint" },
        };

        /// <summary>The stereopsis checks (random-dot, large-range, dynamic, Titmus), which share the record's stereo suggestion.</summary>
        private static readonly int[] StereoTypes = { 4, 24, 25, 26 };

        partial void RegisterCheckRecords()
        {
            On<CheckListReq>(10121, 20121, (s, req) => ListCheckRecords(req));
            On<CheckIdReq>(10131, 20131, (s, req) => FindCheckRecord(req.Checkid, req.People.Peopleid) ?? new CheckIdSuc { People = req.People });
            On<CheckTypeIdReq>(10135, 20135, (s, req) => PreviewCheckRecords(req));
        }

        private CheckIdSuc FindCheckRecord(int checkId, string peopleId)
        {
            lock (CheckRecords)
            {
                return CheckRecords.TryGetValue(checkId, out var record) && record.People.Peopleid == peopleId ? record.Clone() : null;
            }
        }

        /// <summary>The patient's records created in the range (an end of 0 leaves it open), in the order they came, numbered from 1.</summary>
        private CheckListSuc ListCheckRecords(CheckListReq req)
        {
            var range = req.Mchecklistreq ?? new List();
            List<KeyValuePair<int, CheckIdSuc>> found;
            lock (CheckRecords)
            {
                found = CheckRecords.Where(r => r.Value.People.Peopleid == req.People.Peopleid
                    && r.Value.Createtime >= range.Starttime && (range.Endtime == 0 || r.Value.Createtime <= range.Endtime)).ToList();
            }
            var items = found.Select((r, i) =>
            {
                var item = new CheckListItem { People = r.Value.People.Clone(), No = i + 1, Checkid = r.Key, Createtime = r.Value.Createtime };
                // The list item has the record's flags under the same names.
                foreach (var flag in CheckListItem.Descriptor.Fields.InDeclarationOrder().Where(f => f.Name.StartsWith("is_")))
                {
                    var source = CheckIdSuc.Descriptor.FindFieldByName(flag.Name == "is_multipoint" ? "is_multipointcheck" : flag.Name);
                    flag.Accessor.SetValue(item, source.Accessor.GetValue(r.Value));
                }
                return item;
            }).ToList();
            var reply = new CheckListSuc { Totalnum = items.Count };
            reply.Mycheckitem.Add(Page(items, range.Curpage, range.Pagecon));
            return reply;
        }

        /// <summary>One record of the chosen checks: each check's result from its own record, the patient and date of the first.</summary>
        private CheckIdSuc PreviewCheckRecords(CheckTypeIdReq req)
        {
            var preview = new CheckIdSuc { People = req.People };
            foreach (var chosen in req.Mycheck)
            {
                var record = FindCheckRecord(chosen.Checkid, req.People.Peopleid);
                if (record == null || chosen.Checktype < 1 || chosen.Checktype > CheckFields.GetLength(0))
                {
                    continue;
                }
                if (preview.Peopleinfo == null)
                {
                    preview.Peopleinfo = record.Peopleinfo;
                    preview.Createtime = record.Createtime;
                }
                foreach (var name in new[] { CheckFields[chosen.Checktype - 1, 0], CheckFields[chosen.Checktype - 1, 1] })
                {
                    FieldDescriptor field = CheckIdSuc.Descriptor.FindFieldByName(name);
                    field.Accessor.SetValue(preview, field.Accessor.GetValue(record));
                }
                if (StereoTypes.Contains(chosen.Checktype))
                {
                    preview.Steresug = record.Steresug;
                }
            }
            return preview;
        }
    }
}
