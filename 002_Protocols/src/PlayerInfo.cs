/*
 * Carries a player's profile of thirteen fields, mixing numbers, a name, flags and lists of the
 * same Item and Level types that PlayerDetail uses, and converts it to and from the Protocol
 * Buffers wire format. Serialization, sizing, merging and equality each walk the fields in
 * field-number order. Adding a field therefore means changing the copy constructor, Equals,
 * GetHashCode, WriteTo, CalculateSize and both MergeFrom overloads together. Scalars at zero,
 * empty or false count as unset: they are not written, not hashed and not copied by a merge. The
 * two lists instead always append, both when merging from another instance and when reading
 * records from a stream.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Protocols {

  /// <summary>玩家信息</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerInfo : pb::IMessage<PlayerInfo> {
    private static readonly pb::MessageParser<PlayerInfo> _parser = new pb::MessageParser<PlayerInfo>(() => new PlayerInfo());
    /// <summary>
    /// Tag 82 is (10 &lt;&lt; 3) | 2, field 10 length-delimited. It must match case 82 in
    /// MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocols.Item> _repeated_itemList_codec
        = pb::FieldCodec.ForMessage(82, global::Protocols.Item.Parser);
    /// <summary>
    /// Tag 90 is (11 &lt;&lt; 3) | 2, field 11 length-delimited, matched by case 90 in MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocols.Level> _repeated_levelList_codec
        = pb::FieldCodec.ForMessage(90, global::Protocols.Level.Parser);
    /// <summary>
    /// Each message gets its own list instances, exposed only through getters. The copy constructor
    /// may still replace them with clones because readonly fields are assignable inside a
    /// constructor.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocols.Item> itemList_ = new pbc::RepeatedField<global::Protocols.Item>();
    private readonly pbc::RepeatedField<global::Protocols.Level> levelList_ = new pbc::RepeatedField<global::Protocols.Level>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<PlayerInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 must match this message's position in the file descriptor's message list.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerInfo(PlayerInfo other) : this() {
      // Numbers, flags and strings copy safely by assignment since strings are immutable. Only the
      // two lists need Clone so the copy does not share elements with the source.
      id_ = other.id_;
      name_ = other.name_;
      joinTime_ = other.joinTime_;
      playTime_ = other.playTime_;
      rateNotice_ = other.rateNotice_;
      shareNotice_ = other.shareNotice_;
      adRemoveNotice_ = other.adRemoveNotice_;
      highestScore_ = other.highestScore_;
      scoreTime_ = other.scoreTime_;
      itemList_ = other.itemList_.Clone();
      levelList_ = other.levelList_.Clone();
      gold_ = other.gold_;
      overrideByServer_ = other.overrideByServer_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerInfo Clone() {
      return new PlayerInfo(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int idFieldNumber = 1;
    private long id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int nameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string name {
      get { return name_; }
      set {
        // Null throws. An empty name is the unset state and is skipped by WriteTo and by
        // MergeFrom(PlayerInfo).
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "joinTime" field.</summary>
    public const int joinTimeFieldNumber = 3;
    private long joinTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long joinTime {
      get { return joinTime_; }
      set {
        joinTime_ = value;
      }
    }

    /// <summary>Field number for the "playTime" field.</summary>
    public const int playTimeFieldNumber = 4;
    private int playTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int playTime {
      get { return playTime_; }
      set {
        playTime_ = value;
      }
    }

    /// <summary>Field number for the "rateNotice" field.</summary>
    public const int rateNoticeFieldNumber = 5;
    /// <summary>
    /// Like the other flags, false is the default and is never written. Only true travels on the
    /// wire, so a reader cannot tell an explicit false from an absent field.
    /// </summary>
    private bool rateNotice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool rateNotice {
      get { return rateNotice_; }
      set {
        rateNotice_ = value;
      }
    }

    /// <summary>Field number for the "shareNotice" field.</summary>
    public const int shareNoticeFieldNumber = 6;
    private bool shareNotice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool shareNotice {
      get { return shareNotice_; }
      set {
        shareNotice_ = value;
      }
    }

    /// <summary>Field number for the "adRemoveNotice" field.</summary>
    public const int adRemoveNoticeFieldNumber = 7;
    private bool adRemoveNotice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool adRemoveNotice {
      get { return adRemoveNotice_; }
      set {
        adRemoveNotice_ = value;
      }
    }

    /// <summary>Field number for the "highestScore" field.</summary>
    public const int highestScoreFieldNumber = 8;
    private int highestScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int highestScore {
      get { return highestScore_; }
      set {
        highestScore_ = value;
      }
    }

    /// <summary>Field number for the "scoreTime" field.</summary>
    public const int scoreTimeFieldNumber = 9;
    private long scoreTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long scoreTime {
      get { return scoreTime_; }
      set {
        scoreTime_ = value;
      }
    }

    /// <summary>Field number for the "itemList" field.</summary>
    public const int itemListFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Protocols.Item> itemList {
      get { return itemList_; }
    }

    /// <summary>Field number for the "levelList" field.</summary>
    public const int levelListFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Protocols.Level> levelList {
      get { return levelList_; }
    }

    /// <summary>Field number for the "gold" field.</summary>
    public const int goldFieldNumber = 12;
    private int gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>Field number for the "overrideByServer" field.</summary>
    public const int overrideByServerFieldNumber = 13;
    private bool overrideByServer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool overrideByServer {
      get { return overrideByServer_; }
      set {
        overrideByServer_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as PlayerInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(PlayerInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Scalars compare by value and name compares ordinally; the lists are compared at their
      // field-number position.
      if (id != other.id) return false;
      if (name != other.name) return false;
      if (joinTime != other.joinTime) return false;
      if (playTime != other.playTime) return false;
      if (rateNotice != other.rateNotice) return false;
      if (shareNotice != other.shareNotice) return false;
      if (adRemoveNotice != other.adRemoveNotice) return false;
      if (highestScore != other.highestScore) return false;
      if (scoreTime != other.scoreTime) return false;
      // Lists compare element by element and in order.
      if(!itemList_.Equals(other.itemList_)) return false;
      if(!levelList_.Equals(other.levelList_)) return false;
      if (gold != other.gold) return false;
      if (overrideByServer != other.overrideByServer) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs in only non-default scalars. The lists are always mixed in,
      // matching Equals, which always compares them.
      if (id != 0L) hash ^= id.GetHashCode();
      if (name.Length != 0) hash ^= name.GetHashCode();
      if (joinTime != 0L) hash ^= joinTime.GetHashCode();
      if (playTime != 0) hash ^= playTime.GetHashCode();
      if (rateNotice != false) hash ^= rateNotice.GetHashCode();
      if (shareNotice != false) hash ^= shareNotice.GetHashCode();
      if (adRemoveNotice != false) hash ^= adRemoveNotice.GetHashCode();
      if (highestScore != 0) hash ^= highestScore.GetHashCode();
      if (scoreTime != 0L) hash ^= scoreTime.GetHashCode();
      hash ^= itemList_.GetHashCode();
      hash ^= levelList_.GetHashCode();
      if (gold != 0) hash ^= gold.GetHashCode();
      if (overrideByServer != false) hash ^= overrideByServer.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags for fields 1 to 9 are (field << 3) | wire type. Tags 8, 24, 32, 40, 48, 56, 64 and 72
      // are varints, and 18 is the length-delimited name.
      if (id != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(id);
      }
      if (name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(name);
      }
      if (joinTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(joinTime);
      }
      if (playTime != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(playTime);
      }
      // A true bool is written as a one-byte varint after its tag.
      if (rateNotice != false) {
        output.WriteRawTag(40);
        output.WriteBool(rateNotice);
      }
      if (shareNotice != false) {
        output.WriteRawTag(48);
        output.WriteBool(shareNotice);
      }
      if (adRemoveNotice != false) {
        output.WriteRawTag(56);
        output.WriteBool(adRemoveNotice);
      }
      if (highestScore != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(highestScore);
      }
      if (scoreTime != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(scoreTime);
      }
      // The lists are written between scoreTime and gold so fields leave in number order. Each
      // element is its own record tagged 82 or 90, and an empty list writes nothing.
      itemList_.WriteTo(output, _repeated_itemList_codec);
      levelList_.WriteTo(output, _repeated_levelList_codec);
      if (gold != 0) {
        // 96 is (12 << 3) | 0 and 104 is (13 << 3) | 0, both varints.
        output.WriteRawTag(96);
        output.WriteInt32(gold);
      }
      if (overrideByServer != false) {
        output.WriteRawTag(104);
        output.WriteBool(overrideByServer);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Example: with id 5, name "Al", rateNotice true and all else default, id costs 1 + 1, name
      // 1 + 1 + 2 and rateNotice 1 + 1, for a total of 8 bytes.
      int size = 0;
      if (id != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(id);
      }
      if (name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(name);
      }
      if (joinTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(joinTime);
      }
      if (playTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(playTime);
      }
      if (rateNotice != false) {
        // A true bool always takes one tag byte plus one value byte, so no size call is needed.
        size += 1 + 1;
      }
      if (shareNotice != false) {
        size += 1 + 1;
      }
      if (adRemoveNotice != false) {
        size += 1 + 1;
      }
      if (highestScore != 0) {
        // highestScore, playTime and gold are int32 varints, so a negative value costs 10 bytes
        // after its tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(highestScore);
      }
      if (scoreTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(scoreTime);
      }
      size += itemList_.CalculateSize(_repeated_itemList_codec);
      size += levelList_.CalculateSize(_repeated_levelList_codec);
      if (gold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(gold);
      }
      if (overrideByServer != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(PlayerInfo other) {
      if (other == null) {
        return;
      }
      // Only non-default scalars overwrite. For example, this.gold 50 merged with other.gold 0
      // stays 50, and a true flag here cannot be turned false by merging.
      if (other.id != 0L) {
        id = other.id;
      }
      if (other.name.Length != 0) {
        name = other.name;
      }
      if (other.joinTime != 0L) {
        joinTime = other.joinTime;
      }
      if (other.playTime != 0) {
        playTime = other.playTime;
      }
      if (other.rateNotice != false) {
        rateNotice = other.rateNotice;
      }
      if (other.shareNotice != false) {
        shareNotice = other.shareNotice;
      }
      if (other.adRemoveNotice != false) {
        adRemoveNotice = other.adRemoveNotice;
      }
      if (other.highestScore != 0) {
        highestScore = other.highestScore;
      }
      if (other.scoreTime != 0L) {
        scoreTime = other.scoreTime;
      }
      // Lists append instead of replacing, so merging into a profile that already has items keeps
      // both sets, duplicates included.
      itemList_.Add(other.itemList_);
      levelList_.Add(other.levelList_);
      if (other.gold != 0) {
        gold = other.gold;
      }
      if (other.overrideByServer != false) {
        overrideByServer = other.overrideByServer;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0 at the end of the input or the current length limit.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags, or known fields sent with another wire type, are skipped and
            // lost.
            input.SkipLastField();
            break;
          case 8: {
            // A scalar tag seen twice keeps the later value.
            id = input.ReadInt64();
            break;
          }
          case 18: {
            name = input.ReadString();
            break;
          }
          case 24: {
            joinTime = input.ReadInt64();
            break;
          }
          case 32: {
            playTime = input.ReadInt32();
            break;
          }
          case 40: {
            rateNotice = input.ReadBool();
            break;
          }
          case 48: {
            shareNotice = input.ReadBool();
            break;
          }
          case 56: {
            adRemoveNotice = input.ReadBool();
            break;
          }
          case 64: {
            highestScore = input.ReadInt32();
            break;
          }
          case 72: {
            scoreTime = input.ReadInt64();
            break;
          }
          case 82: {
            // Each record appends one Item; records for the same list need not be adjacent in the
            // input.
            itemList_.AddEntriesFrom(input, _repeated_itemList_codec);
            break;
          }
          case 90: {
            levelList_.AddEntriesFrom(input, _repeated_levelList_codec);
            break;
          }
          case 96: {
            gold = input.ReadInt32();
            break;
          }
          case 104: {
            overrideByServer = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}
