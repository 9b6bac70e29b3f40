/*
 * Defines two protocol buffer message classes on Google.Protobuf: a response carrying five
 * repeated lists of project, asset, company, group and breadcrumb messages, and a request carrying
 * one optional asset id string. Both classes follow the same flow. The static Parser creates an
 * empty instance, and InternalMergeFrom fills it tag by tag. WriteTo hands the instance to
 * InternalWriteTo, and CalculateSize must count exactly the bytes that method writes. Tags not
 * recognized on read are kept in _unknownFields and written back after the known fields, and each
 * class finds its descriptor by position in the shared MileTraReflection descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MileTra {

#region Messages
/// <summary>
/// Response holding five independent lists; a list that is absent on the wire is empty rather than
/// null, since every backing list is created at construction and marked readonly.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class dormebex_getProjectsAndAssetsResp : pb::IMessage<dormebex_getProjectsAndAssetsResp>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory gives each parse a fresh empty message, so lists from one parse
  /// never leak into another.
  /// </summary>
  private static readonly pb::MessageParser<dormebex_getProjectsAndAssetsResp> _parser = new pb::MessageParser<dormebex_getProjectsAndAssetsResp>(() => new dormebex_getProjectsAndAssetsResp());
  /// <summary>
  /// Holds fields read with tags this class does not handle; it stays null until the first such
  /// field arrives, which is why each use below checks for null or passes it to a helper that
  /// accepts it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<dormebex_getProjectsAndAssetsResp> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the descriptor by its position in the MileTraReflection message list, so this index
    // must stay in step with that list's order; the request class below uses the next position.
    get { return global::MileTra.MileTraReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public dormebex_getProjectsAndAssetsResp() {
  }

  /// <summary>
  /// Copy constructor behind Clone: each list is cloned, and RepeatedField.Clone deep-clones
  /// message elements, so editing items in the copy leaves the original untouched.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public dormebex_getProjectsAndAssetsResp(dormebex_getProjectsAndAssetsResp other) : this() {
    projects_ = other.projects_.Clone();
    assets_ = other.assets_.Clone();
    companies_ = other.companies_.Clone();
    groups_ = other.groups_.Clone();
    breadcrumbs_ = other.breadcrumbs_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public dormebex_getProjectsAndAssetsResp Clone() {
    return new dormebex_getProjectsAndAssetsResp(this);
  }

  /// <summary>Field number for the "projects" field.</summary>
  public const int ProjectsFieldNumber = 1;
  /// <summary>
  /// Codec tag 10 is field number 1 shifted left by three, with wire type 2 (length-delimited) in
  /// the low bits: 1 &lt;&lt; 3 | 2 = 10. The same rule gives 18, 26, 34 and 42 for fields 2 to 5,
  /// and these values must match the case labels in InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::MileTra.dormebex_project_t> _repeated_projects_codec
      = pb::FieldCodec.ForMessage(10, global::MileTra.dormebex_project_t.Parser);
  /// <summary>
  /// Readonly and exposed only through a getter, so callers can add, remove or edit items but can
  /// never replace the list or set it to null.
  /// </summary>
  private readonly pbc::RepeatedField<global::MileTra.dormebex_project_t> projects_ = new pbc::RepeatedField<global::MileTra.dormebex_project_t>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::MileTra.dormebex_project_t> Projects {
    get { return projects_; }
  }

  /// <summary>Field number for the "assets" field.</summary>
  public const int AssetsFieldNumber = 2;
  private static readonly pb::FieldCodec<global::MileTra.dormebex_asset_t> _repeated_assets_codec
      = pb::FieldCodec.ForMessage(18, global::MileTra.dormebex_asset_t.Parser);
  private readonly pbc::RepeatedField<global::MileTra.dormebex_asset_t> assets_ = new pbc::RepeatedField<global::MileTra.dormebex_asset_t>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::MileTra.dormebex_asset_t> Assets {
    get { return assets_; }
  }

  /// <summary>Field number for the "companies" field.</summary>
  public const int CompaniesFieldNumber = 3;
  private static readonly pb::FieldCodec<global::MileTra.dormebex_company_t> _repeated_companies_codec
      = pb::FieldCodec.ForMessage(26, global::MileTra.dormebex_company_t.Parser);
  private readonly pbc::RepeatedField<global::MileTra.dormebex_company_t> companies_ = new pbc::RepeatedField<global::MileTra.dormebex_company_t>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::MileTra.dormebex_company_t> Companies {
    get { return companies_; }
  }

  /// <summary>Field number for the "groups" field.</summary>
  public const int GroupsFieldNumber = 4;
  private static readonly pb::FieldCodec<global::MileTra.dormebex_group_t> _repeated_groups_codec
      = pb::FieldCodec.ForMessage(34, global::MileTra.dormebex_group_t.Parser);
  private readonly pbc::RepeatedField<global::MileTra.dormebex_group_t> groups_ = new pbc::RepeatedField<global::MileTra.dormebex_group_t>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::MileTra.dormebex_group_t> Groups {
    get { return groups_; }
  }

  /// <summary>Field number for the "breadcrumbs" field.</summary>
  public const int BreadcrumbsFieldNumber = 5;
  private static readonly pb::FieldCodec<global::MileTra.dormebex_breadcrumb_t> _repeated_breadcrumbs_codec
      = pb::FieldCodec.ForMessage(42, global::MileTra.dormebex_breadcrumb_t.Parser);
  private readonly pbc::RepeatedField<global::MileTra.dormebex_breadcrumb_t> breadcrumbs_ = new pbc::RepeatedField<global::MileTra.dormebex_breadcrumb_t>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::MileTra.dormebex_breadcrumb_t> Breadcrumbs {
    get { return breadcrumbs_; }
  }

  /// <summary>
  /// The as cast yields null for any object of another type, and the typed overload turns that null
  /// into false.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as dormebex_getProjectsAndAssetsResp);
  }

  /// <summary>
  /// Two responses are equal when every list holds equal elements in the same order and the
  /// unknown-field sets match; the static Equals call treats two null sets as equal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(dormebex_getProjectsAndAssetsResp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!projects_.Equals(other.projects_)) return false;
    if(!assets_.Equals(other.assets_)) return false;
    if(!companies_.Equals(other.companies_)) return false;
    if(!groups_.Equals(other.groups_)) return false;
    if(!breadcrumbs_.Equals(other.breadcrumbs_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in each list's hash; the unknown-field hash is added only when that set
  /// exists, in line with Equals treating two null sets alike.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= projects_.GetHashCode();
    hash ^= assets_.GetHashCode();
    hash ^= companies_.GetHashCode();
    hash ^= groups_.GetHashCode();
    hash ^= breadcrumbs_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Produces the JSON form of the message for logs and debugging, not for wire exchange.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Entry point for CodedOutputStream callers; WriteRawMessage routes to InternalWriteTo through
  /// IBufferMessage, so the per-field logic lives only there.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes the lists in field-number order, each element preceded by its codec tag, and then
  /// replays the unknown fields. Unknown fields read between known ones therefore move to the end
  /// after a round trip, and an empty list writes nothing.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    projects_.WriteTo(ref output, _repeated_projects_codec);
    assets_.WriteTo(ref output, _repeated_assets_codec);
    companies_.WriteTo(ref output, _repeated_companies_codec);
    groups_.WriteTo(ref output, _repeated_groups_codec);
    breadcrumbs_.WriteTo(ref output, _repeated_breadcrumbs_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must add up to exactly the bytes InternalWriteTo produces, because the library relies on this
  /// count for length prefixes when this message is nested in another. Each list's size covers the
  /// tag, the length and the body of every element.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    size += projects_.CalculateSize(_repeated_projects_codec);
    size += assets_.CalculateSize(_repeated_assets_codec);
    size += companies_.CalculateSize(_repeated_companies_codec);
    size += groups_.CalculateSize(_repeated_groups_codec);
    size += breadcrumbs_.CalculateSize(_repeated_breadcrumbs_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Appends the other message's items after the existing ones in each list instead of replacing
  /// them, so merging a response with three assets into one with two leaves five. A null argument
  /// is ignored.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(dormebex_getProjectsAndAssetsResp other) {
    if (other == null) {
      return;
    }
    projects_.Add(other.projects_);
    assets_.Add(other.assets_);
    companies_.Add(other.companies_);
    groups_.Add(other.groups_);
    breadcrumbs_.Add(other.breadcrumbs_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Routes through ReadRawMessage to InternalMergeFrom, so parsing into an existing instance
  /// appends to its lists in the same way MergeFrom does.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input. Each of tags 10 to 42 adds one
  /// element to its list, so repeated occurrences accumulate in arrival order, even when
  /// interleaved. Any other tag, including a known field number with another wire type, is stored
  /// in _unknownFields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          projects_.AddEntriesFrom(ref input, _repeated_projects_codec);
          break;
        }
        case 18: {
          assets_.AddEntriesFrom(ref input, _repeated_assets_codec);
          break;
        }
        case 26: {
          companies_.AddEntriesFrom(ref input, _repeated_companies_codec);
          break;
        }
        case 34: {
          groups_.AddEntriesFrom(ref input, _repeated_groups_codec);
          break;
        }
        case 42: {
          breadcrumbs_.AddEntriesFrom(ref input, _repeated_breadcrumbs_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Request carrying one optional asset id; presence is tracked by whether assetId_ is null, not by
/// comparing the value with the default.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class dormebex_downloadAssetThumbnailReq : pb::IMessage<dormebex_downloadAssetThumbnailReq>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<dormebex_downloadAssetThumbnailReq> _parser = new pb::MessageParser<dormebex_downloadAssetThumbnailReq>(() => new dormebex_downloadAssetThumbnailReq());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<dormebex_downloadAssetThumbnailReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::MileTra.MileTraReflection.Descriptor.MessageTypes[11]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public dormebex_downloadAssetThumbnailReq() {
  }

  /// <summary>
  /// Copies the id reference directly, which is enough because strings are immutable; the
  /// unknown-field set is cloned so the two messages do not share it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public dormebex_downloadAssetThumbnailReq(dormebex_downloadAssetThumbnailReq other) : this() {
    assetId_ = other.assetId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public dormebex_downloadAssetThumbnailReq Clone() {
    return new dormebex_downloadAssetThumbnailReq(this);
  }

  /// <summary>Field number for the "assetId" field.</summary>
  public const int AssetIdFieldNumber = 1;
  /// <summary>
  /// Returned by the getter while the field is unset, so reading AssetId never yields null.
  /// </summary>
  private readonly static string AssetIdDefaultValue = "";

  private string assetId_;
  /// <summary>
  /// A read alone cannot tell an unset id from one set to AssetIdDefaultValue, so use HasAssetId
  /// for that. The setter passes the value through CheckNotNull, which throws ArgumentNullException
  /// for null, so ClearAssetId is the only way back to unset.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string AssetId {
    get { return assetId_ ?? AssetIdDefaultValue; }
    set {
      assetId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "assetId" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool HasAssetId {
    get { return assetId_ != null; }
  }
  /// <summary>Clears the value of the "assetId" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void ClearAssetId() {
    // Returns the field to unset, so HasAssetId becomes false and InternalWriteTo skips the field.
    assetId_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as dormebex_downloadAssetThumbnailReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(dormebex_downloadAssetThumbnailReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getter, so an unset id and an id set to the default compare equal here
    // even though HasAssetId differs between them.
    if (AssetId != other.AssetId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Adds the id's hash only when the id is set, so an unset id leaves the hash at its starting
    // value apart from unknown fields.
    if (HasAssetId) hash ^= AssetId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes the id only when it is set, as raw tag 10 (field 1, length-delimited) followed by the
  /// length and the UTF-8 bytes; a set value equal to the default is still written.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasAssetId) {
      output.WriteRawTag(10);
      output.WriteString(AssetId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Mirrors InternalWriteTo: one byte for tag 10 plus ComputeStringSize, which counts the length
  /// prefix and the UTF-8 bytes. For "abc" that gives 1 + (1 + 3) = 5 bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (HasAssetId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AssetId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overwrites the id only when the other message has it set, so merging a message with an unset
  /// id keeps the current one, and with successive merges the last set id wins.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(dormebex_downloadAssetThumbnailReq other) {
    if (other == null) {
      return;
    }
    if (other.HasAssetId) {
      AssetId = other.AssetId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until 0. When tag 10 appears more than once, each read overwrites the previous
  /// value through the setter, so the last id on the wire is kept; other tags go to _unknownFields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          AssetId = input.ReadString();
          break;
        }
      }
    }
  }
}

#endregion Messages

}

#endregion Designer generated code
