namespace KGnTerceBD.ServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kactus", ConfigurationName="ServiceReference.IKGnTerceWCF", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IKGnTerceWCF
    {
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/AS_ApplyUpdates", ReplyAction="http://kactus/IKGnTerceWCF/AS_ApplyUpdatesResponse")]
        object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref  object OwnerData);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/AS_GetRecords", ReplyAction="http://kactus/IKGnTerceWCF/AS_GetRecordsResponse")]
        object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref  object[] Params, ref  object OwnerData);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/AS_DataRequest", ReplyAction="http://kactus/IKGnTerceWCF/AS_DataRequestResponse")]
        object AS_DataRequest(string ProviderName, object[] Data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/AS_GetProviderNames", ReplyAction="http://kactus/IKGnTerceWCF/AS_GetProviderNamesResponse")]
        object AS_GetProviderNames();
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/AS_GetParams", ReplyAction="http://kactus/IKGnTerceWCF/AS_GetParamsResponse")]
        object AS_GetParams(string ProviderName, ref  object OwnerData);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/AS_RowRequest", ReplyAction="http://kactus/IKGnTerceWCF/AS_RowRequestResponse")]
        object AS_RowRequest(string ProviderName, object Row, int RequestType, ref  object OwnerData);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/AS_Execute", ReplyAction="http://kactus/IKGnTerceWCF/AS_ExecuteResponse")]
        void AS_Execute(string ProviderName, string CommandText, ref  object Params, ref  object OwnerData);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/ProgramLogin", ReplyAction="http://kactus/IKGnTerceWCF/ProgramLoginResponse")]
        int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/Generic", ReplyAction="http://kactus/IKGnTerceWCF/GenericResponse")]
        int Generic(object[] pDataIN, out object[] pDataOUT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/BuscarFechaServidor", ReplyAction="http://kactus/IKGnTerceWCF/BuscarFechaServidorResponse")]
        System.DateTime BuscarFechaServidor();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/ActualizarSalidas", ReplyAction="http://kactus/IKGnTerceWCF/ActualizarSalidasResponse")]
        void ActualizarSalidas(string pStCodProg);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/BuscarPathProgramaArreglo", ReplyAction="http://kactus/IKGnTerceWCF/BuscarPathProgramaArregloResponse")]
        void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/GenerarRMT", ReplyAction="http://kactus/IKGnTerceWCF/GenerarRMTResponse")]
        int GenerarRMT(object[] pDataIN);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/AsignaEmpresa", ReplyAction="http://kactus/IKGnTerceWCF/AsignaEmpresaResponse")]
        void AsignaEmpresa(object[] pDataIN);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/EjecutarSQL", ReplyAction="http://kactus/IKGnTerceWCF/EjecutarSQLResponse")]
        int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/Localizacion", ReplyAction="http://kactus/IKGnTerceWCF/LocalizacionResponse")]
        int Localizacion(object[] pDataIn, out object[] pDataOut, out string pStError);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKGnTerceWCF/Ejecutarsp", ReplyAction="http://kactus/IKGnTerceWCF/EjecutarspResponse")]
        int Ejecutarsp(object[] pDataIn, out object[] pDataOut, out string pStError);
    }
}
