namespace obletia.welnorex.licenseservermanager {
    
    // The licence server's statuses; LicenseClientService casts them to the client's LicenseStatus, value for value.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseStatus", Namespace="http://ObleTia.WelnoRex.LicenseServerManager")]
    public enum LicenseStatus : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseFull = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseEmpty = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Timeout = 100,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Removed = 101,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ForceRelease = 102,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotFound = 103,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GenericError = 104,
    }
}
