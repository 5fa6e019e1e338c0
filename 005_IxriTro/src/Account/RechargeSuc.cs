/*
 * Holds one protobuf message of 27 fields (a nested EmptyReturn message, twelve int32 values,
 * thirteen strings and a repeated list of DoctorList messages) and converts it to and from the
 * protobuf binary wire format. Parser creates an empty instance and feeds bytes through
 * MergeFrom(CodedInputStream), which dispatches on each wire tag to the matching property. WriteTo
 * and CalculateSize walk the same fields in ascending field-number order and must agree byte for
 * byte, because protobuf uses CalculateSize as the length prefix when this message is nested in
 * another. A field holding its default (0, empty string, null People or empty list) is neither
 * written nor counted, so after a round trip a default value and an unset one look the same. The
 * copy constructor, Equals, GetHashCode and both MergeFrom overloads each cover all 27 fields, so
 * a new field needs an entry in every one of them plus a tag case.
 */
namespace IxriTro.Account
{
    /// <summary>
    /// Sealed and implementing IMessage&lt;T&gt;, IEquatable and IDeepCloneable, so the protobuf
    /// runtime can parse, write, compare and deep-copy it through those interfaces.
    /// </summary>
    public sealed class RechargeSuc : Google.Protobuf.IMessage<RechargeSuc>, Google.Protobuf.IMessage, System.IEquatable<RechargeSuc>, Google.Protobuf.IDeepCloneable<RechargeSuc>
    {

        /// <summary>
        /// Each FieldNumber constant is the schema number of the field below it; the wire tag used
        /// in WriteTo and MergeFrom is (number &lt;&lt; 3) | wire type, so field 1 with the
        /// length-delimited wire type 2 gives tag 10.
        /// </summary>
        public const int PeopleFieldNumber = 1;
        /// <summary>
        /// Null until set, read or merged; a null People is skipped by WriteTo, CalculateSize and
        /// GetHashCode, whereas a non-null but empty instance still writes tag 10 and a zero
        /// length.
        /// </summary>
        private IxriTro.Account.EmptyReturn people_;

        public const int DoctoridFieldNumber = 2;
        private int doctorid_;

        public const int DoctornameFieldNumber = 3;
        /// <summary>
        /// String fields start as empty strings rather than null, and their setters reject null, so
        /// the Length checks in the other methods never meet a null.
        /// </summary>
        private string doctorname_ = "";

        public const int RechargecountFieldNumber = 4;
        private int rechargecount_;

        public const int RechargetypeFieldNumber = 5;
        private int rechargetype_;

        public const int IsgiftFieldNumber = 6;
        private int isgift_;

        public const int GiftcountFieldNumber = 7;
        private int giftcount_;

        public const int TotalcountFieldNumber = 8;
        private int totalcount_;

        public const int OnlinechargeamountFieldNumber = 9;
        /// <summary>
        /// The amount fields are plain strings; nothing in this class parses or checks them as
        /// numbers, so their contents are carried exactly as given.
        /// </summary>
        private string onlinechargeamount_ = "";

        public const int OnlinechargeamountnowFieldNumber = 10;
        private string onlinechargeamountnow_ = "";

        public const int OnlinemonthchargeamountFieldNumber = 11;
        private string onlinemonthchargeamount_ = "";

        public const int OnlinemonthchargeamountnowFieldNumber = 12;
        private string onlinemonthchargeamountnow_ = "";

        public const int OnlinelifetimechargeamountFieldNumber = 13;
        private string onlinelifetimechargeamount_ = "";

        public const int OnlinelifetimechargeamountnowFieldNumber = 14;
        private string onlinelifetimechargeamountnow_ = "";

        public const int OnlineprochargeamountFieldNumber = 15;
        private string onlineprochargeamount_ = "";

        public const int OnlinepropluschargeamountFieldNumber = 16;
        private string onlinepropluschargeamount_ = "";

        public const int OnlineprochargeamountnowFieldNumber = 17;
        private string onlineprochargeamountnow_ = "";

        public const int OnlinepropluschargeamountnowFieldNumber = 18;
        private string onlinepropluschargeamountnow_ = "";

