using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace obletia.welnorex12.licenseclientmanager
{
    /// <summary>
    /// Класс, описывающий информацию о пользователе.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "UserInfo", Namespace = "http://ObleTia.WelnoRex12.LicenseClientManager")]
    public class UserInfo : IExtensibleDataObject
    {
        /// <summary>
        /// Данные, не описанные контрактом.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Получить или задать название организации, для которой получается лицензия.
        /// </summary>
        [DataMember]
        public string CompanyName { get; set; }

        /// <summary>
        /// Получить или задать признак наличия сетевой лицензии.
        /// </summary>
        [DataMember]
        public bool IsNetworkLicense { get; set; }

        /// <summary>
        /// Получить или задать уникальное имя пользователя.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
    }
}
