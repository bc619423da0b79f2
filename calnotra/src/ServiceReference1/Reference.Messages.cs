/*
 * Defines the request and response shapes for the SOAP operations UserLogin, EditUserPwd,
 * ReturnUserFullMoney and SendNote, all serialized under the tempuri.org namespace. Request bodies
 * carry string credentials plus cid, and each response body carries a single int result.
 */
namespace calnotra.ServiceReference1 {
    using System.Runtime.Serialization;
    using System.ServiceModel;

    // 短信服务代理中缺少的消息类(与同目录其余生成代码同一形式)

    [MessageContract(IsWrapped=false)]
    public class UserLoginRequest {
        /// <summary>
        /// With IsWrapped=false the body member itself becomes the SOAP body element, so its Name
        /// must match the operation element the service expects.
        /// </summary>
        [MessageBodyMember(Name="UserLogin", Namespace="http://tempuri.org/", Order=0)]
        public UserLoginRequestBody Body;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class UserLoginRequestBody {
        /// <summary>
        /// EmitDefaultValue=false leaves a null string out of the XML instead of sending an empty
        /// element; Order fixes the element sequence as userName, password, cid.
        /// </summary>
        [DataMember(EmitDefaultValue=false, Order=0)] public string userName;
        [DataMember(EmitDefaultValue=false, Order=1)] public string password;
        [DataMember(EmitDefaultValue=false, Order=2)] public string cid;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class UserLoginResponseBody {
        /// <summary>
        /// The int result keeps the default EmitDefaultValue, so a result of 0 is still written and
        /// read.
        /// </summary>
        [DataMember(Order=0)] public int UserLoginResult;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class EditUserPwdRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string username;
        [DataMember(EmitDefaultValue=false, Order=1)] public string userpwd;
        [DataMember(EmitDefaultValue=false, Order=2)] public string newpwd;
        [DataMember(EmitDefaultValue=false, Order=3)] public string cid;
    }

    [MessageContract(IsWrapped=false)]
    public class EditUserPwdResponse {
        /// <summary>
        /// The response element is named after the operation plus Response, matching the service's
        /// reply element.
        /// </summary>
        [MessageBodyMember(Name="EditUserPwdResponse", Namespace="http://tempuri.org/", Order=0)]
        public EditUserPwdResponseBody Body;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class EditUserPwdResponseBody {
        [DataMember(Order=0)] public int EditUserPwdResult;
    }

    [MessageContract(IsWrapped=false)]
    public class ReturnUserFullMoneyRequest {
        [MessageBodyMember(Name="ReturnUserFullMoney", Namespace="http://tempuri.org/", Order=0)]
        public ReturnUserFullMoneyRequestBody Body;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class ReturnUserFullMoneyRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string username;
        [DataMember(EmitDefaultValue=false, Order=1)] public string password;
        [DataMember(EmitDefaultValue=false, Order=2)] public string cid;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class ReturnUserFullMoneyResponseBody {
        [DataMember(Order=0)] public int ReturnUserFullMoneyResult;
    }

    [DataContract(Namespace="http://tempuri.org/")]
    public class SendNoteResponseBody {
        [DataMember(Order=0)] public int SendNoteResult;
    }
}
