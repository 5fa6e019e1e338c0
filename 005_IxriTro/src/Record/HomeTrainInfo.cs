/*
 * Defines four protobuf message types for a record schema: two flat records of int32 and string
 * fields, a list message that carries a repeated field of HomeTrainInfoList entries beside two int
 * counters, and a request that nests an EmptyReturn and a TrainInfo message. Each type follows the
 * same cycle: CalculateSize predicts the byte count, WriteTo emits the set fields in ascending
 * field-number order, and MergeFrom(CodedInputStream) reads tags back until the input ends. Int
 * fields at 0, strings at "" and null sub-messages count as unset: they are not written, hashed or
 * merged. Descriptor lookups pick a message by position in RecordProtoReflection, so indexes 29 to
 * 32 must match that schema's declaration order.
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
  /// 高铁动车组车次历史记录
  /// </summary>
  public sealed class HomeRHTrainInfo : pb::IMessage<HomeRHTrainInfo> {
    /// <summary>
    /// Shared parser whose factory builds an empty instance; parsing then fills that instance
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<HomeRHTrainInfo> _parser = new pb::MessageParser<HomeRHTrainInfo>(() => new HomeRHTrainInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HomeRHTrainInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 29 in the schema's message list; if the schema's messages are reordered without
      // updating this index, reflection and JSON output would describe a different message.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeRHTrainInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeRHTrainInfo(HomeRHTrainInfo other) : this() {
      // Every field is an int or an immutable string, so a plain field copy fully detaches the
      // clone from other.
      rhSpeed_ = other.rhSpeed_;
      sightingmarktype_ = other.sightingmarktype_;
      fusiontype_ = other.fusiontype_;
      fusiondivide_ = other.fusiondivide_;
      fusionconverge_ = other.fusionconverge_;
      levelpos_ = other.levelpos_;
      verticalpos_ = other.verticalpos_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeRHTrainInfo Clone() {
      return new HomeRHTrainInfo(this);
    }

    /// <summary>Field number for the "rhSpeed" field.</summary>
    public const int RhSpeedFieldNumber = 1;
    /// <summary>
    /// 0 is both the starting value and the unset marker: a 0 is never written to the wire and
    /// never overwrites a value during MergeFrom.
    /// </summary>
    private int rhSpeed_;
    /// <summary>
    /// 动车组类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RhSpeed {
      get { return rhSpeed_; }
      set {
        rhSpeed_ = value;
      }
    }

    /// <summary>Field number for the "sightingmarktype" field.</summary>
    public const int SightingmarktypeFieldNumber = 2;
    private int sightingmarktype_;
    /// <summary>
    /// 标识类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Sightingmarktype {
      get { return sightingmarktype_; }
      set {
        sightingmarktype_ = value;
      }
    }

    /// <summary>Field number for the "fusiontype" field.</summary>
    public const int FusiontypeFieldNumber = 3;
    private int fusiontype_;
    /// <summary>
    /// 是否重联状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Fusiontype {
      get { return fusiontype_; }
      set {
        fusiontype_ = value;
      }
    }

    /// <summary>Field number for the "fusiondivide" field.</summary>
    public const int FusiondivideFieldNumber = 4;
    private int fusiondivide_;
    /// <summary>
    /// 重联分解状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Fusiondivide {
      get { return fusiondivide_; }
      set {
        fusiondivide_ = value;
      }
    }

    /// <summary>Field number for the "fusionconverge" field.</summary>
    public const int FusionconvergeFieldNumber = 5;
    private int fusionconverge_;
    /// <summary>
    /// 重联合并状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Fusionconverge {
      get { return fusionconverge_; }
      set {
        fusionconverge_ = value;
      }
    }

    /// <summary>Field number for the "levelpos" field.</summary>
    public const int LevelposFieldNumber = 6;
    /// <summary>
    /// Starts as "" rather than null, and the setter rejects null, so the Length checks in WriteTo,
    /// CalculateSize and GetHashCode never meet a null string.
    /// </summary>
    private string levelpos_ = "";
    /// <summary>
    /// 水平位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Levelpos {
      get { return levelpos_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule;
        // assign "" to clear the field.
        levelpos_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "verticalpos" field.</summary>
    public const int VerticalposFieldNumber = 7;
    private string verticalpos_ = "";
    /// <summary>
    /// 垂直位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Verticalpos {
      get { return verticalpos_; }
      set {
        verticalpos_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload returns false for null.
      return Equals(other as HomeRHTrainInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HomeRHTrainInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field and stops at the first difference; string != in C# compares
      // contents ordinally, so strings differing only in case are unequal.
      if (RhSpeed != other.RhSpeed) return false;
      if (Sightingmarktype != other.Sightingmarktype) return false;
      if (Fusiontype != other.Fusiontype) return false;
      if (Fusiondivide != other.Fusiondivide) return false;
      if (Fusionconverge != other.Fusionconverge) return false;
      if (Levelpos != other.Levelpos) return false;
      if (Verticalpos != other.Verticalpos) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only set fields, so equal messages always hash alike. Int32 hashes
      // to its own value, so RhSpeed 3 with Fusiontype 5 gives 1^3^5 = 7, the same as RhSpeed 5
      // with Fusiontype 3.
      int hash = 1;
      if (RhSpeed != 0) hash ^= RhSpeed.GetHashCode();
      if (Sightingmarktype != 0) hash ^= Sightingmarktype.GetHashCode();
      if (Fusiontype != 0) hash ^= Fusiontype.GetHashCode();
      if (Fusiondivide != 0) hash ^= Fusiondivide.GetHashCode();
      if (Fusionconverge != 0) hash ^= Fusionconverge.GetHashCode();
      if (Levelpos.Length != 0) hash ^= Levelpos.GetHashCode();
      if (Verticalpos.Length != 0) hash ^= Verticalpos.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON for logs and debugging, through the library's diagnostic
      // formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is (1 << 3) | 0: field 1 with wire type 0, a varint. Skipping 0 means a reader
      // cannot tell an explicit 0 from a field never set.
      if (RhSpeed != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RhSpeed);
      }
      if (Sightingmarktype != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Sightingmarktype);
      }
      if (Fusiontype != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Fusiontype);
      }
      if (Fusiondivide != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Fusiondivide);
      }
      if (Fusionconverge != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Fusionconverge);
      }
      if (Levelpos.Length != 0) {
        // Tag 50 is (6 << 3) | 2: wire type 2, a length-prefixed UTF-8 string; tag 58 for field 7
        // follows the same rule.
        output.WriteRawTag(50);
        output.WriteString(Levelpos);
      }
      if (Verticalpos.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Verticalpos);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each set field costs one tag byte, since field numbers below 16 fit in a one-byte tag,
      // plus its payload. For example, RhSpeed = 300 is a two-byte varint and adds 3, while a
      // negative int32 is sign-extended to a ten-byte varint and adds 11. This must agree with
      // WriteTo, because an enclosing message writes this value as the length prefix.
      int size = 0;
      if (RhSpeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RhSpeed);
      }
      if (Sightingmarktype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Sightingmarktype);
      }
      if (Fusiontype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fusiontype);
      }
      if (Fusiondivide != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fusiondivide);
      }
      if (Fusionconverge != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fusionconverge);
      }
      if (Levelpos.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Levelpos);
      }
      if (Verticalpos.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Verticalpos);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HomeRHTrainInfo other) {
      // A null source does nothing. Only set source fields overwrite this one, so a merge can
      // never reset a field to 0 or ""; assign the property directly to do that.
      if (other == null) {
        return;
      }
      if (other.RhSpeed != 0) {
        RhSpeed = other.RhSpeed;
      }
      if (other.Sightingmarktype != 0) {
        Sightingmarktype = other.Sightingmarktype;
      }
      if (other.Fusiontype != 0) {
        Fusiontype = other.Fusiontype;
      }
      if (other.Fusiondivide != 0) {
        Fusiondivide = other.Fusiondivide;
      }
      if (other.Fusionconverge != 0) {
        Fusionconverge = other.Fusionconverge;
      }
      if (other.Levelpos.Length != 0) {
        Levelpos = other.Levelpos;
      }
      if (other.Verticalpos.Length != 0) {
        Verticalpos = other.Verticalpos;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current nested-message limit, which
      // ends the loop. If a tag appears more than once, each read overwrites the previous one, so
      // the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and discarded, including a known field number sent with
            // another wire type, such as tag 10 for field 1 as a length-prefixed value. No
            // unknown-field set is kept, so these bytes are gone when the message is written
            // again.
            input.SkipLastField();
            break;
          case 8: {
            // ReadInt32 keeps the low 32 bits of the varint, so a negative value written as ten
            // bytes reads back as the same int.
            RhSpeed = input.ReadInt32();
            break;
          }
          case 16: {
            Sightingmarktype = input.ReadInt32();
            break;
          }
          case 24: {
            Fusiontype = input.ReadInt32();
            break;
          }
          case 32: {
            Fusiondivide = input.ReadInt32();
            break;
          }
          case 40: {
            Fusionconverge = input.ReadInt32();
            break;
          }
          case 50: {
            // Goes through the property, so the decoded string also passes the non-null check.
            Levelpos = input.ReadString();
            break;
          }
          case 58: {
            Verticalpos = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 高铁动车组车次历史记录
  /// </summary>
  public sealed class HomeLTSTrainInfo : pb::IMessage<HomeLTSTrainInfo> {
    private static readonly pb::MessageParser<HomeLTSTrainInfo> _parser = new pb::MessageParser<HomeLTSTrainInfo>(() => new HomeLTSTrainInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HomeLTSTrainInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 30 in the same schema message list; it must match this message's place in the
      // schema.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeLTSTrainInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeLTSTrainInfo(HomeLTSTrainInfo other) : this() {
      // Both fields are ints, so this copy shares no state with other.
      sightingmarktype_ = other.sightingmarktype_;
      stere_ = other.stere_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeLTSTrainInfo Clone() {
      return new HomeLTSTrainInfo(this);
    }

    /// <summary>Field number for the "sightingmarktype" field.</summary>
    public const int SightingmarktypeFieldNumber = 1;
    /// <summary>
    /// This is field 1 here, while the same-named property in HomeRHTrainInfo is field 2, so the
    /// two types do not share a wire layout and cannot be parsed as each other.
    /// </summary>
    private int sightingmarktype_;
    /// <summary>
    /// 标识类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Sightingmarktype {
      get { return sightingmarktype_; }
      set {
        sightingmarktype_ = value;
      }
    }

    /// <summary>Field number for the "stere" field.</summary>
    public const int StereFieldNumber = 2;
    private int stere_;
    /// <summary>
    /// 是否动车显示
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Stere {
      get { return stere_; }
      set {
        stere_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HomeLTSTrainInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HomeLTSTrainInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Sightingmarktype != other.Sightingmarktype) return false;
      if (Stere != other.Stere) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Same scheme as above: the hash starts at 1 and XORs in each non-zero field, so
      // Sightingmarktype 2 with Stere 0 hashes to 1^2 = 3.
      int hash = 1;
      if (Sightingmarktype != 0) hash ^= Sightingmarktype.GetHashCode();
      if (Stere != 0) hash ^= Stere.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 8 and 16 are fields 1 and 2 as varints; a message with both fields at 0 serializes to
      // zero bytes.
      if (Sightingmarktype != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Sightingmarktype);
      }
      if (Stere != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Stere);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // For example, Sightingmarktype 1 and Stere 1 each take a tag byte plus a one-byte varint,
      // giving 2 + 2 = 4 bytes.
      int size = 0;
      if (Sightingmarktype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Sightingmarktype);
      }
      if (Stere != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stere);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HomeLTSTrainInfo other) {
      // As in the other types, zeros in the source leave this instance's values untouched.
      if (other == null) {
        return;
      }
      if (other.Sightingmarktype != 0) {
        Sightingmarktype = other.Sightingmarktype;
      }
      if (other.Stere != 0) {
        Stere = other.Stere;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until the input or nested limit is exhausted; tags other than 8 and 16 are skipped
      // without being kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Sightingmarktype = input.ReadInt32();
            break;
          }
          case 16: {
            Stere = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 首页车次信息
  /// </summary>
  public sealed class HomeTrainInfoSuc : pb::IMessage<HomeTrainInfoSuc> {
    private static readonly pb::MessageParser<HomeTrainInfoSuc> _parser = new pb::MessageParser<HomeTrainInfoSuc>(() => new HomeTrainInfoSuc());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HomeTrainInfoSuc> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeTrainInfoSuc() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeTrainInfoSuc(HomeTrainInfoSuc other) : this() {
      // The list is cloned rather than shared. RepeatedField.Clone also clones each message
      // element, so edits to the copy's entries leave the source's entries intact.
      totalnum_ = other.totalnum_;
      mList_ = other.mList_.Clone();
      isclock_ = other.isclock_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeTrainInfoSuc Clone() {
      return new HomeTrainInfoSuc(this);
    }

    /// <summary>Field number for the "totalnum" field.</summary>
    public const int TotalnumFieldNumber = 1;
    /// <summary>
    /// Kept separately from MList; nothing here ties it to MList.Count, so the two values can
    /// disagree.
    /// </summary>
    private int totalnum_;
    /// <summary>
    /// 数据总条数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Totalnum {
      get { return totalnum_; }
      set {
        totalnum_ = value;
      }
    }

    /// <summary>Field number for the "mList" field.</summary>
    public const int MListFieldNumber = 2;
    /// <summary>
    /// Codec for field 2, with tag 18 = (2 &lt;&lt; 3) | 2. Each entry is written as its own
    /// length-prefixed HomeTrainInfoList record, and HomeTrainInfoList.Parser builds each entry on
    /// read.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Record.HomeTrainInfoList> _repeated_mList_codec
        = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.HomeTrainInfoList.Parser);
    /// <summary>
    /// Read-only with no setter, so it is never null and callers add, remove or clear items on this
    /// one instance instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::IxriTro.Record.HomeTrainInfoList> mList_ = new pbc::RepeatedField<global::IxriTro.Record.HomeTrainInfoList>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::IxriTro.Record.HomeTrainInfoList> MList {
      get { return mList_; }
    }

    /// <summary>Field number for the "isclock" field.</summary>
    public const int IsclockFieldNumber = 3;
    private int isclock_;
    /// <summary>
    /// 是否本地时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Isclock {
      get { return isclock_; }
      set {
        isclock_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HomeTrainInfoSuc);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HomeTrainInfoSuc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Totalnum != other.Totalnum) return false;
      // Compares the lists element by element in order, so the same entries in a different order
      // make the messages unequal.
      if(!mList_.Equals(other.mList_)) return false;
      if (Isclock != other.Isclock) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
      // Mixed in even when the list is empty; equal lists produce equal hashes, so this stays
      // consistent with Equals.
      hash ^= mList_.GetHashCode();
      if (Isclock != 0) hash ^= Isclock.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Totalnum != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Totalnum);
      }
      // Writes one tag-18 record per element in list order, placed between fields 1 and 3 to keep
      // field-number order; an empty list writes nothing.
      mList_.WriteTo(output, _repeated_mList_codec);
      if (Isclock != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Isclock);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Totalnum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
      }
      // For each element this adds one tag byte, the length prefix and the element's own
      // CalculateSize.
      size += mList_.CalculateSize(_repeated_mList_codec);
      if (Isclock != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isclock);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HomeTrainInfoSuc other) {
      if (other == null) {
        return;
      }
      if (other.Totalnum != 0) {
        Totalnum = other.Totalnum;
      }
      // Appends the source's entries after the existing ones instead of replacing the list, so
      // merging the same source twice duplicates them. The appended entries are the same objects
      // held by other, so later edits through either message show in both.
      mList_.Add(other.mList_);
      if (other.Isclock != 0) {
        Isclock = other.Isclock;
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
            Totalnum = input.ReadInt32();
            break;
          }
          case 18: {
            // Each tag-18 record parses one element and appends it, so entries accumulate over
            // repeated records and over calls on an instance that already has items.
            mList_.AddEntriesFrom(input, _repeated_mList_codec);
            break;
          }
          case 24: {
            Isclock = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 删除联车车次请求
  /// </summary>
  public sealed class HomeTrainDelReq : pb::IMessage<HomeTrainDelReq> {
    private static readonly pb::MessageParser<HomeTrainDelReq> _parser = new pb::MessageParser<HomeTrainDelReq>(() => new HomeTrainDelReq());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HomeTrainDelReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[32]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeTrainDelReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeTrainDelReq(HomeTrainDelReq other) : this() {
      // Each sub-message is cloned when present and left null when absent, so the copy holds no
      // message instance owned by other.
      People = other.people_ != null ? other.People.Clone() : null;
      psort_ = other.psort_;
      MTraininfo = other.mTraininfo_ != null ? other.MTraininfo.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeTrainDelReq Clone() {
      return new HomeTrainDelReq(this);
    }

    /// <summary>Field number for the "people" field.</summary>
    public const int PeopleFieldNumber = 1;
    /// <summary>
    /// Null means unset: the field is then not written, sized or hashed, and Equals treats two
    /// nulls as equal.
    /// </summary>
    private global::IxriTro.Account.EmptyReturn people_;
    /// <summary>
    /// 用户
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        people_ = value;
      }
    }

    /// <summary>Field number for the "psort" field.</summary>
    public const int PsortFieldNumber = 2;
    private int psort_;
    /// <summary>
    /// 排序
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Psort {
      get { return psort_; }
      set {
        psort_ = value;
      }
    }

    /// <summary>Field number for the "mTraininfo" field.</summary>
    public const int MTraininfoFieldNumber = 3;
    /// <summary>
    /// Follows the same null-as-unset rule as People.
    /// </summary>
    private global::IxriTro.Record.TrainInfo mTraininfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.TrainInfo MTraininfo {
      get { return mTraininfo_; }
      set {
        mTraininfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HomeTrainDelReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HomeTrainDelReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles null on either side and otherwise calls the sub-message's Equals, so
      // a null field and an empty sub-message are unequal.
      if (!object.Equals(People, other.People)) return false;
      if (Psort != other.Psort) return false;
      if (!object.Equals(MTraininfo, other.MTraininfo)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A sub-message's hash is used only when the field is set, which matches Equals treating two
      // nulls as equal.
      if (people_ != null) hash ^= People.GetHashCode();
      if (Psort != 0) hash ^= Psort.GetHashCode();
      if (mTraininfo_ != null) hash ^= MTraininfo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A sub-message that is present but empty is still written, as tag 10 = (1 << 3) | 2
      // followed by a zero length, so its presence survives a round trip.
      if (people_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (Psort != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Psort);
      }
      if (mTraininfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MTraininfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (people_ != null) {
        // ComputeMessageSize counts the length prefix as well as the nested message's bytes; an
        // empty People adds 1 tag byte + 1 length byte = 2.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (Psort != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Psort);
      }
      if (mTraininfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MTraininfo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HomeTrainDelReq other) {
      if (other == null) {
        return;
      }
      // A set source sub-message is merged field by field into this instance's own object, created
      // first if missing. The source's People object itself is never stored here.
      if (other.people_ != null) {
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      if (other.Psort != 0) {
        Psort = other.Psort;
      }
      if (other.mTraininfo_ != null) {
        if (mTraininfo_ == null) {
          mTraininfo_ = new global::IxriTro.Record.TrainInfo();
        }
        MTraininfo.MergeFrom(other.MTraininfo);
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
            // A second tag-10 record merges into the instance created for the first rather than
            // replacing it, which follows the protobuf rule for combining a split nested message.
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes,
            // then returns control to this loop.
            input.ReadMessage(people_);
            break;
          }
          case 16: {
            Psort = input.ReadInt32();
            break;
          }
          case 26: {
            // Same create-then-merge step as People, so repeated tag-26 records combine into one
            // TrainInfo.
            if (mTraininfo_ == null) {
              mTraininfo_ = new global::IxriTro.Record.TrainInfo();
            }
            input.ReadMessage(mTraininfo_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
