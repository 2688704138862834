using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace ObleTia.WelnoRex12.LicenseClientManager
{
    /// <summary>
    /// Статусы лицензии.
    /// </summary>
    [DataContract(Name = "LicenseStatus", Namespace = "http://ObleTia.WelnoRex12.LicenseClientManager")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum LicenseStatus
    {
        /// <summary>
        /// Лицензия получена успешно.
        /// </summary>
        [EnumMember]
        Ok = 0,

        /// <summary>
        /// Лицензии закончились.
        /// </summary>
        [EnumMember]
        LicenseFull = 1,

        /// <summary>
        /// Лицензий нет.
        /// </summary>
        [EnumMember]
        LicenseEmpty = 2,

        /// <summary>
        /// Ошибка связи с сервером.
        /// </summary>
        [EnumMember]
        ServerConnectionError = 10,

        /// <summary>
        /// Ошибка доступа к реестру.
        /// </summary>
        [EnumMember]
        RegistryAccessError = 11,

        /// <summary>
        /// Неверный статус лицензии.
        /// </summary>
        [EnumMember]
        InvalidLicense = 12,

        /// <summary>
        /// Время жизни лицензия истекло.
        /// </summary>
        [EnumMember]
        Timeout = 100,

        /// <summary>
        /// Лицензия удалена из списка выданных лицензий.
        /// </summary>
        [EnumMember]
        Removed = 101,

        /// <summary>
        /// Лицензия принудительно закрыта.
        /// </summary>
        [EnumMember]
        ForceRelease = 102,

        /// <summary>
        /// Лицензия не найдена.
        /// </summary>
        [EnumMember]
        NotFound = 103,

        /// <summary>
        /// Общая ошибка.
        /// </summary>
        [EnumMember]
        GenericError = 104,

        /// <summary>
        /// Лицензия освобождена.
        /// </summary>
        [EnumMember]
        Release = 110
    }
}
