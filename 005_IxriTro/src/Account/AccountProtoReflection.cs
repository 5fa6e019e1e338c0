#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Account {

  /// <summary>Holder for reflection information generated from AccountProto.proto</summary>
  public static class AccountProtoReflection {
    #region Descriptor
    /// <summary>File descriptor for AccountProto.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter returns the value set by the static constructor, and the runtime runs that
      // constructor once, before the first access. Callers therefore see the fully built
      // descriptor. If construction threw, this access and every later one on the type throw
      // TypeInitializationException instead of returning a value.
      get { return descriptor; }
    }
    /// <summary>
    /// This field is written only in the static constructor and has no setter. One FileDescriptor
    /// instance is therefore shared by every reader for the life of the application domain, and
    /// code holding a reference never sees it replaced.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The steps must run in order. The bytes are decoded first, then FromGeneratedCode turns them
    /// and the type table into a descriptor, and only then is the descriptor field assigned.
    /// Because this is a static constructor, the runtime guarantees it runs once even when several
    /// threads touch Descriptor at the same moment.
    /// </summary>
    static AccountProtoReflection() {
      // The chunks are joined with no separator into one Base64 text, so where the lines break has
      // no meaning. Only the characters themselves matter. The decoded bytes are a serialized
      // FileDescriptorProto, which holds the names, numbers and types of every message and field.
      // Changing any character changes the schema, and the change must stay consistent with the
      // type table below. Invalid Base64 raises FormatException here, and the runtime wraps it in
      // TypeInitializationException, which leaves the whole class unusable.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJBY2NvdW50UHJvdG8ucHJvdG8SD3Byb3RvM0EuQWNjb3VudCJUCghMb2dp",
            "blJlcRIPCgdhY2NvdW50GAEgASgJEhAKCHBhc3N3b3JkGAIgASgJEhEKCWRl",
            "dmljZUluZhgDIAEoCRISCgp2ZXJzaW9uc3RyGAQgASgJIuUCCghMb2dpblN1",
            "YxIPCgdhY2NvdW50GAEgASgJEhAKCHBhc3N3b3JkGAIgASgJEhAKCHJlYWxO",
            "YW1lGAMgASgJEhAKCHRlbHBob25lGAQgASgJEhQKDGhvc3BpdGFsbmFtZRgF",
            "IAEoCRISCgpkb2N0b3JuYW1lGAYgASgJEg4KBnVzZXJpZBgHIAEoBRILCgNz",
            "ZXgYCCABKAUSEAoIYmlydGhkYXkYCSABKAUSEAoIdXNlcnR5cGUYCiABKAUS",
            "EgoKaG9zcGl0YWxpZBgLIAEoBRIQCghkb2N0b3JpZBgMIAEoBRIMCgR0eXBl",
            "GA0gASgFEhIKCm92ZXJfY291bnQYDiABKAUSOAoPbV91c2VycGVtaXNzaW9u",
            "GA8gASgLMh8ucHJvdG8zQS5BY2NvdW50LnVzZXJQZXJtaXNzaW9uEhAKCGVy",
            "cm9ybXNnGBAgASgJEhMKC3JlcG9ydFRpdGxlGBEgASgJIhkKCkVyck1zZ0lu",
            "Zm8SCwoDbXNnGAEgASgJIk0KClVzZXJJbmZvVXASDgoGdXNlcmlkGAEgASgF",
            "EgsKA3NleBgCIAEoBRIQCghiaXJ0aGRheRgDIAEoBRIQCghyZWFsTmFtZRgE",
            "IAEoCSIOCgxIZWFydEJlYXRSZXEiPAoMSGVhcnRCZWF0U3VjEhUKDXNlbmR0",
            "aWNrY291bnQYASABKAUSFQoNcmVjdnRpY2tjb3VudBgCIAEoBSJoCgtFbXB0",
            "eVJldHVybhIOCgZ1c2VyaWQYASABKAUSEgoKcGVvcGxldHlwZRgCIAEoBRIQ",
            "CghwZW9wbGVpZBgDIAEoCRIRCgllcnJvcmNvZGUYBCABKAUSEAoIZXJyb3Jt",
            "c2cYBSABKAki2gEKC1VzZXJMaXN0UmVxEg4KBnVzZXJpZBgBIAEoBRIPCgdj",
            "dXJwYWdlGAIgASgFEg8KB3BhZ2Vjb24YAyABKAUSDAoEbmFtZRgEIAEoCRIM",
            "CgR0eXBlGAUgASgFEhAKCHRlbHBob25lGAYgASgJEg8KB2FjY291bnQYByAB",
            "KAkSEgoKZG9jdG9ybmFtZRgIIAEoCRI2CgxwdmlzaXRzdGF0dXMYCSABKAsy",
            "IC5wcm90bzNBLkFjY291bnQuVXNlclZpc2l0U3RhdHVzEg4KBnBlb3BsZRgK",
            "IAEoCSImCg9Vc2VyVmlzaXRTdGF0dXMSEwoLdmlzaXRzdGF0dXMYASABKAUi",
            "TwoLVXNlckxpc3RTdWMSLgoIaXRlbUxpc3QYASADKAsyHC5wcm90bzNBLkFj",
            "Y291bnQuVXNlckl0ZW1TdWMSEAoIdG90YWxudW0YAiABKAUiqQIKC1VzZXJJ",
            "dGVtU3VjEg4KBnVzZXJpZBgBIAEoBRIQCghwZW9wbGVpZBgCIAEoCRISCgpw",
            "ZW9wbGV0eXBlGAMgASgFEhQKDHJlc2lkdWV0aW1lcxgEIAEoBRISCgp0b3Rh",
            "bHRpbWVzGAUgASgFEhMKC2NoZWNrc3RhdHVzGAYgASgFEgwKBG5hbWUYByAB",
            "KAkSEAoIdGVscGhvbmUYCCABKAkSEgoKY3JlYXRldGltZRgJIAEoBRIPCgdh",
            "Y2NvdW50GAogASgJEhAKCGJpcnRoZGF5GAsgASgFEhAKCGluZm9zdGF0GAwg",
            "ASgFEhMKC3VzZXJyZWd0aW1lGA0gASgFEhIKCmRvY3Rvcm5hbWUYDiABKAkS",
            "EwoLdmlzaXRzdGF0dXMYDyABKAUiHAoITGlzdE92ZXISEAoIdG90YWxudW0Y",
            "ASABKAUiRAoNVXNlckltcHJvdFJlcRIzCgppbXBvcnRpdGVtGAEgAygLMh8u",
            "cHJvdG8zQS5BY2NvdW50LlVzZXJJbXBvcnRJdGVtIkYKDlVzZXJJbXBvcnRJ",
            "dGVtEg4KBnVzZXJpZBgBIAEoBRIQCghwZW9wbGVpZBgCIAEoCRISCgpwZW9w",
            "bGV0eXBlGAMgASgFIukDCg5OZXdDaGVja1Blb3BsZRIOCgZ1c2VyaWQYASAB",
            "KAUSEAoIcmVhbG5hbWUYAiABKAkSCwoDc2V4GAMgASgJEhAKCHRlbHBob25l",
            "GAQgASgJEhAKCGJpcnRoZGF5GAUgASgFEhEKCWxyaWdodGV5ZRgGIAEoCRIQ",
            "CghsbGVmdGV5ZRgHIAEoCRIOCgZsdGV5ZXMYCCABKAkSEQoJanJpZ2h0ZXll",
            "GAkgASgJEhAKCGpsZWZ0ZXllGAogASgJEg4KBmp0ZXllcxgLIAEoCRILCgNs",
            "ZGMYDCABKAkSCwoDbGRzGA0gASgJEhAKCGxxdWd1YW5nGA4gASgJEhAKCHJx",
            "dWd1YW5nGA8gASgJEgsKA3JkYxgQIAEoCRILCgNyZHMYESABKAkSEgoKcGVv",
            "cGxldHlwZRgSIAEoBRIQCghwZW9wbGVpZBgTIAEoCRIOCgZsTm9ybWwYFCAB",
            "KAUSDgoGck5vcm1sGBUgASgFEg4KBnJlc2lvbhgWIAEoCRIRCglleWV0eXBl",
            "aWQYFyABKAUSEQoJbnlzdGFnbXVzGBggASgFEhQKDGhvc3BpdGFsY29kZRgZ",
            "IAEoCRIwCgttY2FzZWltYWdlcxgaIAMoCzIbLnByb3RvM0EuQWNjb3VudC5j",
            "YXNlaW1hZ2VzIpABCgxDYXNlSW1hZ2VzVXASLAoGcGVvcGxlGAEgASgLMhwu",
            "cHJvdG8zQS5BY2NvdW50LkVtcHR5UmV0dXJuEjAKC21jYXNlaW1hZ2VzGAIg",
            "AygLMhsucHJvdG8zQS5BY2NvdW50LmNhc2VpbWFnZXMSEAoIdG90YWxudW0Y",
            "AyABKAUSDgoGY2FzZWlkGAQgASgFIjAKCmNhc2VpbWFnZXMSEQoJdGh1bWJu",
            "YWlsGAEgASgJEg8KB2NvbnRlbnQYAiABKAkiSgoIVGVscGhvbmUSDgoGdXNl",
            "cmlkGAEgASgFEhAKCHRlbHBob25lGAIgASgJEg4KBmNvZGVpZBgDIAEoBRIM",
            "CgRjb2RlGAQgASgJIqgBCghVc2VySW5mbxIOCgZ1c2VyaWQYASABKAUSDwoH",
            "YWNjb3VudBgCIAEoCRIQCghwYXNzd29yZBgDIAEoCRIQCghyZWFsTmFtZRgE",
            "IAEoCRIQCgh0ZWxwaG9uZRgFIAEoCRILCgNzZXgYBiABKAUSEAoIYmlydGhk",
            "YXkYByABKAUSEwoLb2xkcGFzc3dvcmQYCCABKAkSEQoJZXJyb3Jjb2RlGAkg",
            "ASgFIlMKC1VzZXJQcGlCaW5kEg4KBnVzZXJpZBgBIAEoBRISCgpob3Jpem9u",
            "dGFsGAIgASgJEhAKCHZlcnRpY2FsGAMgASgJEg4KBmRldmljZRgEIAEoCSLD",
            "AQoOdXNlclBlcm1pc3Npb24SDgoGdXNlcmlkGAEgASgFEhMKC2lzQW1ibHlv",
            "cGlhGAIgASgFEhMKC2lzQmlub2N1bGFyGAMgASgFEhAKCGlzTHhIb21lGAQg",
            "ASgFEhgKEGlzTHhQcm9mZXNzaW9uYWwYBSABKAUSEQoJaXNTZW5zb3J5GAYg",
            "ASgFEhEKCWlzRXhwbGFpbhgHIAEoBRIOCgZpc1Nob3cYCCABKAUSFQoNcG9s",
            "YXJpemVkdHlwZRgJIAEoBSI4Cg1wb2xhcml6ZWR0eXBlEg4KBnVzZXJpZBgB",
            "IAEoBRIXCg9teXBvbGFyaXplZHR5cGUYAiABKAUiYwoPY2hlY2tQZXJtaXNz",
            "aW9uEg4KBnVzZXJpZBgBIAEoBRIQCgh0b3RhbG51bRgCIAEoBRIuCgptY2hl",
            "Y2tsaXN0GAMgAygLMhoucHJvdG8zQS5BY2NvdW50LkNoZWNrTGlzdCJDCglD",
            "aGVja0xpc3QSEQoJY2hlY2tuYW1lGAEgASgJEg8KB2NoZWNraWQYAiABKAUS",
            "EgoKY2hlY2tzdGF0ZRgDIAEoBSJuCgtSZWNoYXJnZVJlcRIsCgZwZW9wbGUY",
            "ASABKAsyHC5wcm90bzNBLkFjY291bnQuRW1wdHlSZXR1cm4SDQoFcmhnaWQY",
            "AiABKAkSEgoKc3pQYXNzd29yZBgDIAEoCRIOCgZyZWFzb24YBCABKAkiMgoK",
            "RG9jdG9yTGlzdBIQCghkb2N0b3JpZBgBIAEoBRISCgpkb2N0b3JuYW1lGAIg",
            "ASgJIvMFCgtSZWNoYXJnZVN1YxIsCgZwZW9wbGUYASABKAsyHC5wcm90bzNB",
            "LkFjY291bnQuRW1wdHlSZXR1cm4SEAoIZG9jdG9yaWQYAiABKAUSEgoKZG9j",
            "dG9ybmFtZRgDIAEoCRIVCg1yZWNoYXJnZWNvdW50GAQgASgFEhQKDHJlY2hh",
            "cmdldHlwZRgFIAEoBRIOCgZpc2dpZnQYBiABKAUSEQoJZ2lmdGNvdW50GAcg",
            "ASgFEhIKCnRvdGFsY291bnQYCCABKAUSGgoSb25saW5lY2hhcmdlYW1vdW50",
            "GAkgASgJEh0KFW9ubGluZWNoYXJnZWFtb3VudG5vdxgKIAEoCRIfChdvbmxp",
            "bmVtb250aGNoYXJnZWFtb3VudBgLIAEoCRIiChpvbmxpbmVtb250aGNoYXJn",
            "ZWFtb3VudG5vdxgMIAEoCRIiChpvbmxpbmVsaWZldGltZWNoYXJnZWFtb3Vu",
            "dBgNIAEoCRIlCh1vbmxpbmVsaWZldGltZWNoYXJnZWFtb3VudG5vdxgOIAEo",
            "CRIdChVvbmxpbmVwcm9jaGFyZ2VhbW91bnQYDyABKAkSIQoZb25saW5lcHJv",
            "cGx1c2NoYXJnZWFtb3VudBgQIAEoCRIgChhvbmxpbmVwcm9jaGFyZ2VhbW91",
            "bnRub3cYESABKAkSJAocb25saW5lcHJvcGx1c2NoYXJnZWFtb3VudG5vdxgS",
            "IAEoCRIWCg5pc29ubGluZWNoYXJnZRgTIAEoBRIXCg9pc29mZmxpbmVjaGFy",
            "Z2UYFCABKAUSFQoNaXNjbG91ZGNoYXJnZRgVIAEoBRIvCgpkb2N0b3JsaXN0",
            "GBYgAygLMhsucHJvdG8zQS5BY2NvdW50LkRvY3Rvckxpc3QSCwoDb25vGBcg",
            "ASgJEhEKCW92ZXJjb3VudBgYIAEoBRIRCglsb2dpbm5hbWUYGSABKAkSGQoR",
            "aG9zcGl0YWxvdmVyY291bnQYGiABKAUSEAoIdG90YWxudW0YGyABKAUigwUK",
            "C0NoYXJnZU9yZGVyEiwKBnBlb3BsZRgBIAEoCzIcLnByb3RvM0EuQWNjb3Vu",
            "dC5FbXB0eVJldHVybhILCgNvbm8YAiABKAkSDwoHb3N0YXR1cxgDIAEoBRIO",
            "CgZvdGl0bGUYBCABKAkSDQoFb2Rlc2MYBSABKAkSEAoIb2NhcmRudW0YBiAB",
            "KAUSFQoNb3JpZ2luYWxwcmljZRgHIAEoCRIRCglvdG90YWxmZWUYCCABKAkS",
            "EgoKb3BheW1ldGhvZBgJIAEoCRIRCglvY2FyZFR5cGUYCiABKAUSEAoIb2Fk",
            "ZHRpbWUYCyABKAUSEgoKY2hhcmdldHlwZRgMIAEoBRIYChBjaGFyZ2VtZXRo",
            "b2R0eXBlGA0gASgFEg4KBmlzZ2lmdBgOIAEoBRIRCglnaWZ0Y291bnQYDyAB",
            "KAUSEAoIZG9jdG9yaWQYECABKAUSEgoKZG9jdG9ybmFtZRgRIAEoCRIVCg1p",
            "c3ZpcnR1YWxjYXJkGBIgASgFEhIKCmNoYXJnZWNhcmQYEyABKAkSGgoSY2hh",
            "cmdlY2FyZHBhc3N3b3JkGBQgASgJEg4KBmRldmljZRgVIAEoCRIUCgxkZWxp",
            "dmVyeXR5cGUYFiABKAUSEAoIcmVjZWl2ZXIYFyABKAkSFQoNcmVjZWl2ZXJw",
            "aG9uZRgYIAEoCRIQCghwcm92aW5jZRgZIAEoCRIMCgRjaXR5GBogASgJEhAK",
            "CGRpc3RyaWN0GBsgASgJEg8KB2FkZHJlc3MYHCABKAkSFgoOcmVjaGFyZ2V1",
            "c2VyaWQYHSABKAkSGgoScmVjaGFyZ2V1c2VyaWR0eXBlGB4gASgFEhAKCGVy",
            "cm9ybXNnGB8gASgJYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes and resolves them against the dependency array, which
      // is empty here. It then pairs message descriptors with the GeneratedClrTypeInfo entries by
      // position. The outer null means no file-level enum types. In each entry, the three trailing
      // nulls mean no oneof names, nested enums or nested message types. Entry order must follow
      // message order in the bytes, and each name array must follow that message's field order.
      // Reordering one side without the other attaches descriptors to the wrong classes or
      // properties. For example, Telphone's second name is "Telphone_", since C# forbids a member
      // sharing its class name, and HeartBeatReq passes null because it binds no field properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.LoginReq), global::IxriTro.Account.LoginReq.Parser, new[]{ "Account", "Password", "DeviceInf", "Versionstr" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.LoginSuc), global::IxriTro.Account.LoginSuc.Parser, new[]{ "Account", "Password", "RealName", "Telphone", "Hospitalname", "Doctorname", "Userid", "Sex", "Birthday", "Usertype", "Hospitalid", "Doctorid", "Type", "OverCount", "MUserpemission", "Errormsg", "ReportTitle" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.ErrMsgInfo), global::IxriTro.Account.ErrMsgInfo.Parser, new[]{ "Msg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.UserInfoUp), global::IxriTro.Account.UserInfoUp.Parser, new[]{ "Userid", "Sex", "Birthday", "RealName" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.HeartBeatReq), global::IxriTro.Account.HeartBeatReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.HeartBeatSuc), global::IxriTro.Account.HeartBeatSuc.Parser, new[]{ "Sendtickcount", "Recvtickcount" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.EmptyReturn), global::IxriTro.Account.EmptyReturn.Parser, new[]{ "Userid", "Peopletype", "Peopleid", "Errorcode", "Errormsg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.UserListReq), global::IxriTro.Account.UserListReq.Parser, new[]{ "Userid", "Curpage", "Pagecon", "Name", "Type", "Telphone", "Account", "Doctorname", "Pvisitstatus", "People" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.UserVisitStatus), global::IxriTro.Account.UserVisitStatus.Parser, new[]{ "Visitstatus" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.UserListSuc), global::IxriTro.Account.UserListSuc.Parser, new[]{ "ItemList", "Totalnum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.UserItemSuc), global::IxriTro.Account.UserItemSuc.Parser, new[]{ "Userid", "Peopleid", "Peopletype", "Residuetimes", "Totaltimes", "Checkstatus", "Name", "Telphone", "Createtime", "Account", "Birthday", "Infostat", "Userregtime", "Doctorname", "Visitstatus" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.ListOver), global::IxriTro.Account.ListOver.Parser, new[]{ "Totalnum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.UserImprotReq), global::IxriTro.Account.UserImprotReq.Parser, new[]{ "Importitem" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.UserImportItem), global::IxriTro.Account.UserImportItem.Parser, new[]{ "Userid", "Peopleid", "Peopletype" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.NewCheckPeople), global::IxriTro.Account.NewCheckPeople.Parser, new[]{ "Userid", "Realname", "Sex", "Telphone", "Birthday", "Lrighteye", "Llefteye", "Lteyes", "Jrighteye", "Jlefteye", "Jteyes", "Ldc", "Lds", "Lquguang", "Rquguang", "Rdc", "Rds", "Peopletype", "Peopleid", "LNorml", "RNorml", "Resion", "Eyetypeid", "Nystagmus", "Hospitalcode", "Mcaseimages" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.CaseImagesUp), global::IxriTro.Account.CaseImagesUp.Parser, new[]{ "People", "Mcaseimages", "Totalnum", "Caseid" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.caseimages), global::IxriTro.Account.caseimages.Parser, new[]{ "Thumbnail", "Content" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.Telphone), global::IxriTro.Account.Telphone.Parser, new[]{ "Userid", "Telphone_", "Codeid", "Code" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.UserInfo), global::IxriTro.Account.UserInfo.Parser, new[]{ "Userid", "Account", "Password", "RealName", "Telphone", "Sex", "Birthday", "Oldpassword", "Errorcode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.UserPpiBind), global::IxriTro.Account.UserPpiBind.Parser, new[]{ "Userid", "Horizontal", "Vertical", "Device" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.userPermission), global::IxriTro.Account.userPermission.Parser, new[]{ "Userid", "IsAmblyopia", "IsBinocular", "IsLxHome", "IsLxProfessional", "IsSensory", "IsExplain", "IsShow", "Polarizedtype" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.polarizedtype), global::IxriTro.Account.polarizedtype.Parser, new[]{ "Userid", "Mypolarizedtype" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.checkPermission), global::IxriTro.Account.checkPermission.Parser, new[]{ "Userid", "Totalnum", "Mchecklist" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.CheckList), global::IxriTro.Account.CheckList.Parser, new[]{ "Checkname", "Checkid", "Checkstate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.RechargeReq), global::IxriTro.Account.RechargeReq.Parser, new[]{ "People", "Rhgid", "SzPassword", "Reason" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.DoctorList), global::IxriTro.Account.DoctorList.Parser, new[]{ "Doctorid", "Doctorname" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.RechargeSuc), global::IxriTro.Account.RechargeSuc.Parser, new[]{ "People", "Doctorid", "Doctorname", "Rechargecount", "Rechargetype", "Isgift", "Giftcount", "Totalcount", "Onlinechargeamount", "Onlinechargeamountnow", "Onlinemonthchargeamount", "Onlinemonthchargeamountnow", "Onlinelifetimechargeamount", "Onlinelifetimechargeamountnow", "Onlineprochargeamount", "Onlinepropluschargeamount", "Onlineprochargeamountnow", "Onlinepropluschargeamountnow", "Isonlinecharge", "Isofflinecharge", "Iscloudcharge", "Doctorlist", "Ono", "Overcount", "Loginname", "Hospitalovercount", "Totalnum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Account.ChargeOrder), global::IxriTro.Account.ChargeOrder.Parser, new[]{ "People", "Ono", "Ostatus", "Otitle", "Odesc", "Ocardnum", "Originalprice", "Ototalfee", "Opaymethod", "OcardType", "Oaddtime", "Chargetype", "Chargemethodtype", "Isgift", "Giftcount", "Doctorid", "Doctorname", "Isvirtualcard", "Chargecard", "Chargecardpassword", "Device", "Deliverytype", "Receiver", "Receiverphone", "Province", "City", "District", "Address", "Rechargeuserid", "Rechargeuseridtype", "Errormsg" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
