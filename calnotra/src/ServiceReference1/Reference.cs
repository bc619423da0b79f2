namespace calnotra.ServiceReference1 {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SendNoteStateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNoteStateResponse", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.SendNoteStateResponseBody Body;
        
        public SendNoteStateResponse() {
        }
        
        public SendNoteStateResponse(calnotra.ServiceReference1.SendNoteStateResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class SendNoteStateResponseBody {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FullMoneyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FullMoney", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.FullMoneyRequestBody Body;
        
        public FullMoneyRequest() {
        }
        
        public FullMoneyRequest(calnotra.ServiceReference1.FullMoneyRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class FullMoneyRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string aid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string aname;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string apwd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string userid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string tomoney;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string action;
        
        public FullMoneyRequestBody() {
        }
        
        public FullMoneyRequestBody(string aid, string aname, string apwd, string userid, string username, string tomoney, string action) {
            this.aid = aid;
            this.aname = aname;
            this.apwd = apwd;
            this.userid = userid;
            this.username = username;
            this.tomoney = tomoney;
            this.action = action;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class FullMoneyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="FullMoneyResponse", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.FullMoneyResponseBody Body;
        
        public FullMoneyResponse() {
        }
        
        public FullMoneyResponse(calnotra.ServiceReference1.FullMoneyResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class FullMoneyResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string FullMoneyResult;
        
        public FullMoneyResponseBody() {
        }
        
        public FullMoneyResponseBody(string FullMoneyResult) {
            this.FullMoneyResult = FullMoneyResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class NoteBackRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NoteBack", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.NoteBackRequestBody Body;
        
        public NoteBackRequest() {
        }
        
        public NoteBackRequest(calnotra.ServiceReference1.NoteBackRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class NoteBackRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string _cid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string _username;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string _userpwd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string zid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string action;
        
        public NoteBackRequestBody() {
        }
        
        public NoteBackRequestBody(string _cid, string _username, string _userpwd, string zid, string action) {
            this._cid = _cid;
            this._username = _username;
            this._userpwd = _userpwd;
            this.zid = zid;
            this.action = action;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class NoteBackResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="NoteBackResponse", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.NoteBackResponseBody Body;
        
        public NoteBackResponse() {
        }
        
        public NoteBackResponse(calnotra.ServiceReference1.NoteBackResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class NoteBackResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string NoteBackResult;
        
        public NoteBackResponseBody() {
        }
        
        public NoteBackResponseBody(string NoteBackResult) {
            this.NoteBackResult = NoteBackResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddNewUserRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddNewUser", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.AddNewUserRequestBody Body;
        
        public AddNewUserRequest() {
        }
        
        public AddNewUserRequest(calnotra.ServiceReference1.AddNewUserRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class AddNewUserRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string aid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string auserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string apwd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string nusername;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string npwd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string customername;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string customertel;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string customerqq;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string customeremaill;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Sright;
        
        public AddNewUserRequestBody() {
        }
        
        public AddNewUserRequestBody(string aid, string auserName, string apwd, string nusername, string npwd, string customername, string customertel, string customerqq, string customeremaill, string Sright) {
            this.aid = aid;
            this.auserName = auserName;
            this.apwd = apwd;
            this.nusername = nusername;
            this.npwd = npwd;
            this.customername = customername;
            this.customertel = customertel;
            this.customerqq = customerqq;
            this.customeremaill = customeremaill;
            this.Sright = Sright;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddNewUserResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddNewUserResponse", Namespace="http://tempuri.org/", Order=0)]
        public calnotra.ServiceReference1.AddNewUserResponseBody Body;
        
        public AddNewUserResponse() {
        }
        
        public AddNewUserResponse(calnotra.ServiceReference1.AddNewUserResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class AddNewUserResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AddNewUserResult;
        
        public AddNewUserResponseBody() {
        }
        
        public AddNewUserResponseBody(string AddNewUserResult) {
            this.AddNewUserResult = AddNewUserResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WebServiceInterfaceSoapClient : System.ServiceModel.ClientBase<calnotra.ServiceReference1.WebServiceInterfaceSoap>, calnotra.ServiceReference1.WebServiceInterfaceSoap {
        
        public WebServiceInterfaceSoapClient() {
        }
        
        public WebServiceInterfaceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebServiceInterfaceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceInterfaceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceInterfaceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        calnotra.ServiceReference1.UserLoginResponse calnotra.ServiceReference1.WebServiceInterfaceSoap.UserLogin(calnotra.ServiceReference1.UserLoginRequest request) {
            return base.Channel.UserLogin(request);
        }
        
        public int UserLogin(string userName, string password, string cid) {
            calnotra.ServiceReference1.UserLoginRequest inValue = new calnotra.ServiceReference1.UserLoginRequest();
            inValue.Body = new calnotra.ServiceReference1.UserLoginRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.cid = cid;
            calnotra.ServiceReference1.UserLoginResponse retVal = ((calnotra.ServiceReference1.WebServiceInterfaceSoap)(this)).UserLogin(inValue);
            return retVal.Body.UserLoginResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        calnotra.ServiceReference1.EditUserPwdResponse calnotra.ServiceReference1.WebServiceInterfaceSoap.EditUserPwd(calnotra.ServiceReference1.EditUserPwdRequest request) {
            return base.Channel.EditUserPwd(request);
        }
        
        public int EditUserPwd(string username, string userpwd, string newpwd, string cid) {
            calnotra.ServiceReference1.EditUserPwdRequest inValue = new calnotra.ServiceReference1.EditUserPwdRequest();
            inValue.Body = new calnotra.ServiceReference1.EditUserPwdRequestBody();
            inValue.Body.username = username;
            inValue.Body.userpwd = userpwd;
            inValue.Body.newpwd = newpwd;
            inValue.Body.cid = cid;
            calnotra.ServiceReference1.EditUserPwdResponse retVal = ((calnotra.ServiceReference1.WebServiceInterfaceSoap)(this)).EditUserPwd(inValue);
            return retVal.Body.EditUserPwdResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        calnotra.ServiceReference1.ReturnUserFullMoneyResponse calnotra.ServiceReference1.WebServiceInterfaceSoap.ReturnUserFullMoney(calnotra.ServiceReference1.ReturnUserFullMoneyRequest request) {
            return base.Channel.ReturnUserFullMoney(request);
        }
        
        public int ReturnUserFullMoney(string username, string password, string cid) {
            calnotra.ServiceReference1.ReturnUserFullMoneyRequest inValue = new calnotra.ServiceReference1.ReturnUserFullMoneyRequest();
            inValue.Body = new calnotra.ServiceReference1.ReturnUserFullMoneyRequestBody();
            inValue.Body.username = username;
            inValue.Body.password = password;
            inValue.Body.cid = cid;
            calnotra.ServiceReference1.ReturnUserFullMoneyResponse retVal = ((calnotra.ServiceReference1.WebServiceInterfaceSoap)(this)).ReturnUserFullMoney(inValue);
            return retVal.Body.ReturnUserFullMoneyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        calnotra.ServiceReference1.SendNoteResponse calnotra.ServiceReference1.WebServiceInterfaceSoap.SendNote(calnotra.ServiceReference1.SendNoteRequest request) {
            return base.Channel.SendNote(request);
        }
        
        public int SendNote(string handtels, string _content, string userName, string password, string cid, string _sendtime, string _smsnumber) {
            calnotra.ServiceReference1.SendNoteRequest inValue = new calnotra.ServiceReference1.SendNoteRequest();
            inValue.Body = new calnotra.ServiceReference1.SendNoteRequestBody();
            inValue.Body.handtels = handtels;
            inValue.Body._content = _content;
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.ClientId = cid;
            inValue.Body._sendtime = _sendtime;
            inValue.Body._smsnumber = _smsnumber;
            calnotra.ServiceReference1.SendNoteResponse retVal = ((calnotra.ServiceReference1.WebServiceInterfaceSoap)(this)).SendNote(inValue);
            return retVal.Body.SendNoteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        calnotra.ServiceReference1.SendNoteStateResponse calnotra.ServiceReference1.WebServiceInterfaceSoap.SendNoteState(calnotra.ServiceReference1.SendNoteStateRequest request) {
            return base.Channel.SendNoteState(request);
        }
        
        public void SendNoteState(string handtels, string _content, string userName, string password, string cid, string _sendtime, string _smsnumber, string _stateid) {
            calnotra.ServiceReference1.SendNoteStateRequest inValue = new calnotra.ServiceReference1.SendNoteStateRequest();
            inValue.Body = new calnotra.ServiceReference1.SendNoteStateRequestBody();
            inValue.Body.handtels = handtels;
            inValue.Body._content = _content;
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.ClientId = cid;
            inValue.Body._sendtime = _sendtime;
            inValue.Body._smsnumber = _smsnumber;
            inValue.Body._stateid = _stateid;
            ((calnotra.ServiceReference1.WebServiceInterfaceSoap)(this)).SendNoteState(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        calnotra.ServiceReference1.FullMoneyResponse calnotra.ServiceReference1.WebServiceInterfaceSoap.FullMoney(calnotra.ServiceReference1.FullMoneyRequest request) {
            return base.Channel.FullMoney(request);
        }
        
        public string FullMoney(string aid, string aname, string apwd, string userid, string username, string tomoney, string action) {
            calnotra.ServiceReference1.FullMoneyRequest inValue = new calnotra.ServiceReference1.FullMoneyRequest();
            inValue.Body = new calnotra.ServiceReference1.FullMoneyRequestBody();
            inValue.Body.aid = aid;
            inValue.Body.aname = aname;
            inValue.Body.apwd = apwd;
            inValue.Body.userid = userid;
            inValue.Body.username = username;
            inValue.Body.tomoney = tomoney;
            inValue.Body.action = action;
            calnotra.ServiceReference1.FullMoneyResponse retVal = ((calnotra.ServiceReference1.WebServiceInterfaceSoap)(this)).FullMoney(inValue);
            return retVal.Body.FullMoneyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        calnotra.ServiceReference1.NoteBackResponse calnotra.ServiceReference1.WebServiceInterfaceSoap.NoteBack(calnotra.ServiceReference1.NoteBackRequest request) {
            return base.Channel.NoteBack(request);
        }
        
        public string NoteBack(string _cid, string _username, string _userpwd, string zid, string action) {
            calnotra.ServiceReference1.NoteBackRequest inValue = new calnotra.ServiceReference1.NoteBackRequest();
            inValue.Body = new calnotra.ServiceReference1.NoteBackRequestBody();
            inValue.Body._cid = _cid;
            inValue.Body._username = _username;
            inValue.Body._userpwd = _userpwd;
            inValue.Body.zid = zid;
            inValue.Body.action = action;
            calnotra.ServiceReference1.NoteBackResponse retVal = ((calnotra.ServiceReference1.WebServiceInterfaceSoap)(this)).NoteBack(inValue);
            return retVal.Body.NoteBackResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        calnotra.ServiceReference1.AddNewUserResponse calnotra.ServiceReference1.WebServiceInterfaceSoap.AddNewUser(calnotra.ServiceReference1.AddNewUserRequest request) {
            return base.Channel.AddNewUser(request);
        }
        
        public string AddNewUser(string aid, string auserName, string apwd, string nusername, string npwd, string customername, string customertel, string customerqq, string customeremaill, string Sright) {
            calnotra.ServiceReference1.AddNewUserRequest inValue = new calnotra.ServiceReference1.AddNewUserRequest();
            inValue.Body = new calnotra.ServiceReference1.AddNewUserRequestBody();
            inValue.Body.aid = aid;
            inValue.Body.auserName = auserName;
            inValue.Body.apwd = apwd;
            inValue.Body.nusername = nusername;
            inValue.Body.npwd = npwd;
            inValue.Body.customername = customername;
            inValue.Body.customertel = customertel;
            inValue.Body.customerqq = customerqq;
            inValue.Body.customeremaill = customeremaill;
            inValue.Body.Sright = Sright;
            calnotra.ServiceReference1.AddNewUserResponse retVal = ((calnotra.ServiceReference1.WebServiceInterfaceSoap)(this)).AddNewUser(inValue);
            return retVal.Body.AddNewUserResult;
        }
    }
}
