/*
 * Carries a single error-code enum as a protobuf message. CalculateSize and WriteTo produce the
 * binary form. Parser hands a new instance to MergeFrom(CodedInputStream) to rebuild it, and both
 * directions must agree on tag 8 for field 1. A zero error code is never written, so a blank
 * message serializes to zero bytes and decodes back to zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocols {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public sealed class AckBuyItem : pb::IMessage<AckBuyItem> {
  private static readonly pb::MessageParser<AckBuyItem> _parser = new pb::MessageParser<AckBuyItem>(() => new AckBuyItem());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AckBuyItem> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The index must match this message's position in the MiniGameReflection descriptor's message
    // list, or reflection and JSON output describe another type.
    get { return MiniGameReflection.Descriptor.MessageTypes[18]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AckBuyItem() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AckBuyItem(AckBuyItem other) : this() {
    errorCode_ = other.errorCode_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AckBuyItem Clone() {
    return new AckBuyItem(this);
  }

  /// <summary>Field number for the "errorCode" field.</summary>
  public const int errorCodeFieldNumber = 1;
  private global::Protocols.Error errorCode_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Protocols.Error errorCode {
    get { return errorCode_; }
    set {
      errorCode_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AckBuyItem);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AckBuyItem other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (errorCode != other.errorCode) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // A zero error code is skipped so equal messages hash alike and a blank message hashes to 1.
    if (errorCode != 0) hash ^= errorCode.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (errorCode != 0) {
      // Tag 8 is field 1 shifted left three bits with wire type 0 (varint), so error code 3 is
      // written as the bytes 08 03.
      output.WriteRawTag(8);
      output.WriteEnum((int) errorCode);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (errorCode != 0) {
      // The 1 is the tag byte: error code 3 gives 1 + 1 = 2, matching WriteTo's two bytes, and the
      // two must stay in step because output buffers are sized from this.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) errorCode);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AckBuyItem other) {
    if (other == null) {
      return;
    }
    if (other.errorCode != 0) {
      errorCode = other.errorCode;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields are skipped and not kept, so they are lost if this message is written
          // out again.
          input.SkipLastField();
          break;
        case 8: {
          // Cast without a range check, so a number outside the declared Error values is kept as
          // its integer.
          errorCode_ = (global::Protocols.Error) input.ReadEnum();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
