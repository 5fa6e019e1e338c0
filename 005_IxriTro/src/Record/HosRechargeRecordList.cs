#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace IxriTro.Record {

/// <summary>
/// Request message with two sub-message fields (People and Mrechargeorderlist), three string fields
/// and two int32 fields. Its wire layout is fixed by the field numbers and tags used in WriteTo and
/// MergeFrom(CodedInputStream), so those two methods and CalculateSize must be changed together.
/// </summary>
public sealed class HosRechargeRecordListReq : pb::IMessage<HosRechargeRecordListReq> {
  /// <summary>
  /// One shared parser per type. Its factory builds an empty instance, and parsing then fills it by
  /// calling MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<HosRechargeRecordListReq> _parser = new pb::MessageParser<HosRechargeRecordListReq>(() => new HosRechargeRecordListReq());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<HosRechargeRecordListReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up entry 76 of RecordProtoReflection's message list. The response and entry types use
    // positions 77 and 78, so the indexes depend on the order of messages in that descriptor.
    get { return RecordProtoReflection.Descriptor.MessageTypes[76]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordListReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordListReq(HosRechargeRecordListReq other) : this() {
    // Sub-messages are cloned, so the copy and the source share no mutable state. A null
    // sub-message stays null rather than becoming an empty message. The strings are immutable and
    // the ints are values, so copying the fields directly is enough.
    People = other.people_ != null ? other.People.Clone() : null;
    Mrechargeorderlist = other.mrechargeorderlist_ != null ? other.Mrechargeorderlist.Clone() : null;
    account_ = other.account_;
    name_ = other.name_;
    producttype_ = other.producttype_;
    rechargeorder_ = other.rechargeorder_;
    useraccount_ = other.useraccount_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordListReq Clone() {
    return new HosRechargeRecordListReq(this);
  }

  /// <summary>Field number for the "people" field.</summary>
  public const int PeopleFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent. It is then left out of Equals, GetHashCode, WriteTo and
  /// CalculateSize, which differs from holding an empty EmptyReturn that is still written as a
  /// zero-length message.
  /// </summary>
  private global::IxriTro.Account.EmptyReturn people_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Account.EmptyReturn People {
    get { return people_; }
    set {
      people_ = value;
    }
  }

  /// <summary>Field number for the "mrechargeorderlist" field.</summary>
  public const int MrechargeorderlistFieldNumber = 2;
  private global::IxriTro.Record.List mrechargeorderlist_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Record.List Mrechargeorderlist {
    get { return mrechargeorderlist_; }
    set {
      mrechargeorderlist_ = value;
    }
  }

  /// <summary>Field number for the "account" field.</summary>
  public const int AccountFieldNumber = 3;
  private string account_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Account {
    get { return account_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so every string field stays non-null
      // and the later Length checks cannot fail. An empty string is the "unset" value.
      account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 4;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "producttype" field.</summary>
  public const int ProducttypeFieldNumber = 5;
  /// <summary>
  /// Zero is the default. A zero value is never written, and an incoming message cannot use
  /// MergeFrom to set it back to zero.
  /// </summary>
  private int producttype_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Producttype {
    get { return producttype_; }
    set {
      producttype_ = value;
    }
  }

  /// <summary>Field number for the "rechargeorder" field.</summary>
  public const int RechargeorderFieldNumber = 6;
  private int rechargeorder_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Rechargeorder {
    get { return rechargeorder_; }
    set {
      rechargeorder_ = value;
    }
  }

  /// <summary>Field number for the "useraccount" field.</summary>
  public const int UseraccountFieldNumber = 7;
  private string useraccount_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Useraccount {
    get { return useraccount_; }
    set {
      useraccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as HosRechargeRecordListReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(HosRechargeRecordListReq other) {
    // Null is never equal. The same reference is equal at once, without comparing fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null sub-messages as equal and a null against a non-null as
    // unequal. Otherwise it defers to the sub-message's own Equals.
    if (!object.Equals(People, other.People)) return false;
    if (!object.Equals(Mrechargeorderlist, other.Mrechargeorderlist)) return false;
    // String != is an ordinal value comparison, not a reference check.
    if (Account != other.Account) return false;
    if (Name != other.Name) return false;
    if (Producttype != other.Producttype) return false;
    if (Rechargeorder != other.Rechargeorder) return false;
    if (Useraccount != other.Useraccount) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only fields that differ from their default. Equal messages therefore
    // hash alike, and a message with every field at its default hashes to 1.
    int hash = 1;
    if (people_ != null) hash ^= People.GetHashCode();
    if (mrechargeorderlist_ != null) hash ^= Mrechargeorderlist.GetHashCode();
    if (Account.Length != 0) hash ^= Account.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (Producttype != 0) hash ^= Producttype.GetHashCode();
    if (Rechargeorder != 0) hash ^= Rechargeorder.GetHashCode();
    if (Useraccount.Length != 0) hash ^= Useraccount.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // A field is written only when it is non-default. The order is field 1 through 7, which
    // matches the order CalculateSize sums.
    if (people_ != null) {
      // The tag is (field number << 3) | wire type. Here (1 << 3) | 2 = 10, where wire type 2
      // means length-delimited.
      output.WriteRawTag(10);
      output.WriteMessage(People);
    }
    if (mrechargeorderlist_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Mrechargeorderlist);
    }
    if (Account.Length != 0) {
      // (3 << 3) | 2 = 26. The string follows as a length prefix and then its UTF-8 bytes.
      output.WriteRawTag(26);
      output.WriteString(Account);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(Name);
    }
    if (Producttype != 0) {
      // (5 << 3) | 0 = 40, where wire type 0 is a varint. Rechargeorder below uses (6 << 3) | 0 =
      // 48.
      output.WriteRawTag(40);
      output.WriteInt32(Producttype);
    }
    if (Rechargeorder != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Rechargeorder);
    }
    if (Useraccount.Length != 0) {
      // (7 << 3) | 2 = 58.
      output.WriteRawTag(58);
      output.WriteString(Useraccount);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // The total must equal the bytes WriteTo produces, because callers size buffers and length
    // prefixes from it.
    int size = 0;
    if (people_ != null) {
      // The leading 1 is the tag byte. All field numbers here are below 16, so each tag fits in
      // one varint byte.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
    }
    if (mrechargeorderlist_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mrechargeorderlist);
    }
    if (Account.Length != 0) {
      // Example: Account "abc" costs 1 tag byte + 1 length byte + 3 data bytes = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Producttype != 0) {
      // An int32 varint takes 1 byte for 0..127 and 2 bytes for 128..16383. Negative values are
      // sign-extended and take 10 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Producttype);
    }
    if (Rechargeorder != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rechargeorder);
    }
    if (Useraccount.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Useraccount);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(HosRechargeRecordListReq other) {
    // Merging null does nothing.
    if (other == null) {
      return;
    }
    if (other.people_ != null) {
      // An absent sub-message here is created first, and the other's sub-message is then merged
      // into it field by field instead of being shared by reference.
      if (people_ == null) {
        people_ = new global::IxriTro.Account.EmptyReturn();
      }
      People.MergeFrom(other.People);
    }
    if (other.mrechargeorderlist_ != null) {
      if (mrechargeorderlist_ == null) {
        mrechargeorderlist_ = new global::IxriTro.Record.List();
      }
      Mrechargeorderlist.MergeFrom(other.Mrechargeorderlist);
    }
    // Only non-empty strings and non-zero ints overwrite. An empty or zero value in other leaves
    // this message's value in place.
    if (other.Account.Length != 0) {
      Account = other.Account;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.Producttype != 0) {
      Producttype = other.Producttype;
    }
    if (other.Rechargeorder != 0) {
      Rechargeorder = other.Rechargeorder;
    }
    if (other.Useraccount.Length != 0) {
      Useraccount = other.Useraccount;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Fields can come in any order
    // and can repeat.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // An unknown tag is skipped and its data dropped, so fields not listed here do not
          // survive a parse-then-write round trip.
          input.SkipLastField();
          break;
        case 10: {
          if (people_ == null) {
            people_ = new global::IxriTro.Account.EmptyReturn();
          }
          // ReadMessage merges into the existing instance. If tag 10 appears twice, the two
          // payloads are combined rather than the second replacing the first.
          input.ReadMessage(people_);
          break;
        }
        case 18: {
          if (mrechargeorderlist_ == null) {
            mrechargeorderlist_ = new global::IxriTro.Record.List();
          }
          input.ReadMessage(mrechargeorderlist_);
          break;
        }
        case 26: {
          // For scalar fields the last occurrence in the input wins.
          Account = input.ReadString();
          break;
        }
        case 34: {
          Name = input.ReadString();
          break;
        }
        case 40: {
          Producttype = input.ReadInt32();
          break;
        }
        case 48: {
          Rechargeorder = input.ReadInt32();
          break;
        }
        case 58: {
          Useraccount = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Response message. It holds an optional People sub-message, a repeated list of
/// HosRechargeRecordList entries in field 2, and an int32 Totalnum in field 3.
/// </summary>
public sealed class HosRechargeRecordListSuc : pb::IMessage<HosRechargeRecordListSuc> {
  private static readonly pb::MessageParser<HosRechargeRecordListSuc> _parser = new pb::MessageParser<HosRechargeRecordListSuc>(() => new HosRechargeRecordListSuc());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<HosRechargeRecordListSuc> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return RecordProtoReflection.Descriptor.MessageTypes[77]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordListSuc() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordListSuc(HosRechargeRecordListSuc other) : this() {
    People = other.people_ != null ? other.People.Clone() : null;
    // RepeatedField.Clone makes a new list and clones each message element, so changing the copy's
    // entries does not touch the source.
    paccess_ = other.paccess_.Clone();
    totalnum_ = other.totalnum_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordListSuc Clone() {
    return new HosRechargeRecordListSuc(this);
  }

  /// <summary>Field number for the "people" field.</summary>
  public const int PeopleFieldNumber = 1;
  private global::IxriTro.Account.EmptyReturn people_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Account.EmptyReturn People {
    get { return people_; }
    set {
      people_ = value;
    }
  }

  /// <summary>Field number for the "paccess" field.</summary>
  public const int PaccessFieldNumber = 2;
  /// <summary>
  /// The codec writes each element with tag (2 &lt;&lt; 3) | 2 = 18 as a length-delimited message.
  /// It reads elements back through HosRechargeRecordList.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::IxriTro.Record.HosRechargeRecordList> _repeated_paccess_codec
      = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.HosRechargeRecordList.Parser);
  /// <summary>
  /// The field is readonly and has no setter, so callers change the list in place (Add, Clear, and
  /// so on) instead of replacing it. It starts empty, never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::IxriTro.Record.HosRechargeRecordList> paccess_ = new pbc::RepeatedField<global::IxriTro.Record.HosRechargeRecordList>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::IxriTro.Record.HosRechargeRecordList> Paccess {
    get { return paccess_; }
  }

  /// <summary>Field number for the "totalnum" field.</summary>
  public const int TotalnumFieldNumber = 3;
  private int totalnum_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Totalnum {
    get { return totalnum_; }
    set {
      totalnum_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as HosRechargeRecordListSuc);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(HosRechargeRecordListSuc other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(People, other.People)) return false;
    // RepeatedField equality compares counts and then elements pairwise in order. The same entries
    // in a different order are not equal.
    if(!paccess_.Equals(other.paccess_)) return false;
    if (Totalnum != other.Totalnum) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (people_ != null) hash ^= People.GetHashCode();
    // The list hash is XORed in even when the list is empty, unlike the scalar fields, which are
    // skipped at their defaults.
    hash ^= paccess_.GetHashCode();
    if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (people_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(People);
    }
    // Each element gets its own tag-18 record. An empty list writes nothing, so absent and empty
    // cannot be told apart on the wire.
    paccess_.WriteTo(output, _repeated_paccess_codec);
    if (Totalnum != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Totalnum);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (people_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
    }
    // The codec sums, for each element, 1 tag byte + its length prefix + its message size.
    size += paccess_.CalculateSize(_repeated_paccess_codec);
    if (Totalnum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(HosRechargeRecordListSuc other) {
    if (other == null) {
      return;
    }
    if (other.people_ != null) {
      if (people_ == null) {
        people_ = new global::IxriTro.Account.EmptyReturn();
      }
      People.MergeFrom(other.People);
    }
    // Elements are appended, not replaced. Merging a response with 2 entries into one with 3
    // leaves 5, in that order.
    paccess_.Add(other.paccess_);
    if (other.Totalnum != 0) {
      Totalnum = other.Totalnum;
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
          if (people_ == null) {
            people_ = new global::IxriTro.Account.EmptyReturn();
          }
          input.ReadMessage(people_);
          break;
        }
        case 18: {
          // Each tag-18 record adds one element to the end of the list, so entries keep their wire
          // order.
          paccess_.AddEntriesFrom(input, _repeated_paccess_codec);
          break;
        }
        case 24: {
          // Totalnum is set on its own and the code keeps no link between it and Paccess.Count.
          Totalnum = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// One record entry. It holds only strings and int32 values, with string fields 1, 2, 3, 7 and 9
/// and int32 fields 4, 5, 6 and 8.
/// </summary>
public sealed class HosRechargeRecordList : pb::IMessage<HosRechargeRecordList> {
  private static readonly pb::MessageParser<HosRechargeRecordList> _parser = new pb::MessageParser<HosRechargeRecordList>(() => new HosRechargeRecordList());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<HosRechargeRecordList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return RecordProtoReflection.Descriptor.MessageTypes[78]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordList(HosRechargeRecordList other) : this() {
    // There are no sub-messages or lists, so a field-by-field copy already makes an independent
    // clone.
    rechargeorder_ = other.rechargeorder_;
    account_ = other.account_;
    name_ = other.name_;
    producttype_ = other.producttype_;
    rechargetype_ = other.rechargetype_;
    createtime_ = other.createtime_;
    doctorname_ = other.doctorname_;
    rechargecount_ = other.rechargecount_;
    useraccount_ = other.useraccount_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public HosRechargeRecordList Clone() {
    return new HosRechargeRecordList(this);
  }

  /// <summary>Field number for the "rechargeorder" field.</summary>
  public const int RechargeorderFieldNumber = 1;
  /// <summary>
  /// Here Rechargeorder is field 1 and a string. In the request it is an int32 field, so the two
  /// are not interchangeable.
  /// </summary>
  private string rechargeorder_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Rechargeorder {
    get { return rechargeorder_; }
    set {
      rechargeorder_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "account" field.</summary>
  public const int AccountFieldNumber = 2;
  private string account_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Account {
    get { return account_; }
    set {
      account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 3;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "producttype" field.</summary>
  public const int ProducttypeFieldNumber = 4;
  private int producttype_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Producttype {
    get { return producttype_; }
    set {
      producttype_ = value;
    }
  }

  /// <summary>Field number for the "rechargetype" field.</summary>
  public const int RechargetypeFieldNumber = 5;
  private int rechargetype_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Rechargetype {
    get { return rechargetype_; }
    set {
      rechargetype_ = value;
    }
  }

  /// <summary>Field number for the "createtime" field.</summary>
  public const int CreatetimeFieldNumber = 6;
  /// <summary>
  /// Stored and sent as a plain int32 varint with no conversion. Zero counts as unset and is not
  /// written.
  /// </summary>
  private int createtime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Createtime {
    get { return createtime_; }
    set {
      createtime_ = value;
    }
  }

  /// <summary>Field number for the "doctorname" field.</summary>
  public const int DoctornameFieldNumber = 7;
  private string doctorname_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Doctorname {
    get { return doctorname_; }
    set {
      doctorname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "rechargecount" field.</summary>
  public const int RechargecountFieldNumber = 8;
  private int rechargecount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Rechargecount {
    get { return rechargecount_; }
    set {
      rechargecount_ = value;
    }
  }

  /// <summary>Field number for the "useraccount" field.</summary>
  public const int UseraccountFieldNumber = 9;
  private string useraccount_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Useraccount {
    get { return useraccount_; }
    set {
      useraccount_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as HosRechargeRecordList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(HosRechargeRecordList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Equal only when all nine fields match. Strings are compared ordinally and ints by value.
    if (Rechargeorder != other.Rechargeorder) return false;
    if (Account != other.Account) return false;
    if (Name != other.Name) return false;
    if (Producttype != other.Producttype) return false;
    if (Rechargetype != other.Rechargetype) return false;
    if (Createtime != other.Createtime) return false;
    if (Doctorname != other.Doctorname) return false;
    if (Rechargecount != other.Rechargecount) return false;
    if (Useraccount != other.Useraccount) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // XOR of the hashes of the non-default fields, seeded with 1. An entry with every field at its
    // default hashes to 1.
    int hash = 1;
    if (Rechargeorder.Length != 0) hash ^= Rechargeorder.GetHashCode();
    if (Account.Length != 0) hash ^= Account.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (Producttype != 0) hash ^= Producttype.GetHashCode();
    if (Rechargetype != 0) hash ^= Rechargetype.GetHashCode();
    if (Createtime != 0) hash ^= Createtime.GetHashCode();
    if (Doctorname.Length != 0) hash ^= Doctorname.GetHashCode();
    if (Rechargecount != 0) hash ^= Rechargecount.GetHashCode();
    if (Useraccount.Length != 0) hash ^= Useraccount.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in order 1 through 9, skipping empty strings and zero ints.
    if (Rechargeorder.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Rechargeorder);
    }
    if (Account.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Account);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Name);
    }
    if (Producttype != 0) {
      // (4 << 3) | 0 = 32. The int fields that follow use 40 for field 5 and 48 for field 6.
      output.WriteRawTag(32);
      output.WriteInt32(Producttype);
    }
    if (Rechargetype != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Rechargetype);
    }
    if (Createtime != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Createtime);
    }
    if (Doctorname.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(Doctorname);
    }
    if (Rechargecount != 0) {
      // (8 << 3) | 0 = 64. Useraccount below uses (9 << 3) | 2 = 74.
      output.WriteRawTag(64);
      output.WriteInt32(Rechargecount);
    }
    if (Useraccount.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(Useraccount);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Every tag is one byte. Example: Rechargecount 300 costs 1 + 2 = 3 bytes, because 300 needs
    // two varint bytes.
    if (Rechargeorder.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Rechargeorder);
    }
    if (Account.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Producttype != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Producttype);
    }
    if (Rechargetype != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rechargetype);
    }
    if (Createtime != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Createtime);
    }
    if (Doctorname.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Doctorname);
    }
    if (Rechargecount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rechargecount);
    }
    if (Useraccount.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Useraccount);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(HosRechargeRecordList other) {
    if (other == null) {
      return;
    }
    // Same overlay rule as the other messages: only non-empty strings and non-zero ints from other
    // replace the current values.
    if (other.Rechargeorder.Length != 0) {
      Rechargeorder = other.Rechargeorder;
    }
    if (other.Account.Length != 0) {
      Account = other.Account;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.Producttype != 0) {
      Producttype = other.Producttype;
    }
    if (other.Rechargetype != 0) {
      Rechargetype = other.Rechargetype;
    }
    if (other.Createtime != 0) {
      Createtime = other.Createtime;
    }
    if (other.Doctorname.Length != 0) {
      Doctorname = other.Doctorname;
    }
    if (other.Rechargecount != 0) {
      Rechargecount = other.Rechargecount;
    }
    if (other.Useraccount.Length != 0) {
      Useraccount = other.Useraccount;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // A single pass until ReadTag returns 0. Repeated scalar tags overwrite, so the last value
    // read wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields, including those with a valid number but an unexpected wire type, are
          // skipped and not kept.
          input.SkipLastField();
          break;
        case 10: {
          Rechargeorder = input.ReadString();
          break;
        }
        case 18: {
          Account = input.ReadString();
          break;
        }
        case 26: {
          Name = input.ReadString();
          break;
        }
        case 32: {
          Producttype = input.ReadInt32();
          break;
        }
        case 40: {
          Rechargetype = input.ReadInt32();
          break;
        }
        case 48: {
          Createtime = input.ReadInt32();
          break;
        }
        case 58: {
          Doctorname = input.ReadString();
          break;
        }
        case 64: {
          Rechargecount = input.ReadInt32();
          break;
        }
        case 74: {
          Useraccount = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
