/*
 * Holds one charge-order record as a protobuf message with 31 numbered fields: one nested
 * EmptyReturn message, 18 strings and 12 int32 values. Parser builds an empty instance and fills
 * it through MergeFrom(CodedInputStream). Serialization calls CalculateSize and WriteTo, which
 * must agree byte for byte so that length prefixes match. Every field follows proto3 rules: an
 * empty string, a zero or a null People counts as unset, so it is never written, hashed or merged.
 * Clone, Equals and GetHashCode work field by field and share no state beyond the instance fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Account {

#region Messages
/// <summary>
/// The nq specifier shows ToString's JSON text in the debugger without surrounding quotes, so a
/// watch window shows the field values rather than the type name.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class ChargeOrder : pb::IMessage<ChargeOrder>  {
  /// <summary>
  /// The factory only supplies a blank instance; the library then merges the input into it, so
  /// parsing starts from all defaults each time.
  /// </summary>
  private static readonly pb::MessageParser<ChargeOrder> _parser = new pb::MessageParser<ChargeOrder>(() => new ChargeOrder());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ChargeOrder> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by its position in the file's message list, so this index has to
    // follow any reordering of messages in the schema.
    get { return global::IxriTro.Account.AccountProtoReflection.Descriptor.MessageTypes[27]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Each field-number constant feeds the wire tags used below, computed as (number &lt;&lt; 3) |
  /// wire type; here 1 with length-delimited type 2 gives tag 10.
  /// </summary>
  public const int PeopleFieldNumber = 1;
  /// <summary>
  /// Null means the nested message is absent; WriteTo, CalculateSize and GetHashCode all test this
  /// field for null before touching People.
  /// </summary>
  private global::IxriTro.Account.EmptyReturn people_;

  public const int OnoFieldNumber = 2;
  /// <summary>
  /// Strings start as "" rather than null, and the setters reject null, so the Length checks in
  /// WriteTo, CalculateSize, GetHashCode and MergeFrom can never throw.
  /// </summary>
  private string ono_ = "";

  public const int OstatusFieldNumber = 3;
  /// <summary>
  /// Zero is both the initial value and the unset marker, so a stored 0 is indistinguishable from a
  /// field that never arrived.
  /// </summary>
  private int ostatus_;

  public const int OtitleFieldNumber = 4;
  private string otitle_ = "";

  public const int OdescFieldNumber = 5;
  private string odesc_ = "";

  public const int OcardnumFieldNumber = 6;
  private int ocardnum_;

  public const int OriginalpriceFieldNumber = 7;
  private string originalprice_ = "";

  public const int OtotalfeeFieldNumber = 8;
  private string ototalfee_ = "";

  public const int OpaymethodFieldNumber = 9;
  private string opaymethod_ = "";

  public const int OcardTypeFieldNumber = 10;
  private int ocardType_;

  public const int OaddtimeFieldNumber = 11;
  private int oaddtime_;

  public const int ChargetypeFieldNumber = 12;
  private int chargetype_;

  public const int ChargemethodtypeFieldNumber = 13;
  private int chargemethodtype_;

  public const int IsgiftFieldNumber = 14;
  private int isgift_;

  public const int GiftcountFieldNumber = 15;
  private int giftcount_;

  /// <summary>
  /// From field 16 on, the tag value reaches 128 or more and no longer fits in one varint byte, so
  /// these fields use two-byte tags on the wire.
  /// </summary>
  public const int DoctoridFieldNumber = 16;
  private int doctorid_;

  public const int DoctornameFieldNumber = 17;
  private string doctorname_ = "";

  public const int IsvirtualcardFieldNumber = 18;
  private int isvirtualcard_;

  public const int ChargecardFieldNumber = 19;
  private string chargecard_ = "";

  public const int ChargecardpasswordFieldNumber = 20;
  private string chargecardpassword_ = "";

  public const int DeviceFieldNumber = 21;
  private string device_ = "";

  public const int DeliverytypeFieldNumber = 22;
  private int deliverytype_;

  public const int ReceiverFieldNumber = 23;
  private string receiver_ = "";

  public const int ReceiverphoneFieldNumber = 24;
  private string receiverphone_ = "";

  public const int ProvinceFieldNumber = 25;
  private string province_ = "";

  public const int CityFieldNumber = 26;
  private string city_ = "";

  public const int DistrictFieldNumber = 27;
  private string district_ = "";

  public const int AddressFieldNumber = 28;
  private string address_ = "";

  public const int RechargeuseridFieldNumber = 29;
  private string rechargeuserid_ = "";

  public const int RechargeuseridtypeFieldNumber = 30;
  private int rechargeuseridtype_;

  public const int ErrormsgFieldNumber = 31;
  /// <summary>
  /// Field 31 is the highest number in the message, giving tag 250 with a second byte of 1, which
  /// is the largest tag handled here.
  /// </summary>
  private string errormsg_ = "";

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChargeOrder() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChargeOrder(ChargeOrder other) : this() {
    // The nested message is cloned rather than shared, so later changes to one instance's People
    // do not reach the other, and a null People stays null.
    People = other.people_ != null ? other.People.Clone() : null;
    ono_ = other.ono_;
    ostatus_ = other.ostatus_;
    otitle_ = other.otitle_;
    odesc_ = other.odesc_;
    ocardnum_ = other.ocardnum_;
    originalprice_ = other.originalprice_;
    ototalfee_ = other.ototalfee_;
    opaymethod_ = other.opaymethod_;
    ocardType_ = other.ocardType_;
    oaddtime_ = other.oaddtime_;
    chargetype_ = other.chargetype_;
    chargemethodtype_ = other.chargemethodtype_;
    isgift_ = other.isgift_;
    giftcount_ = other.giftcount_;
    doctorid_ = other.doctorid_;
    doctorname_ = other.doctorname_;
    isvirtualcard_ = other.isvirtualcard_;
    chargecard_ = other.chargecard_;
    chargecardpassword_ = other.chargecardpassword_;
    device_ = other.device_;
    deliverytype_ = other.deliverytype_;
    receiver_ = other.receiver_;
    receiverphone_ = other.receiverphone_;
    province_ = other.province_;
    city_ = other.city_;
    district_ = other.district_;
    address_ = other.address_;
    rechargeuserid_ = other.rechargeuserid_;
    rechargeuseridtype_ = other.rechargeuseridtype_;
    errormsg_ = other.errormsg_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ChargeOrder Clone() {
    // Clone goes through the copy constructor, so it produces the same deep copy of People and
    // plain copies of every scalar.
    return new ChargeOrder(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::IxriTro.Account.EmptyReturn People {
    get { return people_; }
    // Unlike the string setters, this one accepts null, and assigning null is how the nested field
    // is cleared.
    set {
      people_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Ono {
    get { return ono_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, so callers clear a string field by
      // assigning "" instead.
      ono_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Ostatus {
    get { return ostatus_; }
    set {
      // Any int is accepted, including negatives; a negative value is still written, as a ten-byte
      // varint, because only zero is skipped.
      ostatus_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Otitle {
    get { return otitle_; }
    set {
      otitle_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Odesc {
    get { return odesc_; }
    set {
      odesc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Ocardnum {
    get { return ocardnum_; }
    set {
      ocardnum_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Originalprice {
    get { return originalprice_; }
    set {
      originalprice_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Ototalfee {
    get { return ototalfee_; }
    set {
      ototalfee_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Opaymethod {
    get { return opaymethod_; }
    set {
      opaymethod_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int OcardType {
    get { return ocardType_; }
    set {
      ocardType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Oaddtime {
    get { return oaddtime_; }
    set {
      oaddtime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Chargetype {
    get { return chargetype_; }
    set {
      chargetype_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Chargemethodtype {
    get { return chargemethodtype_; }
    set {
      chargemethodtype_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Isgift {
    get { return isgift_; }
    set {
      isgift_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Giftcount {
    get { return giftcount_; }
    set {
      giftcount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Doctorid {
    get { return doctorid_; }
    set {
      doctorid_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Doctorname {
    get { return doctorname_; }
    set {
      doctorname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Isvirtualcard {
    get { return isvirtualcard_; }
    set {
      isvirtualcard_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Chargecard {
    get { return chargecard_; }
    set {
      chargecard_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Chargecardpassword {
    get { return chargecardpassword_; }
    set {
      chargecardpassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Device {
    get { return device_; }
    set {
      device_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Deliverytype {
    get { return deliverytype_; }
    set {
      deliverytype_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Receiver {
    get { return receiver_; }
    set {
      receiver_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Receiverphone {
    get { return receiverphone_; }
    set {
      receiverphone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Province {
    get { return province_; }
    set {
      province_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string City {
    get { return city_; }
    set {
      city_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string District {
    get { return district_; }
    set {
      district_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Address {
    get { return address_; }
    set {
      address_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Rechargeuserid {
    get { return rechargeuserid_; }
    set {
      rechargeuserid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Rechargeuseridtype {
    get { return rechargeuseridtype_; }
    set {
      rechargeuseridtype_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Errormsg {
    get { return errormsg_; }
    set {
      errormsg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as-cast gives null for any other type, so the typed overload returns false for those
    // without a type check of its own.
    return Equals(other as ChargeOrder);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ChargeOrder other) {
    // Equality checks first rule out null and then short-circuit on the same reference before
    // comparing the fields.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals returns true when both sides are null, false when only one is, and otherwise
    // defers to People.Equals.
    if (!object.Equals(People, other.People)) return false;
    // String inequality in C# compares characters ordinally, so a difference in case or in
    // trailing spaces makes the messages unequal.
    if (Ono != other.Ono) return false;
    if (Ostatus != other.Ostatus) return false;
    if (Otitle != other.Otitle) return false;
    if (Odesc != other.Odesc) return false;
    if (Ocardnum != other.Ocardnum) return false;
    if (Originalprice != other.Originalprice) return false;
    if (Ototalfee != other.Ototalfee) return false;
    if (Opaymethod != other.Opaymethod) return false;
    if (OcardType != other.OcardType) return false;
    if (Oaddtime != other.Oaddtime) return false;
    if (Chargetype != other.Chargetype) return false;
    if (Chargemethodtype != other.Chargemethodtype) return false;
    if (Isgift != other.Isgift) return false;
    if (Giftcount != other.Giftcount) return false;
    if (Doctorid != other.Doctorid) return false;
    if (Doctorname != other.Doctorname) return false;
    if (Isvirtualcard != other.Isvirtualcard) return false;
    if (Chargecard != other.Chargecard) return false;
    if (Chargecardpassword != other.Chargecardpassword) return false;
    if (Device != other.Device) return false;
    if (Deliverytype != other.Deliverytype) return false;
    if (Receiver != other.Receiver) return false;
    if (Receiverphone != other.Receiverphone) return false;
    if (Province != other.Province) return false;
    if (City != other.City) return false;
    if (District != other.District) return false;
    if (Address != other.Address) return false;
    if (Rechargeuserid != other.Rechargeuserid) return false;
    if (Rechargeuseridtype != other.Rechargeuseridtype) return false;
    if (Errormsg != other.Errormsg) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each non-default field, so an empty message hashes to 1 and
    // equal messages always get equal hashes.
    int hash = 1;
    if (people_ != null) hash ^= People.GetHashCode();
    if (Ono.Length != 0) hash ^= Ono.GetHashCode();
    // XOR lets equal values cancel: int hashes are the value itself, so Ostatus = 5 and Ocardnum =
    // 5 give 1 ^ 5 ^ 5 = 1, the same hash as an empty message.
    if (Ostatus != 0) hash ^= Ostatus.GetHashCode();
    if (Otitle.Length != 0) hash ^= Otitle.GetHashCode();
    if (Odesc.Length != 0) hash ^= Odesc.GetHashCode();
    if (Ocardnum != 0) hash ^= Ocardnum.GetHashCode();
    if (Originalprice.Length != 0) hash ^= Originalprice.GetHashCode();
    if (Ototalfee.Length != 0) hash ^= Ototalfee.GetHashCode();
    if (Opaymethod.Length != 0) hash ^= Opaymethod.GetHashCode();
    if (OcardType != 0) hash ^= OcardType.GetHashCode();
    if (Oaddtime != 0) hash ^= Oaddtime.GetHashCode();
    if (Chargetype != 0) hash ^= Chargetype.GetHashCode();
    if (Chargemethodtype != 0) hash ^= Chargemethodtype.GetHashCode();
    if (Isgift != 0) hash ^= Isgift.GetHashCode();
    if (Giftcount != 0) hash ^= Giftcount.GetHashCode();
    if (Doctorid != 0) hash ^= Doctorid.GetHashCode();
    if (Doctorname.Length != 0) hash ^= Doctorname.GetHashCode();
    if (Isvirtualcard != 0) hash ^= Isvirtualcard.GetHashCode();
    if (Chargecard.Length != 0) hash ^= Chargecard.GetHashCode();
    if (Chargecardpassword.Length != 0) hash ^= Chargecardpassword.GetHashCode();
    if (Device.Length != 0) hash ^= Device.GetHashCode();
    if (Deliverytype != 0) hash ^= Deliverytype.GetHashCode();
    if (Receiver.Length != 0) hash ^= Receiver.GetHashCode();
    if (Receiverphone.Length != 0) hash ^= Receiverphone.GetHashCode();
    if (Province.Length != 0) hash ^= Province.GetHashCode();
    if (City.Length != 0) hash ^= City.GetHashCode();
    if (District.Length != 0) hash ^= District.GetHashCode();
    if (Address.Length != 0) hash ^= Address.GetHashCode();
    if (Rechargeuserid.Length != 0) hash ^= Rechargeuserid.GetHashCode();
    if (Rechargeuseridtype != 0) hash ^= Rechargeuseridtype.GetHashCode();
    if (Errormsg.Length != 0) hash ^= Errormsg.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // JsonFormatter's diagnostic form gives readable JSON for logging, and the DebuggerDisplay
    // attribute on the class relies on it.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in ascending number order, each guarded by its default check, so an
    // all-default message serializes to zero bytes.
    if (people_ != null) {
      // Tag 10 is field 1 with wire type 2; WriteMessage then adds the nested message's length
      // prefix followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(People);
    }
    if (Ono.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Ono);
    }
    if (Ostatus != 0) {
      // Tag 24 is (3 << 3) | 0, field 3 as a varint; the int32 fields use 0 for their low three
      // bits and the strings use 2.
      output.WriteRawTag(24);
      output.WriteInt32(Ostatus);
    }
    if (Otitle.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(Otitle);
    }
    if (Odesc.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(Odesc);
    }
    if (Ocardnum != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(Ocardnum);
    }
    if (Originalprice.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(Originalprice);
    }
    if (Ototalfee.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(Ototalfee);
    }
    if (Opaymethod.Length != 0) {
      output.WriteRawTag(74);
      output.WriteString(Opaymethod);
    }
    if (OcardType != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(OcardType);
    }
    if (Oaddtime != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(Oaddtime);
    }
    if (Chargetype != 0) {
      output.WriteRawTag(96);
      output.WriteInt32(Chargetype);
    }
    if (Chargemethodtype != 0) {
      output.WriteRawTag(104);
      output.WriteInt32(Chargemethodtype);
    }
    if (Isgift != 0) {
      output.WriteRawTag(112);
      output.WriteInt32(Isgift);
    }
    if (Giftcount != 0) {
      output.WriteRawTag(120);
      output.WriteInt32(Giftcount);
    }
    if (Doctorid != 0) {
      // Field 16 as a varint gives tag 128, written in varint form as the bytes 128 and 1: the low
      // seven bits are zero with the continuation bit set, and the high bit carries into the
      // second byte.
      output.WriteRawTag(128, 1);
      output.WriteInt32(Doctorid);
    }
    if (Doctorname.Length != 0) {
      // Field 17 with wire type 2 gives 138; 138 - 128 = 10 is kept with the continuation bit, so
      // the bytes are 138 and 1.
      output.WriteRawTag(138, 1);
      output.WriteString(Doctorname);
    }
    if (Isvirtualcard != 0) {
      output.WriteRawTag(144, 1);
      output.WriteInt32(Isvirtualcard);
    }
    if (Chargecard.Length != 0) {
      output.WriteRawTag(154, 1);
      output.WriteString(Chargecard);
    }
    if (Chargecardpassword.Length != 0) {
      output.WriteRawTag(162, 1);
      output.WriteString(Chargecardpassword);
    }
    if (Device.Length != 0) {
      output.WriteRawTag(170, 1);
      output.WriteString(Device);
    }
    if (Deliverytype != 0) {
      output.WriteRawTag(176, 1);
      output.WriteInt32(Deliverytype);
    }
    if (Receiver.Length != 0) {
      output.WriteRawTag(186, 1);
      output.WriteString(Receiver);
    }
    if (Receiverphone.Length != 0) {
      output.WriteRawTag(194, 1);
      output.WriteString(Receiverphone);
    }
    if (Province.Length != 0) {
      output.WriteRawTag(202, 1);
      output.WriteString(Province);
    }
    if (City.Length != 0) {
      output.WriteRawTag(210, 1);
      output.WriteString(City);
    }
    if (District.Length != 0) {
      output.WriteRawTag(218, 1);
      output.WriteString(District);
    }
    if (Address.Length != 0) {
      output.WriteRawTag(226, 1);
      output.WriteString(Address);
    }
    if (Rechargeuserid.Length != 0) {
      output.WriteRawTag(234, 1);
      output.WriteString(Rechargeuserid);
    }
    if (Rechargeuseridtype != 0) {
      output.WriteRawTag(240, 1);
      output.WriteInt32(Rechargeuseridtype);
    }
    if (Errormsg.Length != 0) {
      // Field 31 as a string gives (31 << 3) | 2 = 250, written as 250 and 1, following the same
      // two-byte pattern as fields 16 to 30.
      output.WriteRawTag(250, 1);
      output.WriteString(Errormsg);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // The total must equal what WriteTo emits, since callers use it to size buffers and the
    // library uses it for the length prefix when this message is nested.
    int size = 0;
    if (people_ != null) {
      // The 1 counts the single tag byte; ComputeMessageSize already includes the nested message's
      // length prefix along with its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
    }
    if (Ono.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Ono);
    }
    if (Ostatus != 0) {
      // ComputeInt32Size counts varint bytes: 3 takes one byte, 300 takes two, and any negative
      // value takes ten.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ostatus);
    }
    if (Otitle.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Otitle);
    }
    if (Odesc.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Odesc);
    }
    if (Ocardnum != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ocardnum);
    }
    if (Originalprice.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Originalprice);
    }
    if (Ototalfee.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Ototalfee);
    }
    if (Opaymethod.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Opaymethod);
    }
    if (OcardType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(OcardType);
    }
    if (Oaddtime != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Oaddtime);
    }
    if (Chargetype != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Chargetype);
    }
    if (Chargemethodtype != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Chargemethodtype);
    }
    if (Isgift != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isgift);
    }
    if (Giftcount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Giftcount);
    }
    if (Doctorid != 0) {
      // From field 16 the tag needs two bytes, matching the two-byte WriteRawTag calls in WriteTo.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Doctorid);
    }
    if (Doctorname.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Doctorname);
    }
    if (Isvirtualcard != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Isvirtualcard);
    }
    if (Chargecard.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Chargecard);
    }
    if (Chargecardpassword.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Chargecardpassword);
    }
    if (Device.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Device);
    }
    if (Deliverytype != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Deliverytype);
    }
    if (Receiver.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Receiver);
    }
    if (Receiverphone.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Receiverphone);
    }
    if (Province.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Province);
    }
    if (City.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(City);
    }
    if (District.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(District);
    }
    if (Address.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Address);
    }
    if (Rechargeuserid.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Rechargeuserid);
    }
    if (Rechargeuseridtype != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(Rechargeuseridtype);
    }
    if (Errormsg.Length != 0) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Errormsg);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ChargeOrder other) {
    // Merging from null is a no-op, so callers need not check for it first.
    if (other == null) {
      return;
    }
    if (other.people_ != null) {
      // A missing nested message is created before merging, and an existing one is merged into
      // field by field rather than replaced.
      if (people_ == null) {
        people_ = new global::IxriTro.Account.EmptyReturn();
      }
      People.MergeFrom(other.People);
    }
    // Only non-default values overwrite, so a merge can never reset a field to "" or 0: if this
    // Ostatus is 3 and the other's is 0, it stays 3.
    if (other.Ono.Length != 0) {
      Ono = other.Ono;
    }
    if (other.Ostatus != 0) {
      Ostatus = other.Ostatus;
    }
    if (other.Otitle.Length != 0) {
      Otitle = other.Otitle;
    }
    if (other.Odesc.Length != 0) {
      Odesc = other.Odesc;
    }
    if (other.Ocardnum != 0) {
      Ocardnum = other.Ocardnum;
    }
    if (other.Originalprice.Length != 0) {
      Originalprice = other.Originalprice;
    }
    if (other.Ototalfee.Length != 0) {
      Ototalfee = other.Ototalfee;
    }
    if (other.Opaymethod.Length != 0) {
      Opaymethod = other.Opaymethod;
    }
    if (other.OcardType != 0) {
      OcardType = other.OcardType;
    }
    if (other.Oaddtime != 0) {
      Oaddtime = other.Oaddtime;
    }
    if (other.Chargetype != 0) {
      Chargetype = other.Chargetype;
    }
    if (other.Chargemethodtype != 0) {
      Chargemethodtype = other.Chargemethodtype;
    }
    if (other.Isgift != 0) {
      Isgift = other.Isgift;
    }
    if (other.Giftcount != 0) {
      Giftcount = other.Giftcount;
    }
    if (other.Doctorid != 0) {
      Doctorid = other.Doctorid;
    }
    if (other.Doctorname.Length != 0) {
      Doctorname = other.Doctorname;
    }
    if (other.Isvirtualcard != 0) {
      Isvirtualcard = other.Isvirtualcard;
    }
    if (other.Chargecard.Length != 0) {
      Chargecard = other.Chargecard;
    }
    if (other.Chargecardpassword.Length != 0) {
      Chargecardpassword = other.Chargecardpassword;
    }
    if (other.Device.Length != 0) {
      Device = other.Device;
    }
    if (other.Deliverytype != 0) {
      Deliverytype = other.Deliverytype;
    }
    if (other.Receiver.Length != 0) {
      Receiver = other.Receiver;
    }
    if (other.Receiverphone.Length != 0) {
      Receiverphone = other.Receiverphone;
    }
    if (other.Province.Length != 0) {
      Province = other.Province;
    }
    if (other.City.Length != 0) {
      City = other.City;
    }
    if (other.District.Length != 0) {
      District = other.District;
    }
    if (other.Address.Length != 0) {
      Address = other.Address;
    }
    if (other.Rechargeuserid.Length != 0) {
      Rechargeuserid = other.Rechargeuserid;
    }
    if (other.Rechargeuseridtype != 0) {
      Rechargeuseridtype = other.Rechargeuseridtype;
    }
    if (other.Errormsg.Length != 0) {
      Errormsg = other.Errormsg;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads run until ReadTag returns 0, which happens at the end of the input or of the current
    // length limit.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
      // Unknown tags, and known fields that arrive with the wrong wire type, fall through to here;
      // SkipLastField skips their bytes, and since the class has no store for unknown fields, they
      // are lost on re-serialization.
      default:
        input.SkipLastField();
        break;
      case 10: {
        // If field 1 appears more than once, each occurrence is merged into the same nested
        // instance instead of starting a new one.
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        input.ReadMessage(people_);
        break;
      }
      case 18: {
        // A later occurrence of a scalar overwrites an earlier one, and an explicit zero or empty
        // string from the wire is assigned, unlike MergeFrom(ChargeOrder), which skips defaults.
        Ono = input.ReadString();
        break;
      }
      case 24: {
        // The read value goes through the property setter; for the string cases this means
        // ReadString's result passes the null check, which it always does.
        Ostatus = input.ReadInt32();
        break;
      }
      case 34: {
        Otitle = input.ReadString();
        break;
      }
      case 42: {
        Odesc = input.ReadString();
        break;
      }
      case 48: {
        Ocardnum = input.ReadInt32();
        break;
      }
      case 58: {
        Originalprice = input.ReadString();
        break;
      }
      case 66: {
        Ototalfee = input.ReadString();
        break;
      }
      case 74: {
        Opaymethod = input.ReadString();
        break;
      }
      case 80: {
        OcardType = input.ReadInt32();
        break;
      }
      case 88: {
        Oaddtime = input.ReadInt32();
        break;
      }
      case 96: {
        Chargetype = input.ReadInt32();
        break;
      }
      case 104: {
        Chargemethodtype = input.ReadInt32();
        break;
      }
      case 112: {
        Isgift = input.ReadInt32();
        break;
      }
      case 120: {
        Giftcount = input.ReadInt32();
        break;
      }
      // ReadTag decodes the two bytes 128 and 1 into the single number 128, so the cases for
      // fields 16 to 31 match one decoded value each.
      case 128: {
        Doctorid = input.ReadInt32();
        break;
      }
      case 138: {
        Doctorname = input.ReadString();
        break;
      }
      case 144: {
        Isvirtualcard = input.ReadInt32();
        break;
      }
      case 154: {
        Chargecard = input.ReadString();
        break;
      }
      case 162: {
        // This case reads the field with the same ReadString call as every other string; it gets
        // no handling that the other string fields lack.
        Chargecardpassword = input.ReadString();
        break;
      }
      case 170: {
        Device = input.ReadString();
        break;
      }
      case 176: {
        Deliverytype = input.ReadInt32();
        break;
      }
      case 186: {
        Receiver = input.ReadString();
        break;
      }
      case 194: {
        Receiverphone = input.ReadString();
        break;
      }
      case 202: {
        Province = input.ReadString();
        break;
      }
      case 210: {
        City = input.ReadString();
        break;
      }
      case 218: {
        District = input.ReadString();
        break;
      }
      case 226: {
        Address = input.ReadString();
        break;
      }
      case 234: {
        Rechargeuserid = input.ReadString();
        break;
      }
      case 240: {
        Rechargeuseridtype = input.ReadInt32();
        break;
      }
      // The last case matches field 31; any tag beyond it goes to the default branch and is
      // skipped.
      case 250: {
        Errormsg = input.ReadString();
        break;
      }
    }
    }
  }

}

#endregion

}

#endregion Designer generated code
