using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace obletia.welnorex12.licenseclientmanager
{
    /// <summary>
    /// Класс, описывающий информацию о лицензии.
    /// </summary>
    [DataContract(Name = "LicenseInfo", Namespace = "http://ObleTia.WelnoRex12.LicenseClientManager")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    public class LicenseInfo : IExtensibleDataObject
    {
        /// <summary>
        /// Данные, не описанные контрактом.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Получить или задать Guid лицензии.
        /// </summary>
        [DataMember]
        public string Guid { get; set; }

        /// <summary>
        /// Получить или задать пароль пользователя лицензии.
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Получить или задать UserID лицензии.
        /// </summary>
        [DataMember]
        public string UserID { get; set; }
    }
}
