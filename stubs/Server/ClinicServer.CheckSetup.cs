// Part of the clinic server stand-in: the check setup. Each operator's check templates
// (10181-10231), each patient's check arguments (10481, 10491), the operator's polarized type
// (10501), and the start of a check run (10091).
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using IxriTro.Account;
using IxriTro.Check;

namespace ClinicServerStub
{
    public partial class ClinicServer
    {
        /// <summary>A saved check template of an operator.</summary>
        public class CheckTemplateEntry
        {
            public int Id;
            public string Name;
            public int Sort;
            public List<StartCheckItem> Items = new List<StartCheckItem>();
        }

        /// <summary>The check templates by operator (user id), as 10201-10231 left them.</summary>
        public readonly Dictionary<int, List<CheckTemplateEntry>> CheckTemplates = new Dictionary<int, List<CheckTemplateEntry>>();
        private int mLastTemplateId;

        partial void RegisterCheckSetup()
        {
            On<CheckTemplateReq>(10181, 20181, (s, req) => ListCheckTemplates(req));
            On<CheckTemplateIdReq>(10191, 20191, (s, req) => GetCheckTemplate(req));
            On<NewCheckTemplateReq>(10201, 20201, (s, req) => AddCheckTemplate(req));
            On<CheckTemplateId>(10211, 20211, (s, req) => ChangeCheckTemplate(req));
            On<CheckTemplateSortReq>(10221, 20221, (s, req) => SortCheckTemplates(req));
            On<CheckTemplateIdReq>(10231, 20231, (s, req) => DeleteCheckTemplate(req));
            On<EmptyReturn>(10481, 20481, (s, req) => GetCheckArgs(req));
            On<PeopleCheckArg>(10491, 20491, (s, req) => SetCheckArgs(req));
            On<polarizedtype>(10501, 20501, (s, req) =>
            {
                // The operator's calibration: the next login and 10481 answer with it.
                lock (Operator)
                {
                    Operator.MUserpemission.Polarizedtype = req.Mypolarizedtype;
                }
                return new EmptyReturn { Userid = req.Userid };
            });
            On<StartCheck>(10091, 20091, (s, req) => StartCheckRun(req));
        }

        /// <summary>The operator's templates in their order; the caller holds the lock.</summary>
        private List<CheckTemplateEntry> TemplatesOf(int userid)
        {
            if (!CheckTemplates.TryGetValue(userid, out var list))
            {
                list = new List<CheckTemplateEntry>();
                CheckTemplates[userid] = list;
            }
            return list;
        }

        private CheckTemplateSuc ListCheckTemplates(CheckTemplateReq req)
        {
            var list = req.Mlist ?? new IxriTro.Check.List();
            lock (CheckTemplates)
            {
                var all = TemplatesOf(req.Userid).OrderBy(t => t.Sort).ToList();
                var reply = new CheckTemplateSuc { Userid = req.Userid, Totalnum = all.Count };
                reply.Mchecktemplate.Add(Page(all, list.Curpage, list.Pagecon).Select(t => new CheckTemplate { Templateid = t.Id, Templatename = t.Name, Templatesort = t.Sort }));
                return reply;
            }
        }

        private CheckTemplateId GetCheckTemplate(CheckTemplateIdReq req)
        {
            var reply = new CheckTemplateId { Userid = req.Userid, Templateid = req.Templateid };
            lock (CheckTemplates)
            {
                var template = TemplatesOf(req.Userid).FirstOrDefault(t => t.Id == req.Templateid);
                if (template != null)
                {
                    reply.Templatename = template.Name;
                    reply.Startcheckitem.Add(template.Items.Select(i => i.Clone()));
                    reply.Totalnum = template.Items.Count;
                }
            }
            return reply;
        }

        /// <summary>A new template goes after the operator's others (the client always asks for sort 1).</summary>
        private EmptyReturn AddCheckTemplate(NewCheckTemplateReq req)
        {
            lock (CheckTemplates)
            {
                var templates = TemplatesOf(req.Userid);
                var template = new CheckTemplateEntry
                {
                    Id = ++mLastTemplateId,
                    Name = req.Templatename,
                    Sort = templates.Count == 0 ? 1 : templates.Max(t => t.Sort) + 1,
                };
                template.Items.AddRange(req.Startcheckitem.Select(i => i.Clone()));
                templates.Add(template);
            }
            return new EmptyReturn { Userid = req.Userid };
        }

