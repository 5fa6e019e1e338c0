/*
 * Defines four protobuf message classes that serialize themselves through the Google.Protobuf
 * coded streams. RsTrainInfoList bundles five optional nested messages, a GameType integer and a
 * repeated list of GameList entries. RsTrainInfoSuc carries a repeated list of RsTrainInfoList
 * plus two integers, so one RsTrainInfoSuc payload nests two levels of lists, and RsTrainClockReq
 * pairs an optional EmptyReturn with an integer. In every class, CalculateSize predicts the byte
 * count, WriteTo emits fields in ascending field-number order and skips zero, empty or null
 * values, and MergeFrom(CodedInputStream) reads tags until the input ends; Clone, Equals and
 * GetHashCode work field by field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Record {

  /// <summary>
  /// Nested message fields 1 to 5 stay null until they are assigned or read from input, so callers
  /// must null-check MTraininfo and the others before using them; field 6 is an int and field 7 is
  /// a list that is never null.
  /// </summary>
  public sealed class RsTrainInfoList : pb::IMessage<RsTrainInfoList> {
    /// <summary>
    /// Shared parser whose factory builds an empty RsTrainInfoList for each parse; the parser then
    /// fills that instance through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<RsTrainInfoList> _parser = new pb::MessageParser<RsTrainInfoList>(() => new RsTrainInfoList());
    /// <summary>
    /// Codec for the repeated GameList field: 58 is (7 &lt;&lt; 3) | 2, meaning field 7 with the
    /// length-delimited wire type. WriteTo, CalculateSize and AddEntriesFrom all use this codec, so
    /// they agree on the tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Record.GameList> _repeated_mgameList_codec
        = pb::FieldCodec.ForMessage(58, global::IxriTro.Record.GameList.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RsTrainInfoList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this type's descriptor by position in the file descriptor's message list;
      // reflection-based code such as the JSON formatter behind ToString depends on it.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[38]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RsTrainInfoList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RsTrainInfoList(RsTrainInfoList other) : this() {
      // Each nested message is cloned rather than shared, and a null source field stays null, so
      // the copy has the same set of present fields as the original.
      people_ = other.people_ != null ? other.People.Clone() : null;
      mTraininfo_ = other.mTraininfo_ != null ? other.MTraininfo.Clone() : null;
      mRsCjTrainInfo_ = other.mRsCjTrainInfo_ != null ? other.MRsCjTrainInfo.Clone() : null;
      mRsTSSTrainInfo_ = other.mRsTSSTrainInfo_ != null ? other.MRsTSSTrainInfo.Clone() : null;
      mRsSZJTrainInfo_ = other.mRsSZJTrainInfo_ != null ? other.MRsSZJTrainInfo.Clone() : null;
      gameType_ = other.gameType_;
      // Gives the copy its own list object, so adding or removing entries on one message does not
      // change the other; assigning the readonly field is allowed because this runs in a
      // constructor.
      mgameList_ = other.mgameList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RsTrainInfoList Clone() {
      return new RsTrainInfoList(this);
    }

    /// <summary>Field number for the "People" field.</summary>
    public const int PeopleFieldNumber = 1;
    /// <summary>
    /// Null means field 1 is absent: WriteTo and CalculateSize skip it, and both MergeFrom
    /// overloads create it on demand.
    /// </summary>
    private global::IxriTro.Account.EmptyReturn people_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        // No null check here, unlike string setters; assigning null marks the field absent again.
        people_ = value;
      }
    }

    /// <summary>Field number for the "m_traininfo" field.</summary>
    public const int MTraininfoFieldNumber = 2;
    private global::IxriTro.Record.TrainInfo mTraininfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.TrainInfo MTraininfo {
      get { return mTraininfo_; }
      set {
        mTraininfo_ = value;
      }
    }

    /// <summary>Field number for the "m_RsCjTrainInfo" field.</summary>
    public const int MRsCjTrainInfoFieldNumber = 3;
    /// <summary>
    /// Like the other nested fields, this one is written only when non-null and is merged rather
    /// than replaced on input.
    /// </summary>
    private global::IxriTro.Record.RsCjTrainInfo mRsCjTrainInfo_;
    /// <summary>
    ///更具game type
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.RsCjTrainInfo MRsCjTrainInfo {
      get { return mRsCjTrainInfo_; }
      set {
        mRsCjTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "m_RsTSSTrainInfo" field.</summary>
    public const int MRsTSSTrainInfoFieldNumber = 4;
    private global::IxriTro.Record.RsTSSTrainInfo mRsTSSTrainInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.RsTSSTrainInfo MRsTSSTrainInfo {
      get { return mRsTSSTrainInfo_; }
      set {
        mRsTSSTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "m_RsSZJTrainInfo" field.</summary>
    public const int MRsSZJTrainInfoFieldNumber = 5;
    private global::IxriTro.Record.RsSZJTrainInfo mRsSZJTrainInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.RsSZJTrainInfo MRsSZJTrainInfo {
      get { return mRsSZJTrainInfo_; }
      set {
        mRsSZJTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "GameType" field.</summary>
    public const int GameTypeFieldNumber = 6;
    /// <summary>
    /// Zero is the default value: a zero GameType is never written, adds nothing to the hash, and
    /// cannot overwrite a nonzero value during MergeFrom.
    /// </summary>
    private int gameType_;
    /// <summary>
    ///游戏类型，房间信息，0
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GameType {
      get { return gameType_; }
      set {
        gameType_ = value;
      }
    }

    /// <summary>Field number for the "mgameList" field.</summary>
    public const int MgameListFieldNumber = 7;
    /// <summary>
    /// Readonly and never null. Callers change the contents through MgameList instead of replacing
    /// the list, and merging appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::IxriTro.Record.GameList> mgameList_ = new pbc::RepeatedField<global::IxriTro.Record.GameList>();
    /// <summary>
    ///存储的数据，房间数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::IxriTro.Record.GameList> MgameList {
      // Only a getter exists, so the list can be edited but not swapped out or set to null.
      get { return mgameList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for an argument of any other type, and the typed overload turns
      // that null into false.
      return Equals(other as RsTrainInfoList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RsTrainInfoList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles null: two absent sub-messages compare equal, and one present with
      // one absent compare unequal. When both are present, the sub-message's own Equals decides.
      if (!object.Equals(People, other.People)) return false;
      if (!object.Equals(MTraininfo, other.MTraininfo)) return false;
      if (!object.Equals(MRsCjTrainInfo, other.MRsCjTrainInfo)) return false;
      if (!object.Equals(MRsTSSTrainInfo, other.MRsTSSTrainInfo)) return false;
      if (!object.Equals(MRsSZJTrainInfo, other.MRsSZJTrainInfo)) return false;
      if (GameType != other.GameType) return false;
      // RepeatedField equality compares the count and then the elements in order, so the same
      // GameList entries in a different order make two messages unequal.
      if(!mgameList_.Equals(other.mgameList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field. For example, with only GameType =
      // 3 set and an empty list, 1 ^ 3 gives 2, and then the list's hash is XORed in.
      int hash = 1;
      if (people_ != null) hash ^= People.GetHashCode();
      if (mTraininfo_ != null) hash ^= MTraininfo.GetHashCode();
      if (mRsCjTrainInfo_ != null) hash ^= MRsCjTrainInfo.GetHashCode();
      if (mRsTSSTrainInfo_ != null) hash ^= MRsTSSTrainInfo.GetHashCode();
      if (mRsSZJTrainInfo_ != null) hash ^= MRsSZJTrainInfo.GetHashCode();
      if (GameType != 0) hash ^= GameType.GetHashCode();
      hash ^= mgameList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the library's diagnostic formatter, for logging and
      // debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each present sub-message is written as a one-byte tag, a length prefix and its bytes. Tags
      // 10, 18, 26, 34 and 42 are fields 1 to 5 with wire type 2; for example, (3 << 3) | 2 = 26.
      if (people_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (mTraininfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(MTraininfo);
      }
      if (mRsCjTrainInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MRsCjTrainInfo);
      }
      if (mRsTSSTrainInfo_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(MRsTSSTrainInfo);
      }
      if (mRsSZJTrainInfo_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(MRsSZJTrainInfo);
      }
      if (GameType != 0) {
        // 48 is (6 << 3) | 0, field 6 as a varint. Skipping zero costs nothing, because a reader
        // that finds the field missing sees zero anyway.
        output.WriteRawTag(48);
        output.WriteInt32(GameType);
      }
      // Writes one tag-58 record per GameList entry, in list order; an empty list writes nothing.
      mgameList_.WriteTo(output, _repeated_mgameList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes that WriteTo emits. The 1 added per field is the tag, which
      // fits in one varint byte because every tag here is below 128; ComputeMessageSize already
      // includes the length prefix.
      int size = 0;
      if (people_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (mTraininfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MTraininfo);
      }
      if (mRsCjTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MRsCjTrainInfo);
      }
      if (mRsTSSTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MRsTSSTrainInfo);
      }
      if (mRsSZJTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MRsSZJTrainInfo);
      }
      if (GameType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GameType);
      }
      // Covers each element's tag, length prefix and body, using the same codec as WriteTo.
      size += mgameList_.CalculateSize(_repeated_mgameList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RsTrainInfoList other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // A present source sub-message is merged in, not assigned. The local one is created empty if
      // it is missing, then the source's set fields are merged into it, so fields set only locally
      // survive.
      if (other.people_ != null) {
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      if (other.mTraininfo_ != null) {
        if (mTraininfo_ == null) {
          mTraininfo_ = new global::IxriTro.Record.TrainInfo();
        }
        MTraininfo.MergeFrom(other.MTraininfo);
      }
      if (other.mRsCjTrainInfo_ != null) {
        if (mRsCjTrainInfo_ == null) {
          mRsCjTrainInfo_ = new global::IxriTro.Record.RsCjTrainInfo();
        }
        MRsCjTrainInfo.MergeFrom(other.MRsCjTrainInfo);
      }
      if (other.mRsTSSTrainInfo_ != null) {
        if (mRsTSSTrainInfo_ == null) {
          mRsTSSTrainInfo_ = new global::IxriTro.Record.RsTSSTrainInfo();
        }
        MRsTSSTrainInfo.MergeFrom(other.MRsTSSTrainInfo);
      }
      if (other.mRsSZJTrainInfo_ != null) {
        if (mRsSZJTrainInfo_ == null) {
          mRsSZJTrainInfo_ = new global::IxriTro.Record.RsSZJTrainInfo();
        }
        MRsSZJTrainInfo.MergeFrom(other.MRsSZJTrainInfo);
      }
      // The last nonzero value wins. A target with GameType 5 stays 5 after merging a source
      // holding 0, and becomes 7 after merging a source holding 7.
      if (other.GameType != 0) {
        GameType = other.GameType;
      }
      // Entries are appended, not replaced: merging a source with 2 games into a target with 3
      // games leaves 5.
      mgameList_.Add(other.mgameList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // length limit, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped instead of failing the parse. This includes a
            // known field number that arrives with a different wire type, because that gives a
            // different tag value.
            input.SkipLastField();
            break;
          case 10: {
            // If field 1 appears more than once, each occurrence merges into the same object
            // rather than replacing it; this is the protobuf rule for a singular message field
            // seen twice.
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            input.ReadMessage(people_);
            break;
          }
          case 18: {
            if (mTraininfo_ == null) {
              mTraininfo_ = new global::IxriTro.Record.TrainInfo();
            }
            input.ReadMessage(mTraininfo_);
            break;
          }
          case 26: {
            if (mRsCjTrainInfo_ == null) {
              mRsCjTrainInfo_ = new global::IxriTro.Record.RsCjTrainInfo();
            }
            input.ReadMessage(mRsCjTrainInfo_);
            break;
          }
          case 34: {
            if (mRsTSSTrainInfo_ == null) {
              mRsTSSTrainInfo_ = new global::IxriTro.Record.RsTSSTrainInfo();
            }
            input.ReadMessage(mRsTSSTrainInfo_);
            break;
          }
          case 42: {
            if (mRsSZJTrainInfo_ == null) {
              mRsSZJTrainInfo_ = new global::IxriTro.Record.RsSZJTrainInfo();
            }
            input.ReadMessage(mRsSZJTrainInfo_);
            break;
          }
          case 48: {
            // If this field appears more than once, the last value read wins.
            GameType = input.ReadInt32();
            break;
          }
          case 58: {
            // Reads one GameList per tag-58 record and appends it, so entries spread across the
            // stream accumulate in the order they arrive.
            mgameList_.AddEntriesFrom(input, _repeated_mgameList_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// A flat message of four fields numbered 1 to 4: three ints and a name string. It has no nested
  /// messages, so copying and merging work on plain values only.
  /// </summary>
  public sealed class GameList : pb::IMessage<GameList> {
    private static readonly pb::MessageParser<GameList> _parser = new pb::MessageParser<GameList>(() => new GameList());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GameList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[39]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameList(GameList other) : this() {
      // Every field is an int or an immutable string, so copying the values is enough to make an
      // independent copy.
      gameid_ = other.gameid_;
      gametype_ = other.gametype_;
      gamename_ = other.gamename_;
      traintime_ = other.traintime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameList Clone() {
      return new GameList(this);
    }

    /// <summary>Field number for the "gameid" field.</summary>
    public const int GameidFieldNumber = 1;
    private int gameid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Gameid {
      get { return gameid_; }
      set {
        gameid_ = value;
      }
    }

    /// <summary>Field number for the "gametype" field.</summary>
    public const int GametypeFieldNumber = 2;
    private int gametype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Gametype {
      get { return gametype_; }
      set {
        gametype_ = value;
      }
    }

    /// <summary>Field number for the "gamename" field.</summary>
    public const int GamenameFieldNumber = 3;
    /// <summary>
    /// Starts as an empty string rather than null, so the Length checks in WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom never meet a null.
    /// </summary>
    private string gamename_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Gamename {
      get { return gamename_; }
      set {
        // Rejects null with an ArgumentNullException, which keeps the field non-null; to clear the
        // name, assign an empty string.
        gamename_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "traintime" field.</summary>
    public const int TraintimeFieldNumber = 4;
    private int traintime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Traintime {
      get { return traintime_; }
      set {
        traintime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GameList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GameList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Gameid != other.Gameid) return false;
      if (Gametype != other.Gametype) return false;
      // The string != operator compares by ordinal value, not by reference.
      if (Gamename != other.Gamename) return false;
      if (Traintime != other.Traintime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Gameid != 0) hash ^= Gameid.GetHashCode();
      if (Gametype != 0) hash ^= Gametype.GetHashCode();
      // An empty name counts as unset and adds nothing to the hash, just as it writes nothing.
      if (Gamename.Length != 0) hash ^= Gamename.GetHashCode();
      if (Traintime != 0) hash ^= Traintime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Gameid != 0) {
        // Tags 8, 16 and 32 are fields 1, 2 and 4 as varints, each (field << 3) | 0; tag 26 for
        // field 3 is the length-delimited string.
        output.WriteRawTag(8);
        output.WriteInt32(Gameid);
      }
      if (Gametype != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Gametype);
      }
      if (Gamename.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Gamename);
      }
      if (Traintime != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Traintime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Gameid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gameid);
      }
      if (Gametype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gametype);
      }
      if (Gamename.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its length prefix, so a name with
        // non-ASCII characters takes more bytes than it has characters.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Gamename);
      }
      if (Traintime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Traintime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GameList other) {
      if (other == null) {
        return;
      }
      if (other.Gameid != 0) {
        Gameid = other.Gameid;
      }
      if (other.Gametype != 0) {
        Gametype = other.Gametype;
      }
      // An empty source name leaves the current name untouched, so merging can never clear a name.
      if (other.Gamename.Length != 0) {
        Gamename = other.Gamename;
      }
      if (other.Traintime != 0) {
        Traintime = other.Traintime;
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
            Gameid = input.ReadInt32();
            break;
          }
          case 16: {
            Gametype = input.ReadInt32();
            break;
          }
          case 26: {
            // Goes through the property setter, so the non-null rule still holds after parsing.
            Gamename = input.ReadString();
            break;
          }
          case 32: {
            Traintime = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  ///人不够的情况下返回成功，用户列表，和总人数
  /// </summary>
  public sealed class RsTrainInfoSuc : pb::IMessage<RsTrainInfoSuc> {
    /// <summary>
    /// Shared parser for RsTrainInfoSuc. Parsing one of these also parses every nested
    /// RsTrainInfoList and, inside each of those, its GameList records.
    /// </summary>
    private static readonly pb::MessageParser<RsTrainInfoSuc> _parser = new pb::MessageParser<RsTrainInfoSuc>(() => new RsTrainInfoSuc());
    /// <summary>
    /// Codec for field 2: 18 is (2 &lt;&lt; 3) | 2, and each element is a complete length-delimited
    /// RsTrainInfoList.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Record.RsTrainInfoList> _repeated_mList_codec
        = pb::FieldCodec.ForMessage(18, global::IxriTro.Record.RsTrainInfoList.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RsTrainInfoSuc> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[40]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RsTrainInfoSuc() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RsTrainInfoSuc(RsTrainInfoSuc other) : this() {
      // The two ints copy by value; only mList_ needs a fresh list to stay independent of the
      // source.
      totalnum_ = other.totalnum_;
      mList_ = other.mList_.Clone();
      isclock_ = other.isclock_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RsTrainInfoSuc Clone() {
      return new RsTrainInfoSuc(this);
    }

    /// <summary>Field number for the "totalnum" field.</summary>
    public const int TotalnumFieldNumber = 1;
    /// <summary>
    /// Stored as received; nothing in this class compares it with MList.Count, so the two can hold
    /// different numbers.
    /// </summary>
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
    private readonly pbc::RepeatedField<global::IxriTro.Record.RsTrainInfoList> mList_ = new pbc::RepeatedField<global::IxriTro.Record.RsTrainInfoList>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::IxriTro.Record.RsTrainInfoList> MList {
      get { return mList_; }
    }

    /// <summary>Field number for the "isclock" field.</summary>
    public const int IsclockFieldNumber = 3;
    /// <summary>
    /// Only nonzero values are written, so a receiver cannot tell a sent 0 from a missing field;
    /// both read back as 0.
    /// </summary>
    private int isclock_;
    /// <summary>
    ///1,第三人已经超时，可以执行对战0：当前人超时，弹出提示框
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
      return Equals(other as RsTrainInfoSuc);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RsTrainInfoSuc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Totalnum != other.Totalnum) return false;
      // The list must match element by element in the same order; each element is compared with
      // RsTrainInfoList.Equals.
      if(!mList_.Equals(other.mList_)) return false;
      if (Isclock != other.Isclock) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
      // The list's hash is always XORed in, even when the list is empty.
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
      // The list is written between fields 1 and 3 to keep field numbers ascending. CalculateSize
      // must count the same tag-18 records.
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
      // Uses the same codec as WriteTo, so each element's tag, length prefix and full nested size
      // are counted.
      size += mList_.CalculateSize(_repeated_mList_codec);
      if (Isclock != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isclock);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RsTrainInfoSuc other) {
      if (other == null) {
        return;
      }
      if (other.Totalnum != 0) {
        Totalnum = other.Totalnum;
      }
      // Appends the source's entries after the existing ones; nothing is deduplicated.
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
            // Each tag-18 record is parsed into a new RsTrainInfoList and appended.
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
  /// Pairs an optional EmptyReturn (field 1) with an int IsLock (field 2). The same rules apply as
  /// above: a null message field is absent, and a zero int is unset.
  /// </summary>
  public sealed class RsTrainClockReq : pb::IMessage<RsTrainClockReq> {
    private static readonly pb::MessageParser<RsTrainClockReq> _parser = new pb::MessageParser<RsTrainClockReq>(() => new RsTrainClockReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RsTrainClockReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[41]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RsTrainClockReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RsTrainClockReq(RsTrainClockReq other) : this() {
      // People is cloned when present so the copy does not share it; IsLock is copied by value.
      people_ = other.people_ != null ? other.People.Clone() : null;
      isLock_ = other.isLock_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RsTrainClockReq Clone() {
      return new RsTrainClockReq(this);
    }

    /// <summary>Field number for the "People" field.</summary>
    public const int PeopleFieldNumber = 1;
    private global::IxriTro.Account.EmptyReturn people_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        people_ = value;
      }
    }

    /// <summary>Field number for the "isLock" field.</summary>
    public const int IsLockFieldNumber = 2;
    /// <summary>
    /// A zero IsLock is never written, so a receiver cannot tell 0 from a missing field.
    /// </summary>
    private int isLock_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IsLock {
      get { return isLock_; }
      set {
        isLock_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RsTrainClockReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RsTrainClockReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(People, other.People)) return false;
      if (IsLock != other.IsLock) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // With only IsLock = 2 set, the hash is 1 ^ 2 = 3.
      if (people_ != null) hash ^= People.GetHashCode();
      if (IsLock != 0) hash ^= IsLock.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (people_ != null) {
        // Tag 10 is field 1, length-delimited; tag 16 below is field 2 as a varint.
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (IsLock != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(IsLock);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each present field costs one tag byte plus its encoded size, mirroring WriteTo.
      if (people_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (IsLock != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsLock);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RsTrainClockReq other) {
      if (other == null) {
        return;
      }
      if (other.people_ != null) {
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        // Merges into an existing People instead of replacing it, creating an empty one first if
        // needed.
        People.MergeFrom(other.People);
      }
      if (other.IsLock != 0) {
        IsLock = other.IsLock;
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
            // A repeated field-1 record merges into the same People instance rather than starting
            // a new one.
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            input.ReadMessage(people_);
            break;
          }
          case 16: {
            IsLock = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
