/*
 * Serializes, parses, copies, compares and merges two protocol buffer messages. ReturnVisitSys
 * holds thirteen optional nested messages and six scalar fields (one string, five int32), and
 * Returntype is one of those nested messages, holding a single int32. Each class carries its own
 * static parser and a descriptor taken by index from the shared RecordProtoReflection descriptor.
 * Parsing goes through Parser into MergeFrom(CodedInputStream), and writing uses CalculateSize and
 * WriteTo, which must agree field by field. Scalar fields at their default value (0 or "") count
 * as unset everywhere: they are not written, not hashed and not merged.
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
  /// 回访系统
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ReturnVisitSys : pb::IMessage<ReturnVisitSys> {
    /// <summary>
    /// One parser instance is shared by all callers; its factory lambda gives each parse a fresh,
    /// empty ReturnVisitSys, which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<ReturnVisitSys> _parser = new pb::MessageParser<ReturnVisitSys>(() => new ReturnVisitSys());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReturnVisitSys> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes entry 57 of the MessageTypes list of the shared RecordProtoReflection descriptor;
      // the lookup is purely positional, so reordering that list would make this return another
      // message's descriptor.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[57]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit IMessage implementation forwards to the static property, so reflection
      // through the interface and static access see the same descriptor object.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReturnVisitSys() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReturnVisitSys(ReturnVisitSys other) : this() {
      // Each nested message is set to its own Clone() result, or stays null when absent in the
      // source, so which fields are present carries over to the copy exactly.
      People = other.people_ != null ? other.People.Clone() : null;
      Ptype = other.ptype_ != null ? other.Ptype.Clone() : null;
      Pdoctorid = other.pdoctorid_ != null ? other.Pdoctorid.Clone() : null;
      Psex = other.psex_ != null ? other.Psex.Clone() : null;
      Page = other.page_ != null ? other.Page.Clone() : null;
      Ptelphone = other.ptelphone_ != null ? other.Ptelphone.Clone() : null;
      Pname = other.pname_ != null ? other.Pname.Clone() : null;
      Paccount = other.paccount_ != null ? other.Paccount.Clone() : null;
      Precharge = other.precharge_ != null ? other.Precharge.Clone() : null;
      Paccessstate = other.paccessstate_ != null ? other.Paccessstate.Clone() : null;
      Ptraintime = other.ptraintime_ != null ? other.Ptraintime.Clone() : null;
      // Strings and ints are assigned directly; .NET strings are immutable, so sharing the
      // reference cannot let an edit on one copy show up in the other.
      doctorname_ = other.doctorname_;
      spendcount_ = other.spendcount_;
      overcount_ = other.overcount_;
      rechargetime_ = other.rechargetime_;
      lastlogintime_ = other.lastlogintime_;
      lastaccesstime_ = other.lastaccesstime_;
      Pcolorstate = other.pcolorstate_ != null ? other.Pcolorstate.Clone() : null;
      Plistreq = other.plistreq_ != null ? other.Plistreq.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReturnVisitSys Clone() {
      // Delegates to the copy constructor, so any field added there is cloned here too.
      return new ReturnVisitSys(this);
    }

    /// <summary>Field number for the "people" field.</summary>
    public const int PeopleFieldNumber = 1;
    /// <summary>
    /// A null reference means the field is absent: WriteTo, CalculateSize and GetHashCode skip it,
    /// and the setter below accepts null to clear it, unlike the Doctorname setter.
    /// </summary>
    private global::IxriTro.Account.EmptyReturn people_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        people_ = value;
      }
    }

    /// <summary>Field number for the "ptype" field.</summary>
    public const int PtypeFieldNumber = 2;
    private global::IxriTro.Record.Returntype ptype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returntype Ptype {
      get { return ptype_; }
      set {
        ptype_ = value;
      }
    }

    /// <summary>Field number for the "pdoctorid" field.</summary>
    public const int PdoctoridFieldNumber = 3;
    private global::IxriTro.Record.Returndoctorid pdoctorid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returndoctorid Pdoctorid {
      get { return pdoctorid_; }
      set {
        pdoctorid_ = value;
      }
    }

    /// <summary>Field number for the "psex" field.</summary>
    public const int PsexFieldNumber = 4;
    private global::IxriTro.Record.Returnsex psex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returnsex Psex {
      get { return psex_; }
      set {
        psex_ = value;
      }
    }

    /// <summary>Field number for the "page" field.</summary>
    public const int PageFieldNumber = 5;
    private global::IxriTro.Record.Returnage page_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returnage Page {
      get { return page_; }
      set {
        page_ = value;
      }
    }

    /// <summary>Field number for the "ptelphone" field.</summary>
    public const int PtelphoneFieldNumber = 6;
    private global::IxriTro.Record.Returntel ptelphone_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returntel Ptelphone {
      get { return ptelphone_; }
      set {
        ptelphone_ = value;
      }
    }

    /// <summary>Field number for the "pname" field.</summary>
    public const int PnameFieldNumber = 7;
    private global::IxriTro.Record.Returnname pname_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returnname Pname {
      get { return pname_; }
      set {
        pname_ = value;
      }
    }

    /// <summary>Field number for the "paccount" field.</summary>
    public const int PaccountFieldNumber = 8;
    private global::IxriTro.Record.Returnaccount paccount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returnaccount Paccount {
      get { return paccount_; }
      set {
        paccount_ = value;
      }
    }

    /// <summary>Field number for the "precharge" field.</summary>
    public const int PrechargeFieldNumber = 9;
    private global::IxriTro.Record.Returnrecharge precharge_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returnrecharge Precharge {
      get { return precharge_; }
      set {
        precharge_ = value;
      }
    }

    /// <summary>Field number for the "paccessstate" field.</summary>
    public const int PaccessstateFieldNumber = 10;
    private global::IxriTro.Record.Returnaccess paccessstate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returnaccess Paccessstate {
      get { return paccessstate_; }
      set {
        paccessstate_ = value;
      }
    }

    /// <summary>Field number for the "ptraintime" field.</summary>
    public const int PtraintimeFieldNumber = 11;
    private global::IxriTro.Record.Returntraintime ptraintime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returntraintime Ptraintime {
      get { return ptraintime_; }
      set {
        ptraintime_ = value;
      }
    }

    /// <summary>Field number for the "doctorname" field.</summary>
    public const int DoctornameFieldNumber = 12;
    /// <summary>
    /// Starts as an empty string rather than null, and the setter rejects null through CheckNotNull
    /// (ArgumentNullException), so the Length checks in the other methods never meet a null.
    /// </summary>
    private string doctorname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Doctorname {
      get { return doctorname_; }
      set {
        doctorname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "spendcount" field.</summary>
    public const int SpendcountFieldNumber = 13;
    /// <summary>
    /// The int32 fields default to 0, which these methods treat as "not set": a zero is neither
    /// written, hashed nor copied by MergeFrom.
    /// </summary>
    private int spendcount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Spendcount {
      get { return spendcount_; }
      set {
        spendcount_ = value;
      }
    }

    /// <summary>Field number for the "overcount" field.</summary>
    public const int OvercountFieldNumber = 14;
    private int overcount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Overcount {
      get { return overcount_; }
      set {
        overcount_ = value;
      }
    }

    /// <summary>Field number for the "rechargetime" field.</summary>
    public const int RechargetimeFieldNumber = 15;
    private int rechargetime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rechargetime {
      get { return rechargetime_; }
      set {
        rechargetime_ = value;
      }
    }

    /// <summary>Field number for the "lastlogintime" field.</summary>
    public const int LastlogintimeFieldNumber = 16;
    private int lastlogintime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lastlogintime {
      get { return lastlogintime_; }
      set {
        lastlogintime_ = value;
      }
    }

    /// <summary>Field number for the "lastaccesstime" field.</summary>
    public const int LastaccesstimeFieldNumber = 17;
    private int lastaccesstime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lastaccesstime {
      get { return lastaccesstime_; }
      set {
        lastaccesstime_ = value;
      }
    }

    /// <summary>Field number for the "pcolorstate" field.</summary>
    public const int PcolorstateFieldNumber = 18;
    private global::IxriTro.Record.Returncolor pcolorstate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.Returncolor Pcolorstate {
      get { return pcolorstate_; }
      set {
        pcolorstate_ = value;
      }
    }

    /// <summary>Field number for the "plistreq" field.</summary>
    public const int PlistreqFieldNumber = 19;
    private global::IxriTro.Record.List plistreq_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.Record.List Plistreq {
      get { return plistreq_; }
      set {
        plistreq_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast yields null for any other type, and the typed overload then returns false
      // for it.
      return Equals(other as ReturnVisitSys);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReturnVisitSys other) {
      // Null never equals an instance; the reference check lets a message compared with itself
      // return true without walking the fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The static object.Equals treats two nulls as equal and one null as unequal, and otherwise
      // calls the nested message's Equals; an absent sub-message and a present but empty one
      // therefore compare unequal.
      if (!object.Equals(People, other.People)) return false;
      if (!object.Equals(Ptype, other.Ptype)) return false;
      if (!object.Equals(Pdoctorid, other.Pdoctorid)) return false;
      if (!object.Equals(Psex, other.Psex)) return false;
      if (!object.Equals(Page, other.Page)) return false;
      if (!object.Equals(Ptelphone, other.Ptelphone)) return false;
      if (!object.Equals(Pname, other.Pname)) return false;
      if (!object.Equals(Paccount, other.Paccount)) return false;
      if (!object.Equals(Precharge, other.Precharge)) return false;
      if (!object.Equals(Paccessstate, other.Paccessstate)) return false;
      if (!object.Equals(Ptraintime, other.Ptraintime)) return false;
      // String inequality compares by value (ordinal), not by reference.
      if (Doctorname != other.Doctorname) return false;
      if (Spendcount != other.Spendcount) return false;
      if (Overcount != other.Overcount) return false;
      if (Rechargetime != other.Rechargetime) return false;
      if (Lastlogintime != other.Lastlogintime) return false;
      if (Lastaccesstime != other.Lastaccesstime) return false;
      if (!object.Equals(Pcolorstate, other.Pcolorstate)) return false;
      if (!object.Equals(Plistreq, other.Plistreq)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each set field. Int32.GetHashCode returns the value
      // itself, so a message with only Spendcount = 5 hashes to 1 ^ 5 = 4. Fields skipped here are
      // the same ones Equals treats as default, so equal messages hash alike.
      int hash = 1;
      if (people_ != null) hash ^= People.GetHashCode();
      if (ptype_ != null) hash ^= Ptype.GetHashCode();
      if (pdoctorid_ != null) hash ^= Pdoctorid.GetHashCode();
      if (psex_ != null) hash ^= Psex.GetHashCode();
      if (page_ != null) hash ^= Page.GetHashCode();
      if (ptelphone_ != null) hash ^= Ptelphone.GetHashCode();
      if (pname_ != null) hash ^= Pname.GetHashCode();
      if (paccount_ != null) hash ^= Paccount.GetHashCode();
      if (precharge_ != null) hash ^= Precharge.GetHashCode();
      if (paccessstate_ != null) hash ^= Paccessstate.GetHashCode();
      if (ptraintime_ != null) hash ^= Ptraintime.GetHashCode();
      if (Doctorname.Length != 0) hash ^= Doctorname.GetHashCode();
      if (Spendcount != 0) hash ^= Spendcount.GetHashCode();
      if (Overcount != 0) hash ^= Overcount.GetHashCode();
      if (Rechargetime != 0) hash ^= Rechargetime.GetHashCode();
      if (Lastlogintime != 0) hash ^= Lastlogintime.GetHashCode();
      if (Lastaccesstime != 0) hash ^= Lastaccesstime.GetHashCode();
      if (pcolorstate_ != null) hash ^= Pcolorstate.GetHashCode();
      if (plistreq_ != null) hash ^= Plistreq.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for diagnostics; the DebuggerDisplay attribute on the class shows this
      // string in the debugger.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, each as a raw tag byte followed by the value.
      // The tag is (field number << 3) | wire type, for example field 1, length-delimited (2): 8 +
      // 2 = 10.
      if (people_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (ptype_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Ptype);
      }
      if (pdoctorid_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Pdoctorid);
      }
      if (psex_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Psex);
      }
      if (page_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Page);
      }
      if (ptelphone_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Ptelphone);
      }
      if (pname_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Pname);
      }
      if (paccount_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Paccount);
      }
      if (precharge_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Precharge);
      }
      if (paccessstate_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Paccessstate);
      }
      if (ptraintime_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(Ptraintime);
      }
      if (Doctorname.Length != 0) {
        // Field 12, length-delimited: 12 << 3 | 2 = 98, followed by the length-prefixed UTF-8
        // string.
        output.WriteRawTag(98);
        output.WriteString(Doctorname);
      }
      if (Spendcount != 0) {
        // Field 13, varint (wire type 0): 13 << 3 = 104.
        output.WriteRawTag(104);
        output.WriteInt32(Spendcount);
      }
      if (Overcount != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(Overcount);
      }
      if (Rechargetime != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(Rechargetime);
      }
      if (Lastlogintime != 0) {
        // Field numbers of 16 and above give tags of 128 or more, which need two varint bytes: 16
        // << 3 = 128 is encoded as 128, 1.
        output.WriteRawTag(128, 1);
        output.WriteInt32(Lastlogintime);
      }
      if (Lastaccesstime != 0) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(Lastaccesstime);
      }
      if (pcolorstate_ != null) {
        // Field 18, length-delimited: 18 << 3 | 2 = 146, encoded as 146, 1; field 19 below gives
        // 154, 1 the same way.
        output.WriteRawTag(146, 1);
        output.WriteMessage(Pcolorstate);
      }
      if (plistreq_ != null) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(Plistreq);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly, because the result sizes buffers and length prefixes. The
      // constant added per field is the tag length: 1 byte for fields 1 to 15 and 2 bytes for
      // fields 16 to 19.
      int size = 0;
      if (people_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its body, so a
        // present but empty sub-message still costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (ptype_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ptype);
      }
      if (pdoctorid_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pdoctorid);
      }
      if (psex_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Psex);
      }
      if (page_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Page);
      }
      if (ptelphone_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ptelphone);
      }
      if (pname_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pname);
      }
      if (paccount_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Paccount);
      }
      if (precharge_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Precharge);
      }
      if (paccessstate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Paccessstate);
      }
      if (ptraintime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ptraintime);
      }
      if (Doctorname.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Doctorname);
      }
      if (Spendcount != 0) {
        // Example: Spendcount = 300 is the varint AC 02, giving 1 + 2 = 3 bytes. A negative int32
        // is sign-extended to a 64-bit varint, so Spendcount = -1 costs 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Spendcount);
      }
      if (Overcount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Overcount);
      }
      if (Rechargetime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rechargetime);
      }
      if (Lastlogintime != 0) {
        // 2 rather than 1 because the tag for field 16 takes two bytes (128, 1).
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lastlogintime);
      }
      if (Lastaccesstime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Lastaccesstime);
      }
      if (pcolorstate_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Pcolorstate);
      }
      if (plistreq_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Plistreq);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReturnVisitSys other) {
      if (other == null) {
        return;
      }
      if (other.people_ != null) {
        // A missing nested message is created empty and then merged into, so sub-fields already
        // set here survive unless the source sets them too.
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      if (other.ptype_ != null) {
        if (ptype_ == null) {
          ptype_ = new global::IxriTro.Record.Returntype();
        }
        Ptype.MergeFrom(other.Ptype);
      }
      if (other.pdoctorid_ != null) {
        if (pdoctorid_ == null) {
          pdoctorid_ = new global::IxriTro.Record.Returndoctorid();
        }
        Pdoctorid.MergeFrom(other.Pdoctorid);
      }
      if (other.psex_ != null) {
        if (psex_ == null) {
          psex_ = new global::IxriTro.Record.Returnsex();
        }
        Psex.MergeFrom(other.Psex);
      }
      if (other.page_ != null) {
        if (page_ == null) {
          page_ = new global::IxriTro.Record.Returnage();
        }
        Page.MergeFrom(other.Page);
      }
      if (other.ptelphone_ != null) {
        if (ptelphone_ == null) {
          ptelphone_ = new global::IxriTro.Record.Returntel();
        }
        Ptelphone.MergeFrom(other.Ptelphone);
      }
      if (other.pname_ != null) {
        if (pname_ == null) {
          pname_ = new global::IxriTro.Record.Returnname();
        }
        Pname.MergeFrom(other.Pname);
      }
      if (other.paccount_ != null) {
        if (paccount_ == null) {
          paccount_ = new global::IxriTro.Record.Returnaccount();
        }
        Paccount.MergeFrom(other.Paccount);
      }
      if (other.precharge_ != null) {
        if (precharge_ == null) {
          precharge_ = new global::IxriTro.Record.Returnrecharge();
        }
        Precharge.MergeFrom(other.Precharge);
      }
      if (other.paccessstate_ != null) {
        if (paccessstate_ == null) {
          paccessstate_ = new global::IxriTro.Record.Returnaccess();
        }
        Paccessstate.MergeFrom(other.Paccessstate);
      }
      if (other.ptraintime_ != null) {
        if (ptraintime_ == null) {
          ptraintime_ = new global::IxriTro.Record.Returntraintime();
        }
        Ptraintime.MergeFrom(other.Ptraintime);
      }
      // Scalars are overwritten only when the source's value is not the default. If this
      // Spendcount is 5, a source with 0 leaves it at 5 and a source with 7 sets it to 7, so a
      // merge can never reset a field to zero or empty.
      if (other.Doctorname.Length != 0) {
        Doctorname = other.Doctorname;
      }
      if (other.Spendcount != 0) {
        Spendcount = other.Spendcount;
      }
      if (other.Overcount != 0) {
        Overcount = other.Overcount;
      }
      if (other.Rechargetime != 0) {
        Rechargetime = other.Rechargetime;
      }
      if (other.Lastlogintime != 0) {
        Lastlogintime = other.Lastlogintime;
      }
      if (other.Lastaccesstime != 0) {
        Lastaccesstime = other.Lastaccesstime;
      }
      if (other.pcolorstate_ != null) {
        if (pcolorstate_ == null) {
          pcolorstate_ = new global::IxriTro.Record.Returncolor();
        }
        Pcolorstate.MergeFrom(other.Pcolorstate);
      }
      if (other.plistreq_ != null) {
        if (plistreq_ == null) {
          plistreq_ = new global::IxriTro.Record.List();
        }
        Plistreq.MergeFrom(other.Plistreq);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags, and known fields with an unexpected wire type (for example 106, field 13
          // sent as length-delimited), are skipped and dropped; they are not kept, so serializing
          // again leaves them out.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // An existing instance is reused, so a message field that appears more than once in
            // the input is merged into one object instead of replacing it, as protobuf requires
            // for embedded messages.
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            input.ReadMessage(people_);
            break;
          }
          case 18: {
            if (ptype_ == null) {
              ptype_ = new global::IxriTro.Record.Returntype();
            }
            input.ReadMessage(ptype_);
            break;
          }
          case 26: {
            if (pdoctorid_ == null) {
              pdoctorid_ = new global::IxriTro.Record.Returndoctorid();
            }
            input.ReadMessage(pdoctorid_);
            break;
          }
          case 34: {
            if (psex_ == null) {
              psex_ = new global::IxriTro.Record.Returnsex();
            }
            input.ReadMessage(psex_);
            break;
          }
          case 42: {
            if (page_ == null) {
              page_ = new global::IxriTro.Record.Returnage();
            }
            input.ReadMessage(page_);
            break;
          }
          case 50: {
            if (ptelphone_ == null) {
              ptelphone_ = new global::IxriTro.Record.Returntel();
            }
            input.ReadMessage(ptelphone_);
            break;
          }
          case 58: {
            if (pname_ == null) {
              pname_ = new global::IxriTro.Record.Returnname();
            }
            input.ReadMessage(pname_);
            break;
          }
          case 66: {
            if (paccount_ == null) {
              paccount_ = new global::IxriTro.Record.Returnaccount();
            }
            input.ReadMessage(paccount_);
            break;
          }
          case 74: {
            if (precharge_ == null) {
              precharge_ = new global::IxriTro.Record.Returnrecharge();
            }
            input.ReadMessage(precharge_);
            break;
          }
          case 82: {
            if (paccessstate_ == null) {
              paccessstate_ = new global::IxriTro.Record.Returnaccess();
            }
            input.ReadMessage(paccessstate_);
            break;
          }
          case 90: {
            if (ptraintime_ == null) {
              ptraintime_ = new global::IxriTro.Record.Returntraintime();
            }
            input.ReadMessage(ptraintime_);
            break;
          }
          case 98: {
            // Assigning through the property keeps the null check; for scalar fields that occur
            // more than once, the last value read wins.
            Doctorname = input.ReadString();
            break;
          }
          case 104: {
            Spendcount = input.ReadInt32();
            break;
          }
          case 112: {
            Overcount = input.ReadInt32();
            break;
          }
          case 120: {
            Rechargetime = input.ReadInt32();
            break;
          }
          // ReadTag returns the whole varint tag as a number, so the two bytes 128, 1 written for
          // field 16 arrive here as 128; likewise 146, 1 arrives as 146.
          case 128: {
            Lastlogintime = input.ReadInt32();
            break;
          }
          case 136: {
            Lastaccesstime = input.ReadInt32();
            break;
          }
          case 146: {
            if (pcolorstate_ == null) {
              pcolorstate_ = new global::IxriTro.Record.Returncolor();
            }
            input.ReadMessage(pcolorstate_);
            break;
          }
          case 154: {
            if (plistreq_ == null) {
              plistreq_ = new global::IxriTro.Record.List();
            }
            input.ReadMessage(plistreq_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wraps a single int32 Type as field 1 and follows the same parse, write, clone and merge
  /// pattern as ReturnVisitSys; ReturnVisitSys embeds it as its ptype field.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Returntype : pb::IMessage<Returntype> {
    private static readonly pb::MessageParser<Returntype> _parser = new pb::MessageParser<Returntype>(() => new Returntype());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Returntype> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 58 of the same shared MessageTypes list, directly after ReturnVisitSys at 57; it
      // depends on list order in the same way.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[58]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Returntype() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Returntype(Returntype other) : this() {
      // The only field is a value type, so assigning it is a complete copy.
      type_ = other.type_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Returntype Clone() {
      return new Returntype(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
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
      return Equals(other as Returntype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Returntype other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Type = 3 gives 1 ^ 3 = 2; Type = 0 leaves the starting value 1, the same as a fresh
      // instance.
      if (Type != 0) hash ^= Type.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Type != 0) {
        // Tag 8 is field 1 with varint wire type: 1 << 3 | 0.
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        // Type = 1 takes 1 + 1 = 2 bytes; a negative Type takes 1 + 10 = 11 because of sign
        // extension.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Returntype other) {
      if (other == null) {
        return;
      }
      // A source with Type 0 does not reset a non-zero Type here.
      if (other.Type != 0) {
        Type = other.Type;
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
          // Only tag 8 is read; everything else is skipped, and a repeated tag 8 leaves the last
          // value read.
          case 8: {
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
