/*
 * Defines ReqSetName, a message with a 64-bit player id, a session token and a name string at
 * fields 1 to 3. Parser fills an empty instance through MergeFrom(CodedInputStream), and
 * CalculateSize and WriteTo must cover the same fields in the same order. A zero id or an empty
 * string counts as unset and is neither written, hashed nor merged.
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
  /// rename.
  /// </summary>
  public sealed class ReqSetName : pb::IMessage<ReqSetName>, pb::IMessage
      , global::System.IEquatable<ReqSetName>, pb::IDeepCloneable<ReqSetName>
  {
    /// <summary>
    /// Each parse starts from a fresh empty instance made by this factory.
    /// </summary>
    private static readonly pb::MessageParser<ReqSetName> _parser = new pb::MessageParser<ReqSetName>(() => new ReqSetName());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSetName> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 13 selects this message's entry in the shared file descriptor.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqSetName() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqSetName(ReqSetName other) : this() {
      // The long and the two immutable strings make this field copy a complete deep copy for
      // Clone.
      playerId_ = other.playerId_;
      sessionToken_ = other.sessionToken_;
      name_ = other.name_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqSetName Clone() {
      return new ReqSetName(this);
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

    /// <summary>Field number for the "name" field.</summary>
    public const int nameFieldNumber = 3;
    private string name_ = "";
    /// <summary>
    /// ui editable name ,maybe used for ranklist.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string name {
      get { return name_; }
      set {
        // CheckNotNull throws on null, so name is never null and name.Length below cannot fail.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReqSetName);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReqSetName other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in order, strings by value, and the first difference returns false.
      if (playerId != other.playerId) return false;
      if (sessionToken != other.sessionToken) return false;
      if (name != other.name) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs in only non-default fields, so a default instance hashes to
      // 1.
      if (playerId != 0L) hash ^= playerId.GetHashCode();
      if (sessionToken.Length != 0) hash ^= sessionToken.GetHashCode();
      if (name.Length != 0) hash ^= name.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (playerId != 0L) {
        // Tag 8 is field 1 as a varint (1 << 3 | 0); tags 18 and 26 below are fields 2 and 3,
        // length-delimited.
        output.WriteRawTag(8);
        output.WriteInt64(playerId);
      }
      if (sessionToken.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(sessionToken);
      }
      if (name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(name);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (playerId != 0L) {
        // A playerId of 1000 takes two varint bytes because 1000 is above 127, giving 1 + 2 = 3
        // bytes. A name of "Bob" takes 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(playerId);
      }
      if (sessionToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(sessionToken);
      }
      if (name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(name);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqSetName other) {
      if (other == null) {
        return;
      }
      // Only non-default source fields overwrite, so a merge cannot clear a name back to empty.
      if (other.playerId != 0L) {
        playerId = other.playerId;
      }
      if (other.sessionToken.Length != 0) {
        sessionToken = other.sessionToken;
      }
      if (other.name.Length != 0) {
        name = other.name;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0; unknown tags are skipped and a repeated field keeps
      // its last value.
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
          case 26: {
            // Assigned through the setter, so the null check applies to parsed values too.
            name = input.ReadString();
            break;
          }
        }
      }
    }
  }
  #endregion

}

#endregion Designer generated code
