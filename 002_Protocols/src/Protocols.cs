/*
 * Defines five protobuf message classes that a client and server can exchange: two request and
 * reply pairs and the TopRankInfo entry that the ranking reply carries as a list. Two requests
 * carry a player id and a session token; the reply types carry an Error value plus a nested
 * PlayerInfo or a list of entries. Each class keeps its fields in private backing fields. It
 * writes them with WriteTo, in field-number order, and sizes them first with CalculateSize. It
 * rebuilds them in MergeFrom(CodedInputStream), a loop over wire tags that the static Parser
 * drives. Values at their defaults (0, empty string, null message, NoError, ScoreGlobal) are
 * skipped by the writer, the size count, the hash and the message merge alike, so an unset field
 * and a default one look the same on the wire.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Protocols {

  /// <summary>
  /// Request with a 64-bit id as field 1, a string as field 2 and a nested PlayerInfo as field 3.
  /// The nested field is a plain reference that stays null until it is assigned or read from input.
  /// </summary>
  public sealed class ReqSyncPlayerInfo : pb::IMessage<ReqSyncPlayerInfo> {
    /// <summary>
    /// One parser is shared by the whole type, and its factory lambda hands each parse a fresh,
    /// empty instance for MergeFrom(CodedInputStream) to fill.
    /// </summary>
    private static readonly pb::MessageParser<ReqSyncPlayerInfo> _parser = new pb::MessageParser<ReqSyncPlayerInfo>(() => new ReqSyncPlayerInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSyncPlayerInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns whatever descriptor sits at position 8 of the MiniGameReflection message list.
      // JsonFormatter and other reflection users take field names from it, so that position has to
      // describe this type.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqSyncPlayerInfo() {
    }

    /// <summary>
    /// Copies the id and the string reference directly, since strings are immutable. It clones the
    /// nested PlayerInfo, so editing the copy's nested message leaves the original untouched, and a
    /// null nested message stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqSyncPlayerInfo(ReqSyncPlayerInfo other) : this() {
      playerId_ = other.playerId_;
      sessionToken_ = other.sessionToken_;
      playerInfo = other.playerInfo_ != null ? other.playerInfo.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqSyncPlayerInfo Clone() {
      return new ReqSyncPlayerInfo(this);
    }

    /// <summary>Field number for the "playerId" field.</summary>
    public const int playerIdFieldNumber = 1;
    /// <summary>
    /// Zero is the unset value: an id of 0 is never written, adds nothing to the hash and cannot
    /// overwrite another id during MergeFrom(ReqSyncPlayerInfo).
    /// </summary>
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
        // CheckNotNull throws ArgumentNullException rather than storing null. Together with the
        // empty-string initializer, this keeps the Length checks elsewhere from ever meeting a
        // null.
        sessionToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "playerInfo" field.</summary>
    public const int playerInfoFieldNumber = 3;
    /// <summary>
    /// Null means absent. The getter returns this same instance, so changes made through it alter
    /// this message directly.
    /// </summary>
    private global::Protocols.PlayerInfo playerInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.PlayerInfo playerInfo {
      get { return playerInfo_; }
      set {
        playerInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for an object of any other type, and the typed overload then
      // returns false.
      return Equals(other as ReqSyncPlayerInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReqSyncPlayerInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (playerId != other.playerId) return false;
      if (sessionToken != other.sessionToken) return false;
      // object.Equals treats two null nested messages as equal and otherwise defers to
      // PlayerInfo's own Equals.
      if (!object.Equals(playerInfo, other.playerInfo)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only fields that differ from their default, so a message with
      // every field unset hashes to 1.
      int hash = 1;
      if (playerId != 0L) hash ^= playerId.GetHashCode();
      if (sessionToken.Length != 0) hash ^= sessionToken.GetHashCode();
      if (playerInfo_ != null) hash ^= playerInfo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for logs and debugging; the binary format written by WriteTo does not
      // depend on it.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each present field is prefixed by a tag byte equal to (field number << 3) | wire type.
      // Here 8 is field 1 as a varint, 18 is field 2 length-delimited and 26 is field 3
      // length-delimited.
      if (playerId != 0L) {
        output.WriteRawTag(8);
        // WriteInt64 uses a plain varint, so an id of 300 takes two bytes while any negative id
        // takes ten.
        output.WriteInt64(playerId);
      }
      if (sessionToken.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(sessionToken);
      }
      if (playerInfo_ != null) {
        output.WriteRawTag(26);
        // WriteMessage puts the nested message's length before its bytes, which lets a reader know
        // where the nested body ends.
        output.WriteMessage(playerInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The presence tests here must match those in WriteTo, or the computed length will disagree
      // with the bytes actually written. Example: id 300 and token "abc" with no playerInfo give
      // (1 + 2) + (1 + 1 + 3) = 8 bytes.
      int size = 0;
      if (playerId != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(playerId);
      }
      if (sessionToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(sessionToken);
      }
      if (playerInfo_ != null) {
        // ComputeMessageSize already includes the nested length prefix, so the added 1 covers only
        // the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(playerInfo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqSyncPlayerInfo other) {
      // A null source is treated as a no-op rather than as an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging in a source whose id is 0 keeps this
      // message's id.
      if (other.playerId != 0L) {
        playerId = other.playerId;
      }
      if (other.sessionToken.Length != 0) {
        sessionToken = other.sessionToken;
      }
      if (other.playerInfo_ != null) {
        // The nested message is merged field by field rather than replaced, after a new PlayerInfo
        // is created when this side has none. Because the backing field gets its own instance, the
        // target never shares the source's nested object.
        if (playerInfo_ == null) {
          playerInfo_ = new global::Protocols.PlayerInfo();
        }
        playerInfo.MergeFrom(other.playerInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. An empty stream therefore
      // yields a message with all defaults.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped so that input carrying extra fields still parses. This
            // includes a known field number arriving with a different wire type, such as tag 10.
            input.SkipLastField();
            break;
          case 8: {
            // When a scalar field appears more than once, the later value wins.
            playerId = input.ReadInt64();
            break;
          }
          case 18: {
            sessionToken = input.ReadString();
            break;
          }
          case 26: {
            // Repeated occurrences of field 3 merge into the same PlayerInfo instead of replacing
            // it.
            if (playerInfo_ == null) {
              playerInfo_ = new global::Protocols.PlayerInfo();
            }
            input.ReadMessage(playerInfo_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Reply holding an Error value as field 1 and an optional PlayerInfo as field 2. Because the
  /// nested message is field 2 here, its tag is 18 rather than the 26 used in ReqSyncPlayerInfo.
  /// </summary>
  public sealed class AckSyncPlayerInfo : pb::IMessage<AckSyncPlayerInfo> {
    private static readonly pb::MessageParser<AckSyncPlayerInfo> _parser = new pb::MessageParser<AckSyncPlayerInfo>(() => new AckSyncPlayerInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AckSyncPlayerInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 9 in the MiniGameReflection message list must be this type's entry.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckSyncPlayerInfo() {
    }

    /// <summary>
    /// errorCode is a value and copies as is. The nested PlayerInfo is cloned, and null stays null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckSyncPlayerInfo(AckSyncPlayerInfo other) : this() {
      errorCode_ = other.errorCode_;
      playerInfo = other.playerInfo_ != null ? other.playerInfo.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckSyncPlayerInfo Clone() {
      return new AckSyncPlayerInfo(this);
    }

    /// <summary>Field number for the "errorCode" field.</summary>
    public const int errorCodeFieldNumber = 1;
    /// <summary>
    /// NoError takes the role of the unset value in the hash, the writer, the size count and the
    /// message merge.
    /// </summary>
    private global::Protocols.Error errorCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.Error errorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    /// <summary>Field number for the "playerInfo" field.</summary>
    public const int playerInfoFieldNumber = 2;
    private global::Protocols.PlayerInfo playerInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.PlayerInfo playerInfo {
      get { return playerInfo_; }
      set {
        playerInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AckSyncPlayerInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AckSyncPlayerInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (errorCode != other.errorCode) return false;
      if (!object.Equals(playerInfo, other.playerInfo)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // NoError is treated as the unset value and is never written. A reply with NoError and
      // no playerInfo is therefore zero bytes long.
      if (errorCode != global::Protocols.Error.NoError) hash ^= errorCode.GetHashCode();
      if (playerInfo_ != null) hash ^= playerInfo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An errorCode of NoError is left off the wire entirely, and the reader's field simply
      // keeps its default.
      if (errorCode != global::Protocols.Error.NoError) {
        output.WriteRawTag(8);
        // The enum is cast to int and written as a varint. A value below 128 fits in one byte, so
        // a set error costs two bytes including its tag.
        output.WriteEnum((int) errorCode);
      }
      if (playerInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(playerInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (errorCode != global::Protocols.Error.NoError) {
        // Uses the same presence test as WriteTo. For example, an errorCode whose int value is 5
        // adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) errorCode);
      }
      if (playerInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(playerInfo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AckSyncPlayerInfo other) {
      if (other == null) {
        return;
      }
      // A NoError source cannot reset an error already stored here; clearing it takes a direct
      // assignment to errorCode.
      if (other.errorCode != global::Protocols.Error.NoError) {
        errorCode = other.errorCode;
      }
      if (other.playerInfo_ != null) {
        if (playerInfo_ == null) {
          playerInfo_ = new global::Protocols.PlayerInfo();
        }
        playerInfo.MergeFrom(other.playerInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The int read from input is cast straight into the backing field. Numbers that match
            // no named Error member are kept rather than rejected.
            errorCode_ = (global::Protocols.Error) input.ReadEnum();
            break;
          }
          case 18: {
            // A missing nested message is created before reading, and a second field-2 record
            // merges into the same instance.
            if (playerInfo_ == null) {
              playerInfo_ = new global::Protocols.PlayerInfo();
            }
            input.ReadMessage(playerInfo_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// One ranking entry with four scalar fields: id and updateTime as 64-bit varints, name as a
  /// string and score as a 32-bit varint. With no nested messages, its copy constructor is a plain
  /// field copy.
  /// </summary>
  public sealed class TopRankInfo : pb::IMessage<TopRankInfo> {
    private static readonly pb::MessageParser<TopRankInfo> _parser = new pb::MessageParser<TopRankInfo>(() => new TopRankInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TopRankInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 10 in the MiniGameReflection message list must be this type's entry.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TopRankInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TopRankInfo(TopRankInfo other) : this() {
      id_ = other.id_;
      name_ = other.name_;
      score_ = other.score_;
      updateTime_ = other.updateTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TopRankInfo Clone() {
      return new TopRankInfo(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int idFieldNumber = 1;
    private long id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int nameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int scoreFieldNumber = 3;
    /// <summary>
    /// score uses int32 encoding, so a negative score is sign-extended and takes ten bytes on the
    /// wire.
    /// </summary>
    private int score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    /// <summary>Field number for the "updateTime" field.</summary>
    public const int updateTimeFieldNumber = 4;
    private long updateTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long updateTime {
      get { return updateTime_; }
      set {
        updateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TopRankInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TopRankInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (id != other.id) return false;
      if (name != other.name) return false;
      if (score != other.score) return false;
      if (updateTime != other.updateTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each field that is 0 or empty is left out, so an entry with every field unset hashes to 1.
      if (id != 0L) hash ^= id.GetHashCode();
      if (name.Length != 0) hash ^= name.GetHashCode();
      if (score != 0) hash ^= score.GetHashCode();
      if (updateTime != 0L) hash ^= updateTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (id != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(id);
      }
      if (name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(name);
      }
      if (score != 0) {
        // Tag 24 is field 3 as a varint, and tag 32 below is field 4 as a varint. A score of 0 is
        // not written and reads back as 0.
        output.WriteRawTag(24);
        output.WriteInt32(score);
      }
      if (updateTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(updateTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: id 7, name "Ann", score 150 and updateTime 0 give (1+1) + (1+1+3) + (1+2) = 10
      // bytes. Here 150 needs two varint bytes, and updateTime adds nothing.
      int size = 0;
      if (id != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(id);
      }
      if (name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(name);
      }
      if (score != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(score);
      }
      if (updateTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(updateTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TopRankInfo other) {
      if (other == null) {
        return;
      }
      // Zero or empty source fields leave this entry untouched, so a merge can change a score but
      // never set it back to 0.
      if (other.id != 0L) {
        id = other.id;
      }
      if (other.name.Length != 0) {
        name = other.name;
      }
      if (other.score != 0) {
        score = other.score;
      }
      if (other.updateTime != 0L) {
        updateTime = other.updateTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Every field read here goes through its property setter, so a string from input also passes
      // the null check.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            id = input.ReadInt64();
            break;
          }
          case 18: {
            name = input.ReadString();
            break;
          }
          case 24: {
            score = input.ReadInt32();
            break;
          }
          case 32: {
            updateTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 请求排行榜
  /// </summary>
  public sealed class ReqGetTopRank : pb::IMessage<ReqGetTopRank> {
    /// <summary>
    /// Holds only scalars, a string and an enum, so its copy needs no deep cloning; this parser
    /// makes one fresh instance per parse.
    /// </summary>
    private static readonly pb::MessageParser<ReqGetTopRank> _parser = new pb::MessageParser<ReqGetTopRank>(() => new ReqGetTopRank());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqGetTopRank> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 11 in the MiniGameReflection message list must be this type's entry.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqGetTopRank() {
    }

    /// <summary>
    /// All three fields are values or immutable strings, so a field-by-field copy is already
    /// independent of the original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqGetTopRank(ReqGetTopRank other) : this() {
      playerId_ = other.playerId_;
      sessionToken_ = other.sessionToken_;
      scoreType_ = other.scoreType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqGetTopRank Clone() {
      return new ReqGetTopRank(this);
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
        sessionToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "scoreType" field.</summary>
    public const int scoreTypeFieldNumber = 3;
    /// <summary>
    /// The enum is stored as given, so any ScoreCycle value can be assigned, including numbers with
    /// no named member.
    /// </summary>
    private global::Protocols.ScoreCycle scoreType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.ScoreCycle scoreType {
      get { return scoreType_; }
      set {
        scoreType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReqGetTopRank);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReqGetTopRank other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (playerId != other.playerId) return false;
      if (sessionToken != other.sessionToken) return false;
      if (scoreType != other.scoreType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (playerId != 0L) hash ^= playerId.GetHashCode();
      if (sessionToken.Length != 0) hash ^= sessionToken.GetHashCode();
      // ScoreGlobal contributes nothing, so a request with scoreType left at ScoreGlobal hashes
      // the same as one where it was never set.
      if (scoreType != global::Protocols.ScoreCycle.ScoreGlobal) hash ^= scoreType.GetHashCode();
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
      // ScoreGlobal counts as unset and is never sent. A request that leaves scoreType
      // untouched reaches the other side as ScoreGlobal.
      if (scoreType != global::Protocols.ScoreCycle.ScoreGlobal) {
        output.WriteRawTag(24);
        // Written under tag 24, which is field 3 as a varint, after the enum is cast to int.
        output.WriteEnum((int) scoreType);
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
      // Uses the same ScoreGlobal test as WriteTo, so the size and the written bytes agree.
      if (scoreType != global::Protocols.ScoreCycle.ScoreGlobal) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) scoreType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqGetTopRank other) {
      if (other == null) {
        return;
      }
      if (other.playerId != 0L) {
        playerId = other.playerId;
      }
      if (other.sessionToken.Length != 0) {
        sessionToken = other.sessionToken;
      }
      // A ScoreGlobal source leaves a previously chosen scoreType in place.
      if (other.scoreType != global::Protocols.ScoreCycle.ScoreGlobal) {
        scoreType = other.scoreType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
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
          case 24: {
            // The value read from input is cast directly into the backing field, so numbers
            // outside the named ScoreCycle members survive parsing.
            scoreType_ = (global::Protocols.ScoreCycle) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 应答排行榜
  /// </summary>
  public sealed class AckGetTopRank : pb::IMessage<AckGetTopRank> {
    /// <summary>
    /// Reply with an Error value, a list of TopRankInfo entries and an int threshold. The list is
    /// the only repeated field among these messages.
    /// </summary>
    private static readonly pb::MessageParser<AckGetTopRank> _parser = new pb::MessageParser<AckGetTopRank>(() => new AckGetTopRank());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AckGetTopRank> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 12 in the MiniGameReflection message list must be this type's entry.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckGetTopRank() {
    }

    /// <summary>
    /// list_.Clone makes a new RepeatedField and clones each TopRankInfo in it, so the copy's
    /// entries can be edited without touching the original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckGetTopRank(AckGetTopRank other) : this() {
      errorCode_ = other.errorCode_;
      list_ = other.list_.Clone();
      thresholdScore_ = other.thresholdScore_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckGetTopRank Clone() {
      return new AckGetTopRank(this);
    }

    /// <summary>Field number for the "errorCode" field.</summary>
    public const int errorCodeFieldNumber = 1;
    private global::Protocols.Error errorCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.Error errorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int listFieldNumber = 2;
    /// <summary>
    /// Codec for the list: tag 18 (field 2, length-delimited) with TopRankInfo.Parser to build each
    /// element. WriteTo, CalculateSize and the stream MergeFrom all share it.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocols.TopRankInfo> _repeated_list_codec
        = pb::FieldCodec.ForMessage(18, global::Protocols.TopRankInfo.Parser);
    /// <summary>
    /// Readonly and never null. The property has no setter, so callers add, remove or clear entries
    /// on this same collection.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocols.TopRankInfo> list_ = new pbc::RepeatedField<global::Protocols.TopRankInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocols.TopRankInfo> list {
      get { return list_; }
    }

    /// <summary>Field number for the "thresholdScore" field.</summary>
    public const int thresholdScoreFieldNumber = 3;
    private int thresholdScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int thresholdScore {
      get { return thresholdScore_; }
      set {
        thresholdScore_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AckGetTopRank);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AckGetTopRank other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (errorCode != other.errorCode) return false;
      // RepeatedField.Equals compares count and elements in order, so the same entries in a
      // different order are not equal.
      if(!list_.Equals(other.list_)) return false;
      if (thresholdScore != other.thresholdScore) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (errorCode != global::Protocols.Error.NoError) hash ^= errorCode.GetHashCode();
      // The list hash is mixed in unconditionally, even when the list is empty.
      hash ^= list_.GetHashCode();
      if (thresholdScore != 0) hash ^= thresholdScore.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (errorCode != global::Protocols.Error.NoError) {
        output.WriteRawTag(8);
        output.WriteEnum((int) errorCode);
      }
      // Each entry goes out as its own tag-18 record with a length prefix, and an empty list
      // writes nothing.
      list_.WriteTo(output, _repeated_list_codec);
      if (thresholdScore != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(thresholdScore);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (errorCode != global::Protocols.Error.NoError) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) errorCode);
      }
      // Example: two entries whose bodies are 10 and 4 bytes add (1+1+10) + (1+1+4) = 18 bytes.
      size += list_.CalculateSize(_repeated_list_codec);
      if (thresholdScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(thresholdScore);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AckGetTopRank other) {
      if (other == null) {
        return;
      }
      if (other.errorCode != global::Protocols.Error.NoError) {
        errorCode = other.errorCode;
      }
      // Entries are appended, not replaced: merging a source with 2 entries into a reply with 3
      // gives 5, and duplicates are kept.
      list_.Add(other.list_);
      if (other.thresholdScore != 0) {
        thresholdScore = other.thresholdScore;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The int read from input is cast straight into the backing field, so unnamed Error
            // numbers are kept.
            errorCode_ = (global::Protocols.Error) input.ReadEnum();
            break;
          }
          case 18: {
            // Each tag-18 record appends one TopRankInfo read with the codec's parser, so the list
            // keeps the order in which entries appear in the input.
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
          case 24: {
            // When the threshold appears more than once, the last value read wins.
            thresholdScore = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
