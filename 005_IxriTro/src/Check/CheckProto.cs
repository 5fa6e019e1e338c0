/*
 * Describes a set of Protocol Buffers messages and implements one of them, StartCheck. StartCheck
 * holds a user id, a people id string, a people type and a list of StartCheckItem entries.
 * CheckProtoReflection builds a single file descriptor from embedded bytes plus three dependency
 * descriptors, and registers fifteen message types against it. StartCheck reads its own descriptor
 * from that registration by position. StartCheck's serialization methods follow proto3 rules: zero
 * and empty values are never written, and unknown fields are skipped when reading.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Check {

  #region Reflection
  public static partial class CheckProtoReflection {
    #region Descriptor
    /// <summary>Holder for reflection information generated from CheckProto.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Filled once by the static constructor and then only read, so every message type shares the
    /// same descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once before the first access to Descriptor. The three dependency descriptors passed
    /// below are evaluated inside it, so their own static setup happens first.
    /// </summary>
    static CheckProtoReflection() {
      // The embedded Base64 text is the serialized file descriptor; it is decoded to raw bytes
      // here and passed on unchanged.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBDaGVja1Byb3RvLnByb3RvEg1wcm90bzNBLkNoZWNrGhFXaW5DaGVja0Fy",
            "Zy5wcm90bxoTV2luQ2hlY2tVcEFyZy5wcm90bxoSQWNjb3VudFByb3RvLnBy",
            "b3RvInkKClN0YXJ0Q2hlY2sSDgoGdXNlcmlkGAEgASgFEhAKCHBlb3BsZWlk",
            "GAIgASgJEhIKCnBlb3BsZXR5cGUYAyABKAUSNQoOc3RhcnRjaGVja2l0ZW0Y",
            "BSADKAsyHS5wcm90bzNBLkNoZWNrLlN0YXJ0Q2hlY2tJdGVtIkYKDlN0YXJ0",
            "Q2hlY2tJdGVtEhEKCWNoZWNrdHlwZRgBIAEoBRITCgtpc19zZWxlY3RlZBgC",
            "IAEoBRIMCgRzb3J0GAMgASgFIkcKD05leHRDaGVja0FyZ1JlcRIOCgZ1c2Vy",
            "aWQYASABKAUSEAoIcGVvcGxlaWQYAiABKAkSEgoKcGVvcGxldHlwZRgDIAEo",
            "BSL8BAoPTmV4dENoZWNrQXJnU3VjEg4KBnVzZXJpZBgBIAEoBRIQCghwZW9w",
            "bGVpZBgCIAEoCRISCgpwZW9wbGV0eXBlGAMgASgFEhEKCWNoZWNrdHlwZRgF",
            "IAEoBRIMCgRzb3J0GAYgASgFEgwKBHRpbWUYByABKAUSQAoQbV9CbGVuZERl",
            "dGVjdGlvbhgIIAEoCzImLnByb3RvM0EuV2luQ2hlY2tBcmcuQmxlbmREZXRl",
            "Y3Rpb25BcmcSQQoMbV9TdGVyZW9wc2lzGAkgASgLMisucHJvdG8zQS5XaW5D",
            "aGVja0FyZy5TdGVyZW9wc2lzRGV0ZWN0aW9uQXJnEjgKCG1fQWRqdXN0GAog",
            "ASgLMiYucHJvdG8zQS5XaW5DaGVja0FyZy5BZGp1c3RFeWVDaGVja0FyZxI9",
            "CgltX0NvbnRyYXQYCyABKAsyKi5wcm90bzNBLldpbkNoZWNrQXJnLkNvbnRy",
            "YXRTZW5zaXRpdml0eUFyZxI+CgdtX1dvcnRoGAwgASgLMi0ucHJvdG8zQS5X",
            "aW5DaGVja0FyZy5DaGVja0FyZ1dvcnRoRXhhbWluYXRpb24SPwoHbV9FeWVw",
            "bxgNIAEoCzIuLnByb3RvM0EuV2luQ2hlY2tBcmcuQ2hlY2tBcmdFeWVwb3NF",
            "eGFtaW5hdGlvbhJACghtX1RpdG11cxgOIAEoCzIuLnByb3RvM0EuV2luQ2hl",
            "Y2tBcmcuQ2hlY2tBcmdUaXRtdXNFeGFtaW5hdGlvbhJDCgdtX011bHRpGA8g",
            "ASgLMjIucHJvdG8zQS5XaW5DaGVja0FyZy5DaGVja0FyZ011bHRpUG9pbnRF",
            "eGFtaW5hdGlvbiKbCQoKQ2hlY2tVcFJlcRIOCgZ1c2VyaWQYASABKAUSEAoI",
            "cGVvcGxlaWQYAiABKAkSEgoKcGVvcGxldHlwZRgDIAEoBRIRCgljaGVja3R5",
            "cGUYBCABKAUSDQoFc3RhdGUYBSABKAUSDAoEdGltZRgGIAEoBRI+Cg5tX1Np",
            "bXVsdGFuZW91cxgHIAEoCzImLnByb3RvM0EuV2luQ2hlY2t1cC5TaW11bHRh",
            "bmVvdXNWaXNpb24SNgoNbV9FeWVQb3NpdGlvbhgIIAEoCzIfLnByb3RvM0Eu",
            "V2luQ2hlY2t1cC5FeWVQb3NpdGlvbhI8ChBtX0JsZW5kRGV0ZWN0aW9uGAkg",
            "ASgLMiIucHJvdG8zQS5XaW5DaGVja3VwLkJsZW5kRGV0ZWN0aW9uEj0KDG1f",
            "U3RlcmVvcHNpcxgKIAEoCzInLnByb3RvM0EuV2luQ2hlY2t1cC5TdGVyZW9w",
            "c2lzRGV0ZWN0aW9uEkkKFG1fU2lnbmFsVG9Ob2lzZVJhdGlvGAsgASgLMisu",
            "cHJvdG8zQS5XaW5DaGVja3VwLlNpZ25hbFRvTm9pc2VSYXRpb0NoZWNrEjoK",
            "D21fQW5pc29tb3JwaGlzbRgMIAEoCzIhLnByb3RvM0EuV2luQ2hlY2t1cC5B",
            "bmlzb21vcnBoaXNtEkAKCm1fVmVyZ2VuY2UYDSABKAsyLC5wcm90bzNBLldp",
            "bkNoZWNrdXAuVmVyZ2VuY2VTZW5zaXRpdml0eUNoZWNrEj4KCW1fQ29udHJh",
            "dBgOIAEoCzIrLnByb3RvM0EuV2luQ2hlY2t1cC5Db250cmF0U2Vuc2l0aXZp",
            "dHlDaGVjaxI1CgdtX0NvbG9yGA8gASgLMiQucHJvdG8zQS5XaW5DaGVja3Vw",
            "LkNvbG9yVmlzaW9uQ2hlY2sSLQoGbV9HYXplGBAgASgLMh0ucHJvdG8zQS5X",
            "aW5DaGVja3VwLkdhemVDaGVjaxI1CgptX1NjYW5uaW5nGBEgASgLMiEucHJv",
            "dG8zQS5XaW5DaGVja3VwLlNjYW5uaW5nQ2hlY2sSPgoIbV9Gb2xsb3cYEiAB",
            "KAsyLC5wcm90bzNBLldpbkNoZWNrdXAuRm9sbG93VGhlSW5zcGVjdGlvbkNo",
            "ZWNrEjoKCW1fUmVhZGluZxgTIAEoCzInLnByb3RvM0EuV2luQ2hlY2t1cC5S",
            "ZWFkaW5nQWJpbGl0eUNoZWNrEjEKBW1fRXllGBQgASgLMiIucHJvdG8zQS5X",
            "aW5DaGVja3VwLkFkanVzdEV5ZUNoZWNrEjAKB21fY2hlY2sYFSABKAsyHy5w",
            "cm90bzNBLldpbkNoZWNrdXAuTm9ybWFsQ2hlY2sSMQoIbV90aXRtdXMYFiAB",
            "KAsyHy5wcm90bzNBLldpbkNoZWNrdXAuVGl0bXVzQ2hlY2sSPQoKbV92aXNh",
            "bHBlchgXIAEoCzIpLnByb3RvM0EuV2luQ2hlY2t1cC5WaXN1YWxQZXJjZXB0",
            "aW9uQ2hlY2sSOQoMbV9tdWx0aXBvaW50GBggASgLMiMucHJvdG8zQS5XaW5D",
            "aGVja3VwLk11bHRpUG9pbnRDaGVjayJQCgpDaGVja1VwU3VjEg4KBnVzZXJp",
            "ZBgBIAEoBRIQCghwZW9wbGVpZBgCIAEoCRISCgpwZW9wbGV0eXBlGAMgASgF",
            "EgwKBG5leHQYBCABKAUiRgoQQ2hlY2tUZW1wbGF0ZVJlcRIOCgZ1c2VyaWQY",
            "ASABKAUSIgoFbWxpc3QYAiABKAsyEy5wcm90bzNBLkNoZWNrLkxpc3QiKAoE",
            "TGlzdBIPCgdjdXJwYWdlGAEgASgFEg8KB3BhZ2Vjb24YAiABKAUiTwoNQ2hl",
            "Y2tUZW1wbGF0ZRIUCgx0ZW1wbGF0ZW5hbWUYASABKAkSEgoKdGVtcGxhdGVp",
            "ZBgCIAEoBRIUCgx0ZW1wbGF0ZXNvcnQYAyABKAUiagoQQ2hlY2tUZW1wbGF0",
            "ZVN1YxIOCgZ1c2VyaWQYASABKAUSEAoIdG90YWxudW0YAiABKAUSNAoObWNo",
            "ZWNrdGVtcGxhdGUYAyADKAsyHC5wcm90bzNBLkNoZWNrLkNoZWNrVGVtcGxh",
            "dGUiOAoSQ2hlY2tUZW1wbGF0ZUlkUmVxEg4KBnVzZXJpZBgBIAEoBRISCgp0",
            "ZW1wbGF0ZWlkGAIgASgFIpQBCg9DaGVja1RlbXBsYXRlSWQSDgoGdXNlcmlk",
            "GAEgASgFEhIKCnRlbXBsYXRlaWQYAiABKAUSEAoIdG90YWxudW0YAyABKAUS",
            "NQoOc3RhcnRjaGVja2l0ZW0YBCADKAsyHS5wcm90bzNBLkNoZWNrLlN0YXJ0",
            "Q2hlY2tJdGVtEhQKDHRlbXBsYXRlbmFtZRgFIAEoCSKIAQoTTmV3Q2hlY2tU",
            "ZW1wbGF0ZVJlcRIOCgZ1c2VyaWQYASABKAUSFAoMdGVtcGxhdGVuYW1lGAIg",
            "ASgJEhQKDHRlbXBsYXRlc29ydBgDIAEoBRI1Cg5zdGFydGNoZWNraXRlbRgE",
            "IAMoCzIdLnByb3RvM0EuQ2hlY2suU3RhcnRDaGVja0l0ZW0ifAoUQ2hlY2tU",
            "ZW1wbGF0ZVNvcnRSZXESDgoGdXNlcmlkGAEgASgFEhIKCnRlbXBsYXRlaWQY",
            "AiABKAUSFAoMdGVtcGxhdGVzb3J0GAMgASgFEhMKC3RlbXBsYXRlaWQxGAQg",
            "ASgFEhUKDXRlbXBsYXRlc29ydDEYBSABKAUi8QgKDlBlb3BsZUNoZWNrQXJn",
            "EiwKBnBlb3BsZRgBIAEoCzIcLnByb3RvM0EuQWNjb3VudC5FbXB0eVJldHVy",
            "bhJAChBtX0JsZW5kRGV0ZWN0aW9uGAIgASgLMiYucHJvdG8zQS5XaW5DaGVj",
            "a0FyZy5CbGVuZERldGVjdGlvbkFyZxJBCgxtX1N0ZXJlb3BzaXMYAyABKAsy",
            "Ky5wcm90bzNBLldpbkNoZWNrQXJnLlN0ZXJlb3BzaXNEZXRlY3Rpb25BcmcS",
            "PwoKbV9WZXJnZW5jZRgEIAEoCzIrLnByb3RvM0EuV2luQ2hlY2tBcmcuU3Rl",
            "cmVvcHNpc0RldGVjdGlvbkFyZxI7CgZtX0dhemUYBSABKAsyKy5wcm90bzNB",
            "LldpbkNoZWNrQXJnLlN0ZXJlb3BzaXNEZXRlY3Rpb25BcmcSOwoGbV9TY2Fu",
            "GAYgASgLMisucHJvdG8zQS5XaW5DaGVja0FyZy5TdGVyZW9wc2lzRGV0ZWN0",
            "aW9uQXJnEjwKB21fRm9sbHcYByABKAsyKy5wcm90bzNBLldpbkNoZWNrQXJn",
            "LlN0ZXJlb3BzaXNEZXRlY3Rpb25BcmcSOwoGbV9SZWFkGAggASgLMisucHJv",
            "dG8zQS5XaW5DaGVja0FyZy5TdGVyZW9wc2lzRGV0ZWN0aW9uQXJnEjwKDG1f",
            "QWRqdXN0bGVmdBgJIAEoCzImLnByb3RvM0EuV2luQ2hlY2tBcmcuQWRqdXN0",
            "RXllQ2hlY2tBcmcSPQoNbV9BZGp1c3RyaWdodBgKIAEoCzImLnByb3RvM0Eu",
            "V2luQ2hlY2tBcmcuQWRqdXN0RXllQ2hlY2tBcmcSPAoMbV9BZGp1c3Rib3Ro",
            "GAsgASgLMiYucHJvdG8zQS5XaW5DaGVja0FyZy5BZGp1c3RFeWVDaGVja0Fy",
            "ZxI9CgltX0NvbnRyYXQYDCABKAsyKi5wcm90bzNBLldpbkNoZWNrQXJnLkNv",
            "bnRyYXRTZW5zaXRpdml0eUFyZxI1CgxtX3Blcm1pc3Npb24YDSABKAsyHy5w",
            "cm90bzNBLkFjY291bnQudXNlclBlcm1pc3Npb24SPgoHbV9Xb3J0aBgOIAEo",
            "CzItLnByb3RvM0EuV2luQ2hlY2tBcmcuQ2hlY2tBcmdXb3J0aEV4YW1pbmF0",
            "aW9uEj8KB21fRXllcG8YDyABKAsyLi5wcm90bzNBLldpbkNoZWNrQXJnLkNo",
            "ZWNrQXJnRXllcG9zRXhhbWluYXRpb24SQAoIbV9UaXRtdXMYECABKAsyLi5w",
            "cm90bzNBLldpbkNoZWNrQXJnLkNoZWNrQXJnVGl0bXVzRXhhbWluYXRpb24S",
            "PQoIbV9WaXN1YWwYESABKAsyKy5wcm90bzNBLldpbkNoZWNrQXJnLlN0ZXJl",
            "b3BzaXNEZXRlY3Rpb25BcmcSQwoHbV9NdWx0aRgSIAEoCzIyLnByb3RvM0Eu",
            "V2luQ2hlY2tBcmcuQ2hlY2tBcmdNdWx0aVBvaW50RXhhbWluYXRpb25iBnBy",
            "b3RvMw=="));
      // Links the bytes with the three dependency descriptors and maps each message to its CLR
      // type, parser and property names. Position in this array becomes the index used by each
      // message's Descriptor getter, so StartCheck must stay first. Each name array must list
      // properties in the same order as the fields in the descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::IxriTro.WinCheckArg.WinCheckArgReflection.Descriptor, global::IxriTro.WinCheckup.WinCheckUpArgReflection.Descriptor, global::IxriTro.Account.AccountProtoReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.StartCheck), global::IxriTro.Check.StartCheck.Parser, new[]{ "Userid", "Peopleid", "Peopletype", "Startcheckitem" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.StartCheckItem), global::IxriTro.Check.StartCheckItem.Parser, new[]{ "Checktype", "IsSelected", "Sort" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.NextCheckArgReq), global::IxriTro.Check.NextCheckArgReq.Parser, new[]{ "Userid", "Peopleid", "Peopletype" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.NextCheckArgSuc), global::IxriTro.Check.NextCheckArgSuc.Parser, new[]{ "Userid", "Peopleid", "Peopletype", "Checktype", "Sort", "Time", "MBlendDetection", "MStereopsis", "MAdjust", "MContrat", "MWorth", "MEyepo", "MTitmus", "MMulti" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.CheckUpReq), global::IxriTro.Check.CheckUpReq.Parser, new[]{ "Userid", "Peopleid", "Peopletype", "Checktype", "State", "Time", "MSimultaneous", "MEyePosition", "MBlendDetection", "MStereopsis", "MSignalToNoiseRatio", "MAnisomorphism", "MVergence", "MContrat", "MColor", "MGaze", "MScanning", "MFollow", "MReading", "MEye", "MCheck", "MTitmus", "MVisalper", "MMultipoint" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.CheckUpSuc), global::IxriTro.Check.CheckUpSuc.Parser, new[]{ "Userid", "Peopleid", "Peopletype", "Next" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.CheckTemplateReq), global::IxriTro.Check.CheckTemplateReq.Parser, new[]{ "Userid", "Mlist" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.List), global::IxriTro.Check.List.Parser, new[]{ "Curpage", "Pagecon" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.CheckTemplate), global::IxriTro.Check.CheckTemplate.Parser, new[]{ "Templatename", "Templateid", "Templatesort" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.CheckTemplateSuc), global::IxriTro.Check.CheckTemplateSuc.Parser, new[]{ "Userid", "Totalnum", "Mchecktemplate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.CheckTemplateIdReq), global::IxriTro.Check.CheckTemplateIdReq.Parser, new[]{ "Userid", "Templateid" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.CheckTemplateId), global::IxriTro.Check.CheckTemplateId.Parser, new[]{ "Userid", "Templateid", "Totalnum", "Startcheckitem", "Templatename" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.NewCheckTemplateReq), global::IxriTro.Check.NewCheckTemplateReq.Parser, new[]{ "Userid", "Templatename", "Templatesort", "Startcheckitem" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.CheckTemplateSortReq), global::IxriTro.Check.CheckTemplateSortReq.Parser, new[]{ "Userid", "Templateid", "Templatesort", "Templateid1", "Templatesort1" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.Check.PeopleCheckArg), global::IxriTro.Check.PeopleCheckArg.Parser, new[]{ "People", "MBlendDetection", "MStereopsis", "MVergence", "MGaze", "MScan", "MFollw", "MRead", "MAdjustleft", "MAdjustright", "MAdjustboth", "MContrat", "MPermission", "MWorth", "MEyepo", "MTitmus", "MVisual", "MMulti" }, null, null, null)
          }));
    }
    #endregion

  }
  #endregion

  #region Messages
  public sealed partial class StartCheck : pb::IMessage<StartCheck> {
    /// <summary>
    /// The factory lambda gives the parser a fresh empty StartCheck for every parse, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<StartCheck> _parser = new pb::MessageParser<StartCheck>(() => new StartCheck());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StartCheck> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches StartCheck's position in the type list registered in the static
      // constructor; reordering that list without updating this index would return another
      // message's descriptor.
      get { return global::IxriTro.Check.CheckProtoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartCheck() {
    }

    /// <summary>
    /// Scalars and the immutable string are copied directly. The repeated list is cloned, so adding
    /// or removing items on the copy leaves the original's list unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartCheck(StartCheck other) : this() {
      userid_ = other.userid_;
      peopleid_ = other.peopleid_;
      peopletype_ = other.peopletype_;
      startcheckitem_ = other.startcheckitem_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartCheck Clone() {
      return new StartCheck(this);
    }

    /// <summary>Field number for the "userid" field.</summary>
    public const int UseridFieldNumber = 1;
    private int userid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Userid {
      get { return userid_; }
      set {
        userid_ = value;
      }
    }

    /// <summary>Field number for the "peopleid" field.</summary>
    public const int PeopleidFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string rather than null, so Length checks elsewhere in the class never
    /// meet a null value.
    /// </summary>
    private string peopleid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Peopleid {
      get { return peopleid_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the empty-string
        // invariant; clear the field with "" instead.
        peopleid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "peopletype" field.</summary>
    public const int PeopletypeFieldNumber = 3;
    private int peopletype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Peopletype {
      get { return peopletype_; }
      set {
        peopletype_ = value;
      }
    }

    /// <summary>Field number for the "startcheckitem" field.</summary>
    public const int StartcheckitemFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field number 5 with wire type 2, which is length-delimited: (5 &lt;&lt; 3) | 2 =
    /// 42. Each item is written and read as a nested message.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Check.StartCheckItem> _repeated_startcheckitem_codec
        = pb::FieldCodec.ForMessage(42, global::IxriTro.Check.StartCheckItem.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change the list's contents but never
    /// replace the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<global::IxriTro.Check.StartCheckItem> startcheckitem_ = new pbc::RepeatedField<global::IxriTro.Check.StartCheckItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::IxriTro.Check.StartCheckItem> Startcheckitem {
      get { return startcheckitem_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StartCheck);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StartCheck other) {
      // A null argument, including a non-StartCheck passed through the object overload, compares
      // unequal instead of throwing.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Userid != other.Userid) return false;
      // String inequality in C# compares by value, so two messages with equal but separate id
      // strings still match.
      if (Peopleid != other.Peopleid) return false;
      if (Peopletype != other.Peopletype) return false;
      // The list comparison goes element by element and uses each item's own Equals, so item order
      // matters.
      if(!startcheckitem_.Equals(other.startcheckitem_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Zero and empty fields are left out of the hash, matching how they are left out of
      // serialization. The list's hash is always mixed in. An empty default message hashes to 1
      // XOR the empty list's hash.
      int hash = 1;
      if (Userid != 0) hash ^= Userid.GetHashCode();
      if (Peopleid.Length != 0) hash ^= Peopleid.GetHashCode();
      if (Peopletype != 0) hash ^= Peopletype.GetHashCode();
      hash ^= startcheckitem_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for logging and debugging; it is not meant for round-tripping data.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in field-number order and omits defaults, so a freshly constructed StartCheck
    /// with an empty list writes zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Userid != 0) {
        // Tag 8 is field 1 with wire type 0, varint: (1 << 3) | 0 = 8.
        output.WriteRawTag(8);
        output.WriteInt32(Userid);
      }
      if (Peopleid.Length != 0) {
        // Tag 18 is field 2 as length-delimited: (2 << 3) | 2 = 18. The string is written as UTF-8
        // with a length prefix.
        output.WriteRawTag(18);
        output.WriteString(Peopleid);
      }
      if (Peopletype != 0) {
        // Tag 24 is field 3 as varint: (3 << 3) | 0 = 24.
        output.WriteRawTag(24);
        output.WriteInt32(Peopletype);
      }
      // Writes nothing for an empty list. Otherwise each item gets its own tag 42 and length
      // prefix.
      startcheckitem_.WriteTo(output, _repeated_startcheckitem_codec);
    }

    /// <summary>
    /// Must skip exactly the same default values as WriteTo. Callers use this size for buffers and
    /// length prefixes, so any mismatch would corrupt the output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Userid != 0) {
        // The leading 1 is the single tag byte, since every tag here is below 128.
        // ComputeInt32Size gives 1 byte for Userid 5 (total 2), but 10 bytes for a negative value
        // such as -1 (total 11), because negatives are sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Userid);
      }
      if (Peopleid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Peopleid);
      }
      if (Peopletype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Peopletype);
      }
      size += startcheckitem_.CalculateSize(_repeated_startcheckitem_codec);
      return size;
    }

    /// <summary>
    /// Overwrites a field only when the other message's value is not zero or empty, so merging
    /// cannot reset a field back to its default. Items are appended, not replaced. Merging null
    /// does nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StartCheck other) {
      if (other == null) {
        return;
      }
      if (other.Userid != 0) {
        Userid = other.Userid;
      }
      if (other.Peopleid.Length != 0) {
        Peopleid = other.Peopleid;
      }
      if (other.Peopletype != 0) {
        Peopletype = other.Peopletype;
      }
      // Merging the same source twice adds its items twice; duplicates are not detected.
      startcheckitem_.Add(other.startcheckitem_);
    }

    /// <summary>
    /// Merges into the current values instead of resetting them first. A scalar that appears more
    /// than once in the input ends with the last value read, and list items accumulate.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a message with no bytes
      // leaves every field unchanged.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags, including any for field 4, are skipped rather than rejected.
            // Input from a sender with extra fields still parses.
            input.SkipLastField();
            break;
          case 8: {
            Userid = input.ReadInt32();
            break;
          }
          case 18: {
            Peopleid = input.ReadString();
            break;
          }
          case 24: {
            Peopletype = input.ReadInt32();
            break;
          }
          case 42: {
            // Reads one length-delimited StartCheckItem per occurrence of tag 42, appending each
            // in the order it arrives.
            startcheckitem_.AddEntriesFrom(input, _repeated_startcheckitem_codec);
            break;
          }
        }
      }
    }

  }

  #endregion
}
