#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolroVan {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class dormebex_GetBatchesResp : pb::IMessage<dormebex_GetBatchesResp>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<dormebex_GetBatchesResp> _parser = new pb::MessageParser<dormebex_GetBatchesResp>(() => new dormebex_GetBatchesResp());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<dormebex_GetBatchesResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SolroVan.SolroVanReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_GetBatchesResp() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_GetBatchesResp(dormebex_GetBatchesResp other) : this() {
      batches_ = other.batches_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_GetBatchesResp Clone() {
      return new dormebex_GetBatchesResp(this);
    }

    /// <summary>Field number for the "batches" field.</summary>
    public const int BatchesFieldNumber = 3;
    private static readonly pb::FieldCodec<global::SolroVan.dormebex_batch_t> _repeated_batches_codec
        = pb::FieldCodec.ForMessage(26, global::SolroVan.dormebex_batch_t.Parser);
    private readonly pbc::RepeatedField<global::SolroVan.dormebex_batch_t> batches_ = new pbc::RepeatedField<global::SolroVan.dormebex_batch_t>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::SolroVan.dormebex_batch_t> Batches {
      get { return batches_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as dormebex_GetBatchesResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(dormebex_GetBatchesResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!batches_.Equals(other.batches_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= batches_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      output.WriteRawMessage(this);
    #else
      batches_.WriteTo(output, _repeated_batches_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      batches_.WriteTo(ref output, _repeated_batches_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += batches_.CalculateSize(_repeated_batches_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(dormebex_GetBatchesResp other) {
      if (other == null) {
        return;
      }
      batches_.Add(other.batches_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      input.ReadRawMessage(this);
    #else
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 26: {
            batches_.AddEntriesFrom(input, _repeated_batches_codec);
            break;
          }
        }
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 26: {
            batches_.AddEntriesFrom(ref input, _repeated_batches_codec);
            break;
          }
        }
      }
    }
    #endif

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class dormebex_createDownloadBatchResp : pb::IMessage<dormebex_createDownloadBatchResp>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<dormebex_createDownloadBatchResp> _parser = new pb::MessageParser<dormebex_createDownloadBatchResp>(() => new dormebex_createDownloadBatchResp());
    private pb::UnknownFieldSet _unknownFields;
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<dormebex_createDownloadBatchResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SolroVan.SolroVanReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_createDownloadBatchResp() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_createDownloadBatchResp(dormebex_createDownloadBatchResp other) : this() {
      _hasBits0 = other._hasBits0;
      batchId_ = other.batchId_;
      assetCount_ = other.assetCount_;
      categories_ = other.categories_.Clone();
      canDownloadNonwatermarked_ = other.canDownloadNonwatermarked_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_createDownloadBatchResp Clone() {
      return new dormebex_createDownloadBatchResp(this);
    }

    /// <summary>Field number for the "batchId" field.</summary>
    public const int BatchIdFieldNumber = 1;
    private readonly static uint BatchIdDefaultValue = 0;

    private uint batchId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint BatchId {
      get { if ((_hasBits0 & 1) != 0) { return batchId_; } else { return BatchIdDefaultValue; } }
      set {
        _hasBits0 |= 1;
        batchId_ = value;
      }
    }
    /// <summary>Gets whether the "batchId" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBatchId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "batchId" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBatchId() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "assetCount" field.</summary>
    public const int AssetCountFieldNumber = 2;
    private readonly static uint AssetCountDefaultValue = 0;

    private uint assetCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint AssetCount {
      get { if ((_hasBits0 & 2) != 0) { return assetCount_; } else { return AssetCountDefaultValue; } }
      set {
        _hasBits0 |= 2;
        assetCount_ = value;
      }
    }
    /// <summary>Gets whether the "assetCount" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAssetCount {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "assetCount" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAssetCount() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "categories" field.</summary>
    public const int CategoriesFieldNumber = 3;
    private static readonly pb::FieldCodec<global::SolroVan.dormebex_category_t> _repeated_categories_codec
        = pb::FieldCodec.ForMessage(26, global::SolroVan.dormebex_category_t.Parser);
    private readonly pbc::RepeatedField<global::SolroVan.dormebex_category_t> categories_ = new pbc::RepeatedField<global::SolroVan.dormebex_category_t>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::SolroVan.dormebex_category_t> Categories {
      get { return categories_; }
    }

    /// <summary>Field number for the "canDownloadNonwatermarked" field.</summary>
    public const int CanDownloadNonwatermarkedFieldNumber = 4;
    private readonly static bool CanDownloadNonwatermarkedDefaultValue = false;

    private bool canDownloadNonwatermarked_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool CanDownloadNonwatermarked {
      get { if ((_hasBits0 & 4) != 0) { return canDownloadNonwatermarked_; } else { return CanDownloadNonwatermarkedDefaultValue; } }
      set {
        _hasBits0 |= 4;
        canDownloadNonwatermarked_ = value;
      }
    }
    /// <summary>Gets whether the "canDownloadNonwatermarked" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCanDownloadNonwatermarked {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "canDownloadNonwatermarked" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCanDownloadNonwatermarked() {
      _hasBits0 &= ~4;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as dormebex_createDownloadBatchResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(dormebex_createDownloadBatchResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BatchId != other.BatchId) return false;
      if (AssetCount != other.AssetCount) return false;
      if(!categories_.Equals(other.categories_)) return false;
      if (CanDownloadNonwatermarked != other.CanDownloadNonwatermarked) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasBatchId) hash ^= BatchId.GetHashCode();
      if (HasAssetCount) hash ^= AssetCount.GetHashCode();
      hash ^= categories_.GetHashCode();
      if (HasCanDownloadNonwatermarked) hash ^= CanDownloadNonwatermarked.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      output.WriteRawMessage(this);
    #else
      if (HasBatchId) {
        output.WriteRawTag(8);
        output.WriteUInt32(BatchId);
      }
      if (HasAssetCount) {
        output.WriteRawTag(16);
        output.WriteUInt32(AssetCount);
      }
      categories_.WriteTo(output, _repeated_categories_codec);
      if (HasCanDownloadNonwatermarked) {
        output.WriteRawTag(32);
        output.WriteBool(CanDownloadNonwatermarked);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasBatchId) {
        output.WriteRawTag(8);
        output.WriteUInt32(BatchId);
      }
      if (HasAssetCount) {
        output.WriteRawTag(16);
        output.WriteUInt32(AssetCount);
      }
      categories_.WriteTo(ref output, _repeated_categories_codec);
      if (HasCanDownloadNonwatermarked) {
        output.WriteRawTag(32);
        output.WriteBool(CanDownloadNonwatermarked);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasBatchId) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BatchId);
      }
      if (HasAssetCount) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AssetCount);
      }
      size += categories_.CalculateSize(_repeated_categories_codec);
      if (HasCanDownloadNonwatermarked) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(dormebex_createDownloadBatchResp other) {
      if (other == null) {
        return;
      }
      if (other.HasBatchId) {
        BatchId = other.BatchId;
      }
      if (other.HasAssetCount) {
        AssetCount = other.AssetCount;
      }
      categories_.Add(other.categories_);
      if (other.HasCanDownloadNonwatermarked) {
        CanDownloadNonwatermarked = other.CanDownloadNonwatermarked;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      input.ReadRawMessage(this);
    #else
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            BatchId = input.ReadUInt32();
            break;
          }
          case 16: {
            AssetCount = input.ReadUInt32();
            break;
          }
          case 26: {
            categories_.AddEntriesFrom(input, _repeated_categories_codec);
            break;
          }
          case 32: {
            CanDownloadNonwatermarked = input.ReadBool();
            break;
          }
        }
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            BatchId = input.ReadUInt32();
            break;
          }
          case 16: {
            AssetCount = input.ReadUInt32();
            break;
          }
          case 26: {
            categories_.AddEntriesFrom(ref input, _repeated_categories_codec);
            break;
          }
          case 32: {
            CanDownloadNonwatermarked = input.ReadBool();
            break;
          }
        }
      }
    }
    #endif

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class dormebex_batch_t : pb::IMessage<dormebex_batch_t>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<dormebex_batch_t> _parser = new pb::MessageParser<dormebex_batch_t>(() => new dormebex_batch_t());
    private pb::UnknownFieldSet _unknownFields;
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<dormebex_batch_t> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SolroVan.SolroVanReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_batch_t() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_batch_t(dormebex_batch_t other) : this() {
      _hasBits0 = other._hasBits0;
      batchId_ = other.batchId_;
      type_ = other.type_;
      status_ = other.status_;
      errorDescription_ = other.errorDescription_;
      categories_ = other.categories_.Clone();
      taskCount_ = other.taskCount_;
      taskActiveCount_ = other.taskActiveCount_;
      taskCompletedCount_ = other.taskCompletedCount_;
      taskErroredCount_ = other.taskErroredCount_;
      creationTime_ = other.creationTime_;
      completionTime_ = other.completionTime_;
      transferProgress_ = other.transferProgress_;
      speed_ = other.speed_;
      duration_ = other.duration_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_batch_t Clone() {
      return new dormebex_batch_t(this);
    }

    /// <summary>Field number for the "batchId" field.</summary>
    public const int BatchIdFieldNumber = 1;
    private readonly static uint BatchIdDefaultValue = 0;

    private uint batchId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint BatchId {
      get { if ((_hasBits0 & 1) != 0) { return batchId_; } else { return BatchIdDefaultValue; } }
      set {
        _hasBits0 |= 1;
        batchId_ = value;
      }
    }
    /// <summary>Gets whether the "batchId" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBatchId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "batchId" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBatchId() {
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private readonly static global::SolroVan.BatchType TypeDefaultValue = global::SolroVan.BatchType.Download;

    private global::SolroVan.BatchType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SolroVan.BatchType Type {
      get { if ((_hasBits0 & 2) != 0) { return type_; } else { return TypeDefaultValue; } }
      set {
        _hasBits0 |= 2;
        type_ = value;
      }
    }
    /// <summary>Gets whether the "type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasType {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearType() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 3;
    private readonly static global::SolroVan.BatchStatus StatusDefaultValue = global::SolroVan.BatchStatus.New;

    private global::SolroVan.BatchStatus status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::SolroVan.BatchStatus Status {
      get { if ((_hasBits0 & 4) != 0) { return status_; } else { return StatusDefaultValue; } }
      set {
        _hasBits0 |= 4;
        status_ = value;
      }
    }
    /// <summary>Gets whether the "status" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStatus {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "status" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStatus() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "errorDescription" field.</summary>
    public const int ErrorDescriptionFieldNumber = 4;
    private readonly static string ErrorDescriptionDefaultValue = "";

    private string errorDescription_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ErrorDescription {
      get { return errorDescription_ ?? ErrorDescriptionDefaultValue; }
      set {
        errorDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "errorDescription" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasErrorDescription {
      get { return errorDescription_ != null; }
    }
    /// <summary>Clears the value of the "errorDescription" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearErrorDescription() {
      errorDescription_ = null;
    }

    /// <summary>Field number for the "categories" field.</summary>
    public const int CategoriesFieldNumber = 5;
    private static readonly pb::FieldCodec<global::SolroVan.dormebex_category_t> _repeated_categories_codec
        = pb::FieldCodec.ForMessage(42, global::SolroVan.dormebex_category_t.Parser);
    private readonly pbc::RepeatedField<global::SolroVan.dormebex_category_t> categories_ = new pbc::RepeatedField<global::SolroVan.dormebex_category_t>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::SolroVan.dormebex_category_t> Categories {
      get { return categories_; }
    }

    /// <summary>Field number for the "taskCount" field.</summary>
    public const int TaskCountFieldNumber = 6;
    private readonly static uint TaskCountDefaultValue = 0;

    private uint taskCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint TaskCount {
      get { if ((_hasBits0 & 8) != 0) { return taskCount_; } else { return TaskCountDefaultValue; } }
      set {
        _hasBits0 |= 8;
        taskCount_ = value;
      }
    }
    /// <summary>Gets whether the "taskCount" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTaskCount {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "taskCount" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTaskCount() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "taskActiveCount" field.</summary>
    public const int TaskActiveCountFieldNumber = 7;
    private readonly static uint TaskActiveCountDefaultValue = 0;

    private uint taskActiveCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint TaskActiveCount {
      get { if ((_hasBits0 & 16) != 0) { return taskActiveCount_; } else { return TaskActiveCountDefaultValue; } }
      set {
        _hasBits0 |= 16;
        taskActiveCount_ = value;
      }
    }
    /// <summary>Gets whether the "taskActiveCount" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTaskActiveCount {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "taskActiveCount" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTaskActiveCount() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "taskCompletedCount" field.</summary>
    public const int TaskCompletedCountFieldNumber = 8;
    private readonly static uint TaskCompletedCountDefaultValue = 0;

    private uint taskCompletedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint TaskCompletedCount {
      get { if ((_hasBits0 & 32) != 0) { return taskCompletedCount_; } else { return TaskCompletedCountDefaultValue; } }
      set {
        _hasBits0 |= 32;
        taskCompletedCount_ = value;
      }
    }
    /// <summary>Gets whether the "taskCompletedCount" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTaskCompletedCount {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "taskCompletedCount" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTaskCompletedCount() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "taskErroredCount" field.</summary>
    public const int TaskErroredCountFieldNumber = 9;
    private readonly static uint TaskErroredCountDefaultValue = 0;

    private uint taskErroredCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint TaskErroredCount {
      get { if ((_hasBits0 & 64) != 0) { return taskErroredCount_; } else { return TaskErroredCountDefaultValue; } }
      set {
        _hasBits0 |= 64;
        taskErroredCount_ = value;
      }
    }
    /// <summary>Gets whether the "taskErroredCount" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTaskErroredCount {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "taskErroredCount" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTaskErroredCount() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "creationTime" field.</summary>
    public const int CreationTimeFieldNumber = 10;
    private readonly static long CreationTimeDefaultValue = 0L;

    private long creationTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long CreationTime {
      get { if ((_hasBits0 & 128) != 0) { return creationTime_; } else { return CreationTimeDefaultValue; } }
      set {
        _hasBits0 |= 128;
        creationTime_ = value;
      }
    }
    /// <summary>Gets whether the "creationTime" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCreationTime {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "creationTime" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCreationTime() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "completionTime" field.</summary>
    public const int CompletionTimeFieldNumber = 11;
    private readonly static long CompletionTimeDefaultValue = 0L;

    private long completionTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long CompletionTime {
      get { if ((_hasBits0 & 256) != 0) { return completionTime_; } else { return CompletionTimeDefaultValue; } }
      set {
        _hasBits0 |= 256;
        completionTime_ = value;
      }
    }
    /// <summary>Gets whether the "completionTime" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCompletionTime {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "completionTime" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCompletionTime() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "transferProgress" field.</summary>
    public const int TransferProgressFieldNumber = 12;
    private readonly static uint TransferProgressDefaultValue = 0;

    private uint transferProgress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint TransferProgress {
      get { if ((_hasBits0 & 512) != 0) { return transferProgress_; } else { return TransferProgressDefaultValue; } }
      set {
        _hasBits0 |= 512;
        transferProgress_ = value;
      }
    }
    /// <summary>Gets whether the "transferProgress" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTransferProgress {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "transferProgress" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTransferProgress() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "speed" field.</summary>
    public const int SpeedFieldNumber = 13;
    private readonly static double SpeedDefaultValue = 0D;

    private double speed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Speed {
      get { if ((_hasBits0 & 1024) != 0) { return speed_; } else { return SpeedDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        speed_ = value;
      }
    }
    /// <summary>Gets whether the "speed" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSpeed {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "speed" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSpeed() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "duration" field.</summary>
    public const int DurationFieldNumber = 14;
    private readonly static double DurationDefaultValue = 0D;

    private double duration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double Duration {
      get { if ((_hasBits0 & 2048) != 0) { return duration_; } else { return DurationDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        duration_ = value;
      }
    }
    /// <summary>Gets whether the "duration" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDuration {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "duration" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDuration() {
      _hasBits0 &= ~2048;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as dormebex_batch_t);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(dormebex_batch_t other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BatchId != other.BatchId) return false;
      if (Type != other.Type) return false;
      if (Status != other.Status) return false;
      if (ErrorDescription != other.ErrorDescription) return false;
      if(!categories_.Equals(other.categories_)) return false;
      if (TaskCount != other.TaskCount) return false;
      if (TaskActiveCount != other.TaskActiveCount) return false;
      if (TaskCompletedCount != other.TaskCompletedCount) return false;
      if (TaskErroredCount != other.TaskErroredCount) return false;
      if (CreationTime != other.CreationTime) return false;
      if (CompletionTime != other.CompletionTime) return false;
      if (TransferProgress != other.TransferProgress) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Speed, other.Speed)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Duration, other.Duration)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasBatchId) hash ^= BatchId.GetHashCode();
      if (HasType) hash ^= Type.GetHashCode();
      if (HasStatus) hash ^= Status.GetHashCode();
      if (HasErrorDescription) hash ^= ErrorDescription.GetHashCode();
      hash ^= categories_.GetHashCode();
      if (HasTaskCount) hash ^= TaskCount.GetHashCode();
      if (HasTaskActiveCount) hash ^= TaskActiveCount.GetHashCode();
      if (HasTaskCompletedCount) hash ^= TaskCompletedCount.GetHashCode();
      if (HasTaskErroredCount) hash ^= TaskErroredCount.GetHashCode();
      if (HasCreationTime) hash ^= CreationTime.GetHashCode();
      if (HasCompletionTime) hash ^= CompletionTime.GetHashCode();
      if (HasTransferProgress) hash ^= TransferProgress.GetHashCode();
      if (HasSpeed) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Speed);
      if (HasDuration) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Duration);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      output.WriteRawMessage(this);
    #else
      if (HasBatchId) {
        output.WriteRawTag(8);
        output.WriteUInt32(BatchId);
      }
      if (HasType) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (HasStatus) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Status);
      }
      if (HasErrorDescription) {
        output.WriteRawTag(34);
        output.WriteString(ErrorDescription);
      }
      categories_.WriteTo(output, _repeated_categories_codec);
      if (HasTaskCount) {
        output.WriteRawTag(48);
        output.WriteUInt32(TaskCount);
      }
      if (HasTaskActiveCount) {
        output.WriteRawTag(56);
        output.WriteUInt32(TaskActiveCount);
      }
      if (HasTaskCompletedCount) {
        output.WriteRawTag(64);
        output.WriteUInt32(TaskCompletedCount);
      }
      if (HasTaskErroredCount) {
        output.WriteRawTag(72);
        output.WriteUInt32(TaskErroredCount);
      }
      if (HasCreationTime) {
        output.WriteRawTag(80);
        output.WriteInt64(CreationTime);
      }
      if (HasCompletionTime) {
        output.WriteRawTag(88);
        output.WriteInt64(CompletionTime);
      }
      if (HasTransferProgress) {
        output.WriteRawTag(96);
        output.WriteUInt32(TransferProgress);
      }
      if (HasSpeed) {
        output.WriteRawTag(105);
        output.WriteDouble(Speed);
      }
      if (HasDuration) {
        output.WriteRawTag(113);
        output.WriteDouble(Duration);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasBatchId) {
        output.WriteRawTag(8);
        output.WriteUInt32(BatchId);
      }
      if (HasType) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Type);
      }
      if (HasStatus) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Status);
      }
      if (HasErrorDescription) {
        output.WriteRawTag(34);
        output.WriteString(ErrorDescription);
      }
      categories_.WriteTo(ref output, _repeated_categories_codec);
      if (HasTaskCount) {
        output.WriteRawTag(48);
        output.WriteUInt32(TaskCount);
      }
      if (HasTaskActiveCount) {
        output.WriteRawTag(56);
        output.WriteUInt32(TaskActiveCount);
      }
      if (HasTaskCompletedCount) {
        output.WriteRawTag(64);
        output.WriteUInt32(TaskCompletedCount);
      }
      if (HasTaskErroredCount) {
        output.WriteRawTag(72);
        output.WriteUInt32(TaskErroredCount);
      }
      if (HasCreationTime) {
        output.WriteRawTag(80);
        output.WriteInt64(CreationTime);
      }
      if (HasCompletionTime) {
        output.WriteRawTag(88);
        output.WriteInt64(CompletionTime);
      }
      if (HasTransferProgress) {
        output.WriteRawTag(96);
        output.WriteUInt32(TransferProgress);
      }
      if (HasSpeed) {
        output.WriteRawTag(105);
        output.WriteDouble(Speed);
      }
      if (HasDuration) {
        output.WriteRawTag(113);
        output.WriteDouble(Duration);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasBatchId) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BatchId);
      }
      if (HasType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (HasStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (HasErrorDescription) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorDescription);
      }
      size += categories_.CalculateSize(_repeated_categories_codec);
      if (HasTaskCount) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TaskCount);
      }
      if (HasTaskActiveCount) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TaskActiveCount);
      }
      if (HasTaskCompletedCount) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TaskCompletedCount);
      }
      if (HasTaskErroredCount) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TaskErroredCount);
      }
      if (HasCreationTime) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreationTime);
      }
      if (HasCompletionTime) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CompletionTime);
      }
      if (HasTransferProgress) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TransferProgress);
      }
      if (HasSpeed) {
        size += 1 + 8;
      }
      if (HasDuration) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(dormebex_batch_t other) {
      if (other == null) {
        return;
      }
      if (other.HasBatchId) {
        BatchId = other.BatchId;
      }
      if (other.HasType) {
        Type = other.Type;
      }
      if (other.HasStatus) {
        Status = other.Status;
      }
      if (other.HasErrorDescription) {
        ErrorDescription = other.ErrorDescription;
      }
      categories_.Add(other.categories_);
      if (other.HasTaskCount) {
        TaskCount = other.TaskCount;
      }
      if (other.HasTaskActiveCount) {
        TaskActiveCount = other.TaskActiveCount;
      }
      if (other.HasTaskCompletedCount) {
        TaskCompletedCount = other.TaskCompletedCount;
      }
      if (other.HasTaskErroredCount) {
        TaskErroredCount = other.TaskErroredCount;
      }
      if (other.HasCreationTime) {
        CreationTime = other.CreationTime;
      }
      if (other.HasCompletionTime) {
        CompletionTime = other.CompletionTime;
      }
      if (other.HasTransferProgress) {
        TransferProgress = other.TransferProgress;
      }
      if (other.HasSpeed) {
        Speed = other.Speed;
      }
      if (other.HasDuration) {
        Duration = other.Duration;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      input.ReadRawMessage(this);
    #else
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            BatchId = input.ReadUInt32();
            break;
          }
          case 16: {
            Type = (global::SolroVan.BatchType) input.ReadEnum();
            break;
          }
          case 24: {
            Status = (global::SolroVan.BatchStatus) input.ReadEnum();
            break;
          }
          case 34: {
            ErrorDescription = input.ReadString();
            break;
          }
          case 42: {
            categories_.AddEntriesFrom(input, _repeated_categories_codec);
            break;
          }
          case 48: {
            TaskCount = input.ReadUInt32();
            break;
          }
          case 56: {
            TaskActiveCount = input.ReadUInt32();
            break;
          }
          case 64: {
            TaskCompletedCount = input.ReadUInt32();
            break;
          }
          case 72: {
            TaskErroredCount = input.ReadUInt32();
            break;
          }
          case 80: {
            CreationTime = input.ReadInt64();
            break;
          }
          case 88: {
            CompletionTime = input.ReadInt64();
            break;
          }
          case 96: {
            TransferProgress = input.ReadUInt32();
            break;
          }
          case 105: {
            Speed = input.ReadDouble();
            break;
          }
          case 113: {
            Duration = input.ReadDouble();
            break;
          }
        }
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            BatchId = input.ReadUInt32();
            break;
          }
          case 16: {
            Type = (global::SolroVan.BatchType) input.ReadEnum();
            break;
          }
          case 24: {
            Status = (global::SolroVan.BatchStatus) input.ReadEnum();
            break;
          }
          case 34: {
            ErrorDescription = input.ReadString();
            break;
          }
          case 42: {
            categories_.AddEntriesFrom(ref input, _repeated_categories_codec);
            break;
          }
          case 48: {
            TaskCount = input.ReadUInt32();
            break;
          }
          case 56: {
            TaskActiveCount = input.ReadUInt32();
            break;
          }
          case 64: {
            TaskCompletedCount = input.ReadUInt32();
            break;
          }
          case 72: {
            TaskErroredCount = input.ReadUInt32();
            break;
          }
          case 80: {
            CreationTime = input.ReadInt64();
            break;
          }
          case 88: {
            CompletionTime = input.ReadInt64();
            break;
          }
          case 96: {
            TransferProgress = input.ReadUInt32();
            break;
          }
          case 105: {
            Speed = input.ReadDouble();
            break;
          }
          case 113: {
            Duration = input.ReadDouble();
            break;
          }
        }
      }
    }
    #endif

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class dormebex_getBatchesResp : pb::IMessage<dormebex_getBatchesResp>
  #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      , pb::IBufferMessage
  #endif
  {
    private static readonly pb::MessageParser<dormebex_getBatchesResp> _parser = new pb::MessageParser<dormebex_getBatchesResp>(() => new dormebex_getBatchesResp());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<dormebex_getBatchesResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SolroVan.SolroVanReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_getBatchesResp() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_getBatchesResp(dormebex_getBatchesResp other) : this() {
      batches_ = other.batches_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public dormebex_getBatchesResp Clone() {
      return new dormebex_getBatchesResp(this);
    }

    /// <summary>Field number for the "batches" field.</summary>
    public const int BatchesFieldNumber = 1;
    private static readonly pb::FieldCodec<global::SolroVan.dormebex_batch_t> _repeated_batches_codec
        = pb::FieldCodec.ForMessage(10, global::SolroVan.dormebex_batch_t.Parser);
    private readonly pbc::RepeatedField<global::SolroVan.dormebex_batch_t> batches_ = new pbc::RepeatedField<global::SolroVan.dormebex_batch_t>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::SolroVan.dormebex_batch_t> Batches {
      get { return batches_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as dormebex_getBatchesResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(dormebex_getBatchesResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!batches_.Equals(other.batches_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= batches_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      output.WriteRawMessage(this);
    #else
      batches_.WriteTo(output, _repeated_batches_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      batches_.WriteTo(ref output, _repeated_batches_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    #endif

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      size += batches_.CalculateSize(_repeated_batches_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(dormebex_getBatchesResp other) {
      if (other == null) {
        return;
      }
      batches_.Add(other.batches_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
      input.ReadRawMessage(this);
    #else
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            batches_.AddEntriesFrom(input, _repeated_batches_codec);
            break;
          }
        }
      }
    #endif
    }

    #if !GOOGLE_PROTOBUF_REFSTRUCT_COMPATIBILITY_MODE
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            batches_.AddEntriesFrom(ref input, _repeated_batches_codec);
            break;
          }
        }
      }
    }
    #endif

  }

  #endregion

}

#endregion Designer generated code
