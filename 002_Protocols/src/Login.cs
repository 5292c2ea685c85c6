/*
 * Defines four messages, ReqPreLogin, AckPreLogin, ReqLogin and AckLogin, and ties each to one
 * entry of the shared file descriptor. Every class follows the same pattern. Private backing
 * fields start at default values, a static Parser creates an empty instance and fills it with
 * MergeFrom(CodedInputStream), and WriteTo and CalculateSize visit exactly the same fields in
 * field-number order. A field equal to its default (zero, an empty string, or Guest for
 * accountType) is treated as unset everywhere: it is not written, counted, hashed or copied by
 * MergeFrom. String setters reject null, so string fields are never null.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocols {

  #region Messages
  /// <summary>
  /// Request holding the account string, its AccountType, and four client strings (device model,
  /// platform, system version, game version) at field numbers 1 to 6.
  /// </summary>
  public sealed class ReqPreLogin : pb::IMessage<ReqPreLogin> {
    /// <summary>
    /// The factory makes a fresh empty message for each parse, so fields absent from the input keep
    /// their initial values.
    /// </summary>
    private static readonly pb::MessageParser<ReqPreLogin> _parser = new pb::MessageParser<ReqPreLogin>(() => new ReqPreLogin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqPreLogin> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects this message's entry in the shared file descriptor's MessageTypes list,
      // and it must match the message's position there.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqPreLogin() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqPreLogin(ReqPreLogin other) : this() {
      // Copying the fields is enough for a deep copy because each one is an enum or an immutable
      // string; Clone depends on this.
      account_ = other.account_;
      accountType_ = other.accountType_;
      deviceModel_ = other.deviceModel_;
      platform_ = other.platform_;
      systemVersion_ = other.systemVersion_;
      gameVersion_ = other.gameVersion_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqPreLogin Clone() {
      return new ReqPreLogin(this);
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int accountFieldNumber = 1;
    /// <summary>
    /// Starts empty and is only assigned through CheckNotNull or from another instance's non-null
    /// field, so the .Length checks elsewhere never see null.
    /// </summary>
    private string account_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string account {
      get { return account_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so a string field cannot be set to
        // null.
        account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "accountType" field.</summary>
    public const int accountTypeFieldNumber = 2;
    /// <summary>
    /// Guest is the initial value and the one every method below compares against to decide whether
    /// the field is set.
    /// </summary>
    private global::Protocols.AccountType accountType_ = global::Protocols.AccountType.Guest;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.AccountType accountType {
      get { return accountType_; }
      set {
        accountType_ = value;
      }
    }

    /// <summary>Field number for the "deviceModel" field.</summary>
    public const int deviceModelFieldNumber = 3;
    private string deviceModel_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string deviceModel {
      get { return deviceModel_; }
      set {
        deviceModel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "platform" field.</summary>
    public const int platformFieldNumber = 4;
    private string platform_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string platform {
      get { return platform_; }
      set {
        platform_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "systemVersion" field.</summary>
    public const int systemVersionFieldNumber = 5;
    private string systemVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string systemVersion {
      get { return systemVersion_; }
      set {
        systemVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "gameVersion" field.</summary>
    public const int gameVersionFieldNumber = 6;
    private string gameVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string gameVersion {
      get { return gameVersion_; }
      set {
        gameVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, which the typed Equals then rejects.
      return Equals(other as ReqPreLogin);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReqPreLogin other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares by value, so separate instances holding the same text are equal.
      if (account != other.account) return false;
      if (accountType != other.accountType) return false;
      if (deviceModel != other.deviceModel) return false;
      if (platform != other.platform) return false;
      if (systemVersion != other.systemVersion) return false;
      if (gameVersion != other.gameVersion) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs in only fields that differ from their defaults, so equal
      // messages always hash alike and a default instance hashes to 1.
      if (account.Length != 0) hash ^= account.GetHashCode();
      if (accountType != global::Protocols.AccountType.Guest) hash ^= accountType.GetHashCode();
      if (deviceModel.Length != 0) hash ^= deviceModel.GetHashCode();
      if (platform.Length != 0) hash ^= platform.GetHashCode();
      if (systemVersion.Length != 0) hash ^= systemVersion.GetHashCode();
      if (gameVersion.Length != 0) hash ^= gameVersion.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (account.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): 1 << 3 | 2 = 10. WriteString then
        // writes the UTF-8 byte count followed by the bytes.
        output.WriteRawTag(10);
        output.WriteString(account);
      }
      if (accountType != global::Protocols.AccountType.Guest) {
        // Tag 16 is field 2 with wire type 0 (varint): 2 << 3 | 0 = 16.
        output.WriteRawTag(16);
        output.WriteEnum((int) accountType);
      }
      if (deviceModel.Length != 0) {
        // Fields 3 to 6 are all length-delimited, giving tags 26, 34, 42 and 50; for example 6 <<
        // 3 | 2 = 50.
        output.WriteRawTag(26);
        output.WriteString(deviceModel);
      }
      if (platform.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(platform);
      }
      if (systemVersion.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(systemVersion);
      }
      if (gameVersion.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(gameVersion);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (account.Length != 0) {
        // Each tag fits in one byte because every tag here is below 128. An account of "abc" costs
        // 1 + (1 length byte + 3 bytes) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(account);
      }
      if (accountType != global::Protocols.AccountType.Guest) {
        // Enums are sized as varints of their integer value, so a value of 1 gives 1 + 1 = 2
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) accountType);
      }
      if (deviceModel.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(deviceModel);
      }
      if (platform.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(platform);
      }
      if (systemVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(systemVersion);
      }
      if (gameVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(gameVersion);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqPreLogin other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-default source fields overwrite, so merging can fill in or replace values but
      // never clear one back to empty.
      if (other.account.Length != 0) {
        account = other.account;
      }
      // Likewise, a Guest source leaves the current accountType in place.
      if (other.accountType != global::Protocols.AccountType.Guest) {
        accountType = other.accountType;
      }
      if (other.deviceModel.Length != 0) {
        deviceModel = other.deviceModel;
      }
      if (other.platform.Length != 0) {
        platform = other.platform;
      }
      if (other.systemVersion.Length != 0) {
        systemVersion = other.systemVersion;
      }
      if (other.gameVersion.Length != 0) {
        gameVersion = other.gameVersion;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a field seen twice keeps its
      // last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so input with extra fields still parses.
            input.SkipLastField();
            break;
          case 10: {
            // Strings go through their setters, while the enum case below writes its backing field
            // directly.
            account = input.ReadString();
            break;
          }
          case 16: {
            // The cast keeps any integer, even one AccountType does not name.
            accountType_ = (global::Protocols.AccountType) input.ReadEnum();
            break;
          }
          case 26: {
            deviceModel = input.ReadString();
            break;
          }
          case 34: {
            platform = input.ReadString();
            break;
          }
          case 42: {
            systemVersion = input.ReadString();
            break;
          }
          case 50: {
            gameVersion = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with ten fields numbered 1 to 10: an Error code, an AccountType, the salt, timestamp
  /// and guestId values, a redirect IP string and port, two version strings and a location code.
  /// </summary>
  public sealed class AckPreLogin : pb::IMessage<AckPreLogin> {
    private static readonly pb::MessageParser<AckPreLogin> _parser = new pb::MessageParser<AckPreLogin>(() => new AckPreLogin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AckPreLogin> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 selects this message's entry in the shared file descriptor.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckPreLogin() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckPreLogin(AckPreLogin other) : this() {
      // All ten fields are enums, numbers or immutable strings, so this field copy is a full deep
      // copy for Clone.
      errorCode_ = other.errorCode_;
      accountType_ = other.accountType_;
      salt_ = other.salt_;
      timestamp_ = other.timestamp_;
      guestId_ = other.guestId_;
      redirectIP_ = other.redirectIP_;
      redirectPort_ = other.redirectPort_;
      lowestVersion_ = other.lowestVersion_;
      newestVersion_ = other.newestVersion_;
      locationCode_ = other.locationCode_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckPreLogin Clone() {
      return new AckPreLogin(this);
    }

    /// <summary>Field number for the "errorCode" field.</summary>
    public const int errorCodeFieldNumber = 1;
    /// <summary>
    /// Zero is the unset value for errorCode: it is not written, hashed or merged.
    /// </summary>
    private global::Protocols.Error errorCode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.Error errorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    /// <summary>Field number for the "accountType" field.</summary>
    public const int accountTypeFieldNumber = 2;
    private global::Protocols.AccountType accountType_ = global::Protocols.AccountType.Guest;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.AccountType accountType {
      get { return accountType_; }
      set {
        accountType_ = value;
      }
    }

    /// <summary>Field number for the "salt" field.</summary>
    public const int saltFieldNumber = 3;
    private string salt_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string salt {
      get { return salt_; }
      set {
        salt_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int timestampFieldNumber = 4;
    /// <summary>
    /// 0L counts as unset, so a timestamp of zero is never sent and decodes the same as an absent
    /// one.
    /// </summary>
    private long timestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "guestId" field.</summary>
    public const int guestIdFieldNumber = 5;
    private string guestId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string guestId {
      get { return guestId_; }
      set {
        guestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "redirectIP" field.</summary>
    public const int redirectIPFieldNumber = 6;
    private string redirectIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string redirectIP {
      get { return redirectIP_; }
      set {
        redirectIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "redirectPort" field.</summary>
    public const int redirectPortFieldNumber = 7;
    /// <summary>
    /// A port of 0 is likewise indistinguishable from no port on the wire.
    /// </summary>
    private int redirectPort_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int redirectPort {
      get { return redirectPort_; }
      set {
        redirectPort_ = value;
      }
    }

    /// <summary>Field number for the "lowestVersion" field.</summary>
    public const int lowestVersionFieldNumber = 8;
    private string lowestVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string lowestVersion {
      get { return lowestVersion_; }
      set {
        lowestVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "newestVersion" field.</summary>
    public const int newestVersionFieldNumber = 9;
    private string newestVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string newestVersion {
      get { return newestVersion_; }
      set {
        newestVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "locationCode" field.</summary>
    public const int locationCodeFieldNumber = 10;
    private string locationCode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string locationCode {
      get { return locationCode_; }
      set {
        locationCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AckPreLogin);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AckPreLogin other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (errorCode != other.errorCode) return false;
      if (accountType != other.accountType) return false;
      // Fields are compared in field-number order, and the first mismatch returns false.
      if (salt != other.salt) return false;
      if (timestamp != other.timestamp) return false;
      if (guestId != other.guestId) return false;
      if (redirectIP != other.redirectIP) return false;
      if (redirectPort != other.redirectPort) return false;
      if (lowestVersion != other.lowestVersion) return false;
      if (newestVersion != other.newestVersion) return false;
      if (locationCode != other.locationCode) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (errorCode != 0) hash ^= errorCode.GetHashCode();
      if (accountType != global::Protocols.AccountType.Guest) hash ^= accountType.GetHashCode();
      if (salt.Length != 0) hash ^= salt.GetHashCode();
      // long.GetHashCode folds the 64-bit value into an int before it is XORed in.
      if (timestamp != 0L) hash ^= timestamp.GetHashCode();
      if (guestId.Length != 0) hash ^= guestId.GetHashCode();
      if (redirectIP.Length != 0) hash ^= redirectIP.GetHashCode();
      if (redirectPort != 0) hash ^= redirectPort.GetHashCode();
      if (lowestVersion.Length != 0) hash ^= lowestVersion.GetHashCode();
      if (newestVersion.Length != 0) hash ^= newestVersion.GetHashCode();
      if (locationCode.Length != 0) hash ^= locationCode.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, each only when it differs from its default.
      if (errorCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) errorCode);
      }
      if (accountType != global::Protocols.AccountType.Guest) {
        output.WriteRawTag(16);
        output.WriteEnum((int) accountType);
      }
      if (salt.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(salt);
      }
      if (timestamp != 0L) {
        // Tag 32 is field 4 as a varint (4 << 3 | 0). WriteInt64 uses a plain varint, so a
        // negative timestamp takes 10 bytes.
        output.WriteRawTag(32);
        output.WriteInt64(timestamp);
      }
      if (guestId.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(guestId);
      }
      if (redirectIP.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(redirectIP);
      }
      if (redirectPort != 0) {
        output.WriteRawTag(56);
        // Tag 56 is field 7 as a varint (7 << 3 | 0); WriteInt32 would sign-extend a negative port
        // to 10 bytes.
        output.WriteInt32(redirectPort);
      }
      if (lowestVersion.Length != 0) {
        // Fields 8, 9 and 10 are length-delimited, giving tags 66, 74 and 82; for example 10 << 3
        // | 2 = 82.
        output.WriteRawTag(66);
        output.WriteString(lowestVersion);
      }
      if (newestVersion.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(newestVersion);
      }
      if (locationCode.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(locationCode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (errorCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) errorCode);
      }
      if (accountType != global::Protocols.AccountType.Guest) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) accountType);
      }
      if (salt.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(salt);
      }
      if (timestamp != 0L) {
        // A timestamp of 300 needs two varint bytes because 300 is above 127, so the field costs 1
        // + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(timestamp);
      }
      if (guestId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(guestId);
      }
      if (redirectIP.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(redirectIP);
      }
      if (redirectPort != 0) {
        // Port 8080 is below 16384 and so fits in two varint bytes: 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(redirectPort);
      }
      if (lowestVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(lowestVersion);
      }
      if (newestVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(newestVersion);
      }
      if (locationCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(locationCode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AckPreLogin other) {
      if (other == null) {
        return;
      }
      // Each field merges only when the source holds a non-default value, so an unset field in
      // other never clears one here.
      if (other.errorCode != 0) {
        errorCode = other.errorCode;
      }
      // The test is against Guest, matching WriteTo and GetHashCode.
      if (other.accountType != global::Protocols.AccountType.Guest) {
        accountType = other.accountType;
      }
      if (other.salt.Length != 0) {
        salt = other.salt;
      }
      if (other.timestamp != 0L) {
        timestamp = other.timestamp;
      }
      if (other.guestId.Length != 0) {
        guestId = other.guestId;
      }
      if (other.redirectIP.Length != 0) {
        redirectIP = other.redirectIP;
      }
      if (other.redirectPort != 0) {
        redirectPort = other.redirectPort;
      }
      if (other.lowestVersion.Length != 0) {
        lowestVersion = other.lowestVersion;
      }
      if (other.newestVersion.Length != 0) {
        newestVersion = other.newestVersion;
      }
      if (other.locationCode.Length != 0) {
        locationCode = other.locationCode;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // This is the same loop as the other messages: read tags until 0, skip unknown ones, and let
      // the last value for a repeated field win.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Both enum cases cast the raw integer and store it in the backing field without range
            // checks.
            errorCode_ = (global::Protocols.Error) input.ReadEnum();
            break;
          }
          case 16: {
            accountType_ = (global::Protocols.AccountType) input.ReadEnum();
            break;
          }
          case 26: {
            salt = input.ReadString();
            break;
          }
          case 32: {
            // ReadInt64 reads back the varint that WriteInt64 wrote at tag 32.
            timestamp = input.ReadInt64();
            break;
          }
          case 42: {
            guestId = input.ReadString();
            break;
          }
          case 50: {
            redirectIP = input.ReadString();
            break;
          }
          case 56: {
            redirectPort = input.ReadInt32();
            break;
          }
          case 66: {
            lowestVersion = input.ReadString();
            break;
          }
          case 74: {
            newestVersion = input.ReadString();
            break;
          }
          case 82: {
            locationCode = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with two strings: account at field 1 and digest at field 2.
  /// </summary>
  public sealed class ReqLogin : pb::IMessage<ReqLogin> {
    private static readonly pb::MessageParser<ReqLogin> _parser = new pb::MessageParser<ReqLogin>(() => new ReqLogin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqLogin> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message's entry in the shared file descriptor.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqLogin() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqLogin(ReqLogin other) : this() {
      // Both fields are immutable strings, so sharing the references gives an independent copy.
      account_ = other.account_;
      digest_ = other.digest_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqLogin Clone() {
      return new ReqLogin(this);
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int accountFieldNumber = 1;
    private string account_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string account {
      get { return account_; }
      set {
        account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "digest" field.</summary>
    public const int digestFieldNumber = 2;
    /// <summary>
    /// Like account, digest starts empty and only accepts non-null values, so its Length is always
    /// safe to read.
    /// </summary>
    private string digest_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string digest {
      get { return digest_; }
      set {
        digest_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReqLogin);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReqLogin other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (account != other.account) return false;
      if (digest != other.digest) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (account.Length != 0) hash ^= account.GetHashCode();
      if (digest.Length != 0) hash ^= digest.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (account.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(account);
      }
      if (digest.Length != 0) {
        // Tag 18 is field 2, length-delimited: 2 << 3 | 2 = 18.
        output.WriteRawTag(18);
        output.WriteString(digest);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (account.Length != 0) {
        // An account of "abc" plus a 32-character ASCII digest costs (1 + 1 + 3) + (1 + 1 + 32) =
        // 39 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(account);
      }
      if (digest.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(digest);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReqLogin other) {
      if (other == null) {
        return;
      }
      // Empty source strings are skipped, so a merge cannot blank out an account or digest.
      if (other.account.Length != 0) {
        account = other.account;
      }
      if (other.digest.Length != 0) {
        digest = other.digest;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until 0; unknown tags are skipped and a repeated field keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            account = input.ReadString();
            break;
          }
          case 18: {
            digest = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Message with an Error code, a 64-bit id and a token string at fields 1 to 3.
  /// </summary>
  public sealed class AckLogin : pb::IMessage<AckLogin> {
    private static readonly pb::MessageParser<AckLogin> _parser = new pb::MessageParser<AckLogin>(() => new AckLogin());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AckLogin> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 selects this message's entry in the shared file descriptor.
      get { return global::Protocols.MiniGameReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckLogin() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckLogin(AckLogin other) : this() {
      // The enum, long and immutable string fields make this a complete copy for Clone.
      errorCode_ = other.errorCode_;
      id_ = other.id_;
      token_ = other.token_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AckLogin Clone() {
      return new AckLogin(this);
    }

    /// <summary>Field number for the "errorCode" field.</summary>
    public const int errorCodeFieldNumber = 1;
    private global::Protocols.Error errorCode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocols.Error errorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int idFieldNumber = 2;
    /// <summary>
    /// 0L is the unset value, so an id of zero is never written and reads back the same as a
    /// missing id.
    /// </summary>
    private long id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "token" field.</summary>
    public const int tokenFieldNumber = 3;
    private string token_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string token {
      get { return token_; }
      set {
        token_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AckLogin);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AckLogin other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (errorCode != other.errorCode) return false;
      if (id != other.id) return false;
      if (token != other.token) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (errorCode != 0) hash ^= errorCode.GetHashCode();
      // Only non-default fields enter the XOR, which keeps the hash consistent with Equals.
      if (id != 0L) hash ^= id.GetHashCode();
      if (token.Length != 0) hash ^= token.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (errorCode != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) errorCode);
      }
      if (id != 0L) {
        // Tag 16 is field 2 as a varint (2 << 3 | 0), holding the 64-bit id.
        output.WriteRawTag(16);
        output.WriteInt64(id);
      }
      if (token.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(token);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (errorCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) errorCode);
      }
      if (id != 0L) {
        // An id of 1 costs 1 + 1 = 2 bytes, while a negative id costs 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(id);
      }
      if (token.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(token);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AckLogin other) {
      if (other == null) {
        return;
      }
      // Only non-default fields from other overwrite, so an unset source field leaves the current
      // value.
      if (other.errorCode != 0) {
        errorCode = other.errorCode;
      }
      if (other.id != 0L) {
        id = other.id;
      }
      if (other.token.Length != 0) {
        token = other.token;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until 0. Unknown tags are skipped, and the errorCode case stores the cast
      // integer directly in the backing field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            errorCode_ = (global::Protocols.Error) input.ReadEnum();
            break;
          }
          case 16: {
            // ReadInt64 reads a plain varint, so a negative id written as 10 bytes round-trips.
            id = input.ReadInt64();
            break;
          }
          case 26: {
            token = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
