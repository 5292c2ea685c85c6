/*
 * Defines ReqBuyItem, a message of nine fields: a player id, a session token, an item id string,
 * two enums (ItemPackage and ItemType), three int prices and a count. Parser fills an empty
 * instance through MergeFrom(CodedInputStream), and encoding relies on CalculateSize and WriteTo
 * walking the same fields in the same order. A field equal to zero or empty counts as unset, so it
 * is never written, hashed or merged. A price or count of 0 therefore looks the same on the wire
 * as one that was not sent.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocols {

  #region Messages
  public sealed class ReqBuyItem : pb::IMessage<ReqBuyItem>, pb::IMessage
      , global::System.IEquatable<ReqBuyItem>, pb::IDeepCloneable<ReqBuyItem>
  {
    /// <summary>
    /// The factory gives each parse a fresh empty instance.
    /// </summary>
    private static readonly pb::MessageParser<ReqBuyItem> _parser = new pb::MessageParser<ReqBuyItem>(() => new ReqBuyItem());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqBuyItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 17 selects this message's entry in the shared file descriptor.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqBuyItem() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqBuyItem(ReqBuyItem other) : this() {
      // Every field is a number, an enum or an immutable string, so copying them makes Clone a
      // full deep copy.
      playerId_ = other.playerId_;
      sessionToken_ = other.sessionToken_;
      itemId_ = other.itemId_;
      package_ = other.package_;
      type_ = other.type_;
      goldPrice_ = other.goldPrice_;
      diamondPrice_ = other.diamondPrice_;
      currencyPrice_ = other.currencyPrice_;
      count_ = other.count_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqBuyItem Clone() {
      return new ReqBuyItem(this);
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
    /// <summary>
    /// Starts empty, and the setter rejects null, so the Length tests below are always safe.
    /// </summary>
    private string sessionToken_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string sessionToken {
      get { return sessionToken_; }
      set {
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

    /// <summary>Field number for the "package" field.</summary>
    public const int packageFieldNumber = 4;
    /// <summary>
    /// With no initializer the enum starts at its zero value, which the methods below treat as
    /// unset.
    /// </summary>
    private global::Protocols.ItemPackage package_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.ItemPackage package {
      get { return package_; }
      set {
        package_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int typeFieldNumber = 5;
    private global::Protocols.ItemType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.ItemType type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "goldPrice" field.</summary>
    public const int goldPriceFieldNumber = 6;
    /// <summary>
    /// Any int, including a negative one, is stored and sent as given.
    /// </summary>
    private int goldPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int goldPrice {
      get { return goldPrice_; }
      set {
        goldPrice_ = value;
      }
    }

    /// <summary>Field number for the "diamondPrice" field.</summary>
    public const int diamondPriceFieldNumber = 7;
    private int diamondPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int diamondPrice {
      get { return diamondPrice_; }
      set {
        diamondPrice_ = value;
      }
    }

    /// <summary>Field number for the "currencyPrice" field.</summary>
    public const int currencyPriceFieldNumber = 8;
    private int currencyPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int currencyPrice {
      get { return currencyPrice_; }
      set {
        currencyPrice_ = value;
      }
    }

    /// <summary>Field number for the "count" field.</summary>
    public const int countFieldNumber = 9;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any object that is not a ReqBuyItem into null, which the typed Equals
      // rejects.
      return Equals(other as ReqBuyItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReqBuyItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (playerId != other.playerId) return false;
      if (sessionToken != other.sessionToken) return false;
      if (itemId != other.itemId) return false;
      // Enum fields compare by their numeric value.
      if (package != other.package) return false;
      if (type != other.type) return false;
      if (goldPrice != other.goldPrice) return false;
      if (diamondPrice != other.diamondPrice) return false;
      if (currencyPrice != other.currencyPrice) return false;
      if (count != other.count) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starting from 1, each non-default field is XORed in, so equal messages get equal hashes
      // and a default instance hashes to 1.
      if (playerId != 0L) hash ^= playerId.GetHashCode();
      if (sessionToken.Length != 0) hash ^= sessionToken.GetHashCode();
      if (itemId.Length != 0) hash ^= itemId.GetHashCode();
      if (package != 0) hash ^= package.GetHashCode();
      if (type != 0) hash ^= type.GetHashCode();
      if (goldPrice != 0) hash ^= goldPrice.GetHashCode();
      if (diamondPrice != 0) hash ^= diamondPrice.GetHashCode();
      if (currencyPrice != 0) hash ^= currencyPrice.GetHashCode();
      if (count != 0) hash ^= count.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for diagnostics.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (playerId != 0L) {
        // Tag 8 is field 1 as a varint: 1 << 3 | 0 = 8.
        output.WriteRawTag(8);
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
      if (package != 0) {
        // Tags 32 and 40 are fields 4 and 5 as varints, and the enums are written as their integer
        // values.
        output.WriteRawTag(32);
        output.WriteEnum((int) package);
      }
      if (type != 0) {
        output.WriteRawTag(40);
        output.WriteEnum((int) type);
      }
      if (goldPrice != 0) {
        // The prices and count at fields 6 to 9 are varints with tags 48, 56, 64 and 72 (for
        // example 9 << 3 | 0 = 72). WriteInt32 sign-extends negatives, so a price of -1 takes 10
        // bytes.
        output.WriteRawTag(48);
        output.WriteInt32(goldPrice);
      }
      if (diamondPrice != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(diamondPrice);
      }
      if (currencyPrice != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(currencyPrice);
      }
      if (count != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(count);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (playerId != 0L) {
        // Every tag here is below 128, so each tag costs one byte. A playerId of 1000 needs two
        // varint bytes, giving 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(playerId);
      }
      if (sessionToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(sessionToken);
      }
      if (itemId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(itemId);
      }
      if (package != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) package);
      }
      if (type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) type);
      }
      if (goldPrice != 0) {
        // A goldPrice of 150 exceeds 127, so it takes two varint bytes: 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(goldPrice);
      }
      if (diamondPrice != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(diamondPrice);
      }
      if (currencyPrice != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(currencyPrice);
      }
      if (count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(count);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqBuyItem other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Only non-default source fields overwrite, so merging cannot reset a price or count to
      // zero.
      if (other.playerId != 0L) {
        playerId = other.playerId;
      }
      if (other.sessionToken.Length != 0) {
        sessionToken = other.sessionToken;
      }
      if (other.itemId.Length != 0) {
        itemId = other.itemId;
      }
      if (other.package != 0) {
        package = other.package;
      }
      if (other.type != 0) {
        type = other.type;
      }
      if (other.goldPrice != 0) {
        goldPrice = other.goldPrice;
      }
      if (other.diamondPrice != 0) {
        diamondPrice = other.diamondPrice;
      }
      if (other.currencyPrice != 0) {
        currencyPrice = other.currencyPrice;
      }
      if (other.count != 0) {
        count = other.count;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. Each recognised tag overwrites its field, so a
      // repeated field keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so input with extra fields still parses.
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
            // Both enum cases cast the integer read and store it in the backing field, keeping
            // values the enum does not name.
            package_ = (global::Protocols.ItemPackage) input.ReadEnum();
            break;
          }
          case 40: {
            type_ = (global::Protocols.ItemType) input.ReadEnum();
            break;
          }
          case 48: {
            // ReadInt32 reads back the sign-extended varint that WriteInt32 produced.
            goldPrice = input.ReadInt32();
            break;
          }
          case 56: {
            diamondPrice = input.ReadInt32();
            break;
          }
          case 64: {
            currencyPrice = input.ReadInt32();
            break;
          }
          case 72: {
            count = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  #endregion

}

#endregion Designer generated code
