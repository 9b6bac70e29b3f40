/*
 * Two protocol buffer message types are defined here. The first is a request holding four repeated
 * lists of dormebex_company_t, dormebex_group_t, dormebex_project_t and dormebex_asset_t messages.
 * The second is a category record with two strings and five unsigned numbers, each of which tracks
 * whether it has been set. Both types write through WriteTo, which hands off to InternalWriteTo,
 * and read through MergeFrom(CodedInputStream), which hands off to InternalMergeFrom. Their static
 * Parser builds an empty instance and merges the input into it. CalculateSize must count exactly
 * the bytes InternalWriteTo emits, so a change to one field's encoding has to be made in both
 * methods and in the parse switch.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.CodeDom.Compiler;
using sd = global::System.Diagnostics;
using sys = global::System;
namespace SolroVan {

  #region Messages

  /// <summary>
  /// Request message made only of repeated message fields, so it has no presence bits: an empty
  /// list and an absent field are the same thing.
  /// </summary>
  [sd::DebuggerNonUserCodeAttribute]
  [scg::GeneratedCode("protoc", null)]
  public sealed class dormebex_createDownloadBatchReq : pb::IMessage<dormebex_createDownloadBatchReq>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser for this type; its factory creates an empty request that parsing then fills.
    /// </summary>
    private static readonly pb::MessageParser<dormebex_createDownloadBatchReq> _parser = new pb::MessageParser<dormebex_createDownloadBatchReq>(() => new dormebex_createDownloadBatchReq());
    /// <summary>
    /// Holds fields whose tags the parse switch does not recognise, so they survive a read and
    /// write round trip; it stays null until the first such field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public static pb::MessageParser<dormebex_createDownloadBatchReq> Parser { get { return _parser; } }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects this message's entry from the reflection descriptor's message list, so the
      // index must match this type's position there.
      get { return global::SolroVan.SolroVanReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Explicit interface member that returns the same static descriptor, so code holding only an
    /// IMessage still reaches this type's schema.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public dormebex_createDownloadBatchReq() {
    }

    /// <summary>
    /// Copy constructor used by Clone; each list is cloned rather than shared, so adding to or
    /// removing from the copy's lists leaves the original's lists untouched.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public dormebex_createDownloadBatchReq(dormebex_createDownloadBatchReq other) : this() {
      companies_ = other.companies_.Clone();
      groups_ = other.groups_.Clone();
      projects_ = other.projects_.Clone();
      assets_ = other.assets_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public dormebex_createDownloadBatchReq Clone() {
      return new dormebex_createDownloadBatchReq(this);
    }

    /// <summary>Field number for the "companies" field.</summary>
    public const int CompaniesFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 shifted left three bits plus wire type 2, the length-delimited type: 1*8+2
    /// = 10. Each company is written as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::SolroVan.dormebex_company_t> _repeated_companies_codec
        = pb::FieldCodec.ForMessage(10, global::SolroVan.dormebex_company_t.Parser);
    /// <summary>
    /// Readonly list that is never replaced, so callers change contents through Companies rather
    /// than by assigning a new list.
    /// </summary>
    private readonly pbc::RepeatedField<global::SolroVan.dormebex_company_t> companies_ = new pbc::RepeatedField<global::SolroVan.dormebex_company_t>();
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::SolroVan.dormebex_company_t> Companies {
      get { return companies_; }
    }

    /// <summary>Field number for the "groups" field.</summary>
    public const int GroupsFieldNumber = 2;
    /// <summary>
    /// Tag 18 = field 2 * 8 + wire type 2, the same length-delimited encoding as companies.
    /// </summary>
    private static readonly pb::FieldCodec<global::SolroVan.dormebex_group_t> _repeated_groups_codec
        = pb::FieldCodec.ForMessage(18, global::SolroVan.dormebex_group_t.Parser);
    private readonly pbc::RepeatedField<global::SolroVan.dormebex_group_t> groups_ = new pbc::RepeatedField<global::SolroVan.dormebex_group_t>();
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::SolroVan.dormebex_group_t> Groups {
      get { return groups_; }
    }

    /// <summary>Field number for the "projects" field.</summary>
    public const int ProjectsFieldNumber = 3;
    /// <summary>
    /// Tag 26 = 3*8+2 for the projects field.
    /// </summary>
    private static readonly pb::FieldCodec<global::SolroVan.dormebex_project_t> _repeated_projects_codec
        = pb::FieldCodec.ForMessage(26, global::SolroVan.dormebex_project_t.Parser);
    private readonly pbc::RepeatedField<global::SolroVan.dormebex_project_t> projects_ = new pbc::RepeatedField<global::SolroVan.dormebex_project_t>();
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::SolroVan.dormebex_project_t> Projects {
      get { return projects_; }
    }

    /// <summary>Field number for the "assets" field.</summary>
    public const int AssetsFieldNumber = 4;
    /// <summary>
    /// Tag 34 = 4*8+2 for the assets field.
    /// </summary>
    private static readonly pb::FieldCodec<global::SolroVan.dormebex_asset_t> _repeated_assets_codec
        = pb::FieldCodec.ForMessage(34, global::SolroVan.dormebex_asset_t.Parser);
    private readonly pbc::RepeatedField<global::SolroVan.dormebex_asset_t> assets_ = new pbc::RepeatedField<global::SolroVan.dormebex_asset_t>();
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::SolroVan.dormebex_asset_t> Assets {
      get { return assets_; }
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as dormebex_createDownloadBatchReq);
    }

    /// <summary>
    /// Two requests are equal when all four lists match element by element in the same order and
    /// their unknown fields match; order matters, so [a,b] and [b,a] differ.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public bool Equals(dormebex_createDownloadBatchReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares count first and then each element, which in turn uses that
      // message type's own Equals.
      if(!companies_.Equals(other.companies_)) return false;
      if(!groups_.Equals(other.groups_)) return false;
      if(!projects_.Equals(other.projects_)) return false;
      if(!assets_.Equals(other.assets_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Combines the list hashes with XOR starting from 1; equal requests produce equal hashes
    /// because each list hash depends only on its contents.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= companies_.GetHashCode();
      hash ^= groups_.GetHashCode();
      hash ^= projects_.GetHashCode();
      hash ^= assets_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Formats the message as JSON meant for diagnostics, not for reading back.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Public entry point that delegates to InternalWriteTo through the buffer-based writer.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes the fields in field-number order, then appends any preserved unknown fields at the
    /// end; empty lists write nothing.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      companies_.WriteTo(ref output, _repeated_companies_codec);
      groups_.WriteTo(ref output, _repeated_groups_codec);
      projects_.WriteTo(ref output, _repeated_projects_codec);
      assets_.WriteTo(ref output, _repeated_assets_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Sums the encoded size of each list, including one tag byte and one length prefix per
    /// element, plus the unknown fields; it must stay in step with InternalWriteTo.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += companies_.CalculateSize(_repeated_companies_codec);
      size += groups_.CalculateSize(_repeated_groups_codec);
      size += projects_.CalculateSize(_repeated_projects_codec);
      size += assets_.CalculateSize(_repeated_assets_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merging appends the other request's entries to the end of each list rather than replacing
    /// them; merging a request with two companies into one with three leaves five. A null argument
    /// changes nothing.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void MergeFrom(dormebex_createDownloadBatchReq other) {
      if (other == null) {
        return;
      }
      companies_.Add(other.companies_);
      groups_.Add(other.groups_);
      projects_.Add(other.projects_);
      assets_.Add(other.assets_);
      // Combines both sets of unknown fields; the result may stay null when neither side has any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Stream entry point that delegates to InternalMergeFrom, so parsing into a non-empty request
    /// appends to what is already there.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. Each tag is dispatched by its full
    /// value, so a known field number with an unexpected wire type falls to the default branch.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      switch(tag) {
          default:
            // Unrecognised tags are stored instead of being dropped, so a newer schema's fields
            // pass through this type intact.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Parses one length-delimited company and appends it; repeated occurrences of tag 10
            // anywhere in the input keep appending in the order they are read.
            companies_.AddEntriesFrom(ref input, _repeated_companies_codec);
            break;
          }
          case 18: {
            groups_.AddEntriesFrom(ref input, _repeated_groups_codec);
            break;
          }
          case 26: {
            projects_.AddEntriesFrom(ref input, _repeated_projects_codec);
            break;
          }
          case 34: {
            assets_.AddEntriesFrom(ref input, _repeated_assets_codec);
            break;
          }
        }
    }

  }

  /// <summary>
  /// Category record in which every field tracks presence, so an explicitly set zero or empty
  /// string is told apart from a value that was never set.
  /// </summary>
  [sd::DebuggerNonUserCode]
  [scg::GeneratedCode("protoc", null)]
  public sealed class dormebex_category_t : pb::IMessage<dormebex_category_t>, pb::IBufferMessage {
    private static readonly pb::MessageParser<dormebex_category_t> _parser = new pb::MessageParser<dormebex_category_t>(() => new dormebex_category_t());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the five numeric fields: 1 Count, 2 NonwatermarkedSize, 4 WatermarkedSize,
    /// 8 NonwatermarkedCount, 16 WatermarkedCount. The strings use null for "unset" instead.
    /// </summary>
    private int _hasBits0;
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public static pb::MessageParser<dormebex_category_t> Parser { get { return _parser; } }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SolroVan.SolroVanReflection.Descriptor.MessageTypes[1]; }
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public dormebex_category_t() {
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public dormebex_category_t(dormebex_category_t other) : this() {
      // Copying the bit mask together with the backing fields keeps the clone's Has values
      // identical to the source's.
      _hasBits0 = other._hasBits0;
      category_ = other.category_;
      count_ = other.count_;
      group_ = other.group_;
      nonwatermarkedSize_ = other.nonwatermarkedSize_;
      watermarkedSize_ = other.watermarkedSize_;
      nonwatermarkedCount_ = other.nonwatermarkedCount_;
      watermarkedCount_ = other.watermarkedCount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public dormebex_category_t Clone() {
      return new dormebex_category_t(this);
    }

    /// <summary>Field number for the "category" field.</summary>
    public const int CategoryFieldNumber = 1;
    /// <summary>
    /// Value returned by the getter while the field is unset.
    /// </summary>
    private static readonly string CategoryDefaultValue = "";

    private string category_;
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public string Category {
      // An unset category reads as the default value, so callers never see null from the getter.
      get { return category_ ?? CategoryDefaultValue; }
      set {
        // Rejects null with an exception; assigning the empty string marks the field as set,
        // whereas ClearCategory is the way to unset it.
        category_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the category field is set</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public bool HasCategory {
      // Presence is judged by the backing string being non-null, not by its content.
      get { return category_ != null; }
    }
    /// <summary>Clears the value of the category field</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void ClearCategory() {
      // Resetting to null makes HasCategory false, so the field is skipped when writing.
      category_ = null;
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int CountFieldNumber = 2;
    private static readonly uint CountDefaultValue = 0;

    private uint count_;
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public uint Count {
      // Bit 1 guards Count: after ClearCount the stale count_ is still stored but is hidden and
      // read as 0.
      get { if ((_hasBits0 & 1) != 0) { return count_; } else { return CountDefaultValue; } }
      set {
        // Setting any value, including 0, turns the bit on, so an explicit 0 is still written to
        // the wire.
        _hasBits0 |= 1;
        count_ = value;
      }
    }
    /// <summary>Gets whether the "count" field is set</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public bool HasCount {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "count" field</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void ClearCount() {
      // Clears only bit 1 and leaves the other presence bits as they are.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "group" field.</summary>
    public const int GroupFieldNumber = 3;
    private static readonly string GroupDefaultValue = "";

    private string group_;
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public string Group {
      get { return group_ ?? GroupDefaultValue; }
      set {
        group_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the group field is set</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public bool HasGroup {
      get { return group_ != null; }
    }
    /// <summary>Clears the value of the group field</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void ClearGroup() {
      group_ = null;
    }

    /// <summary>Field number for the "nonwatermarkedSize" field.</summary>
    public const int NonwatermarkedSizeFieldNumber = 4;
    private static readonly ulong NonwatermarkedSizeDefaultValue = 0UL;

    private ulong nonwatermarkedSize_;
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public ulong NonwatermarkedSize {
      // Bit 2 guards NonwatermarkedSize, a 64-bit value.
      get { if ((_hasBits0 & 2) != 0) { return nonwatermarkedSize_; } else { return NonwatermarkedSizeDefaultValue; } }
      set {
        _hasBits0 |= 2;
        nonwatermarkedSize_ = value;
      }
    }
    /// <summary>Gets whether the "nonwatermarkedSize" field is set</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public bool HasNonwatermarkedSize {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "nonwatermarkedSize" field</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void ClearNonwatermarkedSize() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "watermarkedSize" field.</summary>
    public const int WatermarkedSizeFieldNumber = 5;
    private static readonly ulong WatermarkedSizeDefaultValue = 0UL;

    private ulong watermarkedSize_;
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public ulong WatermarkedSize {
      // Bit 4 guards WatermarkedSize.
      get { if ((_hasBits0 & 4) != 0) { return watermarkedSize_; } else { return WatermarkedSizeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        watermarkedSize_ = value;
      }
    }
    /// <summary>Gets whether the "watermarkedSize" field is set</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public bool HasWatermarkedSize {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "watermarkedSize" field</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void ClearWatermarkedSize() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "nonwatermarkedCount" field.</summary>
    public const int NonwatermarkedCountFieldNumber = 6;
    private static readonly uint NonwatermarkedCountDefaultValue = 0;

    private uint nonwatermarkedCount_;
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public uint NonwatermarkedCount {
      // Bit 8 guards NonwatermarkedCount.
      get { if ((_hasBits0 & 8) != 0) { return nonwatermarkedCount_; } else { return NonwatermarkedCountDefaultValue; } }
      set {
        _hasBits0 |= 8;
        nonwatermarkedCount_ = value;
      }
    }
    /// <summary>Gets whether the "nonwatermarkedCount" field is set</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public bool HasNonwatermarkedCount {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "nonwatermarkedCount" field</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void ClearNonwatermarkedCount() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "watermarkedCount" field.</summary>
    public const int WatermarkedCountFieldNumber = 7;
    private static readonly uint WatermarkedCountDefaultValue = 0;

    private uint watermarkedCount_;
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public uint WatermarkedCount {
      // Bit 16 guards WatermarkedCount, the highest bit in use out of the five.
      get { if ((_hasBits0 & 16) != 0) { return watermarkedCount_; } else { return WatermarkedCountDefaultValue; } }
      set {
        _hasBits0 |= 16;
        watermarkedCount_ = value;
      }
    }
    /// <summary>Gets whether the "watermarkedCount" field is set</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public bool HasWatermarkedCount {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "watermarkedCount" field</summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void ClearWatermarkedCount() {
      _hasBits0 &= ~16;
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as dormebex_category_t);
    }

    /// <summary>
    /// Compares through the getters, so an unset field and one explicitly set to its default
    /// compare as equal, for example Count unset against Count = 0.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public bool Equals(dormebex_category_t other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Category != other.Category) return false;
      if (Count != other.Count) return false;
      if (Group != other.Group) return false;
      if (NonwatermarkedSize != other.NonwatermarkedSize) return false;
      if (WatermarkedSize != other.WatermarkedSize) return false;
      if (NonwatermarkedCount != other.NonwatermarkedCount) return false;
      if (WatermarkedCount != other.WatermarkedCount) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only fields that are present contribute to the hash; each one is XORed into a seed of 1.
      if (HasCategory) hash ^= Category.GetHashCode();
      if (HasCount) hash ^= Count.GetHashCode();
      if (HasGroup) hash ^= Group.GetHashCode();
      if (HasNonwatermarkedSize) hash ^= NonwatermarkedSize.GetHashCode();
      if (HasWatermarkedSize) hash ^= WatermarkedSize.GetHashCode();
      if (HasNonwatermarkedCount) hash ^= NonwatermarkedCount.GetHashCode();
      if (HasWatermarkedCount) hash ^= WatermarkedCount.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes only the present fields, in field-number order, each with a one-byte tag, then the
    /// unknown fields.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasCategory) {
        // Tag 10 = field 1 * 8 + wire type 2, a length-delimited string.
        output.WriteRawTag(10);
        output.WriteString(Category);
      }
      if (HasCount) {
        // Tag 16 = field 2 * 8 + wire type 0, a varint.
        output.WriteRawTag(16);
        output.WriteUInt32(Count);
      }
      if (HasGroup) {
        output.WriteRawTag(26);
        output.WriteString(Group);
      }
      if (HasNonwatermarkedSize) {
        // Tags 32, 40, 48 and 56 are fields 4 to 7 with wire type 0, so every numeric field is
        // written as a varint.
        output.WriteRawTag(32);
        output.WriteUInt64(NonwatermarkedSize);
      }
      if (HasWatermarkedSize) {
        output.WriteRawTag(40);
        output.WriteUInt64(WatermarkedSize);
      }
      if (HasNonwatermarkedCount) {
        output.WriteRawTag(48);
        output.WriteUInt32(NonwatermarkedCount);
      }
      if (HasWatermarkedCount) {
        output.WriteRawTag(56);
        output.WriteUInt32(WatermarkedCount);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Each present field costs one tag byte plus its encoded value, because every tag here is
    /// below 128 and fits in one varint byte.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasCategory) {
        // ComputeStringSize includes the length prefix, so Category "abc" adds 1 + (1 + 3) = 5
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Category);
      }
      if (HasCount) {
        // Varints carry seven bits per byte, so Count = 300 adds 1 + 2 = 3 bytes while Count = 0
        // adds 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
      }
      if (HasGroup) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Group);
      }
      if (HasNonwatermarkedSize) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(NonwatermarkedSize);
      }
      if (HasWatermarkedSize) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(WatermarkedSize);
      }
      if (HasNonwatermarkedCount) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NonwatermarkedCount);
      }
      if (HasWatermarkedCount) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WatermarkedCount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Each field that is present in the other record overwrites this one's value through its
    /// setter, which also sets presence; fields absent there are left unchanged.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void MergeFrom(dormebex_category_t other) {
      if (other == null) {
        return;
      }
      if (other.HasCategory) {
        Category = other.Category;
      }
      if (other.HasCount) {
        Count = other.Count;
      }
      if (other.HasGroup) {
        Group = other.Group;
      }
      if (other.HasNonwatermarkedSize) {
        NonwatermarkedSize = other.NonwatermarkedSize;
      }
      if (other.HasWatermarkedSize) {
        WatermarkedSize = other.WatermarkedSize;
      }
      if (other.HasNonwatermarkedCount) {
        NonwatermarkedCount = other.NonwatermarkedCount;
      }
      if (other.HasWatermarkedCount) {
        WatermarkedCount = other.WatermarkedCount;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tags follow the same field-times-eight-plus-wire-type scheme used in InternalWriteTo; each
    /// case assigns through the property setter, so presence is recorded as the value is read.
    /// </summary>
    [sd::DebuggerNonUserCode, scg::GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0)
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the same tag appears more than once, the later value replaces the earlier one.
            Category = input.ReadString();
            break;
          }
          case 16: {
            Count = input.ReadUInt32();
            break;
          }
          case 26: {
            Group = input.ReadString();
            break;
          }
          case 32: {
            // ReadUInt64 reads a varint of up to ten bytes into the full unsigned 64-bit range.
            NonwatermarkedSize = input.ReadUInt64();
            break;
          }
          case 40: {
            WatermarkedSize = input.ReadUInt64();
            break;
          }
          case 48: {
            NonwatermarkedCount = input.ReadUInt32();
            break;
          }
          case 56: {
            WatermarkedCount = input.ReadUInt32();
            break;
          }
        }
    }

  }

  #endregion

}

#endregion Designer generated code
