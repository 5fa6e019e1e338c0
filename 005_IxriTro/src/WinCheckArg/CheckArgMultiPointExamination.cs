/*
 * Defines a protobuf message holding seven int32 fields, together with the members the
 * Google.Protobuf runtime uses to copy, compare, hash, size, write and read it. Each field is
 * encoded as a varint under a one-byte tag equal to its field number shifted left three bits, so
 * the tags run from 8 for field 1 to 56 for field 7. A field left at 0 is neither written nor
 * counted in the size, and MergeFrom never copies it from another instance. CalculateSize and
 * WriteTo must agree field by field, because callers size the buffer before they write into it.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
namespace IxriTro.WinCheckArg {
  public sealed class CheckArgMultiPointExamination : pb::IMessage<CheckArgMultiPointExamination> {
    /// <summary>
    /// The parser builds a fresh empty instance through this factory for each message it parses, so
    /// parsed results never share state.
    /// </summary>
    private static readonly pb::MessageParser<CheckArgMultiPointExamination> _parser = new pb::MessageParser<CheckArgMultiPointExamination>(() => new CheckArgMultiPointExamination());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CheckArgMultiPointExamination> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up entry 8 in the message list of the reflection descriptor, so this class stays
      // tied to whatever message sits at that position.
      get { return global::IxriTro.WinCheckArg.WinCheckArgReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CheckArgMultiPointExamination() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CheckArgMultiPointExamination(CheckArgMultiPointExamination other) : this() {
      // All seven fields are plain ints, so copying them gives a fully independent instance, and
      // Clone relies on this.
      checkDistance_ = other.checkDistance_;
      worseEye_ = other.worseEye_;
      targetStatus_ = other.targetStatus_;
      targetSize_ = other.targetSize_;
      checkMode_ = other.checkMode_;
      worseEyeBlink_ = other.worseEyeBlink_;
      spaceRange_ = other.spaceRange_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CheckArgMultiPointExamination Clone() {
      return new CheckArgMultiPointExamination(this);
    }

    /// <summary>Field number for the "checkDistance" field.</summary>
    public const int CheckDistanceFieldNumber = 1;
    private int checkDistance_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CheckDistance {
      get { return checkDistance_; }
      set {
        checkDistance_ = value;
      }
    }

    /// <summary>Field number for the "worseEye" field.</summary>
    public const int WorseEyeFieldNumber = 2;
    private int worseEye_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WorseEye {
      get { return worseEye_; }
      set {
        worseEye_ = value;
      }
    }

    /// <summary>Field number for the "targetStatus" field.</summary>
    public const int TargetStatusFieldNumber = 3;
    private int targetStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetStatus {
      get { return targetStatus_; }
      set {
        targetStatus_ = value;
      }
    }

    /// <summary>Field number for the "targetSize" field.</summary>
    public const int TargetSizeFieldNumber = 4;
    private int targetSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetSize {
      get { return targetSize_; }
      set {
        targetSize_ = value;
      }
    }

    /// <summary>Field number for the "checkMode" field.</summary>
    public const int CheckModeFieldNumber = 5;
    private int checkMode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CheckMode {
      get { return checkMode_; }
      set {
        checkMode_ = value;
      }
    }

    /// <summary>Field number for the "worseEyeBlink" field.</summary>
    public const int WorseEyeBlinkFieldNumber = 6;
    private int worseEyeBlink_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WorseEyeBlink {
      get { return worseEyeBlink_; }
      set {
        worseEyeBlink_ = value;
      }
    }

    /// <summary>Field number for the "spaceRange" field.</summary>
    public const int SpaceRangeFieldNumber = 7;
    private int spaceRange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SpaceRange {
      get { return spaceRange_; }
      set {
        spaceRange_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null or an object of another type turns into null through the as cast and so compares
      // unequal.
      return Equals(other as CheckArgMultiPointExamination);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CheckArgMultiPointExamination other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality is by value over all seven fields in turn, which keeps it consistent with
      // GetHashCode.
      if (CheckDistance != other.CheckDistance) return false;
      if (WorseEye != other.WorseEye) return false;
      if (TargetStatus != other.TargetStatus) return false;
      if (TargetSize != other.TargetSize) return false;
      if (CheckMode != other.CheckMode) return false;
      if (WorseEyeBlink != other.WorseEyeBlink) return false;
      if (SpaceRange != other.SpaceRange) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // An int hashes to its own value, so this is 1 XORed with every nonzero field. For example,
      // CheckDistance 3 and WorseEye 3 cancel to 1, the same hash as an all-zero message; that is
      // allowed because Equals still tells them apart.
      int hash = 1;
      if (CheckDistance != 0) hash ^= CheckDistance.GetHashCode();
      if (WorseEye != 0) hash ^= WorseEye.GetHashCode();
      if (TargetStatus != 0) hash ^= TargetStatus.GetHashCode();
      if (TargetSize != 0) hash ^= TargetSize.GetHashCode();
      if (CheckMode != 0) hash ^= CheckMode.GetHashCode();
      if (WorseEyeBlink != 0) hash ^= WorseEyeBlink.GetHashCode();
      if (SpaceRange != 0) hash ^= SpaceRange.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero values are skipped because proto3 treats 0 as the default. A reader that sees no tag
      // for a field leaves it at 0, so the round trip gives the same result.
      if (CheckDistance != 0) {
        // Tag 8 is field 1 with wire type 0 (varint); each later tag adds 8 for the next field
        // number.
        output.WriteRawTag(8);
        output.WriteInt32(CheckDistance);
      }
      if (WorseEye != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(WorseEye);
      }
      if (TargetStatus != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TargetStatus);
      }
      if (TargetSize != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TargetSize);
      }
      if (CheckMode != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CheckMode);
      }
      if (WorseEyeBlink != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(WorseEyeBlink);
      }
      if (SpaceRange != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(SpaceRange);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CheckDistance != 0) {
        // The leading 1 is the tag byte, which is enough because every field number here is at
        // most 15. For CheckDistance 5 this adds 1 + 1 = 2 bytes. A negative value such as -1 is
        // sign-extended to a ten-byte varint and adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CheckDistance);
      }
      if (WorseEye != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WorseEye);
      }
      if (TargetStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetStatus);
      }
      if (TargetSize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetSize);
      }
      if (CheckMode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CheckMode);
      }
      if (WorseEyeBlink != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WorseEyeBlink);
      }
      if (SpaceRange != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpaceRange);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CheckArgMultiPointExamination other) {
      // A null source is ignored, so merging null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite, so a merge can never reset a field to 0. For example,
      // merging a source with CheckDistance 0 into a target holding 4 leaves 4 in place.
      if (other.CheckDistance != 0) {
        CheckDistance = other.CheckDistance;
      }
      if (other.WorseEye != 0) {
        WorseEye = other.WorseEye;
      }
      if (other.TargetStatus != 0) {
        TargetStatus = other.TargetStatus;
      }
      if (other.TargetSize != 0) {
        TargetSize = other.TargetSize;
      }
      if (other.CheckMode != 0) {
        CheckMode = other.CheckMode;
      }
      if (other.WorseEyeBlink != 0) {
        WorseEyeBlink = other.WorseEyeBlink;
      }
      if (other.SpaceRange != 0) {
        SpaceRange = other.SpaceRange;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears more
      // than once is overwritten each time, so the last value read is kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped and not kept, so re-serializing drops them. This
            // includes any field number sent with a wire type other than varint, for example tag
            // 10 for field 1.
            input.SkipLastField();
            break;
          case 8: {
            // Values are assigned directly, so an explicit 0 on the wire still replaces the
            // current value, unlike MergeFrom from another instance.
            CheckDistance = input.ReadInt32();
            break;
          }
          case 16: {
            WorseEye = input.ReadInt32();
            break;
          }
          case 24: {
            TargetStatus = input.ReadInt32();
            break;
          }
          case 32: {
            TargetSize = input.ReadInt32();
            break;
          }
          case 40: {
            CheckMode = input.ReadInt32();
            break;
          }
          case 48: {
            WorseEyeBlink = input.ReadInt32();
            break;
          }
          case 56: {
            // Field 7 uses tag 56 (7 shifted left 3 with wire type 0), which matches the tag
            // WriteTo emits for SpaceRange.
            SpaceRange = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
