// Stand-in for ZetaUploader.ClientLib: what goes with one uploaded file: the service, the
// account, the password handling and the mail that tells the receivers about the file.
namespace ZetaUploader.ClientLib
{
    using System;
    using System.Net;

    public enum PasswordMode
    {
        Disable,
        JustUnlockingZul,
        HardcodedFixedPassword,
        Musterkombi1_7
    }

    public class CustomValue
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }

    public class ZetaUploaderInformation
    {
        public IWebProxy Proxy { get; set; }

        public Uri ServerWebServiceUri { get; set; }

        public string UserUniqueID { get; set; }

        public PasswordMode PasswordMode { get; set; }

        public bool IsPasswordProtected { get; set; }

        public string Password { get; set; }

        public string EMailSubject { get; set; }

        public string SuggestedFileName { get; set; }

        public string[] EMailReceiverAddresses { get; set; }

        public CustomValue[] CustomValues { get; set; }

        public string AdditionalRemarks { get; set; }

        public string AlternativeEMailSenderFromAddress { get; set; }

        public string AlternativeEMailSenderReplyToAddress { get; set; }

        public string ReceiverLanguageCode { get; set; }

        public string ClientFilePath { get; set; }
    }
}
