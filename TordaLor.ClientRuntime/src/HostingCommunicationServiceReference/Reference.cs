namespace TordaLor.ClientRuntime.HostingCommunicationServiceReference
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.tordalor.com/hosting")]
    public class PerformCommandInformation
    {
        private string apiKeyField;
        private string producerUserEMailAddressField;
        private string producerUserPasswordField;
        private string clientVersionNumberField;
        private System.DateTime clientVersionDateField;
        private string commandNameField;
        private InfoPair[] genericParametersField;

        /// <remarks/>
        public string ApiKey { get => apiKeyField; set => apiKeyField = value; }
        /// <remarks/>
        public string ProducerUserEMailAddress { get => producerUserEMailAddressField; set => producerUserEMailAddressField = value; }
        /// <remarks/>
        public string ProducerUserPassword { get => producerUserPasswordField; set => producerUserPasswordField = value; }
        /// <remarks/>
        public string ClientVersionNumber { get => clientVersionNumberField; set => clientVersionNumberField = value; }
        /// <remarks/>
        public System.DateTime ClientVersionDate { get => clientVersionDateField; set => clientVersionDateField = value; }
        /// <remarks/>
        public string CommandName { get => commandNameField; set => commandNameField = value; }
        /// <remarks/>
        public InfoPair[] GenericParameters { get => genericParametersField; set => genericParametersField = value; }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.tordalor.com/hosting")]
    public class ServerInformationRequestInformation
    {
        private string apiKeyField;
        private string producerUserEMailAddressField;
        private string producerUserPasswordField;
        private string clientVersionNumberField;
        private System.DateTime clientVersionDateField;
        private InfoPair[] genericParametersField;

        /// <remarks/>
        public string ApiKey { get => apiKeyField; set => apiKeyField = value; }
        /// <remarks/>
        public string ProducerUserEMailAddress { get => producerUserEMailAddressField; set => producerUserEMailAddressField = value; }
        /// <remarks/>
        public string ProducerUserPassword { get => producerUserPasswordField; set => producerUserPasswordField = value; }
        /// <remarks/>
        public string ClientVersionNumber { get => clientVersionNumberField; set => clientVersionNumberField = value; }
        /// <remarks/>
        public System.DateTime ClientVersionDate { get => clientVersionDateField; set => clientVersionDateField = value; }
        /// <remarks/>
        public InfoPair[] GenericParameters { get => genericParametersField; set => genericParametersField = value; }
    }
}
