/*
 * Activates a licence key on the connected device and reports whether individual licensed features
 * are available. Activation checks only the key length before passing the key to Device, and
 * treats a zero return code as success. Each Support property is true only while the main form
 * reports a connection and Device confirms the matching AssistantFeatureSECG_E value. Because &&
 * short-circuits, the device is never queried while disconnected. CheckFeature is a separate bit
 * test on an integer the caller already holds.
 */
namespace MivoZa
{
    public class Licence
    {
        static public bool ActivateLicence(string key)
        {
            // A key that is not exactly 64 characters is rejected without contacting the device. A
            // null key throws here instead of returning false.
            if (key.Length != 64)
                return false;

            // The device call returns an error code, not a bool.
            int nError = Device._WriteLicenseKey(key);
            // Only code 0 counts as success. Any non-zero code becomes false, and the code itself
            // is discarded.
            return nError==0;
        }

        /// <summary>
        /// 是否支持IEC60601-2-25综合功能
        /// </summary>
        static public bool SupportAssistantIEC225
        {
            // The enum value is cast to int because Device.CheckLicenceFeature takes an integer
            // feature identifier. The same pattern repeats in each property below.
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.IEC60601_2_25); }
        }
        /// <summary>
        /// 是否支持IEC60601-2-27综合功能
        /// </summary>
        static public bool SupportAssistantIEC227
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.IEC60601_2_27); }
        }

        /// <summary>
        /// 是否支持IEC60601-2-47助手
        /// </summary>
        static public bool SupportAssistantIEC247
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.IEC60601_2_47); }
        }

        /// <summary>
        /// 是否支持YY1079_2008综合功能
        /// </summary>
        static public bool SupportAssistantYY1079_2008
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.YY_1079_2008); }
        }
        /// <summary>
        /// 是否支持YY1139_2013综合功能
        /// </summary>
        static public bool SupportAssistantYY1139_2013
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.YY_1139_2013); }
        }
        /// <summary>
        /// 是否支持YY0782_2010综合功能
        /// </summary>
        static public bool SupportAssistantYY0782_2010
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.YY_0782_2010); }
        }
        /// <summary>
        /// 是否支持YY0885_2013综合功能
        /// </summary>
        static public bool SupportAssistantYY0885_2013
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.YY_0885_2013); }
        }
        /// <summary>
        /// 是否支持双模块调试工具
        /// </summary>
        static public bool SupportAssistantSDKLog
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.SDK_Command_Log); }
        }
        /// <summary>
        /// 是否支持GB9706_225_2021综合功能
        /// </summary>
        static public bool SupportAssistantGB9706_225_2021
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.GB9706_225_2021); }
        }
        /// <summary>
        /// Premium variants go through HasPremiumFeature, which applies the same
        /// connection-then-licence check.
        /// </summary>
        static public bool SupportAssistantGB9706_225_2021_premium
        {
            get { return HasPremiumFeature(AssistantFeatureSECG_E.GB9706_225_2021_premium); }
        }
        /// <summary>
        /// 是否支持GB9706_227_2021综合功能
        /// </summary>
        static public bool SupportAssistantGB9706_227_2021
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.GB9706_227_2021); }
        }
        static public bool SupportAssistantGB9706_227_2021_premium
        {
            get { return HasPremiumFeature(AssistantFeatureSECG_E.GB9706_227_2021_premium); }
        }
        /// <summary>
        /// 是否支持YY9706_247综合功能
        /// </summary>
        static public bool SupportAssistantYY9706_247
        {
            get { return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)AssistantFeatureSECG_E.YY9706_247_2021); }
        }
        static public bool SupportAssistantYY9706_247_premium
        {
            get { return HasPremiumFeature(AssistantFeatureSECG_E.YY9706_247_2021_premium); }
        }

        static bool HasPremiumFeature(AssistantFeatureSECG_E feature)
        {
            return QuanoRa.MainForm.Instance.Connected && Device.CheckLicenceFeature((int)feature);
        }

        /// <summary>
        /// 测试某个位特征是否存在
        /// </summary>
        /// <param name="nValue"></param>
        /// <param name="feature"></param>
        /// <returns></returns>
        public static bool CheckFeature(int nValue, AssistantFeatureSECG_E feature)
        {
            // Zero has no bits set, and negative values are rejected too, so a value with the sign
            // bit set never matches any feature.
            if (nValue <= 0)
                return false;
            // The test passes if any bit of the feature value is present. For example, nValue 6
            // (binary 110) with a feature of 2 gives 6 & 2 = 2, so true. With a feature of 1 it
            // gives 0, so false.
            return (nValue & (int)feature) > 0;
        }

    }
}
