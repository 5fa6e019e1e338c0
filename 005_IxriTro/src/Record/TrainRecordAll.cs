/*
 * Defines three protocol buffer messages for training records. TrainRecordAllReq wraps two nested
 * messages and an int32. TrainRecordAllDay holds int32 and string fields plus a repeated list of
 * TrainRecordAllType. Each TrainRecordAllType holds more scalars plus a repeated list of
 * TrainRecordGameList. Every class follows one cycle: its static Parser creates an empty instance
 * and fills it through MergeFrom(CodedInputStream), WriteTo emits only non-default fields, and
 * CalculateSize must predict exactly the bytes WriteTo produces. Clone makes a deep copy, and
 * MergeFrom(other) overlays non-default values and appends lists.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Record {

    #region Messages
    /// <summary>
    /// Message with two nested message fields (1 and 2) and one int32 field (3). A nested field
    /// left null counts as absent, so it is not written, not hashed and not merged from.
    /// </summary>
    public sealed class TrainRecordAllReq : pb::IMessage<TrainRecordAllReq>
    {
        /// <summary>
        /// Shared parser holding only a factory. Each parse runs the lambda to get a new empty
        /// TrainRecordAllReq and then merges the input bytes into it, so each parse starts from a
        /// new object.
        /// </summary>
        private static readonly pb::MessageParser<TrainRecordAllReq> _parser = new pb::MessageParser<TrainRecordAllReq>(() => new TrainRecordAllReq());
        /// <summary>
        /// Parser.ParseFrom is the usual way to turn received bytes into a TrainRecordAllReq; it
        /// ends up in MergeFrom(CodedInputStream) below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public static pb::MessageParser<TrainRecordAllReq> Parser { get { return _parser; } }
        /// <summary>
        /// Looks up this message's reflection metadata at position 19 of the record proto
        /// descriptor's message list. The index must match that list's declaration order, or
        /// reflection, JSON formatting and ToString would describe a different message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public static pbr::MessageDescriptor Descriptor {
            get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[19]; }
        }

        /// <summary>
        /// Explicit IMessage implementation, so code that holds only the interface, such as the
        /// JSON formatter, reaches the same static descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        /// <summary>
        /// A new instance has both nested messages null and Isdownload 0, which is the all-default
        /// state and serialises to zero bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public TrainRecordAllReq() {
        }

        /// <summary>
        /// Copy constructor used by Clone. Each present nested message is cloned rather than
        /// shared, so editing the copy's People or Mlist leaves the source untouched; a null nested
        /// field stays null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public TrainRecordAllReq(TrainRecordAllReq other) : this() {
            People = other.people_ != null ? other.People.Clone() : null;
            Mlist = other.mlist_ != null ? other.Mlist.Clone() : null;
            // An int needs no cloning; plain assignment gives the copy its own value.
            isdownload_ = other.isdownload_;
        }

        /// <summary>
        /// Returns an independent deep copy through the copy constructor, so callers can mutate the
        /// result without affecting this instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public TrainRecordAllReq Clone() {
            return new TrainRecordAllReq(this);
        }

        /// <summary>Field number for the "people" field.</summary>
        public const int PeopleFieldNumber = 1;
        /// <summary>
        /// Null means field 1 is absent. The People setter accepts null without a check, so
        /// assigning null is how a caller removes the field.
        /// </summary>
        private global::IxriTro.Account.EmptyReturn people_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public global::IxriTro.Account.EmptyReturn People {
            get { return people_; }
            set {
                people_ = value;
            }
        }

        /// <summary>Field number for the "mlist" field.</summary>
        public const int MlistFieldNumber = 2;
        /// <summary>
        /// Same presence rule as people_: null keeps field 2 off the wire, out of the hash and out
        /// of merges.
        /// </summary>
        private global::IxriTro.Record.List mlist_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public global::IxriTro.Record.List Mlist {
            get { return mlist_; }
            set {
                mlist_ = value;
            }
        }

        /// <summary>Field number for the "isdownload" field.</summary>
        public const int IsdownloadFieldNumber = 3;
        /// <summary>
        /// Scalar with no presence flag, so 0 cannot be told apart from unset. A value of 0 is
        /// never written, never hashed and never overwrites another value during MergeFrom.
        /// </summary>
        private int isdownload_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int Isdownload {
            get { return isdownload_; }
            set {
                isdownload_ = value;
            }
        }

        /// <summary>
        /// The as cast turns any argument that is not a TrainRecordAllReq into null, which the
        /// typed overload reports as unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public override bool Equals(object other) {
            return Equals(other as TrainRecordAllReq);
        }

        /// <summary>
        /// Value equality, checked field by field. object.Equals returns true when both nested
        /// messages are null and false when only one is; otherwise it defers to the nested
        /// message's own Equals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public bool Equals(TrainRecordAllReq other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!object.Equals(People, other.People)) return false;
            if (!object.Equals(Mlist, other.Mlist)) return false;
            if (Isdownload != other.Isdownload) return false;
            return true;
        }

        /// <summary>
        /// Starts at 1 and XORs in the hash of each non-default field, mirroring Equals so equal
        /// messages hash alike. For example, with only Isdownload = 3 set the result is 1 ^ 3 = 2,
        /// because Int32.GetHashCode returns the value itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public override int GetHashCode() {
            int hash = 1;
            if (people_ != null) hash ^= People.GetHashCode();
            if (mlist_ != null) hash ^= Mlist.GetHashCode();
            if (Isdownload != 0) hash ^= Isdownload.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Renders the message as JSON text for logs and debugging. It walks fields through
        /// Descriptor, so it depends on the index used there.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes fields in ascending field number. Each field is a one-byte tag (field number
        /// shifted left three bits, ORed with the wire type) followed by its payload, and
        /// default-valued fields are left out entirely.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public void WriteTo(pb::CodedOutputStream output) {
            if (people_ != null) {
                // Tag 10 = 1 << 3 | 2, length-delimited. WriteMessage prefixes the nested bytes
                // with the length that the nested CalculateSize reports.
                output.WriteRawTag(10);
                output.WriteMessage(People);
            }
            if (mlist_ != null) {
                // Tag 18 = 2 << 3 | 2, the same length-delimited framing as field 1.
                output.WriteRawTag(18);
                output.WriteMessage(Mlist);
            }
            if (Isdownload != 0) {
                // Tag 24 = 3 << 3 | 0, a varint.
                output.WriteRawTag(24);
                output.WriteInt32(Isdownload);
            }
        }

        /// <summary>
        /// Must count exactly the bytes WriteTo emits, because an enclosing message uses this value
        /// as the length prefix; a mismatch would misalign every field after it. Each present field
        /// costs one tag byte plus its payload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int CalculateSize() {
            int size = 0;
            if (people_ != null) {
                // ComputeMessageSize already includes the nested length prefix as well as the
                // body, so the added 1 covers only the tag byte.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
            }
            if (mlist_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mlist);
            }
            if (Isdownload != 0) {
                // Varint size of an int32: 1 byte for 0 to 127, so Isdownload = 1 adds 1 + 1 = 2.
                // Negative values are sign-extended to 10 bytes and add 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Isdownload);
            }
            return size;
        }

        /// <summary>
        /// In-memory merge. A null other is a no-op. Nested messages merge recursively into the
        /// existing ones, which are created on demand, and the int is copied only when other's
        /// value is non-zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public void MergeFrom(TrainRecordAllReq other) {
            if (other == null) {
                return;
            }
            if (other.people_ != null) {
                // Creates the target only when it is missing, so an existing People keeps its own
                // fields and receives other's on top instead of being replaced.
                if (people_ == null) {
                    People = new global::IxriTro.Account.EmptyReturn();
                }
                People.MergeFrom(other.People);
            }
            if (other.mlist_ != null) {
                if (mlist_ == null) {
                    Mlist = new global::IxriTro.Record.List();
                }
                Mlist.MergeFrom(other.Mlist);
            }
            // Because 0 means unset, a 0 in other cannot reset a non-zero Isdownload here.
            if (other.Isdownload != 0) {
                Isdownload = other.Isdownload;
            }
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0, which marks the end of the input or of the enclosing
        /// length-limited nested message. Fields are applied in arrival order, so a repeated scalar
        /// keeps the last value and repeated nested fields merge into one object.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    // Tags that match no case are skipped and not stored. This includes a known
                    // field number sent with a different wire type, such as tag 26 for field 3, so
                    // such data is gone if the message is written again.
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Reuses an existing People, so data already in this instance is merged
                        // with the incoming message rather than discarded.
                        if (people_ == null) {
                            People = new global::IxriTro.Account.EmptyReturn();
                        }
                        input.ReadMessage(People);
                        break;
                    }
                    case 18: {
                        if (mlist_ == null) {
                            Mlist = new global::IxriTro.Record.List();
                        }
                        input.ReadMessage(Mlist);
                        break;
                    }
                    case 24: {
                        // ReadInt32 decodes a varint; a later occurrence of tag 24 overwrites an
                        // earlier one.
                        Isdownload = input.ReadInt32();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Message with four int32 fields (1 to 4), two strings (5 and 6) and a repeated
    /// TrainRecordAllType list (7). No field can be null: the strings default to empty and the list
    /// always exists.
    /// </summary>
    public sealed class TrainRecordAllDay : pb::IMessage<TrainRecordAllDay>
    {
        /// <summary>
        /// Stateless shared parser; each parse gets a fresh instance from the lambda, then
        /// MergeFrom(CodedInputStream) fills it.
        /// </summary>
        private static readonly pb::MessageParser<TrainRecordAllDay> _parser = new pb::MessageParser<TrainRecordAllDay>(() => new TrainRecordAllDay());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public static pb::MessageParser<TrainRecordAllDay> Parser { get { return _parser; } }
        /// <summary>
        /// Resolves metadata at position 20 of the record proto descriptor's message list; this
        /// must stay aligned with that list's order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public static pbr::MessageDescriptor Descriptor {
            get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[20]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public TrainRecordAllDay() {
        }

        /// <summary>
        /// Scalars and strings are copied by assignment; strings are immutable, so sharing them
        /// cannot leak edits. The list is cloned, so the copy owns its own RepeatedField, and
        /// cloning a message-typed RepeatedField also clones each element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public TrainRecordAllDay(TrainRecordAllDay other) : this() {
            ugarId_ = other.ugarId_;
            creattime_ = other.creattime_;
            playtime_ = other.playtime_;
            trainTime_ = other.trainTime_;
            accuracy_ = other.accuracy_;
            tascomrates_ = other.tascomrates_;
            types_ = other.types_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public TrainRecordAllDay Clone() {
            return new TrainRecordAllDay(this);
        }

        /// <summary>Field number for the "ugarId" field.</summary>
        public const int UgarIdFieldNumber = 1;
        /// <summary>
        /// The int32 fields 1 to 4 share one rule: 0 is the unset value, so it is never written and
        /// never overrides in MergeFrom.
        /// </summary>
        private int ugarId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int UgarId {
            get { return ugarId_; }
            set {
                ugarId_ = value;
            }
        }

        /// <summary>Field number for the "creattime" field.</summary>
        public const int CreattimeFieldNumber = 2;
        private int creattime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int Creattime {
            get { return creattime_; }
            set {
                creattime_ = value;
            }
        }

        /// <summary>Field number for the "playtime" field.</summary>
        public const int PlaytimeFieldNumber = 3;
        private int playtime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int Playtime {
            get { return playtime_; }
            set {
                playtime_ = value;
            }
        }

        /// <summary>Field number for the "trainTime" field.</summary>
        public const int TrainTimeFieldNumber = 4;
        private int trainTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int TrainTime {
            get { return trainTime_; }
            set {
                trainTime_ = value;
            }
        }

        /// <summary>Field number for the "accuracy" field.</summary>
        public const int AccuracyFieldNumber = 5;
        /// <summary>
        /// Starts as an empty string and can never become null, because the setter passes values
        /// through CheckNotNull, which throws ArgumentNullException. Later code can therefore read
        /// Length without a null test; empty means unset.
        /// </summary>
        private string accuracy_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public string Accuracy {
            get { return accuracy_; }
            set {
                accuracy_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "tascomrates" field.</summary>
        public const int TascomratesFieldNumber = 6;
        /// <summary>
        /// Same non-null invariant and empty-means-unset rule as accuracy_.
        /// </summary>
        private string tascomrates_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public string Tascomrates {
            get { return tascomrates_; }
            set {
                tascomrates_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "types_" field.</summary>
        public const int Types_FieldNumber = 7;
        /// <summary>
        /// Codec for field 7 with tag 58 = 7 &lt;&lt; 3 | 2. WriteTo, CalculateSize and parsing all
        /// use it, so each element is framed the same way in every direction.
        /// </summary>
        private static readonly pb::FieldCodec<global::IxriTro.Record.TrainRecordAllType> _repeated_types_codec
            = pb::FieldCodec.ForMessage(58, global::IxriTro.Record.TrainRecordAllType.Parser);
        /// <summary>
        /// Readonly and exposed without a setter, so it is never null. Callers change it in place,
        /// and Clone, MergeFrom and parsing all work on this one list.
        /// </summary>
        private readonly pbc::RepeatedField<global::IxriTro.Record.TrainRecordAllType> types_ = new pbc::RepeatedField<global::IxriTro.Record.TrainRecordAllType>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public pbc::RepeatedField<global::IxriTro.Record.TrainRecordAllType> Types_ {
            get { return types_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public override bool Equals(object other) {
            // The as cast maps any argument that is not a TrainRecordAllDay to null, which
            // compares unequal.
            return Equals(other as TrainRecordAllDay);
        }

        /// <summary>
        /// Strings compare with ordinal ==, and the list compares element by element in order, so
        /// the same entries in a different order make the messages unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public bool Equals(TrainRecordAllDay other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (UgarId != other.UgarId) return false;
            if (Creattime != other.Creattime) return false;
            if (Playtime != other.Playtime) return false;
            if (TrainTime != other.TrainTime) return false;
            if (Accuracy != other.Accuracy) return false;
            if (Tascomrates != other.Tascomrates) return false;
            if(!types_.Equals(other.types_)) return false;
            return true;
        }

        /// <summary>
        /// Scalars enter the hash only when non-default, but the list's hash is always mixed in,
        /// even when empty. RepeatedField derives its hash from its elements, which keeps this
        /// consistent with Equals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public override int GetHashCode() {
            int hash = 1;
            if (UgarId != 0) hash ^= UgarId.GetHashCode();
            if (Creattime != 0) hash ^= Creattime.GetHashCode();
            if (Playtime != 0) hash ^= Playtime.GetHashCode();
            if (TrainTime != 0) hash ^= TrainTime.GetHashCode();
            if (Accuracy.Length != 0) hash ^= Accuracy.GetHashCode();
            if (Tascomrates.Length != 0) hash ^= Tascomrates.GetHashCode();
            hash ^= types_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public override string ToString() {
            // JSON rendering for diagnostics; it uses Descriptor, so the index of 20 has to be
            // correct.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Tags 8, 16, 24 and 32 are fields 1 to 4 as varints; tags 42 and 50 are fields 5 and 6 as
        /// length-delimited strings. Fields are written in ascending number, and default values are
        /// skipped.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public void WriteTo(pb::CodedOutputStream output) {
            if (UgarId != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(UgarId);
            }
            if (Creattime != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Creattime);
            }
            if (Playtime != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Playtime);
            }
            if (TrainTime != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(TrainTime);
            }
            if (Accuracy.Length != 0) {
                // Tag 42 = 5 << 3 | 2. WriteString writes the UTF-8 byte length as a varint, then
                // the bytes.
                output.WriteRawTag(42);
                output.WriteString(Accuracy);
            }
            if (Tascomrates.Length != 0) {
                output.WriteRawTag(50);
                output.WriteString(Tascomrates);
            }
            // Writes one tag-58, length-prefixed record per element in list order; an empty list
            // writes nothing.
            types_.WriteTo(output, _repeated_types_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int CalculateSize() {
            // Sums the same fields under the same conditions as WriteTo, so the result equals the
            // number of bytes WriteTo will produce.
            int size = 0;
            if (UgarId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UgarId);
            }
            if (Creattime != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Creattime);
            }
            if (Playtime != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Playtime);
            }
            if (TrainTime != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TrainTime);
            }
            if (Accuracy.Length != 0) {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so Accuracy =
                // "abc" adds 1 + (1 + 3) = 5.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Accuracy);
            }
            if (Tascomrates.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Tascomrates);
            }
            // Includes the tag and length bytes of every element and adds 0 for an empty list.
            size += types_.CalculateSize(_repeated_types_codec);
            return size;
        }

        /// <summary>
        /// Scalars and strings overwrite only when other's value is non-default. The list is
        /// appended to rather than replaced, so merging the same source twice leaves its entries in
        /// the list twice.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public void MergeFrom(TrainRecordAllDay other) {
            if (other == null) {
                return;
            }
            if (other.UgarId != 0) {
                UgarId = other.UgarId;
            }
            if (other.Creattime != 0) {
                Creattime = other.Creattime;
            }
            if (other.Playtime != 0) {
                Playtime = other.Playtime;
            }
            if (other.TrainTime != 0) {
                TrainTime = other.TrainTime;
            }
            if (other.Accuracy.Length != 0) {
                Accuracy = other.Accuracy;
            }
            if (other.Tascomrates.Length != 0) {
                Tascomrates = other.Tascomrates;
            }
            // Appends other's entries after the existing ones, keeping their order.
            types_.Add(other.types_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public void MergeFrom(pb::CodedInputStream input) {
            // Loops until ReadTag returns 0. Repeated scalar tags keep the last value, and list
            // entries accumulate.
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown or mismatched tags are skipped and not retained, so they are not
                        // reproduced by a later WriteTo.
                        input.SkipLastField();
                        break;
                    case 8: {
                        UgarId = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Creattime = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        Playtime = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        TrainTime = input.ReadInt32();
                        break;
                    }
                    case 42: {
                        // ReadString decodes a length-prefixed UTF-8 string, and a zero-length
                        // payload sets the empty, unset value. ReadString does not return null, so
                        // the setter's null check is not triggered here.
                        Accuracy = input.ReadString();
                        break;
                    }
                    case 50: {
                        Tascomrates = input.ReadString();
                        break;
                    }
                    case 58: {
                        // Each tag-58 occurrence adds one element parsed by
                        // TrainRecordAllType.Parser, so entries add up across the stream instead
                        // of replacing each other.
                        types_.AddEntriesFrom(input, _repeated_types_codec);
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Fields 1 to 6 match TrainRecordAllDay's in number, type and tag. They are followed by int32
    /// fields 7 to 9, a string (10), an int32 (11) and a repeated TrainRecordGameList (12). Field 7
    /// here is a varint with tag 56, but in TrainRecordAllDay it is the list with tag 58, so each
    /// parser skips the other's field 7.
    /// </summary>
    public sealed class TrainRecordAllType : pb::IMessage<TrainRecordAllType>
    {
        /// <summary>
        /// Shared parser with no state of its own; the factory gives each parse a fresh
        /// TrainRecordAllType.
        /// </summary>
        private static readonly pb::MessageParser<TrainRecordAllType> _parser = new pb::MessageParser<TrainRecordAllType>(() => new TrainRecordAllType());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public static pb::MessageParser<TrainRecordAllType> Parser { get { return _parser; } }
        /// <summary>
        /// Metadata at position 21 of the record proto descriptor's message list; this index must
        /// track that list's order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public static pbr::MessageDescriptor Descriptor {
            get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[21]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public TrainRecordAllType() {
        }

        /// <summary>
        /// Copies all eleven scalar and string fields by assignment and clones the game list, so
        /// the copy and the source can be edited independently.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public TrainRecordAllType(TrainRecordAllType other) : this() {
            ugarId_ = other.ugarId_;
            creattime_ = other.creattime_;
            playtime_ = other.playtime_;
            trainTime_ = other.trainTime_;
            accuracy_ = other.accuracy_;
            tascomrates_ = other.tascomrates_;
            peopleid_ = other.peopleid_;
            typeid_ = other.typeid_;
            directeye_ = other.directeye_;
            name_ = other.name_;
            recordtypeid_ = other.recordtypeid_;
            games_ = other.games_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public TrainRecordAllType Clone() {
            return new TrainRecordAllType(this);
        }

        /// <summary>Field number for the "ugarId" field.</summary>
        public const int UgarIdFieldNumber = 1;
        /// <summary>
        /// As in TrainRecordAllDay, each int32 field treats 0 as unset: it is omitted on write,
        /// left out of the hash and ignored as a merge source.
        /// </summary>
        private int ugarId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int UgarId {
            get { return ugarId_; }
            set {
                ugarId_ = value;
            }
        }

        /// <summary>Field number for the "creattime" field.</summary>
        public const int CreattimeFieldNumber = 2;
        private int creattime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int Creattime {
            get { return creattime_; }
            set {
                creattime_ = value;
            }
        }

        /// <summary>Field number for the "playtime" field.</summary>
        public const int PlaytimeFieldNumber = 3;
        private int playtime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int Playtime {
            get { return playtime_; }
            set {
                playtime_ = value;
            }
        }

        /// <summary>Field number for the "trainTime" field.</summary>
        public const int TrainTimeFieldNumber = 4;
        private int trainTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int TrainTime {
            get { return trainTime_; }
            set {
                trainTime_ = value;
            }
        }

        /// <summary>Field number for the "accuracy" field.</summary>
        public const int AccuracyFieldNumber = 5;
        /// <summary>
        /// Never null, because the setter rejects null; an empty string means unset and is not
        /// written.
        /// </summary>
        private string accuracy_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public string Accuracy {
            get { return accuracy_; }
            set {
                accuracy_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "tascomrates" field.</summary>
        public const int TascomratesFieldNumber = 6;
        private string tascomrates_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public string Tascomrates {
            get { return tascomrates_; }
            set {
                tascomrates_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "peopleid" field.</summary>
        public const int PeopleidFieldNumber = 7;
        /// <summary>
        /// Fields 7, 8, 9 and 11 are varint int32s written with tags 56, 64, 72 and 88, each
        /// computed as field number &lt;&lt; 3 | 0.
        /// </summary>
        private int peopleid_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int Peopleid {
            get { return peopleid_; }
            set {
                peopleid_ = value;
            }
        }

        /// <summary>Field number for the "typeid" field.</summary>
        public const int TypeidFieldNumber = 8;
        private int typeid_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int Typeid {
            get { return typeid_; }
            set {
                typeid_ = value;
            }
        }

        /// <summary>Field number for the "directeye" field.</summary>
        public const int DirecteyeFieldNumber = 9;
        private int directeye_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int Directeye {
            get { return directeye_; }
            set {
                directeye_ = value;
            }
        }

        /// <summary>Field number for the "name" field.</summary>
        public const int NameFieldNumber = 10;
        /// <summary>
        /// Never null, by the same CheckNotNull rule as accuracy_. It is written with tag 82 = 10
        /// &lt;&lt; 3 | 2.
        /// </summary>
        private string name_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public string Name {
            get { return name_; }
            set {
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "recordtypeid" field.</summary>
        public const int RecordtypeidFieldNumber = 11;
        private int recordtypeid_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int Recordtypeid {
            get { return recordtypeid_; }
            set {
                recordtypeid_ = value;
            }
        }

        /// <summary>Field number for the "games" field.</summary>
        public const int GamesFieldNumber = 12;
        /// <summary>
        /// Tag 98 = 12 &lt;&lt; 3 | 2. Field numbers up to 15 give one-byte tags, which is why
        /// CalculateSize adds exactly 1 for each scalar field in this class.
        /// </summary>
        private static readonly pb::FieldCodec<global::IxriTro.Record.TrainRecordGameList> _repeated_games_codec
            = pb::FieldCodec.ForMessage(98, global::IxriTro.Record.TrainRecordGameList.Parser);
        /// <summary>
        /// Readonly list that is never null; callers edit it in place, and merges append to it.
        /// </summary>
        private readonly pbc::RepeatedField<global::IxriTro.Record.TrainRecordGameList> games_ = new pbc::RepeatedField<global::IxriTro.Record.TrainRecordGameList>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public pbc::RepeatedField<global::IxriTro.Record.TrainRecordGameList> Games {
            get { return games_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public override bool Equals(object other) {
            // A non-TrainRecordAllType argument becomes null through the as cast and compares
            // unequal.
            return Equals(other as TrainRecordAllType);
        }

        /// <summary>
        /// Compares all twelve fields; strings compare ordinally, and the game list compares
        /// element by element in order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public bool Equals(TrainRecordAllType other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (UgarId != other.UgarId) return false;
            if (Creattime != other.Creattime) return false;
            if (Playtime != other.Playtime) return false;
            if (TrainTime != other.TrainTime) return false;
            if (Accuracy != other.Accuracy) return false;
            if (Tascomrates != other.Tascomrates) return false;
            if (Peopleid != other.Peopleid) return false;
            if (Typeid != other.Typeid) return false;
            if (Directeye != other.Directeye) return false;
            if (Name != other.Name) return false;
            if (Recordtypeid != other.Recordtypeid) return false;
            if(!games_.Equals(other.games_)) return false;
            return true;
        }

        /// <summary>
        /// XORs the hash of each non-default field into a start value of 1. The game list is always
        /// included, which matches how Equals treats the list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public override int GetHashCode() {
            int hash = 1;
            if (UgarId != 0) hash ^= UgarId.GetHashCode();
            if (Creattime != 0) hash ^= Creattime.GetHashCode();
            if (Playtime != 0) hash ^= Playtime.GetHashCode();
            if (TrainTime != 0) hash ^= TrainTime.GetHashCode();
            if (Accuracy.Length != 0) hash ^= Accuracy.GetHashCode();
            if (Tascomrates.Length != 0) hash ^= Tascomrates.GetHashCode();
            if (Peopleid != 0) hash ^= Peopleid.GetHashCode();
            if (Typeid != 0) hash ^= Typeid.GetHashCode();
            if (Directeye != 0) hash ^= Directeye.GetHashCode();
            if (Name.Length != 0) hash ^= Name.GetHashCode();
            if (Recordtypeid != 0) hash ^= Recordtypeid.GetHashCode();
            hash ^= games_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public override string ToString() {
            // Diagnostic JSON text built through Descriptor.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes fields 1 to 12 in ascending order, skipping zeros and empty strings, then the
        /// game list. CalculateSize must test the same conditions in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public void WriteTo(pb::CodedOutputStream output) {
            if (UgarId != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(UgarId);
            }
            if (Creattime != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Creattime);
            }
            if (Playtime != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Playtime);
            }
            if (TrainTime != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(TrainTime);
            }
            if (Accuracy.Length != 0) {
                output.WriteRawTag(42);
                output.WriteString(Accuracy);
            }
            if (Tascomrates.Length != 0) {
                output.WriteRawTag(50);
                output.WriteString(Tascomrates);
            }
            if (Peopleid != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(Peopleid);
            }
            if (Typeid != 0) {
                output.WriteRawTag(64);
                output.WriteInt32(Typeid);
            }
            if (Directeye != 0) {
                output.WriteRawTag(72);
                output.WriteInt32(Directeye);
            }
            if (Name.Length != 0) {
                // Tag 82, a length-prefixed UTF-8 string.
                output.WriteRawTag(82);
                output.WriteString(Name);
            }
            if (Recordtypeid != 0) {
                output.WriteRawTag(88);
                output.WriteInt32(Recordtypeid);
            }
            // One tag-98, length-prefixed record per game element; nothing is written for an empty
            // list.
            games_.WriteTo(output, _repeated_games_codec);
        }

        /// <summary>
        /// Must equal the byte count of WriteTo, because an enclosing TrainRecordAllDay uses this
        /// value to frame the element. A negative int32 field costs 11 bytes here, since its varint
        /// takes 10 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public int CalculateSize() {
            int size = 0;
            if (UgarId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UgarId);
            }
            if (Creattime != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Creattime);
            }
            if (Playtime != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Playtime);
            }
            if (TrainTime != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TrainTime);
            }
            if (Accuracy.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Accuracy);
            }
            if (Tascomrates.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Tascomrates);
            }
            if (Peopleid != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Peopleid);
            }
            if (Typeid != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Typeid);
            }
            if (Directeye != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Directeye);
            }
            if (Name.Length != 0) {
                // Name uses the same string rule: for example, a two-byte UTF-8 name adds 1 + (1 +
                // 2) = 4.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (Recordtypeid != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Recordtypeid);
            }
            // Adds the framed size of every game element, or 0 when the list is empty.
            size += games_.CalculateSize(_repeated_games_codec);
            return size;
        }

        /// <summary>
        /// Overwrites each scalar or string only when other's value is non-default, then appends
        /// other's games to the existing list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public void MergeFrom(TrainRecordAllType other) {
            if (other == null) {
                return;
            }
            if (other.UgarId != 0) {
                UgarId = other.UgarId;
            }
            if (other.Creattime != 0) {
                Creattime = other.Creattime;
            }
            if (other.Playtime != 0) {
                Playtime = other.Playtime;
            }
            if (other.TrainTime != 0) {
                TrainTime = other.TrainTime;
            }
            if (other.Accuracy.Length != 0) {
                Accuracy = other.Accuracy;
            }
            if (other.Tascomrates.Length != 0) {
                Tascomrates = other.Tascomrates;
            }
            if (other.Peopleid != 0) {
                Peopleid = other.Peopleid;
            }
            if (other.Typeid != 0) {
                Typeid = other.Typeid;
            }
            if (other.Directeye != 0) {
                Directeye = other.Directeye;
            }
            if (other.Name.Length != 0) {
                Name = other.Name;
            }
            if (other.Recordtypeid != 0) {
                Recordtypeid = other.Recordtypeid;
            }
            // Appends rather than replaces, so games already in this instance stay in front of
            // other's.
            games_.Add(other.games_);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "protoc(3.19.2,net472) generated due to global ignore")]
        public void MergeFrom(pb::CodedInputStream input) {
            // Reads until ReadTag returns 0. Later scalar occurrences win, and each tag 98 adds
            // one game entry.
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Skips any tag without a case, including tag 58, which is
                        // TrainRecordAllDay's list tag for field 7. Skipped data is not stored.
                        input.SkipLastField();
                        break;
                    case 8: {
                        UgarId = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        Creattime = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        Playtime = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        TrainTime = input.ReadInt32();
                        break;
                    }
                    case 42: {
                        Accuracy = input.ReadString();
                        break;
                    }
                    case 50: {
                        Tascomrates = input.ReadString();
                        break;
                    }
                    case 56: {
                        // Tag 56 is field 7 as a varint, the same field number that
                        // TrainRecordAllDay uses for its list.
                        Peopleid = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        Typeid = input.ReadInt32();
                        break;
                    }
                    case 72: {
                        Directeye = input.ReadInt32();
                        break;
                    }
                    case 82: {
                        // Tag 82: reads the Name string; an empty payload leaves the unset value.
                        Name = input.ReadString();
                        break;
                    }
                    case 88: {
                        Recordtypeid = input.ReadInt32();
                        break;
                    }
                    case 98: {
                        // Parses one TrainRecordGameList per tag-98 record through its Parser and
                        // adds it to games_.
                        games_.AddEntriesFrom(input, _repeated_games_codec);
                        break;
                    }
                }
            }
        }

    }

    #endregion

}

#endregion Designer generated code
