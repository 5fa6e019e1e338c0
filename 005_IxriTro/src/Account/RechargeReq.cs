/*
 * Models a recharge request as a protobuf message with a nested EmptyReturn message in field 1 and
 * three strings (rhgid, szPassword, reason) in fields 2 to 4. Parser creates blank instances that
 * MergeFrom(CodedInputStream) fills from the wire, and WriteTo and CalculateSize produce the
 * matching encoding. The nested message is present only when people_ is non-null, and a string is
 * absent when it is empty. That rule decides what is written, sized, hashed, compared and merged.
 * Clone and MergeFrom copy the nested message rather than share it, but the People setter stores
 * whatever reference it is given.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Account {

  /// <summary>
  /// 玩家充值申请
  /// </summary>
  public sealed class RechargeReq : pb::IMessage<RechargeReq>
  {
    /// <summary>
    /// Shared factory; each parse begins from a new RechargeReq with people_ null and all strings
    /// empty.
    /// </summary>
    private static readonly pb::MessageParser<RechargeReq> _parser = new pb::MessageParser<RechargeReq>(() => new RechargeReq());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RechargeReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Binds this class to entry 24 of the AccountProtoReflection descriptor's message list.
      get { return global::IxriTro.Account.AccountProtoReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// The string fields start empty rather than null, and their setters keep them non-null.
    /// </summary>
    private string rhgid_ = "";
    private string szPassword_ = "";
    private string reason_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RechargeReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RechargeReq(RechargeReq other) : this() {
      // The nested message is cloned rather than shared; a null value stays null, which means
      // field 1 is absent.
      people_ = other.people_ != null ? other.people_.Clone() : null;
      rhgid_ = other.rhgid_;
      szPassword_ = other.szPassword_;
      reason_ = other.reason_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RechargeReq Clone() {
      return new RechargeReq(this);
    }

    /// <summary>Field number for the "people" field.</summary>
    public const int PeopleFieldNumber = 1;
    private global::IxriTro.Account.EmptyReturn people_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        // This setter has no null check. Assigning null clears field 1, and any other reference is
        // stored as given, so later changes to that object show up in this message.
        people_ = value;
      }
    }

    /// <summary>Field number for the "rhgid" field.</summary>
    public const int RhgidFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Rhgid {
      get { return rhgid_; }
      set {
        rhgid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "szPassword" field.</summary>
    public const int SzPasswordFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SzPassword {
      get { return szPassword_; }
      set {
        szPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "reason" field.</summary>
    public const int ReasonFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Reason {
      get { return reason_; }
      set {
        reason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RechargeReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RechargeReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a single null as unequal before calling
      // EmptyReturn's Equals.
      if (!object.Equals(People, other.People)) return false;
      if (Rhgid != other.Rhgid) return false;
      if (SzPassword != other.SzPassword) return false;
      if (Reason != other.Reason) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A present nested message adds its own hash to this one, whatever its contents.
      if (people_ != null) hash ^= People.GetHashCode();
      if (Rhgid.Length != 0) hash ^= Rhgid.GetHashCode();
      if (SzPassword.Length != 0) hash ^= SzPassword.GetHashCode();
      if (Reason.Length != 0) hash ^= Reason.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (people_ != null) {
        // Tag 10 is (1 << 3) | 2. WriteMessage writes the nested message's length followed by its
        // bytes.
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (Rhgid.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Rhgid);
      }
      if (SzPassword.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SzPassword);
      }
      if (Reason.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Reason);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (people_ != null) {
        // Counts the nested length prefix plus its body, so with the tag byte a present nested
        // message always costs at least 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (Rhgid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Rhgid);
      }
      if (SzPassword.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SzPassword);
      }
      if (Reason.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Reason);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RechargeReq other) {
      if (other == null) {
        return;
      }
      if (other.people_ != null) {
        // The nested fields are merged into a new or existing message instead of replacing
        // people_, so values set here that are absent in other survive.
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      if (other.Rhgid.Length != 0) {
        Rhgid = other.Rhgid;
      }
      if (other.SzPassword.Length != 0) {
        SzPassword = other.SzPassword;
      }
      if (other.Reason.Length != 0) {
        Reason = other.Reason;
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
            // Repeated occurrences of field 1 merge into the same instance, following protobuf's
            // rule for embedded messages.
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            input.ReadMessage(people_);
            break;
          }
          case 18: {
            Rhgid = input.ReadString();
            break;
          }
          // Tags 18, 26 and 34 are fields 2, 3 and 4 as length-delimited strings, each computed as
          // (n << 3) | 2.
          case 26: {
            SzPassword = input.ReadString();
            break;
          }
          case 34: {
            Reason = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
