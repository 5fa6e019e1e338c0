/*
 * Holds five int32 fields, Curpage, Pagecon, Starttime, Endtime and Type, and converts them to and
 * from the protobuf wire format. Their field numbers are 1, 2, 4, 5 and 6. Every tag in WriteTo
 * and the parser is (number << 3) | 0, because each field is a plain varint. A zero value counts
 * as absent: it is not written, not counted in the size, not hashed and not copied by MergeFrom,
 * so no field can be cleared to 0 through a merge. CheckListReq embeds this message as its
 * Mchecklistreq field.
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
public sealed class List : pb::IMessage<List> {
  private static readonly pb::MessageParser<List> _parser = new pb::MessageParser<List>(() => new List());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<List> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // MessageTypes[0] relies on List being the first message declared in the reflection
    // descriptor.
    get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public List() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public List(List other) : this() {
    // Every field is a value type, so copying them gives a fully independent instance.
    curpage_ = other.curpage_;
    pagecon_ = other.pagecon_;
    starttime_ = other.starttime_;
    endtime_ = other.endtime_;
    type_ = other.type_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public List Clone() {
    return new List(this);
  }

  /// <summary>Field number for the "Curpage" field.</summary>
  public const int CurpageFieldNumber = 1;
  private int curpage_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Curpage {
    get { return curpage_; }
    set {
      curpage_ = value;
    }
  }

  /// <summary>Field number for the "Pagecon" field.</summary>
  public const int PageconFieldNumber = 2;
  private int pagecon_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Pagecon {
    get { return pagecon_; }
    set {
      pagecon_ = value;
    }
  }

  /// <summary>Field number for the "Starttime" field.</summary>
  public const int StarttimeFieldNumber = 4;
  private int starttime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Starttime {
    get { return starttime_; }
    set {
      starttime_ = value;
    }
  }

  /// <summary>Field number for the "Endtime" field.</summary>
  public const int EndtimeFieldNumber = 5;
  private int endtime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Endtime {
    get { return endtime_; }
    set {
      endtime_ = value;
    }
  }

  /// <summary>Field number for the "Type" field.</summary>
  public const int TypeFieldNumber = 6;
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
    return Equals(other as List);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(List other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared one by one, and the first difference returns false.
    if (Curpage != other.Curpage) return false;
    if (Pagecon != other.Pagecon) return false;
    if (Starttime != other.Starttime) return false;
    if (Endtime != other.Endtime) return false;
    if (Type != other.Type) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Skipping zero fields agrees with Equals, since a zero would XOR in nothing anyway. With
    // Curpage 2 and Pagecon 3 the hash is 1 ^ 2 ^ 3 = 0. Distinct messages can collide: Curpage 3
    // with Pagecon 3 hashes to 1, the same as an empty message.
    if (Curpage != 0) hash ^= Curpage.GetHashCode();
    if (Pagecon != 0) hash ^= Pagecon.GetHashCode();
    if (Starttime != 0) hash ^= Starttime.GetHashCode();
    if (Endtime != 0) hash ^= Endtime.GetHashCode();
    if (Type != 0) hash ^= Type.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in ascending number order. Curpage 300 becomes tag byte 8 followed by the
    // two-byte varint AC 02.
    if (Curpage != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Curpage);
    }
    if (Pagecon != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Pagecon);
    }
    if (Starttime != 0) {
      // Tag 32 is (4 << 3) | 0 for Starttime; 40 and 48 below are fields 5 and 6.
      output.WriteRawTag(32);
      output.WriteInt32(Starttime);
    }
    if (Endtime != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Endtime);
    }
    if (Type != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Type);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Curpage != 0) {
      // Each present field costs 1 tag byte plus its varint length. Curpage 300 gives 1 + 2 = 3
      // bytes, while a negative value such as Starttime -1 is sign-extended to a 10-byte varint
      // and costs 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Curpage);
    }
    if (Pagecon != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pagecon);
    }
    if (Starttime != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Starttime);
    }
    if (Endtime != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Endtime);
    }
    if (Type != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(List other) {
    if (other == null) {
      return;
    }
    // Only non-zero values from other overwrite this instance. Merging Curpage 0, Pagecon 20 into
    // Curpage 5, Pagecon 10 gives Curpage 5, Pagecon 20.
    if (other.Curpage != 0) {
      Curpage = other.Curpage;
    }
    if (other.Pagecon != 0) {
      Pagecon = other.Pagecon;
    }
    if (other.Starttime != 0) {
      Starttime = other.Starttime;
    }
    if (other.Endtime != 0) {
      Endtime = other.Endtime;
    }
    if (other.Type != 0) {
      Type = other.Type;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0 at the end of input. A repeated tag overwrites the earlier
    // value. Tags not listed are skipped, including these field numbers sent with another wire
    // type, such as 10 for field 1.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Curpage = input.ReadInt32();
          break;
        }
        case 16: {
          Pagecon = input.ReadInt32();
          break;
        }
        case 32: {
          Starttime = input.ReadInt32();
          break;
        }
        case 40: {
          Endtime = input.ReadInt32();
          break;
        }
        case 48: {
          Type = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
