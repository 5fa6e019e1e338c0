namespace JalsaTia.Scripts
{
    /// <summary>
    /// The quick-pay QR helper that RechargeNewLogic sets up with its reply handlers. The QR code of
    /// an online order comes from the payment service at GameConfig.APPConfiguration.PayUrl
    /// (RechargeNewLeftCoursePaymentItemView.RequestQrCodeUrl); the helper only keeps whether it is
    /// set up, which no one reads yet.
    /// </summary>
    public class QuickPayQrCodeHelper : SQSingleton<QuickPayQrCodeHelper>
    {
        private bool mIsInit;

        public void Init(bool isInit)
        {
            mIsInit = isInit;
            Logger.Log("QuickPayQrCodeHelper.Init " + isInit);
        }
    }
}
