/*
 * Carries a player id, session token, item id, payment platform and restore flag as a protobuf
 * message. Outgoing data passes through CalculateSize and then WriteTo. Incoming bytes go through
 * Parser into MergeFrom(CodedInputStream), which dispatches on wire tags 8, 18, 26, 32 and 40 for
 * fields 1 to 5. Each field is written only when it differs from its default (0, empty string,
 * enum 0, false), so restore false is never sent and reads back as false.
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
public sealed class ReqSubmitOrder : pb::IMessage<ReqSubmitOrder> {
  private static readonly pb::MessageParser<ReqSubmitOrder> _parser = new pb::MessageParser<ReqSubmitOrder>(() => new ReqSubmitOrder());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ReqSubmitOrder> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Position 19 must stay in step with this message's place in the MiniGameReflection
    // descriptor's message list.
    get { return MiniGameReflection.Descriptor.MessageTypes[19]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqSubmitOrder() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqSubmitOrder(ReqSubmitOrder other) : this() {
    // All five fields are value types or immutable strings, so this field-by-field copy leaves the
    // clone independent of the source.
    playerId_ = other.playerId_;
    sessionToken_ = other.sessionToken_;
    itemId_ = other.itemId_;
    platform_ = other.platform_;
    restore_ = other.restore_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqSubmitOrder Clone() {
    return new ReqSubmitOrder(this);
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
      // Null throws; an empty string is accepted and means the field is left off the wire.
      sessionToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "itemId" field.</summary>
  public const int itemIdFieldNumber = 3;
  private string itemId_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string itemId {
    get { return itemId_; }
    set {
      itemId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

  /// <summary>Field number for the "restore" field.</summary>
  public const int restoreFieldNumber = 5;
  private bool restore_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool restore {
    get { return restore_; }
    set {
      restore_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as ReqSubmitOrder);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(ReqSubmitOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (playerId != other.playerId) return false;
    if (sessionToken != other.sessionToken) return false;
    if (itemId != other.itemId) return false;
    if (platform != other.platform) return false;
    if (restore != other.restore) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Default fields are left out so equal messages hash alike and a blank message hashes to 1.
    if (playerId != 0L) hash ^= playerId.GetHashCode();
    if (sessionToken.Length != 0) hash ^= sessionToken.GetHashCode();
    if (itemId.Length != 0) hash ^= itemId.GetHashCode();
    if (platform != 0) hash ^= platform.GetHashCode();
    if (restore != false) hash ^= restore.GetHashCode();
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
      // Int64 is a plain varint: 300 takes two bytes (AC 02), while any negative id takes ten
      // because it is sign-extended.
      output.WriteInt64(playerId);
    }
    if (sessionToken.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(sessionToken);
    }
    if (itemId.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(itemId);
    }
    if (platform != 0) {
      // Tag 32 is field 4 with wire type 0; the enum is written as its integer value.
      output.WriteRawTag(32);
      output.WriteEnum((int) platform);
    }
    if (restore != false) {
      output.WriteRawTag(40);
      // Only reached when restore is true, so the byte after tag 40 is always 01.
      output.WriteBool(restore);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (playerId != 0L) {
      // For playerId 300 this adds 1 + 2 = 3 bytes, matching the tag and two varint bytes WriteTo
      // emits.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(playerId);
    }
    if (sessionToken.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(sessionToken);
    }
    if (itemId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(itemId);
    }
    if (platform != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) platform);
    }
    if (restore != false) {
      // The tag byte plus one byte, because a bool always encodes as a single varint byte.
      size += 1 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(ReqSubmitOrder other) {
    if (other == null) {
      return;
    }
    if (other.playerId != 0L) {
      // Zero, empty and false values in other count as unset, so merging cannot clear any field of
      // this message back to its default.
      playerId = other.playerId;
    }
    if (other.sessionToken.Length != 0) {
      sessionToken = other.sessionToken;
    }
    if (other.itemId.Length != 0) {
      itemId = other.itemId;
    }
    if (other.platform != 0) {
      platform = other.platform;
    }
    if (other.restore != false) {
      restore = other.restore;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Fields this schema does not know are skipped and not kept.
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
          itemId = input.ReadString();
          break;
        }
        case 32: {
          // Stored straight into the backing field without a range check, so an undeclared
          // platform number survives as its integer.
          platform_ = (global::Protocols.PaymentPlatform) input.ReadEnum();
          break;
        }
        case 40: {
          // A sender can write restore false explicitly, and it is read here, even though this
          // class's WriteTo never emits it.
          restore = input.ReadBool();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
