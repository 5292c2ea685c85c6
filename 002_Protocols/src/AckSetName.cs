/*
 * Holds a reply with a single Error value in field 1 and implements what the Google.Protobuf
 * runtime calls on a message. Parser builds an empty instance and fills it through
 * MergeFrom(CodedInputStream), while encoding calls CalculateSize and WriteTo, which must agree
 * field for field. A zero errorCode counts as unset: it is not written, hashed or merged, so a
 * default message encodes to zero bytes.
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
  /// response with result
  /// </summary>
  public sealed class AckSetName : pb::IMessage<AckSetName>, pb::IMessage
      , global::System.IEquatable<AckSetName>, pb::IDeepCloneable<AckSetName>
  {
    /// <summary>
    /// The factory makes a fresh empty message for each parse, so parsed instances never share
    /// state.
    /// </summary>
    private static readonly pb::MessageParser<AckSetName> _parser = new pb::MessageParser<AckSetName>(() => new AckSetName());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AckSetName> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 14 selects this message's entry in the shared file descriptor, so it must match the
      // message's position there.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckSetName() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckSetName(AckSetName other) : this() {
      errorCode_ = other.errorCode_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckSetName Clone() {
      return new AckSetName(this);
    }

    /// <summary>Field number for the "errorCode" field.</summary>
    public const int errorCodeFieldNumber = 1;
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AckSetName);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AckSetName other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (errorCode != other.errorCode) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Hashing starts at 1 and XORs in only non-zero fields, so a default message hashes to 1 and
      // equal messages hash alike.
      if (errorCode != 0) hash ^= errorCode.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (errorCode != 0) {
        // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): 1 << 3 | 0 =
        // 8.
        output.WriteRawTag(8);
        output.WriteEnum((int) errorCode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (errorCode != 0) {
        // The size is one tag byte plus the varint length of the value, so an errorCode of 3 gives
        // 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) errorCode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AckSetName other) {
      if (other == null) {
        return;
      }
      // Only a non-zero value overwrites, so a merge can never reset errorCode to zero.
      if (other.errorCode != 0) {
        errorCode = other.errorCode;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; if field 1 appears twice, the
      // last one wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected, so input with fields this type lacks
            // still parses.
            input.SkipLastField();
            break;
          case 8: {
            // The cast keeps any integer, even one Error does not name, and bypasses the setter.
            errorCode_ = (global::Protocols.Error) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
  #endregion

}

#endregion Designer generated code
