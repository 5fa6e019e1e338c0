/*
 * Defines three protobuf message types for IxriTro.Record: a per-hospital statistics message with
 * a nested EmptyReturn and eleven int32 counters, a single-date item, and a list message that
 * holds repeated items, a total and an EmptyReturn. Each type follows the same cycle. The static
 * Parser creates an empty instance and fills it through MergeFrom(CodedInputStream), which
 * dispatches on wire tags. WriteTo emits the same tags in ascending field-number order, and
 * CalculateSize must produce exactly the byte count WriteTo writes. Zero counters and null nested
 * messages count as absent, so output, size, hashing and message merging all skip them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Record {

#region Messages
/// <summary>
/// 医院充值统计
/// </summary>
public sealed class HosRechargeRecordCountSuc : pb::IMessage<HosRechargeRecordCountSuc> {
  /// <summary>
  /// One parser is shared by all callers. The factory lambda gives each parse a fresh, empty
  /// instance to merge into.
  /// </summary>
  private static readonly pb::MessageParser<HosRechargeRecordCountSuc> _parser = new pb::MessageParser<HosRechargeRecordCountSuc>(() => new HosRechargeRecordCountSuc());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<HosRechargeRecordCountSuc> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 79 is this message's position in RecordProtoReflection's message list.
    // Reflection-based code, including the JsonFormatter used by ToString, reads field metadata
    // through it, so the index must match the schema's message order.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[79]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordCountSuc() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordCountSuc(HosRechargeRecordCountSuc other) : this() {
    // People is deep-copied through Clone, and a null People stays null. The counters are copied
    // by value. A new field needs a line here, or Clone will silently drop it.
    People = other.people_ != null ? other.People.Clone() : null;
    weakcount_ = other.weakcount_;
    doublecount_ = other.doublecount_;
    familycount_ = other.familycount_;
    weakyuncount_ = other.weakyuncount_;
    doubleyuncount_ = other.doubleyuncount_;
    weakcardcount_ = other.weakcardcount_;
    doublecardcount_ = other.doublecardcount_;
    weakrechargecount_ = other.weakrechargecount_;
    doublererechargecount_ = other.doublererechargecount_;
    familyonlinecount_ = other.familyonlinecount_;
    familyofflinecount_ = other.familyofflinecount_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordCountSuc Clone() {
    // Returns an independent copy built by the copy constructor, so later changes to either object
    // do not reach the other.
    return new HosRechargeRecordCountSuc(this);
  }

  /// <summary>Field number for the "people" field.</summary>
  public const int PeopleFieldNumber = 1;
  /// <summary>
  /// A null value means the field is absent. An empty EmptyReturn instance counts as present and is
  /// still written as tag 10 with a zero length.
  /// </summary>
  private global::IxriTro.Account.EmptyReturn people_;
  /// <summary>
  /// 公共返回内容
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Account.EmptyReturn People {
    get { return people_; }
    set {
      people_ = value;
    }
  }

  /// <summary>Field number for the "weakcount" field.</summary>
  public const int WeakcountFieldNumber = 2;
  /// <summary>
  /// As with every int32 counter here, 0 is the default and is never written, so a counter of 0
  /// cannot be told apart from an unset one after a round trip.
  /// </summary>
  private int weakcount_;
  /// <summary>
  /// 当前医院弱电码查询次数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Weakcount {
    get { return weakcount_; }
    set {
      weakcount_ = value;
    }
  }

  /// <summary>Field number for the "doublecount" field.</summary>
  public const int DoublecountFieldNumber = 3;
  private int doublecount_;
  /// <summary>
  /// 当前医院双向码查询次数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Doublecount {
    get { return doublecount_; }
    set {
      doublecount_ = value;
    }
  }

  /// <summary>Field number for the "familycount" field.</summary>
  public const int FamilycountFieldNumber = 4;
  private int familycount_;
  /// <summary>
  /// 当前医院亲属码查询次数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Familycount {
    get { return familycount_; }
    set {
      familycount_ = value;
    }
  }

  /// <summary>Field number for the "weakyuncount" field.</summary>
  public const int WeakyuncountFieldNumber = 5;
  private int weakyuncount_;
  /// <summary>
  /// 当前医院弱电码云端登录次数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Weakyuncount {
    get { return weakyuncount_; }
    set {
      weakyuncount_ = value;
    }
  }

  /// <summary>Field number for the "doubleyuncount" field.</summary>
  public const int DoubleyuncountFieldNumber = 6;
  private int doubleyuncount_;
  /// <summary>
  /// 当前医院双向码云端登录次数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Doubleyuncount {
    get { return doubleyuncount_; }
    set {
      doubleyuncount_ = value;
    }
  }

  /// <summary>Field number for the "weakcardcount" field.</summary>
  public const int WeakcardcountFieldNumber = 7;
  private int weakcardcount_;
  /// <summary>
  /// 当前医院弱电码就诊卡圈存次数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Weakcardcount {
    get { return weakcardcount_; }
    set {
      weakcardcount_ = value;
    }
  }

  /// <summary>Field number for the "doublecardcount" field.</summary>
  public const int DoublecardcountFieldNumber = 8;
  private int doublecardcount_;
  /// <summary>
  /// 当前医院双向码就诊卡圈存次数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Doublecardcount {
    get { return doublecardcount_; }
    set {
      doublecardcount_ = value;
    }
  }

  /// <summary>Field number for the "weakrechargecount" field.</summary>
  public const int WeakrechargecountFieldNumber = 9;
  private int weakrechargecount_;
  /// <summary>
  /// 当前医院弱电码充值次数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Weakrechargecount {
    get { return weakrechargecount_; }
    set {
      weakrechargecount_ = value;
    }
  }

  /// <summary>Field number for the "doublererechargecount" field.</summary>
  public const int DoublererechargecountFieldNumber = 10;
  private int doublererechargecount_;
  /// <summary>
  /// 当前医院双向码充值次数
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Doublererechargecount {
    get { return doublererechargecount_; }
    set {
      doublererechargecount_ = value;
    }
  }

  /// <summary>Field number for the "familyonlinecount" field.</summary>
  public const int FamilyonlinecountFieldNumber = 11;
  private int familyonlinecount_;
  /// <summary>
  /// 线上亲属码自费扫码缴费查询
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Familyonlinecount {
    get { return familyonlinecount_; }
    set {
      familyonlinecount_ = value;
    }
  }

  /// <summary>Field number for the "familyofflinecount" field.</summary>
  public const int FamilyofflinecountFieldNumber = 12;
  private int familyofflinecount_;
  /// <summary>
  /// 线下亲属码自费扫码缴费查询
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Familyofflinecount {
    get { return familyofflinecount_; }
    set {
      familyofflinecount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as HosRechargeRecordCountSuc);
  }

  /// <summary>
  /// People is compared with object.Equals, which handles null on either side and otherwise defers
  /// to EmptyReturn's own equality. After that, each counter is compared, and the first mismatch
  /// returns false.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(HosRechargeRecordCountSuc other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(People, other.People)) return false;
    if (Weakcount != other.Weakcount) return false;
    if (Doublecount != other.Doublecount) return false;
    if (Familycount != other.Familycount) return false;
    if (Weakyuncount != other.Weakyuncount) return false;
    if (Doubleyuncount != other.Doubleyuncount) return false;
    if (Weakcardcount != other.Weakcardcount) return false;
    if (Doublecardcount != other.Doublecardcount) return false;
    if (Weakrechargecount != other.Weakrechargecount) return false;
    if (Doublererechargecount != other.Doublererechargecount) return false;
    if (Familyonlinecount != other.Familyonlinecount) return false;
    if (Familyofflinecount != other.Familyofflinecount) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in the hash of each non-default field. Skipping zeros and
    // nulls keeps it consistent with Equals. Example: Weakcount=5 with everything else zero gives
    // 1^5=4. Because of XOR, equal values cancel: Weakcount=3 and Doublecount=3 give 1^3^3=1.
    int hash = 1;
    if (people_ != null) hash ^= People.GetHashCode();
    if (Weakcount != 0) hash ^= Weakcount.GetHashCode();
    if (Doublecount != 0) hash ^= Doublecount.GetHashCode();
    if (Familycount != 0) hash ^= Familycount.GetHashCode();
    if (Weakyuncount != 0) hash ^= Weakyuncount.GetHashCode();
    if (Doubleyuncount != 0) hash ^= Doubleyuncount.GetHashCode();
    if (Weakcardcount != 0) hash ^= Weakcardcount.GetHashCode();
    if (Doublecardcount != 0) hash ^= Doublecardcount.GetHashCode();
    if (Weakrechargecount != 0) hash ^= Weakrechargecount.GetHashCode();
    if (Doublererechargecount != 0) hash ^= Doublererechargecount.GetHashCode();
    if (Familyonlinecount != 0) hash ^= Familyonlinecount.GetHashCode();
    if (Familyofflinecount != 0) hash ^= Familyofflinecount.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces a JSON rendering for diagnostics, using the descriptor.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each tag byte is (field number << 3) | wire type. Tag 10 is field 1 with wire type 2
    // (length-delimited message). Tag 16 is field 2 with wire type 0 (varint), and tag 96 is field
    // 12 as a varint. The fields are written in ascending field-number order.
    if (people_ != null) {
      output.WriteRawTag(10);
      // WriteMessage writes People's length as a varint and then its body. That length comes from
      // People's own CalculateSize.
      output.WriteMessage(People);
    }
    if (Weakcount != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Weakcount);
    }
    if (Doublecount != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Doublecount);
    }
    if (Familycount != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Familycount);
    }
    if (Weakyuncount != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Weakyuncount);
    }
    if (Doubleyuncount != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Doubleyuncount);
    }
    if (Weakcardcount != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(Weakcardcount);
    }
    if (Doublecardcount != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(Doublecardcount);
    }
    if (Weakrechargecount != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(Weakrechargecount);
    }
    if (Doublererechargecount != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(Doublererechargecount);
    }
    if (Familyonlinecount != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(Familyonlinecount);
    }
    if (Familyofflinecount != 0) {
      output.WriteRawTag(96);
      output.WriteInt32(Familyofflinecount);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Every tag here is below 128, so each present field costs 1 tag byte plus its value size.
    // Example: Weakcount=300 adds 1+2=3 bytes. A negative int32 is encoded as a 10-byte varint, so
    // -1 adds 11 bytes.
    int size = 0;
    if (people_ != null) {
      // ComputeMessageSize counts both People's body and its length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
    }
    if (Weakcount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Weakcount);
    }
    if (Doublecount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Doublecount);
    }
    if (Familycount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Familycount);
    }
    if (Weakyuncount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Weakyuncount);
    }
    if (Doubleyuncount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Doubleyuncount);
    }
    if (Weakcardcount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Weakcardcount);
    }
    if (Doublecardcount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Doublecardcount);
    }
    if (Weakrechargecount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Weakrechargecount);
    }
    if (Doublererechargecount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Doublererechargecount);
    }
    if (Familyonlinecount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Familyonlinecount);
    }
    if (Familyofflinecount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Familyofflinecount);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(HosRechargeRecordCountSuc other) {
    // A null argument leaves this message unchanged.
    if (other == null) {
      return;
    }
    // People is merged into the existing instance rather than replaced, and one is created first
    // if absent. The result is a field-by-field merge of the two nested messages.
    if (other.people_ != null) {
      if (people_ == null) {
        people_ = new global::IxriTro.Account.EmptyReturn();
      }
      People.MergeFrom(other.People);
    }
    // Only non-zero counters in other overwrite this one. A zero in other leaves the current value
    // in place, so merging can never reset a counter to 0.
    if (other.Weakcount != 0) {
      Weakcount = other.Weakcount;
    }
    if (other.Doublecount != 0) {
      Doublecount = other.Doublecount;
    }
    if (other.Familycount != 0) {
      Familycount = other.Familycount;
    }
    if (other.Weakyuncount != 0) {
      Weakyuncount = other.Weakyuncount;
    }
    if (other.Doubleyuncount != 0) {
      Doubleyuncount = other.Doubleyuncount;
    }
    if (other.Weakcardcount != 0) {
      Weakcardcount = other.Weakcardcount;
    }
    if (other.Doublecardcount != 0) {
      Doublecardcount = other.Doublecardcount;
    }
    if (other.Weakrechargecount != 0) {
      Weakrechargecount = other.Weakrechargecount;
    }
    if (other.Doublererechargecount != 0) {
      Doublererechargecount = other.Doublererechargecount;
    }
    if (other.Familyonlinecount != 0) {
      Familyonlinecount = other.Familyonlinecount;
    }
    if (other.Familyofflinecount != 0) {
      Familyofflinecount = other.Familyofflinecount;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
    // nested message, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unrecognized tags are skipped and discarded. They are not kept, so WriteTo will not emit
        // them again.
        default:
          input.SkipLastField();
          break;
        // If tag 10 appears more than once, each occurrence merges into the same People instance
        // instead of replacing it.
        case 10: {
          if (people_ == null) {
            people_ = new global::IxriTro.Account.EmptyReturn();
          }
          input.ReadMessage(people_);
          break;
        }
        case 16: {
          // When a scalar tag repeats, each occurrence overwrites the last, so the final value
          // read wins.
          Weakcount = input.ReadInt32();
          break;
        }
        case 24: {
          Doublecount = input.ReadInt32();
          break;
        }
        case 32: {
          Familycount = input.ReadInt32();
          break;
        }
        case 40: {
          Weakyuncount = input.ReadInt32();
          break;
        }
        case 48: {
          Doubleyuncount = input.ReadInt32();
          break;
        }
        case 56: {
          Weakcardcount = input.ReadInt32();
          break;
        }
        case 64: {
          Doublecardcount = input.ReadInt32();
          break;
        }
        case 72: {
          Weakrechargecount = input.ReadInt32();
          break;
        }
        case 80: {
          Doublererechargecount = input.ReadInt32();
          break;
        }
        case 88: {
          Familyonlinecount = input.ReadInt32();
          break;
        }
        case 96: {
          Familyofflinecount = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// 获取已经搜索过的日程数据
/// </summary>
public sealed class TrainDateItem : pb::IMessage<TrainDateItem> {
  /// <summary>
  /// Shared parser, whose factory produces a fresh TrainDateItem for each parse.
  /// </summary>
  private static readonly pb::MessageParser<TrainDateItem> _parser = new pb::MessageParser<TrainDateItem>(() => new TrainDateItem());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TrainDateItem> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 80 is this message's position in RecordProtoReflection's message list, right after the
    // statistics message.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[80]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TrainDateItem() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TrainDateItem(TrainDateItem other) : this() {
    // The only field is an int, so this copy is complete and independent.
    traindate_ = other.traindate_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TrainDateItem Clone() {
    return new TrainDateItem(this);
  }

  /// <summary>Field number for the "traindate" field.</summary>
  public const int TraindateFieldNumber = 1;
  /// <summary>
  /// Stored as a plain int. A value of 0 counts as unset and is not written.
  /// </summary>
  private int traindate_;
  /// <summary>
  /// 当前已搜索的日程日期
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Traindate {
    get { return traindate_; }
    set {
      traindate_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as TrainDateItem);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TrainDateItem other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Traindate != other.Traindate) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Example: Traindate=7 gives a hash of 1^7=6, and Traindate=0 leaves it at 1.
    if (Traindate != 0) hash ^= Traindate.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Traindate != 0) {
      // Tag 8 is field 1 with wire type 0 (varint).
      output.WriteRawTag(8);
      output.WriteInt32(Traindate);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Traindate != 0) {
      // One tag byte plus the varint size. Example: Traindate=100 takes 1+1=2 bytes, and the whole
      // message is empty when Traindate is 0.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Traindate);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TrainDateItem other) {
    if (other == null) {
      return;
    }
    // A zero in other cannot overwrite a non-zero Traindate here.
    if (other.Traindate != 0) {
      Traindate = other.Traindate;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields are skipped and not retained.
          input.SkipLastField();
          break;
        case 8: {
          Traindate = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// 时间表
/// </summary>
public sealed class TrainDateSuc : pb::IMessage<TrainDateSuc> {
  private static readonly pb::MessageParser<TrainDateSuc> _parser = new pb::MessageParser<TrainDateSuc>(() => new TrainDateSuc());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TrainDateSuc> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[81]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TrainDateSuc() {
  }

  /// <summary>
  /// RepeatedField.Clone clones message elements, so the copy does not share TrainDateItem objects
  /// with the source. People is deep-copied when present.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TrainDateSuc(TrainDateSuc other) : this() {
    mlist_ = other.mlist_.Clone();
    totalnum_ = other.totalnum_;
    People = other.people_ != null ? other.People.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TrainDateSuc Clone() {
    return new TrainDateSuc(this);
  }

  /// <summary>Field number for the "mlist" field.</summary>
  public const int MlistFieldNumber = 1;
  /// <summary>
  /// The codec writes each list element under tag 10 (field 1, length-delimited) and reads each one
  /// back through TrainDateItem.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::IxriTro.Record.TrainDateItem> _repeated_mlist_codec
      = pb::FieldCodec.ForMessage(10, global::IxriTro.Record.TrainDateItem.Parser);
  /// <summary>
  /// The list is readonly and has no setter, so it is never null. Callers change its contents
  /// through Mlist.
  /// </summary>
  private readonly pbc::RepeatedField<global::IxriTro.Record.TrainDateItem> mlist_ = new pbc::RepeatedField<global::IxriTro.Record.TrainDateItem>();
  /// <summary>
  /// 表中已搜素的日程数据
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::IxriTro.Record.TrainDateItem> Mlist {
    get { return mlist_; }
  }

  /// <summary>Field number for the "totalnum" field.</summary>
  public const int TotalnumFieldNumber = 2;
  /// <summary>
  /// Totalnum is stored independently of Mlist.Count, and nothing in this class keeps the two in
  /// step.
  /// </summary>
  private int totalnum_;
  /// <summary>
  /// 一共数量
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Totalnum {
    get { return totalnum_; }
    set {
      totalnum_ = value;
    }
  }

  /// <summary>Field number for the "people" field.</summary>
  public const int PeopleFieldNumber = 3;
  private global::IxriTro.Account.EmptyReturn people_;
  /// <summary>
  /// 公共返回内容
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Account.EmptyReturn People {
    get { return people_; }
    set {
      people_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as TrainDateSuc);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TrainDateSuc other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares elements pairwise in order, so two lists with the same items
    // in a different order are not equal.
    if(!mlist_.Equals(other.mlist_)) return false;
    if (Totalnum != other.Totalnum) return false;
    if (!object.Equals(People, other.People)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // The list's hash is always mixed in, even when the list is empty. This matches Equals, which
    // always compares the lists.
    hash ^= mlist_.GetHashCode();
    if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
    if (people_ != null) hash ^= People.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each element is written as its own tag 10, length prefix and body, and an empty list writes
    // nothing. Example: two items with Traindate=5 and 0 produce 10,2,8,5 followed by 10,0.
    mlist_.WriteTo(output, _repeated_mlist_codec);
    if (Totalnum != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Totalnum);
    }
    if (people_ != null) {
      // Tag 26 is field 3 with wire type 2 (length-delimited message).
      output.WriteRawTag(26);
      output.WriteMessage(People);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // The list's size counts a tag byte, a length prefix and a body for every element, matching
    // what WriteTo emits for the list.
    size += mlist_.CalculateSize(_repeated_mlist_codec);
    if (Totalnum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
    }
    if (people_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TrainDateSuc other) {
    if (other == null) {
      return;
    }
    // Other's items are appended after the existing ones rather than replacing them. Merging a
    // message into a copy of itself therefore doubles the list.
    mlist_.Add(other.mlist_);
    if (other.Totalnum != 0) {
      Totalnum = other.Totalnum;
    }
    if (other.people_ != null) {
      if (people_ == null) {
        people_ = new global::IxriTro.Account.EmptyReturn();
      }
      People.MergeFrom(other.People);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // Each tag 10 read adds one element, parsed with the codec's TrainDateItem parser, so
          // the list order follows the order in the input.
          mlist_.AddEntriesFrom(input, _repeated_mlist_codec);
          break;
        }
        case 16: {
          Totalnum = input.ReadInt32();
          break;
        }
        case 26: {
          // As in the statistics message, a repeated tag 26 merges into one People instance rather
          // than replacing it.
          if (people_ == null) {
            people_ = new global::IxriTro.Account.EmptyReturn();
          }
          input.ReadMessage(people_);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
