/*
 * Defines five protobuf message types for training settings and records, each keeping its values
 * in private fields behind properties. Each type reads and writes the protobuf binary format
 * through WriteTo, CalculateSize and MergeFrom(CodedInputStream), and a static Parser builds fresh
 * instances for decoding. RsSZJTrainInfo and RsSZJTrainInfoReq hold repeated lists of
 * RsSZJTrainInfoList entries, and RsSZJTrainInfoReq also nests an IxriTro.Account.EmptyReturn
 * message as its People field. Zero ints and null messages count as absent everywhere: they are
 * skipped on write, ignored by object merges and left out of hashes. WriteTo and CalculateSize
 * must agree on which fields they include, because the computed size becomes the length prefix
 * when a message is nested.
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
/// RsCjTrainInfo carries four int settings, a spatial and a flicker value for left and right, as
/// varint fields 1 to 4.
/// </summary>
public sealed class RsCjTrainInfo : pb::IMessage<RsCjTrainInfo> {
  /// <summary>
  /// One parser is shared by all callers, and its factory lambda makes a new instance for every
  /// parse, so decoded messages never share state.
  /// </summary>
  private static readonly pb::MessageParser<RsCjTrainInfo> _parser = new pb::MessageParser<RsCjTrainInfo>(() => new RsCjTrainInfo());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RsCjTrainInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 33 is this message's position in the RecordProtoReflection descriptor's message list.
    // It has to follow that order, or reflection and JSON formatting would describe another type.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[33]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsCjTrainInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsCjTrainInfo(RsCjTrainInfo other) : this() {
    // Every field is an int, so this copy is fully independent of the source object.
    lspatialFrequency_ = other.lspatialFrequency_;
    lflickerFrequency_ = other.lflickerFrequency_;
    rspatialFrequency_ = other.rspatialFrequency_;
    rflickerFrequency_ = other.rflickerFrequency_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsCjTrainInfo Clone() {
    return new RsCjTrainInfo(this);
  }

  /// <summary>Field number for the "lspatialFrequency" field.</summary>
  public const int LspatialFrequencyFieldNumber = 1;
  /// <summary>
  /// 0 is both the default and the "not present" value on the wire, so a reader cannot tell an
  /// explicit 0 from an unset field.
  /// </summary>
  private int lspatialFrequency_;
  /// <summary>左空间频率(0-10)</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int LspatialFrequency {
    get { return lspatialFrequency_; }
    // The setter stores any int. The 0-10 range in the summary is not checked, and an out-of-range
    // value is still serialized.
    set {
      lspatialFrequency_ = value;
    }
  }

  /// <summary>Field number for the "lflickerFrequency" field.</summary>
  public const int LflickerFrequencyFieldNumber = 2;
  private int lflickerFrequency_;
  /// <summary>左闪烁频率2-8</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int LflickerFrequency {
    get { return lflickerFrequency_; }
    set {
      lflickerFrequency_ = value;
    }
  }

  /// <summary>Field number for the "rspatialFrequency" field.</summary>
  public const int RspatialFrequencyFieldNumber = 3;
  private int rspatialFrequency_;
  /// <summary>右空间频率(0-10)</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RspatialFrequency {
    get { return rspatialFrequency_; }
    set {
      rspatialFrequency_ = value;
    }
  }

  /// <summary>Field number for the "rflickerFrequency" field.</summary>
  public const int RflickerFrequencyFieldNumber = 4;
  private int rflickerFrequency_;
  /// <summary>右闪烁频率2-8</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RflickerFrequency {
    get { return rflickerFrequency_; }
    set {
      rflickerFrequency_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as cast turns null or any other type into null, which the typed Equals answers with
    // false.
    return Equals(other as RsCjTrainInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RsCjTrainInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared one by one, and the first difference returns false.
    if (LspatialFrequency != other.LspatialFrequency) return false;
    if (LflickerFrequency != other.LflickerFrequency) return false;
    if (RspatialFrequency != other.RspatialFrequency) return false;
    if (RflickerFrequency != other.RflickerFrequency) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each non-zero field. Because an int hashes to itself,
    // LspatialFrequency 3 alone gives 1 ^ 3 = 2, and a default instance gives 1.
    int hash = 1;
    if (LspatialFrequency != 0) hash ^= LspatialFrequency.GetHashCode();
    if (LflickerFrequency != 0) hash ^= LflickerFrequency.GetHashCode();
    if (RspatialFrequency != 0) hash ^= RspatialFrequency.GetHashCode();
    if (RflickerFrequency != 0) hash ^= RflickerFrequency.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // JsonFormatter's diagnostic form is used, so the text shows field values as JSON rather than
    // the binary format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Only non-zero fields are written. Tag 8 is (1 << 3) | 0, meaning field 1 with wire type 0
    // (varint).
    if (LspatialFrequency != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(LspatialFrequency);
    }
    if (LflickerFrequency != 0) {
      // Tags 16, 24 and 32 follow the same rule for fields 2, 3 and 4.
      output.WriteRawTag(16);
      output.WriteInt32(LflickerFrequency);
    }
    if (RspatialFrequency != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(RspatialFrequency);
    }
    if (RflickerFrequency != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(RflickerFrequency);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (LspatialFrequency != 0) {
      // Each present field costs one tag byte plus its varint: 5 takes 1 + 1 = 2 bytes, 300 takes
      // 1 + 2 = 3 bytes, and a negative int takes 1 + 10 = 11. These branches must mirror WriteTo.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LspatialFrequency);
    }
    if (LflickerFrequency != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(LflickerFrequency);
    }
    if (RspatialFrequency != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RspatialFrequency);
    }
    if (RflickerFrequency != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RflickerFrequency);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RsCjTrainInfo other) {
    // Merging from null changes nothing.
    if (other == null) {
      return;
    }
    // Only non-zero values from other overwrite, so a merge can never reset a field to 0. Use the
    // property setter for that.
    if (other.LspatialFrequency != 0) {
      LspatialFrequency = other.LspatialFrequency;
    }
    if (other.LflickerFrequency != 0) {
      LflickerFrequency = other.LflickerFrequency;
    }
    if (other.RspatialFrequency != 0) {
      RspatialFrequency = other.RspatialFrequency;
    }
    if (other.RflickerFrequency != 0) {
      RflickerFrequency = other.RflickerFrequency;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or the current limit, which ends the loop. Fields
    // may arrive in any order, and if one is repeated the last value wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any other tag is skipped and discarded, including a known field number sent with a
          // different wire type. Re-serializing the message therefore drops it.
          input.SkipLastField();
          break;
        case 8: {
          LspatialFrequency = input.ReadInt32();
          break;
        }
        case 16: {
          LflickerFrequency = input.ReadInt32();
          break;
        }
        case 24: {
          RspatialFrequency = input.ReadInt32();
          break;
        }
        case 32: {
          RflickerFrequency = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// RsTSSTrainInfo has the same layout as RsCjTrainInfo: four int varint fields 1 to 4, three of
/// them on/off switches and one a flicker frequency.
/// </summary>
public sealed class RsTSSTrainInfo : pb::IMessage<RsTSSTrainInfo> {
  private static readonly pb::MessageParser<RsTSSTrainInfo> _parser = new pb::MessageParser<RsTSSTrainInfo>(() => new RsTSSTrainInfo());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RsTSSTrainInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 34 in the same descriptor list, one past RsCjTrainInfo.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[34]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsTSSTrainInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsTSSTrainInfo(RsTSSTrainInfo other) : this() {
    // A plain copy of four ints, independent of the source.
    inhibitionarg_ = other.inhibitionarg_;
    isstimulback_ = other.isstimulback_;
    isflash_ = other.isflash_;
    tflickerfrequency_ = other.tflickerfrequency_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsTSSTrainInfo Clone() {
    return new RsTSSTrainInfo(this);
  }

  /// <summary>Field number for the "inhibitionarg" field.</summary>
  public const int InhibitionargFieldNumber = 1;
  /// <summary>
  /// The switch is stored as an int rather than a bool, so any value is kept and written. Only 0 is
  /// left off the wire.
  /// </summary>
  private int inhibitionarg_;
  /// <summary>抑制效应开关(0,关闭；1，打开)； int32</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Inhibitionarg {
    get { return inhibitionarg_; }
    set {
      inhibitionarg_ = value;
    }
  }

  /// <summary>Field number for the "isstimulback" field.</summary>
  public const int IsstimulbackFieldNumber = 2;
  private int isstimulback_;
  /// <summary>回视模块(0,关闭；1，打开)，int32</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Isstimulback {
    get { return isstimulback_; }
    set {
      isstimulback_ = value;
    }
  }

  /// <summary>Field number for the "isflash" field.</summary>
  public const int IsflashFieldNumber = 3;
  private int isflash_;
  /// <summary>字符闪烁(0,关闭；1，打开)，int32</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Isflash {
    get { return isflash_; }
    set {
      isflash_ = value;
    }
  }

  /// <summary>Field number for the "tflickerfrequency" field.</summary>
  public const int TflickerfrequencyFieldNumber = 4;
  /// <summary>
  /// The 2-8 range in the summary is not checked by the setter.
  /// </summary>
  private int tflickerfrequency_;
  /// <summary>闪烁频率1(2-8)</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Tflickerfrequency {
    get { return tflickerfrequency_; }
    set {
      tflickerfrequency_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RsTSSTrainInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RsTSSTrainInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // All four ints must match, so two switch sets that differ in any single field are unequal.
    if (Inhibitionarg != other.Inhibitionarg) return false;
    if (Isstimulback != other.Isstimulback) return false;
    if (Isflash != other.Isflash) return false;
    if (Tflickerfrequency != other.Tflickerfrequency) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // With Isstimulback and Isflash both 1 and the rest 0, the hash is 1 ^ 1 ^ 1 = 1, the same as
    // a default instance. Equals is what tells them apart.
    if (Inhibitionarg != 0) hash ^= Inhibitionarg.GetHashCode();
    if (Isstimulback != 0) hash ^= Isstimulback.GetHashCode();
    if (Isflash != 0) hash ^= Isflash.GetHashCode();
    if (Tflickerfrequency != 0) hash ^= Tflickerfrequency.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // These are the same tags, 8 to 32, that RsCjTrainInfo uses, so the bytes alone do not show
    // which type they are. The reader must already know the type.
    if (Inhibitionarg != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Inhibitionarg);
    }
    if (Isstimulback != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Isstimulback);
    }
    if (Isflash != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Isflash);
    }
    if (Tflickerfrequency != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Tflickerfrequency);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Inhibitionarg != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Inhibitionarg);
    }
    if (Isstimulback != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isstimulback);
    }
    if (Isflash != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isflash);
    }
    if (Tflickerfrequency != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Tflickerfrequency);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RsTSSTrainInfo other) {
    if (other == null) {
      return;
    }
    // Because zeros are ignored, merging an "off" (0) switch from other cannot turn off a switch
    // that is 1 here.
    if (other.Inhibitionarg != 0) {
      Inhibitionarg = other.Inhibitionarg;
    }
    if (other.Isstimulback != 0) {
      Isstimulback = other.Isstimulback;
    }
    if (other.Isflash != 0) {
      Isflash = other.Isflash;
    }
    if (other.Tflickerfrequency != 0) {
      Tflickerfrequency = other.Tflickerfrequency;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and dropped, as in RsCjTrainInfo.
          input.SkipLastField();
          break;
        case 8: {
          Inhibitionarg = input.ReadInt32();
          break;
        }
        case 16: {
          Isstimulback = input.ReadInt32();
          break;
        }
        case 24: {
          Isflash = input.ReadInt32();
          break;
        }
        case 32: {
          Tflickerfrequency = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>训练组标志 响应</summary>
public sealed class RsSZJTrainInfo : pb::IMessage<RsSZJTrainInfo> {
  /// <summary>
  /// RsSZJTrainInfo pairs a total count with a repeated list of RsSZJTrainInfoList entries. Its
  /// parser works like the others.
  /// </summary>
  private static readonly pb::MessageParser<RsSZJTrainInfo> _parser = new pb::MessageParser<RsSZJTrainInfo>(() => new RsSZJTrainInfo());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RsSZJTrainInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 35 in the descriptor list.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[35]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsSZJTrainInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsSZJTrainInfo(RsSZJTrainInfo other) : this() {
    totalszjnum_ = other.totalszjnum_;
    // The list is cloned into a new RepeatedField, so adding or removing entries on the copy
    // leaves the original's list unchanged.
    mszjList_ = other.mszjList_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsSZJTrainInfo Clone() {
    return new RsSZJTrainInfo(this);
  }

  /// <summary>Field number for the "totalszjnum" field.</summary>
  public const int TotalszjnumFieldNumber = 1;
  /// <summary>
  /// Nothing here ties Totalszjnum to the number of entries in MszjList. Callers must keep the two
  /// consistent.
  /// </summary>
  private int totalszjnum_;
  /// <summary>训练总数</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Totalszjnum {
    get { return totalszjnum_; }
    set {
      totalszjnum_ = value;
    }
  }

  /// <summary>Field number for the "mszjList" field.</summary>
  public const int MszjListFieldNumber = 2;
  /// <summary>
  /// Tag 18 is (2 &lt;&lt; 3) | 2, meaning field 2, length-delimited. Each entry is written as its
  /// own tag, a length and its bytes, then decoded with RsSZJTrainInfoList.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::IxriTro.Record.RsSZJTrainInfoList> _repeated_mszjList_codec
      = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.RsSZJTrainInfoList.Parser);
  /// <summary>
  /// The field is readonly and exposed only through a getter, so callers edit the list's contents
  /// but cannot replace the list.
  /// </summary>
  private readonly pbc::RepeatedField<global::IxriTro.Record.RsSZJTrainInfoList> mszjList_ = new pbc::RepeatedField<global::IxriTro.Record.RsSZJTrainInfoList>();
  /// <summary>玩游戏并作答的标识列表500场则包含两场</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::IxriTro.Record.RsSZJTrainInfoList> MszjList {
    get { return mszjList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RsSZJTrainInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RsSZJTrainInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Totalszjnum != other.Totalszjnum) return false;
    // RepeatedField equality compares count and then elements in order, so the same entries in a
    // different order are unequal.
    if(!mszjList_.Equals(other.mszjList_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Totalszjnum != 0) hash ^= Totalszjnum.GetHashCode();
    // The list's hash is always mixed in, even when the list is empty.
    hash ^= mszjList_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Totalszjnum != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Totalszjnum);
    }
    // An empty list writes nothing, and each entry gets its own tag 18. Three entries mean three
    // tag-length-body groups.
    mszjList_.WriteTo(output, _repeated_mszjList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Totalszjnum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalszjnum);
    }
    // The list's size includes each entry's tag byte and length prefix, matching what WriteTo
    // emits.
    size += mszjList_.CalculateSize(_repeated_mszjList_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RsSZJTrainInfo other) {
    if (other == null) {
      return;
    }
    // Totalszjnum follows the same non-zero rule as the other ints.
    if (other.Totalszjnum != 0) {
      Totalszjnum = other.Totalszjnum;
    }
    // Other's entries are appended after the existing ones. Merging the same message twice
    // therefore lists its entries twice.
    mszjList_.Add(other.mszjList_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Totalszjnum = input.ReadInt32();
          break;
        }
        case 18: {
          // Each occurrence of tag 18 appends one entry. Entries spread through the stream are all
          // collected, in arrival order.
          mszjList_.AddEntriesFrom(input, _repeated_mszjList_codec);
          break;
        }
      }
    }
  }

}

/// <summary>训练组标志 请求</summary>
public sealed class RsSZJTrainInfoReq : pb::IMessage<RsSZJTrainInfoReq> {
  /// <summary>
  /// RsSZJTrainInfoReq has the same fields as RsSZJTrainInfo plus a nested People message as field
  /// 3.
  /// </summary>
  private static readonly pb::MessageParser<RsSZJTrainInfoReq> _parser = new pb::MessageParser<RsSZJTrainInfoReq>(() => new RsSZJTrainInfoReq());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RsSZJTrainInfoReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 36 in the descriptor list.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[36]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsSZJTrainInfoReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsSZJTrainInfoReq(RsSZJTrainInfoReq other) : this() {
    totalszjnum_ = other.totalszjnum_;
    mszjList_ = other.mszjList_.Clone();
    // People is cloned when set, and a null People stays null, so the copy does not share that
    // nested object.
    People = other.people_ != null ? other.People.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsSZJTrainInfoReq Clone() {
    return new RsSZJTrainInfoReq(this);
  }

  /// <summary>Field number for the "totalszjnum" field.</summary>
  public const int TotalszjnumFieldNumber = 1;
  private int totalszjnum_;
  /// <summary>训练总数</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Totalszjnum {
    get { return totalszjnum_; }
    set {
      totalszjnum_ = value;
    }
  }

  /// <summary>Field number for the "mszjList" field.</summary>
  public const int MszjListFieldNumber = 2;
  private static readonly pb::FieldCodec<global::IxriTro.Record.RsSZJTrainInfoList> _repeated_mszjList_codec
      = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.RsSZJTrainInfoList.Parser);
  private readonly pbc::RepeatedField<global::IxriTro.Record.RsSZJTrainInfoList> mszjList_ = new pbc::RepeatedField<global::IxriTro.Record.RsSZJTrainInfoList>();
  /// <summary>玩游戏并作答的标识列表500场则包含两场</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::IxriTro.Record.RsSZJTrainInfoList> MszjList {
    get { return mszjList_; }
  }

  /// <summary>Field number for the "people" field.</summary>
  public const int PeopleFieldNumber = 3;
  /// <summary>
  /// A null People means absent. This differs from a present but empty instance, which is still
  /// written.
  /// </summary>
  private global::IxriTro.Account.EmptyReturn people_;
  /// <summary>空</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Account.EmptyReturn People {
    get { return people_; }
    set {
      people_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RsSZJTrainInfoReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RsSZJTrainInfoReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Totalszjnum != other.Totalszjnum) return false;
    if(!mszjList_.Equals(other.mszjList_)) return false;
    // object.Equals handles null on either side: two nulls are equal, and one null against a value
    // is not.
    if (!object.Equals(People, other.People)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (Totalszjnum != 0) hash ^= Totalszjnum.GetHashCode();
    hash ^= mszjList_.GetHashCode();
    // People adds to the hash only when set. A set People always does, even if it has no content.
    if (people_ != null) hash ^= People.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Totalszjnum != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Totalszjnum);
    }
    mszjList_.WriteTo(output, _repeated_mszjList_codec);
    // Tag 26 is (3 << 3) | 2, meaning field 3, length-delimited. It is written whenever the
    // reference is non-null, so the receiver sees People as present even when its body is empty.
    if (people_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(People);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Totalszjnum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalszjnum);
    }
    size += mszjList_.CalculateSize(_repeated_mszjList_codec);
    if (people_ != null) {
      // ComputeMessageSize already includes the length prefix, and the 1 is the tag. A People that
      // encodes to 0 bytes still costs 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RsSZJTrainInfoReq other) {
    if (other == null) {
      return;
    }
    if (other.Totalszjnum != 0) {
      Totalszjnum = other.Totalszjnum;
    }
    mszjList_.Add(other.mszjList_);
    // other's People is merged into the existing People instead of replacing it, with one created
    // first if absent. Anyone holding the old People reference sees the merged data.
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
        case 8: {
          Totalszjnum = input.ReadInt32();
          break;
        }
        case 18: {
          mszjList_.AddEntriesFrom(input, _repeated_mszjList_codec);
          break;
        }
        case 26: {
          // When field 3 appears more than once in the input, every occurrence is merged into the
          // same People instance.
          if (people_ == null) {
            people_ = new global::IxriTro.Account.EmptyReturn();
          }
          // ReadMessage reads the length prefix and limits parsing of People to that many bytes,
          // then continues with this message's remaining tags.
          input.ReadMessage(people_);
          break;
        }
      }
    }
  }

}

/// <summary>训练组标志</summary>
public sealed class RsSZJTrainInfoList : pb::IMessage<RsSZJTrainInfoList> {
  /// <summary>
  /// RsSZJTrainInfoList is a single list entry made of two ints: Gameid as field 1 and Traintime as
  /// field 2.
  /// </summary>
  private static readonly pb::MessageParser<RsSZJTrainInfoList> _parser = new pb::MessageParser<RsSZJTrainInfoList>(() => new RsSZJTrainInfoList());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RsSZJTrainInfoList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 37 in the descriptor list.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[37]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsSZJTrainInfoList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsSZJTrainInfoList(RsSZJTrainInfoList other) : this() {
    // Both fields are ints, so the copy is independent of its source.
    gameid_ = other.gameid_;
    traintime_ = other.traintime_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RsSZJTrainInfoList Clone() {
    return new RsSZJTrainInfoList(this);
  }

  /// <summary>Field number for the "gameid" field.</summary>
  public const int GameidFieldNumber = 1;
  private int gameid_;
  /// <summary>游戏类型 ID</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Gameid {
    // Gameid 0 is not written, so an entry with Gameid 0 decodes the same as one with no Gameid.
    get { return gameid_; }
    set {
      gameid_ = value;
    }
  }

  /// <summary>Field number for the "traintime" field.</summary>
  public const int TraintimeFieldNumber = 2;
  private int traintime_;
  /// <summary>当前局游戏</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Traintime {
    get { return traintime_; }
    set {
      traintime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RsSZJTrainInfoList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RsSZJTrainInfoList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Both ints must match for two entries to be equal. RepeatedField equality in the parent
    // messages relies on this comparison.
    if (Gameid != other.Gameid) return false;
    if (Traintime != other.Traintime) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Gameid 4 with Traintime 4 gives 1 ^ 4 ^ 4 = 1, the same hash as a default entry. Equals is
    // what separates them.
    if (Gameid != 0) hash ^= Gameid.GetHashCode();
    if (Traintime != 0) hash ^= Traintime.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // The tags are 8 and 16, as for the first two fields of the other types. Inside a parent's
    // tag-18 entry they are read only as this type.
    if (Gameid != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Gameid);
    }
    if (Traintime != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Traintime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Gameid != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gameid);
    }
    if (Traintime != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Traintime);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RsSZJTrainInfoList other) {
    if (other == null) {
      return;
    }
    // A zero Gameid or Traintime in other leaves the current value in place.
    if (other.Gameid != 0) {
      Gameid = other.Gameid;
    }
    if (other.Traintime != 0) {
      Traintime = other.Traintime;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop stops at the end of this entry's length-limited bytes, so it cannot read into the
    // next list entry.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and not kept, so they are lost if the entry is written again.
          input.SkipLastField();
          break;
        case 8: {
          Gameid = input.ReadInt32();
          break;
        }
        case 16: {
          Traintime = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
