/*
 * Holds one check entry as a protobuf message with a name string and two int32 values, and
 * converts it to and from the protobuf wire format. Parser builds empty instances that
 * MergeFrom(CodedInputStream) then fills. WriteTo and CalculateSize walk the same three fields in
 * field-number order and skip any field at its default (empty string or zero), so an all-default
 * message encodes to zero bytes. Equals, GetHashCode and MergeFrom follow the same rule that a
 * default value counts as absent.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Account {

  public sealed class CheckList : pb::IMessage<CheckList>
  {
    /// <summary>
    /// Shared, stateless factory; each parse starts from a fresh CheckList created by this lambda.
    /// </summary>
    private static readonly pb::MessageParser<CheckList> _parser = new pb::MessageParser<CheckList>(() => new CheckList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CheckList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the AccountProtoReflection descriptor's message list, so index 23
      // binds this class to that entry.
      get { return global::IxriTro.Account.AccountProtoReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CheckList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CheckList(CheckList other) : this() {
      // Copies field by field; the fields are one string and two ints, so the copy shares no
      // mutable state with other.
      checkname_ = other.checkname_;
      checkid_ = other.checkid_;
      checkstate_ = other.checkstate_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CheckList Clone() {
      return new CheckList(this);
    }

    /// <summary>Field number for the "checkname" field.</summary>
    public const int ChecknameFieldNumber = 1;
    private string checkname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Checkname {
      get { return checkname_; }
      set {
        // Null throws, which keeps checkname_ non-null; the Length checks in hashing, writing,
        // sizing and merging depend on that.
        checkname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "checkid" field.</summary>
    public const int CheckidFieldNumber = 2;
    private int checkid_;

    /// <summary>
    /// 索引id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Checkid {
      get { return checkid_; }
      set {
        checkid_ = value;
      }
    }

    /// <summary>Field number for the "checkstate" field.</summary>
    public const int CheckstateFieldNumber = 3;
    private int checkstate_;

    /// <summary>
    /// 当前阶段
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Checkstate {
      get { return checkstate_; }
      set {
        checkstate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CheckList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CheckList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Checkname != other.Checkname) return false;
      if (Checkid != other.Checkid) return false;
      if (Checkstate != other.Checkstate) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default are left out of the hash, so messages that are equal under Equals
      // hash equally; an all-default instance hashes to 1.
      if (Checkname.Length != 0) hash ^= Checkname.GetHashCode();
      if (Checkid != 0) hash ^= Checkid.GetHashCode();
      if (Checkstate != 0) hash ^= Checkstate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Checkname.Length != 0) {
        // Tag 10 is (1 << 3) | 2: field 1 with wire type 2, length-delimited.
        output.WriteRawTag(10);
        output.WriteString(Checkname);
      }
      if (Checkid != 0) {
        // Tag 16 is (2 << 3) | 0, a varint; tag 24 below is field 3 encoded the same way.
        output.WriteRawTag(16);
        output.WriteInt32(Checkid);
      }
      if (Checkstate != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Checkstate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Checkname.Length != 0) {
        // Each present field costs one tag byte plus its payload; for example Checkid = 300 adds 1
        // + 2 = 3 bytes, since 300 is a two-byte varint, while a negative int32 takes ten payload
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Checkname);
      }
      if (Checkid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Checkid);
      }
      if (Checkstate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Checkstate);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CheckList other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field here to empty or
      // zero.
      if (other.Checkname.Length != 0) {
        Checkname = other.Checkname;
      }
      if (other.Checkid != 0) {
        Checkid = other.Checkid;
      }
      if (other.Checkstate != 0) {
        Checkstate = other.Checkstate;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a later occurrence of a
      // field overwrites an earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept. This includes a known field number that
            // arrives with a different wire type.
            input.SkipLastField();
            break;
          case 10: {
            Checkname = input.ReadString();
            break;
          }
          case 16: {
            Checkid = input.ReadInt32();
            break;
          }
          case 24: {
            Checkstate = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
