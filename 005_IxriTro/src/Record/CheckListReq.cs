/*
 * Holds a request made of a People submessage, an Mchecklistreq submessage of type List and an
 * Isfootprint integer, and converts it to and from the protobuf wire format. Parsing enters
 * through Parser or MergeFrom(CodedInputStream), which reads tags until the input ends and fills
 * the three fields. WriteTo and CalculateSize walk the same fields in ascending field-number order
 * and must agree on which ones are present. A submessage is present when its reference is
 * non-null. Isfootprint is present only when non-zero, so a 0 is never sent and reads back the
 * same as an absent value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Record {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class CheckListReq : pb::IMessage<CheckListReq> {
  private static readonly pb::MessageParser<CheckListReq> _parser = new pb::MessageParser<CheckListReq>(() => new CheckListReq());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CheckListReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // MessageTypes[1] depends on CheckListReq being the second message in the reflection
    // descriptor's declaration order, after List at 0 and before CheckListSuc at 2.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CheckListReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CheckListReq(CheckListReq other) : this() {
    // Submessages are cloned rather than shared, so editing the copy's People or Mchecklistreq
    // leaves the source untouched; a null submessage stays null in the copy.
    People = other.people_ != null ? other.People.Clone() : null;
    Mchecklistreq = other.mchecklistreq_ != null ? other.Mchecklistreq.Clone() : null;
    isfootprint_ = other.isfootprint_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CheckListReq Clone() {
    return new CheckListReq(this);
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

  /// <summary>Field number for the "Mchecklistreq" field.</summary>
  public const int MchecklistreqFieldNumber = 2;
  private global::IxriTro.Record.List mchecklistreq_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Record.List Mchecklistreq {
    get { return mchecklistreq_; }
    set {
      mchecklistreq_ = value;
    }
  }

  /// <summary>Field number for the "Isfootprint" field.</summary>
  public const int IsfootprintFieldNumber = 3;
  private int isfootprint_;
  /// <summary>
  ///有无足迹
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Isfootprint {
    get { return isfootprint_; }
    set {
      isfootprint_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CheckListReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CheckListReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two null submessages as equal, but a null and an empty instance compare
    // unequal, which matches the wire: the empty one is still written while null is not.
    if (!object.Equals(People, other.People)) return false;
    if (!object.Equals(Mchecklistreq, other.Mchecklistreq)) return false;
    if (Isfootprint != other.Isfootprint) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each present field. Int32.GetHashCode returns the value
    // itself, so Isfootprint 5 on an otherwise empty message gives 1 ^ 5 = 4.
    int hash = 1;
    if (people_ != null) hash ^= People.GetHashCode();
    if (mchecklistreq_ != null) hash ^= Mchecklistreq.GetHashCode();
    if (Isfootprint != 0) hash ^= Isfootprint.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (people_ != null) {
      // Tag 10 is (1 << 3) | 2, field 1 with the length-delimited wire type; an empty People still
      // costs 2 bytes, the tag and a zero length.
      output.WriteRawTag(10);
      output.WriteMessage(People);
    }
    if (mchecklistreq_ != null) {
      // Tag 18 is (2 << 3) | 2 for Mchecklistreq, and 24 below is (3 << 3) | 0, a varint for
      // Isfootprint.
      output.WriteRawTag(18);
      output.WriteMessage(Mchecklistreq);
    }
    if (Isfootprint != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Isfootprint);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (people_ != null) {
      // Each present field costs one tag byte plus its encoded body. This must count exactly the
      // fields WriteTo writes, because serializers size their buffers from it. A negative
      // Isfootprint is a 10-byte varint, so it costs 1 + 10 = 11 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
    }
    if (mchecklistreq_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mchecklistreq);
    }
    if (Isfootprint != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isfootprint);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CheckListReq other) {
    if (other == null) {
      return;
    }
    // A present submessage is merged into the existing one instead of replacing it, so fields set
    // here but unset in other survive; a null here is first replaced by an empty instance.
    if (other.people_ != null) {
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
    // A zero in other counts as unset and cannot overwrite a non-zero Isfootprint here.
    if (other.Isfootprint != 0) {
      Isfootprint = other.Isfootprint;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop; unknown tags fall to default and
    // are skipped rather than failing the parse.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (people_ == null) {
            people_ = new global::IxriTro.Account.EmptyReturn();
          }
          // If field 1 appears twice in the input, the second occurrence merges into the same
          // People instance rather than replacing it.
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
        case 24: {
          Isfootprint = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
