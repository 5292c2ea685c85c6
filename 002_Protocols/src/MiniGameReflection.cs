#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocols {

  /// <summary>
  /// Holder for reflection information generated from MiniGame.proto
  /// </summary>
  public static class MiniGameReflection {

    #region Descriptor
    /// <summary>File descriptor for MiniGame.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Set once by the static constructor, which runs before any member of this class is first
      // used.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Builds the descriptor for MiniGame.proto from its serialized bytes at type initialization; a
    /// failure here surfaces as a TypeInitializationException on first use.
    /// </summary>
    static MiniGameReflection() {
      // Base64 text of the serialized file descriptor; the parts are joined in order before
      // decoding, so splitting or reordering them corrupts the descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5NaW5pR2FtZS5wcm90bxIJUHJvdG9jb2xzIp4BCgtSZXFQcmVMb2dpbhIP",
            "CgdhY2NvdW50GAEgASgJEisKC2FjY291bnRUeXBlGAIgASgOMhYuUHJvdG9j",
            "b2xzLkFjY291bnRUeXBlEhMKC2RldmljZU1vZGVsGAMgASgJEhAKCHBsYXRm",
            "b3JtGAQgASgJEhUKDXN5c3RlbVZlcnNpb24YBSABKAkSEwoLZ2FtZVZlcnNp",
            "b24YBiABKAki/wEKC0Fja1ByZUxvZ2luEiMKCWVycm9yQ29kZRgBIAEoDjIQ",
            "LlByb3RvY29scy5FcnJvchIrCgthY2NvdW50VHlwZRgCIAEoDjIWLlByb3Rv",
            "Y29scy5BY2NvdW50VHlwZRIMCgRzYWx0GAMgASgJEhEKCXRpbWVzdGFtcBgE",
            "IAEoAxIPCgdndWVzdElkGAUgASgJEhIKCnJlZGlyZWN0SVAYBiABKAkSFAoM",
            "cmVkaXJlY3RQb3J0GAcgASgFEhUKDWxvd2VzdFZlcnNpb24YCCABKAkSFQoN",
            "bmV3ZXN0VmVyc2lvbhgJIAEoCRIUCgxsb2NhdGlvbkNvZGUYCiABKAkiKwoI",
            "UmVxTG9naW4SDwoHYWNjb3VudBgBIAEoCRIOCgZkaWdlc3QYAiABKAkiSgoI",
            "QWNrTG9naW4SIwoJZXJyb3JDb2RlGAEgASgOMhAuUHJvdG9jb2xzLkVycm9y",
            "EgoKAmlkGAIgASgDEg0KBXRva2VuGAMgASgJIkkKBEl0ZW0SIQoEdHlwZRgB",
            "IAEoDjITLlByb3RvY29scy5JdGVtVHlwZRIKCgJpZBgCIAEoCRISCgpleHBp",
            "cmVUaW1lGAMgASgDIjEKBUxldmVsEg0KBXNjZW5lGAEgASgJEgoKAmlkGAIg",
            "ASgJEg0KBXNjb3JlGAMgASgFIlYKDFBsYXllckRldGFpbBIhCghpdGVtTGlz",
            "dBgBIAMoCzIPLlByb3RvY29scy5JdGVtEiMKCWxldmVsTGlzdBgCIAMoCzIQ",
            "LlByb3RvY29scy5MZXZlbCKkAgoKUGxheWVySW5mbxIKCgJpZBgBIAEoAxIM",
            "CgRuYW1lGAIgASgJEhAKCGpvaW5UaW1lGAMgASgDEhAKCHBsYXlUaW1lGAQg",
            "ASgFEhIKCnJhdGVOb3RpY2UYBSABKAgSEwoLc2hhcmVOb3RpY2UYBiABKAgS",
            "FgoOYWRSZW1vdmVOb3RpY2UYByABKAgSFAoMaGlnaGVzdFNjb3JlGAggASgF",
            "EhEKCXNjb3JlVGltZRgJIAEoAxIhCghpdGVtTGlzdBgKIAMoCzIPLlByb3Rv",
            "Y29scy5JdGVtEiMKCWxldmVsTGlzdBgLIAMoCzIQLlByb3RvY29scy5MZXZl",
            "bBIMCgRnb2xkGAwgASgFEhgKEG92ZXJyaWRlQnlTZXJ2ZXIYDSABKAgiZgoR",
            "UmVxU3luY1BsYXllckluZm8SEAoIcGxheWVySWQYASABKAMSFAoMc2Vzc2lv",
            "blRva2VuGAIgASgJEikKCnBsYXllckluZm8YAyABKAsyFS5Qcm90b2NvbHMu",
            "UGxheWVySW5mbyJjChFBY2tTeW5jUGxheWVySW5mbxIjCgllcnJvckNvZGUY",
            "ASABKA4yEC5Qcm90b2NvbHMuRXJyb3ISKQoKcGxheWVySW5mbxgCIAEoCzIV",
            "LlByb3RvY29scy5QbGF5ZXJJbmZvIkoKC1RvcFJhbmtJbmZvEgoKAmlkGAEg",
            "ASgDEgwKBG5hbWUYAiABKAkSDQoFc2NvcmUYAyABKAUSEgoKdXBkYXRlVGlt",
            "ZRgEIAEoAyJhCg1SZXFHZXRUb3BSYW5rEhAKCHBsYXllcklkGAEgASgDEhQK",
            "DHNlc3Npb25Ub2tlbhgCIAEoCRIoCglzY29yZVR5cGUYAyABKA4yFS5Qcm90",
            "b2NvbHMuU2NvcmVDeWNsZSJyCg1BY2tHZXRUb3BSYW5rEiMKCWVycm9yQ29k",
            "ZRgBIAEoDjIQLlByb3RvY29scy5FcnJvchIkCgRsaXN0GAIgAygLMhYuUHJv",
            "dG9jb2xzLlRvcFJhbmtJbmZvEhYKDnRocmVzaG9sZFNjb3JlGAMgASgFIkIK",
            "ClJlcVNldE5hbWUSEAoIcGxheWVySWQYASABKAMSFAoMc2Vzc2lvblRva2Vu",
            "GAIgASgJEgwKBG5hbWUYAyABKAkiMQoKQWNrU2V0TmFtZRIjCgllcnJvckNv",
            "ZGUYASABKA4yEC5Qcm90b2NvbHMuRXJyb3IiWgoOUmVxVXBsb2FkU2NvcmUS",
            "EAoIcGxheWVySWQYASABKAMSFAoMc2Vzc2lvblRva2VuGAIgASgJEg0KBXNj",
            "b3JlGAMgASgFEhEKCXNjb3JlVGltZRgEIAEoAyJcCg5BY2tVcGxvYWRTY29y",
            "ZRIjCgllcnJvckNvZGUYASABKA4yEC5Qcm90b2NvbHMuRXJyb3ISEgoKZ2xv",
            "YmFsUmFuaxgCIAEoBRIRCglkYWlseVJhbmsYAyABKAUi3wEKClJlcUJ1eUl0",
            "ZW0SEAoIcGxheWVySWQYASABKAMSFAoMc2Vzc2lvblRva2VuGAIgASgJEg4K",
            "Bml0ZW1JZBgDIAEoCRInCgdwYWNrYWdlGAQgASgOMhYuUHJvdG9jb2xzLkl0",
            "ZW1QYWNrYWdlEiEKBHR5cGUYBSABKA4yEy5Qcm90b2NvbHMuSXRlbVR5cGUS",
            "EQoJZ29sZFByaWNlGAYgASgFEhQKDGRpYW1vbmRQcmljZRgHIAEoBRIVCg1j",
            "dXJyZW5jeVByaWNlGAggASgFEg0KBWNvdW50GAkgASgFIjEKCkFja0J1eUl0",
            "ZW0SIwoJZXJyb3JDb2RlGAEgASgOMhAuUHJvdG9jb2xzLkVycm9yIocBCg5S",
            "ZXFTdWJtaXRPcmRlchIQCghwbGF5ZXJJZBgBIAEoAxIUCgxzZXNzaW9uVG9r",
            "ZW4YAiABKAkSDgoGaXRlbUlkGAMgASgJEiwKCHBsYXRmb3JtGAQgASgOMhou",
            "UHJvdG9jb2xzLlBheW1lbnRQbGF0Zm9ybRIPCgdyZXN0b3JlGAUgASgIInEK",
            "DkFja1N1Ym1pdE9yZGVyEiMKCWVycm9yQ29kZRgBIAEoDjIQLlByb3RvY29s",
            "cy5FcnJvchIPCgdvcmRlcklkGAIgASgJEikKCm9yZGVyU3RhdGUYAyABKA4y",
            "FS5Qcm90b2NvbHMuT3JkZXJTdGF0ZSK1AQoSUmVxVmFsaWRhdGVSZWNlaXB0",
            "EhAKCHBsYXllcklkGAEgASgDEhQKDHNlc3Npb25Ub2tlbhgCIAEoCRIPCgdv",
            "cmRlcklkGAMgASgJEiwKCHBsYXRmb3JtGAQgASgOMhouUHJvdG9jb2xzLlBh",
            "eW1lbnRQbGF0Zm9ybRITCgtyZWNlaXB0RGF0YRgFIAEoCRIVCg1mYWlsdXJl",
            "UmVhc29uGAYgASgJEgwKBGdvbGQYByABKAUikwEKEkFja1ZhbGlkYXRlUmVj",
            "ZWlwdBIjCgllcnJvckNvZGUYASABKA4yEC5Qcm90b2NvbHMuRXJyb3ISDwoH",
            "b3JkZXJJZBgCIAEoCRIpCgpvcmRlclN0YXRlGAMgASgOMhUuUHJvdG9jb2xz",
            "Lk9yZGVyU3RhdGUSDAoEZ29sZBgEIAEoBRIOCgZpdGVtSWQYBSABKAkifwoU",
            "UmVxUHJlQWNjb3VudFVwZ3JhZGUSEAoIcGxheWVySWQYASABKAMSFAoMc2Vz",
            "c2lvblRva2VuGAIgASgJEhIKCmFjY291bnRfaWQYAyABKAkSKwoLYWNjb3Vu",
            "dFR5cGUYBCABKA4yFi5Qcm90b2NvbHMuQWNjb3VudFR5cGUiXQoUQWNrUHJl",
            "QWNjb3VudFVwZ3JhZGUSDAoEc2FsdBgBIAEoCRIRCgl0aW1lc3RhbXAYAiAB",
            "KAMSJAoKZXJyb3JfY29kZRgDIAEoDjIQLlByb3RvY29scy5FcnJvciKmAQoR",
            "UmVxQWNjb3VudFVwZ3JhZGUSEAoIcGxheWVySWQYASABKAMSFAoMc2Vzc2lv",
            "blRva2VuGAIgASgJEhIKCmFjY291bnRfaWQYAyABKAkSFgoOYWNjb3VudF9k",
            "aWdlc3QYBCABKAkSKwoLYWNjb3VudFR5cGUYBSABKA4yFi5Qcm90b2NvbHMu",
            "QWNjb3VudFR5cGUSEAoIZ3Vlc3RfaWQYBiABKAkiOQoRQWNrQWNjb3VudFVw",
            "Z3JhZGUSJAoKZXJyb3JfY29kZRgBIAEoDjIQLlByb3RvY29scy5FcnJvcirr",
            "AQoFRXJyb3ISCwoHTm9FcnJvchAAEhAKDEFjY291bnRFeGlzdBABEhIKDldy",
            "b25nTG9naW5JbmZvEAISEgoOSW52YWxpZEFjY291bnQQAxITCg9JbnZhbGlk",
            "UGFzc3dvcmQQBBISCg5JbnZhbGlkU2Vzc2lvbhAFEhYKElJlcXVlc3RUb29G",
            "cmVxdWVudBBkEhMKD0ludmFsaWRBcmd1bWVudBBlEg8KC0ludmFsaWRJdGVt",
            "EGYSEQoNTGFja09mRGlhbW9uZBBnEg4KCkxhY2tPZkdvbGQQaBIRCg1Qcmlj",
            "ZU5vdE1hdGNoEGkqbAoLQWNjb3VudFR5cGUSCAoEVGVzdBAAEgsKB1NlcnZp",
            "Y2UQARIJCgVHdWVzdBACEg0KCVFpbmdHdWFuZxADEg4KCkdvb2dsZVBsYXkQ",
            "ZBIOCgpHYW1lQ2VudGVyEGUSDAoIRmFjZWJvb2sQZiovCghJdGVtVHlwZRIL",
            "CgdEaWFtb25kEAASCAoER29sZBABEgwKCFJlbW92ZUFkEAIqLgoLSXRlbVBh",
            "Y2thZ2USCgoGU2luZ2xlEAASCQoFVHJpYWwQARIICgRTdWl0EAIqLQoKU2Nv",
            "cmVDeWNsZRIPCgtTY29yZUdsb2JhbBAAEg4KClNjb3JlRGFpbHkQASpsCgpP",
            "cmRlclN0YXRlEhAKDFN1Y2Nlc3NPcmRlchAAEgwKCE5ld09yZGVyEAESDwoL",
            "Q2FuY2VsT3JkZXIQAhINCglGYWlsT3JkZXIQAxIMCghPbGRPcmRlchAEEhAK",
            "DEludmFsaWRPcmRlchAFKkAKD1BheW1lbnRQbGF0Zm9ybRIJCgVBcHBsZRAA",
            "EgoKBkdvb2dsZRABEgoKBkFsaVBheRACEgoKBldlaVhpbhADYgZwcm90bzM="));
      // No dependency descriptors are passed, so every message and enum used here must be defined
      // in this same file. The first array lists the seven enums, Error through PaymentPlatform,
      // in declaration order. The second gives one entry per message, also in declaration order,
      // each with its parser and its property names in field order. Reordering either list breaks
      // reflection-based lookup of types and fields. The three trailing nulls mean a message has
      // no oneofs, nested types or nested enums. The property names keep the .proto spelling, so
      // snake_case fields such as account_id, error_code and guest_id stay as written here. Adding
      // a message needs a matching entry here, and for it to be sent, an Add line in MessageTable.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Protocols.Error), typeof(global::Protocols.AccountType), typeof(global::Protocols.ItemType), typeof(global::Protocols.ItemPackage), typeof(global::Protocols.ScoreCycle), typeof(global::Protocols.OrderState), typeof(global::Protocols.PaymentPlatform), }, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqPreLogin), global::Protocols.ReqPreLogin.Parser, new[]{ "account", "accountType", "deviceModel", "platform", "systemVersion", "gameVersion" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckPreLogin), global::Protocols.AckPreLogin.Parser, new[]{ "errorCode", "accountType", "salt", "timestamp", "guestId", "redirectIP", "redirectPort", "lowestVersion", "newestVersion", "locationCode" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqLogin), global::Protocols.ReqLogin.Parser, new[]{ "account", "digest" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckLogin), global::Protocols.AckLogin.Parser, new[]{ "errorCode", "id", "token" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.Item), global::Protocols.Item.Parser, new[]{ "type", "id", "expireTime" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.Level), global::Protocols.Level.Parser, new[]{ "scene", "id", "score" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.PlayerDetail), global::Protocols.PlayerDetail.Parser, new[]{ "itemList", "levelList" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.PlayerInfo), global::Protocols.PlayerInfo.Parser, new[]{ "id", "name", "joinTime", "playTime", "rateNotice", "shareNotice", "adRemoveNotice", "highestScore", "scoreTime", "itemList", "levelList", "gold", "overrideByServer" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqSyncPlayerInfo), global::Protocols.ReqSyncPlayerInfo.Parser, new[]{ "playerId", "sessionToken", "playerInfo" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckSyncPlayerInfo), global::Protocols.AckSyncPlayerInfo.Parser, new[]{ "errorCode", "playerInfo" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.TopRankInfo), global::Protocols.TopRankInfo.Parser, new[]{ "id", "name", "score", "updateTime" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqGetTopRank), global::Protocols.ReqGetTopRank.Parser, new[]{ "playerId", "sessionToken", "scoreType" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckGetTopRank), global::Protocols.AckGetTopRank.Parser, new[]{ "errorCode", "list", "thresholdScore" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqSetName), global::Protocols.ReqSetName.Parser, new[]{ "playerId", "sessionToken", "name" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckSetName), global::Protocols.AckSetName.Parser, new[]{ "errorCode" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqUploadScore), global::Protocols.ReqUploadScore.Parser, new[]{ "playerId", "sessionToken", "score", "scoreTime" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckUploadScore), global::Protocols.AckUploadScore.Parser, new[]{ "errorCode", "globalRank", "dailyRank" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqBuyItem), global::Protocols.ReqBuyItem.Parser, new[]{ "playerId", "sessionToken", "itemId", "package", "type", "goldPrice", "diamondPrice", "currencyPrice", "count" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckBuyItem), global::Protocols.AckBuyItem.Parser, new[]{ "errorCode" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqSubmitOrder), global::Protocols.ReqSubmitOrder.Parser, new[]{ "playerId", "sessionToken", "itemId", "platform", "restore" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckSubmitOrder), global::Protocols.AckSubmitOrder.Parser, new[]{ "errorCode", "orderId", "orderState" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqValidateReceipt), global::Protocols.ReqValidateReceipt.Parser, new[]{ "playerId", "sessionToken", "orderId", "platform", "receiptData", "failureReason", "gold" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckValidateReceipt), global::Protocols.AckValidateReceipt.Parser, new[]{ "errorCode", "orderId", "orderState", "gold", "itemId" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqPreAccountUpgrade), global::Protocols.ReqPreAccountUpgrade.Parser, new[]{ "playerId", "sessionToken", "account_id", "accountType" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckPreAccountUpgrade), global::Protocols.AckPreAccountUpgrade.Parser, new[]{ "salt", "timestamp", "error_code" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.ReqAccountUpgrade), global::Protocols.ReqAccountUpgrade.Parser, new[]{ "playerId", "sessionToken", "account_id", "account_digest", "accountType", "guest_id" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Protocols.AckAccountUpgrade), global::Protocols.AckAccountUpgrade.Parser, new[]{ "error_code" }, null, null, null)
            }));
    }
    #endregion
  }
}
#endregion Designer generated code
