/*
 * Six protobuf message classes live here: Returnaccess (two ints and a string), Returntraintime
 * (two ints), Returncolor (one int), ReturnVisitSysSuc (a list of ReturnVisitSys items plus an
 * int), and two requests that hold other messages. Every class runs the same cycle. Properties
 * hold field values, WriteTo and CalculateSize encode only fields that are set, the stream
 * MergeFrom decodes tag by tag, and the static Parser makes a fresh instance for MergeFrom to
 * fill. The request classes hold Returnaccess, EmptyReturn and List instances by reference, and
 * hand copying, merging and encoding to those nested types. Each class looks up its descriptor by
 * position in the shared RecordProtoReflection file descriptor.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace IxriTro.Record {
  #region Messages

  /// <summary>
  ///协议访问状态
  /// </summary>
  public sealed class Returnaccess:pb::IMessage<Returnaccess> {
    /// <summary>
    /// One parser serves every caller through Parser, and its factory gives each parse a new
    /// Returnaccess for the stream MergeFrom to fill.
    /// </summary>
    private static readonly pb::MessageParser<Returnaccess> _parser =
        new pb::MessageParser<Returnaccess>(() => new Returnaccess());

    /// <summary>
    /// 访问的ID号
    /// </summary>
    public const int AccessstateFieldNumber = 1; private int accessstate_;
    /// <summary>
    /// 访问时间
    /// </summary>
    public const int AccesscreatetimeFieldNumber = 2; private int accesscreatetime_;
    /// <summary>
    /// 协议备注
    /// </summary>
    public const int RemarkFieldNumber = 3; private string remark_ = "";

    /// <summary>
    /// 访问的ID号
    /// </summary>
    public int Accessstate {
      get { return accessstate_; }
      set {
        accessstate_ = value;
      }
    }
    /// <summary>
    /// 访问时间
    /// </summary>
    public int Accesscreatetime {
      get { return accesscreatetime_; }
      set {
        accesscreatetime_ = value;
      }
    }
    /// <summary>
    /// 协议备注
    /// </summary>
    public string Remark {
      get { return remark_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the empty string as the
        // only unset form. WriteTo, CalculateSize and GetHashCode all rely on Remark being
        // non-null.
        remark_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public Returnaccess() {
    }

    /// <summary>
    /// Copies all three fields. Sharing the remark string reference does not tie the two copies
    /// together, because strings are immutable.
    /// </summary>
    public Returnaccess(Returnaccess other) : this() {
      accessstate_ = other.accessstate_;
      accesscreatetime_ = other.accesscreatetime_;
      remark_ = other.remark_;
    }

    public Returnaccess Clone() {
      return new Returnaccess(this);
    }

    /// <summary>
    /// ParseFrom on this parser builds an instance through the factory and fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    public static pb::MessageParser<Returnaccess> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // This is position 66 in the file descriptor's message list. Any other index would make
      // Descriptor describe a different message.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[66]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public override bool Equals(object other) {
      // The as cast turns an argument of any other type into null, and the typed overload reports
      // null as unequal.
      return Equals(other as Returnaccess);
    }

    public bool Equals(Returnaccess other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Accessstate != other.Accessstate) return false;
      if (Accesscreatetime != other.Accesscreatetime) return false;
      // String != compares values ordinally, so two separately built but identical remarks still
      // match.
      if (Remark != other.Remark) return false;
      return true;
    }

    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only fields that are set, so a default instance hashes to
      // 1. For example, Accessstate 5 with the rest default gives 1 ^ 5 = 4. Distinct messages can
      // collide: Accessstate 3 alone and Accesscreatetime 3 alone both give 2.
      int hash = 1;
      if (Accessstate != 0) hash ^= Accessstate.GetHashCode();
      if (Accesscreatetime != 0) hash ^= Accesscreatetime.GetHashCode();
      if (Remark.Length != 0) hash ^= Remark.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Zero and empty fields are skipped, so a decoded message cannot tell an explicit 0 from an
      // absent field. Fields go out in ascending number order.
      if (Accessstate != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Accessstate);
      }
      if (Accesscreatetime != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Accesscreatetime);
      }
      if (Remark.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Remark);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // These checks must match WriteTo exactly, because an enclosing message writes this size as
      // a length prefix before the body. Example: Accessstate 300 needs a 2-byte varint, so it
      // costs 1 + 2 = 3 bytes, while a negative value takes 10 varint bytes, so it costs 11.
      if (Accessstate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Accessstate);
      }
      if (Accesscreatetime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Accesscreatetime);
      }
      if (Remark.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so Remark "ab" costs 1
        // tag + 1 length + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Remark);
      }
      return size;
    }

    /// <summary>
    /// Values that are set in other overwrite this instance's values, and defaults in other are
    /// ignored. A merge therefore can never reset a field to 0 or to an empty remark. A null other
    /// does nothing.
    /// </summary>
    public void MergeFrom(Returnaccess other) {
      if (other == null) {
        return;
      }
      if (other.Accessstate != 0) {
        Accessstate = other.Accessstate;
      }
      if (other.Accesscreatetime != 0) {
        Accesscreatetime = other.Accesscreatetime;
      }
      if (other.Remark.Length != 0) {
        Remark = other.Remark;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. If a field appears twice,
      // the last value read is kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are read past and dropped, including a known field number that arrives
            // with an unexpected wire type such as tag 9. Nothing keeps them, so encoding again
            // loses them.
            input.SkipLastField();
            break;
          case 8: {
            Accessstate = input.ReadInt32();
            break;
          }
          case 16: {
            Accesscreatetime = input.ReadInt32();
            break;
          }
          case 26: {
            // The decoded string goes through the Remark setter, and ReadString never returns
            // null.
            Remark = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///协议返回训练时间
  /// </summary>
  public sealed class Returntraintime:pb::IMessage<Returntraintime> {
    /// <summary>
    /// Same parser pattern as Returnaccess: each parse starts from a new Returntraintime.
    /// </summary>
    private static readonly pb::MessageParser<Returntraintime> _parser =
        new pb::MessageParser<Returntraintime>(() => new Returntraintime());

    /// <summary>
    /// 训练时间
    /// </summary>
    public const int TraintimeFieldNumber = 1; private int traintime_;
    /// <summary>
    /// 游戏时间
    /// </summary>
    public const int PlaytimeFieldNumber = 2; private int playtime_;

    /// <summary>
    /// 训练时间
    /// </summary>
    public int Traintime {
      get { return traintime_; }
      set {
        traintime_ = value;
      }
    }
    /// <summary>
    /// 游戏时间
    /// </summary>
    public int Playtime {
      get { return playtime_; }
      set {
        playtime_ = value;
      }
    }

    public Returntraintime() {
    }

    public Returntraintime(Returntraintime other) : this() {
      traintime_ = other.traintime_;
      playtime_ = other.playtime_;
    }

    public Returntraintime Clone() {
      return new Returntraintime(this);
    }

    public static pb::MessageParser<Returntraintime> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[67]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public override bool Equals(object other) {
      return Equals(other as Returntraintime);
    }

    public bool Equals(Returntraintime other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Traintime != other.Traintime) return false;
      if (Playtime != other.Playtime) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Equal values cancel under XOR. Traintime 10 with Playtime 10 gives 1 ^ 10 ^ 10 = 1, the
      // same hash as a default instance, though Equals still tells them apart.
      if (Traintime != 0) hash ^= Traintime.GetHashCode();
      if (Playtime != 0) hash ^= Playtime.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // A default instance encodes to zero bytes, because each zero field writes nothing.
      if (Traintime != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Traintime);
      }
      if (Playtime != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Playtime);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // Example: Traintime 100 with Playtime 0 costs 1 + 1 = 2 bytes, since 100 fits in one varint
      // byte.
      if (Traintime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Traintime);
      }
      if (Playtime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Playtime);
      }
      return size;
    }

    public void MergeFrom(Returntraintime other) {
      if (other == null) {
        return;
      }
      // A zero in other leaves the current value in place rather than clearing it.
      if (other.Traintime != 0) {
        Traintime = other.Traintime;
      }
      if (other.Playtime != 0) {
        Playtime = other.Playtime;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Traintime = input.ReadInt32();
            break;
          }
          case 16: {
            Playtime = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///协议返回课程颜色状态
  /// </summary>
  public sealed class Returncolor:pb::IMessage<Returncolor> {
    private static readonly pb::MessageParser<Returncolor> _parser =
        new pb::MessageParser<Returncolor>(() => new Returncolor());

    /// <summary>
    /// 状态颜色
    /// </summary>
    public const int ColorstateFieldNumber = 1; private int colorstate_;

    /// <summary>
    /// 状态颜色
    /// </summary>
    public int Colorstate {
      get { return colorstate_; }
      set {
        colorstate_ = value;
      }
    }

    public Returncolor() {
    }

    public Returncolor(Returncolor other) : this() {
      colorstate_ = other.colorstate_;
    }

    public Returncolor Clone() {
      return new Returncolor(this);
    }

    public static pb::MessageParser<Returncolor> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[68]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public override bool Equals(object other) {
      return Equals(other as Returncolor);
    }

    public bool Equals(Returncolor other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Colorstate != other.Colorstate) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // With a single field the hash is 1 ^ Colorstate, so Colorstate 1 hashes to 0 and Colorstate
      // 0 hashes to 1.
      if (Colorstate != 0) hash ^= Colorstate.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // A Colorstate of 0 is never written, so on decode it looks the same as a message that
      // carries no color at all.
      if (Colorstate != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Colorstate);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Colorstate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Colorstate);
      }
      return size;
    }

    public void MergeFrom(Returncolor other) {
      if (other == null) {
        return;
      }
      if (other.Colorstate != 0) {
        Colorstate = other.Colorstate;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // A repeated tag 8 overwrites the value read earlier.
            Colorstate = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///回访点击客户（系统名）
  /// </summary>
  public sealed class ReturnVisitSysSuc:pb::IMessage<ReturnVisitSysSuc> {
    private static readonly pb::MessageParser<ReturnVisitSysSuc> _parser =
        new pb::MessageParser<ReturnVisitSysSuc>(() => new ReturnVisitSysSuc());

    /// <summary>
    /// 记录列表
    /// </summary>
    public const int MyreturnitemFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 as length-delimited, and each element is encoded and parsed through
    /// ReturnVisitSys.Parser. WriteTo, CalculateSize and the stream MergeFrom all use this one
    /// codec, so they agree on the tag and the element format.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Record.ReturnVisitSys> _repeated_myreturnitem_codec
        = pb::FieldCodec.ForMessage(10, global::IxriTro.Record.ReturnVisitSys.Parser);
    /// <summary>
    /// The list is readonly and created up front, so Myreturnitem is never null. Callers change it
    /// in place through the getter, since no setter exists to replace it.
    /// </summary>
    private readonly pbc::RepeatedField<global::IxriTro.Record.ReturnVisitSys> myreturnitem_ = new pbc::RepeatedField<global::IxriTro.Record.ReturnVisitSys>();
    /// <summary>
    /// 总数
    /// </summary>
    public const int TotalnumFieldNumber = 2; private int totalnum_;

    /// <summary>
    /// 记录列表
    /// </summary>
    public pbc::RepeatedField<global::IxriTro.Record.ReturnVisitSys> Myreturnitem {
      get { return myreturnitem_; }
    }
    /// <summary>
    /// 总数
    /// </summary>
    public int Totalnum {
      get { return totalnum_; }
      set {
        totalnum_ = value;
      }
    }

    public ReturnVisitSysSuc() {
    }

    public ReturnVisitSysSuc(ReturnVisitSysSuc other) : this() {
      // Assigning the readonly field is allowed here because this is a constructor.
      // RepeatedField.Clone gives the copy its own list and clones message elements, so changing
      // the copy's items leaves the source alone.
      myreturnitem_ = other.myreturnitem_.Clone();
      totalnum_ = other.totalnum_;
    }

    public ReturnVisitSysSuc Clone() {
      return new ReturnVisitSysSuc(this);
    }

    public static pb::MessageParser<ReturnVisitSysSuc> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[69]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public override bool Equals(object other) {
      return Equals(other as ReturnVisitSysSuc);
    }

    public bool Equals(ReturnVisitSysSuc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares elements pairwise in order, so the same items in a different
      // order are unequal.
      if(!myreturnitem_.Equals(other.myreturnitem_)) return false;
      if (Totalnum != other.Totalnum) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Unlike the scalar field, the list's hash is always mixed in, even when the list is empty.
      hash ^= myreturnitem_.GetHashCode();
      if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Each element is written as its own tag-10 record with a length prefix, and an empty list
      // writes nothing.
      myreturnitem_.WriteTo(output, _repeated_myreturnitem_codec);
      if (Totalnum != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Totalnum);
      }
    }

    public int CalculateSize() {
      int size = 0;
      // Adds up the tag, length prefix and body of every element, which matches what WriteTo
      // emits.
      size += myreturnitem_.CalculateSize(_repeated_myreturnitem_codec);
      if (Totalnum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
      }
      return size;
    }

    public void MergeFrom(ReturnVisitSysSuc other) {
      if (other == null) {
        return;
      }
      // Appends other's items after the existing ones instead of replacing them, so merging the
      // same message twice lists every item twice.
      myreturnitem_.Add(other.myreturnitem_);
      if (other.Totalnum != 0) {
        Totalnum = other.Totalnum;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // AddEntriesFrom appends, so decoding into a non-empty instance keeps the earlier
            // items in front.
            myreturnitem_.AddEntriesFrom(input, _repeated_myreturnitem_codec);
            break;
          }
          case 16: {
            Totalnum = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///添加回访（回访）
  /// </summary>
  public sealed class ReturnVisitUpReq:pb::IMessage<ReturnVisitUpReq> {
    private static readonly pb::MessageParser<ReturnVisitUpReq> _parser =
        new pb::MessageParser<ReturnVisitUpReq>(() => new ReturnVisitUpReq());

    /// <summary>
    /// 客户信息
    /// </summary>
    public const int PeopleFieldNumber = 1; private global::IxriTro.Account.EmptyReturn people_;
    /// <summary>
    /// 访问信息
    /// </summary>
    public const int PaccessstateFieldNumber = 2; private global::IxriTro.Record.Returnaccess paccessstate_;

    /// <summary>
    /// 客户信息
    /// </summary>
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        people_ = value;
      }
    }
    /// <summary>
    /// 访问信息
    /// </summary>
    public global::IxriTro.Record.Returnaccess Paccessstate {
      get { return paccessstate_; }
      set {
        paccessstate_ = value;
      }
    }

    public ReturnVisitUpReq() {
    }

    public ReturnVisitUpReq(ReturnVisitUpReq other) : this() {
      // Each nested message that is present is cloned, so the two requests share no nested
      // objects. A null field stays null.
      People = other.people_ != null ? other.People.Clone() : null;
      Paccessstate = other.paccessstate_ != null ? other.Paccessstate.Clone() : null;
    }

    public ReturnVisitUpReq Clone() {
      return new ReturnVisitUpReq(this);
    }

    public static pb::MessageParser<ReturnVisitUpReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[70]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public override bool Equals(object other) {
      return Equals(other as ReturnVisitUpReq);
    }

    public bool Equals(ReturnVisitUpReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a present message as unequal,
      // then defers to the nested Equals. A present but empty nested message is not the same as
      // null: it is unequal here, and WriteTo still emits its tag with a zero length.
      if (!object.Equals(People, other.People)) return false;
      if (!object.Equals(Paccessstate, other.Paccessstate)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (people_ != null) hash ^= People.GetHashCode();
      if (paccessstate_ != null) hash ^= Paccessstate.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (people_ != null) {
        output.WriteRawTag(10);
        // WriteMessage writes a length prefix taken from the nested CalculateSize, then the nested
        // body.
        output.WriteMessage(People);
      }
      if (paccessstate_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Paccessstate);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (people_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (paccessstate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Paccessstate);
      }
      return size;
    }

    public void MergeFrom(ReturnVisitUpReq other) {
      if (other == null) {
        return;
      }
      // A nested message present in other is merged field by field into this one, which is first
      // created empty if missing. This instance's own nested values survive wherever other's are
      // default.
      if (other.people_ != null) {
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      if (other.paccessstate_ != null) {
        if (paccessstate_ == null) {
          paccessstate_ = new global::IxriTro.Record.Returnaccess();
        }
        Paccessstate.MergeFrom(other.Paccessstate);
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            // ReadMessage merges into the existing instance, so if field 1 arrives twice the two
            // occurrences are combined instead of the last one replacing the first.
            input.ReadMessage(people_);
            break;
          }
          case 18: {
            if (paccessstate_ == null) {
              paccessstate_ = new global::IxriTro.Record.Returnaccess();
            }
            input.ReadMessage(paccessstate_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///添加回访（回访）
  /// </summary>
  public sealed class ReturnVisitListReq:pb::IMessage<ReturnVisitListReq> {
    private static readonly pb::MessageParser<ReturnVisitListReq> _parser =
        new pb::MessageParser<ReturnVisitListReq>(() => new ReturnVisitListReq());

    /// <summary>
    /// 客户信息
    /// </summary>
    public const int PeopleFieldNumber = 1; private global::IxriTro.Account.EmptyReturn people_;
    /// <summary>
    /// 回访对象
    /// </summary>
    public const int MvisitlistFieldNumber = 2; private global::IxriTro.Record.List mvisitlist_;
    /// <summary>
    /// 访问信息
    /// </summary>
    public const int PaccessstateFieldNumber = 3; private global::IxriTro.Record.Returnaccess paccessstate_;

    /// <summary>
    /// 客户信息
    /// </summary>
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        people_ = value;
      }
    }
    /// <summary>
    /// 回访对象
    /// </summary>
    public global::IxriTro.Record.List Mvisitlist {
      get { return mvisitlist_; }
      set {
        mvisitlist_ = value;
      }
    }
    /// <summary>
    /// 访问信息
    /// </summary>
    public global::IxriTro.Record.Returnaccess Paccessstate {
      get { return paccessstate_; }
      set {
        paccessstate_ = value;
      }
    }

    public ReturnVisitListReq() {
    }

    public ReturnVisitListReq(ReturnVisitListReq other) : this() {
      People = other.people_ != null ? other.People.Clone() : null;
      Mvisitlist = other.mvisitlist_ != null ? other.Mvisitlist.Clone() : null;
      Paccessstate = other.paccessstate_ != null ? other.Paccessstate.Clone() : null;
    }

    public ReturnVisitListReq Clone() {
      return new ReturnVisitListReq(this);
    }

    public static pb::MessageParser<ReturnVisitListReq> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[71]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public override bool Equals(object other) {
      return Equals(other as ReturnVisitListReq);
    }

    public bool Equals(ReturnVisitListReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(People, other.People)) return false;
      if (!object.Equals(Mvisitlist, other.Mvisitlist)) return false;
      if (!object.Equals(Paccessstate, other.Paccessstate)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      if (people_ != null) hash ^= People.GetHashCode();
      if (mvisitlist_ != null) hash ^= Mvisitlist.GetHashCode();
      if (paccessstate_ != null) hash ^= Paccessstate.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields go out as tags 10, 18 and 26 in field order. Each is written whenever it is non-null,
    /// even if its nested message has no fields set.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (people_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (mvisitlist_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Mvisitlist);
      }
      if (paccessstate_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Paccessstate);
      }
    }

    /// <summary>
    /// Adds one tag byte plus the length-prefixed nested size for each present field, under the
    /// same null checks WriteTo uses.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (people_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (mvisitlist_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mvisitlist);
      }
      if (paccessstate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Paccessstate);
      }
      return size;
    }

    public void MergeFrom(ReturnVisitListReq other) {
      if (other == null) {
        return;
      }
      if (other.people_ != null) {
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      if (other.mvisitlist_ != null) {
        if (mvisitlist_ == null) {
          // A new List is created and other's contents are merged into it, so this request keeps
          // its own List object and never takes other's reference.
          mvisitlist_ = new global::IxriTro.Record.List();
        }
        Mvisitlist.MergeFrom(other.Mvisitlist);
      }
      if (other.paccessstate_ != null) {
        if (paccessstate_ == null) {
          paccessstate_ = new global::IxriTro.Record.Returnaccess();
        }
        Paccessstate.MergeFrom(other.Paccessstate);
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            input.ReadMessage(people_);
            break;
          }
          case 18: {
            if (mvisitlist_ == null) {
              mvisitlist_ = new global::IxriTro.Record.List();
            }
            input.ReadMessage(mvisitlist_);
            break;
          }
          case 26: {
            if (paccessstate_ == null) {
              paccessstate_ = new global::IxriTro.Record.Returnaccess();
            }
            input.ReadMessage(paccessstate_);
            break;
          }
        }
      }
    }

  }

  #endregion

}
