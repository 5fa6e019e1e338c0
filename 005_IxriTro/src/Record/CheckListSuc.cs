/*
 * Holds a reply made of a repeated list of CheckListItem messages plus a Totalnum integer, and
 * converts it to and from the protobuf wire format. The list field is readonly and never
 * reassigned, so callers change its contents through Mycheckitem rather than by assigning a new
 * list. The static codec bound to tag 10 drives the list's writing, sizing and parsing. Totalnum
 * is written or merged only when it is non-zero.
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
public sealed class CheckListSuc : pb::IMessage<CheckListSuc> {
  private static readonly pb::MessageParser<CheckListSuc> _parser = new pb::MessageParser<CheckListSuc>(() => new CheckListSuc());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CheckListSuc> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 relies on CheckListSuc being the third message in the reflection descriptor's
    // declaration order.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CheckListSuc() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CheckListSuc(CheckListSuc other) : this() {
    // The list is cloned, so adding or removing items on the copy does not change the source's
    // list.
    mycheckitem_ = other.mycheckitem_.Clone();
    totalnum_ = other.totalnum_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CheckListSuc Clone() {
    return new CheckListSuc(this);
  }

  /// <summary>Field number for the "Mycheckitem" field.</summary>
  public const int MycheckitemFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1, length-delimited. Each item is written as its own tag, length and body
  /// entry, and CheckListItem.Parser builds items when reading.
  /// </summary>
  private static readonly pb::FieldCodec<global::IxriTro.Record.CheckListItem> _repeated_mycheckitem_codec
      = pb::FieldCodec.ForMessage(10, global::IxriTro.Record.CheckListItem.Parser);
  private readonly pbc::RepeatedField<global::IxriTro.Record.CheckListItem> mycheckitem_ = new pbc::RepeatedField<global::IxriTro.Record.CheckListItem>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::IxriTro.Record.CheckListItem> Mycheckitem {
    get { return mycheckitem_; }
  }

  /// <summary>Field number for the "Totalnum" field.</summary>
  public const int TotalnumFieldNumber = 2;
  private int totalnum_;
  /// <summary>
  ///列表中总数量
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Totalnum {
    get { return totalnum_; }
    set {
      totalnum_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CheckListSuc);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CheckListSuc other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares elements pairwise in order, so the same items in a different
    // order make the messages unequal.
    if(!mycheckitem_.Equals(other.mycheckitem_)) return false;
    if (Totalnum != other.Totalnum) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= mycheckitem_.GetHashCode();
    // Int32.GetHashCode is the value itself, so Totalnum 6 XORs 6 into the list's hash.
    if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty list writes nothing, and three items write three separate tag-10 entries. Tag 16
    // below is (2 << 3) | 0, a varint for Totalnum.
    mycheckitem_.WriteTo(output, _repeated_mycheckitem_codec);
    if (Totalnum != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Totalnum);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // This must match WriteTo. Two items with bodies of 4 and 6 bytes cost (1+1+4) + (1+1+6) = 14
    // bytes: a tag byte, a one-byte length and the body for each.
    size += mycheckitem_.CalculateSize(_repeated_mycheckitem_codec);
    if (Totalnum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CheckListSuc other) {
    if (other == null) {
      return;
    }
    // Items from other are appended after the existing ones, so merging the same message twice
    // duplicates its items.
    mycheckitem_.Add(other.mycheckitem_);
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
          // Each tag-10 entry appends one item, so repeated entries accumulate in arrival order
          // rather than replacing earlier ones.
          mycheckitem_.AddEntriesFrom(input, _repeated_mycheckitem_codec);
          break;
        }
        case 16: {
          // A later Totalnum in the same input overwrites an earlier one.
          Totalnum = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