        /// <summary>
        /// The Is… fields are int32 rather than bool, so any value, not just 0 and 1, is stored and
        /// sent, and only 0 is treated as absent.
        /// </summary>
        public const int IsonlinechargeFieldNumber = 19;
        private int isonlinecharge_;

        public const int IsofflinechargeFieldNumber = 20;
        private int isofflinecharge_;

        public const int IscloudchargeFieldNumber = 21;
        private int iscloudcharge_;

        public const int DoctorlistFieldNumber = 22;
        /// <summary>
        /// Codec for repeated field 22: tag 178 is (22 &lt;&lt; 3) | 2, the length-delimited wire
        /// type, and each element is parsed with DoctorList.Parser; WriteTo, CalculateSize and
        /// MergeFrom all go through this one codec so the three stay in step.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<IxriTro.Account.DoctorList> _repeated_doctorlist_codec
            = Google.Protobuf.FieldCodec.ForMessage(178, IxriTro.Account.DoctorList.Parser);
        /// <summary>
        /// Readonly and never null; there is no setter, so callers change the list in place through
        /// Doctorlist, and MergeFrom appends to it rather than replacing it.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<IxriTro.Account.DoctorList> doctorlist_ = new Google.Protobuf.Collections.RepeatedField<IxriTro.Account.DoctorList>();

        public const int OnoFieldNumber = 23;
        private string ono_ = "";

        public const int OvercountFieldNumber = 24;
        private int overcount_;

        public const int LoginnameFieldNumber = 25;
        private string loginname_ = "";

        public const int HospitalovercountFieldNumber = 26;
        private int hospitalovercount_;

        public const int TotalnumFieldNumber = 27;
        private int totalnum_;

        /// <summary>
        /// Shared parser whose factory hands back a fresh empty RechargeSuc, which
        /// MergeFrom(CodedInputStream) then fills.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<RechargeSuc> _parser = new Google.Protobuf.MessageParser<RechargeSuc>(() => new RechargeSuc());

