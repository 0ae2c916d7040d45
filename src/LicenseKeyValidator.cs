using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Checks a sync subscription activation code. A code is "yyyyMMdd-signature": the last day of
    /// the subscription, then the vendor's RSA signature (SHA-1, base64) of the lower-cased
    /// username, a bar and that date. Only the public key is here, so no code can be made here.
    /// </summary>
    class LicenseKeyValidator
    {
        public enum ActivationCodeState
        {
            CodeValid,
            CodeInvalid,
            CodeExpired
        }

        private static string PUBLIC_KEY_XML =
            "<RSAKeyValue><Modulus>u+cLkgtrqUXmgwMHsNkiQWQYL3Z5n7WvjpXz6fyTbxdaNfDJs2Jv91N4FPNwPnHdNeemEg1kEFYuAv44EcKZKt3Dqc+VJ526l9SCn8U1MBa6MWqHhqoWq6i9wf5fAYCyzINWZaed1OtfGzRezwfYrJkFyPTe7L+jG+6e0U03Y2DGhivlSkoPR/KzB2i7u4XVAhUFYZ7faqXypssuYv/2+jIymmSMs65BoxheTmxx4RNCfDBmNCnLtBXZPQLGZFd1bgZ3iru1vzSCRbUJalv+DkrYQFk23ASAcbh73kAZeOqu2uMlU1SNL7kC0nTgTin5HrhPXJcffNLbaSzY2O7OSQ==</Modulus>" +
            "<Exponent>AQAB</Exponent></RSAKeyValue>";

        private static string CODE_DATE_FORMAT = "yyyyMMdd";

        public ActivationCodeState VerifySyncSubscriptionCode(string username, string code)
        {
            DateTime endDate;
            byte[] signature;
            if (String.IsNullOrEmpty(username) || !TryParseCode(code, out endDate, out signature))
            {
                return ActivationCodeState.CodeInvalid;
            }

            byte[] signedData = Encoding.UTF8.GetBytes(username.Trim().ToLowerInvariant() + "|" + code.Substring(0, CODE_DATE_FORMAT.Length));
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(PUBLIC_KEY_XML);
                if (!rsa.VerifyData(signedData, new SHA1CryptoServiceProvider(), signature))
                {
                    return ActivationCodeState.CodeInvalid;
                }
            }

            return endDate < DateTime.Now.Date ? ActivationCodeState.CodeExpired : ActivationCodeState.CodeValid;
        }

        /// <summary>
        /// The code's last day in SyncPropsDBAdapter.DATE_FORMAT, or null for a code of the wrong
        /// form. The signature is not checked here.
        /// </summary>
        public string ExtractSyncSubscriptionEndStr(string code)
        {
            DateTime endDate;
            byte[] signature;
            if (!TryParseCode(code, out endDate, out signature))
            {
                return null;
            }
            return endDate.ToString(SyncPropsDBAdapter.DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        private static bool TryParseCode(string code, out DateTime endDate, out byte[] signature)
        {
            endDate = DateTime.MinValue;
            signature = null;
            if (String.IsNullOrEmpty(code))
            {
                return false;
            }
            code = code.Trim();
            int dash = code.IndexOf('-');
            if (dash != CODE_DATE_FORMAT.Length ||
                !DateTime.TryParseExact(code.Substring(0, dash), CODE_DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out endDate))
            {
                return false;
            }
            try
            {
                signature = Convert.FromBase64String(code.Substring(dash + 1));
            }
            catch (FormatException)
            {
                return false;
            }
            return signature.Length > 0;
        }
    }
}
