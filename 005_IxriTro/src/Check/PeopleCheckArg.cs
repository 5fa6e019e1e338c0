/*
 * Holds one protobuf message made of eighteen optional sub-message fields, numbered 1 to 18, and
 * carries the code to copy, compare, hash, size, write and read it. A field counts as present when
 * its backing reference is non-null, and every method below tests that reference before touching
 * the field. Reading goes through Parser, which builds an empty instance and fills it from a
 * CodedInputStream via MergeFrom. Writing needs WriteTo and CalculateSize to agree byte for byte,
 * since the length-prefixed encoding records the size before the content. The only static state is
 * the shared parser and descriptor lookup; each instance owns its sub-message references.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace IxriTro.Check {

  /// <summary>
  /// Sealed message type; all its fields are references to other message types, so an instance with
  /// nothing set has every field null and serializes to zero bytes.
  /// </summary>
  public sealed class PeopleCheckArg : pb::IMessage<PeopleCheckArg> {
    /// <summary>
    /// One parser is shared by all callers; its factory gives the blank instance that parsing then
    /// merges wire data into.
    /// </summary>
    private static readonly pb::MessageParser<PeopleCheckArg> _parser = new pb::MessageParser<PeopleCheckArg>(() => new PeopleCheckArg());
    public static pb::MessageParser<PeopleCheckArg> Parser { get { return _parser; } }

    /// <summary>
    /// Reflection metadata is looked up by position in the containing proto file's message list, so
    /// this index must follow the order of message declarations there.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Check.CheckProtoReflection.Descriptor.MessageTypes[14]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public PeopleCheckArg() {
    }

    /// <summary>
    /// Deep copy: each present sub-message is cloned rather than shared, so later edits to the copy
    /// cannot reach the source; absent fields stay null.
    /// </summary>
    public PeopleCheckArg(PeopleCheckArg other) : this() {
      People = other.people_ != null ? other.People.Clone() : null;
      MBlendDetection = other.mBlendDetection_ != null ? other.MBlendDetection.Clone() : null;
      MStereopsis = other.mStereopsis_ != null ? other.MStereopsis.Clone() : null;
      MVergence = other.mVergence_ != null ? other.MVergence.Clone() : null;
      MGaze = other.mGaze_ != null ? other.MGaze.Clone() : null;
      MScan = other.mScan_ != null ? other.MScan.Clone() : null;
      MFollw = other.mFollw_ != null ? other.MFollw.Clone() : null;
      MRead = other.mRead_ != null ? other.MRead.Clone() : null;
      MAdjustleft = other.mAdjustleft_ != null ? other.MAdjustleft.Clone() : null;
      MAdjustright = other.mAdjustright_ != null ? other.MAdjustright.Clone() : null;
      MAdjustboth = other.mAdjustboth_ != null ? other.MAdjustboth.Clone() : null;
      MContrat = other.mContrat_ != null ? other.MContrat.Clone() : null;
      MPermission = other.mPermission_ != null ? other.MPermission.Clone() : null;
      MWorth = other.mWorth_ != null ? other.MWorth.Clone() : null;
      MEyepo = other.mEyepo_ != null ? other.MEyepo.Clone() : null;
      MTitmus = other.mTitmus_ != null ? other.MTitmus.Clone() : null;
      MVisual = other.mVisual_ != null ? other.MVisual.Clone() : null;
      MMulti = other.mMulti_ != null ? other.MMulti.Clone() : null;
    }

    /// <summary>
    /// Delegates to the copy constructor, so the result shares no sub-message objects with this
    /// instance.
    /// </summary>
    public PeopleCheckArg Clone() {
      return new PeopleCheckArg(this);
    }

    /// <summary>Field number for the "people" field.</summary>
    public const int PeopleFieldNumber = 1;
    /// <summary>
    /// Backing field for field number 1; null means the field is absent and is then skipped by
    /// WriteTo, CalculateSize, Equals and GetHashCode.
    /// </summary>
    private global::IxriTro.Account.EmptyReturn people_;
    /// <summary>
    /// The setter stores the reference as given with no check, so assigning null clears the field
    /// and assigning an object shares it with the caller instead of copying.
    /// </summary>
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        people_ = value;
      }
    }

    /// <summary>Field number for the "m_blendDetection" field.</summary>
    public const int MBlendDetectionFieldNumber = 2;
    /// <summary>
    /// Field 2 is the only field of type BlendDetectionArg; the next field starts the run of
    /// StereopsisDetectionArg fields.
    /// </summary>
    private global::IxriTro.WinCheckArg.BlendDetectionArg mBlendDetection_;
    public global::IxriTro.WinCheckArg.BlendDetectionArg MBlendDetection {
      get { return mBlendDetection_; }
      set {
        mBlendDetection_ = value;
      }
    }

    /// <summary>Field number for the "m_stereopsis" field.</summary>
    public const int MStereopsisFieldNumber = 3;
    private global::IxriTro.WinCheckArg.StereopsisDetectionArg mStereopsis_;
    public global::IxriTro.WinCheckArg.StereopsisDetectionArg MStereopsis {
      get { return mStereopsis_; }
      set {
        mStereopsis_ = value;
      }
    }

    /// <summary>Field number for the "m_vergence" field.</summary>
    public const int MVergenceFieldNumber = 4;
    /// <summary>
    /// Fields 3 to 8 and field 17 all use the StereopsisDetectionArg type; they differ only by
    /// field number on the wire.
    /// </summary>
    private global::IxriTro.WinCheckArg.StereopsisDetectionArg mVergence_;
    public global::IxriTro.WinCheckArg.StereopsisDetectionArg MVergence {
      get { return mVergence_; }
      set {
        mVergence_ = value;
      }
    }

    /// <summary>Field number for the "m_gaze" field.</summary>
    public const int MGazeFieldNumber = 5;
    private global::IxriTro.WinCheckArg.StereopsisDetectionArg mGaze_;
    public global::IxriTro.WinCheckArg.StereopsisDetectionArg MGaze {
      get { return mGaze_; }
      set {
        mGaze_ = value;
      }
    }

    /// <summary>Field number for the "m_scan" field.</summary>
    public const int MScanFieldNumber = 6;
    private global::IxriTro.WinCheckArg.StereopsisDetectionArg mScan_;
    public global::IxriTro.WinCheckArg.StereopsisDetectionArg MScan {
      get { return mScan_; }
      set {
        mScan_ = value;
      }
    }

    /// <summary>Field number for the "m_follw" field.</summary>
    public const int MFollwFieldNumber = 7;
    private global::IxriTro.WinCheckArg.StereopsisDetectionArg mFollw_;
    public global::IxriTro.WinCheckArg.StereopsisDetectionArg MFollw {
      get { return mFollw_; }
      set {
        mFollw_ = value;
      }
    }

    /// <summary>Field number for the "m_read" field.</summary>
    public const int MReadFieldNumber = 8;
    private global::IxriTro.WinCheckArg.StereopsisDetectionArg mRead_;
    public global::IxriTro.WinCheckArg.StereopsisDetectionArg MRead {
      get { return mRead_; }
      set {
        mRead_ = value;
      }
    }

    /// <summary>Field number for the "m_adjustleft" field.</summary>
    public const int MAdjustleftFieldNumber = 9;
    /// <summary>
    /// Fields 9, 10 and 11 share the AdjustEyeCheckArg type and are told apart only by their field
    /// numbers.
    /// </summary>
    private global::IxriTro.WinCheckArg.AdjustEyeCheckArg mAdjustleft_;
    public global::IxriTro.WinCheckArg.AdjustEyeCheckArg MAdjustleft {
      get { return mAdjustleft_; }
      set {
        mAdjustleft_ = value;
      }
    }

    /// <summary>Field number for the "m_adjustright" field.</summary>
    public const int MAdjustrightFieldNumber = 10;
    private global::IxriTro.WinCheckArg.AdjustEyeCheckArg mAdjustright_;
    public global::IxriTro.WinCheckArg.AdjustEyeCheckArg MAdjustright {
      get { return mAdjustright_; }
      set {
        mAdjustright_ = value;
      }
    }

    /// <summary>Field number for the "m_adjustboth" field.</summary>
    public const int MAdjustbothFieldNumber = 11;
    private global::IxriTro.WinCheckArg.AdjustEyeCheckArg mAdjustboth_;
    public global::IxriTro.WinCheckArg.AdjustEyeCheckArg MAdjustboth {
      get { return mAdjustboth_; }
      set {
        mAdjustboth_ = value;
      }
    }

    /// <summary>Field number for the "m_contrat" field.</summary>
    public const int MContratFieldNumber = 12;
    private global::IxriTro.WinCheckArg.ContratSensitivityArg mContrat_;
    public global::IxriTro.WinCheckArg.ContratSensitivityArg MContrat {
      get { return mContrat_; }
      set {
        mContrat_ = value;
      }
    }

    /// <summary>Field number for the "m_permission" field.</summary>
    public const int MPermissionFieldNumber = 13;
    /// <summary>
    /// Field 13 comes from the Account namespace like field 1, while the other fields come from
    /// WinCheckArg.
    /// </summary>
    private global::IxriTro.Account.userPermission mPermission_;
    public global::IxriTro.Account.userPermission MPermission {
      get { return mPermission_; }
      set {
        mPermission_ = value;
      }
    }

    /// <summary>Field number for the "m_worth" field.</summary>
    public const int MWorthFieldNumber = 14;
    private global::IxriTro.WinCheckArg.CheckArgWorthExamination mWorth_;
    public global::IxriTro.WinCheckArg.CheckArgWorthExamination MWorth {
      get { return mWorth_; }
      set {
        mWorth_ = value;
      }
    }

    /// <summary>Field number for the "m_eyepo" field.</summary>
    public const int MEyepoFieldNumber = 15;
    private global::IxriTro.WinCheckArg.CheckArgEyeposExamination mEyepo_;
    public global::IxriTro.WinCheckArg.CheckArgEyeposExamination MEyepo {
      get { return mEyepo_; }
      set {
        mEyepo_ = value;
      }
    }

    /// <summary>Field number for the "m_titmus" field.</summary>
    public const int MTitmusFieldNumber = 16;
    /// <summary>
    /// Fields 16 to 18 have numbers above 15, so their tags take two bytes on the wire; WriteTo and
    /// CalculateSize both account for this.
    /// </summary>
    private global::IxriTro.WinCheckArg.CheckArgTitmusExamination mTitmus_;
    public global::IxriTro.WinCheckArg.CheckArgTitmusExamination MTitmus {
      get { return mTitmus_; }
      set {
        mTitmus_ = value;
      }
    }

    /// <summary>Field number for the "m_visual" field.</summary>
    public const int MVisualFieldNumber = 17;
    private global::IxriTro.WinCheckArg.StereopsisDetectionArg mVisual_;
    public global::IxriTro.WinCheckArg.StereopsisDetectionArg MVisual {
      get { return mVisual_; }
      set {
        mVisual_ = value;
      }
    }

    /// <summary>Field number for the "m_multi" field.</summary>
    public const int MMultiFieldNumber = 18;
    private global::IxriTro.WinCheckArg.CheckArgMultiPointExamination mMulti_;
    public global::IxriTro.WinCheckArg.CheckArgMultiPointExamination MMulti {
      get { return mMulti_; }
      set {
        mMulti_ = value;
      }
    }

    /// <summary>
    /// Any object that is not a PeopleCheckArg, including null, becomes null through the as cast
    /// and so compares unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as PeopleCheckArg);
    }

    /// <summary>
    /// Value equality: two instances are equal when every field pair is equal, with two absent
    /// fields counting as equal and one present against one absent as unequal.
    /// </summary>
    public bool Equals(PeopleCheckArg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles nulls on either side and otherwise defers to the sub-message's own
      // Equals, so the comparison is deep; it stops at the first mismatch.
      if (!object.Equals(People, other.People)) return false;
      if (!object.Equals(MBlendDetection, other.MBlendDetection)) return false;
      if (!object.Equals(MStereopsis, other.MStereopsis)) return false;
      if (!object.Equals(MVergence, other.MVergence)) return false;
      if (!object.Equals(MGaze, other.MGaze)) return false;
      if (!object.Equals(MScan, other.MScan)) return false;
      if (!object.Equals(MFollw, other.MFollw)) return false;
      if (!object.Equals(MRead, other.MRead)) return false;
      if (!object.Equals(MAdjustleft, other.MAdjustleft)) return false;
      if (!object.Equals(MAdjustright, other.MAdjustright)) return false;
      if (!object.Equals(MAdjustboth, other.MAdjustboth)) return false;
      if (!object.Equals(MContrat, other.MContrat)) return false;
      if (!object.Equals(MPermission, other.MPermission)) return false;
      if (!object.Equals(MWorth, other.MWorth)) return false;
      if (!object.Equals(MEyepo, other.MEyepo)) return false;
      if (!object.Equals(MTitmus, other.MTitmus)) return false;
      if (!object.Equals(MVisual, other.MVisual)) return false;
      if (!object.Equals(MMulti, other.MMulti)) return false;
      return true;
    }

    /// <summary>
    /// Equal instances get equal hashes, because each present field folds in its own value-based
    /// hash and absent fields add nothing.
    /// </summary>
    public override int GetHashCode() {
      // Starting at 1 means an instance with no fields set hashes to 1.
      int hash = 1;
      if (people_ != null) hash ^= People.GetHashCode();
      if (mBlendDetection_ != null) hash ^= MBlendDetection.GetHashCode();
      if (mStereopsis_ != null) hash ^= MStereopsis.GetHashCode();
      if (mVergence_ != null) hash ^= MVergence.GetHashCode();
      if (mGaze_ != null) hash ^= MGaze.GetHashCode();
      if (mScan_ != null) hash ^= MScan.GetHashCode();
      if (mFollw_ != null) hash ^= MFollw.GetHashCode();
      if (mRead_ != null) hash ^= MRead.GetHashCode();
      if (mAdjustleft_ != null) hash ^= MAdjustleft.GetHashCode();
      if (mAdjustright_ != null) hash ^= MAdjustright.GetHashCode();
      if (mAdjustboth_ != null) hash ^= MAdjustboth.GetHashCode();
      if (mContrat_ != null) hash ^= MContrat.GetHashCode();
      if (mPermission_ != null) hash ^= MPermission.GetHashCode();
      if (mWorth_ != null) hash ^= MWorth.GetHashCode();
      if (mEyepo_ != null) hash ^= MEyepo.GetHashCode();
      if (mTitmus_ != null) hash ^= MTitmus.GetHashCode();
      if (mVisual_ != null) hash ^= MVisual.GetHashCode();
      if (mMulti_ != null) hash ^= MMulti.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Gives a JSON rendering for logging and debugging through the protobuf library's diagnostic
    /// formatter.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each present field in ascending field-number order as a tag followed by a
    /// length-prefixed sub-message; absent fields emit nothing.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (people_ != null) {
        // A tag is the field number shifted left three bits, OR'd with wire type 2 for
        // length-delimited data; for field 1 that gives 1*8+2 = 10, and field 2 gives 18.
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (mBlendDetection_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(MBlendDetection);
      }
      if (mStereopsis_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MStereopsis);
      }
      if (mVergence_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(MVergence);
      }
      if (mGaze_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(MGaze);
      }
      if (mScan_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(MScan);
      }
      if (mFollw_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(MFollw);
      }
      if (mRead_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(MRead);
      }
      if (mAdjustleft_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(MAdjustleft);
      }
      if (mAdjustright_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(MAdjustright);
      }
      if (mAdjustboth_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(MAdjustboth);
      }
      if (mContrat_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(MContrat);
      }
      if (mPermission_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(MPermission);
      }
      if (mWorth_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(MWorth);
      }
      if (mEyepo_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(MEyepo);
      }
      if (mTitmus_ != null) {
        // Field 16 gives 16*8+2 = 130, which does not fit in seven bits, so its varint is written
        // as two bytes: 130 (low seven bits 2 with the continuation bit set) then 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(MTitmus);
      }
      if (mVisual_ != null) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(MVisual);
      }
      if (mMulti_ != null) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(MMulti);
      }
    }

    /// <summary>
    /// Must match WriteTo exactly: each present field costs its tag bytes plus what
    /// ComputeMessageSize returns, which covers the length prefix and the sub-message body.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (people_ != null) {
        // The 1 is the single tag byte used by field numbers 1 to 15, whose tags are 127 or less.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (mBlendDetection_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MBlendDetection);
      }
      if (mStereopsis_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MStereopsis);
      }
      if (mVergence_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MVergence);
      }
      if (mGaze_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MGaze);
      }
      if (mScan_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MScan);
      }
      if (mFollw_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MFollw);
      }
      if (mRead_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MRead);
      }
      if (mAdjustleft_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MAdjustleft);
      }
      if (mAdjustright_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MAdjustright);
      }
      if (mAdjustboth_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MAdjustboth);
      }
      if (mContrat_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MContrat);
      }
      if (mPermission_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MPermission);
      }
      if (mWorth_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MWorth);
      }
      if (mEyepo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MEyepo);
      }
      if (mTitmus_ != null) {
        // Fields 16 to 18 add 2 because their tags, 130, 138 and 146, each need a two-byte varint.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MTitmus);
      }
      if (mVisual_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MVisual);
      }
      if (mMulti_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(MMulti);
      }
      return size;
    }

    /// <summary>
    /// Merges another instance into this one field by field; a present field in other is merged
    /// into this field's sub-message, and this field is created first if absent, so existing values
    /// are combined rather than replaced.
    /// </summary>
    public void MergeFrom(PeopleCheckArg other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      if (other.people_ != null) {
        // Allocating an empty target lets the merge below copy the other sub-message's content
        // instead of sharing its reference.
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      if (other.mBlendDetection_ != null) {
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
      if (other.mVergence_ != null) {
        if (mVergence_ == null) {
          mVergence_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
        }
        MVergence.MergeFrom(other.MVergence);
      }
      if (other.mGaze_ != null) {
        if (mGaze_ == null) {
          mGaze_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
        }
        MGaze.MergeFrom(other.MGaze);
      }
      if (other.mScan_ != null) {
        if (mScan_ == null) {
          mScan_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
        }
        MScan.MergeFrom(other.MScan);
      }
      if (other.mFollw_ != null) {
        if (mFollw_ == null) {
          mFollw_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
        }
        MFollw.MergeFrom(other.MFollw);
      }
      if (other.mRead_ != null) {
        if (mRead_ == null) {
          mRead_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
        }
        MRead.MergeFrom(other.MRead);
      }
      if (other.mAdjustleft_ != null) {
        if (mAdjustleft_ == null) {
          mAdjustleft_ = new global::IxriTro.WinCheckArg.AdjustEyeCheckArg();
        }
        MAdjustleft.MergeFrom(other.MAdjustleft);
      }
      if (other.mAdjustright_ != null) {
        if (mAdjustright_ == null) {
          mAdjustright_ = new global::IxriTro.WinCheckArg.AdjustEyeCheckArg();
        }
        MAdjustright.MergeFrom(other.MAdjustright);
      }
      if (other.mAdjustboth_ != null) {
        if (mAdjustboth_ == null) {
          mAdjustboth_ = new global::IxriTro.WinCheckArg.AdjustEyeCheckArg();
        }
        MAdjustboth.MergeFrom(other.MAdjustboth);
      }
      if (other.mContrat_ != null) {
        if (mContrat_ == null) {
          mContrat_ = new global::IxriTro.WinCheckArg.ContratSensitivityArg();
        }
        MContrat.MergeFrom(other.MContrat);
      }
      if (other.mPermission_ != null) {
        if (mPermission_ == null) {
          mPermission_ = new global::IxriTro.Account.userPermission();
        }
        MPermission.MergeFrom(other.MPermission);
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
      if (other.mVisual_ != null) {
        if (mVisual_ == null) {
          mVisual_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
        }
        MVisual.MergeFrom(other.MVisual);
      }
      if (other.mMulti_ != null) {
        if (mMulti_ == null) {
          mMulti_ = new global::IxriTro.WinCheckArg.CheckArgMultiPointExamination();
        }
        MMulti.MergeFrom(other.MMulti);
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input, handling each known field and
    /// skipping the rest.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags, including a known field number sent with another wire type, are skipped
          // and not stored, so re-serializing drops them.
          default:
            input.SkipLastField();
            break;
          // Case labels hold the whole decoded tag, field number times 8 plus 2; 10 is field 1 as
          // a length-delimited message.
          case 10: {
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            // ReadMessage merges into the existing object, so when a field appears twice in the
            // stream the second copy is merged into the first, not substituted.
            input.ReadMessage(people_);
            break;
          }
          case 18: {
            if (mBlendDetection_ == null) {
              mBlendDetection_ = new global::IxriTro.WinCheckArg.BlendDetectionArg();
            }
            input.ReadMessage(mBlendDetection_);
            break;
          }
          case 26: {
            if (mStereopsis_ == null) {
              mStereopsis_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
            }
            input.ReadMessage(mStereopsis_);
            break;
          }
          case 34: {
            if (mVergence_ == null) {
              mVergence_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
            }
            input.ReadMessage(mVergence_);
            break;
          }
          case 42: {
            if (mGaze_ == null) {
              mGaze_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
            }
            input.ReadMessage(mGaze_);
            break;
          }
          case 50: {
            if (mScan_ == null) {
              mScan_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
            }
            input.ReadMessage(mScan_);
            break;
          }
          case 58: {
            if (mFollw_ == null) {
              mFollw_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
            }
            input.ReadMessage(mFollw_);
            break;
          }
          case 66: {
            if (mRead_ == null) {
              mRead_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
            }
            input.ReadMessage(mRead_);
            break;
          }
          case 74: {
            if (mAdjustleft_ == null) {
              mAdjustleft_ = new global::IxriTro.WinCheckArg.AdjustEyeCheckArg();
            }
            input.ReadMessage(mAdjustleft_);
            break;
          }
          case 82: {
            if (mAdjustright_ == null) {
              mAdjustright_ = new global::IxriTro.WinCheckArg.AdjustEyeCheckArg();
            }
            input.ReadMessage(mAdjustright_);
            break;
          }
          case 90: {
            if (mAdjustboth_ == null) {
              mAdjustboth_ = new global::IxriTro.WinCheckArg.AdjustEyeCheckArg();
            }
            input.ReadMessage(mAdjustboth_);
            break;
          }
          case 98: {
            if (mContrat_ == null) {
              mContrat_ = new global::IxriTro.WinCheckArg.ContratSensitivityArg();
            }
            input.ReadMessage(mContrat_);
            break;
          }
          case 106: {
            if (mPermission_ == null) {
              mPermission_ = new global::IxriTro.Account.userPermission();
            }
            input.ReadMessage(mPermission_);
            break;
          }
          case 114: {
            if (mWorth_ == null) {
              mWorth_ = new global::IxriTro.WinCheckArg.CheckArgWorthExamination();
            }
            input.ReadMessage(mWorth_);
            break;
          }
          case 122: {
            if (mEyepo_ == null) {
              mEyepo_ = new global::IxriTro.WinCheckArg.CheckArgEyeposExamination();
            }
            input.ReadMessage(mEyepo_);
            break;
          }
          // ReadTag returns the decoded varint, so the two bytes 130, 1 written for field 16
          // arrive here as 2 + 1*128 = 130.
          case 130: {
            if (mTitmus_ == null) {
              mTitmus_ = new global::IxriTro.WinCheckArg.CheckArgTitmusExamination();
            }
            input.ReadMessage(mTitmus_);
            break;
          }
          case 138: {
            if (mVisual_ == null) {
              mVisual_ = new global::IxriTro.WinCheckArg.StereopsisDetectionArg();
            }
            input.ReadMessage(mVisual_);
            break;
          }
          // Field 18's tag is 18*8+2 = 146, the last case; any larger field number falls through
          // to the default skip.
          case 146: {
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
}
