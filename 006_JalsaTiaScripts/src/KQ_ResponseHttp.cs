/*
 * Response-side mirror of the request DTOs, with a head, two plain body shapes and an outer
 * wrapper. QrCodeResponseHead repeats the request head fields and adds responseCode and
 * responseTextMessage. QrCodeResponseBody fits a QR-code creation reply and PollingResponseBody
 * fits an order status query. KQresp holds the head next to the enveloped and signed strings. None
 * of these fields has a default, so keys missing from the JSON leave strings null and Amount at 0.
 */
using System;
using Newtonsoft.Json;

namespace JalsaTia.Scripts
{
    //设备购买head 
    public class QrCodeResponseHead
    {
        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("messageType")]
        public string MessageType { get; set; }

        [JsonProperty("memberCode")]
        public string MemberCode { get; set; }

        [JsonProperty("vendorMemberCode")]
        public string VendorMemberCode { get; set; }

        /// <summary>
        /// This is the message-level result. Each body type carries its own bizResponseCode and
        /// bizResponseMessage, so a caller has two result codes to check.
        /// </summary>
        [JsonProperty("responseCode")]
        public string ResponseCode { get; set; }

        [JsonProperty("responseTextMessage")]
        public string ResponseTextMessage { get; set; }

        [JsonProperty("externalRefNumber")]
        public string ExternalRefNumber { get; set; }
    }

    //设备购买body
    public class QrCodeResponseBody
    {
        [JsonProperty("merchantId")]
        public string MerchantId { get; set; }

        [JsonProperty("terminalId")]
        public string TerminalId { get; set; }

        /// <summary>
        /// The QR code is delivered as a plain string inside the body, not as an image.
        /// </summary>
        [JsonProperty("qrCode")]
        public string QrCode { get; set; }

        [JsonProperty("attach")]
        public string Attach { get; set; }

        [JsonProperty("bizResponseCode")]
        public string BizResponseCode { get; set; }

        [JsonProperty("bizResponseMessage")]
        public string BizResponseMessage { get; set; }
    }

    //轮询查值body
    public class PollingResponseBody
    {
        [JsonProperty("merchantId")]
        public string MerchantId { get; set; }

        [JsonProperty("idOrderCtrl")]
        public string IdOrderCtrl { get; set; }

        [JsonProperty("idTxnCtrl")]
        public string IdTxnCtrl { get; set; }

        [JsonProperty("refNumber")]
        public string RefNumber { get; set; }

        [JsonProperty("entryTime")]
        public string EntryTime { get; set; }

        [JsonProperty("txnStatus")]
        public string TxnStatus { get; set; }

        [JsonProperty("channelName")]
        public string ChannelName { get; set; }

        /// <summary>
        /// Amount is a long in the same unit the request uses, and it stays 0 when the key is
        /// absent.
        /// </summary>
        [JsonProperty("amount")]
        public long Amount { get; set; }

        [JsonProperty("bizResponseCode")]
        public string BizResponseCode { get; set; }

        [JsonProperty("bizResponseMessage")]
        public string BizResponseMessage { get; set; }
    }

    //报文体body
    public class ResponseBody
    {
        /// <summary>
        /// Lower-case names with no attributes make these JSON keys match the property names as
        /// written.
        /// </summary>
        public string envelopedData { get; set; } //数字信封数据

        public string signedData { get; set; } //数字签名数据 
    }

    //请求响应类
    public class KQresp
    {
        /// <summary>
        /// The JSON keys are head and responseBody, taken directly from the property names.
        /// </summary>
        public QrCodeResponseHead head { get; set; } //报文头

        public ResponseBody responseBody { get; set; } //报文体
    }
}
