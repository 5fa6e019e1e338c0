#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.WinCheckup {
  /// <summary>Holder for reflection information generated from WinCheckUpArg.proto</summary>
  public static class WinCheckUpArgReflection {
    #region Descriptor
    /// <summary>File descriptor for WinCheckUpArg.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this static property first forces the static constructor to run, so callers never
      // see the field before it has been assigned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor below and never changed afterwards, so every message
    /// type shares the one descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this once, before the first access to any static member, and blocks other
    /// threads until it finishes. An exception thrown here would make the type unusable for the
    /// rest of the process.
    /// </summary>
    static WinCheckUpArgReflection() {
      // The pieces are joined into one base64 string and decoded into the serialized schema bytes.
      // A malformed string would make FromBase64String throw a FormatException during type
      // initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNXaW5DaGVja1VwQXJnLnByb3RvEhJwcm90bzNBLldpbkNoZWNrdXAikwEK",
            "ElNpbXVsdGFuZW91c1Zpc2lvbhIUCgxTaW11bHRhbmVvdXMYASABKAUSFQoN",
            "U2ltdWx0YW5lb3VzMRgCIAEoBRIVCg1TaW11bHRhbmVvdXMzGAMgASgFEhEK",
            "CXNpbXVsdHN1ZxgEIAEoCRISCgpzaW11bHRzdWcxGAUgASgJEhIKCnNpbXVs",
            "dHN1ZzMYBiABKAkiWQoLRXllUG9zaXRpb24SHQoVaG9yaXpvbnRhbEFuaXNv",
            "bWV0cmljGAEgASgJEhsKE3ZlcnRpY2FsQW5pc29tZXRyaWMYAiABKAkSDgoG",
            "ZXllc3VnGAQgASgJIoQECg5CbGVuZERldGVjdGlvbhIVCg1pbml0aWFsZXll",
            "cG9zGAEgASgFEhgKEGhvcml6b250YWxleWVwb3MYAiABKAkSFgoOdmVydGlj",
            "YWxleWVwb3MYAyABKAkSDwoHcGljdHlwZRgEIAEoBRIMCgRtb2RlGAUgASgF",
            "Eg8KB3BpY3NpemUYBiABKAUSEgoKZnVzaW9ucmF0ZRgHIAEoBRIUCgxTZXBh",
            "cmF0ZUJsdXIYCCABKAkSFQoNU2VwYXJhdGVCcmVhaxgJIAEoCRIXCg9TZXBh",
            "cmF0ZVJlc3RvcmUYCiABKAkSFAoMQ29udmVyZ2VCbHVyGAsgASgJEhUKDUNv",
            "bnZlcmdlQnJlYWsYDCABKAkSFwoPQ29udmVyZ2VSZXN0b3JlGA0gASgJEg8K",
            "B2lzZnV6enkYDiABKAUSEQoJaXNyZXN0b3JlGA8gASgFEhUKDVNlcGFyYXRl",
            "Qmx1cjMYECABKAkSFgoOU2VwYXJhdGVCcmVhazMYESABKAkSGAoQU2VwYXJh",
            "dGVSZXN0b3JlMxgSIAEoCRIVCg1Db252ZXJnZUJsdXIzGBMgASgJEhYKDkNv",
            "bnZlcmdlQnJlYWszGBQgASgJEhgKEENvbnZlcmdlUmVzdG9yZTMYFSABKAkS",
            "EAoIQmxlbmRTdWcYFiABKAkSEQoJQmxlbmRTdWczGBcgASgJIngKE1N0ZXJl",
            "b3BzaXNEZXRlY3Rpb24SDwoHcGljc2l6ZRgBIAEoBRIUCgxTdGVyZW9zY29w",
            "aWMYAiABKAUSFQoNU3RlcmVvc2NvcGljMxgDIAEoBRIQCghTdGVyZVN1ZxgE",
            "IAEoCRIRCglTdGVyZVN1ZzMYBSABKAkiXQoXU2lnbmFsVG9Ob2lzZVJhdGlv",
            "Q2hlY2sSFAoMTW90aW9ucmVzdWx0GAEgASgJEhkKEU1vdGlvbnJlc3VsdHJp",
            "Z2h0GAIgASgJEhEKCVNpZ25hbFN1ZxgDIAEoCSJvCg1Bbmlzb21vcnBoaXNt",
            "Eh0KFWhvcml6b250YWxBbmlzb21ldHJpYxgBIAEoCRIbChN2ZXJ0aWNhbEFu",
            "aXNvbWV0cmljGAIgASgJEg4KBnJlc3VsdBgDIAEoCRISCgpBbmlzb21vU3Vn",
            "GAQgASgJInsKGFZlcmdlbmNlU2Vuc2l0aXZpdHlDaGVjaxIOCgZyZXN1bHQY",
            "ASABKAUSDwoHcGljc2l6ZRgCIAEoBRITCgtwaWNzaXpldHlwZRgDIAEoBRIU",
            "CgxyZWFjdGlvbnRpbWUYBCABKAkSEwoLVmVyZ2VuY2VTdWcYBSABKAkipQEK",
            "F0NvbnRyYXRTZW5zaXRpdml0eUNoZWNrEh8KF0NvbnRyYXN0U2Vuc2l0aXZp",
            "dHlMZWZ0GAEgASgJEiAKGENvbnRyYXN0U2Vuc2l0aXZpdHlSaWdodBgCIAEo",
            "CRIfChdDb250cmFzdFNlbnNpdGl2aXR5Qm90aBgDIAEoCRITCgtDb250cmFz",
            "dFN1ZxgEIAEoCRIRCglyZXN1bHRzdHIYBSABKAkiOQoQQ29sb3JWaXNpb25D",
            "aGVjaxITCgtDb2xvclZpc2lvbhgBIAEoCRIQCghDb2xvclN1ZxgCIAEoCSJk",
            "CglHYXplQ2hlY2sSDgoGcmVzdWx0GAEgASgJEg8KB3BpY3NpemUYAiABKAUS",
            "EwoLcmlnaHRyZXN1bHQYAyABKAkSDwoHR2F6ZVN1ZxgEIAEoCRIQCghHYXpl",
            "UlN1ZxgFIAEoCSKeAQoNU2Nhbm5pbmdDaGVjaxITCgtTbWFsbHJlc3VsdBgB",
            "IAEoCRIUCgxNZWRpdW1yZXN1bHQYAiABKAkSEwoLTGFyZ2VyZXN1bHQYAyAB",
            "KAkSEwoLcmlnaHRyZXN1bHQYBCABKAkSDwoHcGljc2l6ZRgFIAEoBRISCgpj",
            "b3JyZWN0bnVtGAYgASgFEhMKC1NjYW5uaW5nU3VnGAcgASgJIrMBChhGb2xs",
            "b3dUaGVJbnNwZWN0aW9uQ2hlY2sSGAoQSG9yaXpvbnRhbHJlc3VsdBgBIAEo",
            "CRIWCg5WZXJ0aWNhbHJlc3VsdBgCIAEoCRIUCgxSYW5kb21yZXN1bHQYAyAB",
            "KAkSDwoHcGljc2l6ZRgEIAEoBRIMCgRsZWZ0GAUgASgJEg0KBXJpZ2h0GAYg",
            "ASgJEg4KBnJlc3VsdBgHIAEoCRIRCglGb2xsb3dTdWcYCCABKAki/wQKE1Jl",
            "YWRpbmdBYmlsaXR5Q2hlY2sSEwoLRXllbW92ZW1lbnQYASABKAkSFAoMRXll",
            "bW92ZW1lbnQyGAIgASgJEhYKDkV5ZW1vdmVtZW50bnVtGAMgASgFEg8KB3Bp",
            "Y3NpemUYBCABKAUSEgoKUmVhZGluZ1N1ZxgFIAEoCRIUCgxyZWFkaW5nX21v",
            "ZGUYBiABKAUSFwoPcmVhZGluZ19jb250ZW50GAcgASgJEhgKEHVuZGVybGlu",
            "ZV9wb2ludHMYCCABKAkSFwoPZml4YXRpb25fcG9pbnRzGAkgASgJEhUKDWZp",
            "eGF0aW9uX3RpbWUYCiABKAkSGAoQc2FjY2FkZV9kaXN0YW5jZRgLIAEoCRIV",
            "Cg1zYWNjYWRlX2NvdW50GAwgASgFEhgKEHJlZ3Jlc3Npb25fY291bnQYDSAB",
            "KAUSHwoXcHJvbnVuY2lhdGlvbl9zaXR1YXRpb24YDiABKAkSGgoSdG90YWxf",
            "cmVhZGluZ190aW1lGA8gASgCEhgKEHRvdGFsX3dvcmRfY291bnQYECABKAUS",
            "HAoUYXZnX2ZpeGF0aW9uX3RpbWVfbXMYESABKAUSIgoaYXZnX3NhY2NhZGVf",
            "c2hvcnRfZGlzdGFuY2UYEiABKAUSHAoUc2FjY2FkZV9yYXRlX3BlcmNlbnQY",
            "EyABKAUSJAoccmVncmVzc2lvbl9yYXRlX3Blcl81MF93b3JkcxgUIAEoAhIV",
            "Cg1yZWFkaW5nX3NwZWVkGBUgASgCEhgKEG1pc3JlYWRpbmdfY291bnQYFiAB",
            "KAUSGAoQYWNjdXJhY3lfcGVyY2VudBgXIAEoBRIUCgx2b2ljZV9udW1iZXIY",
            "GCABKAki9gEKDkFkanVzdEV5ZUNoZWNrEhIKCmV4YW1wZXJpb2QYASABKAUS",
            "FQoNcG9zY29ycmVjdG51bRgCIAEoBRIVCg1uZWdjb3JyZWN0bnVtGAMgASgF",
            "EhUKDVBvc0F2ZVJlc1RpbWUYBCABKAkSFQoNTmVnQXZlUmVzVGltZRgFIAEo",
            "CRIPCgdwaWNzaXplGAYgASgFEhUKDURpZmZpY3VsdGxlbnMYByABKAUSEQoJ",
            "cG9zbWlycm9yGAggASgFEhEKCW5lZ21pcnJvchgJIAEoBRITCgtwaWNzaXpl",
            "dHlwZRgKIAEoBRIRCglBZGp1c3RTdWcYCyABKAkiYwoLTm9ybWFsQ2hlY2sS",
            "EAoIY29ycmVjdHMYASABKAUSDQoFdG90YWwYAiABKAUSEAoIYWNjdXJhY3kY",
            "AyABKAkSDgoGcmVzdWx0GAQgASgJEhEKCU5vcm1hbFN1ZxgFIAEoCSJNCgtU",
            "aXRtdXNDaGVjaxILCgNmbHkYASABKAkSDgoGYW5pbWFsGAIgASgJEg4KBmNp",
            "cmNsZRgDIAEoCRIRCglUaXRtdXNTdWcYBCABKAkikgEKFVZpc3VhbFBlcmNl",
            "cHRpb25DaGVjaxILCgNkaXMYASABKAkSCwoDbWVuGAIgASgJEgsKA3NwYRgD",
            "IAEoCRILCgNjb24YBCABKAkSCwoDc2VxGAUgASgJEgsKA2ZnchgGIAEoCRIL",
            "CgNjbG8YByABKAkSCwoDc3VtGAggASgJEhEKCVZpc3VhbFN1ZxgJIAEoCSL4",
            "AQoPTXVsdGlQb2ludENoZWNrEhYKDmNoZWNrX2Rpc3RhbmNlGAEgASgFEhEK",
            "CXdvcnNlX2V5ZRgCIAEoBRIVCg10YXJnZXRfc3RhdHVzGAMgASgFEhMKC3Rh",
            "cmdldF9zaXplGAQgASgFEhIKCmNoZWNrX21vZGUYBSABKAUSFwoPd29yc2Vf",
            "ZXllX2JsaW5rGAYgASgFEhMKC3NwYWNlX3JhbmdlGAcgASgFEg4KBnJlc3Vs",
            "dBgIIAEoCRIQCghNdWx0aVN1ZxgJIAEoCRITCgtyaWdodHJlc3VsdBgKIAEo",
            "CRIVCg1yaWdodE11bHRpU3VnGAsgASgJYgZwcm90bzM="));
      // The empty array means the schema imports no other .proto files. The GeneratedClrTypeInfo
      // entries have to follow the same order as the message types in the schema, because each
      // message's Descriptor property picks its entry by index. The name arrays have to match the
      // C# property names so that reflection can find each field accessor. The trailing nulls mean
      // these entries declare no oneofs and no nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.SimultaneousVision), global::IxriTro.WinCheckup.SimultaneousVision.Parser, new[]{ "Simultaneous", "Simultaneous1", "Simultaneous3", "Simultsug", "Simultsug1", "Simultsug3" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.EyePosition), global::IxriTro.WinCheckup.EyePosition.Parser, new[]{ "HorizontalAnisometric", "VerticalAnisometric", "Eyesug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.BlendDetection), global::IxriTro.WinCheckup.BlendDetection.Parser, new[]{ "Initialeyepos", "Horizontaleyepos", "Verticaleyepos", "Pictype", "Mode", "Picsize", "Fusionrate", "SeparateBlur", "SeparateBreak", "SeparateRestore", "ConvergeBlur", "ConvergeBreak", "ConvergeRestore", "Isfuzzy", "Isrestore", "SeparateBlur3", "SeparateBreak3", "SeparateRestore3", "ConvergeBlur3", "ConvergeBreak3", "ConvergeRestore3", "BlendSug", "BlendSug3" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.StereopsisDetection), global::IxriTro.WinCheckup.StereopsisDetection.Parser, new[]{ "Picsize", "Stereoscopic", "Stereoscopic3", "StereSug", "StereSug3" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.SignalToNoiseRatioCheck), global::IxriTro.WinCheckup.SignalToNoiseRatioCheck.Parser, new[]{ "Motionresult", "Motionresultright", "SignalSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.Anisomorphism), global::IxriTro.WinCheckup.Anisomorphism.Parser, new[]{ "HorizontalAnisometric", "VerticalAnisometric", "Result", "AnisomoSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.VergenceSensitivityCheck), global::IxriTro.WinCheckup.VergenceSensitivityCheck.Parser, new[]{ "Result", "Picsize", "Picsizetype", "Reactiontime", "VergenceSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.ContratSensitivityCheck), global::IxriTro.WinCheckup.ContratSensitivityCheck.Parser, new[]{ "ContrastSensitivityLeft", "ContrastSensitivityRight", "ContrastSensitivityBoth", "ContrastSug", "Resultstr" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.ColorVisionCheck), global::IxriTro.WinCheckup.ColorVisionCheck.Parser, new[]{ "ColorVision", "ColorSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.GazeCheck), global::IxriTro.WinCheckup.GazeCheck.Parser, new[]{ "Result", "Picsize", "Rightresult", "GazeSug", "GazeRSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.ScanningCheck), global::IxriTro.WinCheckup.ScanningCheck.Parser, new[]{ "Smallresult", "Mediumresult", "Largeresult", "Rightresult", "Picsize", "Correctnum", "ScanningSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.FollowTheInspectionCheck), global::IxriTro.WinCheckup.FollowTheInspectionCheck.Parser, new[]{ "Horizontalresult", "Verticalresult", "Randomresult", "Picsize", "Left", "Right", "Result", "FollowSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.ReadingAbilityCheck), global::IxriTro.WinCheckup.ReadingAbilityCheck.Parser, new[]{ "Eyemovement", "Eyemovement2", "Eyemovementnum", "Picsize", "ReadingSug", "ReadingMode", "ReadingContent", "UnderlinePoints", "FixationPoints", "FixationTime", "SaccadeDistance", "SaccadeCount", "RegressionCount", "PronunciationSituation", "TotalReadingTime", "TotalWordCount", "AvgFixationTimeMs", "AvgSaccadeShortDistance", "SaccadeRatePercent", "RegressionRatePer50Words", "ReadingSpeed", "MisreadingCount", "AccuracyPercent", "VoiceNumber" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.AdjustEyeCheck), global::IxriTro.WinCheckup.AdjustEyeCheck.Parser, new[]{ "Examperiod", "Poscorrectnum", "Negcorrectnum", "PosAveResTime", "NegAveResTime", "Picsize", "Difficultlens", "Posmirror", "Negmirror", "Picsizetype", "AdjustSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.NormalCheck), global::IxriTro.WinCheckup.NormalCheck.Parser, new[]{ "Corrects", "Total", "Accuracy", "Result", "NormalSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.TitmusCheck), global::IxriTro.WinCheckup.TitmusCheck.Parser, new[]{ "Fly", "Animal", "Circle", "TitmusSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.VisualPerceptionCheck), global::IxriTro.WinCheckup.VisualPerceptionCheck.Parser, new[]{ "Dis", "Men", "Spa", "Con", "Seq", "Fgr", "Clo", "Sum", "VisualSug" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::IxriTro.WinCheckup.MultiPointCheck), global::IxriTro.WinCheckup.MultiPointCheck.Parser, new[]{ "CheckDistance", "WorseEye", "TargetStatus", "TargetSize", "CheckMode", "WorseEyeBlink", "SpaceRange", "Result", "MultiSug", "Rightresult", "RightMultiSug" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// Sealed message type with three int32 fields (numbers 1 to 3) and three string fields (numbers
  /// 4 to 6). It implements IMessage&lt;T&gt;, so the library's generic parse, serialize and JSON
  /// helpers can work with it.
  /// </summary>
  public sealed class SimultaneousVision : pb::IMessage<SimultaneousVision> {
    /// <summary>
    /// The factory lambda creates a fresh, empty instance for each parse, and the parser then fills
    /// it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<SimultaneousVision> _parser = new pb::MessageParser<SimultaneousVision>(() => new SimultaneousVision());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SimultaneousVision> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first GeneratedClrTypeInfo entry registered in the
      // reflection class. If the entries were reordered, this index would point at another
      // message's schema.
      get { return global::IxriTro.WinCheckup.WinCheckUpArgReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface implementation lets code that only holds an IMessage get the same
      // static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimultaneousVision() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimultaneousVision(SimultaneousVision other) : this() {
      // Ints are copied by value. Strings share references, but .NET strings are immutable, so the
      // copy and the source stay independent.
      simultaneous_ = other.simultaneous_;
      simultaneous1_ = other.simultaneous1_;
      simultaneous3_ = other.simultaneous3_;
      simultsug_ = other.simultsug_;
      simultsug1_ = other.simultsug1_;
      simultsug3_ = other.simultsug3_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SimultaneousVision Clone() {
      // Clone is the copy constructor under another name. Changing the clone afterwards leaves
      // this instance untouched.
      return new SimultaneousVision(this);
    }

    /// <summary>Field number for the "Simultaneous" field.</summary>
    public const int SimultaneousFieldNumber = 1;
    /// <summary>
    /// Zero is the proto3 default: at zero this field is never written, is left out of the hash,
    /// and cannot overwrite another message's value in MergeFrom.
    /// </summary>
    private int simultaneous_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Simultaneous {
      get { return simultaneous_; }
      set {
        simultaneous_ = value;
      }
    }

    /// <summary>Field number for the "Simultaneous1" field.</summary>
    public const int Simultaneous1FieldNumber = 2;
    private int simultaneous1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Simultaneous1 {
      get { return simultaneous1_; }
      set {
        simultaneous1_ = value;
      }
    }

    /// <summary>Field number for the "Simultaneous3" field.</summary>
    public const int Simultaneous3FieldNumber = 3;
    private int simultaneous3_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Simultaneous3 {
      get { return simultaneous3_; }
      set {
        simultaneous3_ = value;
      }
    }

    /// <summary>Field number for the "Simultsug" field.</summary>
    public const int SimultsugFieldNumber = 4;
    /// <summary>
    /// Starting at the empty string, and only accepting non-null values through the setter, keeps
    /// the field non-null. The Length checks in WriteTo, CalculateSize, GetHashCode and MergeFrom
    /// rely on that.
    /// </summary>
    private string simultsug_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Simultsug {
      get { return simultsug_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so a field is cleared by assigning ""
        // and not null.
        simultsug_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Simultsug1" field.</summary>
    public const int Simultsug1FieldNumber = 5;
    private string simultsug1_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Simultsug1 {
      get { return simultsug1_; }
      set {
        simultsug1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Simultsug3" field.</summary>
    public const int Simultsug3FieldNumber = 6;
    private string simultsug3_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Simultsug3 {
      get { return simultsug3_; }
      set {
        simultsug3_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns an object of any other type into null, and the typed overload then
      // returns false.
      return Equals(other as SimultaneousVision);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SimultaneousVision other) {
      // A null argument is never equal. The reference check below is only a shortcut for comparing
      // an instance with itself.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one in field-number order, and the first difference returns
      // false. String != is an ordinal value comparison, not a reference check.
      if (Simultaneous != other.Simultaneous) return false;
      if (Simultaneous1 != other.Simultaneous1) return false;
      if (Simultaneous3 != other.Simultaneous3) return false;
      if (Simultsug != other.Simultsug) return false;
      if (Simultsug1 != other.Simultsug1) return false;
      if (Simultsug3 != other.Simultsug3) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1, and each field that differs from its default is XORed in. For
      // example, with only Simultaneous = 3 set, int.GetHashCode returns 3 and the result is 1 ^ 3
      // = 2. Equal messages skip the same fields, so they always get equal hashes.
      int hash = 1;
      if (Simultaneous != 0) hash ^= Simultaneous.GetHashCode();
      if (Simultaneous1 != 0) hash ^= Simultaneous1.GetHashCode();
      if (Simultaneous3 != 0) hash ^= Simultaneous3.GetHashCode();
      if (Simultsug.Length != 0) hash ^= Simultsug.GetHashCode();
      if (Simultsug1.Length != 0) hash ^= Simultsug1.GetHashCode();
      if (Simultsug3.Length != 0) hash ^= Simultsug3.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives JSON text meant for logging and debugging, not a stable interchange format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each raw tag is (field number << 3) | wire type, worked out ahead of time. Field 1 as a
      // varint (wire type 0) gives 1 << 3 | 0 = 8, and fields 2 and 3 give 16 and 24. A field
      // still at zero writes nothing at all.
      if (Simultaneous != 0) {
        output.WriteRawTag(8);
        // WriteInt32 writes a varint. A negative value is sign-extended to 64 bits and so takes
        // ten bytes.
        output.WriteInt32(Simultaneous);
      }
      if (Simultaneous1 != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Simultaneous1);
      }
      if (Simultaneous3 != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Simultaneous3);
      }
      if (Simultsug.Length != 0) {
        // The string fields use wire type 2 (length-delimited): 4 << 3 | 2 = 34, and fields 5 and
        // 6 give 42 and 50. WriteString writes the UTF-8 byte length and then the bytes.
        output.WriteRawTag(34);
        output.WriteString(Simultsug);
      }
      if (Simultsug1.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Simultsug1);
      }
      // Fields are written in ascending field-number order. This method writes into the stream the
      // caller supplies and does not flush it.
      if (Simultsug3.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Simultsug3);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The result must match exactly what WriteTo emits, because callers size their buffers from
      // it. Each tag adds 1 because tags 8 to 50 all fit in a single varint byte.
      int size = 0;
      if (Simultaneous != 0) {
        // Example: Simultaneous = 5 adds 1 + 1 = 2 bytes, while Simultaneous = -1 adds 1 + 10 = 11
        // bytes, because negative int32 values take ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Simultaneous);
      }
      if (Simultaneous1 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Simultaneous1);
      }
      if (Simultaneous3 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Simultaneous3);
      }
      if (Simultsug.Length != 0) {
        // ComputeStringSize counts both the length prefix and the UTF-8 bytes. For example, "ab"
        // adds 1 (tag) + 1 (length) + 2 (bytes) = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Simultsug);
      }
      if (Simultsug1.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Simultsug1);
      }
      if (Simultsug3.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Simultsug3);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SimultaneousVision other) {
      // Merging from null does nothing.
      if (other == null) {
        return;
      }
      // Only values that differ from their defaults overwrite this instance. So a merge can set
      // fields but can never reset one to zero or "", and fields the other message leaves at
      // default keep their current values here.
      if (other.Simultaneous != 0) {
        Simultaneous = other.Simultaneous;
      }
      if (other.Simultaneous1 != 0) {
        Simultaneous1 = other.Simultaneous1;
      }
      if (other.Simultaneous3 != 0) {
        Simultaneous3 = other.Simultaneous3;
      }
      if (other.Simultsug.Length != 0) {
        // The string reference is shared, which is harmless because strings are immutable.
        Simultsug = other.Simultsug;
      }
      if (other.Simultsug1.Length != 0) {
        Simultsug1 = other.Simultsug1;
      }
      if (other.Simultsug3.Length != 0) {
        Simultsug3 = other.Simultsug3;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the current length limit, which ends the
      // loop. Fields are accepted in any order.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field number sent with an unexpected wire type, are
            // skipped and not kept. Writing the message out again therefore drops them.
            input.SkipLastField();
            break;
          // If a field number appears more than once, each read overwrites the previous one, so
          // the last value in the input wins.
          case 8: {
            Simultaneous = input.ReadInt32();
            break;
          }
          case 16: {
            Simultaneous1 = input.ReadInt32();
            break;
          }
          case 24: {
            Simultaneous3 = input.ReadInt32();
            break;
          }
          case 34: {
            // ReadString decodes the length-prefixed UTF-8 bytes and never returns null, so the
            // setter's null check always passes here.
            Simultsug = input.ReadString();
            break;
          }
          case 42: {
            Simultsug1 = input.ReadString();
            break;
          }
          case 50: {
            Simultsug3 = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
