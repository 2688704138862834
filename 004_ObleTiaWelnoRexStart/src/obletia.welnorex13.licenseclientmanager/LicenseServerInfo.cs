using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace obletia.welnorex13.licenseclientmanager;

[DebuggerStepThrough]
[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
[DataContract(Name = "LicenseServerInfo", Namespace = "http://ObleTia.WelnoRex10.LicenseClientManager")]
public class LicenseServerInfo : IExtensibleDataObject
{
	private ExtensionDataObject extensionDataField;

	private string PortNumberField;

	private string ServerNameField;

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
	public string PortNumber
	{
		get
		{
			return PortNumberField;
		}
		set
		{
			PortNumberField = value;
		}
	}

	[DataMember]
	public string ServerName
	{
		get
		{
			return ServerNameField;
		}
		set
		{
			ServerNameField = value;
		}
	}
}
