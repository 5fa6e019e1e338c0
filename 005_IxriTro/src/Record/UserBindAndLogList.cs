/*
 * Defines three protobuf messages for the Google.Protobuf runtime: a request holding a nested
 * People message and three int32 ids, a response holding a list of log entries plus a total count,
 * and the log entry itself with six int32 and three string fields. Each class sizes itself with
 * CalculateSize and writes itself with WriteTo. It is parsed through its static Parser or
 * MergeFrom(CodedInputStream), and it is copied with Clone or MergeFrom(other). Scalars at their
 * default (0 or empty string) and a null People are left off the wire, so reading back yields the
 * same defaults. Descriptors come by index from RecordProtoReflection's message list.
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
  /// Request with an optional nested People message (field 1) and three int32 fields (2 to 4).
  /// Every field may be absent; absent reads as null or 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class UserBindReq : pb::IMessage<UserBindReq> {
    /// <summary>
    /// The parser creates instances through the parameterless constructor, so parsing starts from
    /// all defaults and then merges the input into them.
    /// </summary>
    private static readonly pb::MessageParser<UserBindReq> _parser = new pb::MessageParser<UserBindReq>(() => new UserBindReq());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<UserBindReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 54 picks this type out of the file descriptor's message list; reflection and JSON
      // formatting depend on it naming the matching schema entry.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[54]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UserBindReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UserBindReq(UserBindReq other) : this() {
      // The copy gets its own People through Clone instead of sharing the source's reference, and
      // a null People stays null; the int fields are plain value copies.
      people_ = other.people_ != null ? other.people_.Clone() : null;
      doctorid_ = other.doctorid_;
      bindtrain_ = other.bindtrain_;
      bindpeopleid_ = other.bindpeopleid_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public UserBindReq Clone() {
      return new UserBindReq(this);
    }

    /// <summary>Field number for the "People" field.</summary>
    public const int PeopleFieldNumber = 1;
    /// <summary>
    /// Null means People is absent: WriteTo and CalculateSize skip it, and Equals treats two nulls
    /// as equal.
    /// </summary>
    private global::IxriTro.Account.EmptyReturn people_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::IxriTro.Account.EmptyReturn People {
      get { return people_; }
      set {
        people_ = value;
      }
    }

    /// <summary>Field number for the "doctorid" field.</summary>
    public const int DoctoridFieldNumber = 2;
    private int doctorid_;
    /// <summary>
    /// 医生ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Doctorid {
      get { return doctorid_; }
      set {
        doctorid_ = value;
      }
    }

    /// <summary>Field number for the "bindtrain" field.</summary>
    public const int BindtrainFieldNumber = 3;
    private int bindtrain_;
    /// <summary>
    /// 绑定训练计划
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Bindtrain {
      get { return bindtrain_; }
      set {
        bindtrain_ = value;
      }
    }

    /// <summary>Field number for the "bindpeopleid" field.</summary>
    public const int BindpeopleidFieldNumber = 4;
    private int bindpeopleid_;
    /// <summary>
    /// 绑定体验者
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Bindpeopleid {
      get { return bindpeopleid_; }
      set {
        bindpeopleid_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as UserBindReq);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(UserBindReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles a null People on either side before it defers to the nested
      // message's own Equals.
      if (!object.Equals(People, other.People)) return false;
      if (Doctorid != other.Doctorid) return false;
      if (Bindtrain != other.Bindtrain) return false;
      if (Bindpeopleid != other.Bindpeopleid) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Only non-default fields are XORed into the seed 1, matching the fields WriteTo emits.
      // Example: Doctorid 5 with the rest at default gives 1 ^ 5 = 4.
      int hash = 1;
      if (people_ != null) hash ^= People.GetHashCode();
      if (Doctorid != 0) hash ^= Doctorid.GetHashCode();
      if (Bindtrain != 0) hash ^= Bindtrain.GetHashCode();
      if (Bindpeopleid != 0) hash ^= Bindpeopleid.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Renders the message as JSON for logging and debugging; it is not a wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (people_ != null) {
        // Tag 10 is (1 << 3) | 2, field 1 with the length-delimited wire type; WriteMessage then
        // emits the nested message's length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(People);
      }
      if (Doctorid != 0) {
        // Tag 16 is (2 << 3) | 0, a varint. A negative Doctorid takes ten bytes on the wire
        // because int32 varints are sign-extended.
        output.WriteRawTag(16);
        output.WriteInt32(Doctorid);
      }
      if (Bindtrain != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Bindtrain);
      }
      if (Bindpeopleid != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Bindpeopleid);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (people_ != null) {
        // Each present field costs one tag byte plus its payload, and for People that payload
        // includes the length prefix. Example: Doctorid 300 adds 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(People);
      }
      if (Doctorid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Doctorid);
      }
      if (Bindtrain != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bindtrain);
      }
      if (Bindpeopleid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bindpeopleid);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(UserBindReq other) {
      // A null source is ignored and this message is left unchanged.
      if (other == null) {
        return;
      }
      // A present People is merged into the existing one, which is created first when absent. The
      // merge does not replace it.
      if (other.people_ != null) {
        if (people_ == null) {
          people_ = new global::IxriTro.Account.EmptyReturn();
        }
        People.MergeFrom(other.People);
      }
      // A zero in the source cannot be told apart from unset, so it does not overwrite a non-zero
      // value already held here.
      if (other.Doctorid != 0) {
        Doctorid = other.Doctorid;
      }
      if (other.Bindtrain != 0) {
        Bindtrain = other.Bindtrain;
      }
      if (other.Bindpeopleid != 0) {
        Bindpeopleid = other.Bindpeopleid;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and discarded, so WriteTo will not reproduce them.
            input.SkipLastField();
            break;
          case 10: {
            // Repeated occurrences of field 1 merge into the same People instance instead of
            // replacing it, as protobuf requires for embedded messages.
            if (people_ == null) {
              people_ = new global::IxriTro.Account.EmptyReturn();
            }
            input.ReadMessage(people_);
            break;
          }
          case 16: {
            // When a scalar tag appears more than once, each later value overwrites the earlier
            // one, so the last occurrence wins.
            Doctorid = input.ReadInt32();
            break;
          }
          case 24: {
            Bindtrain = input.ReadInt32();
            break;
          }
          case 32: {
            Bindpeopleid = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response carrying a list of LogListItem entries (field 1) and a total count (field 2). The
  /// list field is readonly and created once, so callers fill Mycheckitem in place instead of
  /// assigning a new list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LogListSuc : pb::IMessage<LogListSuc> {
    private static readonly pb::MessageParser<LogListSuc> _parser = new pb::MessageParser<LogListSuc>(() => new LogListSuc());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<LogListSuc> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[55]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogListSuc() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogListSuc(LogListSuc other) : this() {
      // The copy gets its own RepeatedField rather than sharing the source's list object.
      mycheckitem_ = other.mycheckitem_.Clone();
      totalnum_ = other.totalnum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogListSuc Clone() {
      return new LogListSuc(this);
    }

    /// <summary>Field number for the "mycheckitem" field.</summary>
    public const int MycheckitemFieldNumber = 1;
    /// <summary>
    /// Codec for field 1 with tag 10. Each list element is written as its own length-delimited
    /// record and read back through LogListItem.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::IxriTro.Record.LogListItem> _repeated_mycheckitem_codec
        = pb::FieldCodec.ForMessage(10, global::IxriTro.Record.LogListItem.Parser);
    private readonly pbc::RepeatedField<global::IxriTro.Record.LogListItem> mycheckitem_ = new pbc::RepeatedField<global::IxriTro.Record.LogListItem>();
    /// <summary>
    /// 接收返回参数LogListItem列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::IxriTro.Record.LogListItem> Mycheckitem {
      get { return mycheckitem_; }
    }

    /// <summary>Field number for the "totalnum" field.</summary>
    public const int TotalnumFieldNumber = 2;
    private int totalnum_;
    /// <summary>
    /// 返回总数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Totalnum {
      get { return totalnum_; }
      set {
        totalnum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as LogListSuc);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(LogListSuc other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares element by element in order, so the same items in a
      // different order are unequal.
      if(!mycheckitem_.Equals(other.mycheckitem_)) return false;
      if (Totalnum != other.Totalnum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is mixed in unconditionally, even when the list is empty, because the list
      // is never null.
      hash ^= mycheckitem_.GetHashCode();
      if (Totalnum != 0) hash ^= Totalnum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing; otherwise each element is written as tag 10 followed by its
      // length and bytes.
      mycheckitem_.WriteTo(output, _repeated_mycheckitem_codec);
      if (Totalnum != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Totalnum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // Example: two items of 4 bytes each add 2 × (1 tag + 1 length + 4) = 12 bytes.
      size += mycheckitem_.CalculateSize(_repeated_mycheckitem_codec);
      if (Totalnum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Totalnum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(LogListSuc other) {
      if (other == null) {
        return;
      }
      // Merging appends the source's entries after the existing ones, without removing duplicates
      // or replacing anything.
      mycheckitem_.Add(other.mycheckitem_);
      if (other.Totalnum != 0) {
        Totalnum = other.Totalnum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Reads this element and any directly following ones with the same tag, appending them
            // in stream order, so entries spread across the stream accumulate.
            mycheckitem_.AddEntriesFrom(input, _repeated_mycheckitem_codec);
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
  /// One log entry with six int32 fields and three string fields. The strings start empty and their
  /// setters reject null, so no field of this type is ever null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LogListItem : pb::IMessage<LogListItem> {
    private static readonly pb::MessageParser<LogListItem> _parser = new pb::MessageParser<LogListItem>(() => new LogListItem());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<LogListItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 56 picks this type out of the same descriptor list used by the two messages above.
      get { return global::IxriTro.Record.RecordProtoReflection.Descriptor.MessageTypes[56]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogListItem() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogListItem(LogListItem other) : this() {
      // All fields are value copies; .NET strings are immutable, so sharing their references does
      // not link the two instances.
      userid_ = other.userid_;
      sysmode_ = other.sysmode_;
      operationtype_ = other.operationtype_;
      logid_ = other.logid_;
      createtime_ = other.createtime_;
      ipaddr_ = other.ipaddr_;
      state_ = other.state_;
      reqarg_ = other.reqarg_;
      returnarg_ = other.returnarg_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LogListItem Clone() {
      return new LogListItem(this);
    }

    /// <summary>Field number for the "userid" field.</summary>
    public const int UseridFieldNumber = 1;
    private int userid_;
    /// <summary>
    /// 用户ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Userid {
      get { return userid_; }
      set {
        userid_ = value;
      }
    }

    /// <summary>Field number for the "sysmode" field.</summary>
    public const int SysmodeFieldNumber = 2;
    private int sysmode_;
    /// <summary>
    /// 操作模块
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Sysmode {
      get { return sysmode_; }
      set {
        sysmode_ = value;
      }
    }

    /// <summary>Field number for the "operationtype" field.</summary>
    public const int OperationtypeFieldNumber = 3;
    private int operationtype_;
    /// <summary>
    /// 操作类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Operationtype {
      get { return operationtype_; }
      set {
        operationtype_ = value;
      }
    }

    /// <summary>Field number for the "logid" field.</summary>
    public const int LogidFieldNumber = 4;
    private int logid_;
    /// <summary>
    /// 日志ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Logid {
      get { return logid_; }
      set {
        logid_ = value;
      }
    }

    /// <summary>Field number for the "createtime" field.</summary>
    public const int CreatetimeFieldNumber = 5;
    private int createtime_;
    /// <summary>
    /// 创建时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Createtime {
      get { return createtime_; }
      set {
        createtime_ = value;
      }
    }

    /// <summary>Field number for the "ipaddr" field.</summary>
    public const int IpaddrFieldNumber = 6;
    private string ipaddr_ = "";
    /// <summary>
    /// 终端IP
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Ipaddr {
      get { return ipaddr_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the empty string as the
        // only way to express absence.
        ipaddr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 7;
    private int state_;
    /// <summary>
    /// 状态
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "reqarg" field.</summary>
    public const int ReqargFieldNumber = 8;
    private string reqarg_ = "";
    /// <summary>
    /// 上传参数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Reqarg {
      get { return reqarg_; }
      set {
        reqarg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "returnarg" field.</summary>
    public const int ReturnargFieldNumber = 9;
    private string returnarg_ = "";
    /// <summary>
    /// 返回参数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Returnarg {
      get { return returnarg_; }
      set {
        returnarg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as LogListItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(LogListItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Userid != other.Userid) return false;
      if (Sysmode != other.Sysmode) return false;
      if (Operationtype != other.Operationtype) return false;
      if (Logid != other.Logid) return false;
      if (Createtime != other.Createtime) return false;
      // String != compares by value with ordinal semantics, so equal text in different instances
      // compares equal.
      if (Ipaddr != other.Ipaddr) return false;
      if (State != other.State) return false;
      if (Reqarg != other.Reqarg) return false;
      if (Returnarg != other.Returnarg) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (Userid != 0) hash ^= Userid.GetHashCode();
      if (Sysmode != 0) hash ^= Sysmode.GetHashCode();
      if (Operationtype != 0) hash ^= Operationtype.GetHashCode();
      if (Logid != 0) hash ^= Logid.GetHashCode();
      if (Createtime != 0) hash ^= Createtime.GetHashCode();
      // Empty strings are left out of the hash just as WriteTo leaves them out of the output.
      if (Ipaddr.Length != 0) hash ^= Ipaddr.GetHashCode();
      if (State != 0) hash ^= State.GetHashCode();
      if (Reqarg.Length != 0) hash ^= Reqarg.GetHashCode();
      if (Returnarg.Length != 0) hash ^= Returnarg.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Userid != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Userid);
      }
      if (Sysmode != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Sysmode);
      }
      if (Operationtype != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Operationtype);
      }
      if (Logid != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Logid);
      }
      if (Createtime != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Createtime);
      }
      if (Ipaddr.Length != 0) {
        // Tag 50 is (6 << 3) | 2. WriteString emits the UTF-8 byte length and then the bytes.
        output.WriteRawTag(50);
        output.WriteString(Ipaddr);
      }
      if (State != 0) {
        // Tag 56 is (7 << 3) | 0, so State is a varint written between two string fields in
        // field-number order.
        output.WriteRawTag(56);
        output.WriteInt32(State);
      }
      if (Reqarg.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Reqarg);
      }
      if (Returnarg.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Returnarg);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Userid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Userid);
      }
      if (Sysmode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Sysmode);
      }
      if (Operationtype != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Operationtype);
      }
      if (Logid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Logid);
      }
      if (Createtime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Createtime);
      }
      if (Ipaddr.Length != 0) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes. Example: "abc" adds 1
        // tag + 1 length + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Ipaddr);
      }
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (Reqarg.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Reqarg);
      }
      if (Returnarg.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Returnarg);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(LogListItem other) {
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so merging a fresh LogListItem changes nothing.
      if (other.Userid != 0) {
        Userid = other.Userid;
      }
      if (other.Sysmode != 0) {
        Sysmode = other.Sysmode;
      }
      if (other.Operationtype != 0) {
        Operationtype = other.Operationtype;
      }
      if (other.Logid != 0) {
        Logid = other.Logid;
      }
      if (other.Createtime != 0) {
        Createtime = other.Createtime;
      }
      // An empty string in the source counts as unset and does not clear a non-empty value held
      // here.
      if (other.Ipaddr.Length != 0) {
        Ipaddr = other.Ipaddr;
      }
      if (other.State != 0) {
        State = other.State;
      }
      if (other.Reqarg.Length != 0) {
        Reqarg = other.Reqarg;
      }
      if (other.Returnarg.Length != 0) {
        Returnarg = other.Returnarg;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 is (1 << 3) | 0, the varint for Userid. Each case label must equal the tag
          // WriteTo writes for the same field.
          case 8: {
            Userid = input.ReadInt32();
            break;
          }
          case 16: {
            Sysmode = input.ReadInt32();
            break;
          }
          case 24: {
            Operationtype = input.ReadInt32();
            break;
          }
          case 32: {
            Logid = input.ReadInt32();
            break;
          }
          case 40: {
            Createtime = input.ReadInt32();
            break;
          }
          case 50: {
            // ReadString decodes UTF-8 and the result goes through the Ipaddr setter, so a parsed
            // value is never null.
            Ipaddr = input.ReadString();
            break;
          }
          case 56: {
            State = input.ReadInt32();
            break;
          }
          case 66: {
            Reqarg = input.ReadString();
            break;
          }
          case 74: {
            // Returnarg is field 9, tag (9 << 3) | 2 = 74. A repeated occurrence replaces the
            // earlier string instead of concatenating with it.
            Returnarg = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
