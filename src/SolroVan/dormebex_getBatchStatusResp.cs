/*
 * Holds one batch-status response as a protobuf message with twelve optional fields: unsigned
 * counters, two doubles, two signed 64-bit values, an error string and a BatchType enum. Presence
 * of the eleven non-string fields is tracked by bits in _hasBits0, while the string uses null for
 * absence, and each getter falls back to a static default when its field is unset. Parsing through
 * Parser or MergeFrom(CodedInputStream) reaches InternalMergeFrom, which calls the property
 * setters so every read also marks its field present. Serialising through WriteTo reaches
 * InternalWriteTo, which emits only present fields in field-number order, and CalculateSize has to
 * agree with it byte for byte. Unrecognised tags are kept in _unknownFields, written back out,
 * copied by Clone and combined by MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolroVan {

  #region Messages
  /// <summary>
  /// Implementing IBufferMessage lets the library's span-based readers and writers call
  /// InternalMergeFrom and InternalWriteTo directly instead of going through stream wrappers.
  /// </summary>
  public sealed class dormebex_getBatchStatusResp : pb::IMessage<dormebex_getBatchStatusResp>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory hands the parser a fresh empty instance to fill, so every parsed message starts
    /// with all presence bits clear and no unknown fields.
    /// </summary>
    private static readonly pb::MessageParser<dormebex_getBatchStatusResp> _parser = new pb::MessageParser<dormebex_getBatchStatusResp>(() => new dormebex_getBatchStatusResp());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; Equals, GetHashCode,
    /// CalculateSize and InternalWriteTo all treat null as having no unknown data.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// One presence bit per non-string field: 1 status, 2 numFiles, 4 numFilesCompleted, 8
    /// numBytes, 16 numBytesCompleted, 32 speed, 64 duration, 128 completionTime, 256
    /// transferProgress, 512 creationTime, 1024 type; errorDescription is tracked by null instead,
    /// so only the low 11 bits are used.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<dormebex_getBatchStatusResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 into the message types of the SolroVanReflection descriptor; it has to match this
      // message's position there, because reflection and ToString describe fields through this
      // descriptor.
      get { return global::SolroVan.SolroVanReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface form returns the same static descriptor, so code holding only an
      // IMessage reaches it.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_getBatchStatusResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_getBatchStatusResp(dormebex_getBatchStatusResp other) : this() {
      // Copying the bits along with the backing fields keeps presence identical, so a cleared
      // field whose stale value still sits in its backing field stays unset in the copy.
      _hasBits0 = other._hasBits0;
      status_ = other.status_;
      numFiles_ = other.numFiles_;
      numFilesCompleted_ = other.numFilesCompleted_;
      numBytes_ = other.numBytes_;
      numBytesCompleted_ = other.numBytesCompleted_;
      speed_ = other.speed_;
      duration_ = other.duration_;
      completionTime_ = other.completionTime_;
      transferProgress_ = other.transferProgress_;
      // Strings are immutable, so sharing the reference is enough; a null here keeps
      // errorDescription unset in the copy.
      errorDescription_ = other.errorDescription_;
      creationTime_ = other.creationTime_;
      type_ = other.type_;
      // The copy gets its own unknown-field set through Clone, so later merges into the copy leave
      // the source's set untouched.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_getBatchStatusResp Clone() {
      // Every field is a value type, a string or the cloned unknown-field set, so the copy
      // constructor alone gives an independent message.
      return new dormebex_getBatchStatusResp(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Returned by the Status getter whenever bit 1 is clear; each DefaultValue field below plays
    /// the same role for its property.
    /// </summary>
    private readonly static uint StatusDefaultValue = 0;

    private uint status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Status {
      // The getter never exposes status_ while bit 1 is clear, so after ClearStatus it reads 0
      // even though status_ still holds the old number.
      get { if ((_hasBits0 & 1) != 0) { return status_; } else { return StatusDefaultValue; } }
      set {
        // Any assignment, including 0, sets the bit, so an explicit 0 turns HasStatus true and is
        // written to the wire.
        _hasBits0 |= 1;
        status_ = value;
      }
    }
    /// <summary>Gets whether the "status" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStatus {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "status" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStatus() {
      // Only the bit is cleared; status_ keeps its value but becomes invisible, and
      // InternalWriteTo stops emitting the field.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "numFiles" field.</summary>
    public const int NumFilesFieldNumber = 2;
    private readonly static uint NumFilesDefaultValue = 0;

    private uint numFiles_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint NumFiles {
      // Bit 2 guards this field, and each later field doubles the mask up to 1024 for type.
      get { if ((_hasBits0 & 2) != 0) { return numFiles_; } else { return NumFilesDefaultValue; } }
      set {
        _hasBits0 |= 2;
        numFiles_ = value;
      }
    }
    /// <summary>Gets whether the "numFiles" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNumFiles {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "numFiles" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNumFiles() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "numFilesCompleted" field.</summary>
    public const int NumFilesCompletedFieldNumber = 3;
    private readonly static uint NumFilesCompletedDefaultValue = 0;

    private uint numFilesCompleted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint NumFilesCompleted {
      get { if ((_hasBits0 & 4) != 0) { return numFilesCompleted_; } else { return NumFilesCompletedDefaultValue; } }
      set {
        _hasBits0 |= 4;
        numFilesCompleted_ = value;
      }
    }
    /// <summary>Gets whether the "numFilesCompleted" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNumFilesCompleted {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "numFilesCompleted" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNumFilesCompleted() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "numBytes" field.</summary>
    public const int NumBytesFieldNumber = 4;
    private readonly static ulong NumBytesDefaultValue = 0UL;

    private ulong numBytes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong NumBytes {
      // The ulong fields use the same scheme, so an unset NumBytes reads as 0UL from
      // NumBytesDefaultValue.
      get { if ((_hasBits0 & 8) != 0) { return numBytes_; } else { return NumBytesDefaultValue; } }
      set {
        _hasBits0 |= 8;
        numBytes_ = value;
      }
    }
    /// <summary>Gets whether the "numBytes" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNumBytes {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "numBytes" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNumBytes() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "numBytesCompleted" field.</summary>
    public const int NumBytesCompletedFieldNumber = 5;
    private readonly static ulong NumBytesCompletedDefaultValue = 0UL;

    private ulong numBytesCompleted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong NumBytesCompleted {
      get { if ((_hasBits0 & 16) != 0) { return numBytesCompleted_; } else { return NumBytesCompletedDefaultValue; } }
      set {
        _hasBits0 |= 16;
        numBytesCompleted_ = value;
      }
    }
    /// <summary>Gets whether the "numBytesCompleted" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNumBytesCompleted {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "numBytesCompleted" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNumBytesCompleted() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "speed" field.</summary>
    public const int SpeedFieldNumber = 6;
    private readonly static double SpeedDefaultValue = 0D;

    private double speed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Speed {
      // An explicitly set NaN or 0D still counts as present and is written, since presence comes
      // only from bit 32.
      get { if ((_hasBits0 & 32) != 0) { return speed_; } else { return SpeedDefaultValue; } }
      set {
        _hasBits0 |= 32;
        speed_ = value;
      }
    }
    /// <summary>Gets whether the "speed" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSpeed {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "speed" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSpeed() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "duration" field.</summary>
    public const int DurationFieldNumber = 7;
    private readonly static double DurationDefaultValue = 0D;

    private double duration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Duration {
      get { if ((_hasBits0 & 64) != 0) { return duration_; } else { return DurationDefaultValue; } }
      set {
        _hasBits0 |= 64;
        duration_ = value;
      }
    }
    /// <summary>Gets whether the "duration" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDuration {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "duration" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDuration() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "completionTime" field.</summary>
    public const int CompletionTimeFieldNumber = 8;
    private readonly static long CompletionTimeDefaultValue = 0L;

    private long completionTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long CompletionTime {
      // The field is signed, so negative values are accepted; CalculateSize shows they cost ten
      // bytes on the wire.
      get { if ((_hasBits0 & 128) != 0) { return completionTime_; } else { return CompletionTimeDefaultValue; } }
      set {
        _hasBits0 |= 128;
        completionTime_ = value;
      }
    }
    /// <summary>Gets whether the "completionTime" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCompletionTime {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "completionTime" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCompletionTime() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "transferProgress" field.</summary>
    public const int TransferProgressFieldNumber = 9;
    private readonly static uint TransferProgressDefaultValue = 0;

    private uint transferProgress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint TransferProgress {
      get { if ((_hasBits0 & 256) != 0) { return transferProgress_; } else { return TransferProgressDefaultValue; } }
      set {
        _hasBits0 |= 256;
        transferProgress_ = value;
      }
    }
    /// <summary>Gets whether the "transferProgress" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTransferProgress {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "transferProgress" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTransferProgress() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "errorDescription" field.</summary>
    public const int ErrorDescriptionFieldNumber = 10;
    private readonly static string ErrorDescriptionDefaultValue = "";

    private string errorDescription_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ErrorDescription {
      // Presence is a null test rather than a bit, so a string that was never set or was cleared
      // reads as the empty string from ErrorDescriptionDefaultValue.
      get { return errorDescription_ ?? ErrorDescriptionDefaultValue; }
      set {
        // CheckNotNull throws on null, so ClearErrorDescription is the only way to unset this
        // field; assigning "" marks it present and it is still written.
        errorDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "errorDescription" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasErrorDescription {
      get { return errorDescription_ != null; }
    }
    /// <summary>Clears the value of the "errorDescription" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearErrorDescription() {
      // Setting the reference back to null is what makes HasErrorDescription false and drops the
      // field from output.
      errorDescription_ = null;
    }

    /// <summary>Field number for the "creationTime" field.</summary>
    public const int CreationTimeFieldNumber = 11;
    private readonly static long CreationTimeDefaultValue = 0L;

    private long creationTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long CreationTime {
      get { if ((_hasBits0 & 512) != 0) { return creationTime_; } else { return CreationTimeDefaultValue; } }
      set {
        _hasBits0 |= 512;
        creationTime_ = value;
      }
    }
    /// <summary>Gets whether the "creationTime" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCreationTime {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "creationTime" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCreationTime() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 12;
    /// <summary>
    /// An unset Type reads as BatchType.Download, taken from this field rather than from whatever
    /// type_ holds.
    /// </summary>
    private readonly static global::SolroVan.BatchType TypeDefaultValue = global::SolroVan.BatchType.Download;

    private global::SolroVan.BatchType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SolroVan.BatchType Type {
      get { if ((_hasBits0 & 1024) != 0) { return type_; } else { return TypeDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        type_ = value;
      }
    }
    /// <summary>Gets whether the "type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasType {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearType() {
      // Clearing bit 1024 makes Type fall back to Download and leaves type_ untouched.
      _hasBits0 &= ~1024;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Both null and objects of another type become null through 'as', which the typed overload
      // turns into false.
      return Equals(other as dormebex_getBatchStatusResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(dormebex_getBatchStatusResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison goes through the getters, so an unset field and one set explicitly to its
      // default compare equal; the presence bits are not compared.
      if (Status != other.Status) return false;
      if (NumFiles != other.NumFiles) return false;
      if (NumFilesCompleted != other.NumFilesCompleted) return false;
      if (NumBytes != other.NumBytes) return false;
      if (NumBytesCompleted != other.NumBytesCompleted) return false;
      // Doubles are compared by bit pattern, so NaN equals an identical NaN while 0.0 and -0.0
      // differ, unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Speed, other.Speed)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Duration, other.Duration)) return false;
      if (CompletionTime != other.CompletionTime) return false;
      if (TransferProgress != other.TransferProgress) return false;
      // String == compares values ordinally, and an unset field reads as "", so it matches a field
      // set to "".
      if (ErrorDescription != other.ErrorDescription) return false;
      if (CreationTime != other.CreationTime) return false;
      if (Type != other.Type) return false;
      // Static object.Equals deals with either side being null before calling the unknown-field
      // set's own Equals.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only present fields, so an empty message hashes to 1.
      int hash = 1;
      if (HasStatus) hash ^= Status.GetHashCode();
      if (HasNumFiles) hash ^= NumFiles.GetHashCode();
      if (HasNumFilesCompleted) hash ^= NumFilesCompleted.GetHashCode();
      if (HasNumBytes) hash ^= NumBytes.GetHashCode();
      if (HasNumBytesCompleted) hash ^= NumBytesCompleted.GetHashCode();
      // Uses the same bitwise comparer as Equals, so doubles hash the same way they are compared.
      if (HasSpeed) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Speed);
      if (HasDuration) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Duration);
      if (HasCompletionTime) hash ^= CompletionTime.GetHashCode();
      if (HasTransferProgress) hash ^= TransferProgress.GetHashCode();
      if (HasErrorDescription) hash ^= ErrorDescription.GetHashCode();
      if (HasCreationTime) hash ^= CreationTime.GetHashCode();
      if (HasType) hash ^= Type.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging, with field names taken from the
      // descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the library, which writes the fields through InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Present fields are written in ascending field number, each tag being (field number << 3) |
      // wire type; for example 8 = (1 << 3) | 0, a varint for field 1.
      if (HasStatus) {
        output.WriteRawTag(8);
        output.WriteUInt32(Status);
      }
      if (HasNumFiles) {
        output.WriteRawTag(16);
        output.WriteUInt32(NumFiles);
      }
      if (HasNumFilesCompleted) {
        output.WriteRawTag(24);
        output.WriteUInt32(NumFilesCompleted);
      }
      if (HasNumBytes) {
        output.WriteRawTag(32);
        output.WriteUInt64(NumBytes);
      }
      if (HasNumBytesCompleted) {
        output.WriteRawTag(40);
        output.WriteUInt64(NumBytesCompleted);
      }
      if (HasSpeed) {
        // 49 = (6 << 3) | 1, wire type 1 for a fixed 64-bit value, which WriteDouble fills with
        // the 8 raw bytes of Speed.
        output.WriteRawTag(49);
        output.WriteDouble(Speed);
      }
      if (HasDuration) {
        output.WriteRawTag(57);
        output.WriteDouble(Duration);
      }
      if (HasCompletionTime) {
        output.WriteRawTag(64);
        output.WriteInt64(CompletionTime);
      }
      if (HasTransferProgress) {
        output.WriteRawTag(72);
        output.WriteUInt32(TransferProgress);
      }
      if (HasErrorDescription) {
        // 82 = (10 << 3) | 2, length-delimited, so WriteString emits a varint byte length followed
        // by the UTF-8 bytes.
        output.WriteRawTag(82);
        output.WriteString(ErrorDescription);
      }
      if (HasCreationTime) {
        output.WriteRawTag(88);
        output.WriteInt64(CreationTime);
      }
      if (HasType) {
        output.WriteRawTag(96);
        // 96 = (12 << 3) | 0; the enum is written as the varint of its int value.
        output.WriteEnum((int) Type);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known ones, so data under unrecognised tags
        // survives a read-write round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // The total has to equal what InternalWriteTo writes. Every tag here is at most 96, below
      // 128, so each one fits in a single varint byte, hence the leading 1 in each sum.
      int size = 0;
      if (HasStatus) {
        // Example: Status = 300 needs the two-byte varint 0xAC 0x02, so this adds 1 + 2 = 3; a
        // Status set to 0 still adds 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Status);
      }
      if (HasNumFiles) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NumFiles);
      }
      if (HasNumFilesCompleted) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NumFilesCompleted);
      }
      if (HasNumBytes) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(NumBytes);
      }
      if (HasNumBytesCompleted) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(NumBytesCompleted);
      }
      if (HasSpeed) {
        // A double always takes 8 fixed bytes, so no compute call is needed.
        size += 1 + 8;
      }
      if (HasDuration) {
        size += 1 + 8;
      }
      if (HasCompletionTime) {
        // Int64 varints sign-extend negatives to 64 bits, so any negative CompletionTime costs 10
        // bytes plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CompletionTime);
      }
      if (HasTransferProgress) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TransferProgress);
      }
      if (HasErrorDescription) {
        // ComputeStringSize counts the length prefix plus the UTF-8 byte count; "abc" gives 1 + 3
        // = 4, making 5 with the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorDescription);
      }
      if (HasCreationTime) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreationTime);
      }
      if (HasType) {
        // Enum values are sized as int32 varints, so a negative value takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(dormebex_getBatchStatusResp other) {
      // Merging null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this one, through setters so their bits get set,
      // and an unset field in other never clears one here; merging {NumFiles=5} into {Status=2,
      // NumFiles=1} gives Status=2, NumFiles=5.
      if (other.HasStatus) {
        Status = other.Status;
      }
      if (other.HasNumFiles) {
        NumFiles = other.NumFiles;
      }
      if (other.HasNumFilesCompleted) {
        NumFilesCompleted = other.NumFilesCompleted;
      }
      if (other.HasNumBytes) {
        NumBytes = other.NumBytes;
      }
      if (other.HasNumBytesCompleted) {
        NumBytesCompleted = other.NumBytesCompleted;
      }
      if (other.HasSpeed) {
        Speed = other.Speed;
      }
      if (other.HasDuration) {
        Duration = other.Duration;
      }
      if (other.HasCompletionTime) {
        CompletionTime = other.CompletionTime;
      }
      if (other.HasTransferProgress) {
        TransferProgress = other.TransferProgress;
      }
      if (other.HasErrorDescription) {
        // A present but empty string in other still overwrites a non-empty value here.
        ErrorDescription = other.ErrorDescription;
      }
      if (other.HasCreationTime) {
        CreationTime = other.CreationTime;
      }
      if (other.HasType) {
        Type = other.Type;
      }
      // Unknown fields from other are added to this message's set rather than replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads fields from the stream into this instance, adding to what it already holds rather
      // than resetting it first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; fields may arrive in any
      // order.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number arriving with a different
            // wire type, goes into _unknownFields and is written back out unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Setters are used so each read also sets the presence bit; if a field appears twice,
            // the later value wins.
            Status = input.ReadUInt32();
            break;
          }
          case 16: {
            NumFiles = input.ReadUInt32();
            break;
          }
          case 24: {
            NumFilesCompleted = input.ReadUInt32();
            break;
          }
          case 32: {
            NumBytes = input.ReadUInt64();
            break;
          }
          case 40: {
            NumBytesCompleted = input.ReadUInt64();
            break;
          }
          case 49: {
            // Tag 49 carries a fixed 8-byte double, matching the wire type InternalWriteTo uses
            // for Speed.
            Speed = input.ReadDouble();
            break;
          }
          case 57: {
            Duration = input.ReadDouble();
            break;
          }
          case 64: {
            CompletionTime = input.ReadInt64();
            break;
          }
          case 72: {
            TransferProgress = input.ReadUInt32();
            break;
          }
          case 82: {
            // ReadString decodes the length-prefixed UTF-8 bytes; an empty string still marks the
            // field present.
            ErrorDescription = input.ReadString();
            break;
          }
          case 88: {
            CreationTime = input.ReadInt64();
            break;
          }
          case 96: {
            // The number is cast without a range check, so a value with no named BatchType member
            // is kept as that raw number and written back unchanged.
            Type = (global::SolroVan.BatchType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
