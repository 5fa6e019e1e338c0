/*
 * Defines two protocol buffer message classes in the IxriTro.Record namespace, along with their
 * binary wire handling. HomeTrainInfoList wraps an account message, two int fields and four nested
 * record messages, one of which is a TrainInfo holding three ints and a string. Each class reads
 * bytes through MergeFrom(CodedInputStream), writes them through WriteTo after CalculateSize has
 * measured them, and offers field-wise Equals, GetHashCode, Clone and merge. Fields at their
 * default value (zero, null or empty string) are left off the wire, so after a round trip they
 * read back as those defaults.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace IxriTro.Record {

  #region Messages
  public sealed partial class HomeTrainInfoList : pb::IMessage<HomeTrainInfoList> {
    /// <summary>
    /// Parser builds each message by calling the parameterless constructor through this factory and
    /// then merging the input into it, so a parsed message starts from all defaults.
    /// </summary>
    private static readonly pb::MessageParser<HomeTrainInfoList> _parser = new pb::MessageParser<HomeTrainInfoList>(() => new HomeTrainInfoList());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HomeTrainInfoList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 25 is this message's position in the message list of the Record reflection
      // descriptor, which reflection and JSON formatting use to look up its schema.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeTrainInfoList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeTrainInfoList(HomeTrainInfoList other) : this() {
      // Nested messages are cloned rather than shared, so editing the copy's People or record
      // fields never reaches the source; a null field stays null in the copy.
      People = other.people_ != null ? other.People.Clone() : null;
      psort_ = other.psort_;
      MTraininfo = other.mTraininfo_ != null ? other.MTraininfo.Clone() : null;
      MHomeTJTrainInfo = other.mHomeTJTrainInfo_ != null ? other.MHomeTJTrainInfo.Clone() : null;
      MHomeTSSTrainInfo = other.mHomeTSSTrainInfo_ != null ? other.MHomeTSSTrainInfo.Clone() : null;
      MHomeRHTrainInfo = other.mHomeRHTrainInfo_ != null ? other.MHomeRHTrainInfo.Clone() : null;
      isclock_ = other.isclock_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HomeTrainInfoList Clone() {
      // Delegates to the copy constructor, so the clone is deep for every nested message.
      return new HomeTrainInfoList(this);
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

    /// <summary>Field number for the "psort" field.</summary>
    public const int PsortFieldNumber = 2;
    private int psort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Psort {
      get { return psort_; }
      set {
        psort_ = value;
      }
    }

    /// <summary>Field number for the "mTraininfo" field.</summary>
    public const int MTraininfoFieldNumber = 3;
    private global::IxriTro.Record.TrainInfo mTraininfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.TrainInfo MTraininfo {
      get { return mTraininfo_; }
      set {
        mTraininfo_ = value;
      }
    }

    /// <summary>Field number for the "mHomeTJTrainInfo" field.</summary>
    public const int MHomeTJTrainInfoFieldNumber = 4;
    private global::IxriTro.Record.HomeTJTrainInfo mHomeTJTrainInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.HomeTJTrainInfo MHomeTJTrainInfo {
      get { return mHomeTJTrainInfo_; }
      set {
        mHomeTJTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "mHomeTSSTrainInfo" field.</summary>
    public const int MHomeTSSTrainInfoFieldNumber = 5;
    private global::IxriTro.Record.HomeTSSTrainInfo mHomeTSSTrainInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.HomeTSSTrainInfo MHomeTSSTrainInfo {
      get { return mHomeTSSTrainInfo_; }
      set {
        mHomeTSSTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "mHomeRHTrainInfo" field.</summary>
    public const int MHomeRHTrainInfoFieldNumber = 6;
    private global::IxriTro.Record.HomeRHTrainInfo mHomeRHTrainInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.HomeRHTrainInfo MHomeRHTrainInfo {
      get { return mHomeRHTrainInfo_; }
      set {
        mHomeRHTrainInfo_ = value;
      }
    }

    /// <summary>Field number for the "isclock" field.</summary>
    public const int IsclockFieldNumber = 7;
    private int isclock_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Isclock {
      get { return isclock_; }
      set {
        isclock_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any object of another type into null, which the typed overload reports
      // as unequal.
      return Equals(other as HomeTrainInfoList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HomeTrainInfoList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a set message as unequal, then
      // defers to the nested message's own Equals.
      if (!object.Equals(People, other.People)) return false;
      if (Psort != other.Psort) return false;
      if (!object.Equals(MTraininfo, other.MTraininfo)) return false;
      if (!object.Equals(MHomeTJTrainInfo, other.MHomeTJTrainInfo)) return false;
      if (!object.Equals(MHomeTSSTrainInfo, other.MHomeTSSTrainInfo)) return false;
      if (!object.Equals(MHomeRHTrainInfo, other.MHomeRHTrainInfo)) return false;
      if (Isclock != other.Isclock) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that differ from their defaults; equal messages
      // have equal fields, so they hash alike, as Equals requires.
      int hash = 1;
      if (people_ != null) hash ^= People.GetHashCode();
      if (Psort != 0) hash ^= Psort.GetHashCode();
      if (mTraininfo_ != null) hash ^= MTraininfo.GetHashCode();
      if (mHomeTJTrainInfo_ != null) hash ^= MHomeTJTrainInfo.GetHashCode();
      if (mHomeTSSTrainInfo_ != null) hash ^= MHomeTSSTrainInfo.GetHashCode();
      if (mHomeRHTrainInfo_ != null) hash ^= MHomeRHTrainInfo.GetHashCode();
      if (Isclock != 0) hash ^= Isclock.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, each preceded by its tag, which is the field
      // number shifted left three bits OR the wire type: 10 is field 1 with type 2
      // (length-delimited message), and 16 is field 2 with type 0 (varint).
      if (people_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      // A Psort of zero is never written, so a receiver cannot tell zero from absent.
      if (Psort != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Psort);
      }
      if (mTraininfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MTraininfo);
      }
      if (mHomeTJTrainInfo_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(MHomeTJTrainInfo);
      }
      if (mHomeTSSTrainInfo_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(MHomeTSSTrainInfo);
      }
      if (mHomeRHTrainInfo_ != null) {
        // Tags 26, 34, 42 and 50 are fields 3 to 6 as length-delimited messages; 56 below is field
        // 7 as a varint.
        output.WriteRawTag(50);
        output.WriteMessage(MHomeRHTrainInfo);
      }
      if (Isclock != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Isclock);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits, because the library uses this size as the
      // length prefix when this message is nested in another, and a mismatch corrupts the
      // enclosing stream.
      int size = 0;
      if (people_ != null) {
        // One byte covers the tag because every field number here is below 16; ComputeMessageSize
        // adds the nested length prefix to the nested message's own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (Psort != 0) {
        // Int32 values are varints: for example, Psort = 300 takes two bytes, so this adds 3,
        // while a negative value is sign-extended to ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Psort);
      }
      if (mTraininfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MTraininfo);
      }
      if (mHomeTJTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MHomeTJTrainInfo);
      }
      if (mHomeTSSTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MHomeTSSTrainInfo);
      }
      if (mHomeRHTrainInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MHomeRHTrainInfo);
      }
      if (Isclock != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isclock);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HomeTrainInfoList other) {
      // Merging from null leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      // Nested messages merge recursively into an existing instance, creating an empty one first
      // if this side has none, so fields already set here survive unless the other side sets them.
      if (other.people_ != null) {
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      // Scalars overwrite only when the other value is non-zero: with Psort = 5 here and 0 in
      // other, Psort stays 5, so a merge can never reset a field to zero.
      if (other.Psort != 0) {
        Psort = other.Psort;
      }
      if (other.mTraininfo_ != null) {
        if (mTraininfo_ == null) {
          mTraininfo_ = new global::IxriTro.Record.TrainInfo();
        }
        MTraininfo.MergeFrom(other.MTraininfo);
      }
      if (other.mHomeTJTrainInfo_ != null) {
        if (mHomeTJTrainInfo_ == null) {
          mHomeTJTrainInfo_ = new global::IxriTro.Record.HomeTJTrainInfo();
        }
        MHomeTJTrainInfo.MergeFrom(other.MHomeTJTrainInfo);
      }
      if (other.mHomeTSSTrainInfo_ != null) {
        if (mHomeTSSTrainInfo_ == null) {
          mHomeTSSTrainInfo_ = new global::IxriTro.Record.HomeTSSTrainInfo();
        }
        MHomeTSSTrainInfo.MergeFrom(other.MHomeTSSTrainInfo);
      }
      if (other.mHomeRHTrainInfo_ != null) {
        if (mHomeRHTrainInfo_ == null) {
          mHomeRHTrainInfo_ = new global::IxriTro.Record.HomeRHTrainInfo();
        }
        MHomeRHTrainInfo.MergeFrom(other.MHomeRHTrainInfo);
      }
      if (other.Isclock != 0) {
        Isclock = other.Isclock;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current nested message's
      // length limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed below are skipped and discarded rather than kept, so re-serializing
            // drops them; this also covers a known field number sent with another wire type, such
            // as field 2 as length-delimited (tag 18).
            input.SkipLastField();
            break;
          case 10: {
            // If the same message field appears twice in the input, ReadMessage merges the second
            // into the instance built from the first rather than replacing it.
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            input.ReadMessage(people_);
            break;
          }
          case 16: {
            // For scalar fields the last occurrence in the input wins.
            Psort = input.ReadInt32();
            break;
          }
          case 26: {
            if (mTraininfo_ == null) {
              mTraininfo_ = new global::IxriTro.Record.TrainInfo();
            }
            input.ReadMessage(mTraininfo_);
            break;
          }
          case 34: {
            if (mHomeTJTrainInfo_ == null) {
              mHomeTJTrainInfo_ = new global::IxriTro.Record.HomeTJTrainInfo();
            }
            input.ReadMessage(mHomeTJTrainInfo_);
            break;
          }
          case 42: {
            if (mHomeTSSTrainInfo_ == null) {
              mHomeTSSTrainInfo_ = new global::IxriTro.Record.HomeTSSTrainInfo();
            }
            input.ReadMessage(mHomeTSSTrainInfo_);
            break;
          }
          case 50: {
            if (mHomeRHTrainInfo_ == null) {
              mHomeRHTrainInfo_ = new global::IxriTro.Record.HomeRHTrainInfo();
            }
            input.ReadMessage(mHomeRHTrainInfo_);
            break;
          }
          case 56: {
            Isclock = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class TrainInfo : pb::IMessage<TrainInfo> {
    private static readonly pb::MessageParser<TrainInfo> _parser = new pb::MessageParser<TrainInfo>(() => new TrainInfo());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TrainInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 26 selects this message's descriptor from the same Record reflection list used by
      // HomeTrainInfoList.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainInfo(TrainInfo other) : this() {
      // Ints are copied by value and the string reference is shared, which is harmless because
      // .NET strings are immutable.
      traintype_ = other.traintype_;
      sumtime_ = other.sumtime_;
      eyeNMT_ = other.eyeNMT_;
      typename_ = other.typename_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrainInfo Clone() {
      return new TrainInfo(this);
    }

    /// <summary>Field number for the "traintype" field.</summary>
    public const int TraintypeFieldNumber = 1;
    private int traintype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Traintype {
      get { return traintype_; }
      set {
        traintype_ = value;
      }
    }

    /// <summary>Field number for the "sumtime" field.</summary>
    public const int SumtimeFieldNumber = 2;
    private int sumtime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Sumtime {
      get { return sumtime_; }
      set {
        sumtime_ = value;
      }
    }

    /// <summary>Field number for the "eyeNMT" field.</summary>
    public const int EyeNMTFieldNumber = 3;
    private int eyeNMT_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EyeNMT {
      get { return eyeNMT_; }
      set {
        eyeNMT_ = value;
      }
    }

    /// <summary>Field number for the "typename" field.</summary>
    public const int TypenameFieldNumber = 4;
    /// <summary>
    /// Starts as the empty string rather than null, and the setter rejects null, so Typename is
    /// never null; GetHashCode, WriteTo, CalculateSize and MergeFrom rely on that when they read
    /// Typename.Length.
    /// </summary>
    private string typename_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Typename {
      get { return typename_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so a caller clearing the field must
        // assign an empty string instead.
        typename_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TrainInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TrainInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Traintype != other.Traintype) return false;
      if (Sumtime != other.Sumtime) return false;
      if (EyeNMT != other.EyeNMT) return false;
      // String != is an ordinal, case-sensitive comparison.
      if (Typename != other.Typename) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Traintype != 0) hash ^= Traintype.GetHashCode();
      if (Sumtime != 0) hash ^= Sumtime.GetHashCode();
      if (EyeNMT != 0) hash ^= EyeNMT.GetHashCode();
      // Uses the same default test as WriteTo, so an empty name contributes nothing to the hash,
      // just like a zero int.
      if (Typename.Length != 0) hash ^= Typename.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Traintype != 0) {
        // Tags 8, 16 and 24 are fields 1 to 3 with wire type 0 (varint); 34 below is field 4 with
        // wire type 2, a length-prefixed UTF-8 string.
        output.WriteRawTag(8);
        output.WriteInt32(Traintype);
      }
      if (Sumtime != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Sumtime);
      }
      if (EyeNMT != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(EyeNMT);
      }
      // An empty Typename is skipped like a zero int, so an empty name and an unset one look the
      // same on the wire.
      if (Typename.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Typename);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Traintype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Traintype);
      }
      if (Sumtime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Sumtime);
      }
      if (EyeNMT != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EyeNMT);
      }
      if (Typename.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix: for "run"
        // that is 1 + 3 = 4, so with the tag byte this adds 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Typename);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TrainInfo other) {
      if (other == null) {
        return;
      }
      if (other.Traintype != 0) {
        Traintype = other.Traintype;
      }
      if (other.Sumtime != 0) {
        Sumtime = other.Sumtime;
      }
      if (other.EyeNMT != 0) {
        EyeNMT = other.EyeNMT;
      }
      // An empty string in other leaves the current name in place, matching the non-zero rule used
      // for the ints.
      if (other.Typename.Length != 0) {
        Typename = other.Typename;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, and known fields arriving with an unexpected wire type, are skipped
            // and not retained.
            input.SkipLastField();
            break;
          case 8: {
            Traintype = input.ReadInt32();
            break;
          }
          case 16: {
            Sumtime = input.ReadInt32();
            break;
          }
          case 24: {
            EyeNMT = input.ReadInt32();
            break;
          }
          case 34: {
            // ReadString decodes the length-prefixed UTF-8 bytes; if field 4 appears again, the
            // later name replaces the earlier one.
            Typename = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion


  #endregion Designer generated code
}
