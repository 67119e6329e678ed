namespace CalbeVel.ZaldelixCustomService {
    using System;
    
    /// <summary>
    /// 自定义服务接口
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ZaldelixCustomService.zaldelixCustomInterfaceSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface zaldelixCustomInterfaceSoap {
        
        // CODEGEN: Generating message contract since the operation searchCustom is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/searchCustom", ReplyAction="*")]
        ZaldelixCustomService.searchCustomResponse searchCustom(ZaldelixCustomService.searchCustomRequest request);
        
        // CODEGEN: Generating message contract since the operation saveCustom is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/saveCustom", ReplyAction="*")]
        ZaldelixCustomService.saveCustomResponse saveCustom(ZaldelixCustomService.saveCustomRequest request);
        
        // CODEGEN: Generating message contract since the operation saveCustomDongle is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/saveCustomDongle", ReplyAction="*")]
        ZaldelixCustomService.saveCustomDongleResponse saveCustomDongle(ZaldelixCustomService.saveCustomDongleRequest request);
        
        // CODEGEN: Generating message contract since the operation saveCustomChina is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/saveCustomChina", ReplyAction="*")]
        ZaldelixCustomService.saveCustomChinaResponse saveCustomChina(ZaldelixCustomService.saveCustomChinaRequest request);
        
        // CODEGEN: Generating message contract since the operation saveCustomDongleChina is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/saveCustomDongleChina", ReplyAction="*")]
        ZaldelixCustomService.saveCustomDongleChinaResponse saveCustomDongleChina(ZaldelixCustomService.saveCustomDongleChinaRequest request);
        
        // CODEGEN: Generating message contract since the operation UpdateCustom is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateCustom", ReplyAction="*")]
        ZaldelixCustomService.UpdateCustomResponse UpdateCustom(ZaldelixCustomService.UpdateCustomRequest request);
        
        // CODEGEN: Generating message contract since the operation UpdateCustomDongle is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateCustomDongle", ReplyAction="*")]
        ZaldelixCustomService.UpdateCustomDongleResponse UpdateCustomDongle(ZaldelixCustomService.UpdateCustomDongleRequest request);
        
        // CODEGEN: Generating message contract since the operation UpdateCustomChina is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateCustomChina", ReplyAction="*")]
        ZaldelixCustomService.UpdateCustomChinaResponse UpdateCustomChina(ZaldelixCustomService.UpdateCustomChinaRequest request);
        
        // CODEGEN: Generating message contract since the operation UpdateCustomDongleChina is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateCustomDongleChina", ReplyAction="*")]
        ZaldelixCustomService.UpdateCustomDongleChinaResponse UpdateCustomDongleChina(ZaldelixCustomService.UpdateCustomDongleChinaRequest request);
        
        // CODEGEN: Generating message contract since the operation saveCustom_3D is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/saveCustom_3D", ReplyAction="*")]
        ZaldelixCustomService.saveCustom_3DResponse saveCustom_3D(ZaldelixCustomService.saveCustom_3DRequest request);

        // CODEGEN: Generating message contract since the operation saveCustomDongle_3D is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/saveCustomDongle_3D", ReplyAction = "*")]
        ZaldelixCustomService.saveCustomDongle_3DResponse saveCustomDongle_3D(ZaldelixCustomService.saveCustomDongle_3DRequest request);

        // CODEGEN: Generating message contract since the operation saveCustomChina_3D is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/saveCustomChina_3D", ReplyAction = "*")]
        ZaldelixCustomService.saveCustomChina_3DResponse saveCustomChina_3D(ZaldelixCustomService.saveCustomChina_3DRequest request);

        // CODEGEN: Generating message contract since the operation saveCustomDongleChina_3D is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/saveCustomDongleChina_3D", ReplyAction = "*")]
        ZaldelixCustomService.saveCustomDongleChina_3DResponse saveCustomDongleChina_3D(ZaldelixCustomService.saveCustomDongleChina_3DRequest request);
    }
}
