/*
 * Carries a player id, session token, order id, payment platform, receipt data, failure-reason
 * string and gold amount as a protobuf message. CalculateSize and WriteTo emit the seven fields in
 * field-number order with tags 8 through 56. MergeFrom(CodedInputStream) accepts them in any
 * order, and a later occurrence of a tag overwrites an earlier one. Defaults (0, empty string,
 * enum 0) are never written, so a receiver cannot tell an omitted field from one holding its
 * default. MergeFrom(ReqValidateReceipt) copies only the other message's non-default fields.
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
public sealed class ReqValidateReceipt : pb::IMessage<ReqValidateReceipt> {
  private static readonly pb::MessageParser<ReqValidateReceipt> _parser = new pb::MessageParser<ReqValidateReceipt>(() => new ReqValidateReceipt());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqValidateReceipt> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Must equal this message's position in the MiniGameReflection descriptor's message list, or
    // reflection and diagnostics describe another type.
    get { return MiniGameReflection.Descriptor.MessageTypes[21]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqValidateReceipt() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqValidateReceipt(ReqValidateReceipt other) : this() {
    // All seven fields are value types or immutable strings, so the clone shares nothing mutable
    // with the source.
    playerId_ = other.playerId_;
    sessionToken_ = other.sessionToken_;
    orderId_ = other.orderId_;
    platform_ = other.platform_;
    receiptData_ = other.receiptData_;
    failureReason_ = other.failureReason_;
    gold_ = other.gold_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqValidateReceipt Clone() {
    return new ReqValidateReceipt(this);
  }

  /// <summary>Field number for the "playerId" field.</summary>
  public const int playerIdFieldNumber = 1;
  private long playerId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long playerId {
    get { return playerId_; }
    set {
      playerId_ = value;
    }
  }

  /// <summary>Field number for the "sessionToken" field.</summary>
  public const int sessionTokenFieldNumber = 2;
  private string sessionToken_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string sessionToken {
    get { return sessionToken_; }
    set {
      // Null throws here, so the Length checks in hashing, sizing and writing never see null.
      sessionToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "orderId" field.</summary>
  public const int orderIdFieldNumber = 3;
  private string orderId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string orderId {
    get { return orderId_; }
    set {
      orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "platform" field.</summary>
  public const int platformFieldNumber = 4;
  private global::Protocols.PaymentPlatform platform_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Protocols.PaymentPlatform platform {
    get { return platform_; }
    set {
      platform_ = value;
    }
  }

  /// <summary>Field number for the "receiptData" field.</summary>
  public const int receiptDataFieldNumber = 5;
  private string receiptData_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string receiptData {
    get { return receiptData_; }
    set {
      // Null throws; the encoded size depends on the UTF-8 byte count of the receipt text, not its
      // character count.
      receiptData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "failureReason" field.</summary>
  public const int failureReasonFieldNumber = 6;
  private string failureReason_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string failureReason {
    get { return failureReason_; }
    set {
      // Empty means unset; a non-empty reason is written as field 6 under tag 50.
      failureReason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "gold" field.</summary>
  public const int goldFieldNumber = 7;
  private int gold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int gold {
    get { return gold_; }
    set {
      gold_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ReqValidateReceipt);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ReqValidateReceipt other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (playerId != other.playerId) return false;
    // Compares string contents ordinally; a null cannot reach this point because every string
    // setter rejects it.
    if (sessionToken != other.sessionToken) return false;
    if (orderId != other.orderId) return false;
    if (platform != other.platform) return false;
    if (receiptData != other.receiptData) return false;
    if (failureReason != other.failureReason) return false;
    if (gold != other.gold) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (playerId != 0L) hash ^= playerId.GetHashCode();
    if (sessionToken.Length != 0) hash ^= sessionToken.GetHashCode();
    if (orderId.Length != 0) hash ^= orderId.GetHashCode();
    if (platform != 0) hash ^= platform.GetHashCode();
    if (receiptData.Length != 0) hash ^= receiptData.GetHashCode();
    if (failureReason.Length != 0) hash ^= failureReason.GetHashCode();
    // Zero gold is skipped like every other default, so a blank message hashes to 1.
    if (gold != 0) hash ^= gold.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (playerId != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(playerId);
    }
    if (sessionToken.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(sessionToken);
    }
    if (orderId.Length != 0) {
      // Tag 26 is field 3 with wire type 2; strings are always length-delimited.
      output.WriteRawTag(26);
      output.WriteString(orderId);
    }
    if (platform != 0) {
      output.WriteRawTag(32);
      output.WriteEnum((int) platform);
    }
    if (receiptData.Length != 0) {
      // Tag 42 is field 5 with wire type 2, so a length varint precedes the receipt bytes.
      output.WriteRawTag(42);
      output.WriteString(receiptData);
    }
    if (failureReason.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(failureReason);
    }
    if (gold != 0) {
      output.WriteRawTag(56);
      // WriteInt32 sign-extends negatives, so a gold of -1 takes ten bytes while 100 takes one.
      output.WriteInt32(gold);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (playerId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(playerId);
    }
    if (sessionToken.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(sessionToken);
    }
    if (orderId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(orderId);
    }
    if (platform != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) platform);
    }
    if (receiptData.Length != 0) {
      // For receiptData "abc" this adds 1 + (1 + 3) = 5 bytes: the tag, the length and three
      // characters.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(receiptData);
    }
    if (failureReason.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(failureReason);
    }
    if (gold != 0) {
      // Must mirror WriteTo: gold 100 adds 1 + 1 = 2 bytes, while gold -1 adds 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(gold);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ReqValidateReceipt other) {
    if (other == null) {
      return;
    }
    if (other.playerId != 0L) {
      playerId = other.playerId;
    }
    if (other.sessionToken.Length != 0) {
      sessionToken = other.sessionToken;
    }
    if (other.orderId.Length != 0) {
      orderId = other.orderId;
    }
    if (other.platform != 0) {
      platform = other.platform;
    }
    if (other.receiptData.Length != 0) {
      receiptData = other.receiptData;
    }
    if (other.failureReason.Length != 0) {
      failureReason = other.failureReason;
    }
    if (other.gold != 0) {
      // A gold of 0 in other counts as unset, so merging cannot reset a non-zero gold to 0.
      gold = other.gold;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or at a pushed length limit, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields are skipped and discarded.
          input.SkipLastField();
          break;
        case 8: {
          playerId = input.ReadInt64();
          break;
        }
        case 18: {
          sessionToken = input.ReadString();
          break;
        }
        case 26: {
          orderId = input.ReadString();
          break;
        }
        case 32: {
          // Cast without checking against the declared PaymentPlatform values.
          platform_ = (global::Protocols.PaymentPlatform) input.ReadEnum();
          break;
        }
        case 42: {
          receiptData = input.ReadString();
          break;
        }
        case 50: {
          failureReason = input.ReadString();
          break;
        }
        case 56: {
          // Read as a varint into a 32-bit int, so a ten-byte negative encoding comes back as the
          // original negative value.
          gold = input.ReadInt32();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
