/*
 * Bundles a player's items and levels as two repeated message fields and converts them to and from
 * the Protocol Buffers wire format. Two static codecs pair each list with its tag and with the
 * Item or Level parser. WriteTo, CalculateSize and the stream MergeFrom all go through these
 * codecs, so the codec tags must match the case labels in MergeFrom. Each element is written as
 * its own length-delimited record, and an empty list writes nothing. Merging, from a stream or
 * from another instance, appends elements rather than replacing the lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Protocols {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerDetail : pb::IMessage<PlayerDetail> {
    private static readonly pb::MessageParser<PlayerDetail> _parser = new pb::MessageParser<PlayerDetail>(() => new PlayerDetail());
    /// <summary>
    /// Tag 10 is (1 &lt;&lt; 3) | 2, field 1 length-delimited. Each Item is prefixed by its byte
    /// length and parsed with Item.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocols.Item> _repeated_itemList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocols.Item.Parser);
    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2, field 2 length-delimited, parsed with Level.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocols.Level> _repeated_levelList_codec
        = pb::FieldCodec.ForMessage(18, global::Protocols.Level.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<PlayerDetail> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 must match this message's position in the file descriptor's message list.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerDetail() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerDetail(PlayerDetail other) : this() {
      // RepeatedField.Clone clones each message element, so the copy's Items and Levels are
      // separate objects from the source's.
      itemList_ = other.itemList_.Clone();
      levelList_ = other.levelList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerDetail Clone() {
      return new PlayerDetail(this);
    }

    /// <summary>Field number for the "itemList" field.</summary>
    public const int itemListFieldNumber = 1;
    /// <summary>
    /// The list object is fixed for the instance's lifetime and has no setter. Callers change its
    /// contents through the getter.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocols.Item> itemList_ = new pbc::RepeatedField<global::Protocols.Item>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Protocols.Item> itemList {
      get { return itemList_; }
    }

    /// <summary>Field number for the "levelList" field.</summary>
    public const int levelListFieldNumber = 2;
    private readonly pbc::RepeatedField<global::Protocols.Level> levelList_ = new pbc::RepeatedField<global::Protocols.Level>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Protocols.Level> levelList {
      get { return levelList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as PlayerDetail);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(PlayerDetail other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality is element by element and in order, so the same items in a different order
      // make the messages unequal.
      if(!itemList_.Equals(other.itemList_)) return false;
      if(!levelList_.Equals(other.levelList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= itemList_.GetHashCode();
      hash ^= levelList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      itemList_.WriteTo(output, _repeated_itemList_codec);
      levelList_.WriteTo(output, _repeated_levelList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // Each element adds one tag byte, a length varint and the element's own CalculateSize
      // result. An empty list adds 0.
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      size += levelList_.CalculateSize(_repeated_levelList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(PlayerDetail other) {
      if (other == null) {
        return;
      }
      // Appends other's elements after this instance's own, so merging the same source twice
      // doubles the entries.
      itemList_.Add(other.itemList_);
      levelList_.Add(other.levelList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 record adds one Item. Records for one list may be spread through the
            // input and all accumulate in reading order.
            itemList_.AddEntriesFrom(input, _repeated_itemList_codec);
            break;
          }
          case 18: {
            levelList_.AddEntriesFrom(input, _repeated_levelList_codec);
            break;
          }
        }
      }
    }

  }

}
