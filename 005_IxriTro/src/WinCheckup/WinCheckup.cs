/*
 * Defines two message types, VisualPerceptionCheck with nine string fields and MultiPointCheck
 * with seven int fields and four string fields, that turn into and out of the Protocol Buffers
 * wire format through Google.Protobuf. Each type's Parser creates an empty instance and fills it
 * through MergeFrom(CodedInputStream), which matches each incoming tag to a field. WriteTo and
 * CalculateSize walk the same fields in ascending field-number order and skip every field left at
 * its default (empty string or zero), so the two must stay in step. Clone, Equals, GetHashCode and
 * MergeFrom(other) all work over that same field list, so a field added to one must be added to
 * each.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.WinCheckup {

  /// <summary>
  /// 视知觉测试
  /// </summary>
  public sealed class VisualPerceptionCheck : pb::IMessage<VisualPerceptionCheck> {
    /// <summary>
    /// The factory lambda gives the shared parser a fresh, all-default instance for every parse, so
    /// parsed messages never share state with each other.
    /// </summary>
    private static readonly pb::MessageParser<VisualPerceptionCheck> _parser = new pb::MessageParser<VisualPerceptionCheck>(() => new VisualPerceptionCheck());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VisualPerceptionCheck> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Picks entry 16 of the file descriptor's message list, so this index only holds while the
      // message order in that descriptor stays the same.
      get { return global::IxriTro.WinCheckup.WinCheckUpArgReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VisualPerceptionCheck() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VisualPerceptionCheck(VisualPerceptionCheck other) : this() {
      // Copies every field across; because C# strings are immutable, sharing the same string
      // references between the two instances is enough.
      dis_ = other.dis_;
      men_ = other.men_;
      spa_ = other.spa_;
      con_ = other.con_;
      seq_ = other.seq_;
      fgr_ = other.fgr_;
      clo_ = other.clo_;
      sum_ = other.sum_;
      visualSug_ = other.visualSug_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VisualPerceptionCheck Clone() {
      // Relies on the copy constructor, so a field left out of that constructor would also come
      // back at its default in every clone.
      return new VisualPerceptionCheck(this);
    }

    /// <summary>Field number for the "dis" field.</summary>
    public const int DisFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, which is also the proto3 default; an empty value is treated as
    /// "unset" and is never written to the wire.
    /// </summary>
    private string dis_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Dis {
      get { return dis_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps every string field
        // non-null so the Length checks elsewhere never hit a null reference; the same guard sits
        // on each string setter below.
        dis_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "men" field.</summary>
    public const int MenFieldNumber = 2;
    private string men_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Men {
      get { return men_; }
      set {
        men_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "spa" field.</summary>
    public const int SpaFieldNumber = 3;
    private string spa_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Spa {
      get { return spa_; }
      set {
        spa_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "con" field.</summary>
    public const int ConFieldNumber = 4;
    private string con_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Con {
      get { return con_; }
      set {
        con_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "seq" field.</summary>
    public const int SeqFieldNumber = 5;
    private string seq_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Seq {
      get { return seq_; }
      set {
        seq_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "fgr" field.</summary>
    public const int FgrFieldNumber = 6;
    private string fgr_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Fgr {
      get { return fgr_; }
      set {
        fgr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "clo" field.</summary>
    public const int CloFieldNumber = 7;
    private string clo_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Clo {
      get { return clo_; }
      set {
        clo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sum" field.</summary>
    public const int SumFieldNumber = 8;
    private string sum_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Sum {
      get { return sum_; }
      set {
        sum_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "visualSug" field.</summary>
    public const int VisualSugFieldNumber = 9;
    /// <summary>
    /// Like the other eight strings, this one is compared, hashed, written and merged only through
    /// its property, so it cannot become null.
    /// </summary>
    private string visualSug_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string VisualSug {
      get { return visualSug_; }
      set {
        visualSug_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The "as" cast gives null for any object of another type, and the typed overload then
      // returns false for it.
      return Equals(other as VisualPerceptionCheck);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VisualPerceptionCheck other) {
      // The null check comes first so that comparing with null returns false instead of throwing
      // when the other object's fields are read.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Field values are compared with string !=, which compares by content; two separate
      // instances holding the same texts are therefore equal.
      if (Dis != other.Dis) return false;
      if (Men != other.Men) return false;
      if (Spa != other.Spa) return false;
      if (Con != other.Con) return false;
      if (Seq != other.Seq) return false;
      if (Fgr != other.Fgr) return false;
      if (Clo != other.Clo) return false;
      if (Sum != other.Sum) return false;
      if (VisualSug != other.VisualSug) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-empty field, so fields at their default leave
      // the hash unchanged, as they also leave Equals unaffected.
      int hash = 1;
      if (Dis.Length != 0) hash ^= Dis.GetHashCode();
      if (Men.Length != 0) hash ^= Men.GetHashCode();
      if (Spa.Length != 0) hash ^= Spa.GetHashCode();
      if (Con.Length != 0) hash ^= Con.GetHashCode();
      if (Seq.Length != 0) hash ^= Seq.GetHashCode();
      if (Fgr.Length != 0) hash ^= Fgr.GetHashCode();
      if (Clo.Length != 0) hash ^= Clo.GetHashCode();
      if (Sum.Length != 0) hash ^= Sum.GetHashCode();
      if (VisualSug.Length != 0) hash ^= VisualSug.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging, not as the binary wire form that
      // WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is (field 1 << 3) | wire type 2 (length-delimited), for example: 1*8 + 2 = 10; the
      // string follows as a length prefix plus its UTF-8 bytes.
      if (Dis.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Dis);
      }
      if (Men.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Men);
      }
      if (Spa.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Spa);
      }
      if (Con.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Con);
      }
      if (Seq.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Seq);
      }
      if (Fgr.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Fgr);
      }
      if (Clo.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Clo);
      }
      if (Sum.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Sum);
      }
      // Tag 74 comes from field 9: 9*8 + 2 = 74. Every field number here is below 16, so each tag
      // fits in the single byte that CalculateSize counts.
      if (VisualSug.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(VisualSug);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must total exactly the bytes WriteTo emits, covering the same fields under the same
      // non-empty conditions, because callers size buffers from this value.
      int size = 0;
      if (Dis.Length != 0) {
        // Adds one tag byte plus the length prefix and UTF-8 bytes; for Dis = "ab" that is 1 + (1
        // + 2) = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Dis);
      }
      if (Men.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Men);
      }
      if (Spa.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Spa);
      }
      if (Con.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Con);
      }
      if (Seq.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Seq);
      }
      if (Fgr.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Fgr);
      }
      if (Clo.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Clo);
      }
      if (Sum.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Sum);
      }
      if (VisualSug.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VisualSug);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VisualPerceptionCheck other) {
      // A null source is a no-op, so merging null leaves every field unchanged.
      if (other == null) {
        return;
      }
      // Only non-empty strings are copied, so a merge can fill in or overwrite a field but can
      // never reset it back to empty.
      if (other.Dis.Length != 0) {
        Dis = other.Dis;
      }
      if (other.Men.Length != 0) {
        Men = other.Men;
      }
      if (other.Spa.Length != 0) {
        Spa = other.Spa;
      }
      if (other.Con.Length != 0) {
        Con = other.Con;
      }
      if (other.Seq.Length != 0) {
        Seq = other.Seq;
      }
      if (other.Fgr.Length != 0) {
        Fgr = other.Fgr;
      }
      if (other.Clo.Length != 0) {
        Clo = other.Clo;
      }
      if (other.Sum.Length != 0) {
        Sum = other.Sum;
      }
      if (other.VisualSug.Length != 0) {
        VisualSug = other.VisualSug;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is used up, which ends the loop; a field that appears
      // more than once is assigned each time, so its last value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, such as fields this type does not declare, are skipped so that parsing
            // goes on with the next field instead of failing.
            input.SkipLastField();
            break;
          // Tag 10 is field 1 as a length-delimited string; setting it through the Dis property
          // keeps the not-null rule.
          case 10: {
            Dis = input.ReadString();
            break;
          }
          case 18: {
            Men = input.ReadString();
            break;
          }
          case 26: {
            Spa = input.ReadString();
            break;
          }
          case 34: {
            Con = input.ReadString();
            break;
          }
          case 42: {
            Seq = input.ReadString();
            break;
          }
          case 50: {
            Fgr = input.ReadString();
            break;
          }
          case 58: {
            Clo = input.ReadString();
            break;
          }
          case 66: {
            Sum = input.ReadString();
            break;
          }
          // Tag 74 is field 9 (9*8 + 2); a tag with the same field number but another wire type
          // falls to the default branch and is skipped.
          case 74: {
            VisualSug = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// 多点移动，双眼等效后测试，靠近，往侧边移动的倍数
  /// </summary>
  public sealed class MultiPointCheck : pb::IMessage<MultiPointCheck> {
    /// <summary>
    /// Same factory pattern as the first type: each parse starts from a new MultiPointCheck with
    /// every int at 0 and every string empty.
    /// </summary>
    private static readonly pb::MessageParser<MultiPointCheck> _parser = new pb::MessageParser<MultiPointCheck>(() => new MultiPointCheck());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MultiPointCheck> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes entry 17 of the same descriptor's message list, the entry right after the one used
      // by VisualPerceptionCheck, so both indices depend on that order.
      get { return global::IxriTro.WinCheckup.WinCheckUpArgReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MultiPointCheck() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MultiPointCheck(MultiPointCheck other) : this() {
      // Ints are copied by value and strings share immutable references, so changing the copy
      // never alters the source.
      checkDistance_ = other.checkDistance_;
      worseEye_ = other.worseEye_;
      targetStatus_ = other.targetStatus_;
      targetSize_ = other.targetSize_;
      checkMode_ = other.checkMode_;
      worseEyeBlink_ = other.worseEyeBlink_;
      spaceRange_ = other.spaceRange_;
      result_ = other.result_;
      multiSug_ = other.multiSug_;
      rightresult_ = other.rightresult_;
      rightMultiSug_ = other.rightMultiSug_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MultiPointCheck Clone() {
      return new MultiPointCheck(this);
    }

    /// <summary>Field number for the "checkDistance" field.</summary>
    public const int CheckDistanceFieldNumber = 1;
    /// <summary>
    /// The int fields default to 0, which counts as unset: a value of 0 is never written and cannot
    /// be told apart from a field that was never set.
    /// </summary>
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

    /// <summary>Field number for the "result" field.</summary>
    public const int ResultFieldNumber = 8;
    /// <summary>
    /// The string fields of this type follow the same non-null, empty-means-unset rules as those of
    /// the first type.
    /// </summary>
    private string result_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Result {
      get { return result_; }
      set {
        result_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "multiSug" field.</summary>
    public const int MultiSugFieldNumber = 9;
    private string multiSug_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MultiSug {
      get { return multiSug_; }
      set {
        multiSug_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "rightresult" field.</summary>
    public const int RightresultFieldNumber = 10;
    private string rightresult_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Rightresult {
      get { return rightresult_; }
      set {
        rightresult_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "RightMultiSug" field.</summary>
    public const int RightMultiSugFieldNumber = 11;
    private string rightMultiSug_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RightMultiSug {
      get { return rightMultiSug_; }
      set {
        rightMultiSug_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MultiPointCheck);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MultiPointCheck other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CheckDistance != other.CheckDistance) return false;
      if (WorseEye != other.WorseEye) return false;
      if (TargetStatus != other.TargetStatus) return false;
      if (TargetSize != other.TargetSize) return false;
      if (CheckMode != other.CheckMode) return false;
      if (WorseEyeBlink != other.WorseEyeBlink) return false;
      if (SpaceRange != other.SpaceRange) return false;
      if (Result != other.Result) return false;
      if (MultiSug != other.MultiSug) return false;
      if (Rightresult != other.Rightresult) return false;
      if (RightMultiSug != other.RightMultiSug) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (CheckDistance != 0) hash ^= CheckDistance.GetHashCode();
      if (WorseEye != 0) hash ^= WorseEye.GetHashCode();
      if (TargetStatus != 0) hash ^= TargetStatus.GetHashCode();
      if (TargetSize != 0) hash ^= TargetSize.GetHashCode();
      if (CheckMode != 0) hash ^= CheckMode.GetHashCode();
      if (WorseEyeBlink != 0) hash ^= WorseEyeBlink.GetHashCode();
      if (SpaceRange != 0) hash ^= SpaceRange.GetHashCode();
      if (Result.Length != 0) hash ^= Result.GetHashCode();
      if (MultiSug.Length != 0) hash ^= MultiSug.GetHashCode();
      if (Rightresult.Length != 0) hash ^= Rightresult.GetHashCode();
      if (RightMultiSug.Length != 0) hash ^= RightMultiSug.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is (field 1 << 3) | wire type 0 (varint): 1*8 + 0 = 8. The int fields use tags 8 to
      // 56 in steps of 8.
      if (CheckDistance != 0) {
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
      // Tag 66 here is field 8 as a string (8*8 + 2). Within this type it means Result, while in
      // VisualPerceptionCheck the same number means Sum; each type's tags are read only against
      // its own fields.
      if (Result.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Result);
      }
      if (MultiSug.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(MultiSug);
      }
      if (Rightresult.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(Rightresult);
      }
      // Tag 90 comes from field 11: 11*8 + 2 = 90. This is the largest field number, still below
      // 16, so the tag still takes one byte.
      if (RightMultiSug.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(RightMultiSug);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // ComputeInt32Size gives the varint length; for example CheckDistance = 300 needs 2 varint
      // bytes, so 1 + 2 = 3. A negative int is sign-extended to 64 bits and takes 10 bytes plus
      // the tag.
      int size = 0;
      if (CheckDistance != 0) {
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
      if (Result.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Result);
      }
      if (MultiSug.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MultiSug);
      }
      if (Rightresult.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Rightresult);
      }
      if (RightMultiSug.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RightMultiSug);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MultiPointCheck other) {
      if (other == null) {
        return;
      }
      // A zero source value is skipped, so merging can never set an int field back to 0 once it is
      // non-zero.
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
      if (other.Result.Length != 0) {
        Result = other.Result;
      }
      if (other.MultiSug.Length != 0) {
        MultiSug = other.MultiSug;
      }
      if (other.Rightresult.Length != 0) {
        Rightresult = other.Rightresult;
      }
      if (other.RightMultiSug.Length != 0) {
        RightMultiSug = other.RightMultiSug;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; fields may arrive in any order, and each tag is matched on
      // its own.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1 as a varint; ReadInt32 reads it and stores it as a 32-bit int, the
          // same form WriteInt32 produced.
          case 8: {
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
            SpaceRange = input.ReadInt32();
            break;
          }
          // Tag 66 is field 8 as a length-delimited string, read into Result through its setter so
          // the not-null rule is still kept.
          case 66: {
            Result = input.ReadString();
            break;
          }
          case 74: {
            MultiSug = input.ReadString();
            break;
          }
          case 82: {
            Rightresult = input.ReadString();
            break;
          }
          case 90: {
            RightMultiSug = input.ReadString();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
