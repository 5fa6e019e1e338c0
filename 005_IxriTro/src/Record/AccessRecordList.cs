/*
 * Defines four protobuf messages for access records and return-visit lists, each implementing the
 * Google.Protobuf IMessage contract directly: a static parser, a descriptor found by position,
 * deep-copy construction, value equality, and binary encoding and decoding. AccessRecordListReq
 * carries two optional sub-messages. ReturnVisitListSuc and AccessRecordListSuc each pair an
 * optional sub-message with a repeated list and an int total. AccessRecordList is the element type
 * held in AccessRecordListSuc's list. Writing goes through CalculateSize and WriteTo; parsing goes
 * through the parser's factory and then MergeFrom(CodedInputStream), and both sides must use the
 * same tag for each field.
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
/// 回访已访问成功响应列表
/// </summary>
public sealed class ReturnVisitListSuc : pb::IMessage<ReturnVisitListSuc> {
  /// <summary>
  /// The parser builds a fresh empty instance through this factory and then fills it with
  /// MergeFrom, so every parsed message starts from default field values.
  /// </summary>
  private static readonly pb::MessageParser<ReturnVisitListSuc> _parser = new pb::MessageParser<ReturnVisitListSuc>(() => new ReturnVisitListSuc());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReturnVisitListSuc> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is fetched by position in the file's message list, so index 72 must stay in
    // step with the order in which messages are declared there; a shifted index would return
    // another message's metadata.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[72]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReturnVisitListSuc() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReturnVisitListSuc(ReturnVisitListSuc other) : this() {
    // An absent People stays null in the copy, and a present one is cloned, so the copy and the
    // original do not share a mutable sub-message.
    People = other.people_ != null ? other.People.Clone() : null;
    // Assigning the readonly list is allowed here because this runs in a constructor; the copy
    // gets its own list, so adding to one does not change the other.
    paccessstate_ = other.paccessstate_.Clone();
    totalnum_ = other.totalnum_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReturnVisitListSuc Clone() {
    return new ReturnVisitListSuc(this);
  }

  /// <summary>Field number for the "people" field.</summary>
  public const int PeopleFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent. The setter accepts null without checking, so assigning null
  /// clears the field and WriteTo then emits nothing for it.
  /// </summary>
  private global::IxriTro.Account.EmptyReturn people_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Account.EmptyReturn People {
    get { return people_; }
    set {
      people_ = value;
    }
  }

  /// <summary>Field number for the "paccessstate" field.</summary>
  public const int PaccessstateFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field number 2 with wire type 2 (length-delimited): (2 &lt;&lt; 3) | 2 = 18. The
  /// codec writes this tag before every element, so a list of three entries produces three
  /// separately tagged records.
  /// </summary>
  private static readonly pb::FieldCodec<global::IxriTro.Record.Returnaccess> _repeated_paccessstate_codec
      = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.Returnaccess.Parser);
  /// <summary>
  /// The list is exposed only through a getter, so callers change its contents rather than replace
  /// it. It is never null, which lets Equals, GetHashCode and WriteTo use it without checks.
  /// </summary>
  private readonly pbc::RepeatedField<global::IxriTro.Record.Returnaccess> paccessstate_ = new pbc::RepeatedField<global::IxriTro.Record.Returnaccess>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::IxriTro.Record.Returnaccess> Paccessstate {
    get { return paccessstate_; }
  }

  /// <summary>Field number for the "totalnum" field.</summary>
  public const int TotalnumFieldNumber = 3;
  /// <summary>
  /// Zero is the default and counts as unset: WriteTo and CalculateSize skip it, and MergeFrom does
  /// not copy it.
  /// </summary>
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
    return Equals(other as ReturnVisitListSuc);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ReturnVisitListSuc other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals handles the null cases, so two messages without People compare equal, and one
    // with People and one without do not.
    if (!object.Equals(People, other.People)) return false;
    // RepeatedField equality compares counts and then elements in order, so the same entries in a
    // different order make the messages unequal.
    if(!paccessstate_.Equals(other.paccessstate_)) return false;
    if (Totalnum != other.Totalnum) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in the hash of each field that is not at its default. Messages
    // that are equal under Equals therefore produce the same hash.
    if (people_ != null) hash ^= People.GetHashCode();
    hash ^= paccessstate_.GetHashCode();
    if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text for logs and debugging, not in the binary wire form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in field-number order, and each present field is preceded by its tag. Tag
    // 10 is field 1 as a length-delimited message, and tag 24 is field 3 as a varint: (3 << 3) | 0
    // = 24.
    if (people_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(People);
    }
    paccessstate_.WriteTo(output, _repeated_paccessstate_codec);
    // A zero total is omitted, so a reader gets 0 from the default rather than from an encoded
    // value.
    if (Totalnum != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Totalnum);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (people_ != null) {
      // Counts one byte for tag 10, plus the sub-message's length prefix and body, both of which
      // ComputeMessageSize includes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
    }
    // Adds a tag byte and a length-prefixed body for each element; an empty list adds 0.
    size += paccessstate_.CalculateSize(_repeated_paccessstate_codec);
    if (Totalnum != 0) {
      // For a Totalnum of 5 this adds 1 + 1 = 2 bytes. A negative Totalnum adds 1 + 10, because
      // negative int32 values are sign-extended to ten-byte varints.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ReturnVisitListSuc other) {
    if (other == null) {
      return;
    }
    // Merging combines rather than replaces. An existing People is merged field by field with the
    // other's, and a missing one is created first so the merge has a target.
    if (other.people_ != null) {
      if (people_ == null) {
        people_ = new global::IxriTro.Account.EmptyReturn();
      }
      People.MergeFrom(other.People);
    }
    // Entries are appended after the existing ones with no de-duplication, so merging a two-entry
    // message into a copy of itself leaves four entries.
    paccessstate_.Add(other.paccessstate_);
    // A zero total in other cannot overwrite a non-zero one, because zero counts as unset: merging
    // 7 with 0 leaves 7.
    if (other.Totalnum != 0) {
      Totalnum = other.Totalnum;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; each non-zero tag selects
    // one field.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognized tags are skipped and their data is dropped, so unknown fields are read
          // past without error but are not kept.
          input.SkipLastField();
          break;
        case 10: {
          if (people_ == null) {
            people_ = new global::IxriTro.Account.EmptyReturn();
          }
          // A repeated occurrence of tag 10 merges into the People already read rather than
          // replacing it, as protobuf requires for singular message fields.
          input.ReadMessage(people_);
          break;
        }
        case 18: {
          // Each occurrence of tag 18 adds one element, so entries spread through the stream are
          // collected in the order they arrive.
          paccessstate_.AddEntriesFrom(input, _repeated_paccessstate_codec);
          break;
        }
        case 24: {
          // If tag 24 appears more than once, the last value read wins.
          Totalnum = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// 获取通话记录请求
/// </summary>
public sealed class AccessRecordListReq : pb::IMessage<AccessRecordListReq> {
  private static readonly pb::MessageParser<AccessRecordListReq> _parser = new pb::MessageParser<AccessRecordListReq>(() => new AccessRecordListReq());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AccessRecordListReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 73 follows ReturnVisitListSuc's 72, so the descriptor's message order must match this
    // sequence.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[73]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccessRecordListReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccessRecordListReq(AccessRecordListReq other) : this() {
    // Both sub-messages are cloned when present and left null when absent, so the copy shares no
    // mutable sub-message with the original.
    People = other.people_ != null ? other.People.Clone() : null;
    Mvisitlist = other.mvisitlist_ != null ? other.Mvisitlist.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccessRecordListReq Clone() {
    return new AccessRecordListReq(this);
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

  /// <summary>Field number for the "mvisitlist" field.</summary>
  public const int MvisitlistFieldNumber = 2;
  /// <summary>
  /// Null marks Mvisitlist as absent. A present but empty List is still written, as tag 18 followed
  /// by a zero length.
  /// </summary>
  private global::IxriTro.Record.List mvisitlist_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Record.List Mvisitlist {
    get { return mvisitlist_; }
    set {
      mvisitlist_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AccessRecordListReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AccessRecordListReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(People, other.People)) return false;
    // Comparison goes into the sub-messages' own Equals, so two requests holding distinct but
    // equal List instances compare equal.
    if (!object.Equals(Mvisitlist, other.Mvisitlist)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (people_ != null) hash ^= People.GetHashCode();
    // Absent sub-messages add nothing, so a request with neither field set hashes to 1.
    if (mvisitlist_ != null) hash ^= Mvisitlist.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is field 1 and tag 18 is field 2; both are length-delimited because each holds a
    // nested message.
    if (people_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(People);
    }
    if (mvisitlist_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Mvisitlist);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (people_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
    }
    if (mvisitlist_ != null) {
      // A present Mvisitlist whose body encodes to zero bytes still costs 2 bytes here: one for
      // the tag and one for the zero length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mvisitlist);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AccessRecordListReq other) {
    if (other == null) {
      return;
    }
    if (other.people_ != null) {
      if (people_ == null) {
        people_ = new global::IxriTro.Account.EmptyReturn();
      }
      People.MergeFrom(other.People);
    }
    // Mvisitlist is created if missing and then merged, so fields already set in this request
    // survive unless other sets them.
    if (other.mvisitlist_ != null) {
      if (mvisitlist_ == null) {
        mvisitlist_ = new global::IxriTro.Record.List();
      }
      Mvisitlist.MergeFrom(other.Mvisitlist);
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
          // Created on first use so that ReadMessage has an instance to fill; a second tag 18 in
          // the stream merges into the same instance.
          if (mvisitlist_ == null) {
            mvisitlist_ = new global::IxriTro.Record.List();
          }
          input.ReadMessage(mvisitlist_);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Holds an optional People, a repeated list of AccessRecordList entries and a total, with the same
/// layout and tags as ReturnVisitListSuc but a different element type in the list.
/// </summary>
public sealed class AccessRecordListSuc : pb::IMessage<AccessRecordListSuc> {
  private static readonly pb::MessageParser<AccessRecordListSuc> _parser = new pb::MessageParser<AccessRecordListSuc>(() => new AccessRecordListSuc());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AccessRecordListSuc> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 74 must match this message's position in the descriptor's message list.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[74]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccessRecordListSuc() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccessRecordListSuc(AccessRecordListSuc other) : this() {
    People = other.people_ != null ? other.People.Clone() : null;
    // The cloned list gives the copy its own elements container, so changes to Paccess on either
    // side stay separate.
    paccess_ = other.paccess_.Clone();
    totalnum_ = other.totalnum_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccessRecordListSuc Clone() {
    return new AccessRecordListSuc(this);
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
  /// Uses the same tag 18 as ReturnVisitListSuc's list, but parses with AccessRecordList.Parser, so
  /// each element is decoded as an AccessRecordList.
  /// </summary>
  private static readonly pb::FieldCodec<global::IxriTro.Record.AccessRecordList> _repeated_paccess_codec
      = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.AccessRecordList.Parser);
  private readonly pbc::RepeatedField<global::IxriTro.Record.AccessRecordList> paccess_ = new pbc::RepeatedField<global::IxriTro.Record.AccessRecordList>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::IxriTro.Record.AccessRecordList> Paccess {
    get { return paccess_; }
  }

  /// <summary>Field number for the "totalnum" field.</summary>
  public const int TotalnumFieldNumber = 3;
  /// <summary>
  /// The total is stored separately from the list. Nothing here keeps it equal to Paccess.Count, so
  /// a message can carry a total that differs from the number of entries it holds.
  /// </summary>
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
    return Equals(other as AccessRecordListSuc);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AccessRecordListSuc other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(People, other.People)) return false;
    // Entries must match in count and order; the same records in another order make the responses
    // unequal.
    if(!paccess_.Equals(other.paccess_)) return false;
    if (Totalnum != other.Totalnum) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (people_ != null) hash ^= People.GetHashCode();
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
    // Each AccessRecordList element adds one tag byte plus its length prefix and encoded body.
    size += paccess_.CalculateSize(_repeated_paccess_codec);
    if (Totalnum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AccessRecordListSuc other) {
    if (other == null) {
      return;
    }
    if (other.people_ != null) {
      if (people_ == null) {
        people_ = new global::IxriTro.Account.EmptyReturn();
      }
      People.MergeFrom(other.People);
    }
    // Appends the other message's entries after these, so merging two responses of three entries
    // each yields six.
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
          // Each occurrence of tag 18 is decoded into a new AccessRecordList and appended to
          // Paccess.
          paccess_.AddEntriesFrom(input, _repeated_paccess_codec);
          break;
        }
        case 24: {
          // Reads a varint as int32; if the tag repeats, the last value read wins.
          Totalnum = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Holds three scalar fields: a string Createtime, an int Accesscount and a string Accessrate. With
/// no nested messages, copying, merging and equality all work on plain values.
/// </summary>
public sealed class AccessRecordList : pb::IMessage<AccessRecordList> {
  private static readonly pb::MessageParser<AccessRecordList> _parser = new pb::MessageParser<AccessRecordList>(() => new AccessRecordList());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AccessRecordList> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 75 must match this message's position in the descriptor's message list.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[75]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccessRecordList() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccessRecordList(AccessRecordList other) : this() {
    // Plain field copies are enough here: strings are immutable and the int is a value, so no
    // mutable state is shared.
    createtime_ = other.createtime_;
    accesscount_ = other.accesscount_;
    accessrate_ = other.accessrate_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AccessRecordList Clone() {
    return new AccessRecordList(this);
  }

  /// <summary>Field number for the "createtime" field.</summary>
  public const int CreatetimeFieldNumber = 1;
  /// <summary>
  /// Starts as the empty string rather than null, so the Length checks in WriteTo, CalculateSize,
  /// GetHashCode and MergeFrom never meet null.
  /// </summary>
  private string createtime_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Createtime {
    get { return createtime_; }
    set {
      // CheckNotNull throws ArgumentNullException when given null, which keeps the field non-null.
      // To clear the field, assign an empty string.
      createtime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "accesscount" field.</summary>
  public const int AccesscountFieldNumber = 2;
  private int accesscount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Accesscount {
    get { return accesscount_; }
    set {
      accesscount_ = value;
    }
  }

  /// <summary>Field number for the "accessrate" field.</summary>
  public const int AccessrateFieldNumber = 3;
  /// <summary>
  /// Accessrate is held as text, so Equals compares it with ordinal string equality rather than
  /// numerically.
  /// </summary>
  private string accessrate_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Accessrate {
    get { return accessrate_; }
    set {
      accessrate_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AccessRecordList);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AccessRecordList other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Createtime != other.Createtime) return false;
    if (Accesscount != other.Accesscount) return false;
    if (Accessrate != other.Accessrate) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Empty strings and a zero count are left out of the hash, matching how they are skipped when
    // writing.
    if (Createtime.Length != 0) hash ^= Createtime.GetHashCode();
    if (Accesscount != 0) hash ^= Accesscount.GetHashCode();
    if (Accessrate.Length != 0) hash ^= Accessrate.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is field 1 length-delimited, tag 16 is field 2 as a varint ((2 << 3) | 0), and tag 26
    // is field 3 length-delimited ((3 << 3) | 2).
    if (Createtime.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Createtime);
    }
    if (Accesscount != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Accesscount);
    }
    if (Accessrate.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Accessrate);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Createtime.Length != 0) {
      // For a Createtime of "ab", ComputeStringSize gives 1 length byte plus 2 UTF-8 bytes, so the
      // field adds 1 + 3 = 4 bytes; non-ASCII characters take more than one byte each.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Createtime);
    }
    if (Accesscount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Accesscount);
    }
    if (Accessrate.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Accessrate);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AccessRecordList other) {
    if (other == null) {
      return;
    }
    // Empty strings and zero counts in other never overwrite values here, so a merge cannot clear
    // a field; reset one by setting it directly.
    if (other.Createtime.Length != 0) {
      Createtime = other.Createtime;
    }
    if (other.Accesscount != 0) {
      Accesscount = other.Accesscount;
    }
    if (other.Accessrate.Length != 0) {
      Accessrate = other.Accessrate;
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
          // ReadString decodes the length-prefixed bytes as UTF-8; a later occurrence of the same
          // tag replaces the earlier value.
          Createtime = input.ReadString();
          break;
        }
        case 16: {
          // Reads a varint as int32; if the tag repeats, the last value read wins.
          Accesscount = input.ReadInt32();
          break;
        }
        case 26: {
          Accessrate = input.ReadString();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
