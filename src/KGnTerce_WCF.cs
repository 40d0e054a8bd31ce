/*
 * Exposes a COM-callable app server object that relays each Midas IAppServer call and each
 * business call to a WCF service channel, and turns WCF failures into COMException for the COM
 * client. Set_Appserver must run first: it stores the two connection values and opens the channel
 * held in com. ProgramLogin then stores its input in g_data_in. When some calls hit a
 * CommunicationException or TimeoutException, InicializaServer rebuilds the channel from those
 * stored values, replays the login, and the call is retried once. Other calls instead report the
 * inactivity message so the user logs in again, and Dispose closes the channel, or aborts it when
 * it is faulted.
 */
using System;
using KactusDiscovery;
using KGnTerceBD.ServiceReference;
using System.Runtime.InteropServices;

namespace KGnTerceBD
{
    /// <summary>
    /// COM interface for the business calls, with a fixed Guid so its COM identity does not change
    /// between builds. Parameters typed object carry the arrays the service exchanges and reach the
    /// COM caller as variants.
    /// </summary>
    [Guid("7B4E9655-11A6-426A-8DA5-76E38282AA57")]
    [ComVisible(true)]
    public interface IKGnTerce
    {

        void Set_Appserver(string valueA, string valueB);
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out object pDataOUT);
        DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
        int GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
        int Localizacion(object pDataIn, out object pDataOut, out string pStError);
        int Ejecutarsp(object pDataIn, out object pDataOut, out string pStError);
     

    }

    /// <summary>
    /// AutoDual generates a class interface that both early- and late-bound COM clients can use,
    /// and the ProgId lets a client create the object by name. The class also implements
    /// Midas.IAppServer, so a Midas client can use it as its app server.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("CDDB7FEE-C80C-4E8F-9CF0-048602FC4A22")]
    [ProgId("KGnTerceBD.KGnTerce")]
    public class KGnTerce : Midas.IAppServer, IKGnTerce, IDisposable
    {           
          /// <summary>
          /// Channel to the WCF service, null until Set_Appserver runs; every call goes through it,
          /// and Set_Appserver replaces it, also when InicializaServer reconnects.
          /// </summary>
          private KGnTerceBD.ServiceReference.IKGnTerceWCF com;         
          /// <summary>
          /// Inactivity text placed in COMException messages when a call times out or, for calls
          /// without a retry, loses its connection, telling the user to log in again.
          /// </summary>
          String Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
          /// <summary>
          /// g_data_in keeps the last login input from ProgramLogin so InicializaServer can replay
          /// it; g_data_out only receives the output of that replayed login.
          /// </summary>
          private Object g_data_in, g_data_out;
          /// <summary>
          /// Connection values from the last Set_Appserver call, plus the error text of the
          /// replayed login, which InicializaServer throws when that login returns 1.
          /// </summary>
          private String g_Txterror, g_valueA, g_valueB;
                  
        #region  IAppServer Members
        /// <summary>
        /// Forwards the update delta unchanged. On a lost connection or a timeout it reconnects and
        /// retries once; the retry sits outside the try, so an exception from it reaches the COM
        /// caller as the original WCF exception, not a COMException.
        /// </summary>
        public Object AS_ApplyUpdates(string ProviderName, Object Delta, int MaxErrors,  out int ErrorCount, ref Object OwnerData)
        {
          
            try
            {
                Object rdata = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);

                // A null result is returned as DBNull.Value, which COM interop marshals as a null
                // variant rather than an empty one.
                return rdata == null ? DBNull.Value : rdata;
                 
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // FaultException derives from CommunicationException, so this clause has to come
                // before the next one; a fault raised by the service is reported with its own
                // message and never triggers a reconnect.
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                //Reconexión
                InicializaServer();                
                // InicializaServer has just replaced com with a new channel and replayed the login
                // on it, so this second call goes over the new session and sets ErrorCount and
                // OwnerData again.
                Object rdata = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                return rdata == null ? DBNull.Value : rdata;
               
            }
            catch (TimeoutException ex)
            {
                //Reconexión
                InicializaServer();
                Object rdata = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                return rdata == null ? DBNull.Value : rdata;
                   
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped with its type name joined to the message with no
                // separator, e.g. System.InvalidCastException followed directly by its text.
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Normalizes the COM arguments into the object[] that the contract's Params needs before
        /// calling the service.
        /// </summary>
        public Object AS_GetRecords(string ProviderName, int Count, out int RecsOut,   int Options, string CommandText, ref Object Params, ref Object OwnerData)
        {
            if (CommandText == null) CommandText = "";
            // A DBNull Params becomes an empty string, which the next step wraps, so the service
            // receives a one-element array holding "".
            if (Params is System.DBNull) Params = "";
            object[] Params2;
            // An array is passed through as it is; any other value is wrapped, e.g. Params = 5
            // gives Params2 = [5].
            if (Params is object[] && !(Params is System.DBNull))  Params2 = (object[])Params;
            else  { Params2 = new object[1]; Params2[0] = Params; }          
           
            try
            {
                Object rdata = com.AS_GetRecords(ProviderName, Count, out RecsOut,   Options, CommandText, ref Params2, ref OwnerData);
                // The caller's Params is reset to an empty string, so values the service writes
                // back into Params2 are not returned through the ref argument.
                Params = "";
                return rdata;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                //Reconexión
                InicializaServer();
                // The retry reuses the same Params2 on the channel that InicializaServer rebuilt.
                Object rdata = com.AS_GetRecords(ProviderName, Count, out RecsOut,Options, CommandText, ref Params2, ref OwnerData);
                Params = "";
                  return rdata;

            }
            catch (TimeoutException ex)
            {
                //Reconexión
                 InicializaServer();  
                 Object rdata = com.AS_GetRecords(ProviderName, Count, out RecsOut,  Options, CommandText, ref Params2, ref OwnerData); 
                 Params = "";                
                 return rdata;

            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
        }

        /// <summary>
        /// Unlike AS_GetRecords, a non-DBNull Data must already be an object[]. The cast runs
        /// before the try, so any other type throws InvalidCastException straight to the caller
        /// rather than a COMException; DBNull becomes [""].
        /// </summary>
        public Object AS_DataRequest(string ProviderName, Object Data)
        {
            object[] Data2;
            if (!(Data is System.DBNull)) Data2 = (object[])Data;
            else
            { Data2 = new object[1]; Data2[0] = ""; }
            
            try
            {
                return com.AS_DataRequest(ProviderName, Data2);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                //Reconexión
                InicializaServer();                
                // Only a lost connection is retried here; a timeout reports the inactivity text
                // instead.
                return  com.AS_DataRequest(ProviderName, Data2);
                 
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }

        }

        /// <summary>
        /// Takes no input, so the retry after reconnecting repeats the identical call.
        /// </summary>
        public Object AS_GetProviderNames()
        {
            
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                //Reconexión
                InicializaServer();               
                return com.AS_GetProviderNames();
                 
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }



        }

        /// <summary>
        /// OwnerData travels to the service and back by reference, so on the retry path the caller
        /// sees the value written by the second call.
        /// </summary>
        public Object AS_GetParams(string ProviderName, ref Object OwnerData)
        {
           
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                //Reconexión
                InicializaServer();
                return  com.AS_GetParams(ProviderName, ref OwnerData);
                 
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
         
        }

        /// <summary>
        /// Row goes to the service without conversion; the contract lists object[] as a known type
        /// for this operation, so an array payload can be serialized.
        /// </summary>
        public Object AS_RowRequest(string ProviderName, Object Row, int RequestType, ref Object OwnerData)
        {
          
            try
            {

                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
             }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                //Reconexión
                InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
                 
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
         
        }

        /// <summary>
        /// The one IAppServer call with no reconnect: a lost connection is reported with the WCF
        /// message and a timeout with the inactivity text. With no retry, the command is sent at
        /// most once per call.
        /// </summary>
        public void AS_Execute(string ProviderName, string CommandText, ref Object Params,  ref Object OwnerData)
        {

            try
            {

                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
                             
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                   throw new System.Runtime.InteropServices.COMException(ex.Message);
 
            }
            catch (TimeoutException ex)
            {throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
               
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }
         
        }

        #endregion
                 
                     
#region Métodos

        /// <summary>
        /// Stores the raw input in g_data_in before anything can fail, so InicializaServer can
        /// replay this login later on a new channel.
        /// </summary>
        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            
            try
            {

                g_data_in = p_data_in;
                // A non-array input throws InvalidCastException here, which the last catch turns
                // into a COMException carrying only its message.
                object[] data_in = (object[])p_data_in;
                object[] _p_data_out;
                int retval = com.ProgramLogin(data_in, out _p_data_out, out p_txtError);
                p_data_out = _p_data_out;
                return retval;
            }      
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                    // Connectivity failures do not throw: the method returns 0, with p_data_out
                    // set to a boxed 0 and the WCF text in p_txtError. InicializaServer only
                    // throws on 1, so a replayed login that fails this way lets the caller go on
                    // to its retry.
                    p_data_out = 0;
                    p_txtError = ex.Message;
                    return 0;
            }
            catch (TimeoutException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 0;
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }

        }

        /// <summary>
        /// A DBNull input becomes a one-element array holding ""; any other value must be an
        /// object[]. The cast sits before the try, so a wrong type reaches the caller as
        /// InvalidCastException.
        /// </summary>
        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] Data;
            if (pDataIN is System.DBNull)
            {
                Data = new object[1];
                Data[0] ="";
            }
            else Data = (object[])pDataIN;
            
            try
            {
                  object[] _pDataOUT;
                  int retval= com.Generic(Data, out _pDataOUT);
                  pDataOUT = _pDataOUT;
                  return retval;
               }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                // A lost connection and a timeout both end in the inactivity text, with no
                // reconnect.
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message );
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
            }

        }

        /// <summary>
        /// Returns the service's DateTime directly. From here on, wrapped messages put two spaces
        /// between the exception type name and the text, e.g. "System.TimeoutException  " followed
        /// by the inactivity message.
        /// </summary>
        public DateTime BuscarFechaServidor()
        {

            try
            {
                return com.BuscarFechaServidor();     
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "+ Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }



        }

        /// <summary>
        /// Passes the code string straight through; with no retry, connectivity failures end the
        /// call with the inactivity text.
        /// </summary>
        public void ActualizarSalidas(String pStCodProg)
        {

            try
            {

                com.ActualizarSalidas(pStCodProg);
             }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "  + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message );
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }



        }

        /// <summary>
        /// pDataOUT is assigned only when the service call returns; every failure path throws,
        /// which meets the out-parameter rule without a default value.
        /// </summary>
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {


            try
            {
                object[] Data;
                Data = (object[])pArrPrograma;
                object[] _pDataOUT;
                com.BuscarPathProgramaArreglo(Data, pStParams, pStTipUsua, pStCodUsua,out _pDataOUT); 
                pDataOUT = _pDataOUT;
                
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "  + Message );
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "  + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }



        }

        /// <summary>
        /// The cast is inside the try here, so a non-array input comes back as a COMException
        /// naming InvalidCastException, not as the raw exception.
        /// </summary>
        public int GenerarRMT(object pDataIN)
        {
            try
            {
                object[] Data;
                Data = (object[])pDataIN;
                return com.GenerarRMT(Data);

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "  + Message );
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "  + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }


        }

        /// <summary>
        /// Same shape as GenerarRMT, but the service returns nothing to pass back.
        /// </summary>
        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                object[] Data;
                Data = (object[])pDataIN;
                com.AsignaEmpresa(Data);
                  
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "  + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }



        }

        /// <summary>
        /// The only business call that reconnects and retries after a lost connection or a timeout.
        /// </summary>
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            try
            {
                object[] Data;
                Data = (object[])pDataIN;
                object[] _pDataOUT;
                int retval= com.EjecutarSQL(Data, out _pDataOUT, out pStError);
                pDataOUT = _pDataOUT;
                return retval;

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                //Reconexión
                InicializaServer();
                // Data and _pDataOUT are scoped to the try block, so the retry casts pDataIN
                // again; this retry is outside any try, so a second failure reaches the caller
                // unwrapped.
                object[] Data;
                Data = (object[])pDataIN;
                object[] _pDataOUT;
                int retval = com.EjecutarSQL(Data, out _pDataOUT, out pStError);
                pDataOUT = _pDataOUT;
                return retval;
              
            }
            catch (TimeoutException ex)
            {
                //Reconexión
                InicializaServer();
                object[] Data;
                Data = (object[])pDataIN;
                object[] _pDataOUT;
                int retval = com.EjecutarSQL(Data, out _pDataOUT, out pStError);
                pDataOUT = _pDataOUT;
                return retval;
               
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }



        }


        /// <summary>
        /// Same mapping as EjecutarSQL without the retry: connectivity failures report the
        /// inactivity text.
        /// </summary>
        public int Localizacion(object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                object[] Data;
                Data = (object[])pDataIn;
                object[] _pDataOUT;
                int retval = com.Localizacion(Data, out _pDataOUT, out pStError);
                pDataOut = _pDataOUT;
                return retval;
                    
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "  + Message);
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "  + Message);
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }



        }
        /// <summary>
        /// Same mapping as Localizacion; pDataOut and pStError are filled only by a successful
        /// service call.
        /// </summary>
        public int Ejecutarsp(object pDataIn, out object pDataOut, out string pStError)
        {

            try
            {
                object[] Data;
                Data = (object[])pDataIn;
                object[] _pDataOUT;
                int retval = com.Ejecutarsp(Data, out _pDataOUT, out pStError);
                pDataOut = _pDataOUT;
                return retval;
                    
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message );
            }
            catch (TimeoutException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  "  + Message );
            }
            catch (Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        
        }
