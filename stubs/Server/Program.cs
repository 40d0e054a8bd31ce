// Stand-in for the real application server (logins, database, reports), which is not rebuilt:
// a WCF service for IKGnTerceWCF that answers from what it is sent, so KGnTerce can run.
// Usage: KGnTerceServer.exe [PORT]   (default 8008)
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading;
using KactusDiscovery;
using KGnTerceBD.ServiceReference;

namespace KGnTerceServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class Servidor : IKGnTerceWCF
    {
        string usuario, empresa;
        readonly List<string> proveedores = new List<string>();

        public static ServiceHost Abrir(int puerto)
        {
            ServiceHost host = new ServiceHost(typeof(Servidor));
            KnownTypes.Aplicar(host.AddServiceEndpoint(typeof(IKGnTerceWCF), new NetTcpBinding(SecurityMode.None),
                "net.tcp://localhost:" + puerto + "/KGnTerceWCF"));
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 8008;
            ServiceHost host = Abrir(puerto);
            Console.WriteLine("Escuchando en net.tcp://localhost:" + puerto + "/KGnTerceWCF; Enter para terminar");
            // Without a console to read from, it runs until it is stopped.
            if (Console.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            host.Close();
        }

        // Logs the call, and refuses it when this session has not logged in.
        void Entrar(string proveedor = null, [CallerMemberName] string operacion = null)
        {
            Console.WriteLine(operacion + " usuario=" + usuario + (empresa == null ? "" : " empresa=" + empresa));
            if (usuario == null) throw new FaultException("No se ha hecho login en esta sesión");
            if (proveedor != null && !proveedores.Contains(proveedor)) proveedores.Add(proveedor);
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Console.WriteLine("ProgramLogin usuario=" + (pDataIN != null && pDataIN.Length > 0 ? pDataIN[0] : null));
            if (pDataIN == null || pDataIN.Length == 0 || string.IsNullOrEmpty(pDataIN[0] as string))
            {
                pDataOUT = null;
                pStError = "Se necesita un usuario para ingresar";
                return 1;
            }
            usuario = (string)pDataIN[0];
            pDataOUT = pDataIN;
            pStError = "";
            return 0;
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            Entrar(ProviderName);
            ErrorCount = 0;
            return Delta;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            Entrar(ProviderName);
            RecsOut = Params.Length;
            OwnerData = CommandText;
            return Params;
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            Entrar(ProviderName);
            return Data;
        }

        public object AS_GetProviderNames()
        {
            Entrar();
            return string.Join(",", proveedores);
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            Entrar(ProviderName);
            return OwnerData;
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            Entrar(ProviderName);
            OwnerData = RequestType;
            return Row;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            Entrar(ProviderName);
            OwnerData = CommandText;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            Entrar();
            return Devolver(pDataIN, out pDataOUT, out _);
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Entrar();
            return Devolver(pDataIN, out pDataOUT, out pStError);
        }

        public int Localizacion(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            Entrar();
            return Devolver(pDataIn, out pDataOut, out pStError);
        }

        public int Ejecutarsp(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            Entrar();
            return Devolver(pDataIn, out pDataOut, out pStError);
        }

        static int Devolver(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            pDataOUT = pDataIN;
            pStError = "";
            return pDataIN.Length;
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            Entrar();
            pDataOUT = pArrPrograma;
        }

        public int GenerarRMT(object[] pDataIN)
        {
            Entrar();
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            Entrar();
            empresa = Convert.ToString(pDataIN[0]);
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            Entrar();
        }

        public DateTime BuscarFechaServidor()
        {
            Entrar();
            return DateTime.Now;
        }
    }
}
