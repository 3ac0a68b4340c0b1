namespace MiriRel.Client.SMS
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="SMS.WSSoap")]
    public interface WSSoap
    {
        [OperationContractAttribute(Action="http://tempuri.org/Send", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        int Send(string CorpID, string Pwd, string Mobile, string Content, string Cell, string SendTime);
        
        [OperationContractAttribute(Action="http://tempuri.org/BatchSend", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string BatchSend(string CorpID, string Pwd, string Mobile, string Content, string Cell, string SendTime);
        
        [OperationContractAttribute(Action="http://tempuri.org/BatchSendMD5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string BatchSendMD5(string CorpID, string MD5Pwd, string Mobile, string Content, string Cell, string SendTime);
        
        [OperationContractAttribute(Action="http://tempuri.org/BatchSendX", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string BatchSendX(string CorpID, string Pwd, string Mobile, string Content, string Cell, string SendTime, string EncryptType, string EncryptKEY);
        
        [OperationContractAttribute(Action="http://tempuri.org/BatchSendMMS", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string BatchSendMMS(string CorpID, string Pwd, string Mobiles, string Base64Content, string Title, string ExtCode, string SendTime);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetReportMMS", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string GetReportMMS(string CorpID, string Pwd);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetMMS", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string GetMMS(string CorpID, string Pwd);
        
        [OperationContractAttribute(Action="http://tempuri.org/BalanceMMS", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string BalanceMMS(string CorpID, string Pwd);
        
        [OperationContractAttribute(Action="http://tempuri.org/SelSum", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string SelSum(string CorpID, string Pwd);
        
        [OperationContractAttribute(Action="http://tempuri.org/Get", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string Get(string CorpID, string Pwd);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetOne", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string GetOne(string CorpID, string Pwd, string Phone);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetReportSMS", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string GetReportSMS(string CorpID, string Pwd);
        
        [OperationContractAttribute(Action="http://tempuri.org/Reg", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        int Reg(string CorpID, string Pwd, string CorpName, string LinkMan, string QM, string Tel, string Mobile, string Email, string Memo);
        
        [OperationContractAttribute(Action="http://tempuri.org/AgentChangeAccountReg", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        int AgentChangeAccountReg(string CorpID, string Pwd, string CorpName, string LinkMan, string QM, string Tel, string Mobile, string Email, string Memo);
        
        [OperationContractAttribute(Action="http://tempuri.org/UpdPwd", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        int UpdPwd(string CorpID, string Pwd, string NewPwd);
        
        [OperationContractAttribute(Action="http://tempuri.org/AgentChangeAccount", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string AgentChangeAccount(string LoginName, string LoginPwd, string CorpID, int SmsBalance, int MmsBalance);
        
        [OperationContractAttribute(Action="http://tempuri.org/AgentMakeAccount", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string AgentMakeAccount(string LoginName, string LoginPwd, string CorpName, string LinkMan, string Tel, string Mobile, string Email, string Memo, string CorpID, string Pass);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetEncrypt", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string GetEncrypt(string encryptString, string type, string encrypkey);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetDecrypt", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string GetDecrypt(string decryptString, string type, string encrypkey);
        
        [OperationContractAttribute(Action="http://tempuri.org/GetKeyWords", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        string GetKeyWords(string strKey);
    }
}
