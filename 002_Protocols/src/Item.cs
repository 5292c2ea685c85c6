/*
 * Holds one item record of three fields and converts it to and from the Protocol Buffers wire
 * format. The static Parser creates empty instances, and MergeFrom(CodedInputStream) fills them
 * tag by tag. WriteTo and CalculateSize test the same default conditions field by field, because
 * the size returned has to match the bytes written. A zero type, an empty id and a zero expireTime
 * count as unset: they are not written, not merged and not hashed. Equals and the copy constructor
 * walk the same three fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Protocols {

  /// <summary>物品协议</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Item : pb::IMessage<Item> {
    /// <summary>
    /// The factory lambda gives the parser a fresh, default-valued Item to merge each input into.
    /// </summary>
    private static readonly pb::MessageParser<Item> _parser = new pb::MessageParser<Item>(() => new Item());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<Item> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 selects this message from the file descriptor's message list. It must match the
      // message's position there, or reflection and the JSON text from ToString describe the wrong
      // type.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Item() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Item(Item other) : this() {
      // Plain field copies are enough here: the enum and long are values and strings are
      // immutable, so the clone shares nothing that can change.
      type_ = other.type_;
      id_ = other.id_;
      expireTime_ = other.expireTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Item Clone() {
      return new Item(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int typeFieldNumber = 1;
    private global::Protocols.ItemType type_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Protocols.ItemType type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int idFieldNumber = 2;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string id {
      get { return id_; }
      set {
        // Assigning null throws. An absent id is held as the empty string, which WriteTo and
        // MergeFrom treat as unset.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "expireTime" field.</summary>
    public const int expireTimeFieldNumber = 3;
    private long expireTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long expireTime {
      get { return expireTime_; }
      set {
        expireTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as Item);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(Item other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (type != other.type) return false;
      // String != compares characters ordinally, not references.
      if (id != other.id) return false;
      if (expireTime != other.expireTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued fields add nothing to the hash, which starts at 1. Equal messages still
      // hash equally because Equals compares the same three values.
      if (type != 0) hash ^= type.GetHashCode();
      if (id.Length != 0) hash ^= id.GetHashCode();
      if (expireTime != 0L) hash ^= expireTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is (field 1 << 3) | wire type 0, a varint. Tag 18 is field 2 with wire type 2,
      // length-delimited. Tag 24 is field 3 as a varint. An all-default Item writes zero bytes.
      if (type != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) type);
      }
      if (id.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(id);
      }
      if (expireTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(expireTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (type != 0) {
        // Each tag costs one byte because field numbers up to 15 fit in a single tag byte. For
        // example, id "abc" costs 1 tag + 1 length + 3 = 5 bytes, and a negative expireTime costs
        // 1 + 10, since negative int64 varints take ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) type);
      }
      if (id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(id);
      }
      if (expireTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(expireTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(Item other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this instance, so a merge can set a field but never
      // clear it back to zero or empty.
      if (other.type != 0) {
        type = other.type;
      }
      if (other.id.Length != 0) {
        id = other.id;
      }
      if (other.expireTime != 0L) {
        expireTime = other.expireTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field sent with another wire type, are skipped and
            // dropped, not kept.
            input.SkipLastField();
            break;
          case 8: {
            // A repeated tag overwrites the earlier value, so the last one wins. Any integer read
            // is cast to ItemType, even one with no named member.
            type = (global::Protocols.ItemType) input.ReadEnum();
            break;
          }
          case 18: {
            id = input.ReadString();
            break;
          }
          case 24: {
            expireTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}
