/*
 * Defines three protobuf messages read and written with Google.Protobuf. JsfkHomeTrainInfoSuc
 * holds two int32 counters and a repeated list of JsfkHomeTrainInfoList. Each
 * JsfkHomeTrainInfoList holds up to five optional nested messages, one of which is
 * JsfkLtsTrainInfo with a single int32. Parsing goes through each type's static Parser, which
 * builds an empty instance and fills it with MergeFrom(CodedInputStream). Writing a parent calls
 * CalculateSize on each child to get its length prefix and then the child's WriteTo, so each
 * type's CalculateSize must give exactly the number of bytes its WriteTo writes. The only shared
 * state is the static parsers and the list codec, and none of them is mutated.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace IxriTro.Record {

  #region Messages
  /// <summary>
  /// Carries one int32 field, number 1. Zero is never written, so a message whose Stere is 0
  /// encodes to zero bytes, and a parsed empty message reads back as 0; absent and zero cannot be
  /// told apart.
  /// </summary>
  public sealed class JsfkLtsTrainInfo : pb::IMessage<JsfkLtsTrainInfo> {
    /// <summary>
    /// The factory gives every parse a fresh empty instance, so nothing carries over between parses
    /// through this shared static.
    /// </summary>
    private static readonly pb::MessageParser<JsfkLtsTrainInfo> _parser = new pb::MessageParser<JsfkLtsTrainInfo>(() => new JsfkLtsTrainInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<JsfkLtsTrainInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 48 must match this message's position in RecordProtoReflection's message list,
      // because ToString and other reflection use this descriptor to find field names and types.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[48]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkLtsTrainInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkLtsTrainInfo(JsfkLtsTrainInfo other) : this() {
      // The only field is a value type, so the copy shares no state with the original.
      stere_ = other.stere_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkLtsTrainInfo Clone() {
      return new JsfkLtsTrainInfo(this);
    }

    /// <summary>Field number for the "stere" field.</summary>
    public const int StereFieldNumber = 1;
    private int stere_;
    /// <summary>
    /// 站点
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
      // The as cast yields null for null and for any other type, so those cases return false
      // through the typed overload.
      return Equals(other as JsfkLtsTrainInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(JsfkLtsTrainInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Stere is the only field compared; unknown fields are discarded on parse, so they never
      // affect equality.
      if (Stere != other.Stere) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Leaving a zero field out keeps the hash of a default instance at 1, and equal instances
      // still hash the same.
      if (Stere != 0) hash ^= Stere.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Stere != 0) {
        // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteInt32(Stere);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Stere != 0) {
        // Example: Stere = 300 takes a 2-byte varint plus the 1-byte tag, giving 3. A negative
        // int32 is sign-extended and takes 10 bytes as a varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stere);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(JsfkLtsTrainInfo other) {
      if (other == null) {
        return;
      }
      // Zero counts as unset here, so merging can never reset a nonzero Stere back to 0.
      if (other.Stere != 0) {
        Stere = other.Stere;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of this message's data, which is either the end of the stream
      // or the end of the length-limited region that a parent opened for this message.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unlisted tags, including field 1 with the wrong wire type, are skipped and not
            // stored, so writing the message out again drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If tag 8 appears more than once, the last value wins.
            Stere = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds five optional nested messages under field numbers 1, 2, 3, 5 and 6. No field 4 is
  /// defined. Null means the field is absent. A present but empty nested message is still written
  /// as a tag followed by a zero length, so it stays distinct from null.
  /// </summary>
  public sealed class JsfkHomeTrainInfoList : pb::IMessage<JsfkHomeTrainInfoList> {
    private static readonly pb::MessageParser<JsfkHomeTrainInfoList> _parser = new pb::MessageParser<JsfkHomeTrainInfoList>(() => new JsfkHomeTrainInfoList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<JsfkHomeTrainInfoList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[49]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkHomeTrainInfoList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkHomeTrainInfoList(JsfkHomeTrainInfoList other) : this() {
      // Each present nested message is copied through its own Clone, so the copy and the original
      // share no nested objects; null fields stay null.
      People = other.people_ != null ? other.People.Clone() : null;
      MJsfkTrainInfo = other.mJsfkTrainInfo_ != null ? other.MJsfkTrainInfo.Clone() : null;
      MJsfkTjTrainInfo = other.mJsfkTjTrainInfo_ != null ? other.MJsfkTjTrainInfo.Clone() : null;
      MJsfkRhTrainInfo = other.mJsfkRhTrainInfo_ != null ? other.MJsfkRhTrainInfo.Clone() : null;
      MJsfkLtsTrainInfo = other.mJsfkLtsTrainInfo_ != null ? other.MJsfkLtsTrainInfo.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkHomeTrainInfoList Clone() {
      return new JsfkHomeTrainInfoList(this);
    }

    /// <summary>Field number for the "people" field.</summary>
    public const int PeopleFieldNumber = 1;
    private global::IxriTro.Account.EmptyReturn people_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      // The setter stores the given reference as is. Assigning null clears the field, and later
      // changes to an assigned instance show through this message.
      set {
        people_ = value;
      }
    }

    /// <summary>Field number for the "mJsfkTrainInfo" field.</summary>
    public const int MJsfkTrainInfoFieldNumber = 2;
    private global::IxriTro.Record.JsfkTrainInfo mJsfkTrainInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.JsfkTrainInfo MJsfkTrainInfo {
      get { return mJsfkTrainInfo_; }
      set {
        mJsfkTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "mJsfkTjTrainInfo" field.</summary>
    public const int MJsfkTjTrainInfoFieldNumber = 3;
    private global::IxriTro.Record.JsfkHomeTjTrainInfo mJsfkTjTrainInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.JsfkHomeTjTrainInfo MJsfkTjTrainInfo {
      get { return mJsfkTjTrainInfo_; }
      set {
        mJsfkTjTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "mJsfkRhTrainInfo" field.</summary>
    public const int MJsfkRhTrainInfoFieldNumber = 5;
    private global::IxriTro.Record.JsfkRhTrainInfo mJsfkRhTrainInfo_;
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
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.JsfkLtsTrainInfo MJsfkLtsTrainInfo {
      get { return mJsfkLtsTrainInfo_; }
      set {
        mJsfkLtsTrainInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as JsfkHomeTrainInfoList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(JsfkHomeTrainInfoList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals counts two nulls as equal and null versus non-null as unequal, and otherwise
      // uses the nested type's Equals. An absent field and a present empty one therefore compare
      // unequal.
      if (!object.Equals(People, other.People)) return false;
      if (!object.Equals(MJsfkTrainInfo, other.MJsfkTrainInfo)) return false;
      if (!object.Equals(MJsfkTjTrainInfo, other.MJsfkTjTrainInfo)) return false;
      if (!object.Equals(MJsfkRhTrainInfo, other.MJsfkRhTrainInfo)) return false;
      if (!object.Equals(MJsfkLtsTrainInfo, other.MJsfkLtsTrainInfo)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Null fields are left out of the hash. XOR makes the result independent of the order in
      // which fields are mixed in.
      if (people_ != null) hash ^= People.GetHashCode();
      if (mJsfkTrainInfo_ != null) hash ^= MJsfkTrainInfo.GetHashCode();
      if (mJsfkTjTrainInfo_ != null) hash ^= MJsfkTjTrainInfo.GetHashCode();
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
      if (people_ != null) {
        // Each tag is the field number times 8 plus wire type 2 (length-delimited); for example,
        // field 5 gives 5*8+2 = 42. WriteMessage writes the nested size as a length prefix and
        // then the body. Fields are written in ascending field-number order.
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
        // Every field number here is below 16, so its tag fits in 1 byte. ComputeMessageSize adds
        // the length varint to the nested size. Example: a JsfkLtsTrainInfo of size 3 in field 6
        // adds 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (mJsfkTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MJsfkTrainInfo);
      }
      if (mJsfkTjTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MJsfkTjTrainInfo);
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
    public void MergeFrom(JsfkHomeTrainInfoList other) {
      if (other == null) {
        return;
      }
      if (other.people_ != null) {
        // An empty target is created first, so the incoming fields merge into it field by field.
        // The other message's nested object is only read and is never stored here.
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        // The same pattern repeats for every nested field below. Fields that are null in other
        // leave this message's values untouched.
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
          mJsfkTjTrainInfo_ = new global::IxriTro.Record.JsfkHomeTjTrainInfo();
        }
        MJsfkTjTrainInfo.MergeFrom(other.MJsfkTjTrainInfo);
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
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tag 34 (field 4) and any other unlisted tag land here and are dropped.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // If a field's tag appears twice, the second occurrence merges into the instance
            // already there instead of replacing it. For example, a second field-6 chunk with
            // Stere 7 sets 7, while an empty chunk changes nothing.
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
              mJsfkTjTrainInfo_ = new global::IxriTro.Record.JsfkHomeTjTrainInfo();
            }
            input.ReadMessage(mJsfkTjTrainInfo_);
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
  /// 所有站的列车班次信息请求返回
  /// </summary>
  public sealed class JsfkHomeTrainInfoSuc : pb::IMessage<JsfkHomeTrainInfoSuc> {
    private static readonly pb::MessageParser<JsfkHomeTrainInfoSuc> _parser = new pb::MessageParser<JsfkHomeTrainInfoSuc>(() => new JsfkHomeTrainInfoSuc());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<JsfkHomeTrainInfoSuc> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 50 must match this message's position in the same descriptor list that the other two
      // types index into.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[50]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkHomeTrainInfoSuc() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkHomeTrainInfoSuc(JsfkHomeTrainInfoSuc other) : this() {
      // Both counters are value types and are copied directly.
      totalnum_ = other.totalnum_;
      isclock_ = other.isclock_;
      // The copy gets its own RepeatedField, so adding or removing elements in one does not change
      // the other.
      mList_ = other.mList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JsfkHomeTrainInfoSuc Clone() {
      return new JsfkHomeTrainInfoSuc(this);
    }

    /// <summary>Field number for the "totalnum" field.</summary>
    public const int TotalnumFieldNumber = 1;
    /// <summary>
    /// This count is set on its own; nothing in this class keeps it equal to MList.Count.
    /// </summary>
    private int totalnum_;
    /// <summary>
    /// 总班次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Totalnum {
      get { return totalnum_; }
      set {
        totalnum_ = value;
      }
    }

    /// <summary>Field number for the "isclock" field.</summary>
    public const int IsclockFieldNumber = 2;
    private int isclock_;
    /// <summary>
    /// 本地是否需要对时
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Isclock {
      get { return isclock_; }
      set {
        isclock_ = value;
      }
    }

    /// <summary>Field number for the "mList" field.</summary>
    public const int MListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2. Each element is written as its own tag, length and body.
    /// On reading, every occurrence builds a new element through JsfkHomeTrainInfoList.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Record.JsfkHomeTrainInfoList> _repeated_mList_codec
        = pb::FieldCodec.ForMessage(26, global::IxriTro.Record.JsfkHomeTrainInfoList.Parser);
    /// <summary>
    /// The field is readonly and the property has no setter, so callers change the contents through
    /// MList but cannot replace the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<global::IxriTro.Record.JsfkHomeTrainInfoList> mList_ = new pbc::RepeatedField<global::IxriTro.Record.JsfkHomeTrainInfoList>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::IxriTro.Record.JsfkHomeTrainInfoList> MList {
      get { return mList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as JsfkHomeTrainInfoSuc);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(JsfkHomeTrainInfoSuc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Totalnum != other.Totalnum) return false;
      if (Isclock != other.Isclock) return false;
      // RepeatedField equality compares elements pairwise in order, so the same elements in a
      // different order compare unequal.
      if(!mList_.Equals(other.mList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
      if (Isclock != 0) hash ^= Isclock.GetHashCode();
      // The list's hash is always mixed in, even when the list is empty.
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
        output.WriteRawTag(8);
        output.WriteInt32(Totalnum);
      }
      if (Isclock != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Isclock);
      }
      // The list is written after both integers. An empty list writes nothing. Example: Totalnum
      // 2, Isclock 0 and an empty list encode as tag 8 followed by 2, which is 2 bytes.
      mList_.WriteTo(output, _repeated_mList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Totalnum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
      }
      if (Isclock != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isclock);
      }
      // This sums, for each element, the tag byte, the length varint and the element's own size.
      size += mList_.CalculateSize(_repeated_mList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(JsfkHomeTrainInfoSuc other) {
      if (other == null) {
        return;
      }
      // As with the other scalars, a zero in other never overwrites a nonzero value here.
      if (other.Totalnum != 0) {
        Totalnum = other.Totalnum;
      }
      if (other.Isclock != 0) {
        Isclock = other.Isclock;
      }
      // Elements from other are appended after the existing ones rather than replacing them.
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
            // Repeated occurrences of tags 8 or 16 overwrite the earlier value, so the last one
            // wins.
            Totalnum = input.ReadInt32();
            break;
          }
          case 16: {
            Isclock = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag-26 occurrence appends one new element. Elements are never merged with
            // existing ones, so the same data read twice doubles the list.
            mList_.AddEntriesFrom(input, _repeated_mList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion
}
