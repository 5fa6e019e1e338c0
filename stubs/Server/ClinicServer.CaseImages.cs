// Part of the clinic server stand-in: the case images. 10421 keeps the images that the program put
// on the SFTP server (their file names) as a case record of the patient, or adds them to the case
// record it names; 10441 fetches one case record. The store (Cases, CaseTimes, AddCase) is the
// patients part's, which lists (10431) and deletes (10445) the records.
using System.Linq;
using IxriTro.Account;
using IxriTro.Record;

namespace ClinicServerStub
{
    public partial class ClinicServer
    {
        partial void RegisterCaseImages()
        {
            On<CaseImagesUp>(10421, 20421, (s, req) => UploadCaseImages(req));
            On<CheckIdReq>(10441, 20441, (s, req) => FetchCase(req));
        }

        /// <summary>A caseid of the patient's gets the images added; else (0, or a record gone) they make a new record.</summary>
        private EmptyReturn UploadCaseImages(CaseImagesUp req)
        {
            var people = req.People ?? new EmptyReturn();
            lock (Patients)
            {
                var record = Cases.FirstOrDefault(c => c.Caseid == req.Caseid && c.People.Peopleid == people.Peopleid);
                if (record != null)
                {
                    record.Mcaseimages.Add(req.Mcaseimages.Select(i => i.Clone()));
                    record.Totalnum = record.Mcaseimages.Count;
                }
                else
                {
                    AddCase(new NewCheckPeople { Userid = people.Userid, Peopleid = people.Peopleid, Peopletype = people.Peopletype }, req.Mcaseimages);
                }
            }
            return new EmptyReturn { Userid = people.Userid, Peopleid = people.Peopleid, Peopletype = people.Peopletype };
        }

        /// <summary>The patient's case record with the caseid (checkid); one with no images when there is none.</summary>
        private CaseImagesUp FetchCase(CheckIdReq req)
        {
            lock (Patients)
            {
                var record = Cases.FirstOrDefault(c => c.Caseid == req.Checkid && c.People.Peopleid == req.People?.Peopleid);
                return record != null ? record.Clone() : new CaseImagesUp { People = req.People, Caseid = req.Checkid };
            }
        }
    }
}
