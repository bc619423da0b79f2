using System.Runtime.Serialization;

namespace calnotra.ServiceReference1 {
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UserLoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UserLoginResponse", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.UserLoginResponseBody Body;
        
        public UserLoginResponse() {
        }
        
        public UserLoginResponse(calnotra.ServiceReference1.UserLoginResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EditUserPwdRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EditUserPwd", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.EditUserPwdRequestBody Body;
        
        public EditUserPwdRequest() {
        }
        
        public EditUserPwdRequest(calnotra.ServiceReference1.EditUserPwdRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReturnUserFullMoneyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ReturnUserFullMoneyResponse", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.ReturnUserFullMoneyResponseBody Body;
        
        public ReturnUserFullMoneyResponse() {
        }
        
        public ReturnUserFullMoneyResponse(calnotra.ServiceReference1.ReturnUserFullMoneyResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendNoteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNote", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.SendNoteRequestBody Body;
        
        public SendNoteRequest() {
        }
        
        public SendNoteRequest(calnotra.ServiceReference1.SendNoteRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendNoteRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handtels;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _content;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string userName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string password;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="cid", EmitDefaultValue=false, Order=4)]
        public string ClientId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string _sendtime;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string _smsnumber;
        
        public SendNoteRequestBody() {
        }
        
        public SendNoteRequestBody(string handtels, string _content, string userName, string password, string cid, string _sendtime, string _smsnumber) {
            this.handtels = handtels;
            this._content = _content;
            this.userName = userName;
            this.password = password;
            this.ClientId = cid;
            this._sendtime = _sendtime;
            this._smsnumber = _smsnumber;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendNoteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNoteResponse", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.SendNoteResponseBody Body;
        
        public SendNoteResponse() {
        }
        
        public SendNoteResponse(calnotra.ServiceReference1.SendNoteResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendNoteStateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNoteState", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.SendNoteStateRequestBody Body;
        
        public SendNoteStateRequest() {
        }
        
        public SendNoteStateRequest(calnotra.ServiceReference1.SendNoteStateRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SendNoteStateRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string handtels;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _content;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string userName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string password;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="cid", EmitDefaultValue=false, Order=4)]
        public string ClientId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string _sendtime;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string _smsnumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string _stateid;
        
        public SendNoteStateRequestBody() {
        }
        
        public SendNoteStateRequestBody(string handtels, string _content, string userName, string password, string cid, string _sendtime, string _smsnumber, string _stateid) {
            this.handtels = handtels;
            this._content = _content;
            this.userName = userName;
            this.password = password;
            this.ClientId = cid;
            this._sendtime = _sendtime;
            this._smsnumber = _smsnumber;
            this._stateid = _stateid;
        }
    }
}
