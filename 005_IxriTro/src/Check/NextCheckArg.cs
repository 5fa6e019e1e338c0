/*
 * Defines three protobuf message classes in IxriTro.Check. StartCheckItem holds three ints.
 * NextCheckArgReq holds a user id, a people id string and a people type. NextCheckArgSuc repeats
 * those three fields and adds check type, sort, time and eight optional nested argument messages.
 * In each class, the static Parser creates an empty instance and MergeFrom(CodedInputStream) fills
 * it tag by tag, while WriteTo emits only non-default fields in field-number order and
 * CalculateSize predicts exactly the byte count WriteTo produces. Equality and hashing compare
 * field values, and the descriptors are looked up by position in the shared CheckProtoReflection
 * file descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Check {

  #region Messages
  /// <summary>
  /// StartCheckItem holds three int32 values on fields 1 to 3. Each defaults to 0, and 0 is treated
  /// as unset everywhere: it is not written, not hashed and not merged.
  /// </summary>
  public sealed class StartCheckItem : pb::IMessage<StartCheckItem>
  {
    /// <summary>
    /// Shared parser whose factory lambda gives each parse a fresh empty instance, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<StartCheckItem> _parser = new pb::MessageParser<StartCheckItem>(() => new StartCheckItem());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StartCheckItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's position in the file descriptor's message list. It must stay in
      // step with the order of messages in the proto definition, or reflection and JSON formatting
      // would describe the wrong message.
      get { return global::IxriTro.Check.CheckProtoReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartCheckItem() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartCheckItem(StartCheckItem other) : this() {
      checktype_ = other.checktype_;
      isSelected_ = other.isSelected_;
      sort_ = other.sort_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartCheckItem Clone() {
      return new StartCheckItem(this);
    }

    /// <summary>Field number for the "checktype" field.</summary>
    public const int ChecktypeFieldNumber = 1;
    /// <summary>
    /// Backing field for field number 1; the wire tag for it is 8 in WriteTo and MergeFrom, so
    /// renumbering the field means changing those tags too.
    /// </summary>
    private int checktype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Checktype {
      get { return checktype_; }
      set {
        checktype_ = value;
      }
    }

    /// <summary>Field number for the "isSelected" field.</summary>
    public const int IsSelectedFieldNumber = 2;
    private int isSelected_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IsSelected {
      get { return isSelected_; }
      set {
        isSelected_ = value;
      }
    }

    /// <summary>Field number for the "sort" field.</summary>
    public const int SortFieldNumber = 3;
    private int sort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Sort {
      get { return sort_; }
      set {
        sort_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for null or any other type, so such arguments fall through to the
      // typed overload and compare unequal.
      return Equals(other as StartCheckItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StartCheckItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Field-by-field value comparison; two freshly constructed instances are equal, and a parsed
      // message equals its source when every value round-trips.
      if (Checktype != other.Checktype) return false;
      if (IsSelected != other.IsSelected) return false;
      if (Sort != other.Sort) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field, so an empty message hashes to 1.
      // Equal messages always hash equal because both methods read the same three fields.
      int hash = 1;
      if (Checktype != 0) hash ^= Checktype.GetHashCode();
      if (IsSelected != 0) hash ^= IsSelected.GetHashCode();
      if (Sort != 0) hash ^= Sort.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces diagnostic JSON text in which default-valued fields are left out.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is a one-byte tag followed by a varint, where the tag is the field number
      // shifted left 3 bits ORed with wire type 0, so field 2 gives (2<<3)|0 = 16. Zero fields are
      // omitted, so an all-zero message writes no bytes at all.
      if (Checktype != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Checktype);
      }
      if (IsSelected != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(IsSelected);
      }
      if (Sort != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Sort);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly: one byte per tag (field numbers below 16 fit in one) plus the
      // varint length. For example, Checktype = 3 and Sort = 300 give (1+1)+(1+2) = 5 bytes.
      // Negative int32 values are sign-extended and take 10 bytes each.
      int size = 0;
      if (Checktype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Checktype);
      }
      if (IsSelected != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsSelected);
      }
      if (Sort != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Sort);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StartCheckItem other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-zero source values overwrite, so an explicit 0 in other can never clear a value
      // here. With this.Sort = 4 and other.Sort = 0, Sort stays 4.
      if (other.Checktype != 0) {
        Checktype = other.Checktype;
      }
      if (other.IsSelected != 0) {
        IsSelected = other.IsSelected;
      }
      if (other.Sort != 0) {
        Sort = other.Sort;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the length limit when this message is
      // nested, which ends the loop. If the same field tag appears twice, the later value
      // overwrites the earlier, so the last one read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected. This includes a known field number
            // arriving with a different wire type, such as tag 10 for field 1 as length-delimited.
            // Extra fields from a sender with a wider schema therefore do not break parsing.
            input.SkipLastField();
            break;
          case 8: {
            Checktype = input.ReadInt32();
            break;
          }
          case 16: {
            IsSelected = input.ReadInt32();
            break;
          }
          case 24: {
            Sort = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// NextCheckArgReq carries a user id (int, field 1), a people id (string, field 2) and a people
  /// type (int, field 3). An empty string and 0 mean unset.
  /// </summary>
  public sealed class NextCheckArgReq : pb::IMessage<NextCheckArgReq>
  {
    private static readonly pb::MessageParser<NextCheckArgReq> _parser = new pb::MessageParser<NextCheckArgReq>(() => new NextCheckArgReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NextCheckArgReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the same descriptor list; it must match this message's position in the proto
      // definition.
      get { return global::IxriTro.Check.CheckProtoReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NextCheckArgReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NextCheckArgReq(NextCheckArgReq other) : this() {
      userid_ = other.userid_;
      peopleid_ = other.peopleid_;
      peopletype_ = other.peopletype_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NextCheckArgReq Clone() {
      return new NextCheckArgReq(this);
    }

    /// <summary>Field number for the "userid" field.</summary>
    public const int UseridFieldNumber = 1;
    private int userid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Userid {
      get { return userid_; }
      set {
        userid_ = value;
      }
    }

    /// <summary>Field number for the "peopleid" field.</summary>
    public const int PeopleidFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null. The setter keeps it non-null, and the Length
    /// checks in the hash, write, size and merge methods rely on that.
    /// </summary>
    private string peopleid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Peopleid {
      get { return peopleid_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so callers clear the field by
        // assigning an empty string instead.
        peopleid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "peopletype" field.</summary>
    public const int PeopletypeFieldNumber = 3;
    private int peopletype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Peopletype {
      get { return peopletype_; }
      set {
        peopletype_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as NextCheckArgReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NextCheckArgReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Userid != other.Userid) return false;
      // The string != operator compares values ordinally, not references, so equal text from two
      // different parses compares equal.
      if (Peopleid != other.Peopleid) return false;
      if (Peopletype != other.Peopletype) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Userid != 0) hash ^= Userid.GetHashCode();
      // An empty string is skipped just like a zero int, which keeps an empty request's hash at 1.
      if (Peopleid.Length != 0) hash ^= Peopleid.GetHashCode();
      if (Peopletype != 0) hash ^= Peopletype.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Userid != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Userid);
      }
      // Tag 18 = (2<<3)|2, where wire type 2 means length-delimited: the string's UTF-8 byte count
      // is written as a varint, then the bytes. An empty string is not written at all.
      if (Peopleid.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Peopleid);
      }
      if (Peopletype != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Peopletype);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Userid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Userid);
      }
      if (Peopleid.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "ab" adds 1 + (1+2)
        // = 4. Non-ASCII characters take more than one byte each.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Peopleid);
      }
      if (Peopletype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Peopletype);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NextCheckArgReq other) {
      if (other == null) {
        return;
      }
      if (other.Userid != 0) {
        Userid = other.Userid;
      }
      // An empty Peopleid in other leaves the current value unchanged, so a merge cannot blank it
      // out.
      if (other.Peopleid.Length != 0) {
        Peopleid = other.Peopleid;
      }
      if (other.Peopletype != 0) {
        Peopletype = other.Peopletype;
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
            Userid = input.ReadInt32();
            break;
          }
          case 18: {
            // ReadString decodes the length-prefixed UTF-8 bytes, and the result passes through
            // the non-null setter.
            Peopleid = input.ReadString();
            break;
          }
          case 24: {
            Peopletype = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// NextCheckArgSuc repeats the request's three fields on numbers 1 to 3 and adds check type, sort
  /// and time as ints on 5 to 7. It also holds eight nested argument messages on 8 to 15, each null
  /// until it is set or read. Field number 4 is not defined here.
  /// </summary>
  public sealed class NextCheckArgSuc : pb::IMessage<NextCheckArgSuc>
  {
    private static readonly pb::MessageParser<NextCheckArgSuc> _parser = new pb::MessageParser<NextCheckArgSuc>(() => new NextCheckArgSuc());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NextCheckArgSuc> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 in the shared descriptor list, following NextCheckArgReq at index 2.
      get { return global::IxriTro.Check.CheckProtoReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NextCheckArgSuc() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NextCheckArgSuc(NextCheckArgSuc other) : this() {
      userid_ = other.userid_;
      peopleid_ = other.peopleid_;
      peopletype_ = other.peopletype_;
      checktype_ = other.checktype_;
      sort_ = other.sort_;
      time_ = other.time_;
      // Each non-null nested message is replaced by the result of its own Clone call, and a null
      // one stays null. The scalar and string fields above are copied directly.
      MBlendDetection = other.mBlendDetection_ != null ? other.MBlendDetection.Clone() : null;
      MStereopsis = other.mStereopsis_ != null ? other.MStereopsis.Clone() : null;
      MAdjust = other.mAdjust_ != null ? other.MAdjust.Clone() : null;
      MContrat = other.mContrat_ != null ? other.MContrat.Clone() : null;
      MWorth = other.mWorth_ != null ? other.MWorth.Clone() : null;
      MEyepo = other.mEyepo_ != null ? other.MEyepo.Clone() : null;
      MTitmus = other.mTitmus_ != null ? other.MTitmus.Clone() : null;
      MMulti = other.mMulti_ != null ? other.MMulti.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NextCheckArgSuc Clone() {
      return new NextCheckArgSuc(this);
    }

    /// <summary>Field number for the "userid" field.</summary>
    public const int UseridFieldNumber = 1;
    private int userid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Userid {
      get { return userid_; }
      set {
        userid_ = value;
      }
    }

    /// <summary>Field number for the "peopleid" field.</summary>
    public const int PeopleidFieldNumber = 2;
    private string peopleid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Peopleid {
      get { return peopleid_; }
      set {
        peopleid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "peopletype" field.</summary>
    public const int PeopletypeFieldNumber = 3;
    private int peopletype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Peopletype {
      get { return peopletype_; }
      set {
        peopletype_ = value;
      }
    }

    /// <summary>Field number for the "checktype" field.</summary>
    public const int ChecktypeFieldNumber = 5;
    /// <summary>
    /// Field number 5, not 4. It must stay in step with tag 40 in WriteTo and MergeFrom.
    /// </summary>
    private int checktype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Checktype {
      get { return checktype_; }
      set {
        checktype_ = value;
      }
    }

    /// <summary>Field number for the "sort" field.</summary>
    public const int SortFieldNumber = 6;
    private int sort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Sort {
      get { return sort_; }
      set {
        sort_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 7;
    private int time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "m_BlendDetection" field.</summary>
    public const int MBlendDetectionFieldNumber = 8;
    /// <summary>
    /// Nested message fields have no default instance: null means absent, and every check below
    /// tests for it. On a fresh object, MBlendDetection therefore reads as null, not as an empty
    /// message.
    /// </summary>
    private global::IxriTro.WinCheckArg.BlendDetectionArg mBlendDetection_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.WinCheckArg.BlendDetectionArg MBlendDetection {
      get { return mBlendDetection_; }
      set {
        mBlendDetection_ = value;
      }
    }

    /// <summary>Field number for the "m_Stereopsis" field.</summary>
    public const int MStereopsisFieldNumber = 9;
    private global::IxriTro.WinCheckArg.StereopsisDetectionArg mStereopsis_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.WinCheckArg.StereopsisDetectionArg MStereopsis {
      get { return mStereopsis_; }
      set {
        mStereopsis_ = value;
      }
    }

    /// <summary>Field number for the "m_Adjust" field.</summary>
    public const int MAdjustFieldNumber = 10;
    private global::IxriTro.WinCheckArg.AdjustEyeCheckArg mAdjust_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.WinCheckArg.AdjustEyeCheckArg MAdjust {
      get { return mAdjust_; }
      set {
        mAdjust_ = value;
      }
    }

    /// <summary>Field number for the "m_Contrat" field.</summary>
    public const int MContratFieldNumber = 11;
    private global::IxriTro.WinCheckArg.ContratSensitivityArg mContrat_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.WinCheckArg.ContratSensitivityArg MContrat {
      get { return mContrat_; }
      set {
        mContrat_ = value;
      }
    }

    /// <summary>Field number for the "m_Worth" field.</summary>
    public const int MWorthFieldNumber = 12;
    private global::IxriTro.WinCheckArg.CheckArgWorthExamination mWorth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.WinCheckArg.CheckArgWorthExamination MWorth {
      get { return mWorth_; }
      set {
        mWorth_ = value;
      }
    }

    /// <summary>Field number for the "m_Eyepo" field.</summary>
    public const int MEyepoFieldNumber = 13;
    private global::IxriTro.WinCheckArg.CheckArgEyeposExamination mEyepo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.WinCheckArg.CheckArgEyeposExamination MEyepo {
      get { return mEyepo_; }
      set {
        mEyepo_ = value;
      }
    }

    /// <summary>Field number for the "m_Titmus" field.</summary>
    public const int MTitmusFieldNumber = 14;
    private global::IxriTro.WinCheckArg.CheckArgTitmusExamination mTitmus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.WinCheckArg.CheckArgTitmusExamination MTitmus {
      get { return mTitmus_; }
      set {
        mTitmus_ = value;
      }
    }

    /// <summary>Field number for the "m_Multi" field.</summary>
    public const int MMultiFieldNumber = 15;
    private global::IxriTro.WinCheckArg.CheckArgMultiPointExamination mMulti_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::IxriTro.WinCheckArg.CheckArgMultiPointExamination MMulti {
      get { return mMulti_; }
      set {
        mMulti_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as NextCheckArgSuc);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NextCheckArgSuc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Userid != other.Userid) return false;
      if (Peopleid != other.Peopleid) return false;
      if (Peopletype != other.Peopletype) return false;
      if (Checktype != other.Checktype) return false;
      if (Sort != other.Sort) return false;
      if (Time != other.Time) return false;
      // object.Equals handles nulls: two nulls are equal, and null against an instance is unequal.
      // Otherwise, the nested type's Equals decides.
      if (!object.Equals(MBlendDetection, other.MBlendDetection)) return false;
      if (!object.Equals(MStereopsis, other.MStereopsis)) return false;
      if (!object.Equals(MAdjust, other.MAdjust)) return false;
      if (!object.Equals(MContrat, other.MContrat)) return false;
      if (!object.Equals(MWorth, other.MWorth)) return false;
      if (!object.Equals(MEyepo, other.MEyepo)) return false;
      if (!object.Equals(MTitmus, other.MTitmus)) return false;
      if (!object.Equals(MMulti, other.MMulti)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Userid != 0) hash ^= Userid.GetHashCode();
      if (Peopleid.Length != 0) hash ^= Peopleid.GetHashCode();
      if (Peopletype != 0) hash ^= Peopletype.GetHashCode();
      if (Checktype != 0) hash ^= Checktype.GetHashCode();
      if (Sort != 0) hash ^= Sort.GetHashCode();
      if (Time != 0) hash ^= Time.GetHashCode();
      // A null nested message contributes nothing, while a present one contributes its own hash
      // even if all its fields are empty. This matches Equals, which also tells null apart from an
      // empty instance.
      if (mBlendDetection_ != null) hash ^= MBlendDetection.GetHashCode();
      if (mStereopsis_ != null) hash ^= MStereopsis.GetHashCode();
      if (mAdjust_ != null) hash ^= MAdjust.GetHashCode();
      if (mContrat_ != null) hash ^= MContrat.GetHashCode();
      if (mWorth_ != null) hash ^= MWorth.GetHashCode();
      if (mEyepo_ != null) hash ^= MEyepo.GetHashCode();
      if (mTitmus_ != null) hash ^= MTitmus.GetHashCode();
      if (mMulti_ != null) hash ^= MMulti.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Written in field-number order: three varint or string fields, then the three varints on 5
      // to 7, then the nested messages on 8 to 15.
      if (Userid != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Userid);
      }
      if (Peopleid.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Peopleid);
      }
      if (Peopletype != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Peopletype);
      }
      if (Checktype != 0) {
        // 40 = (5<<3)|0; likewise, 48 encodes field 6 and 56 encodes field 7, all as varints.
        output.WriteRawTag(40);
        output.WriteInt32(Checktype);
      }
      if (Sort != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Sort);
      }
      if (Time != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Time);
      }
      if (mBlendDetection_ != null) {
        // 66 = (8<<3)|2. WriteMessage writes the nested message's size as a varint, followed by
        // its bytes. A present but empty nested message still writes its tag and a zero length, so
        // it parses back as a non-null instance.
        output.WriteRawTag(66);
        output.WriteMessage(MBlendDetection);
      }
      if (mStereopsis_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(MStereopsis);
      }
      if (mAdjust_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(MAdjust);
      }
      if (mContrat_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(MContrat);
      }
      if (mWorth_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(MWorth);
      }
      if (mEyepo_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(MEyepo);
      }
      if (mTitmus_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(MTitmus);
      }
      if (mMulti_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(MMulti);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Checks the same conditions as WriteTo in the same order. If one changes, the other must
      // too, because length prefixes and ToByteArray rely on this count matching the bytes
      // actually written.
      int size = 0;
      if (Userid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Userid);
      }
      if (Peopleid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Peopleid);
      }
      if (Peopletype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Peopletype);
      }
      if (Checktype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Checktype);
      }
      if (Sort != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Sort);
      }
      if (Time != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Time);
      }
      if (mBlendDetection_ != null) {
        // ComputeMessageSize includes the nested message's length prefix, so an empty nested
        // message counts as 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MBlendDetection);
      }
      if (mStereopsis_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MStereopsis);
      }
      if (mAdjust_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MAdjust);
      }
      if (mContrat_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MContrat);
      }
      if (mWorth_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MWorth);
      }
      if (mEyepo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MEyepo);
      }
      if (mTitmus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MTitmus);
      }
      if (mMulti_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MMulti);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NextCheckArgSuc other) {
      // A null source is a no-op.
      if (other == null) {
        return;
      }
      if (other.Userid != 0) {
        Userid = other.Userid;
      }
      if (other.Peopleid.Length != 0) {
        Peopleid = other.Peopleid;
      }
      if (other.Peopletype != 0) {
        Peopletype = other.Peopletype;
      }
      if (other.Checktype != 0) {
        Checktype = other.Checktype;
      }
      if (other.Sort != 0) {
        Sort = other.Sort;
      }
      if (other.Time != 0) {
        Time = other.Time;
      }
      if (other.mBlendDetection_ != null) {
        // Nested messages are merged recursively instead of replaced. A missing target is created
        // empty first, and then other's set fields are merged into it, so fields set only on this
        // side survive.
        if (mBlendDetection_ == null) {
          mBlendDetection_ = new global::IxriTro.WinCheckArg.BlendDetectionArg();
        }
        MBlendDetection.MergeFrom(other.MBlendDetection);
      }
      if (other.mStereopsis_ != null) {
        if (mStereopsis_ == null) {
          mStereopsis_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
        }
        MStereopsis.MergeFrom(other.MStereopsis);
      }
      if (other.mAdjust_ != null) {
        if (mAdjust_ == null) {
          mAdjust_ = new global::IxriTro.WinCheckArg.AdjustEyeCheckArg();
        }
        MAdjust.MergeFrom(other.MAdjust);
      }
      if (other.mContrat_ != null) {
        if (mContrat_ == null) {
          mContrat_ = new global::IxriTro.WinCheckArg.ContratSensitivityArg();
        }
        MContrat.MergeFrom(other.MContrat);
      }
      if (other.mWorth_ != null) {
        if (mWorth_ == null) {
          mWorth_ = new global::IxriTro.WinCheckArg.CheckArgWorthExamination();
        }
        MWorth.MergeFrom(other.MWorth);
      }
      if (other.mEyepo_ != null) {
        if (mEyepo_ == null) {
          mEyepo_ = new global::IxriTro.WinCheckArg.CheckArgEyeposExamination();
        }
        MEyepo.MergeFrom(other.MEyepo);
      }
      if (other.mTitmus_ != null) {
        if (mTitmus_ == null) {
          mTitmus_ = new global::IxriTro.WinCheckArg.CheckArgTitmusExamination();
        }
        MTitmus.MergeFrom(other.MTitmus);
      }
      if (other.mMulti_ != null) {
        if (mMulti_ == null) {
          mMulti_ = new global::IxriTro.WinCheckArg.CheckArgMultiPointExamination();
        }
        MMulti.MergeFrom(other.MMulti);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0, as in the other two parsers.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Skips any tag not listed below. A tag of 32, for the undefined field 4, would land
            // here.
            input.SkipLastField();
            break;
          case 8: {
            Userid = input.ReadInt32();
            break;
          }
          case 18: {
            Peopleid = input.ReadString();
            break;
          }
          case 24: {
            Peopletype = input.ReadInt32();
            break;
          }
          case 40: {
            Checktype = input.ReadInt32();
            break;
          }
          case 48: {
            Sort = input.ReadInt32();
            break;
          }
          case 56: {
            Time = input.ReadInt32();
            break;
          }
          case 66: {
            // A nested message seen more than once is merged into the same instance rather than
            // replaced, which matches the behaviour of MergeFrom(NextCheckArgSuc).
            if (mBlendDetection_ == null) {
              mBlendDetection_ = new global::IxriTro.WinCheckArg.BlendDetectionArg();
            }
            // ReadMessage reads the length prefix, limits parsing of the nested message to that
            // many bytes, and then restores the outer limit so this loop resumes after it.
            input.ReadMessage(mBlendDetection_);
            break;
          }
          case 74: {
            if (mStereopsis_ == null) {
              mStereopsis_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
            }
            input.ReadMessage(mStereopsis_);
            break;
          }
          case 82: {
            if (mAdjust_ == null) {
              mAdjust_ = new global::IxriTro.WinCheckArg.AdjustEyeCheckArg();
            }
            input.ReadMessage(mAdjust_);
            break;
          }
          case 90: {
            if (mContrat_ == null) {
              mContrat_ = new global::IxriTro.WinCheckArg.ContratSensitivityArg();
            }
            input.ReadMessage(mContrat_);
            break;
          }
          case 98: {
            if (mWorth_ == null) {
              mWorth_ = new global::IxriTro.WinCheckArg.CheckArgWorthExamination();
            }
            input.ReadMessage(mWorth_);
            break;
          }
          case 106: {
            if (mEyepo_ == null) {
              mEyepo_ = new global::IxriTro.WinCheckArg.CheckArgEyeposExamination();
            }
            input.ReadMessage(mEyepo_);
            break;
          }
          case 114: {
            if (mTitmus_ == null) {
              mTitmus_ = new global::IxriTro.WinCheckArg.CheckArgTitmusExamination();
            }
            input.ReadMessage(mTitmus_);
            break;
          }
          // Field 15 is the last that fits a one-byte tag. A field 16 would need (16<<3)|2 = 130,
          // which is two varint bytes, so the 1 + size arithmetic in CalculateSize would no longer
          // hold for it.
          case 122: {
            if (mMulti_ == null) {
              mMulti_ = new global::IxriTro.WinCheckArg.CheckArgMultiPointExamination();
            }
            input.ReadMessage(mMulti_);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
