namespace obletia.welnorex.licenseservermanager {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseServerFault", Namespace="http://ObleTia.WelnoRex.LicenseServerManager")]
    public partial class LicenseServerFault : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public obletia.welnorex.licenseservermanager.LicenseStatus Status { get; set; }
    }
}
