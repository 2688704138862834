using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace obletia.welnorex13.licenseclientmanager;

[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
[DataContract(Name = "LicenseStatus", Namespace = "http://ObleTia.WelnoRex10.LicenseClientManager")]
public enum LicenseStatus
{
	[EnumMember]
	Ok = 0,
	[EnumMember]
	LicenseFull,
	[EnumMember]
	LicenseEmpty,
	[EnumMember]
	ServerConnectionError = 10,
	[EnumMember]
	RegistryAccessError,
	[EnumMember]
	InvalidLicense,
	[EnumMember]
	Timeout = 100,
	[EnumMember]
	Removed,
	[EnumMember]
	ForceRelease,
	[EnumMember]
	NotFound,
	[EnumMember]
	GenericError,
	[EnumMember]
	Release = 110
}
