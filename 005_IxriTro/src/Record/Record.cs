/*
 * Defines four protocol buffer message classes for records: a request holding two nested messages,
 * a single record row of five scalar fields, and two responses that each carry a total, a repeated
 * list of rows and further integer or string fields. Every class follows the same pattern: a
 * static parser that builds empty instances, a descriptor looked up by index in
 * RecordProtoReflection, a copy constructor behind Clone, and value-based Equals and GetHashCode.
 * WriteTo and CalculateSize must agree field for field, because a parent writing a nested message
 * first writes the size computed here as its length prefix. MergeFrom(CodedInputStream) reads tags
 * until the stream returns 0 and dispatches on the combined field-number-and-wire-type tag, while
 * MergeFrom(other) copies only the fields that are set in the other message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Record {

  /// <summary>
  /// 请求 列表
  /// </summary>
  public sealed partial class ListReq : pb::IMessage<ListReq> {
    /// <summary>
    /// Shared parser whose factory returns a fresh ListReq; parsing merges the input into that
    /// empty instance, so any field missing from the input keeps its default.
    /// </summary>
    private static readonly pb::MessageParser<ListReq> _parser = new pb::MessageParser<ListReq>(() => new ListReq());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ListReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 is this message's position among the message types of the reflection descriptor;
      // it must stay in step with that ordering, or reflection and JSON formatting would describe
      // the wrong message.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ListReq() {
      OnConstruction();
    }

    /// <summary>
    /// Partial hook called by the constructor; with no implementing declaration the call is
    /// removed, so construction does nothing beyond the field initializers.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ListReq(ListReq other) : this() {
      // Deep-copies each nested message through its own Clone, so edits to the copy never reach
      // the source; a null field stays null, keeping "not set" distinct from an empty message.
      People = other.people_ != null ? other.People.Clone() : null;
      Mchecklistreq = other.mchecklistreq_ != null ? other.Mchecklistreq.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ListReq Clone() {
      return new ListReq(this);
    }

    /// <summary>Field number for the "People" field.</summary>
    public const int PeopleFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent, and WriteTo, CalculateSize and GetHashCode skip it; an empty
    /// instance, by contrast, is still written as a tag with a zero length.
    /// </summary>
    private global::IxriTro.Account.EmptyReturn people_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        // Unlike the string setters in this namespace, this accepts null, which clears the field.
        people_ = value;
      }
    }

    /// <summary>Field number for the "mchecklistreq" field.</summary>
    public const int MchecklistreqFieldNumber = 2;
    private global::IxriTro.Record.List mchecklistreq_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.List Mchecklistreq {
      get { return mchecklistreq_; }
      set {
        mchecklistreq_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ListReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ListReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise calls the nested message's Equals,
      // so content decides the result, not reference identity.
      if (!object.Equals(People, other.People)) return false;
      if (!object.Equals(Mchecklistreq, other.Mchecklistreq)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR of field hashes seeded with 1; an unset field adds nothing, so a message with both
      // fields null hashes to 1, consistent with Equals treating two null fields as equal.
      int hash = 1;
      if (people_ != null) hash ^= People.GetHashCode();
      if (mchecklistreq_ != null) hash ^= Mchecklistreq.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON rendering of the current field values for logging and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (people_ != null) {
        // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited): (1 << 3)
        // | 2 = 10; WriteMessage then writes the nested size followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (mchecklistreq_ != null) {
        // Tag 18 is field 2, length-delimited: (2 << 3) | 2 = 18.
        output.WriteRawTag(18);
        output.WriteMessage(Mchecklistreq);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (people_ != null) {
        // One byte covers the tag because field numbers below 16 fit in a single varint byte;
        // ComputeMessageSize already includes the length prefix, so a 5-byte nested message adds 1
        // + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (mchecklistreq_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mchecklistreq);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ListReq other) {
      if (other == null) {
        return;
      }
      if (other.people_ != null) {
        // Created lazily so that merging into an already-set field combines both sub-messages
        // instead of replacing the existing one.
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      if (other.mchecklistreq_ != null) {
        if (mchecklistreq_ == null) {
          mchecklistreq_ = new global::IxriTro.Record.List();
        }
        Mchecklistreq.MergeFrom(other.Mchecklistreq);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length limit when
      // this message is nested, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown field numbers, or a known number with an unexpected wire type such as tag 8
            // for field 1, are skipped and not kept, so they disappear if the message is written
            // again.
            input.SkipLastField();
            break;
          case 10: {
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            // Reads into the existing instance, so a message field that appears twice in the
            // stream has both parts merged rather than the later one replacing the earlier.
            input.ReadMessage(people_);
            break;
          }
          case 18: {
            if (mchecklistreq_ == null) {
              mchecklistreq_ = new global::IxriTro.Record.List();
            }
            input.ReadMessage(mchecklistreq_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 返回 训练记录单条信息
  /// </summary>
  public sealed partial class RghRecordList : pb::IMessage<RghRecordList> {
    /// <summary>
    /// Shared parser for one record row; each parse starts from a fresh instance with zero ints and
    /// empty strings.
    /// </summary>
    private static readonly pb::MessageParser<RghRecordList> _parser = new pb::MessageParser<RghRecordList>(() => new RghRecordList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RghRecordList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the reflection descriptor's message types; it must match that ordering.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RghRecordList() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RghRecordList(RghRecordList other) : this() {
      // Every field is an int or an immutable string, so plain assignment yields an independent
      // copy.
      createtime_ = other.createtime_;
      count_ = other.count_;
      ordercode_ = other.ordercode_;
      ctype_ = other.ctype_;
      chargetype_ = other.chargetype_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RghRecordList Clone() {
      return new RghRecordList(this);
    }

    /// <summary>Field number for the "createtime" field.</summary>
    public const int CreatetimeFieldNumber = 1;
    /// <summary>
    /// Zero is both the default and "not set": a Createtime of 0 is never written and reads back as
    /// 0.
    /// </summary>
    private int createtime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Createtime {
      get { return createtime_; }
      set {
        createtime_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    /// <summary>
    /// Count holds a string; it starts empty rather than null, and the setter rejects null through
    /// CheckNotNull, so the Length checks below never meet a null.
    /// </summary>
    private string count_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Count {
      get { return count_; }
      set {
        count_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ordercode" field.</summary>
    public const int OrdercodeFieldNumber = 3;
    private string ordercode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Ordercode {
      get { return ordercode_; }
      set {
        ordercode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ctype" field.</summary>
    public const int CtypeFieldNumber = 4;
    private string ctype_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Ctype {
      get { return ctype_; }
      set {
        ctype_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "chargetype" field.</summary>
    public const int ChargetypeFieldNumber = 5;
    private int chargetype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Chargetype {
      get { return chargetype_; }
      set {
        chargetype_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RghRecordList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RghRecordList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Createtime != other.Createtime) return false;
      // String == compares values ordinally, so two rows with equal text in every field are equal.
      if (Count != other.Count) return false;
      if (Ordercode != other.Ordercode) return false;
      if (Ctype != other.Ctype) return false;
      if (Chargetype != other.Chargetype) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Createtime != 0) hash ^= Createtime.GetHashCode();
      // Empty strings and zero ints are skipped, matching WriteTo, so a default field adds nothing
      // to the hash.
      if (Count.Length != 0) hash ^= Count.GetHashCode();
      if (Ordercode.Length != 0) hash ^= Ordercode.GetHashCode();
      if (Ctype.Length != 0) hash ^= Ctype.GetHashCode();
      if (Chargetype != 0) hash ^= Chargetype.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Createtime != 0) {
        // Tag 8 is field 1 with the varint wire type: (1 << 3) | 0 = 8.
        output.WriteRawTag(8);
        output.WriteInt32(Createtime);
      }
      if (Count.Length != 0) {
        // Tags 18, 26 and 34 are fields 2, 3 and 4 with wire type 2; each string goes out as its
        // UTF-8 byte length followed by the bytes.
        output.WriteRawTag(18);
        output.WriteString(Count);
      }
      if (Ordercode.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Ordercode);
      }
      if (Ctype.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Ctype);
      }
      if (Chargetype != 0) {
        // Tag 40 is field 5 as a varint: (5 << 3) | 0 = 40.
        output.WriteRawTag(40);
        output.WriteInt32(Chargetype);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Createtime != 0) {
        // A Createtime of 300 needs two varint bytes, so this adds 3; a negative int32 is
        // sign-extended to ten bytes, adding 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Createtime);
      }
      if (Count.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Count);
      }
      if (Ordercode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Ordercode);
      }
      if (Ctype.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Ctype);
      }
      if (Chargetype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Chargetype);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RghRecordList other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging a row whose Createtime is 0 keeps this row's
      // value; a merge can never reset a field to 0 or empty.
      if (other.Createtime != 0) {
        Createtime = other.Createtime;
      }
      if (other.Count.Length != 0) {
        Count = other.Count;
      }
      if (other.Ordercode.Length != 0) {
        Ordercode = other.Ordercode;
      }
      if (other.Ctype.Length != 0) {
        Ctype = other.Ctype;
      }
      if (other.Chargetype != 0) {
        Chargetype = other.Chargetype;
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
            // Scalar fields overwrite on read: if field 1 occurs twice in the stream, the last
            // value wins.
            Createtime = input.ReadInt32();
            break;
          }
          case 18: {
            Count = input.ReadString();
            break;
          }
          case 26: {
            Ordercode = input.ReadString();
            break;
          }
          case 34: {
            Ctype = input.ReadString();
            break;
          }
          case 40: {
            Chargetype = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 返回 训练记录成功返回
  /// </summary>
  public sealed partial class RghRecordSuc : pb::IMessage<RghRecordSuc> {
    /// <summary>
    /// Shared parser for the response that wraps a total, a list of RghRecordList rows and two
    /// further fields.
    /// </summary>
    private static readonly pb::MessageParser<RghRecordSuc> _parser = new pb::MessageParser<RghRecordSuc>(() => new RghRecordSuc());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RghRecordSuc> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 in the reflection descriptor's message types.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RghRecordSuc() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RghRecordSuc(RghRecordSuc other) : this() {
      totalnum_ = other.totalnum_;
      // The repeated list is cloned so the copy owns its own list; the other fields are values or
      // immutable strings and are simply assigned.
      mRghRecordList_ = other.mRghRecordList_.Clone();
      peopleid_ = other.peopleid_;
      peopletype_ = other.peopletype_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RghRecordSuc Clone() {
      return new RghRecordSuc(this);
    }

    /// <summary>Field number for the "totalnum" field.</summary>
    public const int TotalnumFieldNumber = 1;
    private int totalnum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Totalnum {
      get { return totalnum_; }
      set {
        totalnum_ = value;
      }
    }

    /// <summary>Field number for the "mRghRecordList" field.</summary>
    public const int MRghRecordListFieldNumber = 2;
    /// <summary>
    /// Per-element codec carrying tag 18 (field 2, length-delimited) and RghRecordList.Parser, used
    /// when writing, sizing and reading the list.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Record.RghRecordList> _repeated_mRghRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.RghRecordList.Parser);
    /// <summary>
    /// Readonly and never null: callers change the rows through MRghRecordList but cannot replace
    /// the list, and an empty list writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::IxriTro.Record.RghRecordList> mRghRecordList_ = new pbc::RepeatedField<global::IxriTro.Record.RghRecordList>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::IxriTro.Record.RghRecordList> MRghRecordList {
      get { return mRghRecordList_; }
    }

    /// <summary>Field number for the "peopleid" field.</summary>
    public const int PeopleidFieldNumber = 3;
    private string peopleid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Peopleid {
      get { return peopleid_; }
      set {
        peopleid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "peopletype" field.</summary>
    public const int PeopletypeFieldNumber = 4;
    private int peopletype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Peopletype {
      get { return peopletype_; }
      set {
        peopletype_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RghRecordSuc);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RghRecordSuc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Totalnum != other.Totalnum) return false;
      // RepeatedField equality compares the count and each element in order, so the same rows in
      // another order make the messages unequal.
      if(!mRghRecordList_.Equals(other.mRghRecordList_)) return false;
      if (Peopleid != other.Peopleid) return false;
      if (Peopletype != other.Peopletype) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
      // Added without a check because the list is never null; the list's own hash covers its
      // elements.
      hash ^= mRghRecordList_.GetHashCode();
      if (Peopleid.Length != 0) hash ^= Peopleid.GetHashCode();
      if (Peopletype != 0) hash ^= Peopletype.GetHashCode();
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
      // Writes each element as its own tag-18 record with a length prefix; an empty list writes
      // nothing.
      mRghRecordList_.WriteTo(output, _repeated_mRghRecordList_codec);
      if (Peopleid.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Peopleid);
      }
      if (Peopletype != 0) {
        // Tag 32 is field 4 as a varint: (4 << 3) | 0 = 32, unlike RghRecordList, where field 4 is
        // a string with tag 34.
        output.WriteRawTag(32);
        output.WriteInt32(Peopletype);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Totalnum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
      }
      // Sums tag byte, length prefix and body for every element: three rows of 10 bytes each give
      // 3 × (1 + 1 + 10) = 36.
      size += mRghRecordList_.CalculateSize(_repeated_mRghRecordList_codec);
      if (Peopleid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Peopleid);
      }
      if (Peopletype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Peopletype);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RghRecordSuc other) {
      if (other == null) {
        return;
      }
      if (other.Totalnum != 0) {
        Totalnum = other.Totalnum;
      }
      // Appends the other message's rows after the existing ones rather than replacing them, so
      // merging the same message twice duplicates its rows.
      mRghRecordList_.Add(other.mRghRecordList_);
      if (other.Peopleid.Length != 0) {
        Peopleid = other.Peopleid;
      }
      if (other.Peopletype != 0) {
        Peopletype = other.Peopletype;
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
            // Each occurrence of tag 18 yields one parsed row appended to the list, so rows keep
            // the order they had in the stream.
            mRghRecordList_.AddEntriesFrom(input, _repeated_mRghRecordList_codec);
            break;
          }
          case 26: {
            Peopleid = input.ReadString();
            break;
          }
          case 32: {
            Peopletype = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class TrainRecordDaySuc : pb::IMessage<TrainRecordDaySuc> {
    /// <summary>
    /// Shared parser for the day-level response, shaped like RghRecordSuc but holding
    /// TrainRecordDayList elements and an int Type as field 3.
    /// </summary>
    private static readonly pb::MessageParser<TrainRecordDaySuc> _parser = new pb::MessageParser<TrainRecordDaySuc>(() => new TrainRecordDaySuc());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TrainRecordDaySuc> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 in the reflection descriptor's message types.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainRecordDaySuc() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainRecordDaySuc(TrainRecordDaySuc other) : this() {
      totalnum_ = other.totalnum_;
      // Clones the list so the copy and the source can be edited independently; the two ints are
      // copied by value.
      mList_ = other.mList_.Clone();
      type_ = other.type_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainRecordDaySuc Clone() {
      return new TrainRecordDaySuc(this);
    }

    /// <summary>Field number for the "totalnum" field.</summary>
    public const int TotalnumFieldNumber = 1;
    private int totalnum_;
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
    /// Per-element codec with tag 18 (field 2, length-delimited) and the TrainRecordDayList parser
    /// for reading each element.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Record.TrainRecordDayList> _repeated_mList_codec
        = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.TrainRecordDayList.Parser);
    /// <summary>
    /// Readonly and never null; callers fill it through MList, and an empty list is simply not
    /// written.
    /// </summary>
    private readonly pbc::RepeatedField<global::IxriTro.Record.TrainRecordDayList> mList_ = new pbc::RepeatedField<global::IxriTro.Record.TrainRecordDayList>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::IxriTro.Record.TrainRecordDayList> MList {
      get { return mList_; }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TrainRecordDaySuc);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TrainRecordDaySuc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Totalnum != other.Totalnum) return false;
      // Order-sensitive list comparison: equal elements in a different order make the messages
      // unequal.
      if(!mList_.Equals(other.mList_)) return false;
      if (Type != other.Type) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
      hash ^= mList_.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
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
      // Every element is written under tag 18 with its own length prefix, between the Totalnum and
      // Type fields.
      mList_.WriteTo(output, _repeated_mList_codec);
      if (Type != 0) {
        // Tag 24 is field 3 as a varint: (3 << 3) | 0 = 24.
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Totalnum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
      }
      // Adds one tag byte, a length prefix and the body for each element; zero for an empty list.
      size += mList_.CalculateSize(_repeated_mList_codec);
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TrainRecordDaySuc other) {
      if (other == null) {
        return;
      }
      if (other.Totalnum != 0) {
        Totalnum = other.Totalnum;
      }
      // Appends rather than replaces, so the merged list holds this message's elements followed by
      // the other's.
      mList_.Add(other.mList_);
      if (other.Type != 0) {
        Type = other.Type;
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
            // Appends one parsed element per tag occurrence, keeping the stream's order.
            mList_.AddEntriesFrom(input, _repeated_mList_codec);
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
