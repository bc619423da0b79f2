namespace calnotra.ServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.WebServiceInterfaceSoap")]
    public interface WebServiceInterfaceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserLogin", ReplyAction="*")]
        calnotra.ServiceReference1.UserLoginResponse UserLogin(calnotra.ServiceReference1.UserLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EditUserPwd", ReplyAction="*")]
        calnotra.ServiceReference1.EditUserPwdResponse EditUserPwd(calnotra.ServiceReference1.EditUserPwdRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReturnUserFullMoney", ReplyAction="*")]
        calnotra.ServiceReference1.ReturnUserFullMoneyResponse ReturnUserFullMoney(calnotra.ServiceReference1.ReturnUserFullMoneyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendNote", ReplyAction="*")]
        calnotra.ServiceReference1.SendNoteResponse SendNote(calnotra.ServiceReference1.SendNoteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendNoteState", ReplyAction="*")]
        calnotra.ServiceReference1.SendNoteStateResponse SendNoteState(calnotra.ServiceReference1.SendNoteStateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FullMoney", ReplyAction="*")]
        calnotra.ServiceReference1.FullMoneyResponse FullMoney(calnotra.ServiceReference1.FullMoneyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/NoteBack", ReplyAction="*")]
        calnotra.ServiceReference1.NoteBackResponse NoteBack(calnotra.ServiceReference1.NoteBackRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddNewUser", ReplyAction="*")]
        calnotra.ServiceReference1.AddNewUserResponse AddNewUser(calnotra.ServiceReference1.AddNewUserRequest request);
    }
}
