/*
 * Plain JSON data objects for a QR-code payment request that is built as a head plus an enveloped
 * body. QrCodeRequestHead, SharingInfo, SharingData and IsvGoods use JsonProperty to map
 * properties to camelCase keys. BaseRequestBody holds the merchant and terminal fields shared by
 * the polling and purchase bodies. The outer request pairs a head with RequestBody, which carries
 * only two strings, envelopedData and signedData, rather than a body object. How a body object
 * becomes those two strings is not done in this file.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace JalsaTia.Scripts
{
    //报文头head 
    public class QrCodeRequestHead
    {
        /// <summary>
        /// These initializers mean every new head already carries these values and serializes them
        /// unless a caller overwrites them.
        /// </summary>
        [JsonProperty("version")]
        public string Version { get; set; } = "1.0.0"; // 报文版本号，固定 

        [JsonProperty("messageType")]
        public string MessageType { get; set; } = "A7007"; // 交易类型，固定 

        /// <summary>
        /// These three fields have no initializer and stay null until set. Newtonsoft writes nulls
        /// by default, so an unset field still appears in the JSON unless the serializer settings
        /// ignore nulls.
        /// </summary>
        [JsonProperty("memberCode")]
        public string MemberCode { get; set; } // 1 必填接入机构编号 

        [JsonProperty("vendorMemberCode")]
        public string VendorMemberCode { get; set; } // 1 必填商户编号，集团商户代码 

        [JsonProperty("externalRefNumber")]
        public string ExternalRefNumber { get; set; } // 1 必填请求交易外部跟踪编号，系统唯一流水号 
    }

    //结算授权
    public class SharingData
    {
        [JsonProperty("sharingDataContact")]
        public string SharingDataContact { get; set; } // 0 可选结算授权方交易对手方ID，即 商户号 

        /// <summary>
        /// The amount is a long count of cents, so 12.34 yuan is sent as 1234. Because the type is
        /// not nullable, an unset amount serializes as 0 rather than being left out.
        /// </summary>
        [JsonProperty("sharingDataAmount")]
        public long SharingDataAmount { get; set; } // 0 可选结算授权金额，单位为分 

        [JsonProperty("sharingDataMemo")]
        public string SharingDataMemo { get; set; } // 0 可选结算授权备注，不超过 128 字符 

        /// <summary>
        /// Both flags are strings, so they serialize as quoted "2" and "1", not as numbers.
        /// </summary>
        [JsonProperty("sharingDataContactFlag")]
        public string SharingDataContactFlag { get; set; } = "2"; // 0 默认值为 2， 交易对手方类型：1-个人；2-机构 

        [JsonProperty("sharingDataSyncFlag")]
        public string SharingDataSyncFlag { get; set; } = "1"; // 1 默认值为 1，同步通知标志；2-异步通知；1-同步通知 
    }

    //结算授权信息
    public class SharingInfo
    {
        [JsonProperty("sharingFlag")]
        public string SharingFlag { get; set; } = "1"; // 是否结算授权标识 1-是 

        [JsonProperty("feeMode")]
        public string FeeMode { get; set; } = "0"; // 手续费收取方式。该字段设置为 默认值： 0-主商户收取手续费分账方承担手续费 

        [JsonProperty("feePayer")]
        public string FeePayer { get; set; } //[可选，分账方承担手续费必填] 手续费支付方编号，该字段值必须设置为分账方编号 

        /// <summary>
        /// The list has no initializer, so it is null until the caller assigns one.
        /// </summary>
        [JsonProperty("sharingDataList")]
        public List<SharingData> SharingDataList { get; set; }
    }

    //商品信息
    public class IsvGoods
    {
        [JsonProperty("isvGoodsId")]
        public string IsvGoodsId { get; set; } //[可选]商品编号 商品列表通知时的唯一标识 

        [JsonProperty("isvGoodsName")]
        public string IsvGoodsName { get; set; } //[可选] 商品名称 

        [JsonProperty("isvGoodsPrice")]
        public long IsvGoodsPrice { get; set; } //[可选]商品单价 

        /// <summary>
        /// The quantity is nullable and can be sent as null. The price is a plain long, so an unset
        /// price is sent as 0.
        /// </summary>
        [JsonProperty("isvGoodsQuantity")]
        public int? IsvGoodsQuantity { get; set; } //[可选] 商品数量 

        [JsonProperty("isvGoodsDesc")]
        public string IsvGoodsDesc { get; set; } //[可选] 商品描述 

        [JsonProperty("isvGoodsCategory")]
        public string IsvGoodsCategory { get; set; } //[可选] 子商户系统提供的商品类目 
    }

    //轮询请求body  无需传body 只用订单头 
    public class PollingRequestBody : BaseRequestBody
    {

    }

    //基础body
    public class BaseRequestBody
    {
        /// <summary>
        /// These two fields are the whole polling body, because PollingRequestBody adds nothing to
        /// them.
        /// </summary>
        [JsonProperty("merchantId")]
        public string MerchantId { get; set; } ////[必填] 特约商户号：16+正整数（商户差错补单时请务必提供此项） 

        [JsonProperty("terminalId")]
        public string TerminalId { get; set; } // [必填] 终端号：收款商户自动开通(设备号允许任意填写)
    }

    //设备购买body
    public class QrCodeRequestBody : BaseRequestBody
    {
        /// <summary>
        /// The amount is non-nullable, so it is serialized as 0 if the caller never sets it.
        /// </summary>
        [JsonProperty("amount")]
        public long Amount { get; set; } // [必填] 订单金额 

        [JsonProperty("cur")]
        public string Cur { get; set; } = "CNY"; // cur是 默认值CNY,固定值 

        [JsonProperty("qrCodeTimeout")]
        public int? QrCodeTimeout { get; set; } // [可选]二维码订单支付超时，如不传，默认为 96 小时支付超时设置大于0小于 96 小时，单位为小时。 

        [JsonProperty("storeId")]
        public string StoreId { get; set; } // [可选]门店编号 

        [JsonProperty("goodsTag")]
        public string GoodsTag { get; set; } //[可选]优惠标记  

        [JsonProperty("tr3Url")]
        public string Tr3Url { get; set; } // [必填]后台异步通知地址 

        [JsonProperty("qrType")]
        public string QrType { get; set; } // [可选]二维码类型 

        [JsonProperty("terminalIp")]
        public string TerminalIp { get; set; } // [可选]终端IP 

        [JsonProperty("attach")]
        public string Attach { get; set; } // [可选]扩展信息字段 

        /// <summary>
        /// SharingInfo and IsvGoodsList default to null, so a purchase without settlement or goods
        /// data serializes them as null.
        /// </summary>
        [JsonProperty("sharingInfo")]
        public SharingInfo SharingInfo { get; set; } // [可选]结算授权信息 

        [JsonProperty("isvGoodsList")]
        public List<IsvGoods> IsvGoodsList { get; set; } // 商品列表信息
    }

    //报文体body
    public class RequestBody
    {
        /// <summary>
        /// Neither property has a JsonProperty attribute, so the JSON keys are exactly
        /// envelopedData and signedData, matching the property names as written.
        /// </summary>
        public string envelopedData { get; set; } //数字信封数据

        public string signedData { get; set; } //数字签名数据 
    }

    //请求类
    public class RequestKuaiqian
    {
        /// <summary>
        /// Lower-case property names without attributes make the top-level JSON keys head and
        /// requestBody.
        /// </summary>
        public QrCodeRequestHead head { get; set; } //报文头 

        public RequestBody requestBody { get; set; } //报文体 
    }
}
