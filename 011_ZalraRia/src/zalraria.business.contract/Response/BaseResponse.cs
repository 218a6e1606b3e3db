/*
 * Serves as the base for the status-typed responses, holding a text Message and a Status of the
 * enum TStatusEnum.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class BaseResponse<TStatusEnum> where TStatusEnum : struct
    {
        public BaseResponse()
        {
            // The struct constraint still admits types such as int or DateTime, so this runtime
            // check throws InvalidEnumArgumentException when a response is built with a status
            // type that is not an enum.
            if (!typeof(TStatusEnum).IsEnum)
            {
                throw new InvalidEnumArgumentException("Status");
            }
        }
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public TStatusEnum Status { get; set; }
    }
}
