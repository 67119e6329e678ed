#pragma warning disable 1591

namespace CalbeVel.ZaldelixCustomService {
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class zaldelixCustomInterfaceSoapClient : System.ServiceModel.ClientBase<zaldelixCustomInterfaceSoap>, zaldelixCustomInterfaceSoap {
        
        public zaldelixCustomInterfaceSoapClient() {
        }
        
        public zaldelixCustomInterfaceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public zaldelixCustomInterfaceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public zaldelixCustomInterfaceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public zaldelixCustomInterfaceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.searchCustomResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.searchCustom(CalbeVel.ZaldelixCustomService.searchCustomRequest request) {
            return base.Channel.searchCustom(request);
        }
        
        public string searchCustom(string license, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.searchCustomRequest inValue = new CalbeVel.ZaldelixCustomService.searchCustomRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.searchCustomRequestBody();
            inValue.Body.license = license;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.searchCustomResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).searchCustom(inValue);
            return retVal.Body.searchCustomResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.saveCustomResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.saveCustom(CalbeVel.ZaldelixCustomService.saveCustomRequest request) {
            return base.Channel.saveCustom(request);
        }
        
        public string saveCustom(string from, string license, string company, string country, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.saveCustomRequest inValue = new CalbeVel.ZaldelixCustomService.saveCustomRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.saveCustomRequestBody();
            inValue.Body.from = from;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.saveCustomResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).saveCustom(inValue);
            return retVal.Body.saveCustomResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.saveCustomDongleResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.saveCustomDongle(CalbeVel.ZaldelixCustomService.saveCustomDongleRequest request) {
            return base.Channel.saveCustomDongle(request);
        }
        
        public string saveCustomDongle(string from, string productid, string license, string company, string country, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.saveCustomDongleRequest inValue = new CalbeVel.ZaldelixCustomService.saveCustomDongleRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.saveCustomDongleRequestBody();
            inValue.Body.from = from;
            inValue.Body.productid = productid;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.saveCustomDongleResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).saveCustomDongle(inValue);
            return retVal.Body.saveCustomDongleResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.saveCustomChinaResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.saveCustomChina(CalbeVel.ZaldelixCustomService.saveCustomChinaRequest request) {
            return base.Channel.saveCustomChina(request);
        }
        
        public string saveCustomChina(string from, string license, string company, string country, string province, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.saveCustomChinaRequest inValue = new CalbeVel.ZaldelixCustomService.saveCustomChinaRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.saveCustomChinaRequestBody();
            inValue.Body.from = from;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.province = province;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.saveCustomChinaResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).saveCustomChina(inValue);
            return retVal.Body.saveCustomChinaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.saveCustomDongleChinaResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.saveCustomDongleChina(CalbeVel.ZaldelixCustomService.saveCustomDongleChinaRequest request) {
            return base.Channel.saveCustomDongleChina(request);
        }
        
        public string saveCustomDongleChina(string from, string productid, string license, string company, string country, string province, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.saveCustomDongleChinaRequest inValue = new CalbeVel.ZaldelixCustomService.saveCustomDongleChinaRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.saveCustomDongleChinaRequestBody();
            inValue.Body.from = from;
            inValue.Body.productid = productid;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.province = province;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.saveCustomDongleChinaResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).saveCustomDongleChina(inValue);
            return retVal.Body.saveCustomDongleChinaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.UpdateCustomResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.UpdateCustom(CalbeVel.ZaldelixCustomService.UpdateCustomRequest request) {
            return base.Channel.UpdateCustom(request);
        }
        
        public string UpdateCustom(string from, string license, string company, string country, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.UpdateCustomRequest inValue = new CalbeVel.ZaldelixCustomService.UpdateCustomRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.UpdateCustomRequestBody();
            inValue.Body.from = from;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.UpdateCustomResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).UpdateCustom(inValue);
            return retVal.Body.UpdateCustomResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.UpdateCustomDongleResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.UpdateCustomDongle(CalbeVel.ZaldelixCustomService.UpdateCustomDongleRequest request) {
            return base.Channel.UpdateCustomDongle(request);
        }
        
        public string UpdateCustomDongle(string from, string productid, string license, string company, string country, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.UpdateCustomDongleRequest inValue = new CalbeVel.ZaldelixCustomService.UpdateCustomDongleRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.UpdateCustomDongleRequestBody();
            inValue.Body.from = from;
            inValue.Body.productid = productid;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.UpdateCustomDongleResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).UpdateCustomDongle(inValue);
            return retVal.Body.UpdateCustomDongleResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.UpdateCustomChinaResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.UpdateCustomChina(CalbeVel.ZaldelixCustomService.UpdateCustomChinaRequest request) {
            return base.Channel.UpdateCustomChina(request);
        }
        
        public string UpdateCustomChina(string from, string license, string company, string country, string province, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.UpdateCustomChinaRequest inValue = new CalbeVel.ZaldelixCustomService.UpdateCustomChinaRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.UpdateCustomChinaRequestBody();
            inValue.Body.from = from;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.province = province;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.UpdateCustomChinaResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).UpdateCustomChina(inValue);
            return retVal.Body.UpdateCustomChinaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.UpdateCustomDongleChinaResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.UpdateCustomDongleChina(CalbeVel.ZaldelixCustomService.UpdateCustomDongleChinaRequest request) {
            return base.Channel.UpdateCustomDongleChina(request);
        }
        
        public string UpdateCustomDongleChina(string from, string productid, string license, string company, string country, string province, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.UpdateCustomDongleChinaRequest inValue = new CalbeVel.ZaldelixCustomService.UpdateCustomDongleChinaRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.UpdateCustomDongleChinaRequestBody();
            inValue.Body.from = from;
            inValue.Body.productid = productid;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.province = province;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.UpdateCustomDongleChinaResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).UpdateCustomDongleChina(inValue);
            return retVal.Body.UpdateCustomDongleChinaResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.saveCustom_3DResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.saveCustom_3D(CalbeVel.ZaldelixCustomService.saveCustom_3DRequest request) {
            return base.Channel.saveCustom_3D(request);
        }
        
        public string saveCustom_3D(string from, string license, string company, string country, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.saveCustom_3DRequest inValue = new CalbeVel.ZaldelixCustomService.saveCustom_3DRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.saveCustom_3DRequestBody();
            inValue.Body.from = from;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.saveCustom_3DResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).saveCustom_3D(inValue);
            return retVal.Body.saveCustom_3DResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.saveCustomDongle_3DResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.saveCustomDongle_3D(CalbeVel.ZaldelixCustomService.saveCustomDongle_3DRequest request) {
            return base.Channel.saveCustomDongle_3D(request);
        }
        
        public string saveCustomDongle_3D(string from, string productid, string license, string company, string country, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.saveCustomDongle_3DRequest inValue = new CalbeVel.ZaldelixCustomService.saveCustomDongle_3DRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.saveCustomDongle_3DRequestBody();
            inValue.Body.from = from;
            inValue.Body.productid = productid;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.saveCustomDongle_3DResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).saveCustomDongle_3D(inValue);
            return retVal.Body.saveCustomDongle_3DResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.saveCustomChina_3DResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.saveCustomChina_3D(CalbeVel.ZaldelixCustomService.saveCustomChina_3DRequest request) {
            return base.Channel.saveCustomChina_3D(request);
        }
        
        public string saveCustomChina_3D(string from, string license, string company, string country, string province, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.saveCustomChina_3DRequest inValue = new CalbeVel.ZaldelixCustomService.saveCustomChina_3DRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.saveCustomChina_3DRequestBody();
            inValue.Body.from = from;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.province = province;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.saveCustomChina_3DResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).saveCustomChina_3D(inValue);
            return retVal.Body.saveCustomChina_3DResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalbeVel.ZaldelixCustomService.saveCustomDongleChina_3DResponse CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap.saveCustomDongleChina_3D(CalbeVel.ZaldelixCustomService.saveCustomDongleChina_3DRequest request) {
            return base.Channel.saveCustomDongleChina_3D(request);
        }
        
        public string saveCustomDongleChina_3D(string from, string productid, string license, string company, string country, string province, string linkman, string email, string industry, string crmAccount, string crmPsw) {
            CalbeVel.ZaldelixCustomService.saveCustomDongleChina_3DRequest inValue = new CalbeVel.ZaldelixCustomService.saveCustomDongleChina_3DRequest();
            inValue.Body = new CalbeVel.ZaldelixCustomService.saveCustomDongleChina_3DRequestBody();
            inValue.Body.from = from;
            inValue.Body.productid = productid;
            inValue.Body.license = license;
            inValue.Body.company = company;
            inValue.Body.country = country;
            inValue.Body.province = province;
            inValue.Body.linkman = linkman;
            inValue.Body.email = email;
            inValue.Body.industry = industry;
            inValue.Body.crmAccount = crmAccount;
            inValue.Body.crmPsw = crmPsw;
            CalbeVel.ZaldelixCustomService.saveCustomDongleChina_3DResponse retVal = ((CalbeVel.ZaldelixCustomService.zaldelixCustomInterfaceSoap)(this)).saveCustomDongleChina_3D(inValue);
            return retVal.Body.saveCustomDongleChina_3DResult;
        }
    }
}

#pragma warning restore 1591
