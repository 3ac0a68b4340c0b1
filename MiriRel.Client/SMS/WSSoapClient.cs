namespace MiriRel.Client.SMS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WSSoapClient : System.ServiceModel.ClientBase<WSSoap>, WSSoap {
        
        public WSSoapClient() {
        }
        
        public WSSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int Send(string CorpID, string Pwd, string Mobile, string Content, string Cell, string SendTime) {
            return base.Channel.Send(CorpID, Pwd, Mobile, Content, Cell, SendTime);
        }
        
        public string BatchSend(string CorpID, string Pwd, string Mobile, string Content, string Cell, string SendTime) {
            return base.Channel.BatchSend(CorpID, Pwd, Mobile, Content, Cell, SendTime);
        }
        
        public string BatchSendMD5(string CorpID, string MD5Pwd, string Mobile, string Content, string Cell, string SendTime) {
            return base.Channel.BatchSendMD5(CorpID, MD5Pwd, Mobile, Content, Cell, SendTime);
        }
        
        public string BatchSendX(string CorpID, string Pwd, string Mobile, string Content, string Cell, string SendTime, string EncryptType, string EncryptKEY) {
            return base.Channel.BatchSendX(CorpID, Pwd, Mobile, Content, Cell, SendTime, EncryptType, EncryptKEY);
        }
        
        public string BatchSendMMS(string CorpID, string Pwd, string Mobiles, string Base64Content, string Title, string ExtCode, string SendTime) {
            return base.Channel.BatchSendMMS(CorpID, Pwd, Mobiles, Base64Content, Title, ExtCode, SendTime);
        }
        
        public string GetReportMMS(string CorpID, string Pwd) {
            return base.Channel.GetReportMMS(CorpID, Pwd);
        }
        
        public string GetMMS(string CorpID, string Pwd) {
            return base.Channel.GetMMS(CorpID, Pwd);
        }
        
        public string BalanceMMS(string CorpID, string Pwd) {
            return base.Channel.BalanceMMS(CorpID, Pwd);
        }
        
        public string SelSum(string CorpID, string Pwd) {
            return base.Channel.SelSum(CorpID, Pwd);
        }
        
        public string Get(string CorpID, string Pwd) {
            return base.Channel.Get(CorpID, Pwd);
        }
        
        public string GetOne(string CorpID, string Pwd, string Phone) {
            return base.Channel.GetOne(CorpID, Pwd, Phone);
        }
        
        public string GetReportSMS(string CorpID, string Pwd) {
            return base.Channel.GetReportSMS(CorpID, Pwd);
        }
        
        public int Reg(string CorpID, string Pwd, string CorpName, string LinkMan, string QM, string Tel, string Mobile, string Email, string Memo) {
            return base.Channel.Reg(CorpID, Pwd, CorpName, LinkMan, QM, Tel, Mobile, Email, Memo);
        }
        
        public int AgentChangeAccountReg(string CorpID, string Pwd, string CorpName, string LinkMan, string QM, string Tel, string Mobile, string Email, string Memo) {
            return base.Channel.AgentChangeAccountReg(CorpID, Pwd, CorpName, LinkMan, QM, Tel, Mobile, Email, Memo);
        }
        
        public int UpdPwd(string CorpID, string Pwd, string NewPwd) {
            return base.Channel.UpdPwd(CorpID, Pwd, NewPwd);
        }
        
        public string AgentChangeAccount(string LoginName, string LoginPwd, string CorpID, int SmsBalance, int MmsBalance) {
            return base.Channel.AgentChangeAccount(LoginName, LoginPwd, CorpID, SmsBalance, MmsBalance);
        }
        
        public string AgentMakeAccount(string LoginName, string LoginPwd, string CorpName, string LinkMan, string Tel, string Mobile, string Email, string Memo, string CorpID, string Pass) {
            return base.Channel.AgentMakeAccount(LoginName, LoginPwd, CorpName, LinkMan, Tel, Mobile, Email, Memo, CorpID, Pass);
        }
        
        public string GetEncrypt(string encryptString, string type, string encrypkey) {
            return base.Channel.GetEncrypt(encryptString, type, encrypkey);
        }
        
        public string GetDecrypt(string decryptString, string type, string encrypkey) {
            return base.Channel.GetDecrypt(decryptString, type, encrypkey);
        }
        
        public string GetKeyWords(string strKey) {
            return base.Channel.GetKeyWords(strKey);
        }
    }
}
