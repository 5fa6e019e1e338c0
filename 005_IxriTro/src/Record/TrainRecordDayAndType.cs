/*
 * Defines four message types from the Record schema, each able to copy, compare, hash, print,
 * size, write and read itself in the protobuf binary format through a CodedOutputStream and
 * CodedInputStream. TrainRecordDayList and TrainRecordTypeList share field numbers 1 to 6 with the
 * same types, so bytes written by one can be parsed by the other. TrainRecordTypeReq nests an
 * optional Account.EmptyReturn message, and TrainRecordTypeSuc holds a repeated list of
 * TrainRecordTypeList entries. Scalars follow proto3 defaults: a zero number or empty string is
 * never written, and it reads back as unset. Sizes and tags must stay in step, because
 * CalculateSize predicts exactly the bytes WriteTo emits.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace IxriTro.Record
{
    /// <summary>
    /// Message of six fields: four int32 values and two strings; every field starts at 0 or "", and
    /// a field left at its default costs no bytes on the wire.
    /// </summary>
    public sealed class TrainRecordDayList : pb::IMessage<TrainRecordDayList>
    {
        /// <summary>
        /// Shared parser whose factory builds an empty instance for the library to fill through
        /// MergeFrom(CodedInputStream); Parser.ParseFrom therefore always returns a fresh object.
        /// </summary>
        private static readonly pb::MessageParser<TrainRecordDayList> _parser = new pb::MessageParser<TrainRecordDayList>(() => new TrainRecordDayList());
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<TrainRecordDayList> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor
        {
            // Reads the schema from position 12 of RecordProtoReflection's message list, so that
            // position must keep matching this class for reflection and JSON printing to see the
            // right field names.
            get { return RecordProtoReflection.Descriptor.MessageTypes[12]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordDayList()
        {
        }

        /// <summary>
        /// Field-by-field copy; sharing the string references is enough because .NET strings are
        /// immutable, so changing one copy never shows in the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordDayList(TrainRecordDayList other) : this()
        {
            ugarId_ = other.ugarId_;
            creattime_ = other.creattime_;
            playtime_ = other.playtime_;
            trainTime_ = other.trainTime_;
            accuracy_ = other.accuracy_;
            tascomrates_ = other.tascomrates_;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordDayList Clone()
        {
            return new TrainRecordDayList(this);
        }

        /// <summary>
        /// Field numbers decide the wire tags below: tag = number * 8 + wire type, so changing a
        /// number also changes WriteTo, CalculateSize and the cases in MergeFrom.
        /// </summary>
        public const int UgarIdFieldNumber = 1;
        private int ugarId_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int UgarId
        {
            get { return ugarId_; }
            set { ugarId_ = value; }
        }

        public const int CreattimeFieldNumber = 2;
        private int creattime_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Creattime
        {
            get { return creattime_; }
            set { creattime_ = value; }
        }

        public const int PlaytimeFieldNumber = 3;
        private int playtime_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Playtime
        {
            get { return playtime_; }
            set { playtime_ = value; }
        }

        public const int TrainTimeFieldNumber = 4;
        private int trainTime_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int TrainTime
        {
            get { return trainTime_; }
            set { trainTime_ = value; }
        }

        public const int AccuracyFieldNumber = 5;
        /// <summary>
        /// Strings start as "" and the setter refuses null, so the Length checks in the other
        /// members can rely on a non-null value.
        /// </summary>
        private string accuracy_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Accuracy
        {
            get { return accuracy_; }
            // CheckNotNull throws ArgumentNullException when given null. Clearing the field takes
            // "", which then counts as unset and is not serialized.
            set { accuracy_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int TascomratesFieldNumber = 6;
        private string tascomrates_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Tascomrates
        {
            get { return tascomrates_; }
            set { tascomrates_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            // The as cast turns an object of any other type into null, which the typed overload
            // then rejects with false.
            return Equals(other as TrainRecordDayList);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(TrainRecordDayList other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Compares every field by value; string != in C# is an ordinal content comparison, so
            // two separately built messages with equal text count as equal.
            if (UgarId != other.UgarId) return false;
            if (Creattime != other.Creattime) return false;
            if (Playtime != other.Playtime) return false;
            if (TrainTime != other.TrainTime) return false;
            if (Accuracy != other.Accuracy) return false;
            if (Tascomrates != other.Tascomrates) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // Hash starts at 1 and XORs in only non-default fields. Default fields add nothing,
            // which matches Equals, because a message whose fields are all default hashes to 1.
            int hash = 1;
            if (UgarId != 0) hash ^= UgarId.GetHashCode();
            if (Creattime != 0) hash ^= Creattime.GetHashCode();
            if (Playtime != 0) hash ^= Playtime.GetHashCode();
            if (TrainTime != 0) hash ^= TrainTime.GetHashCode();
            if (Accuracy.Length != 0) hash ^= Accuracy.GetHashCode();
            if (Tascomrates.Length != 0) hash ^= Tascomrates.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            // Returns the message as compact JSON text for logs and debugging, not for storage.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Proto3 rule: a zero int32 is skipped, so a reader cannot tell "set to 0" from "never
            // set".
            if (UgarId != 0)
            {
                // Tag 8 is field 1 with wire type 0 (varint): 1 * 8 + 0. Likewise 16, 24 and 32
                // are fields 2 to 4.
                output.WriteRawTag(8);
                output.WriteInt32(UgarId);
            }
            if (Creattime != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Creattime);
            }
            if (Playtime != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Playtime);
            }
            if (TrainTime != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(TrainTime);
            }
            if (Accuracy.Length != 0)
            {
                // Tag 42 is field 5 with wire type 2 (length-delimited): 5 * 8 + 2. The string is
                // written as its UTF-8 byte length followed by the bytes.
                output.WriteRawTag(42);
                output.WriteString(Accuracy);
            }
            if (Tascomrates.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(Tascomrates);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            // Each tag here fits in one byte, hence the 1 +. For example, UgarId = 300 encodes as
            // a 2-byte varint, adding 3 bytes, and a negative int32 is sign-extended to a 10-byte
            // varint, adding 11.
            if (UgarId != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(UgarId);
            if (Creattime != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Creattime);
            if (Playtime != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Playtime);
            if (TrainTime != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TrainTime);
            // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For "ab" that is 1
            // + 2, so the field adds 4 with its tag.
            if (Accuracy.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Accuracy);
            if (Tascomrates.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Tascomrates);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(TrainRecordDayList other)
        {
            // Merging from null is a no-op rather than an error.
            if (other == null)
            {
                return;
            }
            // Only non-default values from other overwrite this one, so a merge can set fields but
            // can never reset one back to 0 or "".
            if (other.UgarId != 0) UgarId = other.UgarId;
            if (other.Creattime != 0) Creattime = other.Creattime;
            if (other.Playtime != 0) Playtime = other.Playtime;
            if (other.TrainTime != 0) TrainTime = other.TrainTime;
            if (other.Accuracy.Length != 0) Accuracy = other.Accuracy;
            if (other.Tascomrates.Length != 0) Tascomrates = other.Tascomrates;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input (or of the enclosing length-limited
            // message), which ends the loop. A field that appears twice is handled each time, so
            // the last value wins.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Tags not listed below, whether unknown field numbers or a known number
                        // with an unexpected wire type, are read past and dropped, so newer
                        // senders do not break parsing here.
                        input.SkipLastField();
                        break;
                    case 8:
                        UgarId = input.ReadInt32();
                        break;
                    case 16:
                        Creattime = input.ReadInt32();
                        break;
                    case 24:
                        Playtime = input.ReadInt32();
                        break;
                    case 32:
                        TrainTime = input.ReadInt32();
                        break;
                    case 42:
                        Accuracy = input.ReadString();
                        break;
                    case 50:
                        Tascomrates = input.ReadString();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Request message holding an optional nested Account.EmptyReturn and an int32 Id. Here People
    /// is a reference: null means absent, unlike the scalar defaults.
    /// </summary>
    public sealed class TrainRecordTypeReq : pb::IMessage<TrainRecordTypeReq>
    {
        private static readonly pb::MessageParser<TrainRecordTypeReq> _parser = new pb::MessageParser<TrainRecordTypeReq>(() => new TrainRecordTypeReq());
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<TrainRecordTypeReq> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor
        {
            // Bound to position 13 of the RecordProtoReflection message list.
            get { return RecordProtoReflection.Descriptor.MessageTypes[13]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordTypeReq()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordTypeReq(TrainRecordTypeReq other) : this()
        {
            // Deep-copies the nested message through its Clone so the copy and the source never
            // share one People instance; a null People stays null.
            People = other.people_ != null ? other.People.Clone() : null;
            id_ = other.id_;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordTypeReq Clone()
        {
            return new TrainRecordTypeReq(this);
        }

        public const int PeopleFieldNumber = 1;
        private global::IxriTro.Account.EmptyReturn people_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::IxriTro.Account.EmptyReturn People
        {
            get { return people_; }
            set { people_ = value; }
        }

        public const int IdFieldNumber = 2;
        private int id_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Id
        {
            get { return id_; }
            set { id_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as TrainRecordTypeReq);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(TrainRecordTypeReq other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // object.Equals handles null on either side, so two absent People compare equal, and
            // one absent, one present compare unequal; otherwise it defers to the nested message's
            // Equals.
            if (!object.Equals(People, other.People)) return false;
            if (Id != other.Id) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // The nested message adds to the hash only when present, matching the null handling in
            // Equals.
            if (people_ != null) hash ^= People.GetHashCode();
            if (Id != 0) hash ^= Id.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (people_ != null)
            {
                // Tag 10 is field 1 with wire type 2: the nested message is written with a length
                // prefix followed by its own encoded fields. A present but empty People still
                // writes the tag and a zero length.
                output.WriteRawTag(10);
                output.WriteMessage(People);
            }
            if (Id != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Id);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            // ComputeMessageSize includes the nested message's size and its length prefix; the 1 +
            // is the tag byte.
            if (people_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
            if (Id != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(TrainRecordTypeReq other)
        {
            if (other == null)
            {
                return;
            }
            // A present nested message is merged into this one field by field instead of replacing
            // it, and an empty instance is created first when this side has none.
            if (other.people_ != null)
            {
                if (people_ == null)
                {
                    people_ = new global::IxriTro.Account.EmptyReturn();
                }
                People.MergeFrom(other.People);
            }
            if (other.Id != 0) Id = other.Id;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        // Reuses an existing People so that repeated occurrences of field 1 in the
                        // input merge together, per protobuf rules for embedded messages, instead
                        // of the last one winning.
                        if (people_ == null)
                        {
                            people_ = new global::IxriTro.Account.EmptyReturn();
                        }
                        input.ReadMessage(people_);
                        break;
                    case 16:
                        Id = input.ReadInt32();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Message with eleven fields. Fields 1 to 6 repeat TrainRecordDayList's numbers and types, and
    /// fields 7 to 11 add four int32 values and the Name string.
    /// </summary>
    public sealed class TrainRecordTypeList : pb::IMessage<TrainRecordTypeList>
    {
        private static readonly pb::MessageParser<TrainRecordTypeList> _parser = new pb::MessageParser<TrainRecordTypeList>(() => new TrainRecordTypeList());
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<TrainRecordTypeList> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor
        {
            // Bound to position 14 of the RecordProtoReflection message list.
            get { return RecordProtoReflection.Descriptor.MessageTypes[14]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordTypeList()
        {
        }

        /// <summary>
        /// All eleven fields are value types or immutable strings, so the copy needs no nested
        /// cloning.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordTypeList(TrainRecordTypeList other) : this()
        {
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
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordTypeList Clone()
        {
            return new TrainRecordTypeList(this);
        }

        public const int UgarIdFieldNumber = 1;
        private int ugarId_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int UgarId
        {
            get { return ugarId_; }
            set { ugarId_ = value; }
        }

        public const int CreattimeFieldNumber = 2;
        private int creattime_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Creattime
        {
            get { return creattime_; }
            set { creattime_ = value; }
        }

        public const int PlaytimeFieldNumber = 3;
        private int playtime_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Playtime
        {
            get { return playtime_; }
            set { playtime_ = value; }
        }

        public const int TrainTimeFieldNumber = 4;
        private int trainTime_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int TrainTime
        {
            get { return trainTime_; }
            set { trainTime_ = value; }
        }

        public const int AccuracyFieldNumber = 5;
        private string accuracy_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Accuracy
        {
            get { return accuracy_; }
            set { accuracy_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int TascomratesFieldNumber = 6;
        private string tascomrates_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Tascomrates
        {
            get { return tascomrates_; }
            set { tascomrates_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// Fields 7 to 11 are unknown to TrainRecordDayList, which skips them when parsing these
        /// bytes. Parsing TrainRecordDayList bytes here leaves them at 0 or "".
        /// </summary>
        public const int PeopleidFieldNumber = 7;
        private int peopleid_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Peopleid
        {
            get { return peopleid_; }
            set { peopleid_ = value; }
        }

        public const int TypeidFieldNumber = 8;
        private int typeid_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Typeid
        {
            get { return typeid_; }
            set { typeid_ = value; }
        }

        public const int DirecteyeFieldNumber = 9;
        private int directeye_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Directeye
        {
            get { return directeye_; }
            set { directeye_ = value; }
        }

        public const int NameFieldNumber = 10;
        private string name_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Name
        {
            get { return name_; }
            // Same null rule as the other strings: ArgumentNullException on null, "" means unset.
            set { name_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int RecordtypeidFieldNumber = 11;
        private int recordtypeid_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Recordtypeid
        {
            get { return recordtypeid_; }
            set { recordtypeid_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as TrainRecordTypeList);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(TrainRecordTypeList other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Equality needs all eleven fields to match, including Name by ordinal string
            // comparison.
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
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // Same scheme as in TrainRecordDayList: start at 1 and XOR in only the non-default
            // fields, so equal messages always hash alike.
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
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Fields are written in ascending field-number order, each guarded by the proto3
            // default check.
            if (UgarId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(UgarId);
            }
            if (Creattime != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Creattime);
            }
            if (Playtime != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Playtime);
            }
            if (TrainTime != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(TrainTime);
            }
            if (Accuracy.Length != 0)
            {
                output.WriteRawTag(42);
                output.WriteString(Accuracy);
            }
            if (Tascomrates.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(Tascomrates);
            }
            if (Peopleid != 0)
            {
                // Tag 56 is field 7 as a varint (7 * 8); 64, 72 and 88 likewise are fields 8, 9
                // and 11.
                output.WriteRawTag(56);
                output.WriteInt32(Peopleid);
            }
            if (Typeid != 0)
            {
                output.WriteRawTag(64);
                output.WriteInt32(Typeid);
            }
            if (Directeye != 0)
            {
                output.WriteRawTag(72);
                output.WriteInt32(Directeye);
            }
            if (Name.Length != 0)
            {
                // Tag 82 is field 10, length-delimited (10 * 8 + 2).
                output.WriteRawTag(82);
                output.WriteString(Name);
            }
            if (Recordtypeid != 0)
            {
                output.WriteRawTag(88);
                output.WriteInt32(Recordtypeid);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            // Field numbers up to 15 still fit a one-byte tag, so every field here adds 1 plus its
            // value size. Adding a field numbered 16 or more would need two tag bytes.
            if (UgarId != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(UgarId);
            if (Creattime != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Creattime);
            if (Playtime != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Playtime);
            if (TrainTime != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TrainTime);
            if (Accuracy.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Accuracy);
            if (Tascomrates.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Tascomrates);
            if (Peopleid != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Peopleid);
            if (Typeid != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Typeid);
            if (Directeye != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Directeye);
            if (Name.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            if (Recordtypeid != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Recordtypeid);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(TrainRecordTypeList other)
        {
            if (other == null)
            {
                return;
            }
            // Same one-way merge as TrainRecordDayList: a non-default value from other wins, and a
            // default never clears this one.
            if (other.UgarId != 0) UgarId = other.UgarId;
            if (other.Creattime != 0) Creattime = other.Creattime;
            if (other.Playtime != 0) Playtime = other.Playtime;
            if (other.TrainTime != 0) TrainTime = other.TrainTime;
            if (other.Accuracy.Length != 0) Accuracy = other.Accuracy;
            if (other.Tascomrates.Length != 0) Tascomrates = other.Tascomrates;
            if (other.Peopleid != 0) Peopleid = other.Peopleid;
            if (other.Typeid != 0) Typeid = other.Typeid;
            if (other.Directeye != 0) Directeye = other.Directeye;
            if (other.Name.Length != 0) Name = other.Name;
            if (other.Recordtypeid != 0) Recordtypeid = other.Recordtypeid;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Same read loop as above: stop at tag 0, keep the last value of a repeated scalar,
            // and skip unmatched tags.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        UgarId = input.ReadInt32();
                        break;
                    case 16:
                        Creattime = input.ReadInt32();
                        break;
                    case 24:
                        Playtime = input.ReadInt32();
                        break;
                    case 32:
                        TrainTime = input.ReadInt32();
                        break;
                    case 42:
                        Accuracy = input.ReadString();
                        break;
                    case 50:
                        Tascomrates = input.ReadString();
                        break;
                    case 56:
                        Peopleid = input.ReadInt32();
                        break;
                    case 64:
                        Typeid = input.ReadInt32();
                        break;
                    case 72:
                        Directeye = input.ReadInt32();
                        break;
                    case 82:
                        Name = input.ReadString();
                        break;
                    case 88:
                        Recordtypeid = input.ReadInt32();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Reply message pairing an int32 Totalnum with a repeated list of TrainRecordTypeList. Nothing
    /// here ties Totalnum to MList.Count, so the two can differ.
    /// </summary>
    public sealed class TrainRecordTypeSuc : pb::IMessage<TrainRecordTypeSuc>
    {
        private static readonly pb::MessageParser<TrainRecordTypeSuc> _parser = new pb::MessageParser<TrainRecordTypeSuc>(() => new TrainRecordTypeSuc());
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<TrainRecordTypeSuc> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor
        {
            // Bound to position 15 of the RecordProtoReflection message list.
            get { return RecordProtoReflection.Descriptor.MessageTypes[15]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordTypeSuc()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordTypeSuc(TrainRecordTypeSuc other) : this()
        {
            totalnum_ = other.totalnum_;
            // Clones the list so the copy has its own RepeatedField; adding to or removing from
            // one then does not change the other.
            mList_ = other.mList_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public TrainRecordTypeSuc Clone()
        {
            return new TrainRecordTypeSuc(this);
        }

        public const int TotalnumFieldNumber = 1;
        private int totalnum_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int Totalnum
        {
            get { return totalnum_; }
            set { totalnum_ = value; }
        }

        public const int MListFieldNumber = 2;
        /// <summary>
        /// Codec for list elements, built with tag 18 (field 2, length-delimited: 2 * 8 + 2) and
        /// the element parser; WriteTo, CalculateSize and reading all go through it, so its tag
        /// must match the case in MergeFrom.
        /// </summary>
        private static readonly pb::FieldCodec<TrainRecordTypeList> _repeated_mList_codec
            = pb::FieldCodec.ForMessage(18, TrainRecordTypeList.Parser);
        /// <summary>
        /// Readonly and created at construction, so MList is never null; callers change its
        /// contents but cannot swap the list.
        /// </summary>
        private readonly pbc::RepeatedField<TrainRecordTypeList> mList_ = new pbc::RepeatedField<TrainRecordTypeList>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<TrainRecordTypeList> MList
        {
            get { return mList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as TrainRecordTypeSuc);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(TrainRecordTypeSuc other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (Totalnum != other.Totalnum) return false;
            // The list comparison checks element count, then each pair in order with the elements'
            // own Equals, so the same entries in another order are unequal.
            if (!mList_.Equals(other.mList_)) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
            // The list's hash is always mixed in, even when the list is empty, so an empty list
            // still contributes its own value.
            hash ^= mList_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (Totalnum != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Totalnum);
            }
            // Writes one tag-18 record per element; an empty list writes nothing, so it reads back
            // as empty.
            mList_.WriteTo(output, _repeated_mList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (Totalnum != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
            // Adds, for each element, the tag byte, the length prefix and the element's own size;
            // 0 for an empty list.
            size += mList_.CalculateSize(_repeated_mList_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(TrainRecordTypeSuc other)
        {
            if (other == null)
            {
                return;
            }
            // Totalnum follows the usual non-default rule, but the list is appended: other's
            // entries go after the existing ones rather than replacing them.
            if (other.Totalnum != 0) Totalnum = other.Totalnum;
            mList_.Add(other.mList_);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        Totalnum = input.ReadInt32();
                        break;
                    case 18:
                        // Each tag-18 record read adds one parsed element to the end of the list,
                        // so elements keep their order on the wire, and repeated parsing into the
                        // same object keeps growing the list.
                        mList_.AddEntriesFrom(input, _repeated_mList_codec);
                        break;
                }
            }
        }
    }
}
