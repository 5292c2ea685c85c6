/*
 * Defines two messages. ReqUploadScore carries a player id, a session token, an int score and a
 * 64-bit score time, and AckUploadScore carries an Error code and two int ranks. Each has a Parser
 * that fills an empty instance via MergeFrom(CodedInputStream), and a CalculateSize and WriteTo
 * pair that must walk the same fields in the same order. Zero and empty values count as unset
 * throughout, so they are not written, hashed or merged. A score or rank of 0 therefore looks on
 * the wire exactly like one that was never set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocols {

  #region Messages
  /// <summary>
  /// upload score.
  /// </summary>
  public sealed class ReqUploadScore : pb::IMessage<ReqUploadScore>, pb::IMessage
      , global::System.IEquatable<ReqUploadScore>, pb::IDeepCloneable<ReqUploadScore>
  {
    /// <summary>
    /// Each parse starts from a fresh empty instance made by this factory.
    /// </summary>
    private static readonly pb::MessageParser<ReqUploadScore> _parser = new pb::MessageParser<ReqUploadScore>(() => new ReqUploadScore());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqUploadScore> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 selects this message's entry in the shared file descriptor.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqUploadScore() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqUploadScore(ReqUploadScore other) : this() {
      // All four fields are numbers or an immutable string, so this is a full deep copy for Clone.
      playerId_ = other.playerId_;
      sessionToken_ = other.sessionToken_;
      score_ = other.score_;
      scoreTime_ = other.scoreTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqUploadScore Clone() {
      return new ReqUploadScore(this);
    }

    /// <summary>Field number for the "playerId" field.</summary>
    public const int playerIdFieldNumber = 1;
    private long playerId_;
    /// <summary>
    /// which player.
    /// </summary>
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
    /// <summary>
    /// sessionToken of player.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string sessionToken {
      get { return sessionToken_; }
      set {
        sessionToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int scoreFieldNumber = 3;
    /// <summary>
    /// This is a signed int: a negative score is stored as given and costs 10 bytes on the wire.
    /// </summary>
    private int score_;
    /// <summary>
    /// score.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    /// <summary>Field number for the "scoreTime" field.</summary>
    public const int scoreTimeFieldNumber = 4;
    /// <summary>
    /// 0L means unset, so a scoreTime of zero is never sent.
    /// </summary>
    private long scoreTime_;
    /// <summary>
    /// score time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long scoreTime {
      get { return scoreTime_; }
      set {
        scoreTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReqUploadScore);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReqUploadScore other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one by one, strings by value, and the first mismatch returns false.
      if (playerId != other.playerId) return false;
      if (sessionToken != other.sessionToken) return false;
      if (score != other.score) return false;
      if (scoreTime != other.scoreTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs in only non-default fields, matching Equals, so a default
      // instance hashes to 1.
      if (playerId != 0L) hash ^= playerId.GetHashCode();
      if (sessionToken.Length != 0) hash ^= sessionToken.GetHashCode();
      if (score != 0) hash ^= score.GetHashCode();
      if (scoreTime != 0L) hash ^= scoreTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (playerId != 0L) {
        // Tag 8 is field 1 as a varint: 1 << 3 | 0 = 8. Tag 18 next is field 2, length-delimited
        // (2 << 3 | 2).
        output.WriteRawTag(8);
        output.WriteInt64(playerId);
      }
      if (sessionToken.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(sessionToken);
      }
      if (score != 0) {
        // Tag 24 is field 3 as a varint (3 << 3 | 0), and tag 32 below is field 4 (4 << 3 | 0).
        output.WriteRawTag(24);
        output.WriteInt32(score);
      }
      if (scoreTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(scoreTime);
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
      if (score != 0) {
        // A score of 100 fits in one varint byte, giving 1 + 1 = 2. A score of -1 is sign-extended
        // to 10 bytes, giving 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(score);
      }
      if (scoreTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(scoreTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqUploadScore other) {
      if (other == null) {
        return;
      }
      // Only non-default source fields overwrite, so a merge cannot reset score or scoreTime to
      // zero.
      if (other.playerId != 0L) {
        playerId = other.playerId;
      }
      if (other.sessionToken.Length != 0) {
        sessionToken = other.sessionToken;
      }
      if (other.score != 0) {
        score = other.score;
      }
      if (other.scoreTime != 0L) {
        scoreTime = other.scoreTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until 0; unknown tags are skipped and a field seen twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipping lets input with extra fields still parse.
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
            score = input.ReadInt32();
            break;
          }
          case 32: {
            scoreTime = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// result.
  /// </summary>
  public sealed class AckUploadScore : pb::IMessage<AckUploadScore>, pb::IMessage
      , global::System.IEquatable<AckUploadScore>, pb::IDeepCloneable<AckUploadScore>
  {
    /// <summary>
    /// This factory serves AckUploadScore parses, each of which starts from an empty instance.
    /// </summary>
    private static readonly pb::MessageParser<AckUploadScore> _parser = new pb::MessageParser<AckUploadScore>(() => new AckUploadScore());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AckUploadScore> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 selects this message's entry in the shared file descriptor.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckUploadScore() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckUploadScore(AckUploadScore other) : this() {
      // The enum and int fields copy by value, so this is a full copy for Clone.
      errorCode_ = other.errorCode_;
      globalRank_ = other.globalRank_;
      dailyRank_ = other.dailyRank_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckUploadScore Clone() {
      return new AckUploadScore(this);
    }

    /// <summary>Field number for the "errorCode" field.</summary>
    public const int errorCodeFieldNumber = 1;
    /// <summary>
    /// With no initializer, errorCode starts at the enum's zero value, which counts as unset.
    /// </summary>
    private global::Protocols.Error errorCode_;
    /// <summary>
    /// result code.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.Error errorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    /// <summary>Field number for the "globalRank" field.</summary>
    public const int globalRankFieldNumber = 2;
    /// <summary>
    /// A rank of 0 is not written, so a receiver cannot tell it from a rank that was never set.
    /// </summary>
    private int globalRank_;
    /// <summary>
    /// rank of all player.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int globalRank {
      get { return globalRank_; }
      set {
        globalRank_ = value;
      }
    }

    /// <summary>Field number for the "dailyRank" field.</summary>
    public const int dailyRankFieldNumber = 3;
    private int dailyRank_;
    /// <summary>
    /// rank of daily player.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int dailyRank {
      get { return dailyRank_; }
      set {
        dailyRank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AckUploadScore);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AckUploadScore other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (errorCode != other.errorCode) return false;
      if (globalRank != other.globalRank) return false;
      if (dailyRank != other.dailyRank) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-zero fields enter the XOR, so a default reply hashes to 1.
      if (errorCode != 0) hash ^= errorCode.GetHashCode();
      if (globalRank != 0) hash ^= globalRank.GetHashCode();
      if (dailyRank != 0) hash ^= dailyRank.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (errorCode != 0) {
        // Tags 8, 16 and 24 are fields 1, 2 and 3 as varints, each computed as n << 3 | 0.
        output.WriteRawTag(8);
        output.WriteEnum((int) errorCode);
      }
      if (globalRank != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(globalRank);
      }
      if (dailyRank != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(dailyRank);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (errorCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) errorCode);
      }
      if (globalRank != 0) {
        // A globalRank of 200 takes two varint bytes, giving 1 + 2 = 3, while a dailyRank of 5
        // takes 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(globalRank);
      }
      if (dailyRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(dailyRank);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AckUploadScore other) {
      if (other == null) {
        return;
      }
      // Zero source values are skipped, so a merge keeps the existing ranks and error code unless
      // other sets them.
      if (other.errorCode != 0) {
        errorCode = other.errorCode;
      }
      if (other.globalRank != 0) {
        globalRank = other.globalRank;
      }
      if (other.dailyRank != 0) {
        dailyRank = other.dailyRank;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // This is the same tag loop: 0 ends it, unknown tags are skipped, and later values replace
      // earlier ones.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // The cast stores any integer, including one Error does not name, straight into the
            // backing field.
            errorCode_ = (global::Protocols.Error) input.ReadEnum();
            break;
          }
          case 16: {
            // ReadInt32 reads back the sign-extended varint that WriteInt32 produced, so negative
            // ranks round-trip.
            globalRank = input.ReadInt32();
            break;
          }
          case 24: {
            dailyRank = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
  #endregion

}

#endregion Designer generated code
