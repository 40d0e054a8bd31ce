/*
 * Runs KGnTerce against Servidor, hosted in this process, and checks what its methods return and
 * throw. xUnit builds a new instance for each test, so each test gets its own port, host and
 * KGnTerce, and Dispose aborts the host afterwards. Servidor mostly echoes its input, so the
 * assertions show how KGnTerce converts values such as DBNull, null and scalars on the way.
 * Servidor keeps one session per channel, so Login comes before other calls, and Reabrir drops
 * those sessions to test reconnection.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using KGnTerceBD;
using KGnTerceServer;
using Xunit;

// Each test opens the stand-in service on a free loopback port and connects a KGnTerce to it,
// as the host does.
public class KGnTerceTests : IDisposable
{
    readonly int puerto;
    ServiceHost host;
    readonly KGnTerce kg = new KGnTerce();
    object salida;
    string error;

    public KGnTerceTests()
    {
        // Port 0 lets the system pick a free loopback port; the listener is stopped at once so the
        // service can bind to it.
        TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
        libre.Start();
        puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
        libre.Stop();
        host = Servidor.Abrir(puerto);
        kg.Set_Appserver("localhost:" + puerto, "KGnTerceWCF");
    }

    public void Dispose()
    {
        host.Abort();
    }

    void Login()
    {
        // Servidor is per session, so this login holds only for kg's current channel.
        Assert.Equal(0, kg.ProgramLogin(new object[] { "ana" }, out salida, out error));
    }

    void Reabrir()
    {
        // New sessions on the reopened host start with no user.
        host.Abort();
        host = Servidor.Abrir(puerto);
    }

    [Fact]
    public void UnaLlamadaAntesDeSetAppserverEsUnaCOMException()
    {
        // Without Set_Appserver there is no channel, and the NullReferenceException is expected
        // inside a COMException.
        var ex = Assert.Throws<COMException>(() => new KGnTerce().EjecutarSQL(new object[] { "select 1" }, out salida, out error));
        Assert.Contains("System.NullReferenceException", ex.Message);
    }

    [Fact]
    public void ProgramLogin()
    {
        Assert.Equal(1, kg.ProgramLogin(new object[] { "" }, out salida, out error));
        Assert.Equal("Se necesita un usuario para ingresar", error);
        Login();
        Assert.Equal(new object[] { "ana" }, salida);
        Assert.Equal("", error);
        // With the host gone, ProgramLogin is expected to return 0, with salida 0 and the failure
        // text in error, rather than throw.
        host.Abort();
        Assert.Equal(0, kg.ProgramLogin(new object[] { "ana" }, out salida, out error));
        Assert.Equal(0, salida);
        Assert.NotEmpty(error);
    }

    [Fact]
    public void ErroresLleganComoCOMException()
    {
        var ex = Assert.Throws<COMException>(() => kg.EjecutarSQL(new object[] { "select 1" }, out salida, out error));
        Assert.Equal("No se ha hecho login en esta sesión", ex.Message);
        Login();
        // A string where an object[] is needed fails in KGnTerce with an InvalidCastException.
        ex = Assert.Throws<COMException>(() => kg.EjecutarSQL("select 1", out salida, out error));
        Assert.Contains("System.InvalidCastException", ex.Message);
    }

    [Fact]
    public void AS_GetRecords()
    {
        Login();
        int recs;
        object ownerData = null;
        object parametros = DBNull.Value;
        // DBNull Params comes back as {""}, the ref Params then holds "", and OwnerData gets the
        // CommandText that the server copies into it.
        Assert.Equal(new object[] { "" }, kg.AS_GetRecords("p", -1, out recs, 0, "select", ref parametros, ref ownerData));
        Assert.Equal("", parametros);
        Assert.Equal("select", ownerData);
        parametros = 5;
        // A scalar is wrapped into a one-element array, and a null CommandText returns in
        // OwnerData as "".
        Assert.Equal(new object[] { 5 }, kg.AS_GetRecords("p", -1, out recs, 0, null, ref parametros, ref ownerData));
        Assert.Equal("", ownerData);
        parametros = new object[] { "a", new object[] { 1, 2 } };
        Assert.Equal(new object[] { "a", new object[] { 1, 2 } }, kg.AS_GetRecords("p", -1, out recs, 0, "", ref parametros, ref ownerData));
        Assert.Equal(2, recs);
        Assert.Equal("", parametros);
    }

    [Fact]
    public void AS_ApplyUpdates()
    {
        Login();
        int errores;
        object ownerData = null;
        Assert.Equal(new object[] { 1, "x" }, kg.AS_ApplyUpdates("p", new object[] { 1, "x" }, 0, out errores, ref ownerData));
        Assert.Equal(DBNull.Value, kg.AS_ApplyUpdates("p", null, 0, out errores, ref ownerData));
    }

    [Fact]
    public void OtrasLlamadasDeIAppServer()
    {
        Login();
        Assert.Equal(new object[] { "" }, kg.AS_DataRequest("p1", DBNull.Value));
        object ownerData = new object[] { "d" };
        Assert.Equal(new object[] { "d" }, kg.AS_GetParams("p2", ref ownerData));
        Assert.Equal("fila", kg.AS_RowRequest("p1", "fila", 3, ref ownerData));
        Assert.Equal(3, ownerData);
        object parametros = null;
        kg.AS_Execute("p3", "update", ref parametros, ref ownerData);
        Assert.Equal("update", ownerData);
        // The server keeps each provider name once, in first-use order: p1, p2, then p1 again is
        // skipped, then p3.
        Assert.Equal("p1,p2,p3", kg.AS_GetProviderNames());
    }

    [Fact]
    public void Metodos()
    {
        Login();
        // DBNull arrives as {""}, so Devolver returns its length, 1.
        Assert.Equal(1, kg.Generic(DBNull.Value, out salida));
        Assert.Equal(new object[] { "" }, salida);
        var datos = new object[] { "x", 2 };
        Assert.Equal(2, kg.EjecutarSQL(datos, out salida, out error));
        Assert.Equal(datos, salida);
        Assert.Equal(2, kg.Localizacion(datos, out salida, out error));
        Assert.Equal(datos, salida);
        Assert.Equal(2, kg.Ejecutarsp(datos, out salida, out error));
        Assert.Equal(datos, salida);
        Assert.Equal("", error);
        kg.BuscarPathProgramaArreglo(datos, "", "", "", out salida);
        Assert.Equal(datos, salida);
        Assert.Equal(2, kg.GenerarRMT(datos));
        Assert.InRange(kg.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        // The server logs each call to Console in this process, so redirecting Console.Out
        // captures its log; the finally restores the console.
        TextWriter consola = Console.Out;
        var registro = new StringWriter();
        Console.SetOut(registro);
        try
        {
            kg.AsignaEmpresa(new object[] { "E1" });
            kg.ActualizarSalidas("P1");
        }
        finally { Console.SetOut(consola); }
        Assert.Contains("ActualizarSalidas usuario=ana empresa=E1", registro.ToString());
    }

    [Fact]
    public void Reconexion()
    {
        Login();
        var anterior = (ICommunicationObject)typeof(KGnTerce).GetField("com", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(kg);
        Reabrir();
        // This passes only if kg reconnects and logs in again, since the new session has no user;
        // 1 is the length of {1}.
        Assert.Equal(1, kg.EjecutarSQL(new object[] { 1 }, out salida, out error));
        // The reconnect releases the dropped channel that it replaces.
        Assert.Equal(CommunicationState.Closed, anterior.State);
        Reabrir();
        int recs;
        object parametros = 5, ownerData = null;
        Assert.Equal(new object[] { 5 }, kg.AS_GetRecords("p", -1, out recs, 0, "", ref parametros, ref ownerData));
        Reabrir();
        // After this third reopening the call is expected to fail with this message.
        var ex = Assert.Throws<COMException>(() => kg.Localizacion(new object[] { 1 }, out salida, out error));
        Assert.Contains("El tiempo de inactividad ha sido superado", ex.Message);
    }

    [Fact]
    public void DisposeCierraElCanal()
    {
        Login();
        kg.Dispose();
        // Unlike a dropped connection, a channel closed by Dispose is not reopened.
        Assert.Throws<COMException>(() => kg.Localizacion(new object[] { 1 }, out salida, out error));
    }
}
