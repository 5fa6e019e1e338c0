/*
 * Two protocol buffer message types: JsfkProTrainInfoList holds one optional
 * IxriTro.Account.EmptyReturn and five optional record sub-messages, and JsfkProTrainInfoSuc holds
 * an int32 count and a repeated list of JsfkProTrainInfoList entries. Reading goes through a
 * static Parser into MergeFrom(CodedInputStream), which matches each wire tag to a field. Writing
 * goes through WriteTo, and CalculateSize gives the byte count that a parent message writes as a
 * length prefix before the nested bytes. Each outer list entry is written through the inner type's
 * own WriteTo and CalculateSize, and is read back through that type's Parser via the shared static
 * codec.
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
  /// 动车-月记录人员核对信息
  /// </summary>
  public sealed class JsfkProTrainInfoList : pb::IMessage<JsfkProTrainInfoList> {
    /// <summary>
    /// One parser instance is shared by all callers, and its factory lambda builds a fresh empty
    /// message for each parse, so parsed instances never share field state.
    /// </summary>
    private static readonly pb::MessageParser<JsfkProTrainInfoList> _parser = new pb::MessageParser<JsfkProTrainInfoList>(() => new JsfkProTrainInfoList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<JsfkProTrainInfoList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position in the record reflection descriptor's message
      // list, so this index must stay in step with the order of message types that descriptor
      // declares.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[42]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkProTrainInfoList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkProTrainInfoList(JsfkProTrainInfoList other) : this() {
      // Each present sub-message is given to the new instance through its own Clone call, and an
      // absent one stays null, so presence carries over unchanged; the other five lines follow the
      // same rule.
      People = other.people_ != null ? other.People.Clone() : null;
      MJsfkTrainInfo = other.mJsfkTrainInfo_ != null ? other.MJsfkTrainInfo.Clone() : null;
      MJsfkTjTrainInfo = other.mJsfkTjTrainInfo_ != null ? other.MJsfkTjTrainInfo.Clone() : null;
      MJsfkTssTrainInfo = other.mJsfkTssTrainInfo_ != null ? other.MJsfkTssTrainInfo.Clone() : null;
      MJsfkRhTrainInfo = other.mJsfkRhTrainInfo_ != null ? other.MJsfkRhTrainInfo.Clone() : null;
      MJsfkLtsTrainInfo = other.mJsfkLtsTrainInfo_ != null ? other.MJsfkLtsTrainInfo.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkProTrainInfoList Clone() {
      return new JsfkProTrainInfoList(this);
    }

    /// <summary>Field number for the "people" field.</summary>
    public const int PeopleFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: WriteTo, CalculateSize, GetHashCode and both MergeFrom
    /// overloads test this field for null before using it.
    /// </summary>
    private global::IxriTro.Account.EmptyReturn people_;
    /// <summary>
    /// 人员信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        // The setter accepts null and stores the reference as given, so a caller that keeps the
        // object and changes it later also changes this message.
        people_ = value;
      }
    }

    /// <summary>Field number for the "mJsfkTrainInfo" field.</summary>
    public const int MJsfkTrainInfoFieldNumber = 2;
    /// <summary>
    /// Like the other four record fields below, this is an optional embedded message whose null
    /// value means it is not sent.
    /// </summary>
    private global::IxriTro.Record.JsfkTrainInfo mJsfkTrainInfo_;
    /// <summary>
    /// 动车班前会
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.JsfkTrainInfo MJsfkTrainInfo {
      get { return mJsfkTrainInfo_; }
      set {
        mJsfkTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "mJsfkTjTrainInfo" field.</summary>
    public const int MJsfkTjTrainInfoFieldNumber = 3;
    private global::IxriTro.Record.JsfkTjTrainInfo mJsfkTjTrainInfo_;
    /// <summary>
    /// 动车添乘
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.JsfkTjTrainInfo MJsfkTjTrainInfo {
      get { return mJsfkTjTrainInfo_; }
      set {
        mJsfkTjTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "mJsfkTssTrainInfo" field.</summary>
    public const int MJsfkTssTrainInfoFieldNumber = 4;
    private global::IxriTro.Record.JsfkTssTrainInfo mJsfkTssTrainInfo_;
    /// <summary>
    /// 动车设备检查
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.JsfkTssTrainInfo MJsfkTssTrainInfo {
      get { return mJsfkTssTrainInfo_; }
      set {
        mJsfkTssTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "mJsfkRhTrainInfo" field.</summary>
    public const int MJsfkRhTrainInfoFieldNumber = 5;
    private global::IxriTro.Record.JsfkRhTrainInfo mJsfkRhTrainInfo_;
    /// <summary>
    /// 动车安全预警
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.JsfkRhTrainInfo MJsfkRhTrainInfo {
      get { return mJsfkRhTrainInfo_; }
      set {
        mJsfkRhTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "mJsfkLtsTrainInfo" field.</summary>
    public const int MJsfkLtsTrainInfoFieldNumber = 6;
    private global::IxriTro.Record.JsfkLtsTrainInfo mJsfkLtsTrainInfo_;
    /// <summary>
    /// 动车落后项目信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.JsfkLtsTrainInfo MJsfkLtsTrainInfo {
      get { return mJsfkLtsTrainInfo_; }
      set {
        mJsfkLtsTrainInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as JsfkProTrainInfoList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(JsfkProTrainInfoList other) {
      // A null argument, including one produced by the failed cast in Equals(object), compares as
      // unequal rather than throwing.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise calls the sub-message's Equals, so
      // an absent field matches only another absent field.
      if (!object.Equals(People, other.People)) return false;
      if (!object.Equals(MJsfkTrainInfo, other.MJsfkTrainInfo)) return false;
      if (!object.Equals(MJsfkTjTrainInfo, other.MJsfkTjTrainInfo)) return false;
      if (!object.Equals(MJsfkTssTrainInfo, other.MJsfkTssTrainInfo)) return false;
      if (!object.Equals(MJsfkRhTrainInfo, other.MJsfkRhTrainInfo)) return false;
      if (!object.Equals(MJsfkLtsTrainInfo, other.MJsfkLtsTrainInfo)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR keeps the hash independent of field order, and skipping null fields means an absent
      // field leaves the hash unchanged, which matches Equals treating two nulls as equal.
      int hash = 1;
      if (people_ != null) hash ^= People.GetHashCode();
      if (mJsfkTrainInfo_ != null) hash ^= MJsfkTrainInfo.GetHashCode();
      if (mJsfkTjTrainInfo_ != null) hash ^= MJsfkTjTrainInfo.GetHashCode();
      if (mJsfkTssTrainInfo_ != null) hash ^= MJsfkTssTrainInfo.GetHashCode();
      if (mJsfkRhTrainInfo_ != null) hash ^= MJsfkRhTrainInfo.GetHashCode();
      if (mJsfkLtsTrainInfo_ != null) hash ^= MJsfkLtsTrainInfo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, and null fields are skipped entirely,
      // so an empty message serializes to zero bytes.
      if (people_ != null) {
        // Tag 10 is field number 1 shifted left by 3 with wire type 2 (length-delimited), that is
        // (1 << 3) | 2; tags 18, 26, 34, 42 and 50 below give fields 2 to 6 the same way.
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (mJsfkTrainInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(MJsfkTrainInfo);
      }
      if (mJsfkTjTrainInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MJsfkTjTrainInfo);
      }
      if (mJsfkTssTrainInfo_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(MJsfkTssTrainInfo);
      }
      if (mJsfkRhTrainInfo_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(MJsfkRhTrainInfo);
      }
      if (mJsfkLtsTrainInfo_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(MJsfkLtsTrainInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (people_ != null) {
        // Each field costs one tag byte, since field numbers below 16 fit in a one-byte tag, plus
        // ComputeMessageSize, which counts the length prefix and the body: a 5-byte sub-message
        // adds 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (mJsfkTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MJsfkTrainInfo);
      }
      if (mJsfkTjTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MJsfkTjTrainInfo);
      }
      if (mJsfkTssTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MJsfkTssTrainInfo);
      }
      if (mJsfkRhTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MJsfkRhTrainInfo);
      }
      if (mJsfkLtsTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MJsfkLtsTrainInfo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(JsfkProTrainInfoList other) {
      // Merging a null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.people_ != null) {
        // A missing target sub-message is created empty first, so the source's fields are merged
        // into it recursively instead of replacing any existing sub-message reference.
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        // The target keeps its own instance, not the source's reference, so later changes to the
        // source do not reach this message.
        People.MergeFrom(other.People);
      }
      if (other.mJsfkTrainInfo_ != null) {
        if (mJsfkTrainInfo_ == null) {
          mJsfkTrainInfo_ = new global::IxriTro.Record.JsfkTrainInfo();
        }
        MJsfkTrainInfo.MergeFrom(other.MJsfkTrainInfo);
      }
      if (other.mJsfkTjTrainInfo_ != null) {
        if (mJsfkTjTrainInfo_ == null) {
          mJsfkTjTrainInfo_ = new global::IxriTro.Record.JsfkTjTrainInfo();
        }
        MJsfkTjTrainInfo.MergeFrom(other.MJsfkTjTrainInfo);
      }
      if (other.mJsfkTssTrainInfo_ != null) {
        if (mJsfkTssTrainInfo_ == null) {
          mJsfkTssTrainInfo_ = new global::IxriTro.Record.JsfkTssTrainInfo();
        }
        MJsfkTssTrainInfo.MergeFrom(other.MJsfkTssTrainInfo);
      }
      if (other.mJsfkRhTrainInfo_ != null) {
        if (mJsfkRhTrainInfo_ == null) {
          mJsfkRhTrainInfo_ = new global::IxriTro.Record.JsfkRhTrainInfo();
        }
        MJsfkRhTrainInfo.MergeFrom(other.MJsfkRhTrainInfo);
      }
      if (other.mJsfkLtsTrainInfo_ != null) {
        if (mJsfkLtsTrainInfo_ == null) {
          mJsfkLtsTrainInfo_ = new global::IxriTro.Record.JsfkLtsTrainInfo();
        }
        MJsfkLtsTrainInfo.MergeFrom(other.MJsfkLtsTrainInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the current input or length-limited nested block, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field number sent with an unexpected wire type, are
            // skipped rather than rejected, so data with extra fields still parses.
            input.SkipLastField();
            break;
          case 10: {
            // If the same field appears more than once in the input, later occurrences merge into
            // the instance created by the first one rather than replacing it.
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            input.ReadMessage(people_);
            break;
          }
          case 18: {
            if (mJsfkTrainInfo_ == null) {
              mJsfkTrainInfo_ = new global::IxriTro.Record.JsfkTrainInfo();
            }
            input.ReadMessage(mJsfkTrainInfo_);
            break;
          }
          case 26: {
            if (mJsfkTjTrainInfo_ == null) {
              mJsfkTjTrainInfo_ = new global::IxriTro.Record.JsfkTjTrainInfo();
            }
            input.ReadMessage(mJsfkTjTrainInfo_);
            break;
          }
          case 34: {
            if (mJsfkTssTrainInfo_ == null) {
              mJsfkTssTrainInfo_ = new global::IxriTro.Record.JsfkTssTrainInfo();
            }
            input.ReadMessage(mJsfkTssTrainInfo_);
            break;
          }
          case 42: {
            if (mJsfkRhTrainInfo_ == null) {
              mJsfkRhTrainInfo_ = new global::IxriTro.Record.JsfkRhTrainInfo();
            }
            input.ReadMessage(mJsfkRhTrainInfo_);
            break;
          }
          case 50: {
            if (mJsfkLtsTrainInfo_ == null) {
              mJsfkLtsTrainInfo_ = new global::IxriTro.Record.JsfkLtsTrainInfo();
            }
            input.ReadMessage(mJsfkLtsTrainInfo_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 动车-月记录核对信息列表
  /// </summary>
  public sealed class JsfkProTrainInfoSuc : pb::IMessage<JsfkProTrainInfoSuc> {
    /// <summary>
    /// As with the other type, each parse through this shared parser starts from a new empty
    /// instance.
    /// </summary>
    private static readonly pb::MessageParser<JsfkProTrainInfoSuc> _parser = new pb::MessageParser<JsfkProTrainInfoSuc>(() => new JsfkProTrainInfoSuc());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<JsfkProTrainInfoSuc> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[43]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkProTrainInfoSuc() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkProTrainInfoSuc(JsfkProTrainInfoSuc other) : this() {
      // The count is a value copy, and the list gets its own container through
      // RepeatedField.Clone, so adding to or removing from one list does not affect the other.
      totalnum_ = other.totalnum_;
      mList_ = other.mList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkProTrainInfoSuc Clone() {
      return new JsfkProTrainInfoSuc(this);
    }

    /// <summary>Field number for the "totalnum" field.</summary>
    public const int TotalnumFieldNumber = 1;
    /// <summary>
    /// Zero is the default, and a zero count is neither written nor hashed, so a count of 0 and an
    /// unset count cannot be told apart on the wire.
    /// </summary>
    private int totalnum_;
    /// <summary>
    /// 总数量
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
    /// The codec writes and expects tag 18 (field 2, length-delimited) for every list entry and
    /// parses each entry with JsfkProTrainInfoList.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Record.JsfkProTrainInfoList> _repeated_mList_codec
        = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.JsfkProTrainInfoList.Parser);
    /// <summary>
    /// The list is readonly and has no property setter, so callers change its contents in place
    /// through MList rather than assigning a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::IxriTro.Record.JsfkProTrainInfoList> mList_ = new pbc::RepeatedField<global::IxriTro.Record.JsfkProTrainInfoList>();
    /// <summary>
    /// 信息集合
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::IxriTro.Record.JsfkProTrainInfoList> MList {
      get { return mList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as JsfkProTrainInfoSuc);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(JsfkProTrainInfoSuc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Totalnum != other.Totalnum) return false;
      // RepeatedField.Equals compares entries in order, so the same entries in a different order
      // make the messages unequal.
      if(!mList_.Equals(other.mList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Skipping a zero count keeps equal messages on equal hashes, because 0 is also never
      // written to the wire.
      if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
      hash ^= mList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Totalnum != 0) {
        // Tag 8 is field 1 with wire type 0 (varint); the value 300 takes two varint bytes, and
        // any negative value takes ten because int32 is sign-extended to 64 bits.
        output.WriteRawTag(8);
        output.WriteInt32(Totalnum);
      }
      // Each list entry is written as its own tag-18 record, so an empty list adds nothing to the
      // output.
      mList_.WriteTo(output, _repeated_mList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Totalnum != 0) {
        // For a count of 300 this adds 1 + 2 = 3 bytes, which must agree with what WriteTo emits
        // for the same value.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
      }
      size += mList_.CalculateSize(_repeated_mList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(JsfkProTrainInfoSuc other) {
      if (other == null) {
        return;
      }
      // Only a nonzero count overwrites the target, so merging a message whose count is 0 never
      // resets an existing count.
      if (other.Totalnum != 0) {
        Totalnum = other.Totalnum;
      }
      // Source entries are appended after the existing ones, so merging the same message twice
      // duplicates its entries instead of deduplicating them.
      mList_.Add(other.mList_);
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
            // A repeated field 1 in the input simply overwrites the count, so the last value read
            // wins.
            Totalnum = input.ReadInt32();
            break;
          }
          case 18: {
            // Each tag-18 record adds one parsed entry to the end of the list, so entries keep
            // their wire order.
            mList_.AddEntriesFrom(input, _repeated_mList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
