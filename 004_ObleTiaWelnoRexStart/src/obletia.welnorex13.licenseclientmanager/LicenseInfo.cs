using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace obletia.welnorex13.licenseclientmanager;

[DebuggerStepThrough]
[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
[DataContract(Name = "LicenseInfo", Namespace = "http://ObleTia.WelnoRex10.LicenseClientManager")]
public class LicenseInfo : IExtensibleDataObject
{
	private ExtensionDataObject extensionDataField;

	private string GuidField;

	private string PasswordField;

	private string UserIDField;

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
	public string Guid
	{
		get
		{
			return GuidField;
		}
		set
		{
			GuidField = value;
		}
	}

	[DataMember]
	public string Password
	{
		get
		{
			return PasswordField;
		}
		set
		{
			PasswordField = value;
		}
	}

	[DataMember]
	public string UserID
	{
		get
		{
			return UserIDField;
		}
		set
		{
			UserIDField = value;
		}
	}
}
