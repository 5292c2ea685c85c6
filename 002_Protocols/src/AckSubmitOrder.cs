/*
 * Carries an error code, an order id string and an order state enum as a protobuf message. WriteTo
 * and CalculateSize emit only non-default fields in field-number order, and
 * MergeFrom(CodedInputStream) reads them back by tag, so a blank message serializes to zero bytes.
 * MergeFrom(AckSubmitOrder) overlays only the other message's non-default fields, so it can never
 * reset a field back to zero or an empty string.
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
public sealed class AckSubmitOrder : pb::IMessage<AckSubmitOrder> {
  private static readonly pb::MessageParser<AckSubmitOrder> _parser = new pb::MessageParser<AckSubmitOrder>(() => new AckSubmitOrder());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AckSubmitOrder> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Must stay equal to this message's position in the MiniGameReflection descriptor's message
    // list.
    get { return MiniGameReflection.Descriptor.MessageTypes[20]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AckSubmitOrder() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AckSubmitOrder(AckSubmitOrder other) : this() {
    // Strings are immutable and the other two fields are enums, so copying them yields a clone
    // that shares nothing mutable.
    errorCode_ = other.errorCode_;
    orderId_ = other.orderId_;
    orderState_ = other.orderState_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AckSubmitOrder Clone() {
    return new AckSubmitOrder(this);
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

  /// <summary>Field number for the "orderId" field.</summary>
  public const int orderIdFieldNumber = 2;
  private string orderId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string orderId {
    get { return orderId_; }
    set {
      // Null throws here, so orderId is never null and the Length checks in hashing, sizing and
      // writing cannot fail.
      orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "orderState" field.</summary>
  public const int orderStateFieldNumber = 3;
  private global::Protocols.OrderState orderState_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Protocols.OrderState orderState {
    get { return orderState_; }
    set {
      orderState_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AckSubmitOrder);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AckSubmitOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (errorCode != other.errorCode) return false;
    // String == compares contents ordinally, not references.
    if (orderId != other.orderId) return false;
    if (orderState != other.orderState) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (errorCode != 0) hash ^= errorCode.GetHashCode();
    // Empty strings and zero enums are skipped so a blank message hashes to 1, consistent with
    // Equals.
    if (orderId.Length != 0) hash ^= orderId.GetHashCode();
    if (orderState != 0) hash ^= orderState.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (errorCode != 0) {
      output.WriteRawTag(8);
      output.WriteEnum((int) errorCode);
    }
    if (orderId.Length != 0) {
      // Tag 18 is field 2 with wire type 2 (length-delimited): a length varint followed by the
      // UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(orderId);
    }
    if (orderState != 0) {
      // Tag 24 is field 3 with wire type 0; the enum travels as its integer value.
      output.WriteRawTag(24);
      output.WriteEnum((int) orderState);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (errorCode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) errorCode);
    }
    if (orderId.Length != 0) {
      // ComputeStringSize includes the length prefix: for orderId "A1" it returns 1 + 2 = 3, so
      // the field adds 4 bytes with its tag.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(orderId);
    }
    if (orderState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) orderState);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AckSubmitOrder other) {
    if (other == null) {
      return;
    }
    if (other.errorCode != 0) {
      errorCode = other.errorCode;
    }
    if (other.orderId.Length != 0) {
      orderId = other.orderId;
    }
    // Zero counts as unset, so an order state of 0 in other leaves the current value in place.
    if (other.orderState != 0) {
      orderState = other.orderState;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields are skipped and discarded rather than preserved.
          input.SkipLastField();
          break;
        case 8: {
          errorCode_ = (global::Protocols.Error) input.ReadEnum();
          break;
        }
        case 18: {
          // Goes through the null-checked setter; if the tag appears twice, the last occurrence in
          // the stream wins.
          orderId = input.ReadString();
          break;
        }
        case 24: {
          orderState_ = (global::Protocols.OrderState) input.ReadEnum();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
