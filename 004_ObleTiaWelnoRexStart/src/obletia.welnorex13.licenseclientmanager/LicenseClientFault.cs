using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace obletia.welnorex13.licenseclientmanager;

[DebuggerStepThrough]
[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
[DataContract(Name = "LicenseClientFault", Namespace = "http://ObleTia.WelnoRex10.LicenseClientManager")]
public class LicenseClientFault : IExtensibleDataObject
{
	private ExtensionDataObject extensionDataField;

	private LicenseStatus StatusField;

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
	public LicenseStatus Status
	{
		get
		{
			return StatusField;
		}
		set
		{
			StatusField = value;
		}
	}
}
