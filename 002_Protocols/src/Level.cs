/*
 * Holds one level record (scene, id, score) and moves it to and from the Protocol Buffers wire
 * format. The static Parser creates empty instances that MergeFrom(CodedInputStream) fills tag by
 * tag. WriteTo emits the set fields in field-number order, and CalculateSize must predict that
 * exact byte count, so both check the same conditions. Empty strings and a zero score count as
 * unset: they are never written, never copied by MergeFrom(Level) and never mixed into the hash.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Protocols {

  /// <summary>关卡协议</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class Level : pb::IMessage<Level> {
    private static readonly pb::MessageParser<Level> _parser = new pb::MessageParser<Level>(() => new Level());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<Level> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 selects this message from the shared file descriptor. It has to match the
      // message's position in that list, or reflection and ToString describe another type.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Level() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Level(Level other) : this() {
      // Strings are immutable and score is a value, so copying the three fields yields an
      // independent clone.
      scene_ = other.scene_;
      id_ = other.id_;
      score_ = other.score_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public Level Clone() {
      return new Level(this);
    }

    /// <summary>Field number for the "scene" field.</summary>
    public const int sceneFieldNumber = 1;
    private string scene_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string scene {
      get { return scene_; }
      set {
        // Null throws here. Use the empty string for "no scene", which also keeps the field off
        // the wire.
        scene_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int idFieldNumber = 2;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int scoreFieldNumber = 3;
    private int score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as Level);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(Level other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in number order; the first mismatch returns false.
      if (scene != other.scene) return false;
      if (id != other.id) return false;
      if (score != other.score) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Hashing starts at 1 and XORs in non-default fields only. Because XOR is order-free,
      // swapping equal scene and id strings gives the same hash, which is allowed since Equals
      // still tells them apart.
      if (scene.Length != 0) hash ^= scene.GetHashCode();
      if (id.Length != 0) hash ^= id.GetHashCode();
      if (score != 0) hash ^= score.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (scene.Length != 0) {
        // Tag 10 is field 1 length-delimited, 18 is field 2 length-delimited, and 24 is field 3 as
        // a varint.
        output.WriteRawTag(10);
        output.WriteString(scene);
      }
      if (id.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(id);
      }
      if (score != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(score);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (scene.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(scene);
      }
      if (id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(id);
      }
      if (score != 0) {
        // score is a plain int32 varint, not zigzag-encoded. Score 300 costs 1 + 2 bytes, while
        // score -1 costs 1 + 10, since negatives are sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(score);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(Level other) {
      if (other == null) {
        return;
      }
      // Empty strings and zero in other are ignored, so merging can set these fields but never
      // reset them.
      if (other.scene.Length != 0) {
        scene = other.scene;
      }
      if (other.id.Length != 0) {
        id = other.id;
      }
      if (other.score != 0) {
        score = other.score;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0 at the end of the input or the current limit.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped and their data discarded.
            input.SkipLastField();
            break;
          case 10: {
            scene = input.ReadString();
            break;
          }
          case 18: {
            id = input.ReadString();
            break;
          }
          case 24: {
            // If the same tag appears twice, the later value overwrites the earlier one.
            score = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
