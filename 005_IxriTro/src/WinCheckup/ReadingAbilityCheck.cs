/*
 * Holds the ReadingAbilityCheck record as a flat protobuf message of 24 scalar fields (10 strings,
 * 11 32-bit ints and 3 floats) and converts it to and from the protobuf binary wire format. Values
 * come in through the property setters, the copy constructor, or the two MergeFrom overloads,
 * which either overlay another instance or decode a CodedInputStream. They go out through WriteTo,
 * whose byte count CalculateSize must predict exactly, and through ToString as JSON text. WriteTo,
 * CalculateSize, GetHashCode and MergeFrom(ReadingAbilityCheck) all treat an empty string or a
 * zero number as unset and skip it. Descriptor links the type to the schema held by
 * WinCheckUpArgReflection.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace IxriTro.WinCheckup {

  /// <summary>
  /// Sealed message type with no store for unknown fields, so anything the parser does not
  /// recognise is dropped rather than kept for re-serialisation. Every field is either a value type
  /// or an immutable string, which keeps copies independent.
  /// </summary>
  public sealed class ReadingAbilityCheck : pb::IMessage<ReadingAbilityCheck> {
    /// <summary>
    /// Shared parser whose factory hands it a fresh empty instance for each parse; the parser then
    /// fills that instance through MergeFrom(CodedInputStream), so parsed fields that are absent
    /// keep their defaults of "" or 0.
    /// </summary>
    private static readonly pb::MessageParser<ReadingAbilityCheck> _parser = new pb::MessageParser<ReadingAbilityCheck>(() => new ReadingAbilityCheck());

    /// <summary>
    /// Public entry point for parsing bytes or streams into new ReadingAbilityCheck instances; it
    /// returns the single static parser rather than creating one per call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes", Justification="These are protobuf message definitions, not types you should be deriving from.")]
    public static pb::MessageParser<ReadingAbilityCheck> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Selects this message by its position in the list of message types that
      // WinCheckUpArgReflection.Descriptor exposes. The index has to match where this message sits
      // in that schema, because reflection-based tools such as the JSON formatter read field names
      // and numbers from the result.
      get { return global::IxriTro.WinCheckup.WinCheckUpArgReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface implementation, so code that holds only an IMessage still reaches the
      // same static descriptor as the typed property.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadingAbilityCheck() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadingAbilityCheck(ReadingAbilityCheck other) : this() {
      eyemovement_ = other.eyemovement_;
      eyemovement2_ = other.eyemovement2_;
      eyemovementnum_ = other.eyemovementnum_;
      picsize_ = other.picsize_;
      readingSug_ = other.readingSug_;
      readingMode_ = other.readingMode_;
      readingContent_ = other.readingContent_;
      underlinePoints_ = other.underlinePoints_;
      fixationPoints_ = other.fixationPoints_;
      fixationTime_ = other.fixationTime_;
      saccadeDistance_ = other.saccadeDistance_;
      saccadeCount_ = other.saccadeCount_;
      regressionCount_ = other.regressionCount_;
      pronunciationSituation_ = other.pronunciationSituation_;
      totalReadingTime_ = other.totalReadingTime_;
      totalWordCount_ = other.totalWordCount_;
      avgFixationTimeMs_ = other.avgFixationTimeMs_;
      avgSaccadeShortDistance_ = other.avgSaccadeShortDistance_;
      saccadeRatePercent_ = other.saccadeRatePercent_;
      regressionRatePer50Words_ = other.regressionRatePer50Words_;
      readingSpeed_ = other.readingSpeed_;
      misreadingCount_ = other.misreadingCount_;
      accuracyPercent_ = other.accuracyPercent_;
      voiceNumber_ = other.voiceNumber_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadingAbilityCheck Clone() {
      // Produces a deep-enough copy through the copy constructor; changing the clone's properties
      // afterwards never affects this instance.
      return new ReadingAbilityCheck(this);
    }

    /// <summary>Field number for the "eyemovement" field.</summary>
    public const int EyemovementFieldNumber = 1;
    /// <summary>
    /// String fields start as "" rather than null, and the setters reject null. Other members
    /// therefore call .Length on them without a null check, and "" serves as the unset value
    /// everywhere.
    /// </summary>
    private string eyemovement_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Eyemovement {
      get { return eyemovement_; }
      set {
        // CheckNotNull throws ArgumentNullException for a null value, so clearing a string field
        // means assigning "" instead.
        eyemovement_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "eyemovement2" field.</summary>
    public const int Eyemovement2FieldNumber = 2;
    private string eyemovement2_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Eyemovement2 {
      get { return eyemovement2_; }
      set {
        eyemovement2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "eyemovementnum" field.</summary>
    public const int EyemovementnumFieldNumber = 3;
    /// <summary>
    /// Int fields default to 0, which doubles as unset. A real value of 0 is therefore never
    /// written to the wire and cannot be told apart from a missing one after a round trip.
    /// </summary>
    private int eyemovementnum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Eyemovementnum {
      get { return eyemovementnum_; }
      set {
        eyemovementnum_ = value;
      }
    }

    /// <summary>Field number for the "picsize" field.</summary>
    public const int PicsizeFieldNumber = 4;
    private int picsize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Picsize {
      get { return picsize_; }
      set {
        picsize_ = value;
      }
    }

    /// <summary>Field number for the "reading_sug" field.</summary>
    public const int ReadingSugFieldNumber = 5;
    private string readingSug_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReadingSug {
      get { return readingSug_; }
      set {
        readingSug_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "reading_mode" field.</summary>
    public const int ReadingModeFieldNumber = 6;
    private int readingMode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ReadingMode {
      get { return readingMode_; }
      set {
        readingMode_ = value;
      }
    }

    /// <summary>Field number for the "reading_content" field.</summary>
    public const int ReadingContentFieldNumber = 7;
    private string readingContent_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ReadingContent {
      get { return readingContent_; }
      set {
        readingContent_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "underline_points" field.</summary>
    public const int UnderlinePointsFieldNumber = 8;
    private string underlinePoints_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UnderlinePoints {
      get { return underlinePoints_; }
      set {
        underlinePoints_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "fixation_points" field.</summary>
    public const int FixationPointsFieldNumber = 9;
    private string fixationPoints_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FixationPoints {
      get { return fixationPoints_; }
      set {
        fixationPoints_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "fixation_time" field.</summary>
    public const int FixationTimeFieldNumber = 10;
    private string fixationTime_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FixationTime {
      get { return fixationTime_; }
      set {
        fixationTime_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "saccade_distance" field.</summary>
    public const int SaccadeDistanceFieldNumber = 11;
    private string saccadeDistance_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SaccadeDistance {
      get { return saccadeDistance_; }
      set {
        saccadeDistance_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "saccade_count" field.</summary>
    public const int SaccadeCountFieldNumber = 12;
    private int saccadeCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SaccadeCount {
      get { return saccadeCount_; }
      set {
        saccadeCount_ = value;
      }
    }

    /// <summary>Field number for the "regression_count" field.</summary>
    public const int RegressionCountFieldNumber = 13;
    private int regressionCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RegressionCount {
      get { return regressionCount_; }
      set {
        regressionCount_ = value;
      }
    }

    /// <summary>Field number for the "pronunciation_situation" field.</summary>
    public const int PronunciationSituationFieldNumber = 14;
    private string pronunciationSituation_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PronunciationSituation {
      get { return pronunciationSituation_; }
      set {
        pronunciationSituation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "total_reading_time" field.</summary>
    public const int TotalReadingTimeFieldNumber = 15;
    /// <summary>
    /// Float fields follow the same zero-means-unset rule as the ints, but they travel as fixed
    /// 4-byte values rather than varints (see WriteTo and CalculateSize).
    /// </summary>
    private float totalReadingTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TotalReadingTime {
      get { return totalReadingTime_; }
      set {
        totalReadingTime_ = value;
      }
    }

    /// <summary>Field number for the "total_word_count" field.</summary>
    public const int TotalWordCountFieldNumber = 16;
    /// <summary>
    /// Field numbers from 16 upward need a two-byte tag on the wire, which is why this and later
    /// fields use 2 rather than 1 in CalculateSize and a two-byte WriteRawTag in WriteTo.
    /// </summary>
    private int totalWordCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TotalWordCount {
      get { return totalWordCount_; }
      set {
        totalWordCount_ = value;
      }
    }

    /// <summary>Field number for the "avg_fixation_time_ms" field.</summary>
    public const int AvgFixationTimeMsFieldNumber = 17;
    private int avgFixationTimeMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AvgFixationTimeMs {
      get { return avgFixationTimeMs_; }
      set {
        avgFixationTimeMs_ = value;
      }
    }

    /// <summary>Field number for the "avg_saccade_short_distance" field.</summary>
    public const int AvgSaccadeShortDistanceFieldNumber = 18;
    private int avgSaccadeShortDistance_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AvgSaccadeShortDistance {
      get { return avgSaccadeShortDistance_; }
      set {
        avgSaccadeShortDistance_ = value;
      }
    }

    /// <summary>Field number for the "saccade_rate_percent" field.</summary>
    public const int SaccadeRatePercentFieldNumber = 19;
    private int saccadeRatePercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SaccadeRatePercent {
      get { return saccadeRatePercent_; }
      set {
        saccadeRatePercent_ = value;
      }
    }

    /// <summary>Field number for the "regression_rate_per_50_words" field.</summary>
    public const int RegressionRatePer50WordsFieldNumber = 20;
    private float regressionRatePer50Words_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float RegressionRatePer50Words {
      get { return regressionRatePer50Words_; }
      set {
        regressionRatePer50Words_ = value;
      }
    }

    /// <summary>Field number for the "reading_speed" field.</summary>
    public const int ReadingSpeedFieldNumber = 21;
    private float readingSpeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ReadingSpeed {
      get { return readingSpeed_; }
      set {
        readingSpeed_ = value;
      }
    }

    /// <summary>Field number for the "misreading_count" field.</summary>
    public const int MisreadingCountFieldNumber = 22;
    private int misreadingCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MisreadingCount {
      get { return misreadingCount_; }
      set {
        misreadingCount_ = value;
      }
    }

    /// <summary>Field number for the "accuracy_percent" field.</summary>
    public const int AccuracyPercentFieldNumber = 23;
    private int accuracyPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AccuracyPercent {
      get { return accuracyPercent_; }
      set {
        accuracyPercent_ = value;
      }
    }

    /// <summary>Field number for the "voiceNumber" field.</summary>
    public const int VoiceNumberFieldNumber = 24;
    /// <summary>
    /// Highest field number in the message; this is the last field that WriteTo, CalculateSize and
    /// both MergeFrom overloads handle.
    /// </summary>
    private string voiceNumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string VoiceNumber {
      get { return voiceNumber_; }
      set {
        voiceNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Routes any object through the typed overload; a non-ReadingAbilityCheck argument becomes
      // null there and yields false.
      return Equals(other as ReadingAbilityCheck);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReadingAbilityCheck other) {
      // Null is never equal, which also keeps the field-by-field checks below from dereferencing
      // null.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Shortcut for comparing an instance with itself, which skips the 24 comparisons.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares every field in field-number order and stops at the first difference. Strings use
      // value equality, and numbers use ==/!=, so two separately built messages with the same
      // contents are equal.
      if (Eyemovement != other.Eyemovement) return false;
      if (Eyemovement2 != other.Eyemovement2) return false;
      if (Eyemovementnum != other.Eyemovementnum) return false;
      if (Picsize != other.Picsize) return false;
      if (ReadingSug != other.ReadingSug) return false;
      if (ReadingMode != other.ReadingMode) return false;
      if (ReadingContent != other.ReadingContent) return false;
      if (UnderlinePoints != other.UnderlinePoints) return false;
      if (FixationPoints != other.FixationPoints) return false;
      if (FixationTime != other.FixationTime) return false;
      if (SaccadeDistance != other.SaccadeDistance) return false;
      if (SaccadeCount != other.SaccadeCount) return false;
      if (RegressionCount != other.RegressionCount) return false;
      if (PronunciationSituation != other.PronunciationSituation) return false;
      if (TotalReadingTime != other.TotalReadingTime) return false;
      if (TotalWordCount != other.TotalWordCount) return false;
      if (AvgFixationTimeMs != other.AvgFixationTimeMs) return false;
      if (AvgSaccadeShortDistance != other.AvgSaccadeShortDistance) return false;
      if (SaccadeRatePercent != other.SaccadeRatePercent) return false;
      if (RegressionRatePer50Words != other.RegressionRatePer50Words) return false;
      if (ReadingSpeed != other.ReadingSpeed) return false;
      if (MisreadingCount != other.MisreadingCount) return false;
      if (AccuracyPercent != other.AccuracyPercent) return false;
      if (VoiceNumber != other.VoiceNumber) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. An all-default message
      // therefore hashes to 1, and two messages that are equal under Equals always produce the
      // same value.
      int hash = 1;
      // Skipping empty strings and zero numbers leaves them out of the hash, matching the way they
      // are left off the wire.
      if (Eyemovement.Length != 0) hash ^= Eyemovement.GetHashCode();
      if (Eyemovement2.Length != 0) hash ^= Eyemovement2.GetHashCode();
      if (Eyemovementnum != 0) hash ^= Eyemovementnum.GetHashCode();
      if (Picsize != 0) hash ^= Picsize.GetHashCode();
      if (ReadingSug.Length != 0) hash ^= ReadingSug.GetHashCode();
      if (ReadingMode != 0) hash ^= ReadingMode.GetHashCode();
      if (ReadingContent.Length != 0) hash ^= ReadingContent.GetHashCode();
      if (UnderlinePoints.Length != 0) hash ^= UnderlinePoints.GetHashCode();
      if (FixationPoints.Length != 0) hash ^= FixationPoints.GetHashCode();
      if (FixationTime.Length != 0) hash ^= FixationTime.GetHashCode();
      if (SaccadeDistance.Length != 0) hash ^= SaccadeDistance.GetHashCode();
      if (SaccadeCount != 0) hash ^= SaccadeCount.GetHashCode();
      if (RegressionCount != 0) hash ^= RegressionCount.GetHashCode();
      if (PronunciationSituation.Length != 0) hash ^= PronunciationSituation.GetHashCode();
      // The float is compared against 0F before hashing, so a zero float adds nothing, just as a
      // zero int does.
      if (TotalReadingTime != 0F) hash ^= TotalReadingTime.GetHashCode();
      if (TotalWordCount != 0) hash ^= TotalWordCount.GetHashCode();
      if (AvgFixationTimeMs != 0) hash ^= AvgFixationTimeMs.GetHashCode();
      if (AvgSaccadeShortDistance != 0) hash ^= AvgSaccadeShortDistance.GetHashCode();
      if (SaccadeRatePercent != 0) hash ^= SaccadeRatePercent.GetHashCode();
      if (RegressionRatePer50Words != 0F) hash ^= RegressionRatePer50Words.GetHashCode();
      if (ReadingSpeed != 0F) hash ^= ReadingSpeed.GetHashCode();
      if (MisreadingCount != 0) hash ^= MisreadingCount.GetHashCode();
      if (AccuracyPercent != 0) hash ^= AccuracyPercent.GetHashCode();
      if (VoiceNumber.Length != 0) hash ^= VoiceNumber.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text through the descriptor, for logging and debugging rather
      // than for storage or parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Eyemovement.Length != 0) {
        // The tag is (field number << 3) | wire type: for field 1 with wire type 2
        // (length-delimited), (1 << 3) | 2 = 10. WriteString then writes the UTF-8 byte length as
        // a varint, followed by the bytes.
        output.WriteRawTag(10);
        output.WriteString(Eyemovement);
      }
      if (Eyemovement2.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Eyemovement2);
      }
      if (Eyemovementnum != 0) {
        // Field 3 with wire type 0 (varint) gives (3 << 3) | 0 = 24. WriteInt32 encodes the value
        // as a varint, where a negative int becomes ten bytes.
        output.WriteRawTag(24);
        output.WriteInt32(Eyemovementnum);
      }
      if (Picsize != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Picsize);
      }
      if (ReadingSug.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ReadingSug);
      }
      if (ReadingMode != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ReadingMode);
      }
      if (ReadingContent.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(ReadingContent);
      }
      if (UnderlinePoints.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(UnderlinePoints);
      }
      if (FixationPoints.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(FixationPoints);
      }
      if (FixationTime.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(FixationTime);
      }
      if (SaccadeDistance.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(SaccadeDistance);
      }
      if (SaccadeCount != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(SaccadeCount);
      }
      if (RegressionCount != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(RegressionCount);
      }
      if (PronunciationSituation.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(PronunciationSituation);
      }
      if (TotalReadingTime != 0F) {
        // Field 15 with wire type 5 (32-bit fixed) gives (15 << 3) | 5 = 125. WriteFloat follows
        // it with exactly four little-endian bytes.
        output.WriteRawTag(125);
        output.WriteFloat(TotalReadingTime);
      }
      if (TotalWordCount != 0) {
        // Field 16 as a varint gives (16 << 3) = 128, which does not fit in one varint byte. It is
        // written as 128, 1: the low seven bits with the continuation bit set, then the remaining
        // 1.
        output.WriteRawTag(128, 1);
        output.WriteInt32(TotalWordCount);
      }
      if (AvgFixationTimeMs != 0) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(AvgFixationTimeMs);
      }
      if (AvgSaccadeShortDistance != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(AvgSaccadeShortDistance);
      }
      if (SaccadeRatePercent != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(SaccadeRatePercent);
      }
      if (RegressionRatePer50Words != 0F) {
        // Field 20 with wire type 5 gives (20 << 3) | 5 = 165. Its varint form is 165 & 127 = 37
        // with the continuation bit set (165), then 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(RegressionRatePer50Words);
      }
      if (ReadingSpeed != 0F) {
        output.WriteRawTag(173, 1);
        output.WriteFloat(ReadingSpeed);
      }
      if (MisreadingCount != 0) {
        output.WriteRawTag(176, 1);
        output.WriteInt32(MisreadingCount);
      }
      if (AccuracyPercent != 0) {
        output.WriteRawTag(184, 1);
        output.WriteInt32(AccuracyPercent);
      }
      if (VoiceNumber.Length != 0) {
        // Field 24 with wire type 2 gives (24 << 3) | 2 = 194, sent as the bytes 194, 1, the same
        // pattern as the other two-byte tags.
        output.WriteRawTag(194, 1);
        output.WriteString(VoiceNumber);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Eyemovement.Length != 0) {
        // One tag byte plus ComputeStringSize, which counts a varint length prefix and the UTF-8
        // bytes. For example, "abc" gives 1 + (1 + 3) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Eyemovement);
      }
      if (Eyemovement2.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Eyemovement2);
      }
      if (Eyemovementnum != 0) {
        // Varint size grows with the value. Picsize = 300 needs two varint bytes, giving 1 + 2 =
        // 3, while any negative value takes 10, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Eyemovementnum);
      }
      if (Picsize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Picsize);
      }
      if (ReadingSug.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReadingSug);
      }
      if (ReadingMode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReadingMode);
      }
      if (ReadingContent.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ReadingContent);
      }
      if (UnderlinePoints.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UnderlinePoints);
      }
      if (FixationPoints.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FixationPoints);
      }
      if (FixationTime.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FixationTime);
      }
      if (SaccadeDistance.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SaccadeDistance);
      }
      if (SaccadeCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SaccadeCount);
      }
      if (RegressionCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RegressionCount);
      }
      if (PronunciationSituation.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PronunciationSituation);
      }
      if (TotalReadingTime != 0F) {
        // A set float always costs a one-byte tag plus four fixed bytes, 5 in total, whatever its
        // value.
        size += 1 + 4;
      }
      if (TotalWordCount != 0) {
        // Two tag bytes because the field number is 16 or above. TotalWordCount = 50 gives 2 + 1 =
        // 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TotalWordCount);
      }
      if (AvgFixationTimeMs != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AvgFixationTimeMs);
      }
      if (AvgSaccadeShortDistance != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AvgSaccadeShortDistance);
      }
      if (SaccadeRatePercent != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SaccadeRatePercent);
      }
      if (RegressionRatePer50Words != 0F) {
        // Two-byte tag plus four fixed float bytes, so a set RegressionRatePer50Words or
        // ReadingSpeed always adds 6.
        size += 2 + 4;
      }
      if (ReadingSpeed != 0F) {
        size += 2 + 4;
      }
      if (MisreadingCount != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MisreadingCount);
      }
      if (AccuracyPercent != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(AccuracyPercent);
      }
      if (VoiceNumber.Length != 0) {
        // Two tag bytes plus the length prefix and UTF-8 bytes. A 3-character ASCII VoiceNumber
        // gives 2 + 1 + 3 = 6.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(VoiceNumber);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReadingAbilityCheck other) {
      // A null source is a no-op, not an error.
      if (other == null) {
        return;
      }
      // Assigning through the property reruns the null check, but other's strings are never null
      // because its own setters and defaults rule that out.
      if (other.Eyemovement.Length != 0) {
        Eyemovement = other.Eyemovement;
      }
      if (other.Eyemovement2.Length != 0) {
        Eyemovement2 = other.Eyemovement2;
      }
      if (other.Eyemovementnum != 0) {
        Eyemovementnum = other.Eyemovementnum;
      }
      if (other.Picsize != 0) {
        Picsize = other.Picsize;
      }
      if (other.ReadingSug.Length != 0) {
        ReadingSug = other.ReadingSug;
      }
      if (other.ReadingMode != 0) {
        ReadingMode = other.ReadingMode;
      }
      if (other.ReadingContent.Length != 0) {
        ReadingContent = other.ReadingContent;
      }
      if (other.UnderlinePoints.Length != 0) {
        UnderlinePoints = other.UnderlinePoints;
      }
      if (other.FixationPoints.Length != 0) {
        FixationPoints = other.FixationPoints;
      }
      if (other.FixationTime.Length != 0) {
        FixationTime = other.FixationTime;
      }
      if (other.SaccadeDistance.Length != 0) {
        SaccadeDistance = other.SaccadeDistance;
      }
      if (other.SaccadeCount != 0) {
        SaccadeCount = other.SaccadeCount;
      }
      if (other.RegressionCount != 0) {
        RegressionCount = other.RegressionCount;
      }
      if (other.PronunciationSituation.Length != 0) {
        PronunciationSituation = other.PronunciationSituation;
      }
      // A zero float in other counts as unset and leaves this field unchanged, the same as for
      // ints.
      if (other.TotalReadingTime != 0F) {
        TotalReadingTime = other.TotalReadingTime;
      }
      if (other.TotalWordCount != 0) {
        TotalWordCount = other.TotalWordCount;
      }
      if (other.AvgFixationTimeMs != 0) {
        AvgFixationTimeMs = other.AvgFixationTimeMs;
      }
      if (other.AvgSaccadeShortDistance != 0) {
        AvgSaccadeShortDistance = other.AvgSaccadeShortDistance;
      }
      if (other.SaccadeRatePercent != 0) {
        SaccadeRatePercent = other.SaccadeRatePercent;
      }
      if (other.RegressionRatePer50Words != 0F) {
        RegressionRatePer50Words = other.RegressionRatePer50Words;
      }
      if (other.ReadingSpeed != 0F) {
        ReadingSpeed = other.ReadingSpeed;
      }
      if (other.MisreadingCount != 0) {
        MisreadingCount = other.MisreadingCount;
      }
      if (other.AccuracyPercent != 0) {
        AccuracyPercent = other.AccuracyPercent;
      }
      if (other.VoiceNumber.Length != 0) {
        VoiceNumber = other.VoiceNumber;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input (or of the current length-limited section),
      // which ends the loop. Each non-zero tag is the full decoded varint, so field 16 arrives as
      // 128 rather than as its raw first byte.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown field numbers are skipped and discarded. So is a known field sent with an
            // unexpected wire type, because its tag then matches no case, for example field 1 sent
            // as a varint gives tag 8 instead of 10.
            input.SkipLastField();
            break;
          case 10: {
            // Tag 10 is field 1, length-delimited. ReadString decodes UTF-8 and never returns
            // null, so the setter's check passes.
            Eyemovement = input.ReadString();
            break;
          }
          case 18: {
            Eyemovement2 = input.ReadString();
            break;
          }
          case 24: {
            Eyemovementnum = input.ReadInt32();
            break;
          }
          case 32: {
            Picsize = input.ReadInt32();
            break;
          }
          case 42: {
            ReadingSug = input.ReadString();
            break;
          }
          case 48: {
            ReadingMode = input.ReadInt32();
            break;
          }
          case 58: {
            ReadingContent = input.ReadString();
            break;
          }
          case 66: {
            UnderlinePoints = input.ReadString();
            break;
          }
          case 74: {
            FixationPoints = input.ReadString();
            break;
          }
          case 82: {
            FixationTime = input.ReadString();
            break;
          }
          case 90: {
            SaccadeDistance = input.ReadString();
            break;
          }
          case 96: {
            SaccadeCount = input.ReadInt32();
            break;
          }
          case 104: {
            RegressionCount = input.ReadInt32();
            break;
          }
          case 114: {
            PronunciationSituation = input.ReadString();
            break;
          }
          case 125: {
            // Tag 125 is field 15 as a 32-bit fixed value; ReadFloat consumes exactly four bytes.
            TotalReadingTime = input.ReadFloat();
            break;
          }
          case 128: {
            // Tag 128 is field 16 as a varint, matching the two-byte tag written in WriteTo.
            TotalWordCount = input.ReadInt32();
            break;
          }
          case 136: {
            AvgFixationTimeMs = input.ReadInt32();
            break;
          }
          case 144: {
            AvgSaccadeShortDistance = input.ReadInt32();
            break;
          }
          case 152: {
            SaccadeRatePercent = input.ReadInt32();
            break;
          }
          case 165: {
            // Tag 165 is field 20, a fixed 32-bit float, read into RegressionRatePer50Words.
            RegressionRatePer50Words = input.ReadFloat();
            break;
          }
          case 173: {
            ReadingSpeed = input.ReadFloat();
            break;
          }
          case 176: {
            MisreadingCount = input.ReadInt32();
            break;
          }
          case 184: {
            AccuracyPercent = input.ReadInt32();
            break;
          }
          case 194: {
            // Tag 194 is field 24, length-delimited, the last known field. Any later or
            // unrecognised tags fall through to the default branch.
            VoiceNumber = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