#endregion

#region Conectividad
        /// <summary>
        /// Rebuilds the session: Set_Appserver aborts the old channel and opens a new one from the
        /// stored values, then the stored login is replayed on it. The contract declares
        /// SessionMode.Required, so the new channel carries a new session, and the login has to run
        /// on it before the retried call.
        /// </summary>
        private void InicializaServer()
        {

            Set_Appserver(g_valueA, g_valueB);
            int resp = ProgramLogin(g_data_in, out g_data_out, out g_Txterror);
            // Only a return of 1 throws, with the replayed login's error text; any other value,
            // including the 0 returned on a connectivity failure, lets the caller's retry go
            // ahead.
            if (resp == 1) throw new System.Runtime.InteropServices.COMException(g_Txterror);

        }
            
            /// <summary>
            /// Must be called before any other method, since com is null until here. Both values
            /// are stored for InicializaServer and passed to ServiceWrapper, whose Channel becomes
            /// the new com.
            /// </summary>
            public void Set_Appserver(String valueA,String valueB)
            {
                g_valueA = valueA;
                g_valueB = valueB;
                // The wrapper is built before the old channel is aborted, so if building it
                // throws, com still holds the previous channel.
                KactusDiscovery.ServiceWrapper<KGnTerceBD.ServiceReference.IKGnTerceWCF> factory = new ServiceWrapper<KGnTerceBD.ServiceReference.IKGnTerceWCF>(valueA, valueB);
                // The previous channel is aborted to release its connection: after a dropped
                // connection Close could wait and throw.
                if (com != null) ((System.ServiceModel.IClientChannel)com).Abort();
                this.com = factory.Channel;

            }
            private void OnChannelFaulted(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// Close on a faulted WCF channel throws, so a faulted channel is aborted instead and
            /// any other state gets a graceful Close. Nothing runs when Set_Appserver was never
            /// called.
            /// </summary>
            public void Dispose()
            {
                if (com  != null)
                {
                    System.ServiceModel.IClientChannel comm = (System.ServiceModel.IClientChannel)com;
                    if (comm.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        comm.Abort();

                    }
                    else{
                        comm.Close();
                    }
                }




            }


#endregion


    }
}
