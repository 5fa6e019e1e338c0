/*
 * Carries a doctor's int32 id and name string as a protobuf message, and encodes it to the wire
 * format and decodes it back. Field 1 is the id and field 2 the name, and every method handles
 * them in that order. A zero id or empty name counts as absent. Such a value is not written, sized
 * or hashed, and it never overwrites during a merge, so an all-default message serializes to
 * nothing.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Account {

  /// <summary>
  /// 医生列表
  /// </summary>
  public sealed class DoctorList : pb::IMessage<DoctorList>
  {
    /// <summary>
    /// Stateless factory shared by all parses; each parse gets a new empty DoctorList from it.
    /// </summary>
    private static readonly pb::MessageParser<DoctorList> _parser = new pb::MessageParser<DoctorList>(() => new DoctorList());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DoctorList> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Selects entry 25 of the AccountProtoReflection message list as this type's descriptor.
      get { return global::IxriTro.Account.AccountProtoReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DoctorList() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DoctorList(DoctorList other) : this() {
      // An int and an immutable string, so this plain field copy fully separates the clone from
      // other.
      doctorid_ = other.doctorid_;
      doctorname_ = other.doctorname_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DoctorList Clone() {
      return new DoctorList(this);
    }

    /// <summary>Field number for the "doctorid" field.</summary>
    public const int DoctoridFieldNumber = 1;
    private int doctorid_;

    /// <summary>
    /// 医生id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Doctorid {
      get { return doctorid_; }
      set {
        doctorid_ = value;
      }
    }

    /// <summary>Field number for the "doctorname" field.</summary>
    public const int DoctornameFieldNumber = 2;
    private string doctorname_ = "";

    /// <summary>
    /// 医生名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Doctorname {
      get { return doctorname_; }
      set {
        // Rejecting null keeps doctorname_ non-null, so the later Length checks cannot throw.
        doctorname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DoctorList);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DoctorList other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Doctorid != other.Doctorid) return false;
      if (Doctorname != other.Doctorname) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Default-valued fields are skipped, matching how Equals and WriteTo treat them; with both
      // fields at default the hash is 1.
      int hash = 1;
      if (Doctorid != 0) hash ^= Doctorid.GetHashCode();
      if (Doctorname.Length != 0) hash ^= Doctorname.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Doctorid != 0) {
        // Tag 8 is (1 << 3) | 0, so field 1 is written as a varint.
        output.WriteRawTag(8);
        output.WriteInt32(Doctorid);
      }
      if (Doctorname.Length != 0) {
        // Tag 18 is (2 << 3) | 2, so field 2 is written as a length-prefixed UTF-8 string.
        output.WriteRawTag(18);
        output.WriteString(Doctorname);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Doctorid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Doctorid);
      }
      if (Doctorname.Length != 0) {
        // For example, Doctorname "abc" costs 1 tag byte + 1 length byte + 3 bytes = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Doctorname);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DoctorList other) {
      if (other == null) {
        return;
      }
      // A zero id or empty name in other leaves this message's value unchanged.
      if (other.Doctorid != 0) {
        Doctorid = other.Doctorid;
      }
      if (other.Doctorname.Length != 0) {
        Doctorname = other.Doctorname;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of the input; if a field repeats, the last value
      // read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are consumed and dropped, so re-encoding loses them.
            input.SkipLastField();
            break;
          case 8: {
            Doctorid = input.ReadInt32();
            break;
          }
          case 18: {
            Doctorname = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
