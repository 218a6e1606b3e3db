/*
 * Data contracts that add no members; all but ZalraRiaMemberInfo derive from BaseDto, so they
 * serialize only its Id, PublicId, Name and IsActive.
 */
namespace zalraria.business.contract.Dto
{
    using Zalbeno.Common.Models;
    using System.Runtime.Serialization;

    [DataContract]
    public class MessageDto : BaseDto
    {
    }

    [DataContract]
    public class MessageTemplateDto : BaseDto
    {
    }

    [DataContract]
    public class NotifierSettingDto : BaseDto
    {
    }

    [DataContract]
    public class FeedbackDto : BaseDto
    {
    }

    [DataContract]
    public class IntegrationInfoDto : BaseDto
    {
    }

    [DataContract]
    public class LoginLogDto : BaseDto
    {
    }

    [DataContract]
    public class SystemLogDto : BaseDto
    {
    }

    [DataContract]
    public class ZalraRiaMemberInfo : ZalbenoDto
    {
    }
}
