/*
 * Defines a Google.Protobuf message with twenty-five single-valued fields (seven int32 and
 * eighteen string) and field 26, a repeated list of caseimages messages. Values come in through
 * the property setters, through MergeFrom(CodedInputStream), which decodes wire tags into those
 * setters, or through MergeFrom(NewCheckPeople), which copies only non-default values. They go out
 * through WriteTo, and CalculateSize must give exactly the number of bytes WriteTo writes. Every
 * scalar follows the proto3 rule that zero or the empty string is the default: the default is
 * never written, and the merges never copy it. The static parser, codec and descriptor are shared
 * by all instances, and each instance holds its own private backing fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Account {

  public sealed partial class NewCheckPeople : pb::IMessage<NewCheckPeople> {
    /// <summary>
    /// Parser.ParseFrom calls this factory to get a fresh instance with every field at its default,
    /// then fills it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<NewCheckPeople> _parser = new pb::MessageParser<NewCheckPeople>(() => new NewCheckPeople());
    /// <summary>
    /// The 210 given here is the full wire tag for field 26 with the length-delimited wire type: 26
    /// shifted left three bits is 208, plus wire type 2 gives 210. WriteTo, CalculateSize and the
    /// reader all use this one codec, so the tag only has to be right in this place.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Account.caseimages> _repeated_mcaseimages_codec
        = pb::FieldCodec.ForMessage(210, global::IxriTro.Account.caseimages.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NewCheckPeople> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index 14 is this message's position among the message types of its file's reflection
      // descriptor; if the schema's message order changes and the reflection class is rebuilt,
      // this index must match the new order or another message's descriptor is returned.
      get { return global::IxriTro.Account.AccountProtoReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code that holds only the non-generic IMessage reach the same static descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// All fields get their defaults from field initializers, so a message built here reports a
    /// CalculateSize of 0, and WriteTo writes no bytes for it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NewCheckPeople() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NewCheckPeople(NewCheckPeople other) : this() {
      // Strings are immutable, so copying their references gives the copy values that cannot
      // change under it.
      userid_ = other.userid_;
      realname_ = other.realname_;
      sex_ = other.sex_;
      telphone_ = other.telphone_;
      birthday_ = other.birthday_;
      lrighteye_ = other.lrighteye_;
      llefteye_ = other.llefteye_;
      lteyes_ = other.lteyes_;
      jrighteye_ = other.jrighteye_;
      jlefteye_ = other.jlefteye_;
      jteyes_ = other.jteyes_;
      ldc_ = other.ldc_;
      lds_ = other.lds_;
      lquguang_ = other.lquguang_;
      rquguang_ = other.rquguang_;
      rdc_ = other.rdc_;
      rds_ = other.rds_;
      peopletype_ = other.peopletype_;
      peopleid_ = other.peopleid_;
      lNorml_ = other.lNorml_;
      rNorml_ = other.rNorml_;
      resion_ = other.resion_;
      eyetypeid_ = other.eyetypeid_;
      nystagmus_ = other.nystagmus_;
      hospitalcode_ = other.hospitalcode_;
      // Only the list needs Clone: it gives the copy its own list, so adding or removing entries
      // on one message leaves the other's list as it was.
      mcaseimages_ = other.mcaseimages_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NewCheckPeople Clone() {
      // Clone depends on the copy constructor. A field added to the class must also be copied
      // there, or clones will come back with that field at its default.
      return new NewCheckPeople(this);
    }

    /// <summary>Field number for the "userid" field.</summary>
    public const int UseridFieldNumber = 1;
    /// <summary>
    /// Int32 fields start at 0, the proto3 default, which WriteTo treats as absent and
    /// MergeFrom(NewCheckPeople) never copies.
    /// </summary>
    private int userid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Userid {
      get { return userid_; }
      set {
        userid_ = value;
      }
    }

    /// <summary>Field number for the "realname" field.</summary>
    public const int RealnameFieldNumber = 2;
    /// <summary>
    /// String fields start empty, and each setter rejects null by throwing ArgumentNullException
    /// from CheckNotNull. So no string field is ever null, which is why WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom read Length on them without a null test.
    /// </summary>
    private string realname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Realname {
      get { return realname_; }
      set {
        realname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sex" field.</summary>
    public const int SexFieldNumber = 3;
    private string sex_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Sex {
      get { return sex_; }
      set {
        sex_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "telphone" field.</summary>
    public const int TelphoneFieldNumber = 4;
    private string telphone_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Telphone {
      get { return telphone_; }
      set {
        telphone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "birthday" field.</summary>
    public const int BirthdayFieldNumber = 5;
    private int birthday_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Birthday {
      get { return birthday_; }
      set {
        birthday_ = value;
      }
    }

    /// <summary>Field number for the "lrighteye" field.</summary>
    public const int LrighteyeFieldNumber = 6;
    private string lrighteye_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Lrighteye {
      get { return lrighteye_; }
      set {
        lrighteye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "llefteye" field.</summary>
    public const int LlefteyeFieldNumber = 7;
    private string llefteye_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Llefteye {
      get { return llefteye_; }
      set {
        llefteye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lteyes" field.</summary>
    public const int LteyesFieldNumber = 8;
    private string lteyes_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Lteyes {
      get { return lteyes_; }
      set {
        lteyes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "jrighteye" field.</summary>
    public const int JrighteyeFieldNumber = 9;
    private string jrighteye_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Jrighteye {
      get { return jrighteye_; }
      set {
        jrighteye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "jlefteye" field.</summary>
    public const int JlefteyeFieldNumber = 10;
    private string jlefteye_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Jlefteye {
      get { return jlefteye_; }
      set {
        jlefteye_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "jteyes" field.</summary>
    public const int JteyesFieldNumber = 11;
    private string jteyes_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Jteyes {
      get { return jteyes_; }
      set {
        jteyes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ldc" field.</summary>
    public const int LdcFieldNumber = 12;
    private string ldc_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Ldc {
      get { return ldc_; }
      set {
        ldc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lds" field.</summary>
    public const int LdsFieldNumber = 13;
    private string lds_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Lds {
      get { return lds_; }
      set {
        lds_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lquguang" field.</summary>
    public const int LquguangFieldNumber = 14;
    private string lquguang_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Lquguang {
      get { return lquguang_; }
      set {
        lquguang_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "rquguang" field.</summary>
    public const int RquguangFieldNumber = 15;
    private string rquguang_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Rquguang {
      get { return rquguang_; }
      set {
        rquguang_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "rdc" field.</summary>
    public const int RdcFieldNumber = 16;
    private string rdc_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Rdc {
      get { return rdc_; }
      set {
        rdc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "rds" field.</summary>
    public const int RdsFieldNumber = 17;
    private string rds_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Rds {
      get { return rds_; }
      set {
        rds_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "peopletype" field.</summary>
    public const int PeopletypeFieldNumber = 18;
    private int peopletype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Peopletype {
      get { return peopletype_; }
      set {
        peopletype_ = value;
      }
    }

    /// <summary>Field number for the "peopleid" field.</summary>
    public const int PeopleidFieldNumber = 19;
    private string peopleid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Peopleid {
      get { return peopleid_; }
      set {
        peopleid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lNorml" field.</summary>
    public const int LNormlFieldNumber = 20;
    private int lNorml_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LNorml {
      get { return lNorml_; }
      set {
        lNorml_ = value;
      }
    }

    /// <summary>Field number for the "rNorml" field.</summary>
    public const int RNormlFieldNumber = 21;
    private int rNorml_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RNorml {
      get { return rNorml_; }
      set {
        rNorml_ = value;
      }
    }

    /// <summary>Field number for the "resion" field.</summary>
    public const int ResionFieldNumber = 22;
    private string resion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Resion {
      get { return resion_; }
      set {
        resion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "eyetypeid" field.</summary>
    public const int EyetypeidFieldNumber = 23;
    private int eyetypeid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Eyetypeid {
      get { return eyetypeid_; }
      set {
        eyetypeid_ = value;
      }
    }

    /// <summary>Field number for the "nystagmus" field.</summary>
    public const int NystagmusFieldNumber = 24;
    private int nystagmus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Nystagmus {
      get { return nystagmus_; }
      set {
        nystagmus_ = value;
      }
    }

    /// <summary>Field number for the "hospitalcode" field.</summary>
    public const int HospitalcodeFieldNumber = 25;
    private string hospitalcode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Hospitalcode {
      get { return hospitalcode_; }
      set {
        hospitalcode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "mcaseimages" field.</summary>
    public const int McaseimagesFieldNumber = 26;
    /// <summary>
    /// The list is created once, the field is readonly and the property has no setter. Callers
    /// change its contents in place, and both MergeFrom overloads append to it rather than replace
    /// it.
    /// </summary>
    private readonly pbc::RepeatedField<global::IxriTro.Account.caseimages> mcaseimages_ = new pbc::RepeatedField<global::IxriTro.Account.caseimages>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::IxriTro.Account.caseimages> Mcaseimages {
      get { return mcaseimages_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast gives null for any object that is not a NewCheckPeople, and the typed overload
      // returns false for null. Comparing with another type is therefore false rather than an
      // exception.
      return Equals(other as NewCheckPeople);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NewCheckPeople other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // This is only a shortcut: the field-by-field checks below would also return true for the
      // same instance.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Userid != other.Userid) return false;
      // The string != operator compares contents ordinally, not references, so two strings decoded
      // separately with the same characters are equal.
      if (Realname != other.Realname) return false;
      if (Sex != other.Sex) return false;
      if (Telphone != other.Telphone) return false;
      if (Birthday != other.Birthday) return false;
      if (Lrighteye != other.Lrighteye) return false;
      if (Llefteye != other.Llefteye) return false;
      if (Lteyes != other.Lteyes) return false;
      if (Jrighteye != other.Jrighteye) return false;
      if (Jlefteye != other.Jlefteye) return false;
      if (Jteyes != other.Jteyes) return false;
      if (Ldc != other.Ldc) return false;
      if (Lds != other.Lds) return false;
      if (Lquguang != other.Lquguang) return false;
      if (Rquguang != other.Rquguang) return false;
      if (Rdc != other.Rdc) return false;
      if (Rds != other.Rds) return false;
      if (Peopletype != other.Peopletype) return false;
      if (Peopleid != other.Peopleid) return false;
      if (LNorml != other.LNorml) return false;
      if (RNorml != other.RNorml) return false;
      if (Resion != other.Resion) return false;
      if (Eyetypeid != other.Eyetypeid) return false;
      if (Nystagmus != other.Nystagmus) return false;
      if (Hospitalcode != other.Hospitalcode) return false;
      // RepeatedField equality compares the count and then each element in order. The same images
      // held in a different order make the two messages unequal.
      if(!mcaseimages_.Equals(other.mcaseimages_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Each non-default field is XORed into a seed of 1, and a field left at 0 or empty adds
      // nothing, which keeps the hash in step with Equals. For example, a message whose only
      // non-default field is Userid = 5 hashes to 1 ^ 5 = 4, because int.GetHashCode returns the
      // value itself.
      int hash = 1;
      if (Userid != 0) hash ^= Userid.GetHashCode();
      if (Realname.Length != 0) hash ^= Realname.GetHashCode();
      if (Sex.Length != 0) hash ^= Sex.GetHashCode();
      if (Telphone.Length != 0) hash ^= Telphone.GetHashCode();
      if (Birthday != 0) hash ^= Birthday.GetHashCode();
      if (Lrighteye.Length != 0) hash ^= Lrighteye.GetHashCode();
      if (Llefteye.Length != 0) hash ^= Llefteye.GetHashCode();
      if (Lteyes.Length != 0) hash ^= Lteyes.GetHashCode();
      if (Jrighteye.Length != 0) hash ^= Jrighteye.GetHashCode();
      if (Jlefteye.Length != 0) hash ^= Jlefteye.GetHashCode();
      if (Jteyes.Length != 0) hash ^= Jteyes.GetHashCode();
      if (Ldc.Length != 0) hash ^= Ldc.GetHashCode();
      if (Lds.Length != 0) hash ^= Lds.GetHashCode();
      if (Lquguang.Length != 0) hash ^= Lquguang.GetHashCode();
      if (Rquguang.Length != 0) hash ^= Rquguang.GetHashCode();
      if (Rdc.Length != 0) hash ^= Rdc.GetHashCode();
      if (Rds.Length != 0) hash ^= Rds.GetHashCode();
      if (Peopletype != 0) hash ^= Peopletype.GetHashCode();
      if (Peopleid.Length != 0) hash ^= Peopleid.GetHashCode();
      if (LNorml != 0) hash ^= LNorml.GetHashCode();
      if (RNorml != 0) hash ^= RNorml.GetHashCode();
      if (Resion.Length != 0) hash ^= Resion.GetHashCode();
      if (Eyetypeid != 0) hash ^= Eyetypeid.GetHashCode();
      if (Nystagmus != 0) hash ^= Nystagmus.GetHashCode();
      if (Hospitalcode.Length != 0) hash ^= Hospitalcode.GetHashCode();
      // The list's hash is always mixed in, even when the list is empty. An empty list gives the
      // same value in every instance, so equal messages still hash alike.
      hash ^= mcaseimages_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // ToDiagnosticString renders the message as JSON text for diagnostics; the binary form
      // written by WriteTo is separate from this.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each scalar is written only when it differs from its default, as a tag followed by the
      // value. The tag is the field number shifted left three bits, ORed with the wire type: 0 for
      // int32 varints and 2 for length-delimited strings. Userid, field 1, gives 1<<3|0 = 8, and
      // Realname, field 2, gives 2<<3|2 = 18.
      if (Userid != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Userid);
      }
      // Fields are written in ascending field-number order, so a given set of values always
      // produces the same bytes.
      if (Realname.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Realname);
      }
      if (Sex.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Sex);
      }
      if (Telphone.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Telphone);
      }
      if (Birthday != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Birthday);
      }
      if (Lrighteye.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Lrighteye);
      }
      if (Llefteye.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Llefteye);
      }
      if (Lteyes.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Lteyes);
      }
      if (Jrighteye.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Jrighteye);
      }
      if (Jlefteye.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(Jlefteye);
      }
      if (Jteyes.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(Jteyes);
      }
      if (Ldc.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(Ldc);
      }
      if (Lds.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(Lds);
      }
      if (Lquguang.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(Lquguang);
      }
      if (Rquguang.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(Rquguang);
      }
      if (Rdc.Length != 0) {
        // From field 16 on, the tag no longer fits in seven bits and is written as a two-byte
        // varint. 16<<3|2 = 130: its low seven bits, 2, go out with the continuation bit set as
        // 130, followed by the high part 130>>7 = 1. This is why CalculateSize adds 2 instead of 1
        // for fields 16 to 25.
        output.WriteRawTag(130, 1);
        output.WriteString(Rdc);
      }
      if (Rds.Length != 0) {
        output.WriteRawTag(138, 1);
        output.WriteString(Rds);
      }
      if (Peopletype != 0) {
        // Peopletype is field 18 with the varint type, so 18<<3 = 144. Its low seven bits, 16,
        // with the continuation bit give 144, and 144>>7 = 1 follows.
        output.WriteRawTag(144, 1);
        output.WriteInt32(Peopletype);
      }
      if (Peopleid.Length != 0) {
        output.WriteRawTag(154, 1);
        output.WriteString(Peopleid);
      }
      if (LNorml != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(LNorml);
      }
      if (RNorml != 0) {
        output.WriteRawTag(168, 1);
        output.WriteInt32(RNorml);
      }
      if (Resion.Length != 0) {
        output.WriteRawTag(178, 1);
        output.WriteString(Resion);
      }
      if (Eyetypeid != 0) {
        output.WriteRawTag(184, 1);
        output.WriteInt32(Eyetypeid);
      }
      if (Nystagmus != 0) {
        output.WriteRawTag(192, 1);
        output.WriteInt32(Nystagmus);
      }
      if (Hospitalcode.Length != 0) {
        output.WriteRawTag(202, 1);
        output.WriteString(Hospitalcode);
      }
      // Each caseimages element is written with the codec's tag 210 (the bytes 210 and 1), then
      // its length prefix and body. An empty list writes nothing.
      mcaseimages_.WriteTo(output, _repeated_mcaseimages_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The total must equal the number of bytes WriteTo writes for the same state, since callers
      // use it to size buffers and length prefixes; each condition here mirrors one in WriteTo.
      // Userid = 300 alone gives 1 tag byte plus ComputeInt32Size(300) = 2 (the varint bytes 172
      // and 2), so 3.
      int size = 0;
      if (Userid != 0) {
        // A negative int32 is sign-extended to 64 bits on the wire, so ComputeInt32Size returns 10
        // for it, and Userid = -1 costs 11 bytes including the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Userid);
      }
      if (Realname.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their varint length prefix. Realname =
        // "abc" costs 1 tag byte + 1 length byte + 3 = 5, and a non-ASCII character counts as more
        // than one byte.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Realname);
      }
      if (Sex.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Sex);
      }
      if (Telphone.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Telphone);
      }
      if (Birthday != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Birthday);
      }
      if (Lrighteye.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Lrighteye);
      }
      if (Llefteye.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Llefteye);
      }
      if (Lteyes.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Lteyes);
      }
      if (Jrighteye.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Jrighteye);
      }
      if (Jlefteye.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Jlefteye);
      }
      if (Jteyes.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Jteyes);
      }
      if (Ldc.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Ldc);
      }
      if (Lds.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Lds);
      }
      if (Lquguang.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Lquguang);
      }
      if (Rquguang.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Rquguang);
      }
      if (Rdc.Length != 0) {
        // Two tag bytes here, matching the two-byte tags WriteTo uses for field numbers 16 and
        // above.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Rdc);
      }
      if (Rds.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Rds);
      }
      if (Peopletype != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Peopletype);
      }
      if (Peopleid.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Peopleid);
      }
      if (LNorml != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(LNorml);
      }
      if (RNorml != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RNorml);
      }
      if (Resion.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Resion);
      }
      if (Eyetypeid != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Eyetypeid);
      }
      if (Nystagmus != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Nystagmus);
      }
      if (Hospitalcode.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Hospitalcode);
      }
      // This covers two tag bytes, a length prefix and the body of each element, and gives 0 for
      // an empty list.
      size += mcaseimages_.CalculateSize(_repeated_mcaseimages_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NewCheckPeople other) {
      // A null source is ignored rather than rejected, so merging null leaves this instance
      // unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can set a field but never clear it: merging
      // a source whose Userid is 0 into a target whose Userid is 7 leaves 7.
      if (other.Userid != 0) {
        Userid = other.Userid;
      }
      if (other.Realname.Length != 0) {
        // The assignment goes through the setter, whose null check cannot fail here because the
        // source's strings are never null.
        Realname = other.Realname;
      }
      if (other.Sex.Length != 0) {
        Sex = other.Sex;
      }
      if (other.Telphone.Length != 0) {
        Telphone = other.Telphone;
      }
      if (other.Birthday != 0) {
        Birthday = other.Birthday;
      }
      if (other.Lrighteye.Length != 0) {
        Lrighteye = other.Lrighteye;
      }
      if (other.Llefteye.Length != 0) {
        Llefteye = other.Llefteye;
      }
      if (other.Lteyes.Length != 0) {
        Lteyes = other.Lteyes;
      }
      if (other.Jrighteye.Length != 0) {
        Jrighteye = other.Jrighteye;
      }
      if (other.Jlefteye.Length != 0) {
        Jlefteye = other.Jlefteye;
      }
      if (other.Jteyes.Length != 0) {
        Jteyes = other.Jteyes;
      }
      if (other.Ldc.Length != 0) {
        Ldc = other.Ldc;
      }
      if (other.Lds.Length != 0) {
        Lds = other.Lds;
      }
      if (other.Lquguang.Length != 0) {
        Lquguang = other.Lquguang;
      }
      if (other.Rquguang.Length != 0) {
        Rquguang = other.Rquguang;
      }
      if (other.Rdc.Length != 0) {
        Rdc = other.Rdc;
      }
      if (other.Rds.Length != 0) {
        Rds = other.Rds;
      }
      if (other.Peopletype != 0) {
        Peopletype = other.Peopletype;
      }
      if (other.Peopleid.Length != 0) {
        Peopleid = other.Peopleid;
      }
      if (other.LNorml != 0) {
        LNorml = other.LNorml;
      }
      if (other.RNorml != 0) {
        RNorml = other.RNorml;
      }
      if (other.Resion.Length != 0) {
        Resion = other.Resion;
      }
      if (other.Eyetypeid != 0) {
        Eyetypeid = other.Eyetypeid;
      }
      if (other.Nystagmus != 0) {
        Nystagmus = other.Nystagmus;
      }
      if (other.Hospitalcode.Length != 0) {
        Hospitalcode = other.Hospitalcode;
      }
      // List entries are appended, not replaced: merging a source with two images into a target
      // that holds three leaves five, and merging the same source twice adds its entries twice.
      mcaseimages_.Add(other.mcaseimages_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input or its current limit is used up, which ends the loop.
      // Fields are read in whatever order they arrive.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not kept, including a known field number that arrives
          // with a different wire type, since that yields a tag value no case matches. Writing a
          // decoded message back out therefore leaves them out.
          default:
            input.SkipLastField();
            break;
          case 8: {
            // When a scalar field appears more than once in the input, each occurrence overwrites
            // the previous one, so the last wins. An explicitly sent 0 also replaces an earlier
            // value here, unlike in MergeFrom(NewCheckPeople).
            Userid = input.ReadInt32();
            break;
          }
          case 18: {
            Realname = input.ReadString();
            break;
          }
          case 26: {
            Sex = input.ReadString();
            break;
          }
          case 34: {
            Telphone = input.ReadString();
            break;
          }
          case 40: {
            Birthday = input.ReadInt32();
            break;
          }
          case 50: {
            Lrighteye = input.ReadString();
            break;
          }
          case 58: {
            Llefteye = input.ReadString();
            break;
          }
          case 66: {
            Lteyes = input.ReadString();
            break;
          }
          case 74: {
            Jrighteye = input.ReadString();
            break;
          }
          case 82: {
            Jlefteye = input.ReadString();
            break;
          }
          case 90: {
            Jteyes = input.ReadString();
            break;
          }
          case 98: {
            Ldc = input.ReadString();
            break;
          }
          case 106: {
            Lds = input.ReadString();
            break;
          }
          case 114: {
            Lquguang = input.ReadString();
            break;
          }
          case 122: {
            Rquguang = input.ReadString();
            break;
          }
          // The case labels are decoded tag values, not raw bytes: the two bytes 130, 1 written by
          // WriteTo decode to 130, so field 16 is matched here.
          case 130: {
            Rdc = input.ReadString();
            break;
          }
          case 138: {
            Rds = input.ReadString();
            break;
          }
          case 144: {
            Peopletype = input.ReadInt32();
            break;
          }
          case 154: {
            Peopleid = input.ReadString();
            break;
          }
          case 160: {
            LNorml = input.ReadInt32();
            break;
          }
          case 168: {
            RNorml = input.ReadInt32();
            break;
          }
          case 178: {
            Resion = input.ReadString();
            break;
          }
          case 184: {
            Eyetypeid = input.ReadInt32();
            break;
          }
          case 192: {
            Nystagmus = input.ReadInt32();
            break;
          }
          case 202: {
            Hospitalcode = input.ReadString();
            break;
          }
          // Each occurrence of tag 210 adds the decoded caseimages to the end of the list. Entries
          // already in the list stay, so calling MergeFrom again on the same instance adds to what
          // is there.
          case 210: {
            mcaseimages_.AddEntriesFrom(input, _repeated_mcaseimages_codec);
            break;
          }
        }
      }
    }
  }
}

#endregion Designer generated code
