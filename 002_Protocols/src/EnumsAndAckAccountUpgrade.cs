/*
 * Defines the wire enums shared by the game protocol and a one-field message, AckAccountUpgrade,
 * that carries an Error code. The message works in protobuf binary format: WriteTo and
 * CalculateSize emit field 1 only when it is not zero, and MergeFrom(CodedInputStream) reads tags
 * until the input ends, stores field 1 and skips the rest. Parser builds an empty instance and
 * fills it through MergeFrom. Descriptor is looked up by position in the MiniGameReflection file
 * descriptor, so the message order there must stay in step with that index.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Protocols
{
    #region Enums
    /// <summary>
    /// 游戏的账号类型
    /// </summary>
    public enum AccountType
    {
        /// <summary>
        /// The numbers are the values sent on the wire, so renumbering breaks data already
        /// serialized; 0 is the proto3 default, so an unset account type reads back as Test.
        /// </summary>
        [pbr::OriginalName("Test")] Test = 0,
        [pbr::OriginalName("Service")] Service = 1,
        [pbr::OriginalName("Guest")] Guest = 2,
        [pbr::OriginalName("SelreZo")] SelreZo = 3,
        [pbr::OriginalName("GooglePlay")] GooglePlay = 100,
        [pbr::OriginalName("GameCenter")] GameCenter = 101,
        [pbr::OriginalName("Facebook")] Facebook = 102,
    }

    /// <summary>
    /// 游戏错误编号
    /// </summary>
    public enum Error
    {
        /// <summary>
        /// NoError is 0, so a reply holding it serializes to zero bytes and parses back unchanged.
        /// </summary>
        [pbr::OriginalName("NoError")] NoError = 0,
        [pbr::OriginalName("AccountExist")] AccountExist = 1,
        [pbr::OriginalName("WrongLoginInfo")] WrongLoginInfo = 2,
        [pbr::OriginalName("InvalidAccount")] InvalidAccount = 3,
        [pbr::OriginalName("InvalidPassword")] InvalidPassword = 4,
        [pbr::OriginalName("InvalidSession")] InvalidSession = 5,
        [pbr::OriginalName("RequestTooFrequent")] RequestTooFrequent = 100,
        [pbr::OriginalName("InvalidArgument")] InvalidArgument = 101,
        [pbr::OriginalName("InvalidItem")] InvalidItem = 102,
        [pbr::OriginalName("LackOfDiamond")] LackOfDiamond = 103,
        [pbr::OriginalName("LackOfGold")] LackOfGold = 104,
        [pbr::OriginalName("PriceNotMatch")] PriceNotMatch = 105,
    }

    /// <summary>
    /// 充值类型
    /// </summary>
    public enum ItemPackage
    {
        [pbr::OriginalName("Single")] Single = 0,
        [pbr::OriginalName("Trial")] Trial = 1,
        [pbr::OriginalName("Suit")] Suit = 2,
    }

    /// <summary>
    /// 物品类型
    /// </summary>
    public enum ItemType
    {
        [pbr::OriginalName("Diamond")] Diamond = 0,
        [pbr::OriginalName("Gold")] Gold = 1,
        [pbr::OriginalName("RemoveAd")] RemoveAd = 2,
    }

    /// <summary>
    /// 充值状态
    /// </summary>
    public enum OrderState
    {
        /// <summary>
        /// SuccessOrder is 0, so an order state that was never set or sent reads as SuccessOrder.
        /// </summary>
        [pbr::OriginalName("SuccessOrder")] SuccessOrder = 0,
        [pbr::OriginalName("NewOrder")] NewOrder = 1,
        [pbr::OriginalName("CancelOrder")] CancelOrder = 2,
        [pbr::OriginalName("FailOrder")] FailOrder = 3,
        [pbr::OriginalName("OldOrder")] OldOrder = 4,
        [pbr::OriginalName("InvalidOrder")] InvalidOrder = 5,
    }

    /// <summary>
    /// 充值平台
    /// </summary>
    public enum PaymentPlatform
    {
        /// <summary>
        /// Apple is 0, so an unset payment platform reads back as Apple.
        /// </summary>
        [pbr::OriginalName("Apple")] Apple = 0,
        [pbr::OriginalName("Google")] Google = 1,
        [pbr::OriginalName("AliPay")] AliPay = 2,
        [pbr::OriginalName("WeiXin")] WeiXin = 3,
    }

    /// <summary>
    /// 分数统计周期类型
    /// </summary>
    public enum ScoreCycle
    {
        [pbr::OriginalName("ScoreGlobal")] ScoreGlobal = 0,
        [pbr::OriginalName("ScoreDaily")] ScoreDaily = 1,
    }

    #endregion

    #region Messages
    /// <summary>
    /// 更新账号类型
    /// </summary>
    public sealed partial class AckAccountUpgrade : pb::IMessage<AckAccountUpgrade>
    {
        /// <summary>
        /// The factory supplies a fresh empty message for each parse, which the parser then fills
        /// through MergeFrom.
        /// </summary>
        private static readonly pb::MessageParser<AckAccountUpgrade> _parser = new pb::MessageParser<AckAccountUpgrade>(() => new AckAccountUpgrade());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<AckAccountUpgrade> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 26 picks this message's descriptor from the file's message list; it must match
            // this message's position there or reflection and JSON output describe the wrong type.
            get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[26]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AckAccountUpgrade() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AckAccountUpgrade(AckAccountUpgrade other) : this() {
            // Error is a value type, so the copy made by Clone shares no state with the source.
            error_code_ = other.error_code_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public AckAccountUpgrade Clone() {
            return new AckAccountUpgrade(this);
        }

        /// <summary>Field number for the "error_code" field.</summary>
        public const int error_codeFieldNumber = 1;
        /// <summary>
        /// Starts as 0, which is NoError.
        /// </summary>
        private global::Protocols.Error error_code_ = 0;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Protocols.Error error_code {
            get { return error_code_; }
            set {
                error_code_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as AckAccountUpgrade);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(AckAccountUpgrade other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (error_code != other.error_code) return false;
            return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            // Hash starts at 1 and a default field leaves it there, so every message equal under
            // Equals also hashes equal.
            if (error_code != 0) hash ^= error_code.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            // Yields a JSON view of the message, for logging rather than for the wire.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (error_code != 0) {
                // Tag 8 is field number 1 shifted left by three bits with wire type 0 (varint): 1
                // << 3 | 0 = 8.
                output.WriteRawTag(8);
                output.WriteEnum((int) error_code);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (error_code != 0) {
                // One byte for tag 8 plus the varint length of the value; for LackOfDiamond (103,
                // below 128) this is 1 + 1 = 2 bytes.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) error_code);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(AckAccountUpgrade other) {
            if (other == null) {
                return;
            }
            // Only a nonzero code is copied, so merging a message that holds NoError never clears
            // an error already set here.
            if (other.error_code != 0) {
                error_code = other.error_code;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 once the input is used up, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Fields other than 1 are read past and dropped, so they are not kept for
                        // re-serialization.
                        input.SkipLastField();
                        break;
                    case 8: {
                        // The cast does no range check, so a number absent from Error is kept as
                        // that raw value.
                        error_code_ = (global::Protocols.Error) input.ReadEnum();
                        break;
                    }
                }
            }
        }

    }

    #endregion

}

#endregion Designer generated code