        /// <summary>Replaces a template's name and items.</summary>
        private EmptyReturn ChangeCheckTemplate(CheckTemplateId req)
        {
            lock (CheckTemplates)
            {
                var template = TemplatesOf(req.Userid).FirstOrDefault(t => t.Id == req.Templateid);
                if (template == null)
                {
                    return new EmptyReturn { Userid = req.Userid, Errorcode = 1, Errormsg = "模板不存在" };
                }
                template.Name = req.Templatename;
                template.Items = req.Startcheckitem.Select(i => i.Clone()).ToList();
            }
            return new EmptyReturn { Userid = req.Userid };
        }

        /// <summary>Gives two templates the sorts the request names.</summary>
        private EmptyReturn SortCheckTemplates(CheckTemplateSortReq req)
        {
            lock (CheckTemplates)
            {
                foreach (var template in TemplatesOf(req.Userid))
                {
                    if (template.Id == req.Templateid)
                    {
                        template.Sort = req.Templatesort;
                    }
                    else if (template.Id == req.Templateid1)
                    {
                        template.Sort = req.Templatesort1;
                    }
                }
            }
            return new EmptyReturn { Userid = req.Userid };
        }

        private EmptyReturn DeleteCheckTemplate(CheckTemplateIdReq req)
        {
            lock (CheckTemplates)
            {
                TemplatesOf(req.Userid).RemoveAll(t => t.Id == req.Templateid);
            }
            return new EmptyReturn { Userid = req.Userid };
        }

        /// <summary>
        /// The patient's check arguments; a patient without any gets the data file's
        /// "checkArgs", which are kept for the patient from then on.
        /// </summary>
        private PeopleCheckArg CheckArgsOf(EmptyReturn people)
        {
            if (!CheckArgs.TryGetValue(people.Peopleid, out var args))
            {
                args = Data<PeopleCheckArg>("checkArgs");
                CheckArgs[people.Peopleid] = args;
            }
            args.People = people.Clone();
            return args;
        }

        private PeopleCheckArg GetCheckArgs(EmptyReturn req)
        {
            PeopleCheckArg reply;
            lock (CheckArgs)
            {
                reply = CheckArgsOf(req).Clone();
            }
            lock (Operator)
            {
                reply.MPermission = Operator.MUserpemission.Clone();
            }
            reply.MPermission.Userid = req.Userid;
            return reply;
        }

        /// <summary>
        /// The client sends the arguments of one check at a time: each check's arguments that the
        /// request holds replace the stored ones.
        /// </summary>
        private EmptyReturn SetCheckArgs(PeopleCheckArg req)
        {
            var people = req.People ?? new EmptyReturn();
            lock (CheckArgs)
            {
                var args = CheckArgsOf(people);
                foreach (var field in PeopleCheckArg.Descriptor.Fields.InFieldNumberOrder())
                {
                    var value = field.Accessor.GetValue(req) as IMessage;
                    if (value != null && field.FieldNumber != PeopleCheckArg.PeopleFieldNumber)
                    {
                        field.Accessor.SetValue(args, value);
                    }
                }
            }
            return new EmptyReturn { Userid = people.Userid, Peopleid = people.Peopleid, Peopletype = people.Peopletype };
        }

        /// <summary>
        /// Starts a patient's check run with the chosen checks in their order; refused
        /// (errorcode 1) when the operator has no checks left (login.overCount of the data file).
        /// </summary>
        private EmptyReturn StartCheckRun(StartCheck req)
        {
            var reply = new EmptyReturn { Userid = req.Userid, Peopleid = req.Peopleid, Peopletype = req.Peopletype };
            if (Operator.OverCount <= 0)
            {
                reply.Errorcode = 1;
                reply.Errormsg = "检查次数已用完";
                return reply;
            }
            var chosen = req.Startcheckitem.Where(i => i.IsSelected == 1).OrderBy(i => i.Sort).Select(i => i.Clone()).ToList();
            lock (CheckRuns)
            {
                CheckRuns[req.Peopleid] = chosen;
            }
            return reply;
        }
    }
}
