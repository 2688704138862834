using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace obletia.welnorex13.licenseclientmanager;

[DebuggerStepThrough]
[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
[DataContract(Name = "UserInfo", Namespace = "http://ObleTia.WelnoRex10.LicenseClientManager")]
public class UserInfo : IExtensibleDataObject
{
	private ExtensionDataObject extensionDataField;

	private string CompanyNameField;

	private bool IsNetworkLicenseField;

	private string UserNameField;

	public ExtensionDataObject ExtensionData
	{
		get
		{
			return extensionDataField;
		}
		set
		{
			extensionDataField = value;
		}
	}

	[DataMember]
	public string CompanyName
	{
		get
		{
			return CompanyNameField;
		}
		set
		{
			CompanyNameField = value;
		}
	}

	[DataMember]
	public bool IsNetworkLicense
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return IsNetworkLicenseField;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			IsNetworkLicenseField = value;
		}
	}

	[DataMember]
	public string UserName
	{
		get
		{
			return UserNameField;
		}
		set
		{
			UserNameField = value;
		}
	}
}