        /// <summary>
        /// Entry point for decoding: ParseFrom on this parser builds an instance through the
        /// factory above and fills it via MergeFrom.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<RechargeSuc> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            // Looks the schema up by position 26 in the message types of the file's reflection
            // descriptor; reflection-based tools such as the JSON formatter used by ToString read
            // field names from this descriptor.
            get { return global::IxriTro.Account.AccountProtoReflection.Descriptor.MessageTypes[26]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        /// <summary>
        /// Leaves every field at its default: null People, zero ints, empty strings and an empty
        /// list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RechargeSuc()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RechargeSuc(RechargeSuc other) : this()
        {
            // People is deep-copied through its own Clone so the two messages never share the
            // nested instance; a null People stays null rather than becoming an empty message,
            // which would start writing tag 10.
            People = other.people_ != null ? other.People.Clone() : null;
            doctorid_ = other.doctorid_;
            // Strings are assigned by reference, which is enough because .NET strings are
            // immutable.
            doctorname_ = other.doctorname_;
            rechargecount_ = other.rechargecount_;
            rechargetype_ = other.rechargetype_;
            isgift_ = other.isgift_;
            giftcount_ = other.giftcount_;
            totalcount_ = other.totalcount_;
            onlinechargeamount_ = other.onlinechargeamount_;
            onlinechargeamountnow_ = other.onlinechargeamountnow_;
            onlinemonthchargeamount_ = other.onlinemonthchargeamount_;
            onlinemonthchargeamountnow_ = other.onlinemonthchargeamountnow_;
            onlinelifetimechargeamount_ = other.onlinelifetimechargeamount_;
            onlinelifetimechargeamountnow_ = other.onlinelifetimechargeamountnow_;
            onlineprochargeamount_ = other.onlineprochargeamount_;
            onlinepropluschargeamount_ = other.onlinepropluschargeamount_;
            onlineprochargeamountnow_ = other.onlineprochargeamountnow_;
            onlinepropluschargeamountnow_ = other.onlinepropluschargeamountnow_;
            isonlinecharge_ = other.isonlinecharge_;
            isofflinecharge_ = other.isofflinecharge_;
            iscloudcharge_ = other.iscloudcharge_;
            // The list is cloned rather than shared, so adding to or removing from the copy's
            // Doctorlist leaves the source list untouched.
            doctorlist_ = other.doctorlist_.Clone();
            ono_ = other.ono_;
            overcount_ = other.overcount_;
            loginname_ = other.loginname_;
            hospitalovercount_ = other.hospitalovercount_;
            totalnum_ = other.totalnum_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RechargeSuc Clone()
        {
            // Delegates to the copy constructor, so Clone is exactly as deep as that constructor.
            return new RechargeSuc(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public IxriTro.Account.EmptyReturn People
        {
            get { return people_; }
            // Unlike the string setters, this accepts null, which clears the field so it is
            // omitted from output again.
            set
            {
                people_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Doctorid
        {
            get { return doctorid_; }
            set
            {
                // Any int32 is accepted, including negatives; zero is the default and is what
                // every other method treats as "not present".
                doctorid_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Doctorname
        {
            get { return doctorname_; }
            set
            {
                // CheckNotNull throws ArgumentNullException on null, keeping every string field
                // non-null; to clear a string assign an empty string, which also drops it from the
                // wire output.
                doctorname_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Rechargecount
        {
            get { return rechargecount_; }
            set
            {
                rechargecount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Rechargetype
        {
            get { return rechargetype_; }
            set
            {
                rechargetype_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Isgift
        {
            get { return isgift_; }
            set
            {
                isgift_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Giftcount
        {
            get { return giftcount_; }
            set
            {
                giftcount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Totalcount
        {
            get { return totalcount_; }
            set
            {
                totalcount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlinechargeamount
        {
            get { return onlinechargeamount_; }
            set
            {
                onlinechargeamount_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlinechargeamountnow
        {
            get { return onlinechargeamountnow_; }
            set
            {
                onlinechargeamountnow_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlinemonthchargeamount
        {
            get { return onlinemonthchargeamount_; }
            set
            {
                onlinemonthchargeamount_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlinemonthchargeamountnow
        {
            get { return onlinemonthchargeamountnow_; }
            set
            {
                onlinemonthchargeamountnow_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlinelifetimechargeamount
        {
            get { return onlinelifetimechargeamount_; }
            set
            {
                onlinelifetimechargeamount_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlinelifetimechargeamountnow
        {
            get { return onlinelifetimechargeamountnow_; }
            set
            {
                onlinelifetimechargeamountnow_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlineprochargeamount
        {
            get { return onlineprochargeamount_; }
            set
            {
                onlineprochargeamount_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlinepropluschargeamount
        {
            get { return onlinepropluschargeamount_; }
            set
            {
                onlinepropluschargeamount_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlineprochargeamountnow
        {
            get { return onlineprochargeamountnow_; }
            set
            {
                onlineprochargeamountnow_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Onlinepropluschargeamountnow
        {
            get { return onlinepropluschargeamountnow_; }
            set
            {
                onlinepropluschargeamountnow_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Isonlinecharge
        {
            get { return isonlinecharge_; }
            set
            {
                isonlinecharge_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Isofflinecharge
        {
            get { return isofflinecharge_; }
            set
            {
                isofflinecharge_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Iscloudcharge
        {
            get { return iscloudcharge_; }
            set
            {
                iscloudcharge_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<IxriTro.Account.DoctorList> Doctorlist
        {
            // Getter only: the returned list is the live field, so edits through it change this
            // message directly.
            get { return doctorlist_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Ono
        {
            get { return ono_; }
            set
            {
                ono_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Overcount
        {
            get { return overcount_; }
            set
            {
                overcount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Loginname
        {
            get { return loginname_; }
            set
            {
                loginname_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Hospitalovercount
        {
            get { return hospitalovercount_; }
            set
            {
                hospitalovercount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Totalnum
        {
            get { return totalnum_; }
            set
            {
                totalnum_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other)
        {
            // Any object that is not a RechargeSuc becomes null through the as cast and so
            // compares unequal in the typed overload.
            return Equals(other as RechargeSuc);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(RechargeSuc other)
        {
            // Null is never equal, and the same reference is equal without checking any field.
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // object.Equals handles null on either side: two null People match, one null and one
            // set do not, and two set instances are compared with their own Equals.
            if (!object.Equals(People, other.People)) return false;
            if (Doctorid != other.Doctorid) return false;
            // String comparison with != is ordinal and case-sensitive, so "a" and "A" make the
            // messages unequal.
            if (Doctorname != other.Doctorname) return false;
            if (Rechargecount != other.Rechargecount) return false;
            if (Rechargetype != other.Rechargetype) return false;
            if (Isgift != other.Isgift) return false;
            if (Giftcount != other.Giftcount) return false;
            if (Totalcount != other.Totalcount) return false;
            if (Onlinechargeamount != other.Onlinechargeamount) return false;
            if (Onlinechargeamountnow != other.Onlinechargeamountnow) return false;
            if (Onlinemonthchargeamount != other.Onlinemonthchargeamount) return false;
            if (Onlinemonthchargeamountnow != other.Onlinemonthchargeamountnow) return false;
            if (Onlinelifetimechargeamount != other.Onlinelifetimechargeamount) return false;
            if (Onlinelifetimechargeamountnow != other.Onlinelifetimechargeamountnow) return false;
            if (Onlineprochargeamount != other.Onlineprochargeamount) return false;
            if (Onlinepropluschargeamount != other.Onlinepropluschargeamount) return false;
            if (Onlineprochargeamountnow != other.Onlineprochargeamountnow) return false;
            if (Onlinepropluschargeamountnow != other.Onlinepropluschargeamountnow) return false;
            if (Isonlinecharge != other.Isonlinecharge) return false;
            if (Isofflinecharge != other.Isofflinecharge) return false;
            if (Iscloudcharge != other.Iscloudcharge) return false;
            // RepeatedField equality needs the same count and equal elements in the same order, so
            // the same entries in a different order make the messages unequal.
            if (!doctorlist_.Equals(other.doctorlist_)) return false;
            if (Ono != other.Ono) return false;
            if (Overcount != other.Overcount) return false;
            if (Loginname != other.Loginname) return false;
            if (Hospitalovercount != other.Hospitalovercount) return false;
            if (Totalnum != other.Totalnum) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in only non-default fields, so equal messages always give equal
            // hashes; XOR ignores order and lets values cancel: with Doctorid 5, Rechargecount 5
            // and all else default, the int terms give 1 ^ 5 ^ 5 = 1 before the list hash is mixed
            // in.
            int hash = 1;
            if (people_ != null) hash ^= People.GetHashCode();
            if (Doctorid != 0) hash ^= Doctorid.GetHashCode();
            // A string counts only when non-empty, the same presence test used by WriteTo,
            // CalculateSize and MergeFrom.
            if (Doctorname.Length != 0) hash ^= Doctorname.GetHashCode();
            if (Rechargecount != 0) hash ^= Rechargecount.GetHashCode();
            if (Rechargetype != 0) hash ^= Rechargetype.GetHashCode();
            if (Isgift != 0) hash ^= Isgift.GetHashCode();
            if (Giftcount != 0) hash ^= Giftcount.GetHashCode();
            if (Totalcount != 0) hash ^= Totalcount.GetHashCode();
            if (Onlinechargeamount.Length != 0) hash ^= Onlinechargeamount.GetHashCode();
            if (Onlinechargeamountnow.Length != 0) hash ^= Onlinechargeamountnow.GetHashCode();
            if (Onlinemonthchargeamount.Length != 0) hash ^= Onlinemonthchargeamount.GetHashCode();
            if (Onlinemonthchargeamountnow.Length != 0) hash ^= Onlinemonthchargeamountnow.GetHashCode();
            if (Onlinelifetimechargeamount.Length != 0) hash ^= Onlinelifetimechargeamount.GetHashCode();
            if (Onlinelifetimechargeamountnow.Length != 0) hash ^= Onlinelifetimechargeamountnow.GetHashCode();
            if (Onlineprochargeamount.Length != 0) hash ^= Onlineprochargeamount.GetHashCode();
            if (Onlinepropluschargeamount.Length != 0) hash ^= Onlinepropluschargeamount.GetHashCode();
            if (Onlineprochargeamountnow.Length != 0) hash ^= Onlineprochargeamountnow.GetHashCode();
            if (Onlinepropluschargeamountnow.Length != 0) hash ^= Onlinepropluschargeamountnow.GetHashCode();
            if (Isonlinecharge != 0) hash ^= Isonlinecharge.GetHashCode();
            if (Isofflinecharge != 0) hash ^= Isofflinecharge.GetHashCode();
            if (Iscloudcharge != 0) hash ^= Iscloudcharge.GetHashCode();
            // The list hash is mixed in even when the list is empty, since the field is always
            // non-null.
            hash ^= doctorlist_.GetHashCode();
            if (Ono.Length != 0) hash ^= Ono.GetHashCode();
            if (Overcount != 0) hash ^= Overcount.GetHashCode();
            if (Loginname.Length != 0) hash ^= Loginname.GetHashCode();
            if (Hospitalovercount != 0) hash ^= Hospitalovercount.GetHashCode();
            if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString()
        {
            // Produces a JSON rendering through the message descriptor, meant for logging and
            // debugging output.
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Writes present fields in ascending field number, each as a tag followed by its
            // value; tag 10 is field 1 with wire type 2, and WriteMessage prefixes the nested
            // message with its length.
            if (people_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(People);
            }
            if (Doctorid != 0)
            {
                // Tag 16 is field 2 with wire type 0 (varint); WriteInt32 sign-extends negative
                // values, so any negative int here takes ten bytes on the wire.
                output.WriteRawTag(16);
                output.WriteInt32(Doctorid);
            }
            if (Doctorname.Length != 0)
            {
                // Tag 26 is field 3, length-delimited: WriteString emits the UTF-8 byte length and
                // then the bytes.
                output.WriteRawTag(26);
                output.WriteString(Doctorname);
            }
            if (Rechargecount != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Rechargecount);
            }
            if (Rechargetype != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(Rechargetype);
            }
            if (Isgift != 0)
            {
                output.WriteRawTag(48);
                output.WriteInt32(Isgift);
            }
            if (Giftcount != 0)
            {
                output.WriteRawTag(56);
                output.WriteInt32(Giftcount);
            }
            if (Totalcount != 0)
            {
                output.WriteRawTag(64);
                output.WriteInt32(Totalcount);
            }
            if (Onlinechargeamount.Length != 0)
            {
                // Tags 74 through 122 are fields 9 to 15, all length-delimited; 122 = (15 << 3) |
                // 2 is the last tag that still fits in one byte.
                output.WriteRawTag(74);
                output.WriteString(Onlinechargeamount);
            }
            if (Onlinechargeamountnow.Length != 0)
            {
                output.WriteRawTag(82);
                output.WriteString(Onlinechargeamountnow);
            }
            if (Onlinemonthchargeamount.Length != 0)
            {
                output.WriteRawTag(90);
                output.WriteString(Onlinemonthchargeamount);
            }
            if (Onlinemonthchargeamountnow.Length != 0)
            {
                output.WriteRawTag(98);
                output.WriteString(Onlinemonthchargeamountnow);
            }
            if (Onlinelifetimechargeamount.Length != 0)
            {
                output.WriteRawTag(106);
                output.WriteString(Onlinelifetimechargeamount);
            }
            if (Onlinelifetimechargeamountnow.Length != 0)
            {
                output.WriteRawTag(114);
                output.WriteString(Onlinelifetimechargeamountnow);
            }
            if (Onlineprochargeamount.Length != 0)
            {
                output.WriteRawTag(122);
                output.WriteString(Onlineprochargeamount);
            }
            if (Onlinepropluschargeamount.Length != 0)
            {
                // From field 16 on, the tag needs more than seven bits and is written as a
                // two-byte varint: 130, 1 decodes to 2 + 1 × 128 = 130, which is (16 << 3) | 2.
                output.WriteRawTag(130, 1);
                output.WriteString(Onlinepropluschargeamount);
            }
            if (Onlineprochargeamountnow.Length != 0)
            {
                output.WriteRawTag(138, 1);
                output.WriteString(Onlineprochargeamountnow);
            }
            if (Onlinepropluschargeamountnow.Length != 0)
            {
                output.WriteRawTag(146, 1);
                output.WriteString(Onlinepropluschargeamountnow);
            }
            if (Isonlinecharge != 0)
            {
                // 152, 1 decodes to 24 + 128 = 152 = (19 << 3) | 0, field 19 as a varint.
                output.WriteRawTag(152, 1);
                output.WriteInt32(Isonlinecharge);
            }
            if (Isofflinecharge != 0)
            {
                output.WriteRawTag(160, 1);
                output.WriteInt32(Isofflinecharge);
            }
            if (Iscloudcharge != 0)
            {
                output.WriteRawTag(168, 1);
                output.WriteInt32(Iscloudcharge);
            }
            // Each DoctorList is written with its own tag 178 and length prefix, placed between
            // fields 21 and 23 to keep ascending order; an empty list writes nothing.
            doctorlist_.WriteTo(output, _repeated_doctorlist_codec);
            if (Ono.Length != 0)
            {
                // 186, 1 decodes to 58 + 128 = 186 = (23 << 3) | 2, the length-delimited string of
                // field 23.
                output.WriteRawTag(186, 1);
                output.WriteString(Ono);
            }
            if (Overcount != 0)
            {
                output.WriteRawTag(192, 1);
                output.WriteInt32(Overcount);
            }
            if (Loginname.Length != 0)
            {
                output.WriteRawTag(202, 1);
                output.WriteString(Loginname);
            }
            if (Hospitalovercount != 0)
            {
                output.WriteRawTag(208, 1);
                output.WriteInt32(Hospitalovercount);
            }
            if (Totalnum != 0)
            {
                // 216, 1 decodes to 88 + 128 = 216 = (27 << 3) | 0, the last and highest field.
                output.WriteRawTag(216, 1);
                output.WriteInt32(Totalnum);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // Mirrors WriteTo field for field: each present field costs its tag bytes plus the
            // encoded value, and any mismatch with WriteTo would corrupt the length prefix
            // whenever this message is nested.
            int size = 0;
            if (people_ != null)
            {
                // ComputeMessageSize counts the nested message's length prefix as well as its
                // body; the leading 1 is the single tag byte 10.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(People);
            }
            if (Doctorid != 0)
            {
                // Example: Doctorid 300 needs two 7-bit groups, so it costs 1 tag byte plus 2
                // varint bytes, 3 in all; a negative Doctorid costs 1 + 10.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Doctorid);
            }
            if (Doctorname.Length != 0)
            {
                // ComputeStringSize includes the length varint, so a Doctorname of 5 ASCII
                // characters adds 1 + 1 + 5 = 7 bytes.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Doctorname);
            }
            if (Rechargecount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Rechargecount);
            }
            if (Rechargetype != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Rechargetype);
            }
            if (Isgift != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Isgift);
            }
            if (Giftcount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Giftcount);
            }
            if (Totalcount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Totalcount);
            }
            if (Onlinechargeamount.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlinechargeamount);
            }
            if (Onlinechargeamountnow.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlinechargeamountnow);
            }
            if (Onlinemonthchargeamount.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlinemonthchargeamount);
            }
            if (Onlinemonthchargeamountnow.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlinemonthchargeamountnow);
            }
            if (Onlinelifetimechargeamount.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlinelifetimechargeamount);
            }
            if (Onlinelifetimechargeamountnow.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlinelifetimechargeamountnow);
            }
            if (Onlineprochargeamount.Length != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlineprochargeamount);
            }
            if (Onlinepropluschargeamount.Length != 0)
            {
                // Fields 16 and above add 2 because their tags are two-byte varints, matching the
                // two-byte WriteRawTag calls in WriteTo.
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlinepropluschargeamount);
            }
            if (Onlineprochargeamountnow.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlineprochargeamountnow);
            }
            if (Onlinepropluschargeamountnow.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onlinepropluschargeamountnow);
            }
            if (Isonlinecharge != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Isonlinecharge);
            }
            if (Isofflinecharge != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Isofflinecharge);
            }
            if (Iscloudcharge != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Iscloudcharge);
            }
            // The codec adds, for each element, two tag bytes (178 is above 127), its length
            // prefix and its body; an empty list adds 0.
            size += doctorlist_.CalculateSize(_repeated_doctorlist_codec);
            if (Ono.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Ono);
            }
            if (Overcount != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Overcount);
            }
            if (Loginname.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Loginname);
            }
            if (Hospitalovercount != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Hospitalovercount);
            }
            if (Totalnum != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Totalnum);
            }
            // An all-default message returns 0, and WriteTo writes no bytes for it.
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(RechargeSuc other)
        {
            // A null source is ignored instead of throwing.
            if (other == null)
            {
                return;
            }
            // A present source People is merged into this message's own instance, created empty if
            // missing, through EmptyReturn.MergeFrom rather than assigned by reference, so the two
            // messages never share it.
            if (other.people_ != null)
            {
                if (people_ == null)
                {
                    people_ = new IxriTro.Account.EmptyReturn();
                }
                People.MergeFrom(other.People);
            }
            // Scalars and strings are copied only when the source holds a non-default value, so a
            // merge never resets a field: merging Doctorid 0 onto Doctorid 7 leaves 7, while
            // merging 9 gives 9.
            if (other.Doctorid != 0)
            {
                Doctorid = other.Doctorid;
            }
            if (other.Doctorname.Length != 0)
            {
                Doctorname = other.Doctorname;
            }
            if (other.Rechargecount != 0)
            {
                Rechargecount = other.Rechargecount;
            }
            if (other.Rechargetype != 0)
            {
                Rechargetype = other.Rechargetype;
            }
            if (other.Isgift != 0)
            {
                Isgift = other.Isgift;
            }
            if (other.Giftcount != 0)
            {
                Giftcount = other.Giftcount;
            }
            if (other.Totalcount != 0)
            {
                Totalcount = other.Totalcount;
            }
            if (other.Onlinechargeamount.Length != 0)
            {
                Onlinechargeamount = other.Onlinechargeamount;
            }
            if (other.Onlinechargeamountnow.Length != 0)
            {
                Onlinechargeamountnow = other.Onlinechargeamountnow;
            }
            if (other.Onlinemonthchargeamount.Length != 0)
            {
                Onlinemonthchargeamount = other.Onlinemonthchargeamount;
            }
            if (other.Onlinemonthchargeamountnow.Length != 0)
            {
                Onlinemonthchargeamountnow = other.Onlinemonthchargeamountnow;
            }
            if (other.Onlinelifetimechargeamount.Length != 0)
            {
                Onlinelifetimechargeamount = other.Onlinelifetimechargeamount;
            }
            if (other.Onlinelifetimechargeamountnow.Length != 0)
            {
                Onlinelifetimechargeamountnow = other.Onlinelifetimechargeamountnow;
            }
            if (other.Onlineprochargeamount.Length != 0)
            {
                Onlineprochargeamount = other.Onlineprochargeamount;
            }
            if (other.Onlinepropluschargeamount.Length != 0)
            {
                Onlinepropluschargeamount = other.Onlinepropluschargeamount;
            }
            if (other.Onlineprochargeamountnow.Length != 0)
            {
                Onlineprochargeamountnow = other.Onlineprochargeamountnow;
            }
            if (other.Onlinepropluschargeamountnow.Length != 0)
            {
                Onlinepropluschargeamountnow = other.Onlinepropluschargeamountnow;
            }
            if (other.Isonlinecharge != 0)
            {
                Isonlinecharge = other.Isonlinecharge;
            }
            if (other.Isofflinecharge != 0)
            {
                Isofflinecharge = other.Isofflinecharge;
            }
            if (other.Iscloudcharge != 0)
            {
                Iscloudcharge = other.Iscloudcharge;
            }
            // The source's entries are appended after the existing ones and duplicates are kept,
            // so merging the same source twice doubles what it contributed.
            doctorlist_.Add(other.doctorlist_);
            if (other.Ono.Length != 0)
            {
                Ono = other.Ono;
            }
            if (other.Overcount != 0)
            {
                Overcount = other.Overcount;
            }
            if (other.Loginname.Length != 0)
            {
                Loginname = other.Loginname;
            }
            if (other.Hospitalovercount != 0)
            {
                Hospitalovercount = other.Hospitalovercount;
            }
            if (other.Totalnum != 0)
            {
                Totalnum = other.Totalnum;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Reads tag after tag until ReadTag returns 0 at the end of the input or of the
            // current length limit, assigning each known field as it arrives.
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unknown tags, and known fields arriving with an unexpected wire type
                        // (which yields a different tag value), are skipped and not stored, so
                        // writing the message again drops them.
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Reuses an existing People so repeated occurrences of field 1 merge
                            // into one instance, as the protobuf format requires for embedded
                            // messages.
                            if (people_ == null)
                            {
                                people_ = new IxriTro.Account.EmptyReturn();
                            }
                            input.ReadMessage(people_);
                            break;
                        }
                    case 16:
                        {
                            // For scalar and string fields a later occurrence overwrites an
                            // earlier one, so the last value in the stream wins.
                            Doctorid = input.ReadInt32();
                            break;
                        }
                    case 26:
                        {
                            Doctorname = input.ReadString();
                            break;
                        }
                    case 32:
                        {
                            Rechargecount = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            Rechargetype = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            Isgift = input.ReadInt32();
                            break;
                        }
                    case 56:
                        {
                            Giftcount = input.ReadInt32();
                            break;
                        }
                    case 64:
                        {
                            Totalcount = input.ReadInt32();
                            break;
                        }
                    case 74:
                        {
                            Onlinechargeamount = input.ReadString();
                            break;
                        }
                    case 82:
                        {
                            Onlinechargeamountnow = input.ReadString();
                            break;
                        }
                    case 90:
                        {
                            Onlinemonthchargeamount = input.ReadString();
                            break;
                        }
                    case 98:
                        {
                            Onlinemonthchargeamountnow = input.ReadString();
                            break;
                        }
                    case 106:
                        {
                            Onlinelifetimechargeamount = input.ReadString();
                            break;
                        }
                    case 114:
                        {
                            Onlinelifetimechargeamountnow = input.ReadString();
                            break;
                        }
                    case 122:
                        {
                            Onlineprochargeamount = input.ReadString();
                            break;
                        }
                    case 130:
                        {
                            // Case 130 is the decoded value of the two-byte tag written as 130, 1,
                            // that is field 16 length-delimited; the switch compares decoded tags,
                            // not raw bytes.
                            Onlinepropluschargeamount = input.ReadString();
                            break;
                        }
                    case 138:
                        {
                            Onlineprochargeamountnow = input.ReadString();
                            break;
                        }
                    case 146:
                        {
                            Onlinepropluschargeamountnow = input.ReadString();
                            break;
                        }
                    case 152:
                        {
                            // 152 is field 19 with the varint wire type; only varint-encoded
                            // values reach these int cases.
                            Isonlinecharge = input.ReadInt32();
                            break;
                        }
                    case 160:
                        {
                            Isofflinecharge = input.ReadInt32();
                            break;
                        }
                    case 168:
                        {
                            Iscloudcharge = input.ReadInt32();
                            break;
                        }
                    case 178:
                        {
                            // Each tag 178 carries one element; AddEntriesFrom parses it with
                            // DoctorList.Parser and appends it, so elements build up across
                            // separate tags in arrival order.
                            doctorlist_.AddEntriesFrom(input, _repeated_doctorlist_codec);
                            break;
                        }
                    case 186:
                        {
                            Ono = input.ReadString();
                            break;
                        }
                    case 192:
                        {
                            Overcount = input.ReadInt32();
                            break;
                        }
                    case 202:
                        {
                            Loginname = input.ReadString();
                            break;
                        }
                    case 208:
                        {
                            Hospitalovercount = input.ReadInt32();
                            break;
                        }
                    case 216:
                        {
                            // Tag 216 is field 27 as a varint, the highest field this message
                            // reads.
                            Totalnum = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    }
}
